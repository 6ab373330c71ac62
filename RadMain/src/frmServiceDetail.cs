/*
 * Adds or edits one service row of a prescription through the Prescription_Service passed in. The
 * user picks a group and then an item, or types a code that is looked up.
 * Price.GetServicePriceForInsert then supplies the tariff, patient share, insurer share and code
 * for the prescription's date. The count box scales those amounts, and saving validates them
 * before adding or changing the row and refreshing the parent form. The combo handlers are
 * attached only in Load, so the constructor and the code lookup set selections while the handlers
 * are silent and call them by hand, group first, then item.
 */
using System;
using System.Windows.Forms;
using System.Data;
using BralaTix;
using DordeRa;
using RadMain.RVU;

namespace RadMain
{
    public class frmServiceDetail : ParizForm
    {
        /// <summary>
        /// This is the source of the row being edited and the target of AddService and
        /// ChangeService.
        /// </summary>
        Prescription_Service PS;
        /// <summary>
        /// Zero means add mode. Only the editing constructor sets it, to the key passed to
        /// GetServiceByID and ChangeService.
        /// </summary>
        int ServiceKey;
        int InsuranceID;
        /// <summary>
        /// These hold the amounts and quantity from the latest price fetch. They stay zero until an
        /// item is priced, and the count handler checks this before scaling.
        /// </summary>
        long last_total_price = 0;
        long last_sick_price = 0;
        long last_insurance_share = 0;
        long last_quantity = 0;
        /// <summary>
        /// When set, the patient share shown is forced to zero, while the fetched share is still
        /// kept in last_sick_price.
        /// </summary>
        bool IsSpecial;
        bool janbaz;
        bool soldier = false;
        int doctorID = 0;
        /// <summary>
        /// Supplies PrescriptionDate for every service and price query, and receives
        /// RefreshServiceDetail after each save.
        /// </summary>
        IPrescriptionForm ParentForm;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cbService;
        private BralaTix.ParizButton btnCancel;
        private BralaTix.ParizButton btnSave;
        private BralaTix.DigitTextBox dtxtServiceCode;
        private System.Windows.Forms.ComboBox cbServiceDetail;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private BralaTix.MoneyTextBox mtxtInsurancePrice;
        private BralaTix.MoneyTextBox mtxtSickPrice;
        private BralaTix.MoneyTextBox mtxtTotalPrice;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label7;
        private BralaTix.NumberTextBox ntxtSerciceCount;
        private System.Windows.Forms.Label label8;
        private BralaTix.ParizButton btnSavePrescription;
        private BralaTix.MoneyTextBox mtxtDiscount2K;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel pnlReductionK2;
        private System.Windows.Forms.TextBox txtTestResult;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel pnlTestResult;

        public frmServiceDetail(IPrescriptionForm parentForm, int InsuranceID, Prescription_Service ps, bool isSpecial, bool janbaz, bool soldier, int doctorID)
        {
            InitializeComponent();
            BackColor = MedicalVars.formBackColor;
            // Pressing Escape clicks btnCancel, whose handler closes the form.
            CancelButton = (btnCancel as IButtonControl);
            this.ParentForm = parentForm;
            this.PS = ps;
            this.InsuranceID = InsuranceID;
            this.IsSpecial = isSpecial;
            this.janbaz = janbaz;
            this.soldier = soldier;
            this.doctorID = doctorID;
            pnlTestResult.Visible = MedicalVars.programType == MedicalVars.ProgramType.KianaLab;
            // doctorID is assigned above because the discount panel query filters on it.
            SetReductionK2Visibility();
            FillServiceBox();
        }

        /// <summary>
        /// The chained constructor runs first, so the group list is already filled when LoadService
        /// selects a group and item from the stored row.
        /// </summary>
        public frmServiceDetail(IPrescriptionForm parentForm, int InsuranceID, Prescription_Service ps, bool isSpecial, bool janbaz, bool soldier, int doctorID, int service_key)
            : this(parentForm, InsuranceID, ps, isSpecial, janbaz, soldier, doctorID)
        {
            this.Text = "ویرایش خدمتF2";
            // Edit mode changes the button mode. Load later sets the button text from ServiceKey.
            btnSave.ButtonMode = ParizButton.Mode.Change;
            ServiceKey = service_key;
            // ServiceKey must be set before this call, since LoadService reads the row by that
            // key.
            LoadService();
        }

        /// <summary>
        /// The discount panel is shown only when the CalcReductionK2OnSum parameter is on and the
        /// doctor's row has [2k] equal to 2. If the query fails, the panel stays hidden.
        /// </summary>
        private void SetReductionK2Visibility()
        {
            pnlReductionK2.Visible = false;
            if (Parameters.CalcReductionK2OnSum)
            {
                string cmd_doctor_span = string.Format("select 1 from doctor where PC={0} and [2k]=2", doctorID);
                DataTable dt_doctorSpan;

                if (!MedicalVars.DataConnection.ExecuteQuery(cmd_doctor_span, out dt_doctorSpan))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 158", ParizMessageIcon.Error, "Error 158");
                    return;
                }

                // Exactly one matching row is required, and none leaves the panel hidden.
                if (dt_doctorSpan.Rows.Count == 1)
                {
                    pnlReductionK2.Visible = true;
                }
            }
        }

