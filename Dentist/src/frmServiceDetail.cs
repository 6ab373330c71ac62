/*
 * Dialog that adds one service line to a prescription or edits an existing one, keeping a code
 * box, a group list, a service list and the cost, patient share, insurer share and count boxes in
 * step. A typed code is looked up to choose its group and service. A chosen group reloads the
 * service list and its rule text, and a chosen service fetches prices through
 * Price.GetServicePriceForInsert. Each handler that changes these controls first detaches the
 * code, group and service handlers and reattaches them in finally, so its own changes do not start
 * further lookups. Saving writes a Service_Struct into the shared Prescription_Service and asks
 * the parent form to refresh.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BralaTix;
using DordeRa;

namespace Dentist
{
    public partial class frmServiceDetail : ParizForm
    {
        internal int presID;

        /// <summary>
        /// Service collection shared with the caller: UpdateServiceFromCode reads an existing entry
        /// from it, and SaveService adds an entry or changes one.
        /// </summary>
        Prescription_Service PS;
        /// <summary>
        /// Key of the service being edited; it stays 0 in add mode, and Load, btnSave_Click and
        /// SaveService use that to choose between filling, adding and changing.
        /// </summary>
        int ServiceKey;
        int DoctorID;
        /// <summary>
        /// The janbaz and soldier flags go to pricing and also filter service rows when the insurer
        /// code is 104.
        /// </summary>
        bool janbaz;
        bool soldier;
        /// <summary>
        /// Per-unit total and patient amounts that ntxtCount_TextChange multiplies by the count;
        /// while last_total_price is 0 that recalculation is skipped.
        /// </summary>
        long last_total_price;
        long last_sick_price;
        long last_quantity;
        /// <summary>
        /// Code text captured on Enter, so the Leave handler can skip the lookup when a non-empty
        /// code was left unchanged.
        /// </summary>
        string LastServiceCode = "";
        /// <summary>
        /// Set to true only by the prescription save button, just before the dialog closes.
        /// </summary>
        internal bool finalResult;
        /// <summary>
        /// True when the prescription date is on or after Parameters.Price1400StartDateSalamat and
        /// the insurer code is 105 or 103; it switches the group and code queries to groups flagged
        /// TaminSalamat1400.
        /// </summary>
        bool Version1400;

        frmPrescription ParentForm;

        public frmServiceDetail(frmPrescription parentForm, int presID, int doctorID, Prescription_Service ps,
            bool janbaz, bool soldier)
        {
            this.InitializeComponent();
            this.Icon = System.Drawing.Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            BackColor = MedicalVars.formBackColor;

            this.presID = presID;
            PS = ps;
            DoctorID = doctorID;
            this.janbaz = janbaz;
            this.soldier = soldier;
            ParentForm = parentForm;
            // This must be computed before FetchGroupItems, whose query depends on it. The date is
            // converted from YYMMDD to YYYYMMDD so that it compares as an integer with the start
            // date.
            this.Version1400 = int.Parse(DateAdv.Convert_YYMMDD_YYYYMMDD(ParentForm.PrescriptionDate)) >=
                Parameters.Price1400StartDateSalamat && ((ParentForm.InsurerCode == 105) || (ParentForm.InsurerCode == 103));

            this.FetchGroupItems();
            Load += FrmServiceDetail_Load;
            // InsurerChangesStatus stays false on the parent while this dialog is open and is set
            // back to true in FrmServiceDetail_FormClosed.
            ParentForm.InsurerChangesStatus = false;
            FormClosed += FrmServiceDetail_FormClosed;
        }

        private void FrmServiceDetail_FormClosed(object sender, FormClosedEventArgs e)
        {
            ParentForm.InsurerChangesStatus = true;
        }

        /// <summary>
        /// Edit-mode constructor: it runs the add-mode constructor first, then changes the title
        /// and the save button mode and stores the key. A non-zero service_key makes Load fill the
        /// fields from that entry.
        /// </summary>
        public frmServiceDetail(frmPrescription parentForm, int presID, int doctorID, Prescription_Service ps,
            bool janbaz, bool soldier, int service_key) : this(parentForm, presID, doctorID, ps, janbaz, soldier)
        {
            this.Text = "ویرایش خدمت";
            btnSave.ButtonMode = ParizButton.Mode.Save;
            ServiceKey = service_key;
        }

        private void FrmServiceDetail_Load(object sender, EventArgs e)
        {
            btnSave.Text += " F2";

            // The existing service is filled in before the handlers below are attached, so setting
            // the group, service and amounts here runs none of them.
            if (ServiceKey != 0)
            {
                this.UpdateServiceFromCode(ServiceKey);
            }

            dtxtCode.Leave += dtxtServiceCode_Leave;
            dtxtCode.Enter += new EventHandler(dtxtCode_Enter);
            cmbGroup.SelectedValueChanged += cmbGroup_SelectedValueChanged;
            cmbService.SelectedValueChanged += cmbService_SelectedValueChanged;
            ntxtCount.TextChange += ntxtCount_TextChange;
            mtxtPatientShare.TextChange += mtxtPatientShare_TextChange;
            // Cost and patient share use the same handler, so editing either one recomputes the
            // insurer share.
            mtxtCost.TextChange += mtxtPatientShare_TextChange;
            KeyDown += FrmServiceDetail_KeyDown;

            btnSavePrescription.Text = "ثبت نسخه F5";
            btnSavePrescription.Click += BtnSavePrescription_Click;
        }

        /// <summary>
        /// With nested windows the form is closed directly. Otherwise, setting DialogResult closes
        /// a modally shown form and returns OK to whoever showed it.
        /// </summary>
        private void BtnSavePrescription_Click(object sender, EventArgs e)
        {
            finalResult = true;
            if (MedicalVars.useNestedWindow)
            {
                Close();
            }
            else
            {
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// F2 and F5 are routed to the two save buttons through PerformClick, so they run the same
        /// handlers as a mouse click.
        /// </summary>
        private void FrmServiceDetail_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.F2)
            {
                this.btnSave.PerformClick();
            }
            else if (e.KeyData == Keys.F5)
            {
                this.btnSavePrescription.PerformClick();
            }

        }

        private void dtxtCode_Enter(object sender, EventArgs e)
        {
            LastServiceCode = dtxtCode.Text.Trim();
        }
        /// <summary>
        /// Looks up a typed code when focus leaves the box. An empty code clears the service,
        /// amounts, count and rule text but keeps the group; any other new code goes to
        /// UpdateGroupFromCode. The return inside try still runs finally, so the detached handlers
        /// are reattached on every path.
        /// </summary>
        private void dtxtServiceCode_Leave(object sender, EventArgs e)
        {
            string serviceCode = dtxtCode.Text.Trim();
            if (serviceCode == LastServiceCode && serviceCode != "")
            {
                return;
            }
            try
            {
                dtxtCode.Leave -= dtxtServiceCode_Leave;
                cmbGroup.SelectedValueChanged -= cmbGroup_SelectedValueChanged;
                cmbService.SelectedValueChanged -= cmbService_SelectedValueChanged;

                if (serviceCode == "")
                {
                    cmbService.SelectedItem = null;
                    mtxtInsuranceShare.Clear();
                    mtxtPatientShare.Clear();
                    mtxtCost.Clear();
                    ntxtCount.Clear();
                    txtRule.Clear();
                    dtxtCode.Clear();
                    return;
                }

                this.UpdateGroupFromCode(serviceCode);
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 328");
                ParizMessage.ShowOkMessage("خطای شماره 328", ParizMessageIcon.Error, "Error 328");
            }
            finally
            {
                dtxtCode.Leave += dtxtServiceCode_Leave;
                cmbGroup.SelectedValueChanged += cmbGroup_SelectedValueChanged;
                cmbService.SelectedValueChanged += cmbService_SelectedValueChanged;
            }
        }
        /// <summary>
        /// Reloads the service list and rule text for the chosen group. If SelectedValue is null,
        /// Convert.ToInt32 returns 0 and group 0 is queried. There is no catch here, so an
        /// exception propagates once finally has reattached the handlers.
        /// </summary>
        private void cmbGroup_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                dtxtCode.Leave -= dtxtServiceCode_Leave;
                cmbGroup.SelectedValueChanged -= cmbGroup_SelectedValueChanged;
                cmbService.SelectedValueChanged -= cmbService_SelectedValueChanged;

                int groupID = Convert.ToInt32(cmbGroup.SelectedValue);
                this.UpdateServiceFromGroup(groupID);
                LoadRule(groupID);
            }
            finally
            {
                dtxtCode.Leave += dtxtServiceCode_Leave;
                cmbGroup.SelectedValueChanged += cmbGroup_SelectedValueChanged;
                cmbService.SelectedValueChanged += cmbService_SelectedValueChanged;
            }
        }
        /// <summary>
        /// Fills the rule box with the lines that Rule.LoadRule returns for the parent's insurer
        /// code and the group.
        /// </summary>
        void LoadRule(int groupID)
        {
            txtRule.Lines = Rule.LoadRule(ParentForm.InsurerCode, groupID);
        }
        /// <summary>
        /// Fetches prices for the chosen service with the code and group handlers detached, because
        /// FetchPriceFromService can rewrite the code box.
        /// </summary>
        private void cmbService_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                dtxtCode.Leave -= dtxtServiceCode_Leave;
                cmbGroup.SelectedValueChanged -= cmbGroup_SelectedValueChanged;
                cmbService.SelectedValueChanged -= cmbService_SelectedValueChanged;

                int serviceID = Convert.ToInt32(cmbService.SelectedValue);
                this.FetchPriceFromService(serviceID);
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 328");
                ParizMessage.ShowOkMessage("خطای شماره 328", ParizMessageIcon.Error, "Error 328");
            }
            finally
            {
                dtxtCode.Leave += dtxtServiceCode_Leave;
                cmbGroup.SelectedValueChanged += cmbGroup_SelectedValueChanged;
                cmbService.SelectedValueChanged += cmbService_SelectedValueChanged;
            }
        }

        /// <summary>
        /// Keeps the insurer share equal to cost minus patient share; for example, cost 500000 and
        /// patient share 150000 give 350000. A negative value, such as the long.MinValue the
        /// designer starts with, or a share above the cost clears the insurer box instead.
        /// </summary>
        private void mtxtPatientShare_TextChange(object sender, EventArgs e)
        {
            if (mtxtCost.Value >= 0 && mtxtPatientShare.Value >= 0 && mtxtPatientShare.Value <= mtxtCost.Value)
            {
                mtxtInsuranceShare.Value = mtxtCost.Value - mtxtPatientShare.Value;
            }
            else
            {
                mtxtInsuranceShare.Clear();
            }
        }
        /// <summary>
        /// Scales the amounts by the typed count, but only when a positive cost exists. An empty
        /// count, or one of 1 or less, counts as 1. For example, last prices 200000 and 60000 with
        /// count 3 give cost 600000, patient share 180000 and insurer share 420000.
        /// </summary>
        private void ntxtCount_TextChange(object sender, EventArgs e)
        {
            if (mtxtCost.Value > 0)
            {
                int count = 1;
                if (ntxtCount.Value > 1) {
                    count = Convert.ToInt32(ntxtCount.Value);
                }
                // last_total_price stays 0 until FetchPriceFromService or UpdateServiceFromCode
                // sets it, so a count typed beside a hand-entered cost changes nothing.
                if (last_total_price != 0)
                {
                    // گرد کردن تعرفه بعد از ضرب تعداد در تامین اجتماعی
                    if (ParentForm.SubInsurerCode == 103 && Parameters.TaminRoundAfterCalcQuantity)
                    {
                        // This branch asks Price for the amount of the whole quantity instead of
                        // multiplying the stored per-unit prices.
                        int serviceID = Convert.ToInt32(cmbService.SelectedValue);
                        FetchPriceFromService(serviceID, count);
                    }
                    else
                    {
                        mtxtCost.Value = count * last_total_price;
                        mtxtPatientShare.Value = count * last_sick_price;
                        mtxtInsuranceShare.Value = mtxtCost.Value - mtxtPatientShare.Value;
                    }
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Binds the group list. Normally a group is listed when its column named b followed by the
        /// parent's insurer code is non-zero, for example b104 for code 104. In Version1400 mode
        /// the TaminSalamat1400 flag replaces that filter. A failed query shows error 248 and
        /// returns false; other exceptions are logged as error 249.
        /// </summary>
        private bool FetchGroupItems()
        {
            string strAdd, query;
            DataTable dt = default;
            try
            {
                strAdd = "";
                // InsurerCode is same as رسته
                strAdd += $" and (b{ParentForm.InsurerCode}<>0) ";

                query = $"select id,[name] from service where (flag = '1') {strAdd} order by [name]";
                if (Version1400)
                {
                    query = $"select id,[name] from service where flag='1' and TaminSalamat1400<>0 order by [name]";
                }

                if (!Database.Query(MedicalVars.dataConnectionString, query, out dt))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 248", ParizMessageIcon.Error, "Error 248");
                    return false;
                }
                this.cmbGroup.DataSource = dt;
                this.cmbGroup.DisplayMember = "name";
                this.cmbGroup.ValueMember = "id";

                // A single group is selected and loaded at once. Its services and rule are loaded
                // directly, because Load has not yet attached the handler.
                if (dt.Rows.Count == 1)
                {
                    this.cmbGroup.SelectedIndex = 0;
                    int groupID = Convert.ToInt32(cmbGroup.SelectedValue);
                    this.UpdateServiceFromGroup(groupID);
                    LoadRule(groupID);
                }
                else
                {
                    // With several groups, nothing is preselected and the service list stays
                    // unbound until a group is chosen.
                    this.cmbGroup.SelectedItem = null;
                    this.cmbService.DataSource = null;
                }
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 249");
                ParizMessage.ShowOkMessage("خطای شماره 249", ParizMessageIcon.Error, "Error 249");
                return false;
            }
        }
        /// <summary>
        /// Binds the service list for a group under the parent's insurer, clears the amount and
        /// count boxes, and then chooses a default service. Groups 52 and 59 select rows by
        /// consumable value 1 and 2 instead of by GID.
        /// </summary>
        private bool FetchServiceItems(int groupID)
        {
            string strAdd, query;
            DataTable dt = default;
            try
            {
                strAdd = string.Format(" WHERE ServiceDetail2.insuranceType={0}", ParentForm.InsurerCode);

                // درمورد کنسومبلها بازه گروه خدمت مورد نظر
                if (groupID == 52) {
                    strAdd += " AND ServiceDetail2.consumable=1 ";
                }
                else if (groupID == 59){
                    strAdd += " AND ServiceDetail2.consumable=2 ";
                }
                else {
                    strAdd += " AND ServiceDetail2.GID = " + groupID;
                }

                strAdd += " AND ServiceDetail2.flag = True ";

                // For insurer 104, groups 1 and 51 are narrowed by the janbaz flag, and non-janbaz
                // rows in group 51 also by the soldier flag; for group 1 the janbaz filter applies
                // only when Parameters.NirooNewGraphi is false. Group 1 is also narrowed by
                // NirooNewGraphi.
                if (ParentForm.InsurerCode == 104)
                {
                    if ((groupID == 1 && Parameters.NirooNewGraphi == false) || groupID == 51)
                    {
                        if (janbaz)
                        {
                            strAdd += " and janbazService = True ";
                        }
                        else
                        {
                            strAdd += " and janbazService = False ";
                            if (groupID == 51)
                            {
                                if (soldier) { strAdd += " and soldier = True "; } else { strAdd += " and soldier = False "; }
                            }
                        }
                    }
                    if (groupID == 1)
                    {
                        if (Parameters.NirooNewGraphi)
                        {
                            strAdd += " and NirooNewGraphi = True ";
                        }
                        else
                        {
                            strAdd += " and NirooNewGraphi = False ";
                        }
                    }
                }

                // For sub-insurer 104 the date decides the row set: a prescription dated 13990401
                // or later keeps rows whose DeleteIn9904 is 0, and an earlier one keeps rows whose
                // AddIn9904 is 0.
                if (ParentForm.SubInsurerCode == 104)
                {
                    if (Convert.ToInt64(DateAdv.Convert_YYMMDD_YYYYMMDD(ParentForm.PrescriptionDate)) >= 13990401)
                    {
                        strAdd += " AND DeleteIn9904=0 ";
                    }
                    else
                    {
                        strAdd += " AND AddIn9904=0 ";
                    }
                }

                // Group 51 is ordered by service code, so the first and last rows picked below for
                // that group follow code order.
                query = string.Format("select sid,sname from serviceDetail2 {0} order by {1}", strAdd, ((groupID == 51) ? "scode" : "sname"));
                if (!Database.Query(MedicalVars.dataConnectionString, query, out dt))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 250", ParizMessageIcon.Error, "Error 250");
                    return false;
                }
                this.cmbService.DataSource = dt;
                this.cmbService.DisplayMember = "sname";
                this.cmbService.ValueMember = "sid";

                // Every caller runs this with the selection handlers detached or not yet attached,
                // so the selection made below fetches no prices by itself.
                mtxtInsuranceShare.Clear();
                mtxtPatientShare.Clear();
                mtxtCost.Clear();
                ntxtCount.Clear();
                // A single row is selected. For group 51 under insurer 104, a specialist doctor
                // gets the last row and any other doctor the first. For group 51 under another
                // insurer the selection is left unchanged; otherwise nothing is selected.
                if (dt.Rows.Count == 1)
                {
                    this.cmbService.SelectedIndex = 0;
                }
                else if (groupID == 51)
                {
                    if (ParentForm.InsurerCode == 104)
                    {
                        if (DoctorSpecial.GetDoctorType(DoctorID) == DoctorType.SPECIALIST)
                        {
                            this.cmbService.SelectedIndex = this.cmbService.Items.Count - 1;
                        }
                        else
                        {
                            this.cmbService.SelectedIndex = 0;
                        }
                    }
                }
                else
                {
                    this.cmbService.SelectedItem = null;
                }
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 251");
                ParizMessage.ShowOkMessage("خطای شماره 251", ParizMessageIcon.Error, "Error 251");
                return false;
            }
        }
        /// <summary>
        /// Finds the service row for a typed code under the parent's insurer and applies the same
        /// janbaz, soldier and NirooNewGraphi rules as FetchServiceItems, in memory. It then
        /// selects the group, reloads its services, selects the matching service and fetches its
        /// price. The boxes are cleared first, so a code that matches nothing returns false and
        /// leaves an empty form.
        /// </summary>
        private bool UpdateGroupFromCode(string serviceCode)
        {
            string query;
            DataTable dt = default;
            try
            {
                this.cmbGroup.SelectedItem = null;
                this.cmbService.SelectedItem = null;
                mtxtCost.Clear();
                mtxtInsuranceShare.Clear();
                mtxtPatientShare.Clear();
                ntxtCount.Clear();

                if (serviceCode == "")
                {
                    return false;
                }

                // Single quotes are doubled so that the code stays inside the quoted SQL literal.
                string safeCode = serviceCode.Replace("'", "''");
                query = string.Format(
                    "select SID,GID,janbazService,soldier,NirooNewGraphi from serviceDetail2 where scode='{0}' and insuranceType={1}",
                    safeCode, ParentForm.InsurerCode);
                // In Version1400 mode a code also matches the same code with a D prefix, so 2010
                // matches D2010, and only groups flagged TaminSalamat1400 count. This query has no
                // NirooNewGraphi column, but Version1400 requires insurer 105 or 103, so the
                // insurer 104 filter below never runs against it.
                if (Version1400)
                {
                    // بیمه های صندوق میتواند بصورت مستقیم کد دندانپزشکی را بزنند، مابقی میتوانند با کد تامین اجتماعی ثبت کنند
                    query = string.Format(
                        @"SELECT ServiceDetail2.sid, ServiceDetail2.gid, ServiceDetail2.janbazService, ServiceDetail2.Soldier
                        FROM ServiceDetail2 INNER JOIN Service ON ServiceDetail2.gid = Service.id WHERE (ServiceDetail2.scode='{0}' OR ServiceDetail2.scode='D{0}') 
                            and ServiceDetail2.insuranceType={1} and Service.TaminSalamat1400<>0", safeCode, ParentForm.InsurerCode);
                }

                if (!Database.Query(MedicalVars.dataConnectionString, query, out dt))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 327", ParizMessageIcon.Error, "Error 327");
                    return false;
                }
                if (dt.Rows.Count == 0)
                {
                    return false;
                }

                int GID = (int)dt.Rows[0]["gid"];

                string strAdd = "";
                if (ParentForm.InsurerCode == 104)
                {
                    if ((GID == 1 && Parameters.NirooNewGraphi == false) || GID == 51)
                    {
                        if (janbaz)
                        {
                            strAdd = "janbazService=True ";
                        }
                        else
                        {
                            strAdd = "janbazService=False ";
                            if (GID == 51)
                            {
                                if (soldier) { strAdd += " and soldier=True "; } else { strAdd += " and soldier=False "; }
                            }
                        }
                    }
                    if (GID == 1)
                    {
                        if (strAdd != "")
                        {
                            strAdd += " and ";
                        }
                        if (Parameters.NirooNewGraphi)
                        {
                            strAdd += " NirooNewGraphi = True ";
                        }
                        else
                        {
                            strAdd += " NirooNewGraphi = False ";
                        }
                    }
                }
                // DataTable.Select with an empty filter returns all rows; the first remaining row
                // decides the service.
                DataRow[] rows = dt.Select(strAdd);
                if (rows.Length == 0)
                {
                    return false;
                }
                dt = rows.CopyToDataTable();
                int serviceID = (int)dt.Rows[0]["sid"];

                LoadRule(GID);
                cmbGroup.SelectedValue = GID;
                FetchServiceItems(GID);
                // FetchServiceItems may already have auto-selected a service (single row, or group
                // 51 for insurer 104). The typed code's service is set whenever a different one
                // was picked.
                if (Convert.ToInt32(cmbService.SelectedValue) != serviceID)
                {
                    cmbService.SelectedValue = serviceID;
                }
                // FetchPriceFromService writes the code returned by Price back into the box
                // whenever it differs from the typed text.
                FetchPriceFromService(serviceID);

                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 328");
                ParizMessage.ShowOkMessage("خطای شماره 328", ParizMessageIcon.Error, "Error 328");
                return false;
            }
        }
        /// <summary>
        /// Fills the form from an existing entry of PS for editing. The ref argument named
        /// insurer_price comes back holding the service id, which is used to look up the group and
        /// to select the service. servicePrice is the total, and tooth_price goes into the patient
        /// share box.
        /// </summary>
        private bool UpdateServiceFromCode(int serviceID)
        {
            string serviceCode;
            int servicePrice, tooth_price, sick_price, insurer_price;
            int service_count;
            string query;
            object value = default;
            try
            {

                serviceCode = "";
                servicePrice = 0;
                tooth_price = 0;
                insurer_price = 0;
                service_count = 0;

                PS.GetServiceByID(serviceID, ref insurer_price, ref serviceCode, ref servicePrice, ref tooth_price, ref service_count);
                sick_price = servicePrice - tooth_price;

                query = string.Format("select gid from serviceDetail2 where sid = {0}", insurer_price);
                if (!Database.ExecuteScalar(MedicalVars.dataConnectionString, query, out value))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 246", ParizMessageIcon.Error, "Error 246");
                    return false;
                }
                int GID = (int)value;
                this.LoadRule(GID);

                // When the group is 52 and janbaz is false, only the rule is loaded and the boxes
                // stay empty.
                if (janbaz || GID != 52)
                {
                    dtxtCode.Text = serviceCode;
                    cmbGroup.SelectedValue = GID;
                    FetchServiceItems(GID);
                    cmbService.SelectedValue = insurer_price;
                    ntxtCount.Value = service_count;
                    mtxtInsuranceShare.Value = sick_price;
                    mtxtPatientShare.Value = tooth_price;
                    mtxtCost.Value = servicePrice;

                    // Per-unit prices for later count edits use integer division: servicePrice
                    // 300000 and tooth_price 90000 with service_count 3 give 100000 and 30000, and
                    // the insurer share box shows 210000.
                    last_total_price = servicePrice / service_count;
                    last_sick_price = tooth_price / service_count;
                }

                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 247");
                ParizMessage.ShowOkMessage("خطای شماره 247", ParizMessageIcon.Error, "Error 247");
                return false;
            }
        }
        /// <summary>
        /// Clears the code and amount boxes and reloads the group's services. If a service ended up
        /// selected, it fetches that service's price, since the selection inside FetchServiceItems
        /// raises no handler.
        /// </summary>
        private bool UpdateServiceFromGroup(int groupID)
        {
            dtxtCode.Clear();
            mtxtInsuranceShare.Clear();
            mtxtPatientShare.Clear();
            mtxtCost.Clear();
            ntxtCount.Clear();

            this.FetchServiceItems(groupID);

            if (cmbService.SelectedIndex >= 0)
            {
                int serviceID = Convert.ToInt32(cmbService.SelectedValue);
                this.FetchPriceFromService(serviceID);
            }
            return true;
        }

        /// <summary>
        /// Asks Price for the insurer total, patient amount and code of a service for the given
        /// quantity, and stores the results as the last prices. The insurer share is total minus
        /// patient amount; for example, 400000 and 100000 give 300000. The count is reset to 1 only
        /// for the default quantity, so a count the user typed survives a re-fetch for a larger
        /// quantity.
        /// </summary>
        private bool FetchPriceFromService(int serviceID, int quantity = 1)
        {
            int insurerPrice, sickPrice;
            string code;

            Price.GetServicePriceForInsert(ParentForm.SubInsurerCode, DoctorID, janbaz, soldier,
                serviceID, quantity, ParentForm.PrescriptionDate, out insurerPrice, out sickPrice, out code);

            if (dtxtCode.Text.Trim() != code)
            {
                dtxtCode.Text = code;
            }
            this.last_total_price = insurerPrice;
            this.last_sick_price = sickPrice;
            this.last_quantity = quantity;

            if (quantity == 1)
            {
                ntxtCount.Value = 1;
            }
            mtxtInsuranceShare.Value = insurerPrice - sickPrice;
            mtxtPatientShare.Value = sickPrice;
            mtxtCost.Value = insurerPrice;

            return true;
        }

        /// <summary>
        /// Add mode clears the form and returns focus to the code box for the next entry; edit mode
        /// closes the form. The parent refresh receives true only in add mode.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!CheckValidation())
            {
                return;
            }
            SaveService();
            ParentForm.RefreshServiceDetail(ServiceKey == 0 ? true : false);
            if (ServiceKey == 0)
            {
                ClearAll();
                dtxtCode.Focus();
            }
            else
            {
                Close();
            }
        }
        /// <summary>
        /// Clearing the box and then calling the Leave handler directly takes its empty-code
        /// branch, which clears the service, amounts, count and rule; the handler does not read its
        /// arguments.
        /// </summary>
        private void ClearAll()
        {
            this.dtxtCode.Clear();
            dtxtServiceCode_Leave(EventArgs.Empty, EventArgs.Empty);
        }
        /// <summary>
        /// Requires a group and a service, a cost above 0, and a patient share from 0 up to the
        /// cost. The first failed check shows a message and moves focus to the field that needs
        /// correcting.
        /// </summary>
        private bool CheckValidation()
        {
            try
            {
                if (cmbGroup.SelectedIndex < 0 || cmbService.SelectedIndex < 0)
                {
                    ParizMessage.ShowOkMessage("خدمت دندانپزشکی را انتخاب نمایید!", ParizMessageIcon.Error, "ثبت خدمت");
                    if (cmbGroup.SelectedIndex < 0)
                    {
                        this.cmbGroup.Focus();
                    }
                    else
                    {
                        this.cmbService.Focus();
                    }
                    return false;
                }
                if (mtxtCost.Value <= 0)
                {
                    ParizMessage.ShowOkMessage("تعرفه خدمت را وارد نمایید!", ParizMessageIcon.Error, "ثبت خدمت");
                    this.mtxtCost.Focus();
                    return false;
                }
                if (mtxtPatientShare.Value < 0 || mtxtPatientShare.Value > mtxtCost.Value)
                {
                    ParizMessage.ShowOkMessage("سهم بیمار را به صورت صحیح وارد نمایید!", ParizMessageIcon.Error, "ثبت خدمت");
                    this.mtxtPatientShare.Focus();
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 257");
                ParizMessage.ShowOkMessage("خطای شماره 257", ParizMessageIcon.Error, "Error 257");
                return false;
            }
        }

        /// <summary>
        /// Builds the entry from the controls: the name joins the group and service text with " -
        /// ", amounts are cast to int, and an empty count or one below 2 is stored as 1. ServiceKey
        /// 0 adds a new entry; any other key changes the entry with that key. Exceptions are logged
        /// as error 256 and shown, not rethrown, so btnSave_Click still refreshes the parent.
        /// </summary>
        private void SaveService()
        {
            try
            {
                Service_Struct s;
                s = default(Service_Struct);

                s.sid = (int)cmbService.SelectedValue;
                s.code = dtxtCode.Text.Trim();
                s.name = cmbGroup.Text + " - " + cmbService.Text;
                s.price = (int)mtxtCost.Value;
                s.sick_price = (int)mtxtPatientShare.Value;
                int count = 1;
                if (ntxtCount.Value > 1)
                {
                    count = (int)ntxtCount.Value;
                }
                s.service_count = count;

                if (ServiceKey == 0)
                {
                    PS.AddService(s);
                }
                else
                {
                    PS.ChangeService(ServiceKey, s);
                }
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 256");
                ParizMessage.ShowOkMessage("خطای شماره 256", ParizMessageIcon.Error, "Error 256");

            }
        }
    }
}
