/*
 * Offers the choice between the two center types as a pair of radio buttons and hands that choice
 * to the hosting wizard through GetParam, which also asks the user to confirm it with a Yes/No
 * warning before it is accepted.
 */
using BralaTix;
using System;
using System.Drawing;
using System.Windows.Forms;
using DordeRa;

namespace RadMain
{
    public partial class frmActivationType : Form
    {

        #region Dispose از بین بردن تمامی قسمت های استفاده شده در فرم 
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        //============================================================================================================================
        public frmActivationType()
        {
            InitializeComponent();
            // Uses the icon of the running executable so this page shows the application's own
            // icon.
            this.Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            this.BackColor = MedicalVars.formBackColor;
        }
        //============================================================================================================================
        internal bool GetParam(out bool _is_clinic)
        {
            // The out value is set before the dialog, so the caller gets the current choice even
            // when the user declines; rbDoctorOffice starts checked, so this is false unless
            // rbClinic was picked.
            _is_clinic = rbClinic.Checked;
            // The message quotes the Text of whichever radio button is checked; any answer other
            // than Yes returns false, which keeps the wizard on this page.
            if ((ParizMessage.ShowYesNoMessage(string.Format("کاربر گرامی! شما نوع نرم افزار را '{0}' انتخاب کرده اید، " +
                                    "این مرحله برگشت پذیر نیست! آیا از صحت انتخاب خود اطمینان دارید؟",
                                    rbClinic.Checked ? rbClinic.Text : rbDoctorOffice.Text), ParizMessageIcon.Warning, "نوع مرکز") != DialogResult.Yes))
                return false;
            return true;
        }
        //============================================================================================================================
        private void frmActivationType_Load(object sender, EventArgs e)
        {

        }
        //============================================================================================================================
    }
}
