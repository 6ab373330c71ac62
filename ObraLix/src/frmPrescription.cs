/*
 * Handles the prescription-entry form's events: adding visit services, navigating between saved
 * prescriptions and showing a patient's earlier prescriptions. Visit rows are priced from the
 * doctor's own tariff columns or, when the doctor belongs to a visit group, from that group's
 * columns. Each row is added to the shared PS service list, and RefreshServiceDetail then redraws
 * the service grid. Several handlers read state the form keeps elsewhere, such as
 * lstPriceCondition, StaffMedicalPlan_IsActive, checkExpDate and PresID. Focus is moved between
 * fields so that keyboard entry runs in order from expiry date to visit, then save.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using BralaTix;
using DordeRa;

namespace ObraLix
{
    public partial class frmPrescription : ParizForm
    {
        /// <summary>
        /// Adds one visit row priced from the Naft tariff columns. The {1} placeholder is replaced
        /// by "Retired" or an empty string, so retired=true reads columns such as
        /// NaftRetiredVisitTotal and false reads NaftVisitTotal. IIF takes the VisitGroup values
        /// when the join found a group (V.ID not null), else the doctor's own values. The service
        /// id still comes from TaminVisitCode. Returns true only when the row was added; every
        /// failure path returns false, and most show a numbered error first.
        /// </summary>
        bool AddVisitToNaft(int doctorid, bool retired = false)
        {
            try
            {
                String cmd = String.Format(@"SELECT 
	                    IIF(V.ID IS NULL,D.TaminVisitCode,V.TaminVisitCode) AS TaminVisitCode,
	                    IIF(V.ID IS NULL,D.Naft{1}VisitTotal,V.Naft{1}VisitTotal) AS NaftVisitTotal,
	                    IIF(V.ID IS NULL,D.Naft{1}VisitFranshiz,V.Naft{1}VisitFranshiz) AS NaftVisitFranshiz
                    FROM Doctor AS D LEFT JOIN VisitGroup V ON D.VisitGroup = V.ID WHERE D.PC={0}", doctorid,retired?"Retired":"");
                DataRow dr;
                if (!DordeRa.MedicalVars.DataConnection.ExecuteQuery(cmd, out dr))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 221", ParizMessageIcon.Close, "Error 221");
                    return false;
                }
                else
                {
                    // No matching doctor row ends the method quietly, without a message.
                    if (dr == null) return false;
                    int sid = (int)dr["TaminVisitCode"];
                    // A zero code means no visit service has been assigned to this doctor or
                    // group. The message points the user to the tariff settings instead of adding
                    // an unpriced row.
                    if (sid == 0)
                    {
                        ParizMessage.ShowOkMessage("کد ویزیت را برای پزشک فوق انتخاب نمایید!\nتغییر تعرفه -> ویزیت پزشک", ParizMessageIcon.Close, "خطا");
                        return false;
                    }
                    else
                    {
                        // Looks up the service code shown for this sid. A null scalar (no such
                        // service) returns false without a message.
                        cmd = String.Format("select scode from servicedetail2 where sid = {0}", sid);
                        object t;
                        if (!DordeRa.MedicalVars.DataConnection.ExecuteScalar(cmd, out t))
                        {
                            ParizMessage.ShowOkMessage("خطای شماره 222", ParizMessageIcon.Close, "Error 222");
                            return false;
                        }
                        else
                        {
                            if (t == null) return false;
                            Service_Struct srv_st = new Service_Struct();
                            srv_st.sid = sid;
                            srv_st.code = (String)t;
                            srv_st.name = "ویزیت";
                            // Values are unboxed with (int). A column of another numeric type or a
                            // DBNull would throw, and the catch below turns that into error 223.
                            srv_st.price = (int)dr["NaftVisitTotal"];
                            srv_st.sick_price = (int)dr["NaftVisitFranshiz"];
                            // mr is set to 1, so exactly one unit of the visit is added.
                            srv_st.mr = 1;
                            // The insurer pays the remainder. For example, a price of 100000 with
                            // a patient share of 30000 gives an insuranceShare of 70000.
                            srv_st.insuranceShare = srv_st.price - srv_st.sick_price;
                            
                            // The row is added to PS before the grid is refreshed, so
                            // RefreshServiceDetail draws the list including the new visit.
                            PS.AddService(srv_st);
                            RefreshServiceDetail();

                            return true;
                        }
                    }
                }
            }
            catch (Exception ex )
            {
                Error.SaveToFile(ex, "Error 223");
                ParizMessage.ShowOkMessage("خطای شماره 223", ParizMessageIcon.Close, "Error 223");
                return false;
            }
        }
        /// <summary>
        /// Same flow as AddVisitToNaft, but it uses the Tamin visit columns and has no retired
        /// variant. When lstPriceCondition contains TaminSpecial, the patient share is zeroed, so
        /// the insurer is charged the full price.
        /// </summary>
        bool AddVisitToTamin(int doctorid)
        {
            try
            {
                String cmd = String.Format(@"SELECT 
	                    IIF(V.ID IS NULL,D.TaminVisitTotal,V.TaminVisitTotal) AS TaminVisitTotal,
	                    IIF(V.ID IS NULL,D.TaminVisitFranshiz,V.TaminVisitFranshiz) AS TaminVisitFranshiz,
	                    IIF(V.ID IS NULL,D.TaminVisitCode,V.TaminVisitCode) AS TaminVisitCode
                    FROM Doctor AS D LEFT JOIN VisitGroup V ON D.VisitGroup = V.ID WHERE D.PC={0}", doctorid);
                DataRow dr;
                if (!DordeRa.MedicalVars.DataConnection.ExecuteQuery(cmd, out dr))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 221", ParizMessageIcon.Close, "Error 221");
                    return false;
                }
                else
                {
                    if (dr == null) return false;
                    int sid = (int)dr["TaminVisitCode"];
                    if (sid == 0)
                    {
                        ParizMessage.ShowOkMessage("کد ویزیت را برای پزشک فوق انتخاب نمایید!\nتغییر تعرفه -> ویزیت پزشک", ParizMessageIcon.Close, "خطا");
                        return false;
                    }
                    else
                    {
                        cmd = String.Format("select scode from servicedetail2 where sid = {0}", sid);
                        object t;
                        if (!DordeRa.MedicalVars.DataConnection.ExecuteScalar(cmd, out t))
                        {
                            ParizMessage.ShowOkMessage("خطای شماره 222", ParizMessageIcon.Close, "Error 222");
                            return false;
                        }
                        else
                        {
                            if (t == null) return false;
                            Service_Struct srv_st = new Service_Struct();
                            srv_st.sid = sid;
                            srv_st.code = (String)t;
                            srv_st.name = "ویزیت";
                            srv_st.price = (int)dr["TaminVisitTotal"];
                            // With TaminSpecial present and a price of 100000, sick_price is 0 and
                            // insuranceShare is 100000. Otherwise the franchise column sets the
                            // patient's part.
                            if (lstPriceCondition.Contains(EPriceCondition.TaminSpecial))
                            {
                                srv_st.sick_price = 0;
                            }
                            else
                            {
                                srv_st.sick_price = (int)dr["TaminVisitFranshiz"];
                            }
                            srv_st.mr = 1;
                            srv_st.insuranceShare = srv_st.price - srv_st.sick_price;

                            PS.AddService(srv_st);
                            RefreshServiceDetail();

                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 223");
                ParizMessage.ShowOkMessage("خطای شماره 223", ParizMessageIcon.Close, "Error 223");
                return false;
            }
        }

		/// <summary>
		/// Double-clicking a service row opens the detail dialog to edit that service. The grid is
		/// reloaded only when the dialog returns Yes.
		/// </summary>
		private void gridServices_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
                // In staff medical plan mode the services come from that plan, so rows cannot be
                // edited here.
                if (StaffMedicalPlan_IsActive) return;

                // RowIndex is -1 for header clicks, so these are ignored along with an empty grid.
                if (e.RowIndex < 0 || gridServices.Rows.Count < 1) return;

                // Clicks on the delete column are skipped here, so a double-click there does not
                // open the editor.
                if (e.ColumnIndex != this.clDelete.Index)
                {
                    // The cast throws when no doctor is selected (a null SelectedValue), and the
                    // catch turns that into a prompt.
                    int pt = 0; try { pt = (int)cbDoctorName.SelectedValue; }
                    catch { ParizMessage.ShowOkMessage("ابتدا پزشک مربوط به نسخه را انتخاب نمایید!", ParizMessageIcon.Close, "افزودن خدمت"); cbDoctorName.Focus(); return; }

                    DateTime prsdat; if (!datePrescription.IsPersianDate(out prsdat)) { ParizMessage.ShowOkMessage("تاریخ نسخه را به صورت صحیح وارد نمایید!", ParizMessageIcon.Close, "تاریخ نسخه"); datePrescription.Focus(); return; }

                    // The dialog receives the insurance, doctor, shared list PS, price conditions,
                    // date and the cl_ID of the first selected row, so it edits that entry in
                    // place.
                    var dr = (new frmServiceDetail((int)cbInsurance.SelectedValue, pt, PS, lstPriceCondition, this.PrescriptionDate, (int)gridServices.SelectedRows[0].Cells["cl_ID"].Value)).ShowDialog();
                    if (dr == DialogResult.Yes)
                    {
                        RefreshServiceDetail();
                    }
                }
               
			}
			catch (Exception ex)
			{
				Error.SaveToFile(ex, "Error 225");
				ParizMessage.ShowOkMessage("خطای شماره 225", ParizMessageIcon.Close, "Error 225");
			}
		}
		/// <summary>
		/// Form-level shortcuts. F2 to F4 act only outside optometry mode and only while their
		/// button is enabled, matching what a mouse click allows. F6 requires the staff-plan button
		/// to be visible, F7 to F9 switch tabs, and F12 starts a backup.
		/// </summary>
		private void frmPrescription_KeyDown(object sender, KeyEventArgs e)
		{
		    switch (e.KeyData)
		    {
		        case Keys.F2: if (!DordeRa.MedicalVars.optometry && btnAddService.Enabled) btnAddService_Click(EventArgs.Empty, EventArgs.Empty); break;
		        case Keys.F3: if (!DordeRa.MedicalVars.optometry && btnAddVisit.Enabled) btnAddVisit_Click(EventArgs.Empty, EventArgs.Empty); break;
		        case Keys.F4: if (!DordeRa.MedicalVars.optometry && btnUsefulService.Enabled) btnUsefulService_Click(EventArgs.Empty, EventArgs.Empty); break;
		        case Keys.F5: btnSave_Click(EventArgs.Empty, EventArgs.Empty); break;
                case Keys.F6: if (btnStaffMedicalPlan.Visible) btnStaffMedicalPlan_Click(EventArgs.Empty, EventArgs.Empty); break; ;

                case Keys.F7: tabControl1.SelectedIndex = 0; break;
		        case Keys.F8: tabControl1.SelectedIndex = 1; break;
		        case Keys.F9: tabControl1.SelectedIndex = 2; break;
		        case Keys.F12:
		            Backup.CreateBackup(true, true, true);
		            break;
		        default:
		            break;
		    }

		}
		

		private void txtSN_Enter(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Runs the expiry check only once per visit to the field, because dateExp_Enter sets
		/// checkExpDate and this handler clears it. Leaving the field again without re-entering
		/// does not repeat the warning.
		/// </summary>
		private void dateExp_Leave(object sender, EventArgs e)
		{
			if (checkExpDate)
			{
				DateTime date1, date2;
				var check1 = this.datePrescription.IsPersianDate(out date1);
				var check2 = this.dateExp.IsPersianDate(out date2);
				if (check1 && check2)
				{
					// A missing or non-numeric insurance selection becomes 0, so the expiry
					// warning still applies.
					int t_ = 0; try { t_ = Convert.ToInt32(cbInsurance.SelectedValue); } catch { t_ = 0; }
                        // For insurance value 1054 the expiry warning is skipped entirely.
                        if (t_ != 1054)     //سلامت
                    if (this.datePrescription.Equal(this.dateExp) == 1)
					{
						ParizMessage.ShowOkMessage("تاریخ اعتبار نسخه به پایان رسیده است!", ParizMessageIcon.Warning, "ثبت نسخه");
					}
				}
				checkExpDate = false;
			}

			// An empty expiry date sends focus to the button that fills it with a default.
			if (dateExp.IsEmpty()) { btnLastPage.Focus();return; }

            int cbinsurancevalue = Convert.ToInt32(cbInsurance.SelectedValue);

            // For insurance 1054, unless the parameter disables it, focus goes to dateKD next.
            // Otherwise focus goes to the visit button for an empty list, or to Save.
            if (cbinsurancevalue == 1054 && !Parameters.DisableSalamatFamilyDoctorVisit)
            {
                dateKD.Focus();
            }
            else if (this.PS.ListCount == 0)
				btnAddVisit.Focus();
			else
				btnSave.Focus();
		}
		private void dateExp_Enter(object sender, EventArgs e)
		{
			checkExpDate = true;
		}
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

		/// <summary>
		/// lblTestVersion shows on every tab except the first. The patient's name label appears on
		/// the other tabs and stays hidden when both name boxes are blank.
		/// </summary>
		private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.lblTestVersion.Visible = (tabControl1.SelectedIndex != 0);
			if (tabControl1.SelectedIndex == 0)
			{
				this.lblSickName.Visible = false;
				this.lblSickName.Text = "";
			}
			else
			{
				lblSickName.Text = this.txtFname.Text.Trim() + " " + txtLname.Text.Trim();
				lblSickName.Visible = (lblSickName.Text.Trim() == "" ? false : true);
				if (!DordeRa.MedicalVars.activationStatus)
					ParizMessage.ShowOkMessage("در نسخه فعال نشده، پرونده بیمار قابل استفاده نیست!", ParizMessageIcon.Information, "پرونده بیمار");
			}

			// The patient's other prescriptions are loaded only on the third tab, and only when
			// activation is on.
			if ((tabControl1.SelectedIndex == 2) && DordeRa.MedicalVars.activationStatus)
				LoadOtherPrescription();
		}

		/// <summary>
		/// Lists the patient's other saved prescriptions, excluding the one being edited (pid
		/// differs from PresID). Rows match by serial number and insurance, or by a 10-character
		/// national code, newest first.
		/// </summary>
		private void LoadOtherPrescription()
		{
			try
			{
				this.gridPrescription.DataSource = null;
				this.gridOtherServices.Rows.Clear();

				this.mtxtOtherTotalPrice.Clear();
				this.mtxtOtherSickPrice.Clear();
				this.mtxtOtherInsurancePrice.Clear();

				// Without a serial number or a full 10-character national code there is nothing to
				// match, so the cleared grids stay empty.
				if ((txtSN.Text.Trim() == "") && (dtxtNationalCode._Text.Length != 10)) return;

				var sql_str = String.Format(" where (pid<>{0}) ", PresID);
				var sql_adddition = "";


                var cbinsurancevalue = Convert.ToInt32(cbInsurance.SelectedValue);
				if (txtSN.Text.Trim() != "")
				{
                    // For insurance 103, only the first 10 characters of the serial number are
                    // compared. Both the typed value and stored SN are cut to 10 characters, so
                    // longer variants with the same prefix still match.
                    if (cbinsurancevalue == 103)    //پارس
                    {
                        var _str6 = txtSN.Text.Trim();
                        if (_str6.Length > 10) _str6 = _str6.Substring(0, 10);
                        // Doubling single quotes keeps the typed text inside the SQL string
                        // literal.
                        sql_adddition = sql_adddition + String.Format(" and ((PT=103 and Len(SN)>=10 and LEFT(SN, 10)='{0}') ", _str6.Replace("'", "''"));
                    }
                    else
                        sql_adddition = sql_adddition + String.Format(" and ((SN='{0}' and pt={1}) ", txtSN.Text.Trim().Replace("'", "''"),cbinsurancevalue);
				}


				if (dtxtNationalCode._Text.Length == 10)
				{
					if (sql_adddition == "") sql_adddition += " and ( "; else sql_adddition += " or ";
					sql_adddition += String.Format(" (nationalCode = '{0}') ", dtxtNationalCode._Text.Replace("'", "''"));
				}
				sql_adddition += " ) ";
				var cmd = @"select Prescription.pid, Prescription.fname+' '+Prescription.lname AS SickName, Doctor.PF, Prescription.NN,
                    Prescription.RD AS PresDate 
                    from Prescription LEFT JOIN Doctor ON Prescription.PC = Doctor.PC " + sql_str + sql_adddition + " order by rd desc,pid desc ";
				DataTable dt = new DataTable();
				bool success = DordeRa.MedicalVars.DataConnection.ExecuteQuery(cmd,out dt);
				if (!success)
				{
					ParizMessage.ShowOkMessage("خطای شماره 223", ParizMessageIcon.Close, "Error 223");
					return;
				}
				// Add row numbers
				dt.Columns.Add("rowno",typeof(int));
				// Row numbers start at 1 and follow the query order, so row 1 is the most recent
				// prescription.
				int i = 1;
				foreach (DataRow item in dt.Rows)
				{
					item["rowno"] = i++;
					var _str = item["PresDate"].ToString();
					// Reformats the first six characters of RD as pairs split by slashes. For
					// example, "021107" becomes "02/11/07". A value shorter than six characters
					// throws, which the catch reports as error 225.
					item["PresDate"] = String.Format("{0}/{1}/{2}",_str.Substring(0,2),_str.Substring(2,2),_str.Substring(4,2));
				}

				this.gridPrescription.DataSource = dt;
			}
			catch (Exception ex)
			{
				Error.SaveToFile(ex, "Error 225");
				ParizMessage.ShowOkMessage("خطای شماره 225", ParizMessageIcon.Close, "Error 225");
			}
		}
		private void dateBirth_Leave(object sender, EventArgs e)
		{
			this.UpdateAgeBox();
		}
		/// <summary>
		/// Computes the age as the Persian-calendar year of today minus the birth year, ignoring
		/// month and day. A birth date 30 Persian years back gives 30. An invalid date, or an age
		/// of 0 or below, clears the box.
		/// </summary>
		private void UpdateAgeBox()
		{
            DateTime db;
			if (this.dateBirth.IsPersianDate(out db))
			{
                var pc = new System.Globalization.PersianCalendar();
                var age_ = pc.GetYear(DateTime.Now) - pc.GetYear(db);
				if (age_>0)
				{
					// The text is written only when it differs, so TextChanged-style handlers on
					// txtAge are not triggered needlessly.
					if (this.txtAge.Text != age_.ToString())
						this.txtAge.Text = age_.ToString();
					return;
				}
			}
			this.txtAge.Clear();
		}

		private void gridPrescription_SelectionChanged(object sender, EventArgs e)
		{
			this.FillServiceItem();
		}

		/// <summary>
		/// Shows the services of the prescription selected in the history grid. With no selection,
		/// the detail grid is unbound.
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
				int presid = (int)gridPrescription.SelectedRows[0].Cells["cl_presid"].Value;
				LoadOtherService(presid);
				gridOtherServices.ClearSelection();
			}
			catch (Exception ex)
			{
				Error.SaveToFile(ex, "Error 232");
				ParizMessage.ShowOkMessage("خطای شماره 232", ParizMessageIcon.Close, "Error 232");
			}
		}

		/// <summary>
		/// Loads one stored prescription's services and shows them in the second grid with their
		/// three totals. Totals start at 0 and are accumulated by FillDataGrid through the ref
		/// arguments. Returns false after showing an error.
		/// </summary>
		private bool LoadOtherService(int presid)
		{
			try
			{
				var sql = String.Format(@"SELECT PresDetail.sid, Service.gname + ' - ' + ServiceDetail2.sname AS fullname,ServiceDetail2.scode AS  MG, MP, MS, MR, CalcPercent
                FROM Service INNER JOIN (ServiceDetail2 INNER JOIN PresDetail ON ServiceDetail2.sid = PresDetail.sid) 
                ON Service.gid = ServiceDetail2.gid where PresDetail.pid = {0}", presid);
				DataTable dt;
				bool success =DordeRa.MedicalVars.DataConnection.ExecuteQuery(sql,out dt);
				if (!success)
				{
					ParizMessage.ShowOkMessage("خطای شماره 233", ParizMessageIcon.Close, "Error 233");
					return false;
				}

				var ps = new Prescription_Service();
				ps.LoadFromDataTable(dt);
				long total_ = 0, sick_ = 0, ins_ = 0;
				ps.FillDataGrid(this.gridOtherServices, ref total_, ref sick_, ref ins_);

				this.mtxtOtherTotalPrice.Value = total_;
				this.mtxtOtherSickPrice.Value = sick_;
				this.mtxtOtherInsurancePrice.Value = ins_;
				return true;
			}
			catch (Exception ex)
			{
				Error.SaveToFile(ex, "Error 234");
				ParizMessage.ShowOkMessage("خطای شماره 234", ParizMessageIcon.Close, "Error 234");
				return false;
			}
		}

		/// <summary>
		/// Resets the form, then returns to the first tab with the cursor in the serial number box,
		/// ready for a new entry.
		/// </summary>
		private void btnClearForm_Click(object sender, EventArgs e)
		{
			ClearPrescription();
			tabControl1.SelectedIndex = 0;
			this.txtSN.Focus();
		}

		/// <summary>
		/// Blocks digits and the characters - / . in the first-name box. Other characters pass
		/// through.
		/// </summary>
		private void txtFname_KeyPress(object sender, KeyPressEventArgs e)
		{
			if ("0123456789-/.".IndexOf(e.KeyChar) >= 0) e.Handled = true;
		}

		private void panel3_Paint(object sender, PaintEventArgs e)
		{

		}

		/// <summary>
		/// Loads the doctor's preset services into PS for the chosen insurance and date. The
		/// Visible check matters because F4 only checks Enabled, while staff-plan mode hides this
		/// button. Insurance, doctor and a valid date must be chosen before anything is loaded.
		/// </summary>
		private void btnUsefulService_Click(object sender, EventArgs e)
		{
			try
			{
                if (!btnUsefulService.Visible) return;

                int pt = 0; try { pt = (int)cbInsurance.SelectedValue; }
                catch { ParizMessage.ShowOkMessage("نوع بیمه را انتخاب نمایید!", ParizMessageIcon.Information, "ورود نسخ"); cbInsurance.Focus(); return; }
                int doc_pt = 0; try { doc_pt = (int)cbDoctorName.SelectedValue; }
                catch { ParizMessage.ShowOkMessage("پزشک مربوط به نسخه را انتخاب نمایید!", ParizMessageIcon.Information, "ورود نسخ"); cbDoctorName.Focus(); return; }
                DateTime prsdat; if (!datePrescription.IsPersianDate(out prsdat)) { ParizMessage.ShowOkMessage("تاریخ نسخه را به صورت صحیح وارد نمایید!", ParizMessageIcon.Close, "تاریخ نسخه"); datePrescription.Focus(); return; }

                if (UsefulService.LoadUsefulService(pt, doc_pt, PS, lstPriceCondition, this.PrescriptionDate))
				{
					RefreshServiceDetail();
					this.btnSave.Focus();
				}
			}
			catch (Exception ex)
			{
				Error.SaveToFile(ex, "Error 205");
				ParizMessage.ShowOkMessage("خطای شماره 205", ParizMessageIcon.Close, "Error 205");
			}
		}
		
		/// <summary>
		/// Same focus routing as at the end of dateExp_Leave: the visit button when no services
		/// exist, otherwise Save.
		/// </summary>
		private void dateKD_Leave(object sender, EventArgs e)
		{
			if (this.PS.ListCount == 0)
				btnAddVisit.Focus();
			else
				btnSave.Focus();
		}

        /// <summary>
        /// Fills the expiry date with a default. For insurance 104 with
        /// NirooSetPresDateForLastPresc set, it copies the prescription date, provided that date is
        /// valid. Otherwise it uses month 12, day 29 of the current Persian year.
        /// </summary>
        private void btnLastPage_Click(object sender, EventArgs e)
        {
            var cbinsurancevalue = Convert.ToInt32(cbInsurance.SelectedValue);
            if (cbinsurancevalue == 104 && Parameters.NirooSetPresDateForLastPresc)     //نیرو
            {
                DateTime date;
                if (datePrescription.IsPersianDate(out date))
                {
                    dateExp.SetDate(date);
                }
            }
            else
            {
                System.Globalization.PersianCalendar pc = new System.Globalization.PersianCalendar();
                this.dateExp.SetDate(((short)pc.GetYear(DateTime.Today)), 12, 29);
            }
            if (cbinsurancevalue == 1054 && !Parameters.DisableSalamatFamilyDoctorVisit)
                this.dateKD.Focus();
            else
            {
                if (this.PS.ListCount == 0)
                    btnAddVisit.Focus();
                else
                    btnSave.Focus();
            }
        }

        private void chkDateLock_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// In dual mode the three add buttons are disabled together, so services cannot be added by
        /// click or by F2 to F4, and focus jumps to Save.
        /// </summary>
        private void chkDual_CheckedChanged(object sender, EventArgs e)
        {
            this.btnAddService.Enabled = this.btnAddVisit.Enabled = this.btnUsefulService.Enabled = !this.chkDual.Checked;
            if (this.chkDual.Checked) btnSave.Focus();
        }

        private void cb_refer_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Adds the staff medical plan's services for the selected doctor and prescription date. F6
        /// reaches this even without a click, so the active flag is rechecked first.
        /// </summary>
        private void btnStaffMedicalPlan_Click(object sender, EventArgs e)
        {
            if (!StaffMedicalPlan_IsActive) return;

                int pt = 0; try { pt = (int)cbDoctorName.SelectedValue; }
                catch { ParizMessage.ShowOkMessage("ابتدا پزشک مربوط به نسخه را انتخاب نمایید!", ParizMessageIcon.Close, "افزودن خدمت"); cbDoctorName.Focus(); return; }

                DateTime prsdat; if (!datePrescription.IsPersianDate(out prsdat)) { ParizMessage.ShowOkMessage("تاریخ نسخه را به صورت صحیح وارد نمایید!", ParizMessageIcon.Close, "تاریخ نسخه"); datePrescription.Focus(); return; }

                if (StaffMedicalPlan.LoadService(PS, pt, PrescriptionDate))
                {
                    RefreshServiceDetail();
                    this.btnSave.Focus();
                }
        }

        /// <summary>
        /// Turning the plan on forces insurance 104 and locks it. It also replaces the normal add
        /// buttons with the plan button and disables this checkbox, so a user cannot switch the
        /// mode back. The else branch runs only when Checked is cleared from code.
        /// </summary>
        private void chkStaffMedicalPlan_CheckedChanged(object sender, EventArgs e)
        {
            StaffMedicalPlan_IsActive = chkStaffMedicalPlan.Checked;
            if (chkStaffMedicalPlan.Checked)
            {
                cbInsurance.SelectedValue = 104;
                cbInsurance.Enabled = false;
                this.btnAddService.Visible = this.btnAddVisit.Visible = this.btnUsefulService.Visible = false;
                this.btnStaffMedicalPlan.Visible = true;
                chkStaffMedicalPlan.Enabled = false;
            }
            else
            {
                cbInsurance.Enabled = true;
                this.btnAddService.Visible = this.btnAddVisit.Visible = this.btnUsefulService.Visible = true;
                this.btnStaffMedicalPlan.Visible = false;
            }
        }

        /// <summary>
        /// Back-fills the birth date from a typed age, using Persian year minus age with month and
        /// day set to 1. An age of 45 gives a year 45 before the current one. Non-numeric input or
        /// ages of 100 and over leave the date alone, and an unchanged year is not reset.
        /// </summary>
        private void txtAge_Leave(object sender, EventArgs e)
        {
            int age_ = 0;
            if (int.TryParse(txtAge.Text.Trim(), out age_))
            {
                if (age_ < 100)
                {
                    var pc=new System.Globalization.PersianCalendar();
                    var bd = pc.GetYear(DateTime.Today) - age_;
                    if (bd != this.dateBirth.Year) this.dateBirth.SetDate(((short)bd), 1, 1);
                }
            }
        }

        /// <summary>
        /// Outside optometry mode, the option cannot change once services are listed.
        /// </summary>
        private void cb_janbaz_CheckedChanged(object sender, EventArgs e)
        {
            // In optometry mode the optometry service always stays, and the box reprices it.
            if (DordeRa.MedicalVars.optometry) { if (PS.UpdateOptometryService(cb_janbaz.Checked)) RefreshServiceDetail(); return; }
            if (this.gridServices.Rows.Count > 0)
            {
                ParizMessage.ShowOkMessage("با توجه به ثبت اقدام، امکان تغییر این گزینه وجود ندارد. ابتدا اقدامات ثبت شده را حذف نمایید", ParizMessageIcon.Information, "جانباز");
                // The handler is detached while the box is flipped back. Otherwise the revert
                // would re-enter this method, show the message again and flip the box once more.
                cb_janbaz.CheckedChanged -= cb_janbaz_CheckedChanged;
                cb_janbaz.Checked = !cb_janbaz.Checked;
                cb_janbaz.CheckedChanged += cb_janbaz_CheckedChanged;

            }
        }

        private void datePrescription_Enter(object sender, EventArgs e)
        {
            datePrescription.GotoNextControlOnCompelete = true;
        }

        /// <summary>
        /// Moves to the previous saved prescription: the largest pid below the current one, or the
        /// overall largest when PresID is 0 (a new prescription). The id is passed out through
        /// ResultPresID, and setting DialogResult to Retry closes the modal form so the caller can
        /// reopen it on that record. MAX on no rows yields NULL, so nothing happens at the first
        /// record.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            var cmd = String.Format("select max(pid) from prescription {0}",PresID==0?"":String.Format(" where pid<{0}",PresID));
            DataTable dt = new DataTable();
            bool success = DordeRa.MedicalVars.DataConnection.ExecuteQuery(cmd, out dt);
            if (!success)
            {
                ParizMessage.ShowOkMessage("خطای شماره 223", ParizMessageIcon.Close, "Error 223");
                return;
            }
            if (dt.Rows.Count == 1)
            {
                DataRow dr = dt.Rows[0];
                if (!dr.IsNull(0))
                {
                    ResultPresID = Convert.ToInt32(dr[0]);
                    DialogResult = DialogResult.Retry;
                }
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // A new prescription (PresID 0) has no successor, so navigation forward is skipped.
            if (PresID == 0) return;
            // The smallest pid above the current one is the next record. A NULL result at the last
            // record leaves the form open.
            var cmd = String.Format("select min(pid) from prescription where pid>{0}", PresID);
            DataTable dt = new DataTable();
            bool success = DordeRa.MedicalVars.DataConnection.ExecuteQuery(cmd, out dt);
            if (!success)
            {
                ParizMessage.ShowOkMessage("خطای شماره 223", ParizMessageIcon.Close, "Error 223");
                return;
            }
            if (dt.Rows.Count == 1)
            {
                DataRow dr = dt.Rows[0];
                if (!dr.IsNull(0))
                {
                    ResultPresID = Convert.ToInt32(dr[0]);
                    DialogResult = DialogResult.Retry;
                }
            }
        }

        /// <summary>
        /// Releases the designer-created components before the base form disposes itself. The null
        /// check covers forms that have no such components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
