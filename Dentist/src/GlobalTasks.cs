/*
 * Static helpers for a prescription program that query the Prescription, InsuranceDetail and
 * advancedPrice tables, prepare the center's customer and sender names, refresh open forms, and
 * format text for display. Each database helper reports failure through a numbered error box and a
 * neutral return value (false or 0), so callers cannot tell a failed query from a negative answer.
 * Insurance types of 1050 and above are grouped together by the counting and duplicate checks.
 * LoadCenterData should run before code that reads the MedicalVars customer fields.
 */
using BralaTix;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DordeRa;
using System.Drawing;

namespace Dentist
{
    class GlobalTasks
    {
        internal static bool GetSalamtFileName(int insuranceBoxIndex, out string fileName, out string insuranceBoxName)
        {
            fileName = insuranceBoxName = "";
            // The record ID is 1050 plus the box index, so index 3 reads row 1054.
            string query = string.Format("select bname, FileName From InsuranceDetail WHERE ID={0}", 1050 + insuranceBoxIndex);
            DataRow drSelect;
            if (!MedicalVars.DataConnection.ExecuteQuery(query, out drSelect))
            {
                ParizMessage.ShowOkMessage("خطای شماره 532" , ParizMessageIcon.Error, "Error 532");
                return false;
            }

            fileName = drSelect["FileName"].ToString();
            // The fixed prefix is removed from the stored box name, so only the box's own label is
            // returned.
            insuranceBoxName = drSelect["bname"].ToString().Replace("سلامت - ", "");
            return true;
        }


        /// <summary>
        /// Converts numeric year and month to the two-character strings the string overload
        /// expects: month 7 becomes "07", and the year is reduced by DateAdv to two digits.
        /// </summary>
        internal static bool GetListCount(int insuranceType, int year, int month, out int sickCount) {
            int yearDim2 = DateAdv.GetYear(year, DateAdv.YearFormat.Digit2);
            string monthDim2 = month.ToString("D2");
            return GlobalTasks.GetListCount(insuranceType, yearDim2.ToString("D2"), monthDim2, out sickCount);
        }
        internal static bool GetListCount(int insuranceType, string year, string month, out int sickCount)
        {
            sickCount = 0;
            try
            {
                // Two year digits plus two month digits give four characters, matched against the
                // first four characters of RD through Mid, which is 1-based.
                string yearMonth = year + month;
                string hct_where = "";
                // Types below 1050 match exactly; 1050 and above are grouped into a single filter
                // on PT greater than 1050.
                if (insuranceType < 1050)
                {
                    hct_where = string.Format("PT={0}", insuranceType);
                }
                else
                {
                    hct_where = "PT>1050";
                }
                string query = string.Format("Select Count(*) from Prescription where ({0}) and (Mid(Prescription.RD,1,4)='{1}')", hct_where, EscapeSql(yearMonth));
                object objCount;
                if(!BralaTix.Database.ExecuteScalar(MedicalVars.dataConnectionString, query, out objCount))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 112" , ParizMessageIcon.Error, "Error 112");
                    return false;
                }

                // On success sickCount holds the count; on any failure it stays 0 and the method
                // returns false.
                sickCount = Convert.ToInt32(objCount);
                return true;
            }
            catch(Exception ex)
            {
                ex.SaveToFile("Error 113");
                ParizMessage.ShowOkMessage("خطای شماره 113", ParizMessageIcon.Error, "Error 113");
                return false;
            }
        }

