/*
 * Collects either a doctor's name, medical council number and group, or a treatment centre's name,
 * and hands them back to the caller through GetParam. The constructor prefills the fields from the
 * caller's values. For a doctor it also loads the group list from the DoctorType table, and it
 * locks the number and group unless this is a new activation. GetParam checks the input and, for a
 * new doctor activation, asks for confirmation before it fills its out values. Choosing a group
 * swaps the title prefix in the name box.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DordeRa;
using BralaTix;

namespace ObraLix
{
    public partial class frmActivationName : Form
    {
        /// <summary>
        /// Decides whether the number and group stay editable and whether GetParam asks the user to
        /// confirm.
        /// </summary>
        ActivationForm_EnterType enter_type;
        public frmActivationName(ActivationForm_EnterType _enter_type, bool _is_clinic, string _customer_name, int _doctor_id, int _doctor_group)
        {
            InitializeComponent();

            this.Icon = System.Drawing.Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            BackColor = MedicalVars.formBackColor;

            this.txtDoctorName.Text = _customer_name;
            this.gbDoctor.Visible = !_is_clinic;

            this.enter_type = _enter_type;

            // For a centre the doctor group box is hidden, so only the label changes and no
            // prefix, number or group is set.
            if (!_is_clinic)
            {
                // An empty name gets a title prefix with a trailing space. GetParam trims the name
                // and rejects the bare prefix, so the user must type a real name after it.
                if (this.txtDoctorName.Text == "")
                {
                    if (MedicalVars.optometry)
                        this.txtDoctorName.Text = "اپتومتریست ";
                    else
                        this.txtDoctorName.Text = "دکتر ";
                }
                // A zero or negative id leaves the designer default of long.MinValue in place,
                // which GetParam rejects.
                if (_doctor_id > 0)
                    this.ntxtDoctorID.Value = _doctor_id;

                // The combo must be bound before SelectedValue is set, or there is nothing to
                // match. Setting it can raise SelectedIndexChanged and swap the prefix.
                this.FillDoctorGroupComboBox();
                this.cbDoctorGroup.SelectedValue = _doctor_group;
                if (_enter_type != ActivationForm_EnterType.NewActivation)
                {
                    this.ntxtDoctorID.ReadOnly = true;
                    this.cbDoctorGroup.Enabled = false;
                }

                this.lblName.Text = "نام پزشک:";
            }
            else
                this.lblName.Text = "نام مرکز درمانی:";
        }

        /// <summary>
        /// Checks run in order and the first failure shows a warning, focuses the offending control
        /// and returns false. The number and group out values stay 0 unless the doctor box is
        /// visible.
        /// </summary>
        internal bool GetParam(out string _center_name, out int _doctor_id, out int _doctor_group)
        {
            _center_name = this.txtDoctorName.Text.Trim();
            _doctor_id = 0;
            _doctor_group = 0;

            if (this.txtDoctorName.Text.Trim() == "" || this.txtDoctorName.Text.Trim() == "دکتر" || this.txtDoctorName.Text.Trim() == "اپتومتریست")
            {
                if (gbDoctor.Visible)
                    ParizMessage.ShowOkMessage("نام پزشك را وارد نمایید!", ParizMessageIcon.Warning, "فعال سازي");
                else
                    ParizMessage.ShowOkMessage("نام مركز درماني را وارد نمایید!", ParizMessageIcon.Warning, "فعال سازي");
                this.txtDoctorName.Focus();
                return false;
            }
            if (this.gbDoctor.Visible)
            {
                // The value is a long that allows up to 14 digits, so the upper bound keeps the
                // later Convert.ToInt32 in range.
                if (this.ntxtDoctorID.Value <= 0 || this.ntxtDoctorID.Value > int.MaxValue)
                {
                    ParizMessage.ShowOkMessage("شماره نظام پزشكي را وارد نمایید!", ParizMessageIcon.Warning, "فعال سازي");
                    this.ntxtDoctorID.Focus();
                    return false;
                }
                // Index 0 is the placeholder row added by FillDoctorGroupComboBox, so it counts as
                // no choice.
                if (this.cbDoctorGroup.SelectedIndex <= 0)
                {
                    ParizMessage.ShowOkMessage("گروه پزشک را انتخاب نمایید!", ParizMessageIcon.Warning, "فعال سازي");
                    this.cbDoctorGroup.Focus();
                    return false;
                }
            }

            // Any answer other than Yes returns false, leaving the number and group at 0.
            if (this.enter_type == ActivationForm_EnterType.NewActivation && this.gbDoctor.Visible)
            {
                string _message = string.Format("نام پزشک: " + this.txtDoctorName.Text.Trim() + "\nشماره نظام پزشکی: " + this.ntxtDoctorID.Value.ToString() + "\nگروه: " + this.cbDoctorGroup.Text + "\nاین مرحله برگشت پذیر نیست، آیا اطلاعات فوق صحیح است؟");
                DialogResult dr = ParizMessage.ShowYesNoMessage(_message, ParizMessageIcon.Question, "نوع مرکز");

                if (dr != DialogResult.Yes)
                    return false;
            }
            if (gbDoctor.Visible)
            {
                // The designer allows up to 14 digits. A value above int.MaxValue is rejected
                // by the validation above, so Convert.ToInt32 does not overflow here.
                _doctor_id = Convert.ToInt32(this.ntxtDoctorID.Value);
                _doctor_group = Convert.ToInt32(this.cbDoctorGroup.SelectedValue);
            }
            return true;
        }

        /// <summary>
        /// Loads the groups other than PG 2, ordered by PG, and puts a placeholder row with PG 0
        /// first, so index 0 means nothing chosen. On a failed query or an exception it shows an
        /// error, returns false and leaves the combo unbound.
        /// </summary>
        private bool FillDoctorGroupComboBox()
        {
            try
            {
                string _query = string.Format("select * from DoctorType WHERE pg<>2 order by PG");
                DataTable dt;
                bool _is_connected_ok = MedicalVars.DataConnection.ExecuteQuery(_query, out dt);
                if (!_is_connected_ok)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 114", ParizMessageIcon.Error, "Error 114");
                    return false;
                }
                DataRow _row = dt.NewRow();
                _row["PG"] = 0;
                _row["tname"] = "انتخاب کنید...";
                dt.Rows.InsertAt(_row, 0);
                this.cbDoctorGroup.DataSource = dt;
                this.cbDoctorGroup.DisplayMember = "tname";
                this.cbDoctorGroup.ValueMember = "PG";
                this.cbDoctorGroup.SelectedIndex = 0;
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 115");
                ParizMessage.ShowOkMessage("خطای شماره 115", ParizMessageIcon.Error, "Error 115");
                return false;
            }
        }

        private void frmActivationName_Load(object sender, EventArgs e)
        {
            Language.SetLanguage(LanguageType.FA);

            // Places the caret after the prefilled text so typing continues after the prefix.
            txtDoctorName.SelectionStart = txtDoctorName.Text.Length;
        }

        private void cbDoctorGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 4 counts the placeholder at index 0, so it is the fourth loaded group.
            // Choosing it replaces every doctor title in the name with the optometrist title, and
            // any other choice does the reverse.
            if (cbDoctorGroup.SelectedIndex == 4)
            {
                if (txtDoctorName.Text.Contains("دکتر"))
                    txtDoctorName.Text = txtDoctorName.Text.Replace("دکتر", "اپتومتریست");
            }
            else
            {
                if (txtDoctorName.Text.Contains("اپتومتریست"))
                    txtDoctorName.Text = txtDoctorName.Text.Replace("اپتومتریست", "دکتر");
            }
        }
    }
}
