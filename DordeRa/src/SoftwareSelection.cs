using System;
using System.Data;
using System.Windows.Forms;
using BralaTix;

namespace DordeRa
{
    /// <summary>
    /// Lets the user choose the product (ActivationModule.GetSoftwareList) and sets MedicalVars.programType.
    /// </summary>
    public partial class SoftwareSelection : Form
    {
        public SoftwareSelection()
        {
            InitializeComponent();
            cmbSoftware.DisplayMember = "DisplayMember";
            cmbSoftware.ValueMember = "ValueMember";
            cmbSoftware.DataSource = (DataTable)Activation.ActivationModule.GetSoftwareList();
        }

        public bool SelectSofware()
        {
            // On cancel or close, MedicalVars.programType is left unchanged.
            if (ShowDialog() != DialogResult.OK)
                return false;
            // The cast assumes the list's value column holds ints.
            MedicalVars.programType = (MedicalVars.ProgramType)(int)cmbSoftware.SelectedValue;
            return true;
        }

        void btnOK_Click(object sender, EventArgs e)
        {
            // A value of -1 counts as no product chosen and keeps the dialog open.
            if ((int)cmbSoftware.SelectedValue == -1)
            {
                ParizMessage.ShowOkMessage("لطفا نرم افزار را انتخاب نمایید!", ParizMessageIcon.Warning, "انتخاب نرم افزار");
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