        /// <summary>
        /// Returns true only when another prescription matches SN, NN, ND, the doctor and the
        /// insurance group. A query failure or exception also returns false, so it reads as no
        /// duplicate. pres_id is excluded by ID so an edited record does not match itself.
        /// </summary>
        internal static bool IsDuplicatePres(string SN, int NN , string ND, int PT , int doctorID , int pres_id = 0)
        {
            try
            {
                string hct_where = "";
                if (PT < 1050)
                {
                    hct_where = string.Format("PT={0}", PT);
                }
                else
                {
                    hct_where = "PT>1050";
                }

                // SN and ND go into LIKE patterns after quote doubling; the numeric arguments are
                // formatted straight into the text.
                string query = string.Format(@"SELECT COUNT(*) FROM Prescription 
                    WHERE SN LIKE '{0}' AND NN={1} AND ND LIKE '{2}' AND {3} AND ID<>{4} AND PC={5}", EscapeSql(SN), NN, EscapeSql(ND), hct_where, pres_id, doctorID);
                object objCount;
                if(!BralaTix.Database.ExecuteScalar(MedicalVars.dataConnectionString, query, out objCount))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 114" , ParizMessageIcon.Error, "Error 114");
                    return false;
                }

                if(Convert.ToInt32(objCount) > 0)
                    return true;
                return false;
            }
            catch(Exception ex)
            {
                ex.SaveToFile("Error 115");
                ParizMessage.ShowOkMessage("خطای شماره 115", ParizMessageIcon.Error, "Error 115");
                return false;
            }
        }
        /// <summary>
        /// Same test as IsDuplicatePres but without the NN condition, with the doctor passed as PC
        /// and the excluded ID required.
        /// </summary>
        internal static bool CheckDuplicatePres(string SN, string ND, int PT, int PC, int pres_id)
        {
            try
            {
                string hct_where = "";
                if (PT < 1050)
                {
                    hct_where = string.Format("PT={0}", PT);
                }
                else
                {
                    hct_where = "PT>1050";
                }

                string query = string.Format(@"SELECT COUNT(*) FROM Prescription 
                    WHERE SN LIKE '{0}' AND PC={1} AND ND LIKE '{2}' AND {3} AND ID<>{4}", EscapeSql(SN), PC, EscapeSql(ND), hct_where, pres_id);
                object objCount;
                if (!BralaTix.Database.ExecuteScalar(MedicalVars.dataConnectionString, query, out objCount))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 114", ParizMessageIcon.Error, "Error 114");
                    return false;
                }

                if (Convert.ToInt32(objCount) > 0)
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                ex.SaveToFile("Error 115");
                ParizMessage.ShowOkMessage("خطای شماره 115", ParizMessageIcon.Error, "Error 115");
                return false;
            }
        }

        /// <summary>
        /// Doubles single quotes so a value stays inside its SQL literal, for example a'b becomes
        /// a''b. Null is returned as null, which string.Format writes as empty text.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Counts how many of three title letters sit at positions 0, 2 and 3; the length check
        /// keeps those indexes in range. With fewer than two matches the title word is prepended,
        /// so any name shorter than four characters always gets it.
        /// </summary>
        internal static string ChangeDoctorName(string doctor_name)
        {
            string new_name = doctor_name;
            int count_oftype = 0;
            if (doctor_name.Length >= 4)
            {
                count_oftype += doctor_name[0].ToString() == "د" ? 1 : 0;
                count_oftype += doctor_name[2].ToString() == "ت" ? 1 : 0;
                count_oftype += doctor_name[3].ToString() == "ر" ? 1 : 0;
            }

            if (count_oftype < 2)
                new_name = "دکتر " + doctor_name;

            return new_name;
        }

