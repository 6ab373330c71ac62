/*
 * Keeps program settings as name/value text pairs loaded from the Paramaters table into one static
 * dictionary, and exposes each setting as a typed static property. ReloadSystemParameters fills
 * the dictionary; until it has succeeded, every getter returns its own fallback value. Getters
 * look up a key and parse it, and any exception, including a missing key, yields that fallback.
 * Most setters go through SetParameter, which deletes and reinserts the row and then reloads the
 * whole dictionary; a few setters write through MedicalSettings.SetSetting instead. NirooKValue99,
 * CenterDegreeForNiroo and Price1400StartDateSalamat derive their values from other settings.
 */
using System;
using System.Collections.Generic;
using BralaTix;
using DordeRa;

namespace Dentist
{
    class Parameters
    {
        #region ذخیره سازی پارامترها
        /// <summary>
        /// Shared by every property. Keys are trimmed and never empty, and a name appears once.
        /// Values are trimmed text, with "" for a NULL column.
        /// </summary>
        static Dictionary<string, string> lstSystemParameters = new Dictionary<string, string>();

        /// <summary>
        /// Returns false after showing an error if the query fails or anything throws, and true
        /// once all rows are read. A failed query leaves the previous contents untouched. An
        /// exception raised while reading rows leaves the dictionary cleared and only partly
        /// refilled.
        /// </summary>
        internal static bool ReloadSystemParameters()
        {
            string sqlStr = "";
            try
            {
                sqlStr = "select * from Paramaters";
                System.Data.DataTable dt;
                if (Database.Query(MedicalVars.dataConnectionString, sqlStr, out dt) == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                    return false;
                }

                // Runs only after the query has succeeded, so a failed query never empties the
                // cache.
                lstSystemParameters.Clear();

                foreach (System.Data.DataRow dr in dt.Rows)
                {
                    // NULL columns become "". The direct string cast throws for a non-text column,
                    // and that exception lands in the catch below as error 578.
                    string name = dr.IsNull("ParamName") ? "" : ((string)dr["ParamName"]).Trim();
                    string value = dr.IsNull("ParamValue") ? "" : ((string)dr["ParamValue"]).Trim();
                    // Blank names are dropped. When a name occurs on several rows, the first row
                    // read wins, and the ContainsKey check keeps Add from throwing on the later
                    // ones.
                    if (name != "" && !lstSystemParameters.ContainsKey(name))
                    {
                        lstSystemParameters.Add(name, value);
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 578");
                ParizMessage.ShowOkMessage("خطای شماره 578", ParizMessageIcon.Error, "Error 578");
                return false;
            }
        }
        #endregion

        #region توابع پایه تنظیم پارامتر
        /// <summary>
        /// Upserts one setting, then reloads the whole cache so getters see the new value at once.
        /// A null name or value is stored as "". If the batch fails, an error is shown and nothing
        /// is reloaded, so getters keep the old value. The caller gets no result either way.
        /// </summary>
        private static void SetParameter(string paramName, string paramValue, bool isMainParam = false)
        {
            // Doubling single quotes keeps the text inside the SQL literal: a'b is written as
            // 'a''b'.
            string safeName = (paramName ?? "").Replace("'", "''");
            string safeValue = (paramValue ?? "").Replace("'", "''");
            List<string> sqlArr = new List<string>();
            // Deleting first leaves at most one row per name after the insert, whatever rows
            // existed before.
            sqlArr.Add(string.Format("DELETE FROM Paramaters WHERE ParamName='{0}'", safeName));
            sqlArr.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',{2})", safeName, safeValue, isMainParam ? 1 : 0));

            if (Database.NonQuery(MedicalVars.dataConnectionString, sqlArr.ToArray()) == false)
            {
                ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                return;
            }
            Parameters.ReloadSystemParameters();
        }
        #endregion
        
        /// <summary>
        /// Flag getters like this one return true only when the stored text is exactly "1", so "0",
        /// "true" or "" give false. A missing key throws KeyNotFoundException, which the catch
        /// turns into the fallback. The fallback differs by property: most return false, but
        /// several below return true.
        /// </summary>
        internal static bool JanbazFirstInOutput
        {
            get
            {
                try
                {
                    return lstSystemParameters["JanbazFirstInOutput"] == "1";
                }
                catch
                {
                    return false;
                }
            }
        }

        internal static bool SalamatVisits
        {
            get
            {
                try
                {
                    return lstSystemParameters["SalamatVisits"] == "1";
                }
                catch
                {
                    return false;
                }
            }
        }

        internal static bool SalamatVisitFirstInOutput
        {
            get
            {
                try
                {
                    return lstSystemParameters["SalamatVisitFirstInOutput"] == "1";
                }
                catch
                {
                    return false;
                }
            }
        }

        internal static string OutputSortMode
        {
            get
            {
                try
                {
                    // Returns the stored text as is, and "" when the key is absent.
                    return lstSystemParameters["OutputSortMode"];
                }
                catch
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Reads the key "SalamtCoverCalculateMethod", not the property name. int.Parse accepts
        /// only whole-number text: "2" casts to the enum, while "", "2.0" or a missing key fall
        /// back. An integer with no matching enum member still casts without error.
        /// </summary>
        internal static CoverCalculateMethod SalamtCoverCalcMethod
        {
            get
            {
                try
                {
                    return (CoverCalculateMethod)int.Parse(lstSystemParameters["SalamtCoverCalculateMethod"]);
                }
                catch
                {
                    return CoverCalculateMethod.VisitAndServiceToVisitAndService;
                }
            }
        }

        internal static CoverCalculateMethod NirooCoverCalcMethod
        {
            get
            {
                try
                {
                    return (CoverCalculateMethod)int.Parse(lstSystemParameters["NirooCoverCalculateMethod"]);
                }
                catch
                {
                    return CoverCalculateMethod.VisitAndServiceToVisitAndService;
                }
            }
        }

        internal static bool ShowBirthDateInDataEntryForm
        {
            get
            {
                try
                {
                    return lstSystemParameters["ShowBirthDateInDataEntryForm"] == "1";
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Same parse-and-cast pattern as above, falling back to CalculateYear.Unknown.
        /// </summary>
        internal static Dentist.UpdatePrice.CalculateYear CalcYear
        {
            get
            {
                try
                {
                    return (Dentist.UpdatePrice.CalculateYear)int.Parse(lstSystemParameters["CalcYear"]);
                }
                catch
                {
                    return Dentist.UpdatePrice.CalculateYear.Unknown;
                }
            }
        }

        /// <summary>
        /// Same pattern, with VisitPriceType.Unknown as the fallback. NirooKValue99 turns that
        /// fallback into 0.
        /// </summary>
        internal static Dentist.UpdatePrice.VisitPriceType NirooGraphiCalcType
        {
            get
            {
                try
                {
                    return (Dentist.UpdatePrice.VisitPriceType)int.Parse(lstSystemParameters["NirooGraphiCalcType"]);
                }
                catch
                {
                    return Dentist.UpdatePrice.VisitPriceType.Unknown;
                }
            }
        }
        
        internal static Dentist.UpdatePrice.VisitPriceType NirooVisitCalcType
        {
            get
            {
                try
                {
                    return (Dentist.UpdatePrice.VisitPriceType)int.Parse(lstSystemParameters["NirooVisitCalcType"]);
                }
                catch
                {
                    return Dentist.UpdatePrice.VisitPriceType.Unknown;
                }
            }
        }

        /// <summary>
        /// Falls back to true when the key is absent. The setter stores "1" or "0" with IsMainParam
        /// 0, and SetParameter reloads the cache.
        /// </summary>
        internal static bool ShowMessageOnEmptyPatientName
        {
            get
            {
                try
                {
                    return lstSystemParameters["ShowMessageOnEmptyPatientName"] == "1";
                }
                catch
                {
                    return true;
                }
            }
            set
            {
                SetParameter("ShowMessageOnEmptyPatientName", value ? "1" : "0");
            }
        }

        /// <summary>
        /// Also falls back to true when the key is absent.
        /// </summary>
        internal static bool AdvReportServiceByForm09FM0300
        {
            get
            {
                try
                {
                    return lstSystemParameters["AdvReportServiceByForm09FM0300"] == "1";
                }
                catch
                {
                    return true;
                }
            }
        }

        internal static bool NirooConfirmPresInSeparateList
        {
            get
            {
                try
                {
                    return lstSystemParameters["NirooConfirmPresInSeparateList"] == "1";
                }
                catch
                {
                    return false;
                }
            }
        }

        internal static bool ShowPriceFormForStartup
        {
            get
            {
                try
                {
                    return lstSystemParameters["ShowPriceFormForStartup"] == "1";
                }
                catch
                {
                    return true;
                }
            }
            set
            {
                SetParameter("ShowPriceFormForStartup", value ? "1" : "0");
            }
        }

        /// <summary>
        /// The stored text must be a whole number, otherwise the getter gives 0. The setter writes
        /// the row with IsMainParam 1.
        /// </summary>
        internal static int SalamatGovernmentK
        {
            get
            {
                try
                {
                    return int.Parse(lstSystemParameters["SalamatGovernmentK"]);
                }
                catch
                {
                    return 0;
                }
            }
            set
            {
                SetParameter("SalamatGovernmentK", value.ToString(), true);
            }
        }

        internal static int SalamatPrivateK
        {
            get
            {
                try
                {
                    return int.Parse(lstSystemParameters["SalamatPrivateK"]);
                }
                catch
                {
                    return 0;
                }
            }
            set
            {
                SetParameter("SalamatPrivateK", value.ToString(), true);
            }
        }

        internal static Dentist.UpdatePrice.VisitPriceType SalamatCalcType
        {
            get
            {
                try
                {
                    return (Dentist.UpdatePrice.VisitPriceType)int.Parse(lstSystemParameters["SalamatCalcType"]);
                }
                catch
                {
                    return Dentist.UpdatePrice.VisitPriceType.Unknown;
                }
            }
        }
        
        /// <summary>
        /// Parsing and writing both use the invariant culture, so 1.25 is stored as "1.25" and read
        /// back as 1.25 even under a locale that uses a comma. Missing or unparseable text gives 0.
        /// </summary>
        internal static double NirooNormalIndex
        {
            get
            {
                try
                {
                    return double.Parse(lstSystemParameters["NirooNormalIndex"], System.Globalization.CultureInfo.InvariantCulture);
                }
                catch
                {
                    return 0;
                }
            }
            set
            {
                // The empty format string with the invariant culture gives the general numeric
                // form, which double.Parse above reads back.
                SetParameter("NirooNormalIndex", value.ToString("",System.Globalization.CultureInfo.InvariantCulture), true);
            }
        }

        internal static double NirooJanbazIndex
        {
            get
            {
                try
                {
                    return double.Parse(lstSystemParameters["NirooJanbazIndex"], System.Globalization.CultureInfo.InvariantCulture);
                }
                catch
                {
                    return 0;
                }
            }
            set
            {
                SetParameter("NirooJanbazIndex", value.ToString("",System.Globalization.CultureInfo.InvariantCulture), true);
            }
        }

        internal static bool CalcIndexForSoldier
        {
            get
            {
                try
                {
                    return lstSystemParameters["CalcIndexForSoldier"] == "1";
                }
                catch
                {
                    return false;
                }
            }
            set
            {
                SetParameter("CalcIndexForSoldier", value ? "1" : "0", true);
            }
        }

        internal static bool NirooRowNumberAlwaysStartFrom1
        {
            get
            {
                try
                {
                    return lstSystemParameters["NirooRowNumberAlwaysStartFrom1"] == "1";
                }
                catch
                {
                    return false;
                }
            }
            set
            {
                SetParameter("NirooRowNumberAlwaysStartFrom1", value ? "1" : "0", true);
            }
        }
        
        /// <summary>
        /// Has three outcomes. If exactly one row of Visits.SalamatVisits has Code equal to the
        /// stored value, that code is returned. If zero or several rows match, the result is "". If
        /// the key is missing, or anything else in the try throws, the result is "000995".
        /// </summary>
        internal static string SalamatDefaultVisit
        {
            get
            {
                try
                {
                    string code000 = lstSystemParameters["SalamatDefaultVisit"];
                    // The value sits in a DataTable.Select filter literal, so its single quotes
                    // are doubled just as in SQL.
                    System.Data.DataRow[] drArr = Visits.SalamatVisits.Select(string.Format("Code='{0}'", (code000 ?? "").Replace("'", "''")));
                    if (drArr.Length == 1)
                    {
                        return code000;
                    }
                    return "";
                }
                catch
                {
                    return "000995";
                }
            }
        }
        
        /// <summary>
        /// Uses the stored CenterDegreeForNiroo when it converts to a short. Otherwise it derives a
        /// degree from NirooNormalIndex, and falls back to 1 if that key is missing or unparseable
        /// too. The getter does no range check, so a stored "7" comes back as 7; only the setter
        /// limits the range.
        /// </summary>
        internal static short CenterDegreeForNiroo
        {
            get
            {
                try
                {
                    return Convert.ToInt16(lstSystemParameters["CenterDegreeForNiroo"]);
                }
                catch
                {
                    try
                    {
                        double nIndex = double.Parse(lstSystemParameters["NirooNormalIndex"], System.Globalization.CultureInfo.InvariantCulture);

                        // Thresholds are tested from the top and the first one met wins. For
                        // example, 1.25 fails 1.4 and 1.3, then meets 1.2 and gives 3. Any index
                        // below 1.0, including 0, gives 1.
                        if (nIndex >= 1.4) return (short)1;
                        if (nIndex >= 1.3) return (short)2;
                        if (nIndex >= 1.2) return (short)3;
                        if (nIndex >= 1.1) return (short)4;
                        if (nIndex >= 1.0) return (short)5;
                        return (short)1;
                    }
                    catch
                    {
                        return (short)1;
                    }
                }
            }
            set
            {
                // A value outside 1 to 5 is dropped without any write or message.
                if (value >= 1 && value <= 5)
                    SetParameter("CenterDegreeForNiroo",value.ToString(), true);
            }
        }
        internal static int NirooKValue99
        {
            get
            {
                // Depends on NirooVisitCalcType, so a missing or unparseable NirooVisitCalcType
                // setting lands in the Unknown case and gives 0. Any enum value not listed also
                // reaches default and gives 0.
                switch (NirooVisitCalcType)
                {
                    case Dentist.UpdatePrice.VisitPriceType.Government:
                        return 7100;
                    case Dentist.UpdatePrice.VisitPriceType.Charity:
                    case Dentist.UpdatePrice.VisitPriceType.CharityWithComplete:
                        return 12700;
                    case Dentist.UpdatePrice.VisitPriceType.Public:
                    case Dentist.UpdatePrice.VisitPriceType.MilitaryLow:
                    case Dentist.UpdatePrice.VisitPriceType.MilitaryWealthy:
                    case Dentist.UpdatePrice.VisitPriceType.PublicWithComplete:
                        return 10900;
                    case Dentist.UpdatePrice.VisitPriceType.Private:
                    case Dentist.UpdatePrice.VisitPriceType.PrivateWithComplete:
                        return 17500;
                    case Dentist.UpdatePrice.VisitPriceType.Unknown:
                    default:
                        return 0;
                }
            }
        }

        /// <summary>
        /// Falls back to true when the key is absent. The setter stores the row with IsMainParam 1.
        /// </summary>
        internal static bool RoundNirooIndex
        {
            get
            {
                try
                {
                    return lstSystemParameters["RoundNirooIndex"] == "1";
                }
                catch
                {
                    return true;
                }
            }
            set
            {
                SetParameter("RoundNirooIndex", value ? "1" : "0", true);
            }
        }

        /// <summary>
        /// Also falls back to true when the key is absent.
        /// </summary>
        internal static bool NirooPresDateForExpDate
        {
            get
            {
                try
                {
                    return lstSystemParameters["NirooPresDateForExpDate"] == "1";
                }
                catch
                {
                    return true;
                }
            }
        }

        internal static bool TaminRoundAfterCalcQuantity
        {
            get
            {
                try
                {
                    return lstSystemParameters["TaminRoundAfterCalcQuantity"] == "1";
                }
                catch
                {
                    return false;
                }
            }
        }
        
        internal static bool CalcSalamatTaminMaterials
        {
            get
            {
                try
                {
                    return lstSystemParameters["CalcSalamatTaminMaterials"] == "1";
                }
                catch
                {
                    return false;
                }
            }
            // Writes through MedicalSettings.SetSetting rather than SetParameter, as do the next
            // two setters.
            set
            {
                MedicalSettings.SetSetting("CalcSalamatTaminMaterials", (value ? 1 : 0).ToString(), true);
            }
        }

        internal static int Price1400StartMonthSalamat
        {
            get
            {
                try
                {
                    // Falls back to month 1 when the key is absent or not a whole number.
                    return int.Parse(lstSystemParameters["Price1400StartMonthSalamat"]);
                }
                catch
                {
                    return 1;
                }
            }
            set
            {
                MedicalSettings.SetSetting("Price1400StartMonthSalamat", value.ToString(), true);
            }            
        }

        /// <summary>
        /// Builds a yyyymmdd integer from the month: month 3 gives 14000301, month 10 gives 14001001.
        /// </summary>
        internal static int Price1400StartDateSalamat
        {
            get
            {
                // With the default month 1, "D2" pads to "01", giving "14000101" and then
                // 14000101.
                return int.Parse("1400" + Price1400StartMonthSalamat.ToString("D2") + "01");
            }
        }

        internal static bool NirooNewGraphi
        {
            get
            {
                try
                {
                    return lstSystemParameters["NirooNewGraphi"] == "1";
                }
                catch
                {
                    return false;
                }
            }
            set
            {
                MedicalSettings.SetSetting("NirooNewGraphi", (value ? 1 : 0).ToString(), true);
            }            
        }
        /// <summary>Names frmNewService compares the stored calculation settings with.</summary>
        internal static class CalcType
        {
            /// <summary>
            /// These are compile-time constants that alias existing enum members, so comparing
            /// against them is the same as comparing against the enum values themselves.
            /// </summary>
            internal const Dentist.UpdatePrice.VisitPriceType Government = Dentist.UpdatePrice.VisitPriceType.Government;
            internal const Dentist.UpdatePrice.CalculateYear NirooCalc = Dentist.UpdatePrice.CalculateYear.PreDetermine1402;
        }
    }
}
