/*
 * Lets the user pick a visit kind from five labels, each named "v" plus a visit code. Choosing one
 * by click or by keys 1 to 5 stores that code and closes the form with OK, and the caller then
 * reads the code through GetVisitCode.
 */
using System;
using System.Windows.Forms;
using BralaTix;
using System.Drawing;
using DordeRa;

using System.Drawing.Drawing2D;
namespace ObraLix
{
    public partial class frmAddVisit : Form
    {
        private string visitcode = "";
        public frmAddVisit()
        {
            InitializeComponent();
            Icon = System.Drawing.Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            BackColor = DordeRa.MedicalVars.formBackColor;

            CancelButton = btnCancel;
        }

        private void v000999_Click(object sender, EventArgs e)
        {
            // Drops the leading "v" of the label name, e.g. v000996 gives 000996; setting
            // DialogResult closes the modal form.
            visitcode =((Label)sender).Name.Substring(1);
            DialogResult = DialogResult.OK;
        }

        private void frmAddVisit_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview routes keys here; the numbers follow the displayed order, so 2 selects
            // 000995, not 000996.
            if (e.KeyData == Keys.D1 || e.KeyData == Keys.NumPad1)
                v000999_Click(v000999, null);
            else if (e.KeyData == Keys.D2 || e.KeyData == Keys.NumPad2)
                v000999_Click(v000995, null);
            else if (e.KeyData == Keys.D3 || e.KeyData == Keys.NumPad3)
                v000999_Click(v000996, null);
            else if (e.KeyData == Keys.D4 || e.KeyData == Keys.NumPad4)
                v000999_Click(v000997, null);
            else if (e.KeyData == Keys.D5 || e.KeyData == Keys.NumPad5)
                v000999_Click(v000998, null);
            
        }

        /// <summary>
        /// Returns "" when the form was cancelled or closed without a choice.
        /// </summary>
        internal string GetVisitCode()
        {
            return visitcode;
        }
    }
}
