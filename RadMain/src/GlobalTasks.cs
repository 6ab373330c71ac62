/*
 * Helper routines that read center, insurer and prescription records from SQL databases through
 * Database and MedicalVars.DataConnection. LoadCenterData reloads system parameters, queries the
 * center and insurance2 tables, rebuilds the four insurer lookup lists in GlobalVars from
 * insurance2, then loads KValue. It must run before anything reads those lists. The other methods
 * look up insurer names, codes and percentages, count prescriptions for a month, detect duplicate
 * prescriptions and search the other configured databases for a patient's latest prescription.
 * Failures are generally logged or shown and turned into false, 0 or "-" instead of being thrown.
 * Text values placed inside quoted SQL literals first go through EscapeSqlText.
 */
using BralaTix;
using DordeRa;

namespace RadMain
{
    class GlobalTasks
    {
        /// <summary>
        /// Insurance.ID codes of the sub-insurers that the physiotherapy form checks.
        /// </summary>
        internal enum InsuranceType
        {
            TaminEjtemai = 103,
            /// <summary>
            /// Niroo and Janbazan share 104, and NirooDaru and JanbazanDaru share 1057, so casting
            /// one of these numbers back to InsuranceType cannot tell the pair apart.
            /// </summary>
            Niroo = 104,
            Janbazan = 104,
            Komitehdolat = 109,
            Refah = 1054,
            NirooDaru = 1057,
            JanbazanDaru = 1057
        }

        internal static bool GetSalamtFileName(int insuranceBoxIndex, out string fileName, out string insuranceBoxName)
        {
            // Both outputs start as empty strings, so a failed lookup leaves empty strings rather
            // than unassigned values.
            fileName = insuranceBoxName = "";
            // The box index is offset by 1050 to get the Insurance row ID, e.g. index 4 reads the
            // row with ID 1054.
            string mySelectQuery = string.Format("select SubInsurerName, FileName From Insurance WHERE ID={0}", 1050 + insuranceBoxIndex);

            System.Data.DataRow dr;
            if (!MedicalVars.DataConnection.ExecuteQuery(mySelectQuery, out dr))
            {
                ParizMessage.ShowOkMessage("خطای شماره 532", ParizMessageIcon.Error, "Error 532");
                return false;
            }
            fileName = dr["FileName"].ToString();
            insuranceBoxName = dr["SubInsurerName"].ToString();
            return true;
        }

        //------------------------------------------------
        internal static bool LoadCenterData()
        {
            // Parameters are reloaded before any table is read.
            Parameters.ReloadSystemParameters();
            string sql;
            try
            {
                sql = "select * from center";
                System.Data.DataRow dr;
                // If the center query fails, the method returns before the lookup lists are
                // cleared, so the old values stay in place.
                if (!Database.Query(MedicalVars.dataConnectionString, sql, out dr))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 113", ParizMessageIcon.Error, "Error 113");
                    return false;
                }
                
                sql = "select * from insurance2";
                System.Data.DataTable dt;
                if (!Database.Query(MedicalVars.dataConnectionString, sql, out dt))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 114", ParizMessageIcon.Error, "Error 114");
                    return false;
                }

                MedicalVars.customerName = CenterInf.customerName;
                // Non-clinic installations pass the name through ChangeDoctorName, which returns
                // it unchanged.
                if (!MedicalVars.isClinic)
                {
                    MedicalVars.customerName = ChangeDoctorName(MedicalVars.customerName);
                }
                
                MedicalVars.customerID = CenterInf.customerCode;
                // The sender name joins a fixed prefix, the customer code and the customer name
                // with " -- " separators.
                MedicalVars.senderName = "Kiana Radiology -- " +  MedicalVars.customerID + " -- " + MedicalVars.customerName;

