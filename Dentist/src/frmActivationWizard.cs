/*
 * Runs an MDI-container wizard with up to five child pages: type, name, insurance contracts,
 * password and a confirmation page. _current_stage and _current_form record which page is shown.
 * btnNext_Click casts _current_form according to the stage, pulls that page's values into fields
 * through GetParam, then opens the next page. The last stage writes the flags and contract codes
 * in one Database.NonQuery batch and ends the thread. OFF_APP entry starts at the type page; any
 * other entry seeds fields from MedicalVars and starts at the name page.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DordeRa;
using BralaTix;

namespace Dentist
{
    public partial class frmActivationWizard : ParizForm
    {
        /// <summary>
        /// String fields get defaults first so later pages and GetDataForConfirm receive non-null
        /// values. If the Doctor query fails, the constructor returns early after showing error
        /// 1002, and _doctor_id stays 0.
        /// </summary>
        public frmActivationWizard(ActivationForm_EnterType enter_type)
        {
            _current_stage = 1; _customer_name = ""; _is_active = true; _customer_id = ""; _supportdate = "";

            InitializeComponent();
            this.Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            this.BackColor = MedicalVars.formBackColor;
            if (enter_type != ActivationForm_EnterType.OFF_APP)
                this.ShowInTaskbar = false;
            
            btnNext.Text = "مرحله بعد";
            _enter_type = enter_type;

            if (enter_type != ActivationForm_EnterType.OFF_APP)
            {
                _is_clinic = MedicalVars.isClinic;
                _is_active = MedicalVars.activationStatus;
                _customer_name = MedicalVars.customerName;
                _customer_id = MedicalVars.customerID;

                if (!_is_clinic)
                {
                    // Only a single DataRow is read. If there is no row or PC is NULL, _doctor_id
                    // keeps its default of 0.
                    string sql = string.Format("SELECT PC FROM Doctor");
                    DataRow drPC = null;
                    if (!Database.Query(MedicalVars.dataConnectionString, sql, out drPC))
                    {
                        ParizMessage.ShowOkMessage("خطای شماره 1002", BralaTix.ParizMessageIcon.error, "Error 1002");
                        return;
                    }

                    if (drPC != null && !drPC.IsNull("PC"))
                        _doctor_id = Convert.ToInt32(drPC["PC"]);
                }
            }
        }

        ActivationForm_EnterType _enter_type;
        Form _current_form;
        int _current_stage;

        bool _is_clinic;
        string _customer_name;
        int _doctor_id;
        bool _is_active;
        string _customer_id;
        string _supportdate;

        /// <summary>
        /// Set at stage 3 from frmActivationFranshis. The naft code is not passed to the password
        /// page, but SaveAllData writes it like the others.
        /// </summary>
        string _taminContractCode;
        string _salamatContractCode;
        string _nirooContractCode;
        string _naftContractCode;
        bool _flagTamin, _flagSalamat, _flagNiroo, _flagNaft;

        /// <summary>
        /// Closes every MDI child of the open frmActivationWizard. It walks back to front because
        /// closing a child shrinks MdiChildren. It always returns true, so the guards in the GoTo
        /// methods never stop early.
        /// </summary>
        bool Prepare_FormShow(Type form_type)
        {
            if (Application.OpenForms["frmActivationWizard"] != null)
                for (int i = Application.OpenForms["frmActivationWizard"].MdiChildren.Length - 1; i >= 0; i--)
                    Application.OpenForms["frmActivationWizard"].MdiChildren[i].Close();

            return true;
        }

        /// <summary>
        /// Iterates backward because each Close removes the form from Application.OpenForms.
        /// frmMain and frmActivationWizard are kept open.
        /// </summary>
        void CloseAllForm()
        {
            for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
                if (Application.OpenForms[i].GetType() != typeof(frmMain) && Application.OpenForms[i].GetType() != typeof(frmActivationWizard))
                    Application.OpenForms[i].Close();
        }

        /// <summary>
        /// Embeds the page as a borderless child that fills the MDI client area. A MaximumSize of
        /// 0,0 means no size limit.
        /// </summary>
        void FormShow(Form new_form)
        {
            new_form.MdiParent = this;
            new_form.FormBorderStyle = FormBorderStyle.None;
            new_form.MaximumSize = new System.Drawing.Size(0, 0);
            new_form.StartPosition = FormStartPosition.CenterScreen;
            new_form.Dock = DockStyle.Fill;
            new_form.Show();
        }

        void GoToActivationTypePage()
        {
            if (!Prepare_FormShow(typeof(frmActivationType)))
                return;

            _current_form = new frmActivationType();
            _current_stage = 1;
            FormShow(_current_form);
        }

        void GoToActivationNamePage()
        {
            if (!Prepare_FormShow(typeof(frmActivationName)))
                return;

            _current_form = new frmActivationName(_enter_type, _is_clinic, _customer_name, _doctor_id);
            _current_stage = 2;
            FormShow(_current_form);
        }

        void GoToActivationFranshisPage()
        {
            if (!Prepare_FormShow(typeof(frmActivationFranshis)))
                return;

            _current_form = new frmActivationFranshis(_is_clinic);
            _current_stage = 3;
            FormShow(_current_form);
        }

        void GoToActivationPasswordPage()
        {
            if (!Prepare_FormShow(typeof(frmActivationPassword)))
                return;

            _current_form = new frmActivationPassword(_is_clinic, _taminContractCode, _salamatContractCode, _nirooContractCode, _doctor_id);
            _current_stage = 4;
            FormShow(_current_form);
        }

        /// <summary>
        /// Switches the button to accept mode, so the next click reaches stage 5 and SaveAllData.
        /// </summary>
        void GoToActivationFinishPage()
        {
            if (!Prepare_FormShow(typeof(frmActivationFinish)))
                return;

            _current_form = new frmActivationFinish(GetDataForConfirm());
            _current_stage = 5;
            FormShow(_current_form);

            btnNext.ButtonMode = ParizButton.Mode.AcceptButton;
            btnNext.Text = "ثبت اطلاعات";
        }

        /// <summary>
        /// Example: an office install with only Tamin enabled gives the type, the doctor name with
        /// its number, and one Tamin block with its contract code. Each block is separated by blank
        /// lines.
        /// </summary>
        string GetDataForConfirm()
        {
            string strRet = string.Format("نوع مرکز: {0}\n\n", _is_clinic ? "مرکز درمانی" : "مطب پزشک");
            if (_is_clinic)
                strRet += "نام مرکز درمانی: " + _customer_name + "\n\n";
            else
                strRet += "نام پزشک: " + _customer_name + "\n\n" + "شماره نظام پزشکی: " + _doctor_id + "\n\n";

            if (_flagTamin)
                strRet += "* بیمه تأمین اجتماعی\nکد قرارداد: " + _taminContractCode + "\n\n";

            if (_flagSalamat)
                strRet += "* بیمه سلامت\nکد قرارداد: " + _salamatContractCode + "\n\n";

            if (_flagNiroo)
                strRet += "* بیمه نیروهای مسلح\nکد قرارداد: " + _nirooContractCode + "\n\n";

            if (_flagNaft)
                strRet += "* بیمه شرکت نفت\nکد قرارداد: " + _naftContractCode + "\n";

            return strRet;
        }

        private void frmActivationVizard_Load(object sender, EventArgs e)
        {
            if (_enter_type == ActivationForm_EnterType.OFF_APP)
                GoToActivationTypePage();
            else
                GoToActivationNamePage();
        }

        /// <summary>
        /// Each case first calls the current page's GetParam. A false result returns before the
        /// stage changes, so the same page stays shown.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            switch (_current_stage)
            {
                case 1:
                    if (!((frmActivationType)_current_form).GetParam(out _is_clinic)) return;
                    GoToActivationNamePage();
                    break;

                case 2:
                    if (!((frmActivationName)_current_form).GetParam(out _customer_name, out _doctor_id)) return;
                    GoToActivationFranshisPage();
                    break;

                case 3:
                    if (!((frmActivationFranshis)_current_form).GetParam(out _taminContractCode, out _salamatContractCode, out _nirooContractCode, out _naftContractCode, out _flagTamin, out _flagSalamat, out _flagNiroo, out _flagNaft)) return;

                    // In EDIT_MODE, an office install, or a clinic whose codes still match the
                    // stored customer code, skips the password page. Example: customerCode "D123"
                    // with salamat code "123" makes ChangedCustomerID false, so the wizard goes to
                    // the finish page.
                    if (_enter_type == ActivationForm_EnterType.EDIT_MODE && (!_is_clinic || !ChangedCustomerID()))
                        GoToActivationFinishPage();
                    else
                        GoToActivationPasswordPage();
                    break;

                case 4:
                    if (!((frmActivationPassword)_current_form).GetParam(out _is_active, out _customer_id, out _supportdate)) return;
                    GoToActivationFinishPage();
                    break;

                case 5:
                    if (SaveAllData())
                        Application.ExitThread();
                    break;
            }
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a '...' SQL literal. A null input
        /// returns null, which string.Format renders as empty.
        /// </summary>
        static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        bool SaveAllData()
        {
            try
            {
                if (!_is_active)
                    _customer_id = "1";

                List<string> sqls = new List<string>();
                // Insurance ids 103 to 106 are fixed rows: Tamin, Niroo, Salamat and Naft. The
                // same ids are reused below as fk_insurance in InsuranceDetail. A bool formats as
                // True or False.
                sqls.Add(string.Format("UPDATE Insurance SET flag={0} WHERE ID=103", _flagTamin));
                sqls.Add(string.Format("UPDATE Insurance SET flag={0} WHERE ID=104", _flagNiroo));
                sqls.Add(string.Format("UPDATE Insurance SET flag={0} WHERE ID=105", _flagSalamat));
                sqls.Add(string.Format("UPDATE Insurance SET flag={0} WHERE ID=106", _flagNaft));

                sqls.Add(string.Format("UPDATE InsuranceDetail SET flag={0} WHERE fk_insurance=103", _flagTamin));
                sqls.Add(string.Format("UPDATE InsuranceDetail SET flag={0} WHERE fk_insurance=104", _flagNiroo));
                sqls.Add(string.Format("UPDATE InsuranceDetail SET flag={0} WHERE fk_insurance=105", _flagSalamat));
                sqls.Add(string.Format("UPDATE InsuranceDetail SET flag={0} WHERE fk_insurance=106", _flagNaft));

                sqls.Add(string.Format("UPDATE Insurance SET ContractCode='{0}' WHERE ID=103", SqlText(_taminContractCode)));
                sqls.Add(string.Format("UPDATE Insurance SET ContractCode='{0}' WHERE ID=104", SqlText(_nirooContractCode)));
                sqls.Add(string.Format("UPDATE Insurance SET ContractCode='{0}' WHERE ID=105", SqlText(_salamatContractCode)));
                sqls.Add(string.Format("UPDATE Insurance SET ContractCode='{0}' WHERE ID=106", SqlText(_naftContractCode)));
                // This UPDATE has no WHERE clause, so every Doctor row gets the entered name.
                if (!_is_clinic)
                    sqls.Add(string.Format("UPDATE Doctor SET PF='{0}'", SqlText(_customer_name)));

                // All statements go to Database.NonQuery as one array. A false result shows error
                // 149 and keeps the wizard open on stage 5.
                if (!Database.NonQuery(MedicalVars.dataConnectionString, sqls.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 149", ParizMessageIcon.error, "Error 149");
                    return false;
                }

                ParizMessage.ShowOkMessage("اطلاعات وارد شده با موفقيت ثبت شد، برنامه را مجددا اجرا نمایید!", ParizMessageIcon.information, "ثبت اطلاعات");
                return true;
            }
            catch (Exception es)
            {
                Error.SaveToFile(es, "Error 150");
                ParizMessage.ShowOkMessage("خطای شماره 150", ParizMessageIcon.error, "Error 150");
                return false;
            }
        }

        /// <summary>
        /// Returns false when any non-empty code, with its insurer prefix added, equals
        /// CenterInf.customerCode. Niroo has no prefix, Salamat uses "D" and Tamin uses "A". The
        /// naft code is not compared.
        /// </summary>
        bool ChangedCustomerID()
        {
            string customerCode = CenterInf.customerCode;
            if (_nirooContractCode != "" && _nirooContractCode == customerCode)
                return false;
            if (_salamatContractCode != "" && "D" + _salamatContractCode == customerCode)
                return false;
            if (_taminContractCode != "" && "A" + _taminContractCode == customerCode)
                return false;

            return true;
        }
    }
}
