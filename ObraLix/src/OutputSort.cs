/*
 * Builds the sort order for output lists and reads the program's stored system parameters.
 * OutputSort keeps a catalogue of known sort keys with display labels, and an ordered list that
 * marks which keys the active sort string selects. GetSortFields turns that sort string into a
 * field list with insurer-specific prefixes. Parameters loads name/value rows into a static
 * dictionary through ReloadSystemParameters, and typed getters read from that dictionary, falling
 * back to fixed defaults when a key is missing or will not parse. OutputSort.Initialize must run
 * before LoadOuputSortList or GetKeyByValue, and until a reload succeeds every getter returns its
 * default.
 */
namespace ObraLix
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using DordeRa;
    
    /// <summary>
    /// Each instance pairs a display label with whether its key is part of the active sort; the
    /// static members hold the catalogue and the current list built from it.
    /// </summary>
    internal class OutputSort
    {
        /// <summary>
        /// Keyed by sort key and filled only by LoadOuputSortList; it is null until Initialize has
        /// run.
        /// </summary>
        internal static Dictionary<string, OutputSort> lstOuputSort;
        /// <summary>
        /// Catalogue mapping each known sort key to its label; "pc" is present only if
        /// MedicalVars.isClinic was true when Initialize ran.
        /// </summary>
        private static Dictionary<string, string> lstAllSortMode;
        
        internal string text;
        
        /// <summary>
        /// True when the key came from the active sort string, false when it was added only so that
        /// the list shows every catalogue key.
        /// </summary>
        internal bool selected;
        
        private static string DefaultSortMode
        {
            get
            {
                // The "pc" key is inserted only for clinics, so the result is
                // "nd,pc,komitehRefer,pid" for a clinic and "nd,komitehRefer,pid" otherwise.
                return string.Format("nd,{0}komitehRefer,pid", MedicalVars.isClinic ? "pc," : "");
            }
        }
        
        private static string SortMode
        {
            get
            {
                var s = Parameters.OutputSortMode;
                // OutputSortMode also returns "" when the key is missing from the table, so a
                // missing setting and a blank one both fall back to the default.
                if (s == "") s = DefaultSortMode;
                return s;
            }
        }
        
        private OutputSort(string text, bool selected)
        {
            this.text = text;
            this.selected = selected;
        } 
        
        internal static void Initialize()
        {
            // The catalogue has to be built first, because LoadOuputSortList looks up each
            // selected key's label in it.
            lstAllSortMode = new Dictionary<string, string>();
            LoadAllSortModeList();

            lstOuputSort = new Dictionary<string, OutputSort>();
            LoadOuputSortList();
        }
        
        private static void LoadAllSortModeList()
        {
            // Clearing first means a repeated Initialize rebuilds the catalogue instead of
            // throwing on a duplicate Add.
            lstAllSortMode.Clear();

            lstAllSortMode.Add("nd", "تاریخ نسخه");
            if (MedicalVars.isClinic) lstAllSortMode.Add("pc", "پزشک معالج");
            lstAllSortMode.Add("komitehRefer", "سریال نسخه (کمیته امداد)");
            lstAllSortMode.Add("pid", "ترتیب ورود نسخ");
            lstAllSortMode.Add("clservice", "خدمت پزشکی");
        }
        
        internal static void LoadOuputSortList(bool isDefault = false)
        {
            // With isDefault true the stored setting is ignored and the default string is used.
            // RemoveEmptyEntries drops blank pieces, so "nd,,pid," yields just "nd" and "pid".
            string[] sortList = (isDefault ? DefaultSortMode : SortMode).Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
            lstOuputSort.Clear();
            foreach (var x in sortList)
            {
                // The label lookup throws KeyNotFoundException for a key not in the catalogue, for
                // example "pc" stored while not a clinic, and a repeated key throws
                // ArgumentException from Add. Neither is caught here, so the list is left partly
                // filled.
                AddToList(x, lstAllSortMode[x], true);
            }
            // The second pass adds each catalogue key not yet present as unselected; with the
            // non-clinic default "nd,komitehRefer,pid" the only key it adds is "clservice".
            foreach (var x in lstAllSortMode)
            {
                if (!lstOuputSort.ContainsKey(x.Key))
                    AddToList(x.Key, x.Value, false);
            }
        }
        
        /// <summary>
        /// Wraps the label and flag in a new instance and stores it under key; Add throws if the
        /// key is already in the list.
        /// </summary>
        private static void AddToList(string key, string text, bool selected)
        {
            OutputSort item = new OutputSort(text, selected);
            lstOuputSort.Add(key, item);
        }
        
        /// <summary>
        /// Reverse lookup from a displayed label to its sort key by a linear scan of the catalogue,
        /// returning the first key whose label matches exactly.
        /// </summary>
        internal static string GetKeyByValue(string sortText)
        {
            foreach (var OS in lstAllSortMode)
            {
                if (OS.Value == sortText) return OS.Key;
            }
            // No label matched, so the caller gets an empty key rather than an exception.
            return "";
        }
        
        /// <summary>
        /// Builds a comma-separated sort field list: an optional insurer prefix, then "visit desc",
        /// then the active sort string, with komitehRefer removed for non-Komiteh insurers and
        /// clservice expanded to include clgroup.
        /// </summary>
        internal static string GetSortFields(GlobalVars.InsuranceType insurer)
        {
            string fields = "";
            if (insurer == GlobalVars.InsuranceType.Komiteh)
            {
                // For Komiteh the prefix is "komitehReferFlag," only when
                // KomitehOutputReferInEndOfList is on; that parameter is true when its key is
                // missing.
                if (Parameters.KomitehOutputReferInEndOfList)
                    fields = "komitehReferFlag,";
            }
            else if (insurer == GlobalVars.InsuranceType.Niroo)
            {
                // Niroo always sorts on clConfirm first; janbaz follows only when
                // JanbazInEndOfList returns true.
                fields = "clConfirm,";
                if (Parameters.JanbazInEndOfList)
                    fields += "janbaz,";
            }
            else if (insurer == GlobalVars.InsuranceType.Tamin || insurer == GlobalVars.InsuranceType.Salamat)
            {
                // Tamin and Salamat get no prefix, which is the same result as for any insurer not
                // named in these branches.
                fields = "";
            }

            // Example with Niroo, JanbazInEndOfList on and the non-clinic default:
            // "clConfirm,janbaz,visit desc,nd,komitehRefer,pid".
            fields += "visit desc," + OutputSort.SortMode;

            if (insurer != GlobalVars.InsuranceType.Komiteh)
            {
                // The three replacements cover the key followed by a comma, the key at the end
                // after a comma, and a bare leftover; the Niroo example above becomes
                // "clConfirm,janbaz,visit desc,nd,pid".
                fields = fields.Replace("komitehRefer,", "");
                fields = fields.Replace(",komitehRefer", "");
                fields = fields.Replace("komitehRefer", "");
            }

            // Every occurrence of clservice gains clgroup in front, so "nd,clservice" becomes
            // "nd,clgroup,clservice".
            fields = fields.Replace("clservice", "clgroup,clservice");

            // A stored sort string that ends in a comma would otherwise leave a trailing comma;
            // only one is removed.
            if (fields.EndsWith(",")) fields = fields.Substring(0, fields.Length - 1);

            return fields;
        }
    }

    internal class Parameters
    {
        /// <summary>
        /// Replaces the cached parameters with the rows of the Paramaters table and returns true,
        /// or shows a numbered error message and returns false.
        /// </summary>
        internal static bool ReloadSystemParameters()
        {
            try
            {
                string query = "select * from Paramaters";
                System.Data.DataTable tbl;
                // If the query fails, the method returns before Clear, so the previously loaded
                // values stay in use.
                if (!MedicalVars.DataConnection.ExecuteQuery(query, out tbl))
                {
                    BralaTix.ParizMessage.ShowOkMessage("خطای شماره 577", BralaTix.ParizMessageIcon.Error, "Error 577");
                    return false;
                }
                // Clearing happens only after a successful query. An exception from here on is
                // caught below, which can leave the dictionary partly filled.
                lstSystemParameters.Clear();
                foreach (System.Data.DataRow r in tbl.Rows)
                {
                    // Null cells become "" and both name and value are trimmed, so getters compare
                    // against trimmed text such as "1".
                    string key = (r.IsNull("ParamName") ? "" : ((string)(r["ParamName"]))).Trim();
                    string val = (r.IsNull("ParamValue") ? "" : ((string)(r["ParamValue"]))).Trim();
                    // Blank names are skipped and, for a repeated name, the first row read wins.
                    if (key != "" && !lstSystemParameters.ContainsKey(key))
                        lstSystemParameters.Add(key, val);
                }
                // Pushes the freshly loaded FocusDayToYear value into DateBox, which does not read
                // this dictionary itself.
                BralaTix.DateBox.FocusDayToYear = FocusDayToYear;
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, such as a cell that is not a string, is logged to file before the
                // message is shown.
                BralaTix.Error.SaveToFile(ex, "Error 578");
                BralaTix.ParizMessage.ShowOkMessage("خطای شماره 578", BralaTix.ParizMessageIcon.Error, "Error 578");
                return false;
            }
        }

        /// <summary>
        /// Depends only on MedicalVars.customerID matching this one literal, not on the parameters
        /// table.
        /// </summary>
        internal static bool StaffMedicalPlan { get { return MedicalVars.customerID == "M27931"; } }

        internal static SalamatCoverCode SalamatCover
        {
            get
            {
                try
                {
                    // Convert.ToInt32 throws on "" or non-numeric text, which the catch turns into
                    // the default. Any integer that does parse is cast to the enum without
                    // checking that it names a member.
                    return (SalamatCoverCode)Convert.ToInt32(lstSystemParameters["SalamatCover"]);
                }
                catch
                {
                    return SalamatCoverCode.C09FM00103;
                }
            }
        }

        internal static bool TaminOutputSeprationForSpecialPres
        {
            get
            {
                try
                {
                    // Like the other flag getters below, this is true only for the exact text "1";
                    // a missing key throws KeyNotFoundException, which the catch turns into false.
                    return lstSystemParameters["TaminOutputSeprationForSpecialPres"] == "1";
                }
                catch
                {
                    return false;
                }
            }
        }

        internal static bool SalamatCalcK2PatientShare
        {
            get
            {
                try
                {
                    return lstSystemParameters["SalamatCalcK2PatientShare"] == "1";
                }
                catch
                {
                    return false;
                }
            }
        }

        internal static bool TaminCalcK2PatientShare
        {
            get
            {
                try
                {
                    return lstSystemParameters["TaminCalcK2PatientShare"] == "1";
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

        internal static bool TaminNotCheckSN
        {
            get
            {
                try
                {
                    return lstSystemParameters["TaminNotCheckSN"] == "1";
                }
                catch
                {
                    return false;
                }
            }
        }

        internal static bool DisableSalamatPresPageNo
        {
            get
            {
                try
                {
                    return lstSystemParameters["DisableSalamatPresPageNo"] == "1";
                }
                catch
                {
                    return false;
                }
            }
        }

        internal static bool CalcReductionK2OnSum
        {
            get
            {
                try
                {
                    // Outside a clinic this short-circuits to false without a lookup; for a
                    // clinic, a missing key yields true through the catch.
                    return MedicalVars.isClinic && lstSystemParameters["CalcReductionK2OnSum"] == "1";
                }
                catch
                {
                    return true;
                }
            }
        }

        internal static bool MergeSalamatAndKomiteh
        {
            get
            {
                try
                {
                    return lstSystemParameters["MergeSalamatAndKomiteh"] == "1";
                }
                catch
                {
                    return false;
                }
            }
        }

        internal static bool TaminCoverGroupByDoctorDegree
        {
            get
            {
                try
                {
                    return lstSystemParameters["TaminCoverGroupByDoctorDegree"] == "1";
                }
                catch
                {
                    return false;
                }
            }
        }

        internal static OutputFileEncoding OptOutputEncoding
        {
            get
            {
                try
                {
                    // int.Parse throws on blank or non-numeric text, which gives ANSI; any parsed
                    // number is cast to the enum unchecked.
                    int intEncoding = int.Parse(lstSystemParameters["OptOutputEncoding"]);
                    return (OutputFileEncoding)intEncoding;
                }
                catch
                {
                    return OutputFileEncoding.ANSI;
                }
            }
        }

        internal static ESalamatOutputSpecialtySeparation SalamatOutputSeparation
        {
            get
            {
                try
                {
                    // Missing or non-numeric values fall back to separation by specialty.
                    return (ESalamatOutputSpecialtySeparation)Convert.ToInt32(lstSystemParameters["SalamatOutputSeparation"]);
                }
                catch
                {
                    return ESalamatOutputSpecialtySeparation.SeparationBySpecialty;
                }
            }
        }

        internal static bool SalamatSeparateVisSer
        {
            get
            {
                try
                {
                    return lstSystemParameters["SalamatSeparateVisSer"] == "1";
                }
                catch
                {
                    return false;
                }
            }
        }

        internal static bool NirooOutputJanbazSeparation
        {
            get
            {
                try
                {
                    return lstSystemParameters["NirooOutputJanbazSeparation"] == "1";
                }
                catch
                {
                    // This flag defaults to true when the key is missing, unlike most flags here.
                    return true;
                }
            }
        }

        internal static bool NirooReportJanbazSeparation
        {
            get
            {
                try
                {
                    return lstSystemParameters["NirooReportJanbazSeparation"] == "1";
                }
                catch
                {
                    return false;
                }
            }
        }


        internal static bool JanbazInEndOfList
        {
            get
            {
                try
                {
                    // Even with the key set to "1" this is false when both
                    // NirooOutputJanbazSeparation and NirooReportJanbazSeparation are on.
                    return lstSystemParameters["JanbazInEndOfList"] == "1" && (!NirooOutputJanbazSeparation || !NirooReportJanbazSeparation);
                }
                catch
                {
                    // Only the JanbazInEndOfList lookup can throw here, since the two inner
                    // getters catch their own errors. With all three keys missing, output
                    // separation defaults to true and report separation to false, so the result is
                    // true.
                    return !NirooOutputJanbazSeparation || !NirooReportJanbazSeparation;
                }
            }
        }

        internal static bool KomitehOutputReferSeparation
        {
            get
            {
                try
                {
                    return lstSystemParameters["KomitehOutputReferSeparation"] == "1";
                }
                catch
                {
                    // Defaults to true when the key is missing.
                    return true;
                }
            }
        }

        /// <summary>
        /// نمایش خدمت 
        /// </summary>
        internal static bool KomitehOutputServiceSeparation
        {
            get
            {
                try
                {
                    return lstSystemParameters["KomitehOutputServiceSeparation"] == "1";
                }
                catch
                {
                    return false;
                }
            }
        }
        internal static bool KomitehOutputMultiServiceFile
        {
            get
            {
                try
                {
                    // Multi-service files are reported only when service separation is on;
                    // otherwise the MultiServiceFile key is never read.
                    if (!KomitehOutputServiceSeparation) return false;
                    return lstSystemParameters["KomitehOutputMultiServiceFile"] == "1";
                }
                catch
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// 21=کمک حکیمانه، 22=اقتصادی و LR21 , LR22
        /// </summary>
        internal static int KomitehOutputReferSG
        {
            get
            {
                try
                {
                    // Only 21 and 22 are passed through; any other number, a blank value or a
                    // missing key gives 22.
                    int x = int.Parse(lstSystemParameters["KomitehOutputReferSG"]);
                    if (x == 21 || x == 22)
                        return x;
                    else
                        return 22;
                }
                catch
                {
                    return 22;
                }
            }
        }
        /// <summary>
        /// 21=کمک حکیمانه، 22=اقتصادی و LR21 , LR22
        /// </summary>
        internal static int KomitehOutputServiceSG
        {
            get
            {
                try
                {
                    // Same rule as KomitehOutputReferSG, but the fallback is 21.
                    int x = int.Parse(lstSystemParameters["KomitehOutputServiceSG"]);
                    if (x == 21 || x == 22)
                        return x;
                    else
                        return 21;
                }
                catch
                {
                    return 21;
                }
            }
        }

        internal static bool KomitehOutputReferInEndOfList
        {
            get
            {
                try
                {
                    return lstSystemParameters["KomitehOutputReferInEndOfList"] == "1";
                }
                catch
                {
                    return true;
                }
            }
        }

        internal static NaftOutputSeparationByDoctorDegree NaftOutputSeparationByDoctorSpecialty
        {
            get
            {
                try
                {
                    // A missing or non-numeric value gives WithoutSepration; a parsed number is
                    // cast to the enum unchecked.
                    return (NaftOutputSeparationByDoctorDegree)int.Parse(lstSystemParameters["NaftOutputSeparationByDoctorSpecialty"]);
                }
                catch
                {
                    return NaftOutputSeparationByDoctorDegree.WithoutSepration;
                }
            }
        }

        internal static NaftOutputSeparationByDoctorDegree OtherInsOutputSeparationByDoctorSpecialty
        {
            get
            {
                try
                {
                    // Same parsing and fallback as the Naft setting above, read from its own key.
                    return (NaftOutputSeparationByDoctorDegree)int.Parse(lstSystemParameters["OtherInsOutputSeparationByDoctorSpecialty"]);
                }
                catch
                {
                    return NaftOutputSeparationByDoctorDegree.WithoutSepration;
                }
            }
        }


        internal static bool TaminOutputSeparation
        {
            get
            {
                try
                {
                    return lstSystemParameters["TaminOutputSeparation"] == "1";
                }
                catch
                {
                    return false;
                }
            }
        }

        internal static bool TaminSeparateVisSer
        {
            get
            {
                try
                {
                    return lstSystemParameters["TaminSeparateVisSer"] == "1";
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
                    // Returns the raw stored string, untrimmed beyond the trim done at load;
                    // OutputSort.SortMode treats the "" returned for a missing key as "use the
                    // default".
                    return lstSystemParameters["OutputSortMode"];
                }
                catch
                {
                    return "";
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
                    // Defaults to true when the key is missing.
                    return true;
                }
            }
            set
            {
                // The setter writes "1" or "0" through MedicalSettings.SetSetting, while the
                // getter reads only the dictionary filled by ReloadSystemParameters.
                MedicalSettings.SetSetting("ShowAlarmForBlankPatientName", value ? "1" : "0", false);
            }

        }

        internal static bool LoadDefaultFamilyForPatient
        {
            get
            {
                try
                {
                    return lstSystemParameters["LoadDefaultFamilyForPatient"] == "1";
                }
                catch
                {
                    return false;
                }
            }
            set
            {
                // Writes through MedicalSettings.SetSetting with the same third argument as the
                // setter above; the getter still reads the cached dictionary.
                MedicalSettings.SetSetting("LoadDefaultFamilyForPatient", value ? "1" : "0", false);
            }
        }

        internal static bool TaminFocusForOptionalBox
        {
            get
            {
                try
                {
                    return lstSystemParameters["TaminFocusForOptionalBox"] == "1";
                }
                catch
                {
                    // Defaults to true when the key is missing.
                    return true;
                }
            }
        }

        internal static bool FocusDayToYear
        {
            get
            {
                try
                {
                    return lstSystemParameters["FocusDayToYear"] == "1";
                }
                catch
                {
                    // Defaults to true when the key is missing; ReloadSystemParameters copies this
                    // value into BralaTix.DateBox.FocusDayToYear after each successful load.
                    return true;
                }
            }
        }


        internal static bool NaftSeparateInsuranceBox
        {
            get
            {
                try
                {
                    return lstSystemParameters["NaftSeparateInsuranceBox"] == "1";
                }
                catch
                {
                    return false;
                }
            }
        }

        internal static bool DisableSalamatFamilyDoctorVisit
        {
            get
            {
                try
                {
                    return lstSystemParameters["DisableSalamatFamilyDoctorVisit"] == "1";
                }
                catch
                {
                    return false;
                }
            }
        }

        internal static bool DisableGenderBox
        {
            get
            {
                try
                {
                    return lstSystemParameters["DisableGenderBox"] == "1";
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// بیمار عادی -  ویزیت برای بیمار حکمت، امداد، روستایی، ایثار گر، نیروهای نظامی مسئول به صورت دستی انتخاب گردد.
        ///-  بیمار عادی - ویزیت به صورت خودکار ویزیت عادی برای بیمار عادی  انتخاب می شود
        ///بیمار عادی -  ویزیت به صورت خودکار ویزیت عادی همکار برای همکاران سازمان انتخاب می شود.
        ///بیمار بازرسی -  ویزیت به صورت خودکار ویزیت عادی بازرسی برای بیماران تبعه خارجی انتخاب می شود. در مورد بیماران همکار تبعه خارجی همچنان ویزیت همکار برای آنان نتخاب می شود
        ///بیماران بیهوش و نابینا - ویزیت به صورت خودکار ویزیت عادی همکار برای همکاران آن سازمان انتخاب می شود.
        ///دندانپزشکان از ویزیت دو بیمه می توانند استفاده کنند
        ///بیماران مرتبط با وزارت خانه ها و نیروهای مسلح - ویزیت به صورت خودکار ویزیت عادی همکار برای همکاران سازمان آن وزارتخانه انتخاب می شود.
        ///بهیاران از ویزیت عادی، ویزیت ماده 6 ، ویزیت 11 ، ویزیت هدفمند و ویزیت همکار خدمات پزشکی جنگل بانی می توانند استفاده کنند.
        /// </summary>
        internal static string SalamatDefaultVisit
        {
            get
            {
                try
                {
                    string v = lstSystemParameters["SalamatDefaultVisit"];
                    // The stored code is returned only if exactly one row of Visits.SalamatVisits
                    // has that Code; zero or several matches give "". A value that breaks the
                    // filter expression throws, and the catch also gives "".
                    if (Visits.SalamatVisits.Select($"Code='{v}'").Length == 1)
                        return v;
                    return "";
                }
                catch
                {
                    return "";
                }
            }
        }

        internal static bool NirooEqualPcAndMcTag
        {
            get
            {
                try
                {
                    return lstSystemParameters["NirooEqualPcAndMcTag"] == "1";
                }
                catch
                {
                    return false;
                }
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
                    // Defaults to true when the key is missing.
                    return true;
                }
            }
        }

        internal static bool TaminNoValidityDate
        {
            get
            {
                try
                {
                    return lstSystemParameters["TaminNoValidityDate"] == "1";
                }
                catch
                {
                    return false;
                }
            }
        }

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
                    // Defaults to true when the key is missing.
                    return true;
                }
            }
        }

        internal static bool CheckDuplicatePrescription
        {
            get
            {
                try
                {
                    return lstSystemParameters["CheckDuplicatePrescription"] == "1";
                }
                catch
                {
                    // Defaults to true when the key is missing, so the duplicate check is on
                    // unless the table sets a value other than "1".
                    return true;
                }
            }
        }

        internal static bool NirooLowWeakCalc
        {
            get
            {
                try
                {
                    return lstSystemParameters["NirooLowWeakCalc"] == "1";
                }
                catch
                {
                    return false;
                }
            }
            set
            {
                // Writes "1" or "0" with false as the third argument, like the other setters above
                // it.
                MedicalSettings.SetSetting("NirooLowWeakCalc", value ? "1" : "0", false);
            }
        }

        internal static bool NaftSeparateVisSer
        {
            get
            {
                try
                {
                    return lstSystemParameters["NaftSeparateVisSer"] == "1";
                }
                catch
                {
                    return false;
                }
            }
        }

        internal static bool NirooSetPresDateForLastPresc
        {
            get
            {
                try
                {
                    return lstSystemParameters["NirooSetPresDateForLastPresc"] == "1";
                }
                catch
                {
                    return false;
                }
            }
        }

        internal static bool NoClearJabnazBox
        {
            get
            {
                try
                {
                    return lstSystemParameters["NoClearJabnazBox"] == "1";
                }
                catch
                {
                    return false;
                }
            }
        }

        internal static bool OtherInsSeparateVisSer
        {
            get
            {
                try
                {
                    return lstSystemParameters["OtherInsSeparateVisSer"] == "1";
                }
                catch
                {
                    return false;
                }
            }
        }
        
        internal static bool OtherInsSeparateInsuranceBox
        {
            get
            {
                try
                {
                    return lstSystemParameters["OtherInsSeparateInsuranceBox"] == "1";
                }
                catch
                {
                    // Defaults to true when the key is missing.
                    return true;
                }
            }
        }

        internal static bool VisitNirooDoc13
        {
            get
            {
                try
                {
                    return lstSystemParameters["VisitNirooDoc13"] == "1";
                }
                catch
                {
                    return false;
                }
            }
            set
            {
                // From here on the setters pass true as the third argument to
                // MedicalSettings.SetSetting.
                MedicalSettings.SetSetting("VisitNirooDoc13", value ? "1" : "0", true);
            }
        }

        internal static bool CalcPrfGovernment_TecPublicPara
        {
            get
            {
                try
                {
                    return lstSystemParameters["CalcPrfGovernment_TecPublicPara"] == "1";
                }
                catch
                {
                    return false;
                }
            }
            set
            {
                MedicalSettings.SetSetting("CalcPrfGovernment_TecPublicPara", value ? "1" : "0", true);
            }
        }

        internal static bool CompleteContractForNiroo
        {
            get
            {
                try
                {
                    return lstSystemParameters["CompleteContractForNiroo"] == "1";
                }
                catch
                {
                    return false;
                }
            }
            set
            {
                MedicalSettings.SetSetting("CompleteContractForNiroo", value ? "1" : "0", true);
            }
        }

        internal static bool CalcJanbazWithPrivateContract
        {
            get
            {
                try
                {
                    return lstSystemParameters["CalcJanbazWithPrivateContract"] == "1";
                }
                catch
                {
                    return false;
                }
            }
            set
            {
                MedicalSettings.SetSetting("CalcJanbazWithPrivateContract", value ? "1" : "0", true);
            }
        }

      
        internal static int Price1400StartMonth
        {
            get
            {
                try
                {
                    // A missing or non-numeric value gives month 1. The parsed number is not
                    // range-checked here.
                    return int.Parse(lstSystemParameters["Price1400StartMonth"]);
                }
                catch
                {
                    return 1;
                }
            }
            set
            {
                MedicalSettings.SetSetting("Price1400StartMonth", value.ToString(), true);
            }
        }

        /// <summary>
        /// Joins "1400", the month as two digits and "01" as text, then parses the whole as an int.
        /// This gives an eight-digit number of the form year, month, day.
        /// </summary>
        internal static int Price1400StartDate { get { return int.Parse("1400" + Price1400StartMonth.ToString("00") + "01"); } }

        internal static int Price1401StartMonth
        {
            get
            {
                try
                {
                    return int.Parse(lstSystemParameters["Price1401StartMonth"]);
                }
                catch
                {
                    return 1;
                }
            }
            set
            {
                MedicalSettings.SetSetting("Price1401StartMonth", value.ToString(), true);
            }
        }

        /// <summary>
        /// The month is padded to two digits, so month 9 puts "09" between the year prefix and the
        /// trailing "01" before the whole string is parsed as an int.
        /// </summary>
        internal static int Price1401StartDate { get { return int.Parse("1401" + Price1401StartMonth.ToString("00") + "01"); } }

        internal static int Price1402StartMonth
        {
            get
            {
                try
                {
                    return int.Parse(lstSystemParameters["Price1402StartMonth"]);
                }
                catch
                {
                    return 1;
                }
            }
            set
            {
                MedicalSettings.SetSetting("Price1402StartMonth", value.ToString(), true);
            }
        }

        /// <summary>
        /// Built like Price1401StartDate, using the Price1402StartMonth value.
        /// </summary>
        internal static int Price1402StartDate { get { return int.Parse("1402" + Price1402StartMonth.ToString("00") + "01"); } }
      

        /// <summary>
        /// Created empty when the class is first used, so getters read before any reload hit
        /// KeyNotFoundException and return their defaults.
        /// </summary>
        private static Dictionary<string, string> lstSystemParameters = new Dictionary<string, string>();

        public Parameters()
        {
        }
    }
}