                // The lists are cleared first because SortedList.Add throws on an existing key, so
                // without this a second call would fail on the first row.
                GlobalVars.franshiz.Clear();
                GlobalVars.contractCode.Clear();
                GlobalVars.contractFlag.Clear();
                GlobalVars.priceStatus.Clear();
                // A duplicate id in insurance2 makes Add throw; the catch below then reports Error
                // 115 and leaves the lists partly filled.
                foreach (System.Data.DataRow row in dt.Rows)
                {
                    int insureCode = System.Convert.ToInt32(row["id"]);
                    int franshiz = System.Convert.ToInt32(row["franshiz"]);
                    // A null contractCode is stored as "0", and a null flag is stored as false.
                    string contractCode = row.IsNull("contractCode") ? "0" : (string)row["contractCode"];
                    bool contractFlag = !row.IsNull("flag") && System.Convert.ToBoolean(row["flag"]);
                    
                    GlobalVars.franshiz.Add(insureCode, franshiz);
                    GlobalVars.contractCode.Add(insureCode, contractCode);
                    GlobalVars.contractFlag.Add(insureCode, contractFlag);
                    
                    // "nd" maps to priceND and "kh" maps to priceKH; any other text maps to
                    // priceD. A null column cannot be cast to string, so it throws and ends in
                    // Error 115.
                    string priceStatus = (string)row["priceStatus"];
                    if (priceStatus == "nd")
                    {
                        GlobalVars.priceStatus.Add(insureCode, priceStatuses.priceND);
                    }
                    else if (priceStatus == "kh")
                    {
                        GlobalVars.priceStatus.Add(insureCode, priceStatuses.priceKH);
                    }
                    else
                    {
                        GlobalVars.priceStatus.Add(insureCode, priceStatuses.priceD);
                    }
                }
                // KValue is loaded only after every insurer row has been stored.
                KValue.LoadKValue();
                return true;
            }
            catch (System.Exception err)
            {
                Error.SaveToFile(err, "Error 115");
                ParizMessage.ShowOkMessage("خطای شماره 115", ParizMessageIcon.Error, "Error 115");
                return false;
            }
        }

        //-------------------------------
        internal static string ChangeDoctorName(string doctor_name)
        {
            return doctor_name;
        }

        //-------------------------------
        private static string EscapeSqlText(string value)
        {
            // Doubles each single quote so the text can sit inside a quoted SQL literal, e.g.
            // O'Hara becomes O''Hara; null is returned as null.
            return value == null ? null : value.Replace("'", "''");
        }

        //-------------------------------
        internal static bool FetchOtherKianaSick(string SN, int PT, out System.Data.DataRow dr)
        {
            dr = null;
            try
            {
                // With no extra databases configured, the method answers false without querying
                // anything.
                if (MedicalVars.otherConnectionString.Count == 0)
                {
                    return false;
                }

                for (int i = 0; i < MedicalVars.otherConnectionString.Count; i++)
                {
                    string sql =
                        string.Format(@"SELECT TOP 1 fname, lname, VD, CK, GR,PT FROM Prescription 
                        WHERE SN='{0}' and PT={1} ORDER BY VD DESC", EscapeSqlText(SN), PT);

                    if (Database.Query(MedicalVars.otherConnectionString[i], sql, out dr) && dr != null)
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (System.Exception err)
            {
                Error.SaveToFile(err, "Error 116");
                return false;
            }
        }

        //-------------------------------
        internal static bool GetListCount(int insuranceType, int year, int month, out int sickCount)
        {
            // The year is normalised to four digits by DateAdv; "D2" then leaves those four digits
            // unchanged, while the month is padded, e.g. 3 becomes "03".
            string _year = DateAdv.GetYear(year, DateAdv.YearFormat.Digit4).ToString("D2");
            string _month = month.ToString("D2");
            return GetListCount(insuranceType, _year.ToString(), _month, out sickCount);
        }

        //-------------------------------
        internal static bool GetListCount(int insuranceType, string year, string month, out int sickCount)
        {
            sickCount = 0;
            try
            {
                // RD is matched by prefix, so year "1234" and month "05" count every row whose RD
                // begins with "123405".
                string prefix = year + month;
                string sick1;

                sick1 = "";

                sick1 = string.Format("(Prescription.PT = {0})", insuranceType);
                string mySelectQuery = "Select Count(*) from Prescription where " + sick1 +
                                       " and (RD LIKE '" + EscapeSqlText(prefix) + "'+'%')";

                object count;
                if (!Database.ExecuteScalar(MedicalVars.dataConnectionString, mySelectQuery, out count))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 117", ParizMessageIcon.Error, "Error 117");
                    return false;
                }
                // COUNT(*) comes back boxed as an int; if it is any other type, the cast throws
                // and is reported as Error 118.
                sickCount = (int)count;
                return true;
            }
            catch (System.Exception err)
            {
                Error.SaveToFile(err, "Error 118");
                ParizMessage.ShowOkMessage("خطای شماره 118", ParizMessageIcon.Error, "Error 118");
                return false;
            }
        }

        //-------------------------------
        internal static bool IsDuplicatePres(string SN, int NN, string ND, int PT, int pres_id)
        {
            try
            {
                string insurerWhere = "";
                // GetInsurerCode returns 0 on failure, and the filter then becomes InsurerCode=0.
                int insurerCode = GetInsurerCode(PT);
                insurerWhere = string.Format("Insurance.InsurerCode={0}", insurerCode);

                string query = string.Format(
                    @"SELECT COUNT(*) FROM Prescription INNER JOIN Insurance ON Prescription.PT=Insurance.ID
                    WHERE SN LIKE '{0}' AND NN={1} AND ND LIKE '{2}' AND {3} AND PID<>{4}",
                    EscapeSqlText(SN), NN, EscapeSqlText(ND), insurerWhere, pres_id);

                object count;
                if (!Database.ExecuteScalar(MedicalVars.dataConnectionString, query, out count))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 119", ParizMessageIcon.Error, "Error 119");
                    return false;
                }
                if ((int)count > 0)
                {
                    return true;
                }
                return false;
            }
            catch (System.Exception err)
            {
                Error.SaveToFile(err, "Error 120");
                ParizMessage.ShowOkMessage("خطای شماره 120", ParizMessageIcon.Error, "Error 120");
                return false;
            }
        }

        //-------------------------------
        internal static bool IsNumber(string str)
        {
            // Empty or whitespace-only input is not a number; a null string throws here, and
            // nothing in this method catches it.
            if (str.Trim() == "")
            {
                return false;
            }

            string str1 = str.Trim();
            // Only ASCII digits pass, so "-5", "1.5" and "12 3" all return false, while
            // surrounding spaces are trimmed away first.
            for (int i = 0; i < str1.Length; i++)
            {
                char ch = str1[i];
                if (ch < '0' || ch > '9')
                {
                    return false;
                }
            }
            return true;
        }

        internal static int GetPatientPercent(int subInsurerCode, int groupCode)
        {
            return GetPricePercent(subInsurerCode, groupCode, "PatientPercent");
        }

        internal static int GetK2InsurancePercent(int subInsurerCode, int groupCode)
        {
            return GetPricePercent(subInsurerCode, groupCode, "K2InsurerPercent");
        }

        /// <summary>
        /// fieldName is spliced into both queries as a column name, so it must be a column that
        /// exists in TbInsurerGroup and in Insurance.
        /// </summary>
        private static int GetPricePercent(int subInsurerCode, int groupCode, string fieldName)
        {
            try
            {
                string query = string.Format(
                    @"SELECT {0} FROM TbInsurerGroup WHERE SubInsurerCode={1} AND GroupCode={2}",
                    fieldName, subInsurerCode, groupCode);

                object val;
                if (!Database.ExecuteScalar(MedicalVars.dataConnectionString, query, out val))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 120", ParizMessageIcon.Error, "Error 120");
                    return 0;
                }

                // A group-specific value wins; otherwise the sub-insurer's own Insurance row
                // supplies the percentage.
                if (val != null)
                {
                    return System.Convert.ToInt32(val);
                }

                query = string.Format(@"SELECT {0} FROM Insurance WHERE ID={1}", fieldName, subInsurerCode);

                if (!Database.ExecuteScalar(MedicalVars.dataConnectionString, query, out val))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 120", ParizMessageIcon.Error, "Error 120");
                    return 0;
                }
                // Convert.ToInt32 turns a null result into 0, while a DBNull column value throws
                // and lands in the catch, which also returns 0.
                return System.Convert.ToInt32(val);
            }
            catch (System.Exception err)
            {
                Error.SaveToFile(err, "Error 120");
                ParizMessage.ShowOkMessage("خطای شماره 120", ParizMessageIcon.Error, "Error 120");
                return 0;
            }

        }

        //-------------------------------
        internal static int GetInsurerCode(int subInsurerCode)
        {
            try
            {
                string query = string.Format(
                    @"SELECT InsurerCode FROM Insurance WHERE ID={0}", subInsurerCode);

                object val;
                if (!MedicalVars.DataConnection.ExecuteScalar(query, out val))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 120", ParizMessageIcon.Error, "Error 120");
                    return 0;
                }
                return System.Convert.ToInt32(val);
            }
            catch (System.Exception err)
            {
                Error.SaveToFile(err, "Error 120");
                ParizMessage.ShowOkMessage("خطای شماره 120", ParizMessageIcon.Error, "Error 120");
                return 0;
            }

        }

        //--------------------
        internal static string GetSubInsurerName(int subInsurerCode)
        {
            try
            {
                string query = string.Format(
                    @"SELECT SubInsurerName FROM Insurance WHERE ID={0}", subInsurerCode);

                object val;
                if (!MedicalVars.DataConnection.ExecuteScalar(query, out val))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 120", ParizMessageIcon.Error, "Error 120");
                    return "-";
                }
                return System.Convert.ToString(val);
            }
            catch (System.Exception err)
            {
                Error.SaveToFile(err, "Error 120");
                ParizMessage.ShowOkMessage("خطای شماره 120", ParizMessageIcon.Error, "Error 120");
                return "-";
            }

        }

    }
}
