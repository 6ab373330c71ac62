/*
 * Implements a dialog for entering or editing one service's tariff and binds its insurer and group
 * lists from the database. The constructors choose the mode: the plain one starts empty, the (bid,
 * gid) one preselects the insurer and group, and the (sid, naft) one loads an existing row through
 * LoadService. On save, CheckValidation runs first and then SaveToDatabase sends its statements
 * together. The form state that LoadService fills (price mode, K factors, Janbaz cost) is the same
 * state that CheckValidation and SaveToDatabase read back.
 */
namespace ObraLix
{
    using Ionic.Zip;
    using BralaTix;
    using DordeRa;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.OleDb;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Linq;
    using System.Windows.Forms;

    public class frmNewBookService : ParizForm
    {
        /// <summary>
        /// Row id of the service being edited. It is zero unless the (sid, naft) constructor set
        /// it, and btnSave_Click uses zero to clear the form after saving instead of closing.
        /// </summary>
        private int editSid;
        /// <summary>
        /// When true, LoadService shows insurer 201 and takes prices from TbInsurerExceptions, and
        /// SaveToDatabase writes prices there instead of to ServiceDetail2.
        /// </summary>
        private bool isNaftInsurer;
        private IContainer components;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TextBox txtServiceName;
        private System.Windows.Forms.ComboBox cbServiceGroup;
        private BralaTix.ParizButton btnCancel;
        private BralaTix.ParizButton btnSave;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label2;
        private BralaTix.DigitTextBox dtxtServiceCode;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtComment;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cbInsurance;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkAllInsurance;
        private System.Windows.Forms.Panel pnlCustomPrice;
        private BralaTix.MoneyTextBox mtxtFranshiz;
        private BralaTix.MoneyTextBox mtxtPrice;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton rbCustomePrice;
        private System.Windows.Forms.RadioButton rbBaseOnK;
        private System.Windows.Forms.Panel pnlKValue;
        private BralaTix.DoubleTextBox dtxtTecK;
        private BralaTix.DoubleTextBox dtxtPrfK;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private BralaTix.MoneyTextBox mtxtInsuranceShare;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox chkIsSurgery;
        private System.Windows.Forms.Panel pnlJanbaz;
        private BralaTix.MoneyTextBox mtxtJanbazTotalCost;
        private System.Windows.Forms.CheckBox chkJanbaz;
        private BralaTix.DoubleTextBox dtxtTecKRVU2;
        private BralaTix.DoubleTextBox dtxtPrfKRVU2;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private BralaTix.DigitTextBox dtxtOutputCode;
        private System.Windows.Forms.Label label8;
        private BralaTix.MoneyTextBox mtxtJanbazPatientShare;
        private System.Windows.Forms.Label label14;

        /// <summary>
        /// Both other constructors chain here, so the combo boxes are always bound before they
        /// preselect or load values.
        /// </summary>
        public frmNewBookService()
        {
            this.InitializeComponent();
            // The window icon is the one associated with the running executable.
            base.Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            this.BackColor = MedicalVars.formBackColor;
            base.CancelButton = this.btnCancel;
            // The service groups are loaded before the insurers, and a failed load leaves that
            // combo empty, so CheckValidation will later reject the save.
            this.FillServiceBox();
            this.FillInsuranceTypeBox();
            // Binding a DataSource selects the first row, so both selections are reset here. The
            // user then has no group or insurer until a constructor or LoadService sets one.
            this.cbServiceGroup.SelectedItem = null;
            this.cbInsurance.SelectedItem = null;
            // The designer makes both Janbaz boxes read-only. Here they become writable but
            // disabled, so chkJanbaz_CheckedChanged alone decides whether they can be edited.
            this.mtxtJanbazTotalCost.Enabled = false;
            this.mtxtJanbazTotalCost.ReadOnly = false;
            this.mtxtJanbazPatientShare.Enabled = false;
            this.mtxtJanbazPatientShare.ReadOnly = false;
            this.chkJanbaz.CheckedChanged += new EventHandler(this.chkJanbaz_CheckedChanged);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// The save runs only if validation passes, because &amp;&amp; short-circuits. In new-entry
        /// mode (editSid 0) the form is cleared for the next entry. In edit mode, setting
        /// DialogResult closes a dialog shown with ShowDialog and reports OK to the caller.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.CheckValidation() && this.SaveToDatabase())
                {
                    ParizMessage.ShowOkMessage("اطلاعات خدمت با موفقیت ثبت گردید!", ParizMessageIcon.Success, "ثبت خدمت");
                    if (this.editSid == 0)
                    {
                        this.ClearForm();
                    }
                    else
                    {
                        base.DialogResult = DialogResult.OK;
                    }
                }
            }
            catch (Exception exception)
            {
                Error.SaveToFile(exception, "Error 246");
                ParizMessage.ShowOkMessage("خطای شماره 246", ParizMessageIcon.Error, "Error 246");
            }
        }

        /// <summary>
        /// Both Janbaz amount boxes follow the check box, and checking it moves focus to the total
        /// cost.
        /// </summary>
        private void chkJanbaz_CheckedChanged(object sender, EventArgs e)
        {
            this.mtxtJanbazTotalCost.Enabled = this.mtxtJanbazPatientShare.Enabled = this.chkJanbaz.Checked;
            if (this.chkJanbaz.Checked)
            {
                this.mtxtJanbazTotalCost.Focus();
            }
        }

        /// <summary>
        /// Resets only the code, name, comment and Janbaz total. Unchecking chkJanbaz also fires
        /// its handler, which disables both Janbaz boxes. The group, insurer, price and K fields
        /// keep their values.
        /// </summary>
        private void ClearForm()
        {
            this.dtxtServiceCode.Clear();
            this.txtServiceName.Clear();
            this.txtComment.Clear();
            this.mtxtJanbazTotalCost.Clear();
            this.chkJanbaz.Checked = false;
            this.mtxtJanbazTotalCost.Enabled = false;
            this.dtxtServiceCode.Focus();
        }

