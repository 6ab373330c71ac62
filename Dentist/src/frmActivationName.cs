/*
 * Collects the doctor's or clinic's name during activation and, for a doctor, a numeric ID. The
 * constructor sets the mode: in clinic mode the ID group is hidden; in doctor mode the name gets a
 * prefix, the ID is preloaded, and the ID is locked unless entering in Insert mode. The caller
 * then reads the values through GetParam. GetParam validates them, asks for confirmation when
 * inserting, and returns false with focus on the bad field so the user can correct it. Both
 * methods use gbDoctor.Visible as the doctor-mode flag.
 */
using BralaTix;
using System;
using System.Windows.Forms;
using DordeRa;
namespace Dentist
{
    public partial class frmActivationName : Form
    {
        /// <summary>
        /// Kept for GetParam, which asks for confirmation only in Insert mode.
        /// </summary>
        ActivationForm_EnterType enter_type;
        public frmActivationName(ActivationForm_EnterType _enter_type,bool _is_clinic,string _customer_name,int _doctor_id)
        {
            InitializeComponent();
            Icon= System.Drawing.Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            this.BackColor = MedicalVars.formBackColor;
            txtDoctorName.Text = _customer_name;
            gbDoctor.Visible = !_is_clinic;
            enter_type = _enter_type;
            if (!_is_clinic)
            {
                // The prefix trims to the same word that GetParam treats as empty, so an untouched
                // prefix still fails the name check.
                if (txtDoctorName.Text == "")
                    txtDoctorName.Text = "دکتر ";
                // A zero or negative ID leaves the field at its designer value of long.MinValue,
                // which fails the ID check in GetParam.
                if (_doctor_id > 0)
                    ntxtDoctorID.Value = _doctor_id;
                // The ID can be edited only when inserting; in other modes the preloaded ID is
                // shown read-only.
                if (enter_type != ActivationForm_EnterType.Insert) ntxtDoctorID.ReadOnly= true;
                lblName.Text = "نام پزشک:";
            }
            else
            {
                lblName.Text = "نام مرکز درمانی:";
            }
        }


        /// <summary>
        /// _center_name is filled even when validation fails, but _doctor_id stays 0 unless every
        /// check passes and the form is in doctor mode.
        /// </summary>
        internal bool GetParam(out string _center_name, out int _doctor_id)
        {
            _center_name =txtDoctorName.Text.Trim();
            _doctor_id = 0;
            if(txtDoctorName.Text.Trim()=="" || txtDoctorName.Text.Trim() == "دکتر")
            {
                if (gbDoctor.Visible)
                    ParizMessage.ShowOkMessage("نام پزشك را وارد نمایید!", ParizMessageIcon.Error, "فعال سازي");
                else
                    ParizMessage.ShowOkMessage("نام مركز درماني را وارد نمایید!", ParizMessageIcon.Error, "فعال سازي");
                txtDoctorName.Focus();
                return false;
            }

            if (gbDoctor.Visible && ntxtDoctorID.Value <= 0)
            {
                ParizMessage.ShowOkMessage("شماره نظام پزشكي را وارد نمایید!", ParizMessageIcon.Error, "فعال سازي");
                ntxtDoctorID.Focus();
                return false;
            }
            if (enter_type == ActivationForm_EnterType.Insert  && gbDoctor.Visible)
            {

                // Any answer other than Yes returns false and keeps the form open for editing.
                if (ParizMessage.ShowYesNoMessage(string.Format("نام پزشک: " + txtDoctorName.Text.Trim() + "\nشماره نظام پزشکی: "
                    + ntxtDoctorID.Value.ToString()
                    + "\n" + "این مرحله برگشت پذیر نیست، آیا اطلاعات فوق صحیح است؟"), ParizMessageIcon.Question, "نوع مرکز")
                    != System.Windows.Forms.DialogResult.Yes)
                    return false;
            }
            // The control holds a long, so an ID above int.MaxValue makes Convert.ToInt32 throw
            // OverflowException.
            if (gbDoctor.Visible) _doctor_id = Convert.ToInt32( ntxtDoctorID.Value);
            return true;

        }

        private void frmActivationName_Load(object sender, EventArgs e)
        {
            Language.SetLanguage(LanguageType.Persian);
            // Puts the caret after the prefilled text so typing continues after the prefix.
            txtDoctorName.SelectionStart = txtDoctorName.Text.Length;
        }

    }
}
