/*
 * A five-stage activation wizard that runs as an MDI container, showing one child page at a time
 * filled to the window above the bottom button panel. Each click of btnNext calls the current
 * page's GetParam, copies its out values into this form's fields and moves to the next page. The
 * last click saves those fields as one batch of UPDATE statements. Outside START_MODE the
 * constructor preloads the fields from MedicalVars and the Doctor table, and the type page is
 * skipped. _current_form and _current_stage must always match, because the click handler casts the
 * page by stage number.
 */
using MedicalResource;
using DordeRa;
using BralaTix;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ObraLix
{
    public partial class frmActivationWizard : Form
    {
        #region "private params"

        /// <summary>
        /// Filled from the Doctor table's PC and PG columns outside START_MODE, then overwritten by
        /// the name page at stage 2; both stay 0 if neither source sets them.
        /// </summary>
        int _doctor_id;
        int _doctor_group;

        /// <summary>
        /// Decides whether stage 1 is shown at all and whether EDIT_MODE may skip the password
        /// page.
        /// </summary>
        private ActivationForm_EnterType _enter_type;
        /// <summary>
        /// Each GoTo method sets _current_form and _current_stage together; if they drift apart,
        /// the cast in btnNext_Click throws InvalidCastException.
        /// </summary>
        private Form _current_form;
        private int _current_stage = 1;
        private string _customer_name = "";
        private bool _is_active = true;
        private string _customer_id = "", _supportdate = "";
        private bool _is_clinic;
        /// <summary>
        /// Contract codes and on/off flags, all written at once by the stage-3 page's GetParam;
        /// they feed the summary text, the password page and the save queries.
        /// </summary>
        private string _b1, _b2, _b31, _b32, _komitehCode, _naftCode;
        private bool _b1_flag, _b2_flag, _b3_flag, _komitehFlag, _naftFlag;
        /// <summary>
        /// Recomputed from _doctor_group on every read, so it follows a group chosen on the name
        /// page.
        /// </summary>
        private bool _optometry { get { return _doctor_group == 5 ? true : false; } }

        #endregion

        #region CONSTRUCTOR
        public frmActivationWizard(ActivationForm_EnterType enter_type)
        {
            InitializeComponent();
            this.Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            // Runs after InitializeComponent, so it replaces the text the designer gives the
            // button.
            this.btnNext.Text = "مرحله بعد";
            _enter_type = enter_type;

            // Returning here leaves the field defaults in place: _is_active true, empty name and
            // id, group 0, so _optometry is false.
            if (enter_type == ActivationForm_EnterType.START_MODE)
                return;

            _is_clinic = MedicalVars.isClinic;
            
            _is_active = MedicalVars.activationStatus;
            _customer_name = MedicalVars.customerName;
            _customer_id = MedicalVars.customerID;
            
            if (_is_clinic == false)
            {
                string query = string.Format("SELECT PC, PG FROM Doctor");
                DataRow data;
                // On a failed query it shows warning 117 and returns with id and group still 0,
                // but the wizard still opens.
                if (!MedicalVars.DataConnection.ExecuteQuery(query, out data))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 117", ParizMessageIcon.Warning, "Error 117");
                    return;
                }

                if (data != null)
                {
                    // Each column is read only when it is not DBNull, so a null column keeps its 0
                    // default.
                    if (!data.IsNull("PG"))
                        _doctor_group = Convert.ToInt32(data["PG"]);

                    if (!data.IsNull("PC"))
                        _doctor_id = Convert.ToInt32(data["PC"]);                
                }
            }
        }

        #endregion

        #region FUNCTIONS

        #region CHECK FORM FUNCTIONS

        /// <summary>
        /// Returns false when a form of the requested type is already open, and the calling GoTo
        /// method then does nothing and leaves the stage unchanged. Otherwise it closes one other
        /// child form and returns true.
        /// </summary>
        private bool Prepare_FormShow(Type form_type)
        {
            if (Application.OpenForms.Count > 1)
            {
                foreach (Form element in Application.OpenForms)
                {
                    if (element.GetType() == form_type)
                        return false;
                }

                foreach (Form element in Application.OpenForms)
                {
                    // frmStart is matched by Name and the other two by type; the break closes at
                    // most one form per call.
                    if (element.Name != "frmStart" && element.GetType() != typeof(frmMain) && element.GetType() != typeof(frmActivationWizard))
                    {
                        element.Close();
                        break;
                    }
                }
            }

            return true;
        }

        private void CloseAllForm()
        {
            // Walks backward because closing a form removes it from OpenForms and shifts the later
            // indexes.
            for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
            {
                if (!Application.OpenForms[i].GetType().Equals(typeof(frmMain)) &&
                    !Application.OpenForms[i].GetType().Equals(typeof(frmActivationWizard)))
                    Application.OpenForms[i].Close();
            }
        }

        #endregion

        #region FLOW FUNCTIONS

        private void FormShow(Form new_form)
        {
            // Setting MdiParent only works because the designer sets IsMdiContainer; Dock Fill
            // sizes the page to the space left above pnlDown.
            new_form.MdiParent = this;
            new_form.FormBorderStyle = FormBorderStyle.None;
            new_form.MaximumSize = new Size(0, 0);
            new_form.StartPosition = FormStartPosition.CenterScreen;
            new_form.Dock = DockStyle.Fill;
            new_form.Show();
        }

        private void GoToActivationTypePage()
        {
            // Outside START_MODE the clinic type is already known, so the wizard opens at stage 2.
            if (_enter_type != ActivationForm_EnterType.START_MODE)
            {
                GoToActivationNamePage();
                return; 
            }

            if (!Prepare_FormShow(typeof(frmActivationType))) return;
            _current_form = new frmActivationType();
            _current_stage = 1;
            FormShow(_current_form);
        }

        private void GoToActivationNamePage()
        {
            if (!Prepare_FormShow(typeof(frmActivationName))) return;
            _current_form = new frmActivationName(_enter_type, _is_clinic, _customer_name, _doctor_id, _doctor_group);
            _current_stage = 2;
            FormShow(_current_form);
        }

        private void GoToActivationFranshisPage()
        {
            if (!Prepare_FormShow(typeof(frmActivationFranshis))) return;
            _current_form = new frmActivationFranshis(_is_clinic, _optometry);
            _current_stage = 3;
            FormShow(_current_form);
        }

        private void GoToActivationPasswordPage()
        {
            // In EDIT_MODE the password page is shown only for a clinic whose codes no longer
            // match the stored customer code. In the skipped case, _is_active and _customer_id
            // keep the values the constructor read.
            if (_enter_type == ActivationForm_EnterType.EDIT_MODE)
            {
                if (!_is_clinic || !ChangedCustomerID())
                {
                    GoToActivationFinishPage();
                    return;
                }
            }

            if (!Prepare_FormShow(typeof(frmActivationPassword))) return;
            _current_form = new frmActivationPassword(_is_clinic, _b1, _b2, _b31, _doctor_id, _optometry);
            _current_stage = 4;
            FormShow(_current_form);
        }

        private void GoToActivationFinishPage()
        {
            if (!Prepare_FormShow(typeof(frmActivationFinish))) return;
            // The summary is built from the fields as they stand now, after stages 2 to 4 have
            // filled them.
            _current_form = new frmActivationFinish(GetDataForConfirm());
            _current_stage = 5;
            FormShow(_current_form);
            // From here the same button saves instead of advancing; see case 5 in btnNext_Click.
            btnNext.ButtonMode = ParizButton.Mode.Confirm;
            btnNext.Text = "ثبت اطلاعات";
        }

        #endregion

        private string GetDataForConfirm()
        {
            // Builds the confirmation text from a type line, the name (plus the id for
            // non-clinics) and one block per enabled insurance flag. For example, a non-clinic
            // with only _b1_flag set gives four blocks. The armed-forces block lists two codes for
            // a clinic and only _b31 otherwise.
            string s = string.Format("نوع مرکز: {0}\n\n", _is_clinic? "مرکز درمانی": _optometry? "بینایی سنجی": "مطب پزشک");

            if (_is_clinic)
            {
                s += "نام مرکز درمانی: " + _customer_name + "\n\n";
            }
            else
            {
                s += (_optometry ? "نام اپتومتریست: " : "نام پزشک: ") + _customer_name
                    + "\n\nشماره نظام پزشکی: " + _doctor_id.ToString() + "\n\n";
            }

            if (_b1_flag)
            {
                s += "* بیمه تأمین اجتماعی\nکد قرارداد: " + _b1 + "\n\n";
            }

            if (_b2_flag)
            {
                s += "* بیمه سلامت\nکد قرارداد: " + _b2 + "\n\n";
            }

            if (_komitehFlag)
            {
                s += "* بیمه کمیته امداد امام خمینی\nکد قرارداد: " + _komitehCode + "\n\n";
            }

            if (_b3_flag)
            {
                s += "* بیمه نیروهای مسلح\n";

                if (_is_clinic)
                {
                    s += "کد قرارداد ویزیت: " + _b31 + "\nکد قرارداد خدمات: " + _b32 + "\n\n";
                }
                else
                {
                    s += "کد قرارداد: " + _b31 + "\n\n";
                }
            }

            if (_naftFlag)
            {
                s += "* بیمه صنعت نفت\nکد قرارداد: " + _naftCode + "\n\n";
            }

            return s;
        }

        private static string SqlText(string value)
        {
            // Doubles each single quote so the value stays inside a quoted SQL literal; "O'Neil"
            // becomes "O''Neil".
            if (value == null)
                return null;
            return value.Replace("'", "''");
        }

        #endregion

        #region EVENT HANDLERS

        private void frmActivationVizard_Load(object sender, EventArgs e)
        {
            GoToActivationTypePage();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            switch (_current_stage)
            {
                case 1:
                    // Out parameters are always assigned, so these fields are overwritten even
                    // when GetParam returns false and the stage stays put.
                    if (!((frmActivationType)_current_form).GetParam(out _is_clinic)) break;                    
                    GoToActivationNamePage();
                    break;
                case 2:
                    if (!((frmActivationName)_current_form).GetParam(out _customer_name, out _doctor_id, out _doctor_group)) break;
                    GoToActivationFranshisPage();
                    break;
                case 3:
                    if (!((frmActivationFranshis)_current_form).GetParam(out _b1, out _b2, out _b31, out _b32, out _komitehCode, out _naftCode, out _b1_flag, out _b2_flag, out _b3_flag, out _komitehFlag, out _naftFlag)) break;
                    GoToActivationPasswordPage();
                    break;
                case 4:
                    if (!((frmActivationPassword)_current_form).GetParam(out _is_active, out _customer_id, out _supportdate)) break;
                    GoToActivationFinishPage();
                    break;
                case 5:
                    // Setting DialogResult to OK ends a modal ShowDialog call with that result; a
                    // failed save leaves the wizard open on stage 5.
                    if (SaveAllData())
                        this.DialogResult = DialogResult.OK;
                    break;
            }
        }

        bool SaveAllData()
        {
            try
            {
                if (!_is_active)
                    _customer_id = "1";

                //3 - update medical details
                List<string> queries = new List<string>();

                if (_optometry)
                {
                    // The optometry path writes only the one Insurance2 row.
                    queries.Add(string.Format("UPDATE Insurance2 SET flag={0},ContractCodeVisit='{1}',ContractCodeService='{2}' WHERE ID=104", _b3_flag ? 1 : 0, SqlText(_b31), SqlText(_b32)));
                }
                else
                {
                    queries.Add(string.Format("UPDATE Insurance SET flag={0} WHERE ID=103", _b1_flag ? 1 : 0));
                    queries.Add(string.Format("UPDATE Insurance SET flag={0} WHERE ID=104", _b3_flag ? 1 : 0));
                    // Covers IDs 1051 through 1059 with one flag.
                    queries.Add(string.Format("UPDATE Insurance SET flag={0} WHERE ID>1050 AND ID<=1059", _b2_flag ? 1 : 0));
                    queries.Add(string.Format("UPDATE Insurance SET flag={0} WHERE ID=109", _komitehFlag ? 1 : 0));
                    queries.Add(string.Format("UPDATE Insurance SET flag={0} WHERE (ID=201 or ID=2012)", _naftFlag ? 1 : 0));

                    // Rows that carry a single code always get an empty ContractCodeService.
                    queries.Add(string.Format("UPDATE Insurance2 SET flag={0},ContractCodeVisit='{1}',ContractCodeService='{2}' WHERE ID=103", _b1_flag ? 1 : 0, SqlText(_b1), ""));
                    queries.Add(string.Format("UPDATE Insurance2 SET flag={0},ContractCodeVisit='{1}',ContractCodeService='{2}' WHERE ID=104", _b3_flag ? 1 : 0, SqlText(_b31), SqlText(_b32)));
                    queries.Add(string.Format("UPDATE Insurance2 SET flag={0},ContractCodeVisit='{1}',ContractCodeService='{2}' WHERE ID=105", _b2_flag ? 1 : 0, SqlText(_b2), ""));
                    queries.Add(string.Format("UPDATE Insurance2 SET flag={0},ContractCodeVisit='{1}',ContractCodeService='{2}' WHERE ID=109", _komitehFlag ? 1 : 0, SqlText(_komitehCode), ""));
                    queries.Add(string.Format("UPDATE Insurance2 SET flag={0},ContractCodeVisit='{1}',ContractCodeService='{2}' WHERE ID=201", _naftFlag ? 1 : 0, SqlText(_naftCode), ""));
                }

                // This runs after the queries are built, so it changes only the in-memory fields,
                // not what is saved.
                if (_optometry)
                    _b1 = _b2 = _b32 = _komitehCode = _naftCode = "";

                //4 - update customer name & doctor group
                if (!_is_clinic)
                    queries.Add(string.Format("UPDATE Doctor SET PF='{0}', PG={1}", SqlText(_customer_name), _doctor_group));
                

                //6 - save changes
                if (!MedicalVars.DataConnection.ExecuteNonQuery(queries.ToArray()))
                {
                    // All statements are passed in one array call. A false result shows warning
                    // 120 and keeps the wizard on stage 5.
                    ParizMessage.ShowOkMessage("خطای شماره 120", ParizMessageIcon.Warning, "Error 120");
                    return false;
                }

                ParizMessage.ShowOkMessage("اطلاعات وارد شده با موفقيت ثبت شد، برنامه را مجددا اجرا نمایید!", ParizMessageIcon.Information, "ثبت اطلاعات");
                return true;
            }
            catch (Exception ex)
            {
                // Any exception thrown while building or running the batch is written to a file
                // and reported as error 121.
                BralaTix.Error.SaveToFile(ex, "Error 121");
                ParizMessage.ShowOkMessage("خطای شماره 121", ParizMessageIcon.Warning, "Error 121");
                return false;
            }
        }

        /// <summary>
        /// Returns false when the stored customer code equals any non-empty code with its prefix
        /// ("M" for _b31, "K" for _b2, "T" for _b1). For example, _b1 "123" against a stored code
        /// "T123" gives false, so EDIT_MODE skips the password page.
        /// </summary>
        bool ChangedCustomerID()
        {
            string customerCode = CenterInf.customerCode;

            string tamin = "", salamat = "", nirooohamoseh = "";

            if (_b31 != "")
            {
                nirooohamoseh = "M" + _b31;
                if (nirooohamoseh == customerCode)
                    return false;
            }

            if (_b2 != "")
            {
                salamat = "K" + _b2;
                if (salamat == customerCode)
                    return false;
            }

            if (_b1 != "")
            {
                tamin = "T" + _b1;
                if (tamin == customerCode)
                    return false;
            }

            return true;
        }

        #endregion

        #region "designer"

        /// <summary>
        /// Standard designer disposal of the components container before the base Form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Equal minimum and maximum sizes fix the window at 534x462, and IsMdiContainer lets
        /// FormShow host each page inside it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmActivationWizard));
            this.pnlDown = new System.Windows.Forms.Panel();
            this.btnNext = new BralaTix.ParizButton();
            this.pnlDown.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlDown
            // 
            this.pnlDown.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDown.Controls.Add(this.btnNext);
            this.pnlDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDown.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.pnlDown.Location = new System.Drawing.Point(0, 367);
            this.pnlDown.Name = "pnlDown";
            this.pnlDown.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.pnlDown.Size = new System.Drawing.Size(518, 57);
            this.pnlDown.TabIndex = 0;
            // 
            // btnNext
            // 
            this.btnNext.Text = "قبل";
            this.btnNext.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnNext.ButtonMode = BralaTix.ParizButton.Mode.Right;
            this.btnNext.Image = ((System.Drawing.Image)(resources.GetObject("btnNext.Image")));
            this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNext.Location = new System.Drawing.Point(212, 13);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(92, 29);
            this.btnNext.TabIndex = 0;
            this.btnNext.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // frmActivationWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(518, 424);
            this.Controls.Add(this.pnlDown);
            this.IsMdiContainer = true;
            this.MaximumSize = new System.Drawing.Size(534, 462);
            this.MinimumSize = new System.Drawing.Size(534, 462);
            this.Name = "frmActivationWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "فعال سازی";
            this.Load += new System.EventHandler(this.frmActivationVizard_Load);
            this.pnlDown.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region COMPONENTS

        /// <summary>
        /// The designer container released in Dispose; pnlDown holds btnNext docked at the bottom.
        /// </summary>
        private IContainer components;
        private Panel pnlDown;
        private ParizButton btnNext;

        #endregion
    }
}