        private void LoadService()
        {
            try
            {
                string code = "";
                Int32 price = 0;
                Int32 sick_price = 0;
                Int32 insurance_share = 0;
                Int32 sid = 0;
                int mr = 0;
                int quantity = 0;
                int reserved = 0;

                string testResult = "";

                PS.GetServiceByID(ServiceKey, ref sid, ref code, ref price, ref sick_price, ref insurance_share, ref quantity, ref mr, ref reserved, ref testResult);
                // The stored code is shown at once, so it stays visible even when the group lookup
                // below finds nothing.
                dtxtServiceCode._Text = code;

                // This finds the group of the stored item among rows that meet RVU.GetServiceWhere
                // for the prescription's date.
                string cmd = string.Format("select gid from " + MedicalVars.dbPrefix + "ServiceDetail where sid={0} and codeType=1 and {1}", sid, RVU.RVU.GetServiceWhere(ParentForm.PrescriptionDate));
                object result;
                if (!Database.ExecuteScalar(MedicalVars.dataConnectionString, cmd, out result))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 158", ParizMessageIcon.Error, "Error 158");
                    // On a failed lookup only the code is shown, as when no row matches.
                    return;
                }

                // If no current service row matches the stored sid, only the code is shown and
                // both lists stay empty.
                if (result == null)
                {
                    return;
                }

                // The scalar must be a boxed int. Any other type throws here and is reported as
                // error 159.
                int gid = (int)result;

                // Handlers are only attached in the Load event, and this runs from the constructor
                // before that. So nothing fires on its own here, and both handlers are called by
                // hand: first the group, then the item.
                cbService.SelectedValue = gid;
                // The group handler rebuilds the item list for gid and clears every amount field,
                // so the item can be selected next.
                cbService_SelectedValueChanged(null, null);
                cbServiceDetail.SelectedValue = sid;
                // The item handler fetches current prices for one unit and sets last_*, which
                // later count changes scale.
                cbServiceDetail_SelectedValueChanged(null, null);
                // This must come after the handler calls. They fetch prices for a quantity of 1
                // and overwrite the fields, so the stored quantity and amounts are written last.
                ntxtSerciceCount.Value = quantity;
                // If setting the count raises its TextChange handler, which the designer wires,
                // the amounts it scales from last_* are replaced by the stored ones written next.
                mtxtInsurancePrice.Value = insurance_share;
                mtxtSickPrice.Value = sick_price;
                mtxtTotalPrice.Value = price;
                txtTestResult.Text = testResult;
            }
            catch (Exception ev)
            {
                BralaTix.Error.SaveToFile(ev, "Error 159");
                ParizMessage.ShowOkMessage("خطای شماره 159", ParizMessageIcon.Error, "Error 159");
            }
        }

        private bool FillServiceBox()
        {
            try
            {
                string excl_cond = "";
                // These groups are hidden unless the insurer is 104 and the janbaz flag is also
                // set.
                if (InsuranceID != 104 || !janbaz) //« ê—œ‘»«“
                {
                    excl_cond = " and (gid<>999) and groupStatus<>1"; //Õð› “«Ì„‰ ò«„· 999 Ê «‰Ê⁄ «” «¯
                }

                // Only active groups are listed, sorted by name, together with the exclusion built
                // above.
                string cmd = string.Format("select gid,gname from " + MedicalVars.dbPrefix + "Service where (flag=True) {0} order by gname", excl_cond);
                DataTable dt_service;
                if (!BralaTix.Database.Query(MedicalVars.dataConnectionString, cmd, out dt_service))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 160", ParizMessageIcon.Error, "Error 160");
                    return false;
                }
                // Binding happens in the constructor, before Load attaches the group handler, so
                // no item list is built yet.
                cbService.DataSource = dt_service;
                cbService.DisplayMember = "gname";
                cbService.ValueMember = "gid";
                // Nothing is selected at first, and the item list is emptied until a group is
                // picked.
                cbService.SelectedItem = null;
                cbServiceDetail.DataSource = null;
                // Returns true once the groups are bound, even when none are found.
                return true;
            }
            catch (Exception ev)
            {
                BralaTix.Error.SaveToFile(ev, "Error 161");
                ParizMessage.ShowOkMessage("خطای شماره 161", ParizMessageIcon.Error, "Error 161");
                return false;
            }
        }

        private bool FillDetailsBox()
        {
            try
            {
                int gid = 0;

                // The cast fails when no group is selected or while SelectedValue still holds a
                // DataRowView. In that case the item list and amounts are left as they were.
                try { gid = (int)cbService.SelectedValue; }
                catch { return false; }

                // Rows are filtered by the insurer code derived from InsuranceID, not by
                // InsuranceID itself.
                int insuranceType = GlobalTasks.GetInsurerCode(InsuranceID);
                // 201 is treated as 104 so that both read the same service rows. The same mapping
                // is used in the code lookup.
                if (insuranceType == 201)  //« ê—œ‘»«“
                {
                    insuranceType = 104;
                }

                // Only items of the selected group, with codetype 1 and valid for the
                // prescription's date, are listed, sorted by name.
                string cmd = string.Format(@"select sid, scode, sname from " + MedicalVars.dbPrefix + @"ServiceDetail
                    where GID = {0} and insuranceType = {1} and codetype=1 and {2} order by sname", gid, insuranceType, RVU.RVU.GetServiceWhere(ParentForm.PrescriptionDate));

                DataTable dt_servicedetail;
                if (!BralaTix.Database.Query(MedicalVars.dataConnectionString, cmd, out dt_servicedetail))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 162", ParizMessageIcon.Error, "Error 162");
                    return false;
                }
                // Rebinding replaces the previous group's items, so an item selected before no
                // longer appears.
                cbServiceDetail.DataSource = dt_servicedetail;
                cbServiceDetail.DisplayMember = "sname";
                cbServiceDetail.ValueMember = "sid";
                // Choosing a new group leaves no item selected and clears all amounts, so no price
                // from the previous group stays on screen.
                cbServiceDetail.SelectedItem = null;
                mtxtInsurancePrice.Clear();
                mtxtSickPrice.Clear();
                mtxtTotalPrice.Clear();
                ntxtSerciceCount.Clear();
                mtxtDiscount2K.Clear();

                return true;
            }
            catch (Exception ev)
            {
                BralaTix.Error.SaveToFile(ev, "Error 163");
                ParizMessage.ShowOkMessage("خطای شماره 163", ParizMessageIcon.Error, "Error 163");
                return false;
            }
        }

        private bool FetchPriceFromDB(int quantity = 1)
        {
            try
            {
                int sid = 0;
                // With no item selected, the cast fails and nothing is fetched, so the amount
                // fields keep their values.
                try { sid = (int)cbServiceDetail.SelectedValue; }
                catch { return false; }

                int totalPrice = 0;
                int sickPrice = 0;
                int insurerPrice = 0;
                string code = "";

                // The result depends on the insurer, the doctor, the janbaz and soldier flags, the
                // item, the quantity and the prescription date.
                Price.GetServicePriceForInsert(InsuranceID, doctorID, janbaz, soldier, sid, quantity, out totalPrice, out sickPrice, out insurerPrice, out code, ParentForm.PrescriptionDate);

                // The code field shows the code returned by the price call and replaces whatever
                // was typed.
                dtxtServiceCode._Text = code;


                // The last_* fields keep the amounts for the quantity that was fetched. The
                // quantity handler multiplies them. When the quantity is greater than 1 they
                // already hold amounts for that quantity.
                last_total_price = totalPrice;
                last_sick_price = sickPrice;
                last_insurance_share = insurerPrice;
                // For example, a fetch for quantity 3 that returns 600000 stores 600000, not the
                // unit price of 200000.
                last_quantity = quantity;


                // The count box is only reset on a plain single-unit fetch. A fetch for a larger
                // quantity leaves the user's typed count alone.
                if (quantity == 1)
                {
                    ntxtSerciceCount.Value = 1;
                }

                // A special patient sees a share of zero, but last_sick_price above keeps the
                // fetched share, and the count handler zeroes it again when scaling.
                mtxtSickPrice.Value = IsSpecial ? 0 : sickPrice;
                mtxtInsurancePrice.Value = insurerPrice;
                mtxtTotalPrice.Value = totalPrice;
                // The discount shown is the part of the tariff covered by neither the patient nor
                // the insurer. For example, 500000 - (150000 + 300000) = 50000.
                mtxtDiscount2K.Value = totalPrice - (sickPrice + insurerPrice);


                return true;
            }
            catch (Exception ev)
            {
                BralaTix.Error.SaveToFile(ev, "Error 165");
                ParizMessage.ShowOkMessage("خطای شماره 165", ParizMessageIcon.Error, "Error 165");
                return false;
            }
        }

        private void cbService_SelectedValueChanged(object sender, EventArgs e)
        {
            FillDetailsBox();
        }

        private void cbServiceDetail_SelectedValueChanged(object sender, EventArgs e)
        {
            // The code box is cleared before fetching, because the fetch writes the code of the
            // newly chosen item.
            dtxtServiceCode.Clear();
            // With the default quantity of 1, the fetch also resets the count box to 1.
            FetchPriceFromDB();
        }

        private void dtxtServiceCode_Leave(object sender, EventArgs e)
        {
            string code;
            DataTable dt_servicedetail;
            try
            {
                // Handlers are detached so that setting SelectedItem or SelectedValue below does
                // not set off a second lookup and price fetch. The handlers are then called by
                // hand in a fixed order. The finally block always reattaches them, even on the
                // early returns, so the form keeps exactly one subscription each.
                cbService.SelectedValueChanged -= new EventHandler(cbService_SelectedValueChanged);
                cbServiceDetail.SelectedValueChanged -= new EventHandler(cbServiceDetail_SelectedValueChanged);

                code = dtxtServiceCode._Text;

                // An empty code resets both lists and every amount field, which ClearAll relies
                // on.
                if (code == "")
                {
                    cbService.SelectedItem = null;
                    cbServiceDetail.SelectedItem = null;

                    mtxtInsurancePrice.Clear();
                    mtxtSickPrice.Clear();
                    mtxtTotalPrice.Clear();
                    ntxtSerciceCount.Clear();
                    mtxtDiscount2K.Clear();
                    txtTestResult.Clear();
                    return;
                }
                int insuranceType = GlobalTasks.GetInsurerCode(InsuranceID);
                if (insuranceType == 201)  //« ê—œ‘»«“
                {
                    insuranceType = 104;
                }

                // A code may match either scode or equalCode. Single quotes are doubled for the
                // SQL literal, so O'1 is sent as 'O''1'.
                string cmd = string.Format("select SID,GID from " + MedicalVars.dbPrefix + "ServiceDetail where (scode='{0}' or equalCode='{0}') and insuranceType={1} and codeType=1", code.Replace("'", "''"), insuranceType);
                if (!BralaTix.Database.Query(MedicalVars.dataConnectionString, cmd, out dt_servicedetail))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 166", ParizMessageIcon.Error, "Error 166");
                    return;
                }

                // An unknown code clears the selections and amounts but leaves the typed code in
                // place.
                if (dt_servicedetail.Rows.Count == 0)
                {
                    cbService.SelectedItem = null;
                    cbServiceDetail.SelectedItem = null;

                    mtxtInsurancePrice.Clear();
                    mtxtSickPrice.Clear();
                    mtxtTotalPrice.Clear();
                    ntxtSerciceCount.Clear();
                    txtTestResult.Clear();
                    return;
                }
                else if (dt_servicedetail.Rows.Count > 1)
                {
                    try
                    {
                        // With nothing selected this cast throws, the empty catch swallows it, and
                        // the first match below is used.
                        int sid = (int)cbServiceDetail.SelectedValue;
                        foreach (DataRow row in dt_servicedetail.Rows)
                            if ((int)row["sid"] == sid)
                            {
                                return;
                            }
                    }
                    catch { }
                }

                // If none of the matches is selected, or the selection can't be read, the first
                // matching row is used.
                DataRow dr = dt_servicedetail.Rows[0];
                int gid = (int)dr["gid"];
                int sid_ = (int)dr["sid"];

                // The lists are only rebuilt when the item actually changes. This avoids clearing
                // prices the user is already looking at.
                if (Convert.ToInt32(cbServiceDetail.SelectedValue) != sid_)
                {
                    // The handlers are detached at this point, so this assignment alone builds no
                    // item list.
                    cbService.SelectedValue = gid;
                    // The group must be set and its item list refilled before the item can be
                    // selected, because the item list only holds items of the chosen group.
                    cbService_SelectedValueChanged(EventArgs.Empty, EventArgs.Empty);
                    cbServiceDetail.SelectedValue = sid_;
                    // The item handler clears the code box and fetches prices for a quantity of 1,
                    // which writes back the code returned by the price call.
                    cbServiceDetail_SelectedValueChanged(EventArgs.Empty, EventArgs.Empty);
                }
            }
            catch (Exception ev)
            {
                BralaTix.Error.SaveToFile(ev, "Error 167");
                ParizMessage.ShowOkMessage("خطای شماره 167", ParizMessageIcon.Error, "Error 167");
            }
            finally
            {
                cbService.SelectedValueChanged += new EventHandler(cbService_SelectedValueChanged);
                cbServiceDetail.SelectedValueChanged += new EventHandler(cbServiceDetail_SelectedValueChanged);
            }

        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!CheckValidation())
                return;

            // SaveService has already logged and shown the error before rethrowing. Returning here
            // keeps the form open with its input and skips the refresh.
            try { SaveService(); }
            catch { return; }
            // The argument is true only when adding. In add mode the form stays open and is
            // cleared for the next service; in edit mode it closes.
            ParentForm.RefreshServiceDetail(ServiceKey == 0);
            if (ServiceKey == 0)
            {
                ClearAll();
                dtxtServiceCode.Focus();
            }
            else
                this.Close();
        }

        /// <summary>
        /// An empty code run through the Leave handler resets the selections and all amount fields
        /// in one place.
        /// </summary>
        private void ClearAll()
        {
            dtxtServiceCode.Clear();
            dtxtServiceCode_Leave(EventArgs.Empty, EventArgs.Empty);
        }

        private void SaveService()
        {
            try
            {
                Service_Struct ss = new Service_Struct();
                // CheckValidation has made sure both lists have a selection, so these casts read
                // bound ids.
                ss.sid = (int)cbServiceDetail.SelectedValue;
                ss.code = dtxtServiceCode._Text;
                ss.name = cbService.Text + " - " + cbServiceDetail.Text;
                // The money boxes hold long values, and they are cast to int for the stored row.
                ss.price = (int)mtxtTotalPrice.Value;
                ss.sick_price = (int)mtxtSickPrice.Value;
                ss.insuranceShare = (int)mtxtInsurancePrice.Value;
                // The result text is trimmed, so a result of only spaces is saved as an empty
                // string.
                ss.testResult = txtTestResult.Text.Trim();
                int mr = 1;
                // The saved count is never below 1.
                if (ntxtSerciceCount.Value > 1)
                {
                    // For example, a count of 0 saves 1 and a count of 4 saves 4.
                    mr = (int)ntxtSerciceCount.Value;
                }

                ss.mr = mr;
                // Add mode appends the row, and edit mode replaces the row with key ServiceKey.
                if (ServiceKey == 0)
                {
                    PS.AddService(ss);
                }
                else
                {
                    PS.ChangeService(ServiceKey, ss);
                }
            }
            catch (Exception ev)
            {
                BralaTix.Error.SaveToFile(ev, "Error 168");
                ParizMessage.ShowOkMessage("خطای شماره 168", ParizMessageIcon.Error, "Error 168");
                throw;
            }
        }

        private bool CheckValidation()
        {
            try
            {
                // Saving is blocked if either list has no selection, and focus goes to the first
                // one that is missing.
                if (cbService.SelectedIndex < 0 || cbServiceDetail.SelectedIndex < 0)
                {
                    ParizMessage.ShowOkMessage("خدمت مورد نظر را انتخاب نمایید!", ParizMessageIcon.Error, "ثبت خدمت");
                    if (cbService.SelectedIndex < 0)
                        cbService.Focus();
                    else
                        cbServiceDetail.Focus();
                    return false;
                }

                // The duplicate code check applies only when adding. While editing, the row's own
                // code is already on the prescription.
                if (ServiceKey == 0 && PS.Contains(dtxtServiceCode._Text))
                {
                    ParizMessage.ShowOkMessage("این کد خدمت، برای این نسخه قبلا ثبت شده است!", ParizMessageIcon.Warning, "ثبت خدمت");
                    dtxtServiceCode.Focus();
                    return false;
                }

                // This is checked before the patient share, whose upper bound is this tariff.
                if (mtxtTotalPrice.Value <= 0)
                {
                    ParizMessage.ShowOkMessage("تعرفه خدمت را وارد نمایید!", ParizMessageIcon.Error, "ثبت خدمت");
                    mtxtTotalPrice.Focus();
                    return false;
                }

                // The patient share must lie between 0 and the tariff, with both ends allowed.
                if (mtxtSickPrice.Value < 0 || mtxtSickPrice.Value > mtxtTotalPrice.Value)
                {
                    ParizMessage.ShowOkMessage("سهم بیمار را به صورت صحیح وارد نمایید!", ParizMessageIcon.Error, "ثبت خدمت");
                    mtxtSickPrice.Focus();
                    return false;
                }
                return true;
            }
            catch (Exception ev)
            {
                BralaTix.Error.SaveToFile(ev, "Error 169");
                ParizMessage.ShowOkMessage("خطای شماره 169", ParizMessageIcon.Error, "Error 169");
                return false;
            }
        }

        private void frmServiceDetail_Load(object sender, EventArgs e)
        {
            // The button text carries the F2 shortcut that the KeyDown handler maps to a click.
            if (ServiceKey == 0)
            {
                btnSave.Text = "افزودن F2";
            }
            else
            {
                btnSave.Text = "ثبت F2";
            }

            btnSavePrescription.Text = "ثبت نسخه F5";

            // Handlers are attached here rather than in the designer. The list filling done in the
            // constructor therefore does not trigger lookups.
            this.cbService.SelectedValueChanged += new System.EventHandler(this.cbService_SelectedValueChanged);
            this.cbServiceDetail.SelectedValueChanged += new System.EventHandler(this.cbServiceDetail_SelectedValueChanged);
            // The code lookup and the save-prescription button are wired only here, not in the
            // designer.
            this.dtxtServiceCode.Leave += new System.EventHandler(this.dtxtServiceCode_Leave);
            this.btnSavePrescription.Click += new System.EventHandler(this.btnSavePrescription_Click);
        }

        private void btnSavePrescription_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form when it is shown modally, and the caller gets
            // OK.
            DialogResult = DialogResult.OK;
        }

        private void ntxtSerciceCount_TextChange(object sender, EventArgs e)
        {
            if (mtxtTotalPrice.Value > 0)
            {
                // An empty, zero or one quantity all count as 1.
                int quantity = 1;
                if (ntxtSerciceCount.Value > 1)
                {
                    quantity = (int)ntxtSerciceCount.Value;
                }

                // Until a price has been fetched there is no unit price to scale, so a typed
                // quantity changes nothing.
                if (last_total_price != 0)
                {
                    // In this case the price is fetched again for the whole quantity, so any
                    // rounding applies to the total rather than to each unit.
                    if (InsuranceID == 103 && Parameters.TaminRoundAfterCalcQuantity)
                    {
                        // FetchPriceFromDB with a quantity above 1 leaves the count box alone and
                        // stores the totals in last_*. So this branch is used again on every count
                        // change, and no amount is multiplied twice.
                        FetchPriceFromDB(quantity);
                    }
                    else
                    {
                        // The stored values are unit amounts taken from the last fetch. For
                        // example, a unit tariff of 200000 with quantity 3 shows 600000.
                        mtxtTotalPrice.Value = quantity * last_total_price;

                        // For a special patient the patient share is always zero, whatever the
                        // quantity.
                        if (!IsSpecial)
                            mtxtSickPrice.Value = quantity * last_sick_price;
                        else
                            mtxtSickPrice.Value = 0;

                        mtxtInsurancePrice.Value = quantity * last_insurance_share;
                        // The discount is whatever neither party pays. For example, 600000 -
                        // 180000 - 360000 = 60000.
                        mtxtDiscount2K.Value = mtxtTotalPrice.Value - mtxtSickPrice.Value - mtxtInsurancePrice.Value;
                    }
                }
            }
        }

        private void mtxtSickPrice_TextChange(object sender, EventArgs e)
        {
        }

        private void frmServiceDetail_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData includes modifiers, so only a bare F2 or F5 matches, and Shift+F2 does
            // nothing.
            if (e.KeyData == Keys.F2)
            {
                btnSave.PerformClick();
            }
            else if (e.KeyData == Keys.F5)
            {
                btnSavePrescription.PerformClick();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The form closes without saving the current input. Rows already added in add mode
            // stay saved.
            this.Close();
        }

        /// <summary>
        /// Returns the doctor's [2k] value. It falls back to 1 when the query fails, the doctor has
        /// no row, or an exception is thrown.
        /// </summary>
        public int K2
        {
            get
            {
                try
                {
                    string cmd = "select [2k] from doctor where pc=" + doctorID;
                    object result;
                    if (!Database.ExecuteScalar(MedicalVars.dataConnectionString, cmd, out result))
                    {
                        ParizMessage.ShowOkMessage("خطای شماره 158", ParizMessageIcon.Error, "Error 158");
                        return 1;
                    }
                    // A doctor with no row gives null and falls back to 1. A row whose [2k] is
                    // DBNull makes Convert.ToInt32 throw, so it also ends as 1, after error 169 is
                    // shown.
                    if (result == null)
                        return 1;
                    return Convert.ToInt32(result);
                }
                catch (Exception ev)
                {
                    BralaTix.Error.SaveToFile(ev, "Error 169");
                    ParizMessage.ShowOkMessage("خطای شماره 169", ParizMessageIcon.Error, "Error 169");
                    return 1;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer components when disposing from code, then lets the base form
            // release its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. It wires only the count and total TextChange handlers, the save and
        /// cancel clicks, Load and KeyDown. The group, item, code Leave and save-prescription
        /// handlers are added in Load. The amount and discount boxes are read-only and start at
        /// long.MinValue.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmServiceDetail));
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlReductionK2 = new System.Windows.Forms.Panel();
            this.mtxtDiscount2K = new BralaTix.MoneyTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.btnSavePrescription = new BralaTix.ParizButton();
            this.ntxtSerciceCount = new BralaTix.NumberTextBox();
            this.mtxtInsurancePrice = new BralaTix.MoneyTextBox();
            this.mtxtSickPrice = new BralaTix.MoneyTextBox();
            this.mtxtTotalPrice = new BralaTix.MoneyTextBox();
            this.cbService = new System.Windows.Forms.ComboBox();
            this.btnCancel = new BralaTix.ParizButton();
            this.btnSave = new BralaTix.ParizButton();
            this.dtxtServiceCode = new BralaTix.DigitTextBox();
            this.cbServiceDetail = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtTestResult = new System.Windows.Forms.TextBox();
            this.pnlTestResult = new System.Windows.Forms.Panel();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlReductionK2.SuspendLayout();
            this.pnlTestResult.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.panel3.Size = new System.Drawing.Size(549, 336);
            this.panel3.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.pnlTestResult);
            this.panel1.Controls.Add(this.pnlReductionK2);
            this.panel1.Controls.Add(this.btnSavePrescription);
            this.panel1.Controls.Add(this.ntxtSerciceCount);
            this.panel1.Controls.Add(this.mtxtInsurancePrice);
            this.panel1.Controls.Add(this.mtxtSickPrice);
            this.panel1.Controls.Add(this.mtxtTotalPrice);
            this.panel1.Controls.Add(this.cbService);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Controls.Add(this.dtxtServiceCode);
            this.panel1.Controls.Add(this.cbServiceDetail);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Location = new System.Drawing.Point(10, 11);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(530, 314);
            this.panel1.TabIndex = 0;
            // 
            // pnlReductionK2
            // 
            this.pnlReductionK2.Controls.Add(this.mtxtDiscount2K);
            this.pnlReductionK2.Controls.Add(this.label9);
            this.pnlReductionK2.Location = new System.Drawing.Point(21, 151);
            this.pnlReductionK2.Name = "pnlReductionK2";
            this.pnlReductionK2.Size = new System.Drawing.Size(263, 46);
            this.pnlReductionK2.TabIndex = 12;
            // 
            // mtxtDiscount2K
            // 
            this.mtxtDiscount2K._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.mtxtDiscount2K._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtDiscount2K._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtDiscount2K.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mtxtDiscount2K.AutoSize = true;
            this.mtxtDiscount2K.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtDiscount2K.Location = new System.Drawing.Point(17, 12);
            this.mtxtDiscount2K.MaxLength = 14;
            this.mtxtDiscount2K.Name = "mtxtDiscount2K";
            this.mtxtDiscount2K.ReadOnly = true;
            this.mtxtDiscount2K.Size = new System.Drawing.Size(114, 22);
            this.mtxtDiscount2K.TabIndex = 6;
            this.mtxtDiscount2K.TabStop = false;
            this.mtxtDiscount2K.Value = long.MinValue;
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(137, 16);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(86, 14);
            this.label9.TabIndex = 1;
            this.label9.Text = "تخفیف کا دوم*:";
            // 
            // btnSavePrescription
            // 
            this.btnSavePrescription.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSavePrescription.ButtonMode = BralaTix.ParizButton.Mode.Change;
            this.btnSavePrescription.Image = ((System.Drawing.Image)(resources.GetObject("btnSavePrescription.Image")));
            this.btnSavePrescription.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSavePrescription.Location = new System.Drawing.Point(208, 269);
            this.btnSavePrescription.Name = "btnSavePrescription";
            this.btnSavePrescription.Size = new System.Drawing.Size(104, 29);
            this.btnSavePrescription.TabIndex = 10;
            this.btnSavePrescription.Text = "ثبت";
            this.btnSavePrescription.TextAdv = "";
            this.btnSavePrescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ntxtSerciceCount
            // 
            this.ntxtSerciceCount._BackColor = System.Drawing.SystemColors.Window;
            this.ntxtSerciceCount._ForeColor = System.Drawing.SystemColors.WindowText;
            this.ntxtSerciceCount._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ntxtSerciceCount._Text = "";
            this.ntxtSerciceCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ntxtSerciceCount.BackColor = System.Drawing.SystemColors.Control;
            this.ntxtSerciceCount.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.ntxtSerciceCount.Location = new System.Drawing.Point(314, 193);
            this.ntxtSerciceCount.MaxLength = 14;
            this.ntxtSerciceCount.Name = "ntxtSerciceCount";
            this.ntxtSerciceCount.ReadOnly = false;
            this.ntxtSerciceCount.Size = new System.Drawing.Size(90, 22);
            this.ntxtSerciceCount.TabIndex = 7;
            this.ntxtSerciceCount.Value = long.MinValue;
            this.ntxtSerciceCount.TextChange += new System.EventHandler(this.ntxtSerciceCount_TextChange);
            // 
            // mtxtInsurancePrice
            // 
            this.mtxtInsurancePrice._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.mtxtInsurancePrice._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtInsurancePrice._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtInsurancePrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mtxtInsurancePrice.AutoSize = true;
            this.mtxtInsurancePrice.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtInsurancePrice.Location = new System.Drawing.Point(314, 163);
            this.mtxtInsurancePrice.MaxLength = 14;
            this.mtxtInsurancePrice.Name = "mtxtInsurancePrice";
            this.mtxtInsurancePrice.ReadOnly = true;
            this.mtxtInsurancePrice.Size = new System.Drawing.Size(114, 22);
            this.mtxtInsurancePrice.TabIndex = 5;
            this.mtxtInsurancePrice.TabStop = false;
            this.mtxtInsurancePrice.Value = long.MinValue;
            // 
            // mtxtSickPrice
            // 
            this.mtxtSickPrice._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.mtxtSickPrice._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtSickPrice._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtSickPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mtxtSickPrice.AutoSize = true;
            this.mtxtSickPrice.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtSickPrice.Location = new System.Drawing.Point(314, 133);
            this.mtxtSickPrice.MaxLength = 14;
            this.mtxtSickPrice.Name = "mtxtSickPrice";
            this.mtxtSickPrice.ReadOnly = true;
            this.mtxtSickPrice.Size = new System.Drawing.Size(114, 22);
            this.mtxtSickPrice.TabIndex = 4;
            this.mtxtSickPrice.TabStop = false;
            this.mtxtSickPrice.Value = long.MinValue;
            this.mtxtSickPrice.TextChange += new System.EventHandler(this.mtxtSickPrice_TextChange);
            // 
            // mtxtTotalPrice
            // 
            this.mtxtTotalPrice._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.mtxtTotalPrice._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtTotalPrice._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtTotalPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mtxtTotalPrice.AutoSize = true;
            this.mtxtTotalPrice.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtTotalPrice.Location = new System.Drawing.Point(314, 103);
            this.mtxtTotalPrice.MaxLength = 14;
            this.mtxtTotalPrice.Name = "mtxtTotalPrice";
            this.mtxtTotalPrice.ReadOnly = true;
            this.mtxtTotalPrice.Size = new System.Drawing.Size(114, 22);
            this.mtxtTotalPrice.TabIndex = 3;
            this.mtxtTotalPrice.TabStop = false;
            this.mtxtTotalPrice.Value = long.MinValue;
            this.mtxtTotalPrice.TextChange += new System.EventHandler(this.mtxtSickPrice_TextChange);
            // 
            // cbService
            // 
            this.cbService.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbService.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbService.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbService.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbService.DropDownWidth = 150;
            this.cbService.FormattingEnabled = true;
            this.cbService.Location = new System.Drawing.Point(202, 43);
            this.cbService.Name = "cbService";
            this.cbService.Size = new System.Drawing.Size(226, 22);
            this.cbService.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.ButtonMode = BralaTix.ParizButton.Mode.Cancel;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.Location = new System.Drawing.Point(129, 269);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(73, 29);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.TextAdv = "";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSave.ButtonMode = BralaTix.ParizButton.Mode.Add;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.Location = new System.Drawing.Point(318, 269);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(82, 29);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "افزودن";
            this.btnSave.TextAdv = "";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // dtxtServiceCode
            // 
            this.dtxtServiceCode._BackColor = System.Drawing.SystemColors.Window;
            this.dtxtServiceCode._ForeColor = System.Drawing.SystemColors.WindowText;
            this.dtxtServiceCode._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dtxtServiceCode._Text = "";
            this.dtxtServiceCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dtxtServiceCode.BackColor = System.Drawing.SystemColors.Control;
            this.dtxtServiceCode.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.dtxtServiceCode.Location = new System.Drawing.Point(314, 13);
            this.dtxtServiceCode.MaxLength = 14;
            this.dtxtServiceCode.Name = "dtxtServiceCode";
            this.dtxtServiceCode.ReadOnly = false;
            this.dtxtServiceCode.Size = new System.Drawing.Size(114, 22);
            this.dtxtServiceCode.TabIndex = 0;
            // 
            // cbServiceDetail
            // 
            this.cbServiceDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbServiceDetail.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbServiceDetail.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbServiceDetail.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbServiceDetail.DropDownWidth = 150;
            this.cbServiceDetail.FormattingEnabled = true;
            this.cbServiceDetail.Location = new System.Drawing.Point(21, 73);
            this.cbServiceDetail.Name = "cbServiceDetail";
            this.cbServiceDetail.Size = new System.Drawing.Size(407, 22);
            this.cbServiceDetail.TabIndex = 2;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(450, 137);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(71, 14);
            this.label6.TabIndex = 1;
            this.label6.Text = "سهم بیمار*:";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(445, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 14);
            this.label2.TabIndex = 1;
            this.label2.Text = "گروه خدمت*:";
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(410, 197);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(111, 14);
            this.label8.TabIndex = 1;
            this.label8.Text = "تعداد عرضه خدمت*:";
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(434, 167);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(87, 14);
            this.label5.TabIndex = 1;
            this.label5.Text = "سهم سازمان*:";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(441, 107);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 14);
            this.label1.TabIndex = 1;
            this.label1.Text = "تعرفه خدمت*:";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(443, 77);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(78, 14);
            this.label3.TabIndex = 1;
            this.label3.Text = "شرح خدمت*:";
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label7.Location = new System.Drawing.Point(267, 17);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(44, 14);
            this.label7.TabIndex = 1;
            this.label7.Text = "اختیاری";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(461, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 14);
            this.label4.TabIndex = 1;
            this.label4.Text = "کد خدمت:";
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(201, 10);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(37, 14);
            this.label10.TabIndex = 1;
            this.label10.Text = "جواب:";
            // 
            // txtTestResult
            // 
            this.txtTestResult.Location = new System.Drawing.Point(31, 7);
            this.txtTestResult.MaxLength = 10;
            this.txtTestResult.Name = "txtTestResult";
            this.txtTestResult.Size = new System.Drawing.Size(164, 22);
            this.txtTestResult.TabIndex = 0;
            // 
            // pnlTestResult
            // 
            this.pnlTestResult.Controls.Add(this.txtTestResult);
            this.pnlTestResult.Controls.Add(this.label10);
            this.pnlTestResult.Location = new System.Drawing.Point(283, 218);
            this.pnlTestResult.Name = "pnlTestResult";
            this.pnlTestResult.Size = new System.Drawing.Size(239, 40);
            this.pnlTestResult.TabIndex = 8;
            // 
            // frmServiceDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(549, 336);
            this.Controls.Add(this.panel3);
            this.MaximumSize = new System.Drawing.Size(565, 375);
            this.MinimumSize = new System.Drawing.Size(565, 375);
            this.Name = "frmServiceDetail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "افزودن خدمت";
            this.Load += new System.EventHandler(this.frmServiceDetail_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmServiceDetail_KeyDown);
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlReductionK2.ResumeLayout(false);
            this.pnlReductionK2.PerformLayout();
            this.pnlTestResult.ResumeLayout(false);
            this.pnlTestResult.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
