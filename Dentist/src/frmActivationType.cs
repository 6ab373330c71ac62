/*
 * First page of the activation wizard, where the user picks clinic or doctor office.
 * frmActivationWizard reads the choice through GetParam at stage 1.
 */
using System.Drawing;
using System.Windows.Forms;
using DordeRa;
using BralaTix;

namespace Dentist
{
    public partial class frmActivationType : Form
    {
        public frmActivationType()
        {
            InitializeComponent();
            this.Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            this.BackColor = MedicalVars.formBackColor;
        }

        /// <summary>
        /// The out value is set before the confirmation dialog. The wizard passes its own
        /// _is_clinic field, so that field is overwritten even when the user declines and the page
        /// stays open.
        /// </summary>
        internal bool GetParam(out bool _is_clinic)
        {
            _is_clinic = rbClinic.Checked;

            if (ParizMessage.ShowYesNoMessage(string.Format("کاربر گرامی! شما نوع نرم افزار را '{0}' انتخاب کرده اید، این مرحله برگشت پذیر نیست! آیا از صحت انتخاب خود اطمینان دارید؟",
                                                           (rbClinic.Checked ? rbClinic.Text : rbDoctorOffice.Text)),
                                              BralaTix.ParizMessageIcon.qustion, "نوع مرکز") != System.Windows.Forms.DialogResult.Yes)
                return false;

            return true;
        }
    }
}
