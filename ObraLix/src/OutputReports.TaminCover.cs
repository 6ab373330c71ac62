/*
 * Builds the cover page for one report period and queues it for output. It runs eight scalar
 * queries over Prescription rows whose ND starts with datePattern: four counts and four MI sums,
 * split by paraClinicFlag and CK. It then reads the labels from Cover row ID 1 and builds HTML
 * title, footer and label fragments. These go into a SortedList with the query totals and feed a
 * JalbeLor made from the embedded Cover stream, and that JalbeLor is added to reportList. Any
 * failure sets reportResult false, sets the error fields to "Error 419" and returns false.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Data;
using BralaTix;
using DordeRa;
using System.Windows.Forms;

namespace ObraLix {
	partial class OutputReports {
		private bool SaveTaminCover(DatabaseConnection con, string outputPath) {
			try {
				List<string> sql = new List<string>();
				// Single quotes are doubled so the pattern stays inside the quoted SQL literal; a
				// null datePattern becomes an empty pattern.
				string pattern = (datePattern ?? "").Replace("'", "''");
				sql.Add(string.Format("SELECT Count(*) FROM Prescription WHERE LEFT(ND,4)='{0}' and PT=103 and paraClinicFlag=0 and CK<>2", pattern));
				sql.Add(string.Format("SELECT Count(*) FROM Prescription WHERE LEFT(ND,4)='{0}' and PT=103 and paraClinicFlag<>0 and CK<>2", pattern));
				sql.Add(string.Format("SELECT Count(*) FROM Prescription WHERE LEFT(ND,4)='{0}' and PT=103 and paraClinicFlag=0 and CK=2", pattern));
				sql.Add(string.Format("SELECT Count(*) FROM Prescription WHERE LEFT(ND,4)='{0}' and PT=103 and paraClinicFlag<>0 and CK=2", pattern));

				// The four sums join PresDetail, so each MI value of every detail row is added for
				// the prescriptions that match.
				sql.Add(string.Format("SELECT SUM(MI) FROM Prescription INNER JOIN PresDetail ON Prescription.PID = PresDetail.PID\r\n                    WHERE LEFT(ND,4)='{0}' and PT=103 and paraClinicFlag=0 and CK=1", pattern));
				sql.Add(string.Format("SELECT SUM(MI) FROM Prescription INNER JOIN PresDetail ON Prescription.PID = PresDetail.PID\r\n                    WHERE LEFT(ND,4)='{0}' and PT=103 and paraClinicFlag<>0 and CK=1", pattern));
				sql.Add(string.Format("SELECT SUM(MI) FROM Prescription INNER JOIN PresDetail ON Prescription.PID = PresDetail.PID\r\n                    WHERE LEFT(ND,4)='{0}' and PT=103 and paraClinicFlag=0 and CK=2", pattern));
				sql.Add(string.Format("SELECT SUM(MI) FROM Prescription INNER JOIN PresDetail ON Prescription.PID = PresDetail.PID\r\n                    WHERE LEFT(ND,4)='{0}' and PT=103 and paraClinicFlag<>0 and CK=2", pattern));


				SortedList data = new SortedList();
				// The loop index ties each query to its key: i=0 gives "p1" and i=7 gives "p8", so
				// the order of sql entries fixes what each key holds.
				for(int i = 0; i < 8; i++) {
					object result;
					if(!MedicalVars.DataConnection.ExecuteScalar(con, sql[i], out result)) {
						reportResult = false;
                        errorTitle = "Error 419";
                        errorMessage = "خطای شماره 419";
						return false;
					}
					// An empty set makes SUM return NULL, which is stored as 0 so every p key
					// still holds a long.
					long rec = 0;
					if(result != null && result != DBNull.Value) {
						rec = Convert.ToInt64(result);
					}
					data.Add("p" + (i + 1).ToString(), rec);
				}

				string sql2 = "SELECT * FROM Cover WHERE ID=1";
				DataRow covResult;
				// The Cover row is used directly after this check, so a missing row is left to the
				// catch block below.
				if(!MedicalVars.DataConnection.ExecuteQuery(con, sql2, out covResult)) {
					reportResult = false;
                    errorTitle = "Error 419";
                    errorMessage = "خطای شماره 419";
					return false;
				}
				string centerName = covResult.IsNull("centerName") ? "" : (string)covResult["centerName"];
				string taminDoctorSpecialty = covResult.IsNull("taminDoctorSpecialty") ? "" : (string)covResult["taminDoctorSpecialty"];
				string taminAccNo = covResult.IsNull("tamin_accountNo") ? "" : (string)covResult["tamin_accountNo"];
				string taminBankName = covResult.IsNull("tamin_bankname") ? "" : (string)covResult["tamin_bankname"];
				string taminBranchName = covResult.IsNull("taminBankBranch") ? "" : (string)covResult["taminBankBranch"];
				string cityName = covResult.IsNull("city") ? "" : (string)covResult["city"];
				string stateName = covResult.IsNull("statename") ? "" : (string)covResult["statename"];
				string postalAddress = covResult.IsNull("address") ? "" : (string)covResult["address"];
				string telNumber = covResult.IsNull("tel") ? "" : (string)covResult["tel"];
				string mobileNumber = covResult.IsNull("mobile") ? "" : (string)covResult["mobile"];

				string reportTitle =
                    "<div style=\"line-height:1.4;\"><b>دفتر رسیدگی به اسناد پزشکی استان " + stateName + "</b>" +
                    "<br/><b>فرم تحویل نسخ پزشکان</b><br/>مربوط به ماه  <b>" + DateAdv.PersianMonth(reportMonth) + "  </b>سال  <b>" + reportYear.ToString() + "</b></div>";
				string doctorLbl1 = "";
				string doctorLbl2 = "";
				string doctorLbl3 = "";
				if(MedicalVars.isClinic) {
					// An empty centerName falls back to the customer name.
					doctorLbl1 = "نام مرکز: <b>" + (centerName == "" ? MedicalVars.customerName : centerName) + "</b>";
				}
				else {
					doctorLbl1 = "نام پزشک: <b>" + GlobalTasks.ChangeDoctorName(MedicalVars.customerName) + "</b>";
					// Substring(1) drops the first character of customerID; an empty ID throws
					// here and ends in the catch block.
					doctorLbl2 = "شماره نظام پزشکی: <b>" + MedicalVars.customerID.Substring(1) + "</b>";
					doctorLbl3 = "نوع تخصص: <b>" + taminDoctorSpecialty + "</b>";
				}
				string doctorAcc1 = "بانک: <b>" + taminBankName + "</b>";
				string doctorAcc2 = "شعبه: <b>" + taminBranchName + "</b>";
				string doctorAcc3 = "شماره حساب: <b>" + taminAccNo + "</b>";
				string doctorCity = "نام شهرستان: <b>" + cityName + "</b>";
				string phoneNumber = telNumber;
				// The numbers are joined only when both exist: tel "123" and mobile "456" give
				// "123 - 456", while an empty tel gives just "456".
				if(mobileNumber != "") {
					if(phoneNumber != "")
						phoneNumber += " - ";
					phoneNumber += mobileNumber;
				}
				string reportFooter = "<div style=\"line-height:1.2;\">آدرس: <b>" + postalAddress + "</b><br/>" + "تلفن: <b>" + phoneNumber + "</b></div>";

				// SortedList.Add throws on a duplicate key, so these names must stay distinct from
				// each other and from p1 to p8.
				data.Add("parnak", ReportAdv.GetReportFooter());
				data.Add("title", reportTitle);
				data.Add("footer", reportFooter);
				data.Add("centerName", doctorLbl1);
				data.Add("doctorID", doctorLbl2);
				data.Add("doctorSpecialty", doctorLbl3);
				data.Add("bankName", doctorAcc1);
				data.Add("bankBranch", doctorAcc2);
				data.Add("accountNo", doctorAcc3);
				data.Add("city", doctorCity);

				Stream s = GalviLor.Reports.Tamin.Cover;
				string stiFile = outputPath + @"\cover.pdf";
				JalbeLor report = new JalbeLor(s, data, "جلد گزارش بیمه", stiFile);
				// The entry starts from its default value, and only the type, name and report
				// object are set before it joins reportList.
				GalviLorStruct rep = default(GalviLorStruct);
				rep.Report_Type = GalviLorType.COVER_TAMIN;
				rep.Report_Name = "جلد گزارش بیمه";
				rep.stiReport = report;
				reportList.Add(rep);
				return true;
			}
			catch(Exception ex) {
				// The exception is logged before the same error state as the query failures is
				// set.
				Error.SaveToFile(ex, "Error 419");
				reportResult = false;
                errorTitle = "Error 419";
                errorMessage = "خطای شماره 419";
				return false;
			}
		}
	}
}
