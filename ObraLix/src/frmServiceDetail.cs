/*
 * Implements a dialog that adds a service line to a prescription or edits one, and works out its
 * prices. The constructor fills the group combo and, when a nonzero key is given, reloads the
 * stored line from PS. The Load handler then wires the selection and code-box events, so work done
 * during construction calls those handlers directly. Picking a group rebinds the detail list,
 * picking a detail fetches prices, and changing the count or percentage rescales them from the
 * per-unit base amounts kept in the last_* fields. Saving validates first and then sends a
 * Service_Struct to PS.AddService or PS.ChangeService.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BralaTix;
using DordeRa;

namespace ObraLix
{
    /// <summary>
    /// Hosted as a modal dialog: a successful save sets DialogResult to Yes, and Cancel simply
    /// closes the form.
    /// </summary>
    class frmServiceDetail : ParizForm
    {
        //===================================================================|
        //=========================Variables=================================|

        private Prescription_Service PS;
        /// <summary>
        /// Zero means add mode; any other value is the key used for PS.GetServiceByID when loading
        /// and for PS.ChangeService when saving.
        /// </summary>
        private int ServiceKey;
        /// <summary>
        /// Only the first three decimal digits are used, passed through Insurer.GetMappedInsurer to
        /// filter serviceDetail2 by insuranceType; e.g. 10345 gives 103 before mapping. A value
        /// with fewer than three digits makes Substring throw, and the surrounding catch reports
        /// it.
        /// </summary>
        private int InsuranceID;
        private int DoctorID;
        /// <summary>
        /// Fed to RVU.RVU.GetServiceWhere to build a date-dependent SQL condition, to the pricing
        /// call, and, in the BimeSalamat branch, converted to YYYYMMDD for an integer comparison.
        /// </summary>
        private string PrescriptionDate;
        /// <summary>
        /// Passed straight to the pricing call; if it contains KomitehDual, CheckValidation accepts
        /// a total price of zero or less.
        /// </summary>
        private List<EPriceCondition> lstPriceCondition;
        /// <summary>
        /// Per-unit prices scaled back to a 100 percent basis by FetchPriceFromService, so
        /// ntxtSerciceCount_TextChange can rebuild the boxes for any count and percentage without
        /// repeating the lookup.
        /// </summary>
        private long last_total_price;
        private long last_sick_price;
        private long last_insurance_share;
        /// <summary>
        /// Service codes whose total and patient prices the user may edit; for these codes the
        /// insurer share is recomputed as the difference.
        /// </summary>
        private List<string> lstServiceCodeForEditPrice;

        private IContainer components;
        private Panel panel3;
        private Panel panel1;
        private ComboBox cbService;
        private ParizButton btnCancel;
        private ParizButton btnSave;
        private DigitTextBox dtxtServiceCode;
        private ComboBox cbServiceDetail;
        private Label label2;
        private Label label3;
        private Label label4;
        private MoneyTextBox mtxtInsurancePrice;
        private MoneyTextBox mtxtSickPrice;
        private MoneyTextBox mtxtTotalPrice;
        private Label label6;
        private Label label5;
        private Label label1;
        private Label label7;
        private NumberTextBox ntxtSerciceCount;
        private Label label8;
        private Label label9;
        /// <summary>
        /// Holds the string items "100" and "80", which are read with Convert.ToInt32 wherever a
        /// percentage is needed.
        /// </summary>
        private ComboBox cmbCalcPercent;
        /// <summary>
        /// Shows the remainder of total minus patient share minus insurer share.
        /// </summary>
        private MoneyTextBox mtxtDiscount2K;
        private Label label10;
        /// <summary>
        /// Hidden by SetReductionK2Visibility unless the doctor qualifies.
        /// </summary>
        private Panel pnlReductionK2;

        //===================================================================|
        //======================Methods======================================|
        public frmServiceDetail(int InsuranceID, int doctorID, Prescription_Service ps, List<EPriceCondition> lstPriceCondition, string prescriptionDate, int service_key = 0)
        {
            // Must run first, because every later line uses controls it creates.
            InitializeComponent();

            this.BackColor = MedicalVars.formBackColor;

            lstServiceCodeForEditPrice = new List<string>();
            lstServiceCodeForEditPrice.Add("900020");
            lstServiceCodeForEditPrice.Add("900015");
            lstServiceCodeForEditPrice.Add("900025");

            this.InsuranceID = InsuranceID;
            DoctorID = doctorID;

            PS = ps;
            this.lstPriceCondition = lstPriceCondition;
            ServiceKey = service_key;
            PrescriptionDate = prescriptionDate;


            FillServiceBox();
            cmbCalcPercent.SelectedIndex = 0;

            //Edit
            if (ServiceKey != 0)
            {
                this.Text = "ویرایش خدمتF2";
                this.btnSave.ButtonMode = ParizButton.Mode.AcceptEdit;
                // The group and detail handlers are not wired until Load, so LoadService calls
                // them itself to rebuild the lists.
                LoadService();
            }

            // Attached only after LoadService, so restoring the stored percentage does not
            // overwrite the stored prices with recalculated ones.
            cmbCalcPercent.SelectedIndexChanged += CmbCalcPercent_SelectedIndexChanged;

            //Reduction K2 (Commission fro department consultation)
            SetReductionK2Visibility();
            // Both editable price boxes feed UpdateMoneyBox, which keeps the insurer share in step
            // while the user types.
            mtxtTotalPrice.TextChange += UpdateMoneyBox;
            mtxtSickPrice.TextChange += UpdateMoneyBox;
        }
        /// <summary>
        /// Acts only for codes in lstServiceCodeForEditPrice. The insurer share becomes total minus
        /// patient share, clamped at zero; e.g. 500000 and 120000 give 380000, while 500000 and
        /// 600000 give 0.
        /// </summary>
        private void UpdateMoneyBox(object sender, EventArgs e)
        {
            if (lstServiceCodeForEditPrice.Contains(dtxtServiceCode._Text))
            {
                long a = mtxtTotalPrice.Value - mtxtSickPrice.Value;
                if (a < 0)
                    a = 0;
                mtxtInsurancePrice.Value = a;
            }
        }
        /// <summary>
        /// Starts hidden and shows the panel only when Parameters.CalcReductionK2OnSum is set and
        /// exactly one doctor row with this PC has [2k] equal to 2. A failed query shows Error 158
        /// and leaves the panel hidden.
        /// </summary>
        private void SetReductionK2Visibility()
        {
            pnlReductionK2.Visible = false;

            if (Parameters.CalcReductionK2OnSum)
            {
                string query = string.Format("select 1 from doctor where PC={0} and [2k]=2", DoctorID);
                if (!MedicalVars.DataConnection.ExecuteQuery(query, out DataTable data))
                {
                    ParizMessage.ShowOkMessage(@"خطای شماره 158",
                        ParizMessageIcon.Error,
                        @"Error 158");
                    return;
                }
                if (data.Rows.Count == 1)
                    pnlReductionK2.Visible = true;
            }
        }
        //===================================================================|
        private void CmbCalcPercent_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reuses the count handler, whose arguments are ignored, so the prices are rescaled
            // from the last_* bases with the new percentage.
            ntxtSerciceCount_TextChange(EventArgs.Empty, EventArgs.Empty);
        }

        //===================================================================|

        private void LoadService()
        {
            // Restores a stored line. It reads sid, code, the three prices, count and percentage
            // through ref parameters, with 100 as the default percentage, then rebuilds the combos
            // so the stored values can be shown.
            try
            {
                string service_code = "";
                int tPrice = 0;
                int sPrice = 0;
                int insurancePrice = 0;
                int sid = 0;
                int mr = 0;
                int calcPercent = 100;

                this.PS.GetServiceByID(this.ServiceKey, ref sid, ref service_code, ref tPrice, ref sPrice, ref insurancePrice, ref mr, ref calcPercent);
                this.dtxtServiceCode._Text = service_code;


                // Looks up the stored sid's group under the same gid/codeType/date filter as the
                // detail list; in optometry mode the lookup has no filter.
                string queryGetGID = string.Format(@"select gid from serviceDetail2 where sid={0} and (gid=14 or (codeType=1 and {1}))",
                    sid, RVU.RVU.GetServiceWhere(PrescriptionDate));
                if (MedicalVars.optometry)
                    queryGetGID = string.Format(@"select gid from serviceDetail2 where sid={0}", sid);

                bool b = MedicalVars.DataConnection.ExecuteScalar(queryGetGID, out object tmp);
                if (!b)
                {
                    ParizMessage.ShowOkMessage(@"خطای شماره 317",
                        ParizMessageIcon.Error,
                        @"Error 317");
                    return;
                }
                int gid = Convert.ToInt32(tmp);
                // A gid of 0 leaves every selector empty, so the form behaves as if nothing were
                // stored.
                if (gid != 0)
                {
                    // Order matters. Selecting the group rebinds the detail list and clears the
                    // price boxes. Selecting the detail then fetches current prices at count 1.
                    // Only after that are the stored values written, so they are not wiped.
                    this.cbService.SelectedValue = gid;
                    cbService_SelectedValueChanged(null, null);
                    this.cbServiceDetail.SelectedValue = sid;
                    cbServiceDetail_SelectedValueChanged(null, null);
                    // The count is assigned before the prices, so any recalculation the count box
                    // triggers is replaced by the stored amounts on the next lines.
                    this.ntxtSerciceCount.Value = mr;
                    this.mtxtInsurancePrice.Value = insurancePrice;
                    this.mtxtSickPrice.Value = sPrice;
                    this.mtxtTotalPrice.Value = tPrice;
                    // The item is matched by its string form, so a stored percentage other than
                    // 100 or 80 matches no item.
                    this.cmbCalcPercent.SelectedItem = calcPercent.ToString();
                }
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 318");
                ParizMessage.ShowOkMessage(@"خطای شماره 318",
                    ParizMessageIcon.Error,
                    @"Error 318");
            }
        }

        //===================================================================|

        private bool FillServiceBox()
        {
            // Binds the group combo to service groups, sorted by name; optometry mode offers only
            // gid 1. Returns false after showing an error when the query fails.
            try
            {
                string query = "select gid,gname from service where (flag <> 0 or gid=14) AND groupStatus<>1 " +
                    "order by " +
                    "gname";

                if (MedicalVars.optometry)
                {
                    query = "select gid,gname from service where gid=1";
                }

                bool b = MedicalVars.DataConnection.ExecuteQuery(query, out DataTable data);
                if (!b)
                {
                    ParizMessage.ShowOkMessage(@"خطای شماره 319",
                        ParizMessageIcon.Error,
                        @"Error 319");
                    return false;
                }
                this.cbService.DataSource = data;
                this.cbService.DisplayMember = "gname";
                this.cbService.ValueMember = "gid";
                // A single group is selected at once and its details loaded, since the user has
                // nothing to choose. Otherwise both combos start empty.
                if (data.Rows.Count == 1)
                {
                    this.cbService.SelectedIndex = 0;
                    // Called explicitly because the group combo's SelectedValueChanged handler is
                    // attached only in Load.
                    cbService_SelectedValueChanged(EventArgs.Empty, EventArgs.Empty);
                }
                else
                {
                    this.cbService.SelectedItem = null;
                    this.cbServiceDetail.DataSource = null;
                }
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 320");
                ParizMessage.ShowOkMessage(@"خطای شماره 320",
                    ParizMessageIcon.Error,
                    @"Error 320");
                return false;
            }
        }
        private bool FillDetailsBox()
        {
            // Rebinds the detail combo for the selected group and, for gid 14, preselects an entry
            // based on the mapped insurer and the doctor. Returns false when no group value can be
            // read or a query fails.
            try
            {
                int gid = 0;
                try
                {
                    // The unboxing cast throws while nothing is selected, and the catch turns that
                    // into a quiet false.
                    gid = (int)this.cbService.SelectedValue;
                }
                catch
                {
                    return false;
                }

                int insurID = int.Parse(this.InsuranceID.ToString().Substring(0, 3));
                insurID = Insurer.GetMappedInsurer(insurID);

                // For gid 14 the codeType and date conditions are dropped and rows are sorted by
                // scode. Other groups get both conditions and are sorted by sname. Four scodes are
                // always excluded.
                string query = string.Format(@"select sid, scode, sname from serviceDetail2 where GID = {0} and insuranceType = {1} {2} 
                    AND scode<>'90001' AND scode<>'90002' AND scode<>'24' AND scode<>'700195' {3} {4} ",
                    gid, insurID, gid == 14 ? "" : " and codetype=1", gid == 14 ? "" : " and " + RVU.RVU.GetServiceWhere(PrescriptionDate), gid == 14 ? "order by scode" : "order by sname");

                if (MedicalVars.optometry)
                {
                    query = "select sid, scode, sname from serviceDetail2 where gid=1";
                }

                bool b = MedicalVars.DataConnection.ExecuteQuery(query, out DataTable data);
                if (!b)
                {
                    ParizMessage.ShowOkMessage(@"خطای شماره 321",
                        ParizMessageIcon.Error,
                        @"Error 321");
                    return false;
                }


                this.cbServiceDetail.SelectedValueChanged -= new EventHandler(cbServiceDetail_SelectedValueChanged);
                this.cbServiceDetail.DataSource = data;
                this.cbServiceDetail.DisplayMember = "sname";
                this.cbServiceDetail.ValueMember = "sid";
                this.cbServiceDetail.SelectedItem = null;
                // Clears the previous service's figures so none linger beside a new list.
                mtxtInsurancePrice.Clear();
                mtxtSickPrice.Clear();
                mtxtTotalPrice.Clear();
                ntxtSerciceCount.Clear();
                mtxtDiscount2K.Clear();
                this.cbServiceDetail.SelectedValueChanged += new EventHandler(cbServiceDetail_SelectedValueChanged);

                // The preselection below runs with the detail handler attached, so each branch
                // that selects a row also triggers the price fetch. Insurers without a case get no
                // preselection.
                if (gid == 14)
                {

                    switch (insurID)
                    {
                        case (int)MedicalData.Insurer.EInsuranceCode.KanoneBazneshaste:
                            {
                                this.cbServiceDetail.SelectedIndex = 0;
                            }
                            break;

                        case (int)MedicalData.Insurer.EInsuranceCode.KanoneTamineEjtemain:
                            {
                                this.cbServiceDetail.SelectedIndex = 0;
                            }
                            break;

                        case (int)MedicalData.Insurer.EInsuranceCode.TakmiliEkhtesasi_Nemayandegi:
                            // Picks the fifth row in scode order; if the list has fewer rows the
                            // assignment throws and the outer catch reports Error 323.
                            this.cbServiceDetail.SelectedIndex = 4;
                            break;

                        case (int)MedicalData.Insurer.EInsuranceCode.BimeSalamat:
                            //-----------------|o|-----------FEE CHANGES 1401-----------------------
                            int prescriptionDate = int.Parse(DateAdv.Convert_YYMMDD_YYYYMMDD(PrescriptionDate));

                            if (prescriptionDate >= Parameters.Price1400StartDate)
                            {
                                // Follows the doctor's degree to its base degree and takes that
                                // base degree's TaminVisitCode, matched against serviceDetail2
                                // rows with insuranceType 103, to find the visit sid.
                                query = string.Format(
                                    @"select S.sid from ((Doctor AS D inner join TbDegree AS Deg on D.DegreeCode=Deg.DegreeCode) 
                                    inner join TbBaseDegree AS B on B.BaseDegreeCode=Deg.BaseDegreeCode)
                                    inner join ServiceDetail2 AS S on (S.scode=B.TaminVisitCode and S.insuranceType=103)
                                    where D.PC={0}",
                                    DoctorID);

                                if (!MedicalVars.DataConnection.ExecuteQuery(query, out data))
                                {
                                    ParizMessage.ShowOkMessage(@"خطای شماره 218",
                                        ParizMessageIcon.Error,
                                        @"Error 218");
                                    return false;
                                }

                                // With no base-degree mapping the user is told so and the price
                                // list dialog is opened modally; the method then returns false,
                                // leaving prices cleared.
                                if (data.Rows.Count == 0)
                                {
                                    ParizMessage.ShowOkMessage(@"رده علمی پزشک مشخص نشده است",
                                        ParizMessageIcon.Error,
                                        @"Error 218");

                                    new OtherForms.frmPriceListAdv(UpdatePrice.CalculateYear.Year1401).ShowDialog();

                                    return false;
                                }
                                // Only the first matching row is used.
                                cbServiceDetail.SelectedValue = Convert.ToInt32(data.Rows[0][0]);
                            }//-----------------|o|-----------FEE CHANGES 1401-----------------------
                            else
                            {
                                // For earlier dates, the doctor's own code1 is used when
                                // visitgroup is empty or 0; otherwise code2 from the linked
                                // VisitGroup is used.
                                query = string.Format(@"SELECT Doctor.TaminVisitCode as code1, doctor.visitgroup,
                                VisitGroup.TaminVisitCode as code2
                                FROM VisitGroup RIGHT JOIN Doctor ON VisitGroup.ID = Doctor.VisitGroup
                                where pc={0}", DoctorID);

                                b = MedicalVars.DataConnection.ExecuteQuery(query, out DataRow data_row);
                                if (!b)
                                {
                                    ParizMessage.ShowOkMessage(@"خطای شماره 322",
                                        ParizMessageIcon.Error,
                                        @"Error 322");
                                    return false;
                                }
                                // A null row, meaning no such doctor, leaves the detail combo
                                // unselected.
                                if (data_row != null)
                                {
                                    int visitgroup_id = 0;
                                    // Checked first because casting DBNull to int would throw.
                                    if (!data_row.IsNull("visitgroup"))
                                        visitgroup_id = (int)data_row["visitgroup"];
                                    if (visitgroup_id == 0)
                                        cbServiceDetail.SelectedValue = data_row["code1"];
                                    else
                                        cbServiceDetail.SelectedValue = data_row["code2"];
                                }
                            }
                            break;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 323");
                ParizMessage.ShowOkMessage(@"خطای شماره 323",
                    ParizMessageIcon.Error,
                    @"Error 323");
                return false;
            }
        }

        //===================================================================|

        private bool FetchPriceFromService(int serviceID)
        {
            // The pricing call returns the total, patient and insurer amounts already scaled to
            // the selected percentage, along with the service code.
            Price.GetServicePriceForInsert(InsuranceID, DoctorID, lstPriceCondition, serviceID,
                out int tPrice, out int sPrice, out int insurerShare, out string service_code, PrescriptionDate,
                Convert.ToInt32(cmbCalcPercent.SelectedItem));

            // The code box is written only when it differs, so typing in the box and then
            // selecting a matching row leaves it untouched.
            if (this.dtxtServiceCode._Text != service_code)
            {
                this.dtxtServiceCode._Text = service_code;
            }

            // Divides out the percentage to store a 100 percent base; e.g. at 80, 40000 × 1.25
            // gives 50000. The int cast truncates any fraction.
            last_total_price = (int)(tPrice * (100.0 / Convert.ToInt32(cmbCalcPercent.SelectedItem)));
            last_sick_price = (int)(sPrice * (100.0 / Convert.ToInt32(cmbCalcPercent.SelectedItem)));
            last_insurance_share = (int)(insurerShare * (100.0 / Convert.ToInt32(cmbCalcPercent.SelectedItem)));
            // A fresh fetch always prices one unit.
            ntxtSerciceCount.Value = 1;
            mtxtInsurancePrice.Value = insurerShare;
            mtxtSickPrice.Value = sPrice;
            mtxtTotalPrice.Value = tPrice;
            // The remainder after both shares; e.g. 100000 − (30000 + 60000) = 10000.
            mtxtDiscount2K.Value = tPrice - (sPrice + insurerShare);

            CheckEditPricePermission(service_code);

            return true;
        }
        private void CheckEditPricePermission(string serviceCode)
        {
            // Listed codes make the total and patient boxes writable and white; every other code
            // locks them in light grey. The insurer box stays read-only in both cases and is kept
            // current by UpdateMoneyBox.
            if (lstServiceCodeForEditPrice.Contains(serviceCode))
            {
                mtxtSickPrice.ReadOnly = false;
                mtxtTotalPrice.ReadOnly = false;
                mtxtSickPrice._BackColor = Color.White;
                mtxtTotalPrice._BackColor = Color.White;
            }
            else
            {
                mtxtSickPrice.ReadOnly = true;
                mtxtTotalPrice.ReadOnly = true;
                mtxtSickPrice._BackColor = Color.FromArgb(0xFF, 0xF0, 0xF0, 0xF0);
                mtxtTotalPrice._BackColor = Color.FromArgb(0xFF, 0xF0, 0xF0, 0xF0);
            }
        }
        /// <summary>
        /// Reads the selected sid and delegates to FetchPriceFromService. With no usable selection
        /// it returns false without a message. Other exceptions are logged and shown as Error 326.
        /// </summary>
        private bool FetchPriceFromDB()
        {
            try
            {
                int sid = 0;
                try
                {
                    sid = (int)this.cbServiceDetail.SelectedValue;
                }
                catch
                {
                    return false;
                }
                return FetchPriceFromService(sid);
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 326");
                ParizMessage.ShowOkMessage(@"خطای شماره 326",
                    ParizMessageIcon.Error,
                    @"Error 326");
                return false;
            }
        }

        //===================================================================|

        private void cbService_SelectedValueChanged(object sender, EventArgs e)
        {
            // Wired in Load, and during construction called directly by FillServiceBox and
            // LoadService.
            this.FillDetailsBox();
        }
        private void cbServiceDetail_SelectedValueChanged(object sender, EventArgs e)
        {
            // The code box is cleared first so the fetch writes the selected service's own code
            // into it.
            this.dtxtServiceCode.Clear();
            this.FetchPriceFromDB();
        }
        private void dtxtServiceCode_Leave(object sender, EventArgs e)
        {
            // Turns a typed service code into group and detail selections when the code box loses
            // focus, and clears the form when the code is empty or unknown.
            try
            {
                string code = this.dtxtServiceCode._Text;
                if (code == "")
                {
                    // With only one group, that group stays selected, since FillServiceBox picked
                    // it automatically.
                    if (this.cbService.Items.Count > 1)
                        this.cbService.SelectedItem = null;
                    this.cbServiceDetail.SelectedItem = null;
                    mtxtInsurancePrice.Clear();
                    mtxtSickPrice.Clear();
                    mtxtTotalPrice.Clear();
                    ntxtSerciceCount.Clear();
                    mtxtDiscount2K.Clear();
                    return;
                }

                int insurID = int.Parse(this.InsuranceID.ToString().Substring(0, 3));
                insurID = Insurer.GetMappedInsurer(insurID);

                // Doubles single quotes because the code is placed inside a quoted SQL literal.
                string safeCode = code.Replace("'", "''");
                // Uses the same insurer, codeType and date filter as the detail list, so a code
                // found here can also be selected there.
                string query = string.Format("select SID,GID from serviceDetail2 where scode = '{0}' and insuranceType={1} " +
                    " and (gid=14 or (codeType=1 and {2}))",
                    safeCode, insurID, RVU.RVU.GetServiceWhere(PrescriptionDate));
                if (MedicalVars.optometry)
                    query = string.Format("select SID,GID from serviceDetail2 where scode = '{0}'", safeCode);

                bool b = MedicalVars.DataConnection.ExecuteQuery(query, out DataTable data);
                if (!b)
                {
                    ParizMessage.ShowOkMessage(@"خطای شماره 327",
                        ParizMessageIcon.Error,
                        @"Error 327");
                    return;
                }

                if (data.Rows.Count == 0)
                {
                    this.cbService.SelectedItem = null;
                    this.cbServiceDetail.SelectedItem = null;
                    this.mtxtInsurancePrice.Clear();
                    this.mtxtSickPrice.Clear();
                    this.mtxtTotalPrice.Clear();
                    this.ntxtSerciceCount.Clear();
                    this.mtxtDiscount2K.Clear();

                    return;
                }
                // When several rows share the code and the current sid is one of them, the current
                // choice is kept. If nothing is selected, the cast throws, the empty catch
                // swallows it, and the first row is used.
                if (data.Rows.Count > 1)
                {
                    try
                    {
                        int sid = (int)cbServiceDetail.SelectedValue;
                        foreach (DataRow row in data.Rows)
                        {
                            if ((int)row["sid"] == sid)
                                return;
                        }
                    }
                    catch
                    {
                    }
                }

                DataRow dr = data.Rows[0];
                int gid = (int)dr["gid"];
                int sid_ = (int)dr["sid"];
                // Group first: its handler rebinds the detail list, and only then can the sid be
                // selected, which in turn fetches prices.
                this.cbService.SelectedValue = gid;
                this.cbServiceDetail.SelectedValue = sid_;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 328");
                ParizMessage.ShowOkMessage(@"خطای شماره 328",
                    ParizMessageIcon.Error,
                    @"Error 328");
            }
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Nothing is saved unless validation passes. Setting DialogResult closes the modal
            // dialog with Yes.
            if (!CheckValidation()) return;
            SaveService();
            this.DialogResult = DialogResult.Yes;
        }

        //===================================================================|

        private void SaveService()
        {
            try
            {
                // Copies the on-screen values into a Service_Struct. The name joins the group and
                // detail texts, and the percentage is re-read from the combo.
                Service_Struct ss;
                ss = default(Service_Struct);
                ss.sid = (int)cbServiceDetail.SelectedValue;
                ss.code = dtxtServiceCode._Text;
                ss.name = cbService.Text + " - " + cbServiceDetail.Text;
                ss.price = (int)mtxtTotalPrice.Value;
                ss.sick_price = (int)mtxtSickPrice.Value;
                ss.insuranceShare = (int)mtxtInsurancePrice.Value;
                ss.calcPercent = Convert.ToInt32(cmbCalcPercent.SelectedItem);
                // Any count below 2, including a cleared box, is stored as 1.
                int mr = 1;
                if (ntxtSerciceCount.Value > 1)
                    mr = (int)ntxtSerciceCount.Value;
                ss.mr = mr;

                // The key chosen at construction decides between adding a new line and replacing
                // the existing one.
                if (this.ServiceKey == 0)
                {
                    this.PS.AddService(ss);
                }
                else
                {
                    this.PS.ChangeService(this.ServiceKey, ss);
                }
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 331");
                ParizMessage.ShowOkMessage(@"خطای شماره 331",
                    ParizMessageIcon.Error,
                    @"Error 331");
            }
        }
        private bool CheckValidation()
        {
            try
            {
                // Both combos need a selection; focus goes to the first one that is missing.
                if (cbService.SelectedIndex < 0 || cbServiceDetail.SelectedIndex < 0)
                {
                    ParizMessage.ShowOkMessage("خدمت مورد نظر را انتخاب نمایید!",
                        ParizMessageIcon.Error,
                        "ثبت خدمت");
                    if (cbService.SelectedIndex < 0)
                        cbService.Focus();
                    else
                        cbServiceDetail.Focus();
                    return false;
                }

                // The total must be positive unless KomitehDual applies. In every case that
                // reaches the else branch, the patient share must lie between 0 and the total;
                // e.g. a total of 0 with a patient share of 0 passes under KomitehDual.
                if (mtxtTotalPrice.Value <= 0 && !lstPriceCondition.Contains(EPriceCondition.KomitehDual))
                {
                    ParizMessage.ShowOkMessage("تعرفه خدمت را وارد نمایید!",
                        ParizMessageIcon.Error,
                        "ثبت خدمت");
                    mtxtTotalPrice.Focus();
                    return false;
                }
                else
                    if (mtxtSickPrice.Value < 0 || mtxtSickPrice.Value > mtxtTotalPrice.Value)
                {
                    ParizMessage.ShowOkMessage("سهم بیمار را به صورت صحیح وارد نمایید!",
                        ParizMessageIcon.Error,
                        "ثبت خدمت");
                    mtxtSickPrice.Focus();
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 332");
                ParizMessage.ShowOkMessage(@"خطای شماره 332",
                    ParizMessageIcon.Error,
                    @"Error 332");
                return false;
            }
        }

        //===================================================================|

        private void frmServiceDetail_Load(object sender, EventArgs e)
        {
            // The button caption follows the add or edit mode chosen in the constructor.
            if (this.ServiceKey == 0)
            {
                this.btnSave.Text = "افزودن F2";
            }
            else
            {
                this.btnSave.Text = "ثبت F2";
            }

            // In optometry mode the count and percentage are locked, so prices stay at one unit
            // and the constructor's "100".
            if (MedicalVars.optometry)
            {
                ntxtSerciceCount.ReadOnly = true;
                cmbCalcPercent.Enabled = false;
            }

            // These are wired only now, after the constructor's programmatic selections, which is
            // why the constructor paths call the handlers themselves.
            this.cbService.SelectedValueChanged += new EventHandler(this.cbService_SelectedValueChanged);
            this.cbServiceDetail.SelectedValueChanged += new EventHandler(this.cbServiceDetail_SelectedValueChanged);
            this.dtxtServiceCode.Leave += new EventHandler(this.dtxtServiceCode_Leave);
        }

        //===================================================================|

        private void ntxtSerciceCount_TextChange(object sender, EventArgs e)
        {
            // Rebuilds the prices as count × base × percentage, but only once a price is shown and
            // a base exists; e.g. count 3, base 100000 at 80 gives 240000. Counts below 2 act as
            // 1.
            if (this.mtxtTotalPrice.Value > 0)
            {
                int n = 1;
                if (this.ntxtSerciceCount.Value > 1)
                    n = (int)this.ntxtSerciceCount.Value;

                double percent = (Convert.ToInt32(cmbCalcPercent.SelectedItem)) / 100.0;

                if (last_total_price != 0)
                {
                    mtxtTotalPrice.Value = (long)(n * last_total_price * percent);
                    mtxtSickPrice.Value = (long)(n * last_sick_price * percent);
                    mtxtInsurancePrice.Value = (long)(n * last_insurance_share * percent);
                    mtxtDiscount2K.Value = mtxtTotalPrice.Value - mtxtSickPrice.Value - mtxtInsurancePrice.Value;
                }
            }
        }
        private void mtxtSickPrice_TextChange(object sender, EventArgs e)
        {
        }


        //===================================================================|


        private void frmServiceDetail_KeyDown(object sender, KeyEventArgs e)
        {
            // F2 runs the same validate-and-save path as the button.
            if (e.KeyData == Keys.F2)
                this.btnSave_Click(null, null);
        }

        //===================================================================|

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //===================================================================|
        //===========================Properties==============================|
        public int K2
        {
            // Reads the doctor's [2k] value. It falls back to 1 when the query fails, when no
            // value comes back, or when an exception is thrown, showing an error in the failure
            // cases.
            get
            {
                try
                {
                    string query = "select [2k] from doctor where pc=" + DoctorID;
                    bool b = MedicalVars.DataConnection.ExecuteScalar(query, out object tmp);
                    if (!b)
                    {
                        ParizMessage.ShowOkMessage(@"خطای شماره 158",
                            ParizMessageIcon.Error,
                            @"Error 158");
                        return 1;
                    }
                    if (tmp == null)
                        return 1;
                    return Convert.ToInt32(tmp);
                }
                catch (Exception ex)
                {
                    Error.SaveToFile(ex, "Error 169");
                    ParizMessage.ShowOkMessage(@"خطای شماره 169",
                        ParizMessageIcon.Error,
                        @"Error 169");
                    return 1;
                }
            }
        }

        //===================================================================|
        //===========================Override methods========================|

        protected override void Dispose(bool disposing)
        {
            // Releases the designer container along with the form's own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls. The count box's TextChange is wired to the rescaling
        /// handler, both editable price boxes get the empty mtxtSickPrice_TextChange handler, and
        /// the numeric boxes start at long.MinValue.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmServiceDetail));
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlReductionK2 = new System.Windows.Forms.Panel();
            this.mtxtDiscount2K = new BralaTix.MoneyTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.ntxtSerciceCount = new BralaTix.NumberTextBox();
            this.mtxtInsurancePrice = new BralaTix.MoneyTextBox();
            this.mtxtSickPrice = new BralaTix.MoneyTextBox();
            this.mtxtTotalPrice = new BralaTix.MoneyTextBox();
            this.cmbCalcPercent = new System.Windows.Forms.ComboBox();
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
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlReductionK2.SuspendLayout();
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
            this.panel3.Size = new System.Drawing.Size(549, 351);
            this.panel3.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.pnlReductionK2);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.ntxtSerciceCount);
            this.panel1.Controls.Add(this.mtxtInsurancePrice);
            this.panel1.Controls.Add(this.mtxtSickPrice);
            this.panel1.Controls.Add(this.mtxtTotalPrice);
            this.panel1.Controls.Add(this.cmbCalcPercent);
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
            this.panel1.Size = new System.Drawing.Size(530, 328);
            this.panel1.TabIndex = 0;
            // 
            // pnlReductionK2
            // 
            this.pnlReductionK2.Controls.Add(this.mtxtDiscount2K);
            this.pnlReductionK2.Controls.Add(this.label10);
            this.pnlReductionK2.Location = new System.Drawing.Point(9, 144);
            this.pnlReductionK2.Name = "pnlReductionK2";
            this.pnlReductionK2.Size = new System.Drawing.Size(270, 73);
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
            this.mtxtDiscount2K.Location = new System.Drawing.Point(12, 25);
            this.mtxtDiscount2K.MaxLength = 14;
            this.mtxtDiscount2K.Name = "mtxtDiscount2K";
            this.mtxtDiscount2K.ReadOnly = true;
            this.mtxtDiscount2K.Size = new System.Drawing.Size(114, 22);
            this.mtxtDiscount2K.TabIndex = 11;
            this.mtxtDiscount2K.TabStop = false;
            this.mtxtDiscount2K.Value = long.MinValue;
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(133, 27);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(86, 14);
            this.label10.TabIndex = 10;
            this.label10.Text = "تخفیف کا دوم*:";
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(439, 236);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(82, 14);
            this.label9.TabIndex = 9;
            this.label9.Text = "درصد محاسبه:";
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
            this.ntxtSerciceCount.Location = new System.Drawing.Point(314, 200);
            this.ntxtSerciceCount.MaxLength = 14;
            this.ntxtSerciceCount.Name = "ntxtSerciceCount";
            this.ntxtSerciceCount.ReadOnly = false;
            this.ntxtSerciceCount.Size = new System.Drawing.Size(90, 22);
            this.ntxtSerciceCount.TabIndex = 6;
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
            this.mtxtInsurancePrice.Location = new System.Drawing.Point(314, 169);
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
            this.mtxtSickPrice.Location = new System.Drawing.Point(314, 138);
            this.mtxtSickPrice.MaxLength = 14;
            this.mtxtSickPrice.Name = "mtxtSickPrice";
            this.mtxtSickPrice.ReadOnly = true;
            this.mtxtSickPrice.Size = new System.Drawing.Size(114, 22);
            this.mtxtSickPrice.TabIndex = 4;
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
            this.mtxtTotalPrice.Location = new System.Drawing.Point(314, 107);
            this.mtxtTotalPrice.MaxLength = 14;
            this.mtxtTotalPrice.Name = "mtxtTotalPrice";
            this.mtxtTotalPrice.ReadOnly = true;
            this.mtxtTotalPrice.Size = new System.Drawing.Size(114, 22);
            this.mtxtTotalPrice.TabIndex = 3;
            this.mtxtTotalPrice.Value = long.MinValue;
            this.mtxtTotalPrice.TextChange += new System.EventHandler(this.mtxtSickPrice_TextChange);
            // 
            // cmbCalcPercent
            // 
            this.cmbCalcPercent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbCalcPercent.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCalcPercent.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCalcPercent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCalcPercent.DropDownWidth = 50;
            this.cmbCalcPercent.FormattingEnabled = true;
            this.cmbCalcPercent.Items.AddRange(new object[] {
            "100",
            "80"});
            this.cmbCalcPercent.Location = new System.Drawing.Point(314, 233);
            this.cmbCalcPercent.Name = "cmbCalcPercent";
            this.cmbCalcPercent.Size = new System.Drawing.Size(110, 22);
            this.cmbCalcPercent.TabIndex = 7;
            // 
            // cbService
            // 
            this.cbService.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbService.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbService.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbService.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbService.DropDownWidth = 150;
            this.cbService.FormattingEnabled = true;
            this.cbService.Location = new System.Drawing.Point(202, 45);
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
            this.btnCancel.Location = new System.Drawing.Point(184, 277);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(73, 29);
            this.btnCancel.TabIndex = 10;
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
            this.btnSave.Location = new System.Drawing.Point(261, 277);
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
            this.dtxtServiceCode.Location = new System.Drawing.Point(314, 14);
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
            this.cbServiceDetail.Location = new System.Drawing.Point(21, 76);
            this.cbServiceDetail.Name = "cbServiceDetail";
            this.cbServiceDetail.Size = new System.Drawing.Size(407, 22);
            this.cbServiceDetail.TabIndex = 2;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(450, 142);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(71, 14);
            this.label6.TabIndex = 1;
            this.label6.Text = "سهم بیمار*:";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(445, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 14);
            this.label2.TabIndex = 1;
            this.label2.Text = "گروه خدمت*:";
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(410, 204);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(111, 14);
            this.label8.TabIndex = 1;
            this.label8.Text = "تعداد عرضه خدمت*:";
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(434, 173);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(87, 14);
            this.label5.TabIndex = 1;
            this.label5.Text = "سهم سازمان*:";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(441, 111);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 14);
            this.label1.TabIndex = 1;
            this.label1.Text = "تعرفه خدمت*:";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(443, 80);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(78, 14);
            this.label3.TabIndex = 1;
            this.label3.Text = "شرح خدمت*:";
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Blue;
            this.label7.Location = new System.Drawing.Point(267, 18);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(44, 14);
            this.label7.TabIndex = 1;
            this.label7.Text = "اختیاری";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(461, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 14);
            this.label4.TabIndex = 1;
            this.label4.Text = "کد خدمت:";
            // 
            // frmServiceDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(549, 351);
            this.Controls.Add(this.panel3);
            this.MaximumSize = new System.Drawing.Size(565, 390);
            this.MinimumSize = new System.Drawing.Size(565, 390);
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
            this.ResumeLayout(false);

        }
    }
}