        /// <summary>
        /// Binds cbInsurance to the id/bname rows of insurance2 whose flag is non-zero, ordered by
        /// id. It returns false and shows error 240 or 241 on failure.
        /// </summary>
        private bool FillInsuranceTypeBox()
        {
            try
            {
                string commandText = string.Format("select id,bname from insurance2 where flag<>0 order by id");
                DataTable dt;
                bool bSucc = MedicalVars.DataConnection.ExecuteQuery(commandText, out dt);
                if (!bSucc)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 240", ParizMessageIcon.Error, "Error 240");
                    return false;
                }
                this.cbInsurance.DataSource = dt;
                this.cbInsurance.DisplayMember = "bname";
                this.cbInsurance.ValueMember = "id";
                return true;
            }
            catch (Exception exception)
            {
                Error.SaveToFile(exception, "Error 241");
                ParizMessage.ShowOkMessage("خطای شماره 241", ParizMessageIcon.Error, "Error 241");
                return false;
            }
        }

        /// <summary>
        /// Binds cbServiceGroup to the gid/gname rows of the prefixed Service table, excluding flag
        /// 0 and groupStatus 1, and sorts them by name.
        /// </summary>
        private bool FillServiceBox()
        {
            try
            {
                string commandText = string.Format("select gid,gname from " + MedicalVars.dbPrefix + "Service where flag<>0 and groupStatus<>1 order by gname");
                DataTable dt;
                bool bSucc = MedicalVars.DataConnection.ExecuteQuery(commandText, out dt);
                if (!bSucc)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 242", ParizMessageIcon.Error, "Error 242");
                    return false;
                }
                this.cbServiceGroup.DataSource = dt;
                this.cbServiceGroup.DisplayMember = "gname";
                this.cbServiceGroup.ValueMember = "gid";
                return true;
            }
            catch (Exception exception)
            {
                Error.SaveToFile(exception, "Error 243");
                ParizMessage.ShowOkMessage("خطای شماره 243", ParizMessageIcon.Error, "Error 243");
                return false;
            }
        }

        /// <summary>
        /// Preselects both combos by value. They are disabled in the designer, so the user cannot
        /// change these choices.
        /// </summary>
        public frmNewBookService(int bid, int gid)
            : this()
        {
            this.cbServiceGroup.SelectedValue = gid;
            this.cbInsurance.SelectedValue = bid;
        }

        /// <summary>
        /// Edit mode. editSid and isNaftInsurer must be set before LoadService, because it reads
        /// both of them.
        /// </summary>
        public frmNewBookService(int sid, bool naft)
            : this()
        {
            this.editSid = sid;
            this.isNaftInsurer = naft;
            LoadService();
        }


        private void frmNewService_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Fills every field from the ServiceDetail2 row whose SID is editSid. Null columns leave a
        /// control unchanged or fall back to zero, and the price mode is inferred from the loaded
        /// amounts.
        /// </summary>
        private bool LoadService()
        {
            try
            {
                string commandText = string.Format("SELECT * FROM " + MedicalVars.dbPrefix + "ServiceDetail2 WHERE SID = {0}",
                    this.editSid);
                DataRow dr;
                bool bSucc = MedicalVars.DataConnection.ExecuteQuery(commandText, out dr);
                if (!bSucc)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 244", ParizMessageIcon.Error, "Error 244");
                    return false;
                }
                // The value 0 stands for no group. Later checks compare gid with 27, so a null GID
                // behaves like any group other than 27.
                int gid = 0;
                if (!dr.IsNull("GID"))
                {
                    gid = Convert.ToInt32(dr["GID"]);
                    this.cbServiceGroup.SelectedValue = gid;
                    // For group 27 the K-factor option is disabled, and the output code is loaded
                    // further down.
                    if (gid == 27)
                    {
                        rbBaseOnK.Enabled = false;
                    }
                }
                if (!dr.IsNull("insuranceType"))
                {
                    int bid = Convert.ToInt32(dr["insuranceType"]);
                    // In this mode the stored insurance type is ignored and the combo shows
                    // insurer 201.
                    if (isNaftInsurer)
                        bid = 201;
                    this.cbInsurance.SelectedValue = bid;
                }
                if (!dr.IsNull("sname"))
                {
                    this.txtServiceName.Text = (string)dr["sname"];
                }
                if (!dr.IsNull("scode"))
                {
                    this.dtxtServiceCode._Text = (string)dr["scode"];
                }

                int? naftCost = null;
                int? patientShare = null;

                if (isNaftInsurer)
                {
                    // The service code is read back from the text box just filled, so this lookup
                    // depends on scode having been loaded first. Quotes are doubled before the
                    // code is placed inside the SQL literal.
                    commandText = string.Format("select TotalCost, PatientShare from TbInsurerExceptions where InsCode=201 AND ServiceCode='{0}'",
                         dtxtServiceCode._Text.Replace("'", "''"));
                    DataRow drExcept;
                    if (!MedicalVars.DataConnection.ExecuteQuery(commandText, out drExcept))
                    {
                        ParizMessage.ShowOkMessage("خطای شماره 244", ParizMessageIcon.Error, "Error 244");
                        return false;
                    }

                    // When no exception row is returned, naftCost and patientShare stay null and
                    // later become zero.
                    if (drExcept != null)
                    {
                        if (!drExcept.IsNull("TotalCost"))
                        {
                            naftCost = Convert.ToInt32(drExcept["TotalCost"]);
                        }
                        if (!drExcept.IsNull("PatientShare"))
                        {
                            patientShare = Convert.ToInt32(drExcept["PatientShare"]);
                        }
                    }
                }

                if (gid == 27)
                {
                    // The output code box is enabled only for group 27, and a null column shows as
                    // empty.
                    this.dtxtOutputCode._Text = dr.IsNull("OutputCode") ? ("") : ((string)dr["OutputCode"]);
                    dtxtOutputCode.Enabled = true;
                }
                if (!dr.IsNull("scomment"))
                {
                    this.txtComment.Text = (string)dr["scomment"];
                }
                if (!dr.IsNull("IsSurgery"))
                {
                    this.chkIsSurgery.Checked = Convert.ToBoolean(dr["IsSurgery"]);
                }
                int cost = 0;
                int patshare = 0;
                // The displayed price comes from the exception row in this mode and from
                // sprice/franshizM otherwise, with null turning into 0.
                if (isNaftInsurer)
                {
                    cost = naftCost == null ? 0 : naftCost.Value;
                    patshare = patientShare == null ? 0 : patientShare.Value;
                }
                else
                {
                    cost = dr.IsNull("sprice") ? (0) : (Convert.ToInt32(dr["sprice"]));
                    patshare = dr.IsNull("franshizM") ? (0) : (Convert.ToInt32(dr["franshizM"]));
                }
                bool rv2 = !dr.IsNull("rvu2") && Convert.ToBoolean(dr["rvu2"]);
                bool rv3 = !dr.IsNull("rvu3") && Convert.ToBoolean(dr["rvu3"]);

                double prfK = dr.IsNull("prfK") ? (0) : (Convert.ToDouble(dr["prfK"]));
                double tecK = dr.IsNull("tecK") ? (0) : (Convert.ToDouble(dr["tecK"]));

                // The K factors are shown only when their rvu flag is set. For example, rvu3 =
                // false with prfK 1.5 shows 0 for both factors in that column.
                if (!rv3)
                    prfK = tecK = 0;

                this.dtxtPrfK.Value = prfK;
                this.dtxtTecK.Value = tecK;

                double prfKRVU2 = dr.IsNull("prfKRVU2") ? (0) : (Convert.ToDouble(dr["prfKRVU2"]));
                double tecKRVU2 = dr.IsNull("tecKRVU2") ? (0) : (Convert.ToDouble(dr["tecKRVU2"]));

                if (!rv2)
                    prfKRVU2 = tecKRVU2 = 0;

                this.dtxtPrfKRVU2.Value = prfKRVU2;
                this.dtxtTecKRVU2.Value = tecKRVU2;

                // The mode is chosen from the amounts. Cost 0 and share 0 in group 5 select
                // K-based pricing. Group 27 always selects the custom price, even with cost 0,
                // because its K option is disabled.
                if (cost == 0 && patshare == 0 && gid != 27)
                {
                    rbBaseOnK.Checked = true;
                }
                else
                {
                    rbCustomePrice.Checked = true;
                    mtxtPrice.Value = cost;
                    mtxtFranshiz.Value = patshare;
                    // This is called directly because setting Value here may not raise TextChange,
                    // which keeps the computed insurance share in step with the loaded amounts.
                    UpdateInsuranceShare();
                }

                // A positive JanbazTotalCost switches the Janbaz section on and loads both
                // amounts. Zero or null leaves the section unchecked.
                int janbazCost = dr.IsNull("JanbazTotalCost") ? 0 : Convert.ToInt32(dr["JanbazTotalCost"]);
                if (janbazCost > 0)
                {
                    chkJanbaz.Checked = true;
                    mtxtJanbazTotalCost.Value = janbazCost;
                    int janbazPatientShare = dr.IsNull("JanbazPatientShare") ? 0 : Convert.ToInt32(dr["JanbazPatientShare"]);
                    mtxtJanbazPatientShare.Value = janbazPatientShare;
                }
                // This is set explicitly because rbCustomePrice_CheckedChanged fires only when
                // that button changes. Choosing rbBaseOnK while rbCustomePrice is already
                // unchecked would otherwise leave the panel enabled.
                this.pnlCustomPrice.Enabled = rbCustomePrice.Checked;
                return true;
            }
            catch (Exception exception)
            {
                Error.SaveToFile(exception, "Error 245");
                ParizMessage.ShowOkMessage("خطای شماره 245", ParizMessageIcon.Error, "Error 245");
                return false;
            }
        }

        /// <summary>
        /// The share is the price minus the patient share, shown only when the price is positive
        /// and at least as large as a non-negative patient share. For example, 120000 and 30000
        /// give 90000, while 30000 and 120000 clear the box.
        /// </summary>
        private void UpdateInsuranceShare()
        {
            if (mtxtPrice.Value > 0 && mtxtFranshiz.Value >= 0 && mtxtPrice.Value >= mtxtFranshiz.Value)
            {
                this.mtxtInsuranceShare.Value = mtxtPrice.Value - mtxtFranshiz.Value;
            }
            else
            {
                this.mtxtInsuranceShare.Clear();
            }
        }

        /// <summary>
        /// The designer attaches this handler to both the price and the patient share boxes, so
        /// editing either one recomputes the share.
        /// </summary>
        private void mtxtPrice_TextChange(object sender, EventArgs e)
        {
            UpdateInsuranceShare();
        }

        private void rbCustomePrice_CheckedChanged(object sender, EventArgs e)
        {
            pnlCustomPrice.Enabled = rbCustomePrice.Checked;
        }

        /// <summary>
        /// Checks the fields in order and stops at the first failure, showing its message and
        /// focusing the offending control. The price rules apply only in custom-price mode, and the
        /// Janbaz rules only when chkJanbaz is checked.
        /// </summary>
        private bool CheckValidation()
        {
            try
            {
                if (this.cbInsurance.SelectedIndex < 0)
                {
                    ParizMessage.ShowOkMessage("بیمه را انتخاب نمایید!", ParizMessageIcon.Error, "ثبت خدمت");
                    this.cbInsurance.Focus();
                    return false;
                }

                if (this.cbServiceGroup.SelectedIndex < 0)
                {
                    ParizMessage.ShowOkMessage("گروه خدمتی را انتخاب نمایید!", ParizMessageIcon.Error, "ثبت خدمت");
                    this.cbServiceGroup.Focus();
                    return false;
                }

                // _Text is compared exactly, so only an empty code fails here. The service name,
                // by contrast, is trimmed before its check.
                if (this.dtxtServiceCode._Text == "")
                {
                    ParizMessage.ShowOkMessage("کد خدمت را وارد نمایید!", ParizMessageIcon.Error, "ثبت خدمت");
                    this.dtxtServiceCode.Focus();
                    return false;
                }

                if (this.txtServiceName.Text.Trim() == "")
                {
                    ParizMessage.ShowOkMessage("شرح خدمت را وارد نمایید!", ParizMessageIcon.Error, "ثبت خدمت");
                    this.txtServiceName.Focus();
                    return false;
                }

                if (rbCustomePrice.Checked)
                {
                    if (this.mtxtPrice.Value <= 0)
                    {
                        ParizMessage.ShowOkMessage("تعرفه خدمت را وارد نمایید!", ParizMessageIcon.Error, "ثبت خدمت");
                        this.mtxtPrice.Focus();
                        return false;
                    }

                    if (this.mtxtFranshiz.Value < 0)
                    {
                        ParizMessage.ShowOkMessage("سهم بیمار را وارد نمایید!", ParizMessageIcon.Error, "ثبت خدمت");
                        this.mtxtFranshiz.Focus();
                        return false;
                    }

                    if (this.mtxtFranshiz.Value > this.mtxtPrice.Value)
                    {
                        ParizMessage.ShowOkMessage("سهم بیمار را به صورت صحیح وارد نمایید!", ParizMessageIcon.Error, "ثبت خدمت");
                        this.mtxtFranshiz.Focus();
                        return false;
                    }
                }

                if (chkJanbaz.Checked)
                {
                    if (this.mtxtJanbazTotalCost.Value <= 0)
                    {
                        ParizMessage.ShowOkMessage("تعرفه اختصاصی جانباز را وارد نمایید!", ParizMessageIcon.Error, "ثبت خدمت");
                        this.mtxtJanbazTotalCost.Focus();
                        return false;
                    }

                    // A Janbaz patient share equal to the total passes. Only a share greater than
                    // the total is rejected.
                    if (this.mtxtJanbazPatientShare.Value > this.mtxtJanbazTotalCost.Value)
                    {
                        ParizMessage.ShowOkMessage("سهم بیمار در تعرفه اختصاصی جانباز را به صورت صحیح وارد نمایید!", ParizMessageIcon.Error, "ثبت خدمت");
                        this.mtxtJanbazPatientShare.Focus();
                        return false;
                    }
                }
                return true;
            }
            catch (Exception exception)
            {
                Error.SaveToFile(exception, "Error 247");
                ParizMessage.ShowOkMessage("خطای شماره 247", ParizMessageIcon.Error, "Error 247");
                return false;
            }
        }

        /// <summary>
        /// Builds a list of statements and sends them in one ExecuteNonQuery call. Text values have
        /// their quotes doubled, and an empty comment or output code becomes SQL NULL.
        /// </summary>
        private bool SaveToDatabase()
        {
            try
            {
                string scode = this.dtxtServiceCode._Text.Replace("'", "''");
                string sname = this.txtServiceName.Text.Trim().Replace("'", "''");
                string comment = this.txtComment.Text.Trim() == "" ? "null" : "'" + this.txtComment.Text.Trim().Replace("'", "''") + "'";
                // In K-based mode both amounts are written as 0, whatever the hidden custom-price
                // boxes still hold.
                long price = rbCustomePrice.Checked ? this.mtxtPrice.Value : 0;
                long franshiz = rbCustomePrice.Checked ? this.mtxtFranshiz.Value : 0;

                // A Janbaz amount is written only when the box is checked and the amount is
                // positive. A patient share of 0 is therefore stored as NULL, not 0.
                string janbazTotalCost = chkJanbaz.Checked && mtxtJanbazTotalCost.Value > 0 ? mtxtJanbazTotalCost.Value.ToString() : "null";
                string janbazPatientShare = chkJanbaz.Checked && mtxtJanbazPatientShare.Value > 0 ? mtxtJanbazPatientShare.Value.ToString() : "null";

                // With chkAllInsurance checked, the WHERE clause matches every ServiceDetail2 row
                // with the same scode, across all insurers. Otherwise it matches only the editSid
                // row.
                string commandText = string.Format("UPDATE " + MedicalVars.dbPrefix + "ServiceDetail2 SET\r\n                        sname='{0}', scomment={1}, sprice={2}, franshizM={3}, IsSurgery={4}, JanbazTotalCost={5}, JanbazPatientShare={6}, OutputCode={7} WHERE {8}",
                      sname, comment, (isNaftInsurer && !chkAllInsurance.Checked) ? 0 : price, (isNaftInsurer && !chkAllInsurance.Checked) ? 0 : franshiz,
                        chkIsSurgery.Checked ? 1 : 0, janbazTotalCost, janbazPatientShare, dtxtOutputCode._Text == "" ? "NULL" : "'" + dtxtOutputCode._Text.Replace("'", "''") + "'",
                        chkAllInsurance.Checked ? "scode='" + scode + "'" : "sid=" + this.editSid);

                List<string> commands = new List<string>();

                // In insurer-201 mode without the all-insurers box, ServiceDetail2 is left
                // untouched and only the exception table changes.
                if (!isNaftInsurer || chkAllInsurance.Checked)
                {
                    commands.Add(commandText);
                }

                // The existing 201 exception row for this code is deleted first, so the insert
                // below never produces a second row for the same code.
                if (isNaftInsurer || chkAllInsurance.Checked)
                {
                    commandText = string.Format("DELETE FROM TbInsurerExceptions WHERE InsCode=201 AND ServiceCode='{0}'", scode);

                    commands.Add(commandText);
                }

                if (isNaftInsurer || chkAllInsurance.Checked)
                {
                    // The exception row is re-inserted only for a positive price. A price of 0, as
                    // in K-based mode, leaves the service with no 201 exception row.
                    if (price > 0)
                    {
                        commandText = string.Format("INSERT INTO TbInsurerExceptions(InsCode,SubInsCode,ServiceCode,TotalCost,PatientShare) VALUES(201,0,'{0}',{1},{2})", scode, price, franshiz);
                        commands.Add(commandText);
                    }
                }

                // A false return shows error 248, and the form stays open with its values so the
                // user can retry.
                bool bSucc = MedicalVars.DataConnection.ExecuteNonQuery(commands.ToArray());
                if (!bSucc)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 248", ParizMessageIcon.Error, "Error 248");
                    return false;
                }
                return true;
            }
            catch (Exception exception)
            {
                Error.SaveToFile(exception, "Error 249");
                ParizMessage.ShowOkMessage("خطای شماره 249", ParizMessageIcon.Error, "Error 249");
                return false;
            }
        }





        /// <summary>
        /// Disposes the designer's component container before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout in code. The insurer combo, the group combo, the service code, the
        /// output code and all four K boxes start disabled, so only LoadService or the constructors
        /// can set them. This method also attaches the price, radio button and button handlers.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmNewBookService));
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.chkIsSurgery = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pnlJanbaz = new System.Windows.Forms.Panel();
            this.mtxtJanbazPatientShare = new BralaTix.MoneyTextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.mtxtJanbazTotalCost = new BralaTix.MoneyTextBox();
            this.chkJanbaz = new System.Windows.Forms.CheckBox();
            this.chkAllInsurance = new System.Windows.Forms.CheckBox();
            this.pnlCustomPrice = new System.Windows.Forms.Panel();
            this.mtxtInsuranceShare = new BralaTix.MoneyTextBox();
            this.mtxtFranshiz = new BralaTix.MoneyTextBox();
            this.mtxtPrice = new BralaTix.MoneyTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.rbCustomePrice = new System.Windows.Forms.RadioButton();
            this.rbBaseOnK = new System.Windows.Forms.RadioButton();
            this.pnlKValue = new System.Windows.Forms.Panel();
            this.dtxtTecKRVU2 = new BralaTix.DoubleTextBox();
            this.dtxtTecK = new BralaTix.DoubleTextBox();
            this.dtxtPrfKRVU2 = new BralaTix.DoubleTextBox();
            this.dtxtPrfK = new BralaTix.DoubleTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtComment = new System.Windows.Forms.TextBox();
            this.txtServiceName = new System.Windows.Forms.TextBox();
            this.cbInsurance = new System.Windows.Forms.ComboBox();
            this.cbServiceGroup = new System.Windows.Forms.ComboBox();
            this.btnCancel = new BralaTix.ParizButton();
            this.label13 = new System.Windows.Forms.Label();
            this.btnSave = new BralaTix.ParizButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dtxtOutputCode = new BralaTix.DigitTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.dtxtServiceCode = new BralaTix.DigitTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnlJanbaz.SuspendLayout();
            this.pnlCustomPrice.SuspendLayout();
            this.pnlKValue.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.panel3.Size = new System.Drawing.Size(637, 447);
            this.panel3.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.chkIsSurgery);
            this.panel4.Controls.Add(this.groupBox1);
            this.panel4.Controls.Add(this.txtComment);
            this.panel4.Controls.Add(this.txtServiceName);
            this.panel4.Controls.Add(this.cbInsurance);
            this.panel4.Controls.Add(this.cbServiceGroup);
            this.panel4.Controls.Add(this.btnCancel);
            this.panel4.Controls.Add(this.label13);
            this.panel4.Controls.Add(this.btnSave);
            this.panel4.Controls.Add(this.label1);
            this.panel4.Controls.Add(this.label10);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Controls.Add(this.dtxtOutputCode);
            this.panel4.Controls.Add(this.label8);
            this.panel4.Controls.Add(this.dtxtServiceCode);
            this.panel4.Controls.Add(this.label7);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(637, 447);
            this.panel4.TabIndex = 0;
            // 
            // chkIsSurgery
            // 
            this.chkIsSurgery.AutoSize = true;
            this.chkIsSurgery.Location = new System.Drawing.Point(145, 48);
            this.chkIsSurgery.Name = "chkIsSurgery";
            this.chkIsSurgery.Size = new System.Drawing.Size(101, 18);
            this.chkIsSurgery.TabIndex = 3;
            this.chkIsSurgery.Text = "خدمات جراحی";
            this.chkIsSurgery.UseVisualStyleBackColor = true;
            this.chkIsSurgery.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pnlJanbaz);
            this.groupBox1.Controls.Add(this.chkAllInsurance);
            this.groupBox1.Controls.Add(this.pnlCustomPrice);
            this.groupBox1.Controls.Add(this.rbCustomePrice);
            this.groupBox1.Controls.Add(this.rbBaseOnK);
            this.groupBox1.Controls.Add(this.pnlKValue);
            this.groupBox1.ForeColor = System.Drawing.Color.Blue;
            this.groupBox1.Location = new System.Drawing.Point(14, 174);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(604, 223);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "نحوه محاسبه تعرفه";
            // 
            // pnlJanbaz
            // 
            this.pnlJanbaz.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlJanbaz.Controls.Add(this.mtxtJanbazPatientShare);
            this.pnlJanbaz.Controls.Add(this.label14);
            this.pnlJanbaz.Controls.Add(this.mtxtJanbazTotalCost);
            this.pnlJanbaz.Controls.Add(this.chkJanbaz);
            this.pnlJanbaz.Location = new System.Drawing.Point(6, 154);
            this.pnlJanbaz.Name = "pnlJanbaz";
            this.pnlJanbaz.Size = new System.Drawing.Size(592, 34);
            this.pnlJanbaz.TabIndex = 4;
            // 
            // mtxtJanbazPatientShare
            // 
            this.mtxtJanbazPatientShare._BackColor = System.Drawing.SystemColors.Window;
            this.mtxtJanbazPatientShare._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtJanbazPatientShare._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtJanbazPatientShare.AutoSize = true;
            this.mtxtJanbazPatientShare.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtJanbazPatientShare.Location = new System.Drawing.Point(79, 5);
            this.mtxtJanbazPatientShare.MaxLength = 14;
            this.mtxtJanbazPatientShare.Name = "mtxtJanbazPatientShare";
            this.mtxtJanbazPatientShare.ReadOnly = true;
            this.mtxtJanbazPatientShare.Size = new System.Drawing.Size(99, 22);
            this.mtxtJanbazPatientShare.TabIndex = 2;
            this.mtxtJanbazPatientShare.Value = -9223372036854775808L;
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(182, 8);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(95, 14);
            this.label14.TabIndex = 3;
            this.label14.Text = "سهم بیمار جانباز:";
            // 
            // mtxtJanbazTotalCost
            // 
            this.mtxtJanbazTotalCost._BackColor = System.Drawing.SystemColors.Window;
            this.mtxtJanbazTotalCost._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtJanbazTotalCost._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtJanbazTotalCost.AutoSize = true;
            this.mtxtJanbazTotalCost.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtJanbazTotalCost.Location = new System.Drawing.Point(310, 5);
            this.mtxtJanbazTotalCost.MaxLength = 14;
            this.mtxtJanbazTotalCost.Name = "mtxtJanbazTotalCost";
            this.mtxtJanbazTotalCost.ReadOnly = true;
            this.mtxtJanbazTotalCost.Size = new System.Drawing.Size(115, 22);
            this.mtxtJanbazTotalCost.TabIndex = 1;
            this.mtxtJanbazTotalCost.Value = -9223372036854775808L;
            // 
            // chkJanbaz
            // 
            this.chkJanbaz.AutoSize = true;
            this.chkJanbaz.Location = new System.Drawing.Point(431, 7);
            this.chkJanbaz.Name = "chkJanbaz";
            this.chkJanbaz.Size = new System.Drawing.Size(140, 18);
            this.chkJanbaz.TabIndex = 0;
            this.chkJanbaz.Text = "تعرفه اختصاصی جانباز:";
            this.chkJanbaz.UseVisualStyleBackColor = true;
            // 
            // chkAllInsurance
            // 
            this.chkAllInsurance.AutoSize = true;
            this.chkAllInsurance.Location = new System.Drawing.Point(324, 195);
            this.chkAllInsurance.Name = "chkAllInsurance";
            this.chkAllInsurance.Size = new System.Drawing.Size(253, 18);
            this.chkAllInsurance.TabIndex = 5;
            this.chkAllInsurance.Text = "تغییرات تعرفه برای تمامی بیمه ها انجام شود.";
            this.chkAllInsurance.UseVisualStyleBackColor = true;
            // 
            // pnlCustomPrice
            // 
            this.pnlCustomPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlCustomPrice.Controls.Add(this.mtxtInsuranceShare);
            this.pnlCustomPrice.Controls.Add(this.mtxtFranshiz);
            this.pnlCustomPrice.Controls.Add(this.mtxtPrice);
            this.pnlCustomPrice.Controls.Add(this.label6);
            this.pnlCustomPrice.Controls.Add(this.label9);
            this.pnlCustomPrice.Controls.Add(this.label5);
            this.pnlCustomPrice.ForeColor = System.Drawing.Color.Black;
            this.pnlCustomPrice.Location = new System.Drawing.Point(27, 45);
            this.pnlCustomPrice.Name = "pnlCustomPrice";
            this.pnlCustomPrice.Size = new System.Drawing.Size(248, 103);
            this.pnlCustomPrice.TabIndex = 3;
            // 
            // mtxtInsuranceShare
            // 
            this.mtxtInsuranceShare._BackColor = System.Drawing.SystemColors.Window;
            this.mtxtInsuranceShare._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtInsuranceShare._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtInsuranceShare.AutoSize = true;
            this.mtxtInsuranceShare.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtInsuranceShare.Location = new System.Drawing.Point(57, 68);
            this.mtxtInsuranceShare.MaxLength = 14;
            this.mtxtInsuranceShare.Name = "mtxtInsuranceShare";
            this.mtxtInsuranceShare.ReadOnly = true;
            this.mtxtInsuranceShare.Size = new System.Drawing.Size(99, 22);
            this.mtxtInsuranceShare.TabIndex = 2;
            this.mtxtInsuranceShare.Value = -9223372036854775808L;
            // 
            // mtxtFranshiz
            // 
            this.mtxtFranshiz._BackColor = System.Drawing.SystemColors.Window;
            this.mtxtFranshiz._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtFranshiz._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtFranshiz.AutoSize = true;
            this.mtxtFranshiz.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtFranshiz.Location = new System.Drawing.Point(57, 39);
            this.mtxtFranshiz.MaxLength = 14;
            this.mtxtFranshiz.Name = "mtxtFranshiz";
            this.mtxtFranshiz.ReadOnly = false;
            this.mtxtFranshiz.Size = new System.Drawing.Size(99, 22);
            this.mtxtFranshiz.TabIndex = 1;
            this.mtxtFranshiz.Value = -9223372036854775808L;
            this.mtxtFranshiz.TextChange += new System.EventHandler(this.mtxtPrice_TextChange);
            // 
            // mtxtPrice
            // 
            this.mtxtPrice._BackColor = System.Drawing.SystemColors.Window;
            this.mtxtPrice._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtPrice._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtPrice.AutoSize = true;
            this.mtxtPrice.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtPrice.Location = new System.Drawing.Point(57, 10);
            this.mtxtPrice.MaxLength = 14;
            this.mtxtPrice.Name = "mtxtPrice";
            this.mtxtPrice.ReadOnly = false;
            this.mtxtPrice.Size = new System.Drawing.Size(99, 22);
            this.mtxtPrice.TabIndex = 0;
            this.mtxtPrice.Value = -9223372036854775808L;
            this.mtxtPrice.TextChange += new System.EventHandler(this.mtxtPrice_TextChange);
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(162, 14);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(73, 14);
            this.label6.TabIndex = 1;
            this.label6.Text = "تعرفه خدمت:";
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(162, 72);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(80, 14);
            this.label9.TabIndex = 1;
            this.label9.Text = "سهم سازمان:";
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(162, 43);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(64, 14);
            this.label5.TabIndex = 1;
            this.label5.Text = "سهم بیمار:";
            // 
            // rbCustomePrice
            // 
            this.rbCustomePrice.AutoSize = true;
            this.rbCustomePrice.ForeColor = System.Drawing.Color.Black;
            this.rbCustomePrice.Location = new System.Drawing.Point(155, 21);
            this.rbCustomePrice.Name = "rbCustomePrice";
            this.rbCustomePrice.Size = new System.Drawing.Size(120, 18);
            this.rbCustomePrice.TabIndex = 1;
            this.rbCustomePrice.TabStop = true;
            this.rbCustomePrice.Text = "مستقل از ضرایب K";
            this.rbCustomePrice.UseVisualStyleBackColor = true;
            this.rbCustomePrice.CheckedChanged += new System.EventHandler(this.rbCustomePrice_CheckedChanged);
            // 
            // rbBaseOnK
            // 
            this.rbBaseOnK.AutoSize = true;
            this.rbBaseOnK.ForeColor = System.Drawing.Color.Black;
            this.rbBaseOnK.Location = new System.Drawing.Point(460, 21);
            this.rbBaseOnK.Name = "rbBaseOnK";
            this.rbBaseOnK.Size = new System.Drawing.Size(117, 18);
            this.rbBaseOnK.TabIndex = 0;
            this.rbBaseOnK.TabStop = true;
            this.rbBaseOnK.Text = "بر اساس ضرایب K";
            this.rbBaseOnK.UseVisualStyleBackColor = true;
            // 
            // pnlKValue
            // 
            this.pnlKValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlKValue.Controls.Add(this.dtxtTecKRVU2);
            this.pnlKValue.Controls.Add(this.dtxtTecK);
            this.pnlKValue.Controls.Add(this.dtxtPrfKRVU2);
            this.pnlKValue.Controls.Add(this.dtxtPrfK);
            this.pnlKValue.Controls.Add(this.label12);
            this.pnlKValue.Controls.Add(this.label11);
            this.pnlKValue.Controls.Add(this.label3);
            this.pnlKValue.Controls.Add(this.label4);
            this.pnlKValue.ForeColor = System.Drawing.Color.Black;
            this.pnlKValue.Location = new System.Drawing.Point(329, 43);
            this.pnlKValue.Name = "pnlKValue";
            this.pnlKValue.Size = new System.Drawing.Size(248, 105);
            this.pnlKValue.TabIndex = 2;
            // 
            // dtxtTecKRVU2
            // 
            this.dtxtTecKRVU2.Align = System.Windows.Forms.HorizontalAlignment.Left;
            this.dtxtTecKRVU2.BColor = System.Drawing.SystemColors.Window;
            this.dtxtTecKRVU2.Enabled = false;
            this.dtxtTecKRVU2.Location = new System.Drawing.Point(16, 70);
            this.dtxtTecKRVU2.MaxLength = 32767;
            this.dtxtTecKRVU2.Name = "dtxtTecKRVU2";
            this.dtxtTecKRVU2.ReadOnly = false;
            this.dtxtTecKRVU2.Right2Left = System.Windows.Forms.RightToLeft.Yes;
            this.dtxtTecKRVU2.Size = new System.Drawing.Size(55, 22);
            this.dtxtTecKRVU2.TabIndex = 1;
            this.dtxtTecKRVU2.TextColor = System.Drawing.SystemColors.WindowText;
            this.dtxtTecKRVU2.Value = double.MinValue;
            // 
            // dtxtTecK
            // 
            this.dtxtTecK.Align = System.Windows.Forms.HorizontalAlignment.Left;
            this.dtxtTecK.BColor = System.Drawing.SystemColors.Window;
            this.dtxtTecK.Enabled = false;
            this.dtxtTecK.Location = new System.Drawing.Point(91, 70);
            this.dtxtTecK.MaxLength = 32767;
            this.dtxtTecK.Name = "dtxtTecK";
            this.dtxtTecK.ReadOnly = false;
            this.dtxtTecK.Right2Left = System.Windows.Forms.RightToLeft.Yes;
            this.dtxtTecK.Size = new System.Drawing.Size(55, 22);
            this.dtxtTecK.TabIndex = 1;
            this.dtxtTecK.TextColor = System.Drawing.SystemColors.WindowText;
            this.dtxtTecK.Value = double.MinValue;
            // 
            // dtxtPrfKRVU2
            // 
            this.dtxtPrfKRVU2.Align = System.Windows.Forms.HorizontalAlignment.Left;
            this.dtxtPrfKRVU2.BColor = System.Drawing.SystemColors.Window;
            this.dtxtPrfKRVU2.Enabled = false;
            this.dtxtPrfKRVU2.Location = new System.Drawing.Point(16, 41);
            this.dtxtPrfKRVU2.MaxLength = 32767;
            this.dtxtPrfKRVU2.Name = "dtxtPrfKRVU2";
            this.dtxtPrfKRVU2.ReadOnly = false;
            this.dtxtPrfKRVU2.Right2Left = System.Windows.Forms.RightToLeft.Yes;
            this.dtxtPrfKRVU2.Size = new System.Drawing.Size(55, 22);
            this.dtxtPrfKRVU2.TabIndex = 0;
            this.dtxtPrfKRVU2.TextColor = System.Drawing.SystemColors.WindowText;
            this.dtxtPrfKRVU2.Value = double.MinValue;
            // 
            // dtxtPrfK
            // 
            this.dtxtPrfK.Align = System.Windows.Forms.HorizontalAlignment.Left;
            this.dtxtPrfK.BColor = System.Drawing.SystemColors.Window;
            this.dtxtPrfK.Enabled = false;
            this.dtxtPrfK.Location = new System.Drawing.Point(91, 41);
            this.dtxtPrfK.MaxLength = 32767;
            this.dtxtPrfK.Name = "dtxtPrfK";
            this.dtxtPrfK.ReadOnly = false;
            this.dtxtPrfK.Right2Left = System.Windows.Forms.RightToLeft.Yes;
            this.dtxtPrfK.Size = new System.Drawing.Size(55, 22);
            this.dtxtPrfK.TabIndex = 0;
            this.dtxtPrfK.TextColor = System.Drawing.SystemColors.WindowText;
            this.dtxtPrfK.Value = double.MinValue;
            // 
            // label12
            // 
            this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.Red;
            this.label12.Location = new System.Drawing.Point(19, 16);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(49, 14);
            this.label12.TabIndex = 1;
            this.label12.Text = "ویرایش2";
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Location = new System.Drawing.Point(94, 16);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(49, 14);
            this.label11.TabIndex = 1;
            this.label11.Text = "ویرایش3";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(152, 45);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(85, 14);
            this.label3.TabIndex = 1;
            this.label3.Text = "ضریب حرفه ای:";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(152, 74);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 14);
            this.label4.TabIndex = 1;
            this.label4.Text = "ضریب فنی:";
            // 
            // txtComment
            // 
            this.txtComment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtComment.Location = new System.Drawing.Point(14, 112);
            this.txtComment.MaxLength = 255;
            this.txtComment.Name = "txtComment";
            this.txtComment.Size = new System.Drawing.Size(530, 22);
            this.txtComment.TabIndex = 5;
            // 
            // txtServiceName
            // 
            this.txtServiceName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtServiceName.Location = new System.Drawing.Point(14, 80);
            this.txtServiceName.MaxLength = 255;
            this.txtServiceName.Name = "txtServiceName";
            this.txtServiceName.Size = new System.Drawing.Size(530, 22);
            this.txtServiceName.TabIndex = 4;
            // 
            // cbInsurance
            // 
            this.cbInsurance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbInsurance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInsurance.Enabled = false;
            this.cbInsurance.FormattingEnabled = true;
            this.cbInsurance.Location = new System.Drawing.Point(389, 13);
            this.cbInsurance.Name = "cbInsurance";
            this.cbInsurance.Size = new System.Drawing.Size(155, 22);
            this.cbInsurance.TabIndex = 0;
            this.cbInsurance.TabStop = false;
            // 
            // cbServiceGroup
            // 
            this.cbServiceGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbServiceGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbServiceGroup.Enabled = false;
            this.cbServiceGroup.FormattingEnabled = true;
            this.cbServiceGroup.Location = new System.Drawing.Point(14, 13);
            this.cbServiceGroup.Name = "cbServiceGroup";
            this.cbServiceGroup.Size = new System.Drawing.Size(232, 22);
            this.cbServiceGroup.TabIndex = 1;
            this.cbServiceGroup.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnCancel.ButtonMode = BralaTix.ParizButton.Mode.Wrong;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.Location = new System.Drawing.Point(243, 409);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(73, 29);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.TextAdv = "";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label13
            // 
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(550, 116);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(54, 14);
            this.label13.TabIndex = 1;
            this.label13.Text = "توضیحات:";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnSave.ButtonMode = BralaTix.ParizButton.Mode.Save;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.Location = new System.Drawing.Point(319, 409);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(73, 29);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "ثبت";
            this.btnSave.TextAdv = "";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(550, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 14);
            this.label1.TabIndex = 1;
            this.label1.Text = "بیمه:";
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(550, 84);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(71, 14);
            this.label10.TabIndex = 1;
            this.label10.Text = "شرح خدمت:";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(252, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 14);
            this.label2.TabIndex = 1;
            this.label2.Text = "گروه خدمتی:";
            // 
            // dtxtOutputCode
            // 
            this.dtxtOutputCode._BackColor = System.Drawing.SystemColors.Window;
            this.dtxtOutputCode._ForeColor = System.Drawing.SystemColors.WindowText;
            this.dtxtOutputCode._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dtxtOutputCode._Text = "";
            this.dtxtOutputCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dtxtOutputCode.BackColor = System.Drawing.SystemColors.Control;
            this.dtxtOutputCode.Enabled = false;
            this.dtxtOutputCode.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.dtxtOutputCode.Location = new System.Drawing.Point(389, 142);
            this.dtxtOutputCode.MaxLength = 10;
            this.dtxtOutputCode.Name = "dtxtOutputCode";
            this.dtxtOutputCode.ReadOnly = false;
            this.dtxtOutputCode.Size = new System.Drawing.Size(95, 22);
            this.dtxtOutputCode.TabIndex = 6;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(490, 145);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(137, 14);
            this.label8.TabIndex = 1;
            this.label8.Text = "کدخدمت در فایل خروجی:";
            // 
            // dtxtServiceCode
            // 
            this.dtxtServiceCode._BackColor = System.Drawing.SystemColors.Window;
            this.dtxtServiceCode._ForeColor = System.Drawing.SystemColors.WindowText;
            this.dtxtServiceCode._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dtxtServiceCode._Text = "";
            this.dtxtServiceCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dtxtServiceCode.BackColor = System.Drawing.SystemColors.Control;
            this.dtxtServiceCode.Enabled = false;
            this.dtxtServiceCode.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.dtxtServiceCode.Location = new System.Drawing.Point(389, 48);
            this.dtxtServiceCode.MaxLength = 10;
            this.dtxtServiceCode.Name = "dtxtServiceCode";
            this.dtxtServiceCode.ReadOnly = false;
            this.dtxtServiceCode.Size = new System.Drawing.Size(155, 22);
            this.dtxtServiceCode.TabIndex = 2;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(550, 52);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(60, 14);
            this.label7.TabIndex = 1;
            this.label7.Text = "کد خدمت:";
            // 
            // frmNewBookService
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(637, 447);
            this.Controls.Add(this.panel3);
            this.MinimumSize = new System.Drawing.Size(653, 396);
            this.Name = "frmNewBookService";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ثبت خدمت";
            this.Load += new System.EventHandler(this.frmNewService_Load);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnlJanbaz.ResumeLayout(false);
            this.pnlJanbaz.PerformLayout();
            this.pnlCustomPrice.ResumeLayout(false);
            this.pnlCustomPrice.PerformLayout();
            this.pnlKValue.ResumeLayout(false);
            this.pnlKValue.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
