using BralaTix;
using DordeRa;

namespace ObraLix
{
    internal class GlobalTasks
    {
        #region sal1

        internal static bool GetSalamtFileName(int insuranceBoxIndex, out string fileName, out string insuranceBoxName)
        {
            fileName = insuranceBoxName = "";
            // Boxes are stored as Insurance IDs offset by 1050, so index 3 reads row 1053.
            string CommandString = $"select SubInsurerName, FileName From Insurance WHERE ID={1050+insuranceBoxIndex}";

            System.Data.DataRow dr;
            bool Result = (MedicalVars.DataConnection.ExecuteQuery(CommandString, out dr));
            if (!Result)
            {
                ParizMessage.ShowOkMessage("خطای شماره 532", ParizMessageIcon.Error, "Error 532");
                return false;
            }
            fileName = dr["FileName"].ToString();
            insuranceBoxName = dr["SubInsurerName"].ToString();
            return true;
        }

        #endregion

        /// <summary>
        /// Doubles single quotes so that a value can sit inside a quoted SQL literal. Null stays
        /// null.
        /// </summary>
        private static string SqlText(string value) => value?.Replace("'", "''");

        internal static string InsuranceCode(int insurerCode, InsurerContractCode typeofContractCode = InsurerContractCode.VisitOrGeneral, int? subInsurerCode = null)
        {
            try
            {
                // توانبخشی بهزیستی فارغ از نوع تماس، قرارداد خدمات شماره 109
                if (subInsurerCode == 1058)
                    insurerCode = 109;

                // The row for the effective insurer supplies the default ContractCodeVisit. Only
                // insurers 104 and 105 can swap in another column below.
                string CommandString = $"select ContractCodeVisit, ContractCodeService, ContractCodeSpecialist, ContractCodeSuperSpecialist from insurance2 where id={insurerCode}";
                System.Data.DataRow dr;
                bool Result = (MedicalVars.DataConnection.ExecuteQuery(CommandString, out dr));
                if (!Result)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 532", ParizMessageIcon.Error, "Error 532");
                    return "";
                }
                string containerCode = dr.IsNull("ContractCodeVisit") ? "" : dr["ContractCodeVisit"].ToString();

                // 104 switches to the service code whenever one is asked for, even if that column
                // is empty. 105 overrides only in clinics and only when the specialist column is
                // non-empty, so otherwise the visit code stays.
                switch (insurerCode)
                {
                    case 104:
                        if (typeofContractCode == InsurerContractCode.Service)
                        {
                            containerCode = dr.IsNull("ContractCodeService") ? "" : dr["ContractCodeService"].ToString();
                        }
                        break;
                    case 105:
                        if (MedicalVars.isClinic)
                        {
                            switch (typeofContractCode)
                            {
                                case InsurerContractCode.Specialist:
                                    string temp = dr.IsNull("ContractCodeSpecialist") ? "" : dr["ContractCodeSpecialist"].ToString();
                                    if (temp != "")
                                    {
                                        containerCode = temp;
                                    }
                                    break;
                                case InsurerContractCode.SuperSpecialist:
                                    temp = dr.IsNull("ContractCodeSuperSpecialist") ? "" : dr["ContractCodeSuperSpecialist"].ToString();
                                    if (temp != "")
                                    {
                                        containerCode = temp;
                                    }
                                    break;
                            }
                        }
                        break;
                }
                // A single practice with no contract code falls back to its own PC loaded in
                // LoadCenterData. A clinic gets "" instead.
                if (!MedicalVars.isClinic && containerCode == "")
                {
                    containerCode = GlobalVars.PC.ToString();
                }
                return containerCode;
            }
            catch (System.Exception ex)
            {
                Error.SaveToFile(ex, "Error 533");
                ParizMessage.ShowOkMessage("خطای شماره 533", ParizMessageIcon.Error, "Error 533");
                return "";
            }
        }

