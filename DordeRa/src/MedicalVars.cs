/*
 * Holds the program-wide static state that the startup, settings and update code share: product
 * type, database objects, updater, activation and customer flags, background images and
 * per-product pre-code constants. programType drives most derived values, namely dbPrefix, the
 * data folder chosen in MedicalTasks and the five pre-code properties, each a switch over the same
 * product list. optometry and dbUpdateList read or drive the database, so they are meaningful only
 * once DataConnection exists.
 */
using AnyDesk;
using BralaTix;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DordeRa
{
    public class MedicalVars
    {
        /// <summary>
        /// The numeric values matter because InitSoftwareCode casts an int to this enum: 0 is
        /// Kiana, 1 is Teltazo and so on up to 6 for Unknown, while -1 is reserved for asking the
        /// user.
        /// </summary>
        public enum ProgramType
        {
            Kiana,
            Teltazo,
            KianaRad,
            KianaLab,
            Physiotherapy,
            Optometry,
            Unknown
        }

        /// <summary>
        /// Passed to ParizUpdate as its mailbox argument.
        /// </summary>
        public const string mailbox = "RalbelioSoftware";
        /// <summary>
        /// Holds the same value that Initialize, CreatePassword and CheckPassword require as their
        /// ps argument.
        /// </summary>
        internal const string ps = "YOUR_STARTUP_KEY";
        /// <summary>
        /// When true, updates use generalCustomerID, the expiry check and the saving of account
        /// dates are skipped, the flag goes to the lock-file customer lookup, and Initialize
        /// returns instead of exiting after the main form closes.
        /// </summary>
        public static bool multiCustomer = false;
        public static string generalCustomerID = "";
        /// <summary>
        /// Defaults to Kiana, the enum's zero value, until InitSoftwareCode sets it.
        /// </summary>
        public static ProgramType programType;
        public static bool lockStatus = true;
        /// <summary>
        /// Both go to ParizDatabase together with dataConnectionString in Initialize.
        /// </summary>
        internal static CharacterChangeMode myCharacterMode = CharacterChangeMode.Both;
        internal static DatabaseType myDBType = DatabaseType.SqlServerCompact;
        public static string dataConnectionString;
        /// <summary>
        /// Built in Initialize. Its ConnectionType chooses between the lock-file and
        /// activation-record paths in the startup checks, and the settings and optometry queries
        /// run through it.
        /// </summary>
        public static DatabaseAdv DataConnection;
        internal static ParizDatabase mainDB;
        public static ParizUpdate myUpdate;
        public static Color formBackColor = SystemColors.Control;
        /// <summary>
        /// False until Initialize sets it from the activation record's trial flag; it gates the
        /// expiry check and the yes/no update prompt.
        /// </summary>
        public static bool activationStatus = false;
        public static int supportStatus;
        /// <summary>
        /// CheckPassword rejects a code with -2 when this date lies more than one day after today.
        /// </summary>
        public static DateTime setupCreateDate;
        public static string latinSoftwareName;
        public static string persianSoftwareName;
        public static string mainFileName;
        public static int softwareCode1;
        public static int softwareCode2;
        /// <summary>
        /// Starts true, so optometry returns false until Initialize sets the real center type.
        /// </summary>
        public static bool isClinic = true;
        public static string customerName = "";
        /// <summary>
        /// Handed to the online payment form by AccountChecker.
        /// </summary>
        public static string customerID = "0";
        public static string senderName = "";
        /// <summary>
        /// Set by InitSoftwareCode, e.g. "DataV" for Kiana.
        /// </summary>
        public static string dataFolderName;
        /// <summary>
        /// Compared with "Den_Data.mdb" to pick the DCenter table in the customer checks.
        /// </summary>
        public static string dataFileName;
        /// <summary>
        /// AccountChecker switches between mainBackground and problemBackground, and Initialize
        /// replaces mainBackground and aboutUsBackground with the optometry images when optometry
        /// is true.
        /// </summary>
        public static Image mainBackground, problemBackground, aboutUsBackground;
        public static Image optometryMainBackground, optometryAboutUsBackground;
        /// <summary>
        /// Rebuilt from scratch by each GetOtherConnectionString call.
        /// </summary>
        public static List<string> otherConnectionString;
        public static bool useNestedWindow = false;

        /// <summary>
        /// An empty prefix is returned for Kiana, Teltazo, Optometry and Unknown.
        /// </summary>
        public static string dbPrefix
        {
            get
            {
                if (programType == ProgramType.KianaRad)
                    return "rad";
                if (programType == ProgramType.KianaLab)
                    return "lab";
                if (programType == ProgramType.Physiotherapy)
                    return "phy";
                return "";
            }
        }

        #region تاریخچه برنامه در زمان اجرا
        public static class MainFormMenu
        {
            public static bool SpecialReport = false;
            public static bool MultiClinic = false;
        }

        public static Boolean optometry
        {
            get
            {
                try
                {
                    // Only a Kiana install that is not a clinic can be optometry. Every read then
                    // runs a count query and returns true when any doctor row has pg = 5. A failed
                    // query shows Error 402, an unconvertible value is logged as Error 403, and
                    // any other exception shows Error 109, all giving false.
                    if (programType != ProgramType.Kiana || isClinic)
                    {
                        return false;
                    }
                    object objectVersion;
                    string selectQuery = "SELECT count(*) from doctor where pg=5";
                    if (!DataConnection.ExecuteScalar(selectQuery, out objectVersion))
                    {
                        ParizMessage.ShowOkMessage("خطای شماره 402", ParizMessageIcon.Error, "Error 402");
                        return false;
                    }
                    var res = false;
                    try
                    {
                        if (objectVersion != null)
                            res = Convert.ToInt32(objectVersion) > 0;
                    }
                    catch (Exception ex)
                    {
                        Error.SaveToFile(ex, "Error 403");
                    }
                    return res;
                }
                catch (Exception ex)
                {
                    Error.SaveToFile(ex, "Error 109");
                    ParizMessage.ShowOkMessage("خطای شماره 109", ParizMessageIcon.Error, "Error 109");
                    return false;
                }
            }
        }
        /// <summary>
        /// Set from tblVersion by DBUpdate at start-up.
        /// </summary>
        public static int databaseVersion = 0;
        #endregion

        #region لیست آپدیت های بانک اطلاعاتی
        /// <summary>
        /// Keyed by database version. DBUpdate runs, in ascending key order, each function whose
        /// key is above databaseVersion and stops at the first one that returns false.
        /// </summary>
        public static SortedList<int, Func<Boolean>> dbUpdateList;
        #endregion;

        #region پیش کد های شرکت ها
        internal const string TELTAZO_TAMIN_PRE_CODE = "A";
        internal const string TELTAZO_SALAMAT_PRE_CODE = "D";
        /// <summary>
        /// Teltazo has no niroo or doctor pre-code, so those properties return an empty string for
        /// it.
        /// </summary>
        internal const string TELTAZO_NIROO_PRE_CODE = "";
        internal const string TELTAZO_DOCTOR_PRE_CODE = "";
        internal const string TELTAZO_LOCK_PRE_CODE = "B";

        internal const string KIANA_TAMIN_PRE_CODE = "T";
        internal const string KIANA_SALAMAT_PRE_CODE = "K";
        internal const string KIANA_NIROO_PRE_CODE = "M";
        internal const string KIANA_DOCTOR_PRE_CODE = "P";
        internal const string KIANA_OPTOMETRIST_PRE_CODE = "C";
        /// <summary>
        /// Every product shares the lock pre-code "B", and all except Teltazo share the doctor
        /// pre-code "P".
        /// </summary>
        internal const string KIANA_LOCK_PRE_CODE = "B";

        internal const string LAB_TAMIN_PRE_CODE = "H";
        internal const string LAB_SALAMAT_PRE_CODE = "N";
        internal const string LAB_NIROO_PRE_CODE = "R";
        internal const string LAB_DOCTOR_PRE_CODE = "P";
        internal const string LAB_LOCK_PRE_CODE = "B";

        internal const string RAD_TAMIN_PRE_CODE = "W";
        internal const string RAD_SALAMAT_PRE_CODE = "E";
        internal const string RAD_NIROO_PRE_CODE = "F";
        internal const string RAD_DOCTOR_PRE_CODE = "P";
        internal const string RAD_LOCK_PRE_CODE = "B";

        internal const string PHY_TAMIN_PRE_CODE = "G";
        internal const string PHY_SALAMAT_PRE_CODE = "J";
        internal const string PHY_NIROO_PRE_CODE = "S";
        internal const string PHY_DOCTOR_PRE_CODE = "P";
        internal const string PHY_LOCK_PRE_CODE = "B";
        #endregion

        #region مواردی که بسته به نوع برنامه تغییر می کنند
        public static string taminPreCode
        {
            get
            {
                // Each pre-code property maps programType to its product's constant, e.g. KianaLab
                // gives "H" here. Optometry and Unknown match no case and get "", although
                // Optometry shares Kiana's data folder.
                switch (programType)
                {
                    case ProgramType.Teltazo:
                        return TELTAZO_TAMIN_PRE_CODE;
                    case ProgramType.Kiana:
                        return KIANA_TAMIN_PRE_CODE;
                    case ProgramType.KianaRad:
                        return RAD_TAMIN_PRE_CODE;
                    case ProgramType.KianaLab:
                        return LAB_TAMIN_PRE_CODE;
                    case ProgramType.Physiotherapy:
                        return PHY_TAMIN_PRE_CODE;
                    default:
                        return "";
                }
            }
        }

        public static string salamatPreCode
        {
            get
            {
                switch (programType)
                {
                    case ProgramType.Teltazo:
                        return TELTAZO_SALAMAT_PRE_CODE;
                    case ProgramType.Kiana:
                        return KIANA_SALAMAT_PRE_CODE;
                    case ProgramType.KianaRad:
                        return RAD_SALAMAT_PRE_CODE;
                    case ProgramType.KianaLab:
                        return LAB_SALAMAT_PRE_CODE;
                    case ProgramType.Physiotherapy:
                        return PHY_SALAMAT_PRE_CODE;
                    default:
                        return "";
                }
            }
        }

        public static string nirooPreCode
        {
            get
            {
                switch (programType)
                {
                    case ProgramType.Teltazo:
                        return TELTAZO_NIROO_PRE_CODE;
                    case ProgramType.Kiana:
                        return KIANA_NIROO_PRE_CODE;
                    case ProgramType.KianaRad:
                        return RAD_NIROO_PRE_CODE;
                    case ProgramType.KianaLab:
                        return LAB_NIROO_PRE_CODE;
                    case ProgramType.Physiotherapy:
                        return PHY_NIROO_PRE_CODE;
                    default:
                        return "";
                }
            }
        }

        public static string doctorPreCode
        {
            get
            {
                switch (programType)
                {
                    case ProgramType.Teltazo:
                        return TELTAZO_DOCTOR_PRE_CODE;
                    case ProgramType.Kiana:
                        return KIANA_DOCTOR_PRE_CODE;
                    case ProgramType.KianaRad:
                        return RAD_DOCTOR_PRE_CODE;
                    case ProgramType.KianaLab:
                        return LAB_DOCTOR_PRE_CODE;
                    case ProgramType.Physiotherapy:
                        return PHY_DOCTOR_PRE_CODE;
                    default:
                        return "";
                }
            }
        }

        public static string lockPreCode
        {
            get
            {
                switch (programType)
                {
                    case ProgramType.Teltazo:
                        return TELTAZO_LOCK_PRE_CODE;
                    case ProgramType.Kiana:
                        return KIANA_LOCK_PRE_CODE;
                    case ProgramType.KianaRad:
                        return RAD_LOCK_PRE_CODE;
                    case ProgramType.KianaLab:
                        return LAB_LOCK_PRE_CODE;
                    case ProgramType.Physiotherapy:
                        return PHY_LOCK_PRE_CODE;
                    default:
                        return "";
                }
            }
        }
        #endregion
    }
}
