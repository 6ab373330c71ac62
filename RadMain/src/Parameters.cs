/*
 * Loads name/value rows from the Paramaters table into a static dictionary and exposes typed views
 * of selected entries. ReloadSystemParameters has to run first: until it succeeds the dictionary
 * is empty and every getter falls back to its hard-coded default, except CalcReductionK2OnSum,
 * which returns false outside a clinic. Flag getters compare the stored text with "1", while enum
 * and month getters parse it as an int, catching missing keys and bad numbers. Setters pass the
 * new value to DordeRa.MedicalSettings.SetSetting rather than writing the dictionary. The
 * Price*StartDate getters build an integer from a fixed four-digit prefix, the two-digit start
 * month and "01".
 */
using System;
using System.Data;

namespace RadMain
{
    class Parameters
    {
        /// <summary>
        /// Shared cache keyed by parameter name with the default case-sensitive comparer, so a
        /// lookup must match the trimmed stored name exactly.
        /// </summary>
        internal static System.Collections.Generic.Dictionary<string, string> lstSystemParameters = new System.Collections.Generic.Dictionary<string, string>();

        /// <summary>
        /// Returns true only when both the query and the load into lstSystemParameters succeed;
        /// either failure shows a warning and returns false.
        /// </summary>
        internal static bool ReloadSystemParameters()
        {
            string Q;
            DataTable dt = null;
            try
            {
                Q = "select * from Paramaters";
                // When the query reports failure, this returns before the Clear below, so values
                // from an earlier successful load stay available to the getters.
                if (!BralaTix.Database.Query(DordeRa.MedicalVars.dataConnectionString, Q, out dt))
                {
                    BralaTix.ParizMessage.ShowOkMessage("خطای شماره 577", BralaTix.ParizMessageIcon.Warning, "Error 577");
                    return false;
                }
                // Clearing only after a successful query means the cache is emptied only when a
                // fresh row set is in hand.
                lstSystemParameters.Clear();
                foreach (DataRow r in dt.Rows)
                {
                    // Null cells become empty strings; the cast requires a string column,
                    // otherwise an InvalidCastException lands in the 578 handler. Trimming lets a
                    // stored " 1 " compare equal to "1".
                    string paramName = r.IsNull("ParamName") ? "" : ((string)r["ParamName"]).Trim();
                    string paramValue = r.IsNull("ParamValue") ? "" : ((string)r["ParamValue"]).Trim();

                    // Blank names are skipped, and for a duplicate name the first row wins and
                    // later rows are ignored, so Add never throws for an existing key.
                    if (paramName != "" && !lstSystemParameters.ContainsKey(paramName))
                    {
                        lstSystemParameters.Add(paramName, paramValue);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // An exception partway through the row loop leaves the dictionary holding only the
                // rows added before it.
                BralaTix.Error.SaveToFile(ex, "Error 578");
                BralaTix.ParizMessage.ShowOkMessage("خطای شماره 578", BralaTix.ParizMessageIcon.Warning, "Error 578");
                return false;
            }
        }


        internal static bool SalamatCalcK2PatientShare
        {
            get
            {
                try
                {
                    // A missing key throws KeyNotFoundException and is caught as false; any other
                    // text, such as "0" or "true", also reads as false.
                    return lstSystemParameters["SalamatCalcK2PatientShare"] == "1";
                }
                catch
                {
                    return false;
                }
            }
        }

        internal static bool NirooCalcK2PatientShare
        {
            get
            {
                try
                {
                    return lstSystemParameters["NirooCalcK2PatientShare"] == "1";
                }
                catch
                {
                    return false;
                }
            }
        }

        internal static bool NirooPhyLastSession
        {
            get
            {
                try
                {
                    return lstSystemParameters["NirooPhyLastSession"] == "1";
                }
                catch
                {
                    return false;
                }
            }
        }

        internal static bool ShowAlarmForBlankPatientName
        {
            get
            {
                try
                {
                    return lstSystemParameters["ShowAlarmForBlankPatientName"] == "1";
                }
                catch
                {
                    // Unlike most flags here, a missing entry defaults to true.
                    return true;
                }
            }
            set
            {
                // This setter does not change lstSystemParameters itself, so the getter keeps
                // returning the cached value.
                DordeRa.MedicalSettings.SetSetting("ShowAlarmForBlankPatientName", value ? "1" : "0", false);
            }
        }

        internal static SalamatCover SalamatCoverCode
        {
            get
            {
                try
                {
                    // Non-numeric text makes int.Parse throw and yields the default code; a number
                    // with no matching enum member still casts without error and is returned as
                    // is.
                    return (SalamatCover)int.Parse(lstSystemParameters["SalamatCoverCode"]);
                }
                catch
                {
                    return SalamatCover.CODE_09FM11304;
                }
            }
        }

        internal static bool CalcReductionK2OnSum
        {
            get
            {
                try
                {
                    // Example: with isClinic false the && short-circuits and returns false without
                    // a lookup; with isClinic true and the key missing, the exception makes the
                    // result true.
                    return (DordeRa.MedicalVars.isClinic && lstSystemParameters["CalcReductionK2OnSum"] == "1");
                }
                catch
                {
                    return true;
                }
            }
        }

        internal static bool SalamatSeparationForGeneralAndSpecialist
        {
            get
            {
                try
                {
                    return lstSystemParameters["SalamatSeparationForGeneralAndSpecialist"] == "1";
                }
                catch
                {
                    return false;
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


        internal static OutputFileEncoding OutputEncoding
        {
            get
            {
                try
                {
                    // Same parsing as SalamatCoverCode: missing or non-numeric text gives ANSI,
                    // while an undefined number passes through the cast.
                    return (OutputFileEncoding)int.Parse(lstSystemParameters["OutputEncoding"]);
                }
                catch
                {
                    return OutputFileEncoding.ANSI;
                }
            }
        }

        internal static OutputFieldSort OutputSort
        {
            get
            {
                try
                {
                    // Missing or non-numeric text gives RD; an undefined number is returned
                    // unchanged and handled by the default branch below.
                    return (OutputFieldSort)int.Parse(lstSystemParameters["OutputSort"]);
                }
                catch
                {
                    return OutputFieldSort.RD;
                }
            }
        }

        internal static string OuputSortCommandText
        {
            get
            {
                try
                {
                    // Any value other than LD or PID, including undefined numbers, maps to
                    // "RD,pid"; pid is the last key in every case.
                    switch ((OutputFieldSort)OutputSort)
                    {
                        case OutputFieldSort.LD:
                            return "LD,pid";
                        case OutputFieldSort.PID:
                            return "pid";
                        default:
                            return "RD,pid";
                    }
                }
                catch
                {
                    return "RD,pid";
                }
            }
        }

        internal static bool CalcJanbazWithPrivateContract
        {
            get
            {
                try
                {
                    // Missing entry or any value but "1" reads as false.
                    return lstSystemParameters["CalcJanbazWithPrivateContract"] == "1";
                }
                catch
                {
                    return false;
                }
            }
            set
            {
                DordeRa.MedicalSettings.SetSetting("CalcJanbazWithPrivateContract", value ? "1" : "0", true);
            }
        }

        internal static int Price1400StartMonth
        {
            get
            {
                try
                {
                    // Missing or non-numeric text gives month 1; there is no range check, so a
                    // stored 13 is returned unchanged.
                    return int.Parse(lstSystemParameters["Price1400StartMonth"]);
                }
                catch
                {
                    return 1;
                }
            }
            set
            {
                // The int is stored as its decimal text, which Price1400StartMonth parses back
                // once the cache is reloaded.
                DordeRa.MedicalSettings.SetSetting("Price1400StartMonth", value.ToString(), true);
            }
        }

        internal static int Price1400StartDate
        {
            get
            {
                // Example: month 7 formats as "07", giving "14000701" and 14000701; the default
                // month 1 gives 14000101. There is no catch here, so a negative month formats as
                // "-01", producing text int.Parse rejects, and the exception reaches the caller.
                return int.Parse("1400" + Price1400StartMonth.ToString("00") + "01");
            }
        }

        internal static int Price1401StartMonth
        {
            get
            {
                try
                {
                    // Same parsing and month-1 fallback as Price1400StartMonth, under its own key.
                    return int.Parse(lstSystemParameters["Price1401StartMonth"]);
                }
                catch
                {
                    return 1;
                }
            }
            set
            {
                DordeRa.MedicalSettings.SetSetting("Price1401StartMonth", value.ToString(), true);
            }
        }

        internal static int Price1401StartDate
        {
            get
            {
                // Same construction as Price1400StartDate with prefix 1401; month 3 gives
                // 14010301.
                return int.Parse("1401" + Price1401StartMonth.ToString("00") + "01");
            }
        }

        internal static int Price1402StartMonth
        {
            get
            {
                try
                {
                    // Same parsing and month-1 fallback as the other start-month getters.
                    return int.Parse(lstSystemParameters["Price1402StartMonth"]);
                }
                catch
                {
                    return 1;
                }
            }
            set
            {
                DordeRa.MedicalSettings.SetSetting("Price1402StartMonth", value.ToString(), true);
            }
        }

        internal static int Price1402StartDate
        {
            get
            {
                // Same construction with prefix 1402; month 12 gives 14021201.
                return int.Parse("1402" + Price1402StartMonth.ToString("00") + "01");
            }
        }

        internal static bool CalcNirooPrivatePhy
        {
            get
            {
                try
                {
                    // Missing entry or any value but "1" reads as false.
                    return lstSystemParameters["CalcNirooPrivatePhy"] == "1";
                }
                catch
                {
                    return false;
                }
            }
            set
            {
                // Like the other setters, this stores "1" or "0" through SetSetting without
                // touching the cached dictionary.
                DordeRa.MedicalSettings.SetSetting("CalcNirooPrivatePhy", value ? "1" : "0", true);
            }
        }

        internal static bool CalcNirooMilitaryPhy
        {
            get
            {
                try
                {
                    return lstSystemParameters["CalcNirooMilitaryPhy"] == "1";
                }
                catch
                {
                    return false;
                }
            }
            set
            {
                DordeRa.MedicalSettings.SetSetting("CalcNirooMilitaryPhy", value ? "1" : "0", true);
            }
        }

        internal static bool NoClearJabnazBox
        {
            get
            {
                try
                {
                    // The key read is "NoClearJabnazBox"; only an exact "1" makes this true.
                    return lstSystemParameters["NoClearJabnazBox"] == "1";
                }
                catch
                {
                    return false;
                }
            }
            set
            {
                DordeRa.MedicalSettings.SetSetting("NoClearJabnazBox", value ? "1" : "0", true);
            }
        }

        internal static bool DisableGenderBox
        {
            get
            {
                try
                {
                    // Missing entry or any value but "1" reads as false.
                    return lstSystemParameters["DisableGenderBox"] == "1";
                }
                catch
                {
                    return false;
                }
            }
            set
            {
                DordeRa.MedicalSettings.SetSetting("DisableGenderBox", value ? "1" : "0", true);
            }
        }
    }
}