        internal static bool LoadCenterData()
        {
            // System parameters and Salamat limits load before the Center query and outside the
            // try block, so an exception there reaches the caller instead of being reported as
            // error 533.
            Parameters.ReloadSystemParameters();
            SalamatLimit.SalamatLimitation.LoadLimitationDataFromDb();
            try
            {
                string CommandString = "select * from Center WHERE ID=1";
                System.Data.DataRow dr;
                bool Result = (MedicalVars.DataConnection.ExecuteQuery(CommandString, out dr));
                if (!Result)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 532", ParizMessageIcon.Error, "Error 532");
                    return false;
                }

                // isClinic is reset before it is derived, so a reload never keeps the previous
                // value. InsuranceCode, ChangeDoctorName and ResetDoctorTable all branch on it, so
                // it must be set before they run.
                MedicalVars.isClinic = false;
                if (CenterInf.customerType == CenterInf.CenterType.Clinic)
                    MedicalVars.isClinic = true;

                // PC is read only for single practices. Otherwise GlobalVars.PC keeps whatever
                // value it already had.
                if (!MedicalVars.isClinic && !dr.IsNull("PC")) GlobalVars.PC = (int)dr["PC"];

                MedicalVars.customerName = CenterInf.customerName;
                if (!MedicalVars.isClinic)
                    MedicalVars.customerName = ChangeDoctorName(MedicalVars.customerName);

                MedicalVars.customerID = CenterInf.customerCode;
                // senderName joins three parts, for example customer 1234 named X gives "Kiana --
                // 1234 -- X".
                MedicalVars.senderName = "Kiana -- " + MedicalVars.customerID + " -- " + MedicalVars.customerName;


                priceIndex.LoadPriceIndex();
                KValue.LoadKValue();

                MedicalVars.MainFormMenu.SpecialReport = SpecialCustomer.SpecialReport;
                MedicalVars.MainFormMenu.MultiClinic = SpecialCustomer.MultiClinic;

                return true;
            }
            catch (System.Exception ex)
            {
                Error.SaveToFile(ex, "Error 533");
                ParizMessage.ShowOkMessage("خطای شماره 533", ParizMessageIcon.Error, "Error 533");
                return false;
            }
        }

        /// <summary>
        /// Adds a title prefix unless the name already carries one. The check uses characters 0, 2
        /// and 3, and all three must match. Names shorter than 4 characters always get the prefix.
        /// A null name throws.
        /// </summary>
        internal static string ChangeDoctorName(string doctor_name)
        {
            string name = doctor_name;
            int count = 0;
            if (MedicalVars.optometry)
            {
                // Optometry names are checked by prefix instead of by character positions.
                if (!doctor_name.StartsWith("اپتومتر"))
                    name = "اپتومتریست " + doctor_name;
            }
            else
            {
                if (doctor_name.Length >= 4)
                {
                    count += (doctor_name[0].ToString() == "د") ? 1 : 0;
                    count += (doctor_name[2].ToString() == "ت") ? 1 : 0;
                    count += (doctor_name[3].ToString() == "ر") ? 1 : 0;
                }

                if (count < 3)
                    name = "دکتر " + doctor_name;
            }
            return name;
        }
        /// <summary>
        /// In a single practice the Doctor table is rebuilt to hold exactly one row, whose PC is
        /// the customer ID and whose name is the customer name. Clinics keep their table and return
        /// true.
        /// </summary>
        internal static bool ResetDoctorTable()
        {
            try
            {
                if (!MedicalVars.isClinic)
                {
                    string[] CommandText = new string[2];
                    CommandText[0] = "DELETE FROM Doctor";
                    // PN is written as a single space rather than left empty. Quotes in the name
                    // are doubled by SqlText.
                    CommandText[1] = $"INSERT INTO Doctor(PC,PN,PF,Exist) VALUES({MedicalVars.customerID},' ','{SqlText(MedicalVars.customerName)}',1)";

                    bool Result = (MedicalVars.DataConnection.ExecuteNonQuery(CommandText));

                    if (!Result)
                    {
                        ParizMessage.ShowOkMessage("خطای شماره 536", ParizMessageIcon.Error, "Error 536");
                        return false;
                    }
                }
                return true;
            }
            catch (System.Exception ex)
            {
                Error.SaveToFile(ex, "Error 537");
                ParizMessage.ShowOkMessage("خطای شماره 537", ParizMessageIcon.Error, "Error 537");
                return false;
            }
        }
       
        #region GetListCount

        internal static bool GetListCount(int insuranceType, int year, int month, out int sickCount)
        {
            // The year passes through DateAdv.GetYear and then gets two digits, and the month is
            // zero-padded, for example 7 becomes "07". The prefix is matched against ND.
            string intYear = DateAdv.GetYear(year).ToString("D2");
            string intMonth = month.ToString("D2");

            return GetListCount(insuranceType, intYear, intMonth, out sickCount);
        }

        internal static bool GetListCount(int insuranceType, string year, string month, out int sickCount)
        {
            sickCount = 0;
            try
            {
                string date = year + month;
                string sqlcmd;
                switch (insuranceType)
                {
                    default:
                        sqlcmd = $"(Prescription.PT = {insuranceType})";
                        break;
                }

                // This counts prescriptions whose ND starts with year plus month, for example
                // "0307" matches every ND that begins with it.
                string CommandString = $"Select Count(*) from Prescription where {sqlcmd} and (ND LIKE '{SqlText(date)}'+'%')";
                object result;
                bool Result = (MedicalVars.DataConnection.ExecuteScalar(CommandString, out result));

                if (!Result)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 538", ParizMessageIcon.Error, "Error 538");
                    return false;
                }

                // The unboxing cast expects the provider to return Int32 for Count(*). Any other
                // numeric type throws and is reported as error 539.
                sickCount = (int)result;
                return true;
            }
            catch (System.Exception ex)
            {
                Error.SaveToFile(ex, "Error 539");
                ParizMessage.ShowOkMessage("خطای شماره 539", ParizMessageIcon.Error, "Error 539");
                return false;
            }
        }

        #endregion


        #region fetch from other kiana

        internal static bool FetchOtherKianaSick(string SN, int PT, out System.Data.DataRow dr)
        {
            dr = null;
            try
            {
                // With no other installations configured, this returns false without touching any
                // database.
                if (MedicalVars.otherConnectionString.Count == 0) return false;

                // For type 103 only the first 10 characters of SN identify the patient, matching
                // the prefix check in IsDuplicatePres. Shorter values are used whole, but the
                // query then requires Len(SN)>=10, so they never match.
                if (PT == 103 && SN.Length >= 10)
                    SN = SN.Substring(0, 10);

                // Installations are tried in list order, and the first one that returns a row
                // wins. A failed query or an empty result moves on to the next connection string.
                for (int i = 0; i < MedicalVars.otherConnectionString.Count; i++)
                {
                    string CommandString;
                    if (PT != 103)
                        CommandString = $"SELECT fname, lname, VD, CK, GR,PT,janbaz,Soldier FROM Prescription WHERE SN='{SqlText(SN)}' and PT={PT} ORDER BY PID DESC";
                    else
                        CommandString = $@"SELECT fname, lname, VD, CK, GR,PT,janbaz,Soldier FROM Prescription 
                            WHERE PT=103 and Len(SN)>=10 and Mid(SN, 1, 10)='{SqlText(SN)}' ORDER BY PID DESC";

                    DatabaseAdv DbConnection = new DatabaseAdv(MedicalVars.otherConnectionString[i]);
                    bool Result = (DbConnection.ExecuteQuery(CommandString, out dr));
                    // Success requires both a true result and a row. dr stays as the last query
                    // left it, even on failure.
                    if (Result && dr != null) return true;
                }
                return false;
            }
            catch (System.Exception ex)
            {
                Error.SaveToFile(ex, "Error 541");
                return false;
            }
        }

        #endregion

        #region check duplicate

        internal static bool IsDuplicatePres(string SN, int NN, string ND, int PT, int pres_id, int pc)
        {
            try
            {
                // When duplicate checking is switched off, every prescription is accepted.
                if (!Parameters.CheckDuplicatePrescription) return false;

                string sqlcmd = "";
                // Codes 1051 to 1059 are treated as one family, so a repeat under any of them
                // counts as a duplicate. 1050 itself is excluded by the strict lower bound and
                // compared only with itself.
                if (PT <= 1050 || PT > 1059)
                    sqlcmd = $"PT={PT}";
                else
                    sqlcmd = "(PT>1050 and PT<=1059)";

                string CommandString = "";
                // For type 103 only the first 10 characters of SN are compared, and NN is ignored.
                // Two SNs that share those 10 characters on the same ND and PC count as a
                // duplicate.
                if (PT == 103)
                {
                    string sn = SN;
                    if (sn.Length >= 10)
                        sn = sn.Substring(0, 10);

                    // pres_id is excluded so that re-saving an existing prescription does not
                    // match itself.
                    CommandString = $@"SELECT COUNT(*) FROM Prescription 
                        WHERE Len(SN)>=10 and LEFT(SN, 10)='{SqlText(sn)}' and ND='{SqlText(ND)}' AND {sqlcmd} AND PID<>{pres_id} AND PC={pc}";
                }
                else
                    CommandString = $@"SELECT COUNT(*) FROM Prescription 
                        WHERE SN ='{SqlText(SN)}' AND NN={NN} AND ND='{SqlText(ND)}' AND {sqlcmd} AND PID<>{pres_id} and pc={pc}";

                object count;
                bool Result = (MedicalVars.DataConnection.ExecuteScalar(CommandString, out count));
                if (!Result)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 108", ParizMessageIcon.Error, "Error 108");
                    // A failed query reports that the prescription is not a duplicate, so saving
                    // is not blocked.
                    return false;
                }

                // The cast assumes COUNT(*) comes back as Int32. Any other type ends in the catch
                // block and returns false.
                int temp = (int)count;
                if (temp > 0)
                    return true;
                else
                    return false;
            }
            catch (System.Exception ex)
            {
                Error.SaveToFile(ex, "Error 109");
                ParizMessage.ShowOkMessage("خطای شماره 109", ParizMessageIcon.Error, "Error 109");
                return false;
            }
        }

        #endregion


        #region GetDoctorName
        internal static string GetDoctorName(int code)
        {
            try
            {
                string CommandString = $"SELECT PF FROM DOCTOR WHERE PC={code}";
                object result;
                bool Result = (MedicalVars.DataConnection.ExecuteScalar(CommandString, out result));
                if (!Result)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 402", ParizMessageIcon.Error, "Error 402");
                    return "";
                }

                string temp = "";
                try
                {
                    // A doctor code that is not found returns a null result and yields "". A
                    // non-string value is only logged and also yields "".
                    if (result != null)
                        temp = (string)result;
                }
                catch (System.Exception ex)
                {
                    Error.SaveToFile(ex, "Error 403");
                }
                return temp;
            }
            catch (System.Exception ex)
            {
                Error.SaveToFile(ex, "Error 109");
                ParizMessage.ShowOkMessage("خطای شماره 109", ParizMessageIcon.Error, "Error 109");
                return "";
            }
        }
        #endregion

        #region IsNumber

        internal static bool IsNumber(string str)
        {
            // Surrounding whitespace is ignored. Only ASCII digits 0 to 9 pass, so signs,
            // separators and other digit scripts fail, and null throws.
            if (str.Trim() == "") return false;
            string sTemp = str.Trim();

            for (int i = 0; i < sTemp.Length; i++)
            {
                char c = sTemp[i];
                if (c < '0' || c > '9')
                {
                    return false;
                }
            }
            return true;
        }
        #endregion


        #region --درصد های بیمه
        internal static int GetPatientPercent(int subInsurerCode, int groupCode)
        => GetPricePercent(subInsurerCode, groupCode, "PatientPercent");

        internal static int GetK2InsurancePercent(int subInsurerCode, int groupCode)// درصد پرداخت موظف
        => GetPricePercent(subInsurerCode, groupCode, "K2InsurerPercent");

        private static int GetPricePercent(int subInsurerCode, int groupCode, string fieldName)
        {
            try
            {

                string commandString;
                commandString = $"SELECT {fieldName} FROM TbInsurerGroup WHERE SubInsurerCode={subInsurerCode} AND GroupCode={groupCode}";

                object result;
                bool Result = MedicalVars.DataConnection.ExecuteScalar(commandString, out result);
                if (!Result)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 120", ParizMessageIcon.Error, "Error 120");
                    return 0;
                }

                // A TbInsurerGroup value for this insurer and group takes precedence over the
                // insurer-wide value.
                if (result != null)
                    return System.Convert.ToInt32(result);


                // With no group-specific row, the percent comes from the insurer's own Insurance
                // row. A null there converts to 0.
                commandString = $"SELECT {fieldName} FROM Insurance WHERE ID={subInsurerCode}";
                Result = MedicalVars.DataConnection.ExecuteScalar(commandString, out result);
                if (!Result)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 120", ParizMessageIcon.Error, "Error 120");
                    return 0;
                }

                return System.Convert.ToInt32(result);
            }
            catch (System.Exception ex)
            {
                Error.SaveToFile(ex, "Error 120");
                ParizMessage.ShowOkMessage("خطای شماره 120", ParizMessageIcon.Error, "Error 120");
                return 0;
            }
        }
        #endregion
    }
}