        internal static bool LoadCenterData()
        {
            // Runs outside the try block, so an exception here reaches the caller instead of error
            // 117.
            Parameters.ReloadSystemParameters();
            try
            {
                MedicalVars.isClinic = false;
                if (CenterInf.customerType == CenterInf.CenterType.Clinic)
                    MedicalVars.isClinic = true;
                MedicalVars.customerName = CenterInf.customerName;
                
                // Only non-clinic customers get the title prefix; a clinic name is used as stored.
                if (!MedicalVars.isClinic)
                    MedicalVars.customerName = ChangeDoctorName(MedicalVars.customerName);
                MedicalVars.customerID = CenterInf.customerCode;
                // For example, code 12 with name X gives "Teltazo -- 12 -- X".
                MedicalVars.senderName = "Teltazo -- "+ MedicalVars.customerID + " -- " +
                                         MedicalVars.customerName;
                
                // A contract load failure returns false here without a message of its own.
                if (!ContractInf.LoadContracts())
                    return false;

                return true;
            }
            catch (Exception ex)
            {
                ex.SaveToFile("Error 117");
                ParizMessage.ShowOkMessage("خطای شماره 117", ParizMessageIcon.Error, "Error 117");
                return false;
            }
        }
        /// <summary>
        /// Types are compared exactly, so forms derived from frmSearch are not refreshed. The same
        /// pattern is used by the three methods below.
        /// </summary>
        internal static void RefreshSearchData()
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.GetType() == typeof(frmSearch))
                {
                    ((frmSearch)form).RefreshData();
                }
            }
        }

        internal static void RefreshDoctorListData()
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.GetType() == typeof(frmDoctorsList))
                {
                    ((frmDoctorsList)form).RefreshData();
                }
            }
        }

        internal static void RefreshServiceListData()
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.GetType() == typeof(frmServiceList))
                {
                    ((frmServiceList)form).RefreshData();
                }
            }
        }
        /// <summary>
        /// Looks for frmServiceList, the same form as RefreshServiceListData, but calls its
        /// advanced-price refresh.
        /// </summary>
        internal static void RefreshAdvPriceData()
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.GetType() == typeof(frmServiceList))
                {
                    ((frmServiceList)form).RefreshAdvPriceData();
                }
            }
        }
        /// <summary>
        /// Wraps the text in a div, turns each line break into a br tag, then wraps every
        /// occurrence of the letters A to E in an Arial tag. Because A is handled first, the
        /// inserted word Arial holds none of the later letters, so no tag is wrapped twice.
        /// </summary>
        internal static string ConvertLatinFonts(string service_list)
        {
            string data = "<div>" + service_list + "</div>";
            data = data.Replace(Environment.NewLine, "<br/>");
            string str_Font = "ABCDE";
            for (int i = 0; i < str_Font.Length; i++)
            {
                if (data.Contains(str_Font[i].ToString()))
                {
                    data = data.Replace(str_Font[i].ToString(),
                        "<font-face=\"Arial\">" + str_Font[i] + "</font-face>");
                }
            }
            return data;
        }
        /// <summary>
        /// Returns the stored increment for a service, doctor and insurance combination. A missing
        /// row (null), a failed query and an exception all give 0, the last two after an error box.
        /// </summary>
        internal static int GetIncrementPercent(int gid, int doctorID,int insuranceID)
        {
            try
            {
                string query = string.Format(@"select incrementPercent from advancedPrice 
                where serviceCode={0} and doctorCode={1} and insuranceCode={2}", gid, doctorID,insuranceID);
                object objReturnID;
                if(!BralaTix.Database.ExecuteScalar(MedicalVars.dataConnectionString, query, out objReturnID))

                {
                    ParizMessage.ShowOkMessage("خطای شماره 399" , ParizMessageIcon.Error, "Error 399");
                    return 0;
                }

                if (objReturnID == null)
                    return 0;
                return Convert.ToInt32(objReturnID);
            }
            catch (Exception ex)
            {
                ex.SaveToFile("Error 400");
                ParizMessage.ShowOkMessage("خطای شماره 400" , ParizMessageIcon.Error, "Error 400");
                return 0;
            }
        }

        /// <summary>
        /// Accepts only ASCII digits after trimming, with no sign, separator or decimal point: " 42
        /// " is true, "-1" and whitespace-only input are false.
        /// </summary>
        internal static bool IsNumber(string str)
        {
            if (str.Trim() == "")
                return false;
            string check = str.Trim();
            for (int i = 0; i < check.Length; i++)
            {
                var ch = check[i];
                if (ch < '0' || ch > '9')
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Fits a child form inside its parent's client area, minus 4 pixels of width and 100 of
        /// height: a 1000 by 800 client area gives 996 by 700.
        /// </summary>
        internal static Size GetFormMaximumSize(Form form)
        {
            return new Size(form.ParentForm.ClientRectangle.Width - 4, form.ParentForm.ClientRectangle.Height - 100);
        }
        /// <summary>
        /// Keeps the form's current width and limits only the height, using the same 100-pixel
        /// margin.
        /// </summary>
        internal static Size GetFormMaximumHeight(Form form)
        {
            return new Size(form.Size.Width, form.ParentForm.ClientRectangle.Height - 100);
        }

        /// <summary>
        /// Plain and "with complete" variants, and the two military levels, share one title. Any
        /// other value gives an empty string.
        /// </summary>
        internal static string  GetTitleOfCalcType(UpdatePrice.VisitPriceType calcType)
        {
            switch (calcType)
            {
                case UpdatePrice.VisitPriceType.Government :
                    return "تعرفه دولتی";
                case UpdatePrice.VisitPriceType.Charity:
                case UpdatePrice.VisitPriceType.CharityWithComplete:
                    return "تعرفه خیریه";
                case UpdatePrice.VisitPriceType.MilitaryLow:
                case UpdatePrice.VisitPriceType.MilitaryWealthy:
                        return "تعرفه نظامی";
                case UpdatePrice.VisitPriceType.Private :
                case UpdatePrice.VisitPriceType.PrivateWithComplete:
                    return "تعرفه خصوصی";
                case UpdatePrice.VisitPriceType.Public:
                case UpdatePrice.VisitPriceType.PublicWithComplete:
                        return "تعرفه عمومی غیردولتی";
                default :
                    return "";
            }
        }
    }
}
