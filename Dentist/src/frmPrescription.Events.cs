/*
 * Event handlers of the prescription entry form: fetching earlier patient data by serial number,
 * linking the prescription, service and expiry dates, switching insurance codes, opening the
 * service detail window, and listing the patient's other prescriptions with their services. The
 * handlers share form state: PresID is 0 while the prescription is new, PS holds its services and
 * totals, and OldPT keeps the last accepted insurance code. The changeFirstName, changeLastName
 * and changeExpDate flags let an automatic fill overwrite only fields the user has not typed into.
 * Some Leave handlers unhook themselves while running and rehook in finally, so their own focus
 * moves and message boxes cannot run them again mid-way.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BralaTix;
using DordeRa;
using MedicalResource;
using System.Globalization;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data;

namespace Dentist
{
    public partial class frmPrescription : ParizForm
    {
        #region Events

        /// <summary>
        /// Looks up the newest saved prescription for the typed serial and insurance code, then
        /// fills name, expiry, booklet type, gender and the janbaz/soldier choices from it.
        /// </summary>
        private void txtSN_Leave(object sender, EventArgs e)
        {
            // Unhooked so a message box or focus change raised below cannot start a second lookup.
            // The finally block rehooks it on every path, including the early returns.
            txtSN.Leave -= new EventHandler(txtSN_Leave);
            try
            {
                // Runs only for a new prescription (PresID 0) with a non-blank serial, so opening
                // a saved prescription never overwrites its fields.
                if (PresID != 0 || txtSN.Text.Trim() == "")
                    return;//فقط در حالت جدید عمل شود

                int pt = Convert.ToInt32(cbInsurance.SelectedValue);
                string sn = txtSN.Text.Trim();
                string sql;
                if (pt != 103)
                {
                    string ptCondition = $"PT={pt}";
                    // Codes above 1050 are searched as one group: with code 1054 selected, a row
                    // saved under 1051 can still match.
                    if (pt > 1050)
                        ptCondition = "PT>1050";
                    // Doubling single quotes keeps a quote typed in the serial inside the SQL
                    // string literal.
                    string snValue = sn.Replace("'", "''");
                    sql = $"SELECT TOP 1 NE,FY,VD,CK,GR,PT,janbaz,Soldier FROM Prescription WHERE SN='{snValue}' and {ptCondition} ORDER BY ID DESC";
                }
                else
                {
                    // For code 103 only the first ten characters are compared: a serial of
                    // "1234567890" followed by more characters is cut to "1234567890" and matches
                    // saved serials that begin with it.
                    if (sn.Length >= 10)
                        sn = sn.Substring(0, 10);
                    string snValue = sn.Replace("'", "''");
                    sql = $"SELECT TOP 1 NE,FY,VD,CK,GR,PT,janbaz,Soldier FROM Prescription WHERE Len(SN)>=10 and Mid(SN, 1, 10)='{snValue}' and PT={pt} ORDER BY ID DESC";
                }

                System.Data.DataRow rec = null;
                // TOP 1 with ORDER BY ID DESC returns the most recently stored matching row. A
                // failed query shows an error and fills nothing.
                if (!Database.Query(MedicalVars.dataConnectionString, sql, out rec))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 210", ParizMessageIcon.Error, "Error 210");
                    return;
                }
                // A null row means no earlier prescription matched, and the form is left as typed.
                if (rec == null)
                    return;

                if (!rec.IsNull("NE"))
                {
                    // The saved name is copied when the box is empty or the user has not edited it
                    // since the last fill.
                    if (txtFname.Text == "" || !changeFirstName)
                    {
                        txtFname.Text = (string)rec["NE"];
                        // Setting Text fires txtFname_TextChanged, which sets the flag to true.
                        // Resetting it here marks the name as filled automatically, so another
                        // serial lookup may replace it.
                        changeFirstName = false;
                    }
                }
                if (!rec.IsNull("FY"))
                {
                    if (txtLname.Text == "" || !changeLastName)
                    {
                        txtLname.Text = (string)rec["FY"];
                        changeLastName = false;
                    }
                }
                // Expiry date, booklet type and gender are filled together, and only when the
                // expiry box is empty or untouched since the last fill.
                if (dateExp.IsEmpty() || !changeExpDate)
                {
                    string s = (string)rec["VD"];
                    if (s != "")
                        dateExp.SetDate(s);
                    changeExpDate = false;
                    // Compares the first three digits of the code, so 104 and any code starting
                    // with 104 leave the booklet type alone.
                    if (Convert.ToInt32(cbInsurance.SelectedValue).ToString().Substring(0, 3) != "104")//در نیرو سند تحویل نمی شود
                        cbBookletType.SelectedValue = (int)rec["CK"];
                    // A GR value of "1" selects male. Any other value selects female.
                    if ((string)rec["GR"] == "1")
                        rbMale.Checked = true;
                    else
                        rbFemale.Checked = true;
                }
                if (!rec.IsNull("janbaz"))
                    cb_janbaz.Checked = Convert.ToBoolean(rec["janbaz"]);
                if (txtFname.Text != "" && txtLname.Text != "")
                    ntxtPageNo.Focus();

                // A null or false Soldier value selects the kadr option, so exactly one of the two
                // radio buttons ends up checked.
                rb_soldier.Checked = !rec.IsNull("Soldier") && Convert.ToBoolean(rec["Soldier"]);
                rbKadr.Checked = !rb_soldier.Checked;
            }
            catch (Exception er)
            {
                Error.SaveToFile(er, "Error 211");
                ParizMessage.ShowOkMessage("خطای شماره 211", ParizMessageIcon.Error, "Error 211");
            }
            finally
            {
                txtSN.Leave += new EventHandler(txtSN_Leave);
            }
        }

        /// <summary>
        /// Starts input at the serial box. The extra patient panel can be used only when
        /// MedicalVars.activationStatus is true.
        /// </summary>
        private void frmPrescription_Load(object sender, EventArgs e)
        {
            txtSN.Focus();

            pnlPatientExtra.Enabled = MedicalVars.activationStatus;
        }

        /// <summary>
        /// Copies a valid prescription date into the service date and moves focus on to the next
        /// date to fill.
        /// </summary>
        private void datePrescription_Leave(object sender, EventArgs e)
        {
            DateTime pd = default(DateTime);
            try
            {
                // Auto-advance is turned off while this handler moves focus itself.
                // datePrescription_Enter turns it back on the next time the control is entered.
                datePrescription.GotoNextControlOnCompelete = false;
                datePrescription.Leave -= new EventHandler(datePrescription_Leave);
                // The monthly prescription count is reloaded only for a new prescription, because
                // the date may have moved it to another month.
                if (PresID == 0)
                    LoadPresCountInThisMonth();

                if (datePrescription.IsPersianDate(out pd))
                {
                    dateRD.SetDate(pd);
                    // For code 104, when Parameters.NirooPresDateForExpDate is set, the expiry
                    // date is also filled, so focus skips it and goes to the service date.
                    if (Convert.ToInt32(cbInsurance.SelectedValue) == 104 && Parameters.NirooPresDateForExpDate)
                    {
                        dateExp.SetDate(pd);//اگر نسخه نیرو تامین و سلامت باشد تاریخ اعتبار به همان روز ماه قرار گیرد
                        dateRD.Focus();
                    }
                    else
                        dateExp.Focus();
                }
                else
                {
                    dateExp.Focus();
                }
            }
            finally
            {
                datePrescription.Leave += new EventHandler(datePrescription_Leave);
            }
        }

        /// <summary>
        /// A double click on a service row opens the service detail window, after checking that
        /// insurance code, doctor and service date are all valid.
        /// </summary>
        private void gridServices_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks give RowIndex -1 and are ignored. Double clicks on the delete and
                // edit columns do nothing here.
                if ((gridServices.Rows.Count < 1) || (e.RowIndex < 0))
                    return;
                if ((e.ColumnIndex != clDelete.Index) && (e.ColumnIndex != clEdit.Index))
                {
                    int pt = 0;
                    // A null or non-int SelectedValue makes the cast throw, and this is treated as
                    // no selection (0).
                    try { pt = (int)cbInsurance.SelectedValue; }
                    catch { pt = 0; }
                    if (pt == 0)
                    {
                        ParizMessage.ShowOkMessage("ابتدا نوع بیمه را انتخاب نمایید!", ParizMessageIcon.Error, "توجه");
                        tabControl1.SelectedIndex = 0;
                        cbInsurance.Focus();
                        return;
                    }
                    int docid = 0;
                    try { docid = (int)cbDoctorName.SelectedValue; }
                    catch { docid = 0; }
                    if (docid == 0)
                    {
                        ParizMessage.ShowOkMessage("ابتدا پزشک مربوط به نسخه را انتخاب نمایید!", ParizMessageIcon.Error, "توجه");
                        tabControl1.SelectedIndex = 0;
                        cbDoctorName.Focus();
                        return;
                    }
                    DateTime rd = default(DateTime);
                    if (!dateRD.IsPersianDate(out rd))
                    {
                        ParizMessage.ShowOkMessage("تاریخ ارائه خدمت را به صورت صحیح وارد نمایید!", ParizMessageIcon.Error, "افزودن خدمت");
                        tabControl1.SelectedIndex = 0;
                        datePrescription.Focus();
                        return;
                    }
                    string strRD = DateAdv.PersinaDateTimeToString(rd);
                    // The Persian date string is shortened to the digit form YYYYMMDD, for example
                    // 1396/04/01 becomes 13960401, so that dates can be compared as integers.
                    strRD = strRD.Substring(0, 4) + strRD.Substring(5, 2) + strRD.Substring(8, 2);
                    int rdint = Convert.ToInt32(strRD);
                    // For code 104, services given on or after 13960401 need the check in
                    // UpdatePrice96.CheckNirooIndex to pass before the service window opens.
                    if (pt == 104 && rdint >= 13960401)
                    {
                        if (!UpdatePrice96.CheckNirooIndex())
                            return;
                    }

                    // The janbaz and soldier values count only while their controls are visible,
                    // which cbInsurance_SelectedValueChanged allows only for codes starting with
                    // 104.
                    bool janbaz = (cb_janbaz.Visible && cb_janbaz.Checked) ? true : false;
                    bool soldier = (rb_soldier.Visible && rb_soldier.Checked) ? true : false;
                    // In nested-window mode, an open detail window for the same PresID is brought
                    // forward instead of a second one being opened.
                    if (MedicalVars.useNestedWindow)
                    {
                        foreach (Form memForm in Application.OpenForms)
                        {
                            if (memForm.GetType() == typeof(frmServiceDetail))
                            {
                                frmServiceDetail srv = (frmServiceDetail)memForm;
                                if (srv.presID == PresID)//فقط خدمت فرم مربوط به نسخه خودش
                                {
                                    if (memForm.WindowState == FormWindowState.Minimized)
                                        memForm.WindowState = FormWindowState.Normal;
                                    memForm.Activate();
                                    return;
                                }
                            }
                        }

                        // The detail window gets this form, the prescription id, doctor, service
                        // list PS and the selected row's cl_ID. It becomes an MDI child of the
                        // open frmMain, and its FormClosing goes to frmServiceDetail_FormClosing.
                        frmServiceDetail fSrv = new frmServiceDetail(this, PresID, docid, PS, janbaz, soldier, (int)gridServices.SelectedRows[0].Cells["cl_ID"].Value);
                        fSrv.MdiParent = Application.OpenForms[typeof(frmMain).Name];
                        fSrv.FormClosing += new FormClosingEventHandler(this.frmServiceDetail_FormClosing);
                        fSrv.Show();
                    }
                    else
                    {
                        frmServiceDetail fSrv = new frmServiceDetail(this, PresID, docid, PS, janbaz, soldier, (int)gridServices.SelectedRows[0].Cells["cl_ID"].Value);
                        // In dialog mode the prescription is saved through btnSave only when the
                        // dialog returns OK and reports finalResult.
                        if (fSrv.ShowDialog() == DialogResult.OK)
                        {
                            if (fSrv.finalResult)
                                btnSave.PerformClick();
                        }
                    }
                }

            }
            catch (Exception er)
            {
                Error.SaveToFile(er, "Error 212");
                ParizMessage.ShowOkMessage("خطای شماره 212", ParizMessageIcon.Error, "Error 212");
            }
        }

        /// <summary>
        /// Applies a new insurance code: it refuses a code change that the current services do not
        /// allow, then enables or shows the controls that depend on the code's first three digits.
        /// </summary>
        private void cbInsurance_SelectedValueChanged(object sender, EventArgs e)
        {

            try
            {
                int PT = 0;
                try { PT = Convert.ToInt32(cbInsurance.SelectedValue); }
                catch { return; }
                if (PT == 0)
                    return;
                if (PS.ListCount > 0)
                {
                    // With services present, codes above 1050 may move inside their group, but any
                    // other change is undone. For example, 1051 to 1054 is allowed, while 103 to
                    // 104 or 1051 to 103 is reverted.
                    if (((OldPT > 1050 || PT > 1050) && (PT - OldPT > 100)) || ((PT < 1050 || OldPT < 1050) && (PT != OldPT)))//تغییر نوع بیمه برای نسخه هایی که یک خدمت هم دارند امکان پذیر نیست
                    {
                        // Setting SelectedValue raises this handler again with PT equal to OldPT.
                        // That pass meets neither condition and sets up the controls for the old
                        // code again.
                        cbInsurance.SelectedValue = OldPT;
                        ParizMessage.ShowOkMessage("برای تغییر نوع بیمه، ابتدا خدمات نسخه را حذف نمایید!", ParizMessageIcon.Exclamation, "تغییر نوع بیمه");
                        return;
                    }
                }
                if (PresID == 0)
                    LoadPresCountInThisMonth();
                // Codes starting with 105, such as 1054, enable the KD date, RP box and booklet
                // type. The booklet list is refilled if it has three items or fewer.
                if (PT.ToString().Substring(0, 3) == "105")
                {
                    dateKD.Enabled = ntxtRP.Enabled = cbBookletType.Enabled = true;
                    if (cbBookletType.Items.Count <= 3)
                        FillBookletTypeBox();
                }
                else
                {
                    // For other codes the KD date and RP box are cleared before being disabled, so
                    // values from a previous code are not kept.
                    dateKD.Clear();
                    ntxtRP.Clear();
                    dateKD.Enabled = ntxtRP.Enabled = false;
                    if (PT.ToString().Substring(0, 3) == "103")
                    {
                        if (cbBookletType.Items.Count != 3)//فقط نسخه ویژه است در حالت عادی به برگه تداوی هم تغییر داده ایم
                            FillBookletTypeBox();
                        cbBookletType.Enabled = true;
                    }
                    else
                    {
                        cbBookletType.Enabled = false;
                    }
                }

                if (PT.ToString().Substring(0, 3) == "104")
                {
                    cb_janbaz.Visible = gb_soldier.Visible = true;
                }
                else
                {
                    cb_janbaz.Visible = gb_soldier.Visible = false;
                }

                // OldPT is updated only after the change has been accepted, so the next comparison
                // uses the last valid code.
                OldPT = PT;
            }
            catch (Exception er)
            {
                Error.SaveToFile(er, "Error 213");
                ParizMessage.ShowOkMessage("خطای شماره 213", ParizMessageIcon.Error, "Error 213");
            }
        }

        /// <summary>
        /// Function-key shortcuts. The add and save handlers are called with null sender and args,
        /// so they must not use them.
        /// </summary>
        private void frmPrescription_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyData)
            {
                case Keys.F2:
                    btnAddService_Click(null, null);
                    break;
                case Keys.F5:
                    btnSave_Click(null, null);
                    break;
                case Keys.F7:
                    tabControl1.SelectedIndex = 0;
                    break;
                case Keys.F8:
                    tabControl1.SelectedIndex = 1;
                    break;
                case Keys.F9:
                    tabControl1.SelectedIndex = 2;
                    break;
                case Keys.F12:
                    // F12 calls Backup.CreateBackup with all three flags set to true.
                    Backup.CreateBackup(true, true, true);
                    break;
                default:
                    break;
            }
        }



        /// <summary>
        /// Printing needs a saved prescription. While PresID is 0 the button does nothing.
        /// </summary>
        private void btn_print_Click(object sender, EventArgs e)
        {
            if (PresID != 0)
            {
                Print_Prescription pp = new Print_Prescription(PresID);
                pp.Print();
            }
        }

        /// <summary>
        /// In nested-window mode, closing this form also closes the service detail windows opened
        /// for the same PresID.
        /// </summary>
        private void frmPrescription_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (MedicalVars.useNestedWindow)
            {
                // Walks the list backwards because each Close removes a form from
                // Application.OpenForms and shifts the indexes after it.
                for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
                {
                    if (Application.OpenForms[i].GetType() == typeof(frmServiceDetail))
                    {
                        frmServiceDetail srv = (frmServiceDetail)Application.OpenForms[i];
                        if (srv.presID == PresID)//فقط خدمت فرم مربوط به نسخه خودش
                            Application.OpenForms[i].Close();
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Any text change, typed or set in code, marks the first name as edited. txtSN_Leave
        /// clears the flag after its own fill.
        /// </summary>
        private void txtFname_TextChanged(object sender, EventArgs e)
        {
            changeFirstName = true;
        }

        private void txtLname_TextChanged(object sender, EventArgs e)
        {
            changeLastName = true;
        }

        private void dateExp_DateChanged(object sender, EventArgs e)
        {
            changeExpDate = true;
        }

        private void dateBirth_Leave(object sender, EventArgs e)
        {
            UpdateAgeBox();
        }

        /// <summary>
        /// Age is the difference between the current Persian year and the birth year only; month
        /// and day are ignored. A birth year of Y-33 gives 33 in year Y. A zero or negative result,
        /// or an invalid date, empties the box.
        /// </summary>
        private void UpdateAgeBox()
        {
            DateTime Now = default(DateTime);
            if (dateBirth.IsPersianDate(out Now))
            {
                PersianCalendar pc = new PersianCalendar();
                int age = pc.GetYear(DateTime.Now) - pc.GetYear(Now);
                if (age > 0)
                {
                    // Text is written only when it differs, which avoids a needless TextChanged
                    // event.
                    if (txtAge.Text != age.ToString())
                        txtAge.Text = age.ToString();
                    return;
                }
            }
            txtAge.Clear();
        }

        /// <summary>
        /// Tabs other than the first show the patient's full name as a heading. When activation is
        /// off, a notice appears on each switch away from tab 0.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblTestVersion.Visible = (tabControl1.SelectedIndex != 0);

            if (tabControl1.SelectedIndex == 0)
            {
                lblSickName.Visible = false;
                lblSickName.Text = "";
            }
            else
            {
                lblSickName.Text = txtFname.Text.Trim() + " " + txtLname.Text.Trim();
                lblSickName.Visible = (lblSickName.Text.Trim() == "") ? false : true;
                if (MedicalVars.activationStatus == false)
                {
                    ParizMessage.ShowOkMessage("در نسخه فعال نشده، پرونده بیمار قابل استفاده نیست!", ParizMessageIcon.Info, "پرونده بیمار");
                }
            }

            // The third tab reloads the patient's other prescriptions each time it is opened, but
            // only when activated.
            if (tabControl1.SelectedIndex == 2 && MedicalVars.activationStatus)
            {
                LoadOtherPrescription();
            }
        }

        /// <summary>
        /// Fills the other-prescriptions grid with every prescription except the current one that
        /// matches the serial under the current insurance code, or matches the 10-character
        /// national code.
        /// </summary>
        private void LoadOtherPrescription()
        {
            try
            {
                gridPrescription.DataSource = null;
                gridOtherServices.Rows.Clear();
                mtxtOtherTotalPrice.Clear();
                mtxtOtherSickPrice.Clear();
                mtxtOtherInsurancePrice.Clear();
                // Nothing is searched without a serial or a full 10-character national code. The
                // grids and totals have already been cleared above.
                if (txtSN.Text.Trim() == "" && dtxtNationalCode._Text.Length != 10)
                    return;

                string wherePre = $" where (id<>{PresID}) ";
                string whereQuery = "";
                if (txtSN.Text.Trim() != "")
                {
                    string snValue = txtSN.Text.Trim().Replace("'", "''");
                    // Opens a parenthesis that is closed at the end. When both keys are present
                    // the condition reads " where (id<>P)  and ((SN='s' and pt=c)  or
                    // (nationalCode='n') ) ".
                    whereQuery += $" and ((SN='{snValue}' and pt={cbInsurance.SelectedValue}) ";
                }
                if (dtxtNationalCode._Text.Length == 10)
                {
                    if (whereQuery == "")
                        whereQuery += " and ( ";
                    else
                        whereQuery += " or ";
                    string nationalCodeValue = dtxtNationalCode._Text.Replace("'", "''");
                    whereQuery += $" (nationalCode = '{nationalCodeValue}') ";
                }
                whereQuery = wherePre + whereQuery;
                if (whereQuery != wherePre)
                    whereQuery += " ) ";

                // PresDate is built from the first six characters of RD as three slash-separated
                // pairs. Rows are sorted newest first by RD and then by id.
                string sql = $@"select Prescription.id, Prescription.NE+' '+Prescription.FY AS SickName, Doctor.PF, Prescription.NN,
                    Mid(Prescription.RD,1,2)+'/'+Mid(Prescription.RD,3,2)+'/'+Mid(Prescription.RD,5,2) AS PresDate 
                    from Prescription LEFT JOIN Doctor ON Prescription.PC = Doctor.PC {whereQuery} order by rd desc,id desc ";
                DataTable table = new DataTable();
                if (!Database.Query(MedicalVars.dataConnectionString, sql, out table))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 223", ParizMessageIcon.Error, "Error 223");
                    return;
                }

                // rowno numbers the rows 1, 2, 3 in the query's sort order, for display.
                table.Columns.Add("rowno", typeof(int));
                int i = 1;
                foreach (DataRow rec in table.Rows)
                {
                    rec["rowno"] = i++;
                }

                gridPrescription.DataSource = table;
            }
            catch (Exception er)
            {
                Error.SaveToFile(er, "Error 225");
                ParizMessage.ShowOkMessage("خطای شماره 225", ParizMessageIcon.Error, "Error 225");
            }
        }

        private void gridPrescription_SelectionChanged(object sender, EventArgs e)
        {
            FillServiceItem();
        }

        /// <summary>
        /// Shows the services of the selected other prescription. With no selection the services
        /// grid is emptied.
        /// </summary>
        private void FillServiceItem()
        {
            try
            {
                if (gridPrescription.SelectedRows.Count < 1)
                {
                    gridOtherServices.DataSource = null;
                    return;
                }
                int pID = (int)gridPrescription.SelectedRows[0].Cells["cl_presid"].Value;
                LoadOtherService(pID);
                // The selection is cleared so no service row looks selected after the load.
                gridOtherServices.ClearSelection();
            }
            catch (Exception er)
            {
                Error.SaveToFile(er, "Error 232");
                ParizMessage.ShowOkMessage("خطای شماره 232", ParizMessageIcon.Error, "Error 232");
            }
        }

        /// <summary>
        /// Loads one prescription's services with group and service names, then fills
        /// gridOtherServices and the three total boxes through Prescription_Service. Returns false
        /// after showing an error if the query or fill fails.
        /// </summary>
        private bool LoadOtherService(int presid)
        {
            string sql;
            try
            {
                sql = $@"SELECT PresDetail.sid, Service.name + ' - ' + ServiceDetail2.sname AS fullname,ServiceDetail2.scode AS  MG, MP, MS, MR
                FROM Service INNER JOIN (ServiceDetail2 INNER JOIN PresDetail ON ServiceDetail2.sid = PresDetail.sid) 
                ON Service.id = ServiceDetail2.gid where PresDetail.id = {presid}";

                System.Data.DataTable dt = null;
                if (!Database.Query(MedicalVars.dataConnectionString, sql, out dt))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 233", ParizMessageIcon.Error, "Error 233");
                    return false;
                }
                
                Prescription_Service psv = new Prescription_Service();
                psv.LoadFromDataTable(dt);
                long total = 0;
                long sick = 0;
                long ins = 0;
                psv.FillDataGrid(gridOtherServices, ref total, ref sick, ref ins);

                mtxtOtherTotalPrice.Value = total;
                mtxtOtherSickPrice.Value = sick;
                mtxtOtherInsurancePrice.Value = ins;
                return true;
            }
            catch (Exception er)
            {
                Error.SaveToFile(er,"Error 234");
                ParizMessage.ShowOkMessage("خطای شماره 234", ParizMessageIcon.Error, "Error 234");
                return false;
            }
        }

        private void btnClearForm_Click(object sender, EventArgs e)
        {
            ClearPrescription();
            tabControl1.SelectedIndex = 0;
            txtSN.Focus();
        }

        private void txtFname_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ("0123456789-/.".IndexOf(e.KeyChar) >= 0)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Redraws the current prescription's services from PS and shows the total, patient share
        /// and insurance share that FillDataGrid returns.
        /// </summary>
        internal void RefreshServiceDetail(bool scrollToBottom = false)
        {
            try
            {

                long total1 = 0;
                long sick1 = 0;
                long ins1 = 0;
                PS.FillDataGrid(gridServices, ref total1, ref sick1, ref ins1);

                mtxtTotalPrice.Value = total1;
                mtxtSickPrice.Value = sick1;
                mtxtInsurancePrice.Value = ins1;
                if (scrollToBottom)
                    gridServices.FirstDisplayedScrollingRowIndex = gridServices.RowCount - 1;
                UpdateDoctorForConfirmVisiblity();
            }
            catch (Exception er)
            {
                Error.SaveToFile(er,"Error 201");
                ParizMessage.ShowOkMessage("خطای شماره 201", ParizMessageIcon.Error, "Error 201");
            }
        }
        /// <summary>
        /// The confirming-doctor box is shown only while PS holds a service that needs confirmation
        /// under the current insurance code.
        /// </summary>
        internal void UpdateDoctorForConfirmVisiblity()
        {
            int pt = 0;
            try
            {
                pt = Convert.ToInt32(cbInsurance.SelectedValue);
            }
            catch { pt = 0; };
            dtxtDoctorForConfirm.Visible = pnlDoctorForConfirm.Visible = PS.ContainConfirmService(pt);
        }

        /// <summary>
        /// Returns the confirming doctor only when the services need one, otherwise "", so a hidden
        /// leftover value is never used. The setter always writes the box.
        /// </summary>
        public string doctorForConfirm
        {
            get
            {
                int pt = 0;
                try
                {
                    pt = Convert.ToInt32(cbInsurance.SelectedValue);
                }
                catch { pt = 0; };
                if (PS.ContainConfirmService(pt))
                    return dtxtDoctorForConfirm._Text.Trim();
                return "";
            }
            set
            {
                dtxtDoctorForConfirm._Text = value;
            }
        }

        /// <summary>
        /// Turns a typed age under 100 into a birth date of 1/1 of the current Persian year minus
        /// the age. The date is rewritten only if the year differs, so a full birth date already in
        /// that year is kept.
        /// </summary>
        private void txtAge_Leave(object sender, EventArgs e)
        {
            int age;
            if (Int32.TryParse(txtAge.Text.Trim(), out age) && age < 100)
            {
                PersianCalendar pc = new PersianCalendar();
                int year = pc.GetYear(DateTime.Today);
                int bYear = year - age;
                if (bYear != dateBirth.Year)
                    dateBirth.SetDate((short)bYear, 1, 1);
            }

        }

        private void datePrescription_Enter(object sender, EventArgs e)
        {
            datePrescription.GotoNextControlOnCompelete = true;
        }

        /// <summary>
        /// Sets the expiry to 12/29 of the current Persian year and then focuses add-service or
        /// save, depending on whether services exist.
        /// </summary>
        private void btnLastPage_Click(object sender, EventArgs e)
        {
            int pt = Convert.ToInt32(cbInsurance.SelectedValue);

            PersianCalendar pc = new PersianCalendar();
            dateExp.SetDate((short)pc.GetYear(DateTime.Today), 12, 29);//تاریخ اعتبار به آخر سال شمسی قرار گیرد
            
            if (PS.ListCount == 0)
                btnAddService.Focus();
            else
                btnSave.Focus();
        }

        /// <summary>
        /// Warns once per visit to the expiry box when the expiry is earlier than the prescription
        /// date, then moves focus on.
        /// </summary>
        private void dateExp_Leave(object sender, EventArgs e)
        {
            // dateExp_Enter sets checkExpDate and it is cleared here, so the warning appears at
            // most once per entry into the box.
            if (checkExpDate)
            {
                DateTime pd = default(DateTime);
                bool pdOK = datePrescription.IsPersianDate(out pd);
                // Both calls write to pd. Only whether each date is valid is used here.
                bool expOK = dateExp.IsPersianDate(out pd);
                if (pdOK && expOK)
                {
                    //در نیرو تامین و سلامت چون کد بیمار مربوط به بازنشسته ها می باشد، کاربر بازنشسته می تواند نسخه مربوط به تاریخ قبل از اعتبار را وارد نماید
                    int pt = 0;
                    try { pt = Convert.ToInt32(cbInsurance.SelectedValue); }
                    catch { pt = 0; };
                    // Equal returning 1 means the prescription date is later than the expiry. Code
                    // 1054 is exempt, as the comment above explains.
                    if (pt != 1054 && datePrescription.Equal(dateExp) == 1)//اگر تاریخ اعتبار از تاریخ نسخه کمتر باشد پیغام بده
                        ParizMessage.ShowOkMessage("تاریخ اعتبار نسخه به پایان رسیده است!", ParizMessageIcon.Exclamation, "ثبت نسخه");
                }
                checkExpDate = false;
            }
            // An empty expiry sends focus to btnLastPage, which can fill the year-end date.
            if (dateExp.IsEmpty())
            {
                btnLastPage.Focus();
                return;
            }
            if (PS.ListCount == 0)
                btnAddService.Focus();
            else
                btnSave.Focus();
        }

        private void dateExp_Enter(object sender, EventArgs e)
        {
            checkExpDate = true;
        }

        /// <summary>
        /// Disposes the designer's component container when disposing, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
