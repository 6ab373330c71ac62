/*
 * Holds program-wide state shared through static members. The four SortedLists are keyed by
 * insurer id; they start empty and are cleared and refilled by GlobalTasks.LoadCenterData from the
 * insurance2 table. It also holds insurer code constants and the output file names for each
 * insurer. The file-name properties pick a name from DordeRa.MedicalVars.programType each time
 * they are read.
 */
using System.Collections.Generic;

namespace RadMain
{
    internal class GlobalVars
    {
        /// <summary>
        /// These lists are filled together row by row, so after a successful load they share the
        /// same set of keys.
        /// </summary>
        internal static SortedList<int, int> franshiz = new SortedList<int, int>();
        internal static SortedList<int, string> contractCode = new SortedList<int, string>();
        internal static SortedList<int, bool> contractFlag = new SortedList<int, bool>();
        internal static SortedList<int, priceStatuses> priceStatus = new SortedList<int, priceStatuses>();

        internal static string ps;

        /// <summary>
        /// 103, 104 and 109 are the same numbers as InsuranceType.TaminEjtemai, Niroo and
        /// Komitehdolat in GlobalTasks.
        /// </summary>
        internal const int TAMIN_CODE = 103;
        internal const int SALAMAT_CODE = 105;
        internal const int NIROO_CODE = 104;
        internal const int KOMITEH_CODE = 109;

        internal const int NAFT_CODE = 201;

        //بیمه تامین

        internal const string LAB_TAMIN_FILENAME = "OP.TXT";
        internal const string RAD_TAMIN_FILENAME = "RAD.TXT";
        internal const string PHY_TAMIN_FILENAME = "FIZ.TXT";
        /// <summary>
        /// Lab, radiology and physiotherapy programs each get their own name; any other program
        /// type gets an empty string.
        /// </summary>
        internal static string taminFileName
        {
            get
            {
                if (DordeRa.MedicalVars.programType == DordeRa.MedicalVars.ProgramType.KianaLab)
                {
                    return LAB_TAMIN_FILENAME;
                }
                if (DordeRa.MedicalVars.programType == DordeRa.MedicalVars.ProgramType.KianaRad)
                {
                    return RAD_TAMIN_FILENAME;
                }
                if (DordeRa.MedicalVars.programType == DordeRa.MedicalVars.ProgramType.Physiotherapy)
                {
                    return PHY_TAMIN_FILENAME;
                }
                return "";
            }
        }

        //-------------------
        //بیمه نیرو مسلح و شهربانی
        internal const string LAB_NIROO_NORMAL_FILENAME = "AZM1.TXT";
        internal const string LAB_NIROO_JANBAZ_FILENAME = "AZM2.TXT";
        internal const string RAD_NIROO_NORMAL_FILENAME = "RAD1.TXT";
        internal const string RAD_NIROO_JANBAZ_FILENAME = "RAD2.TXT";
        /// <summary>
        /// The physiotherapy normal name is the same "FIZ.TXT" as PHY_TAMIN_FILENAME, so both
        /// outputs write to a file with the same name.
        /// </summary>
        internal const string PHY_NIROO_NORMAL_FILENAME = "FIZ.TXT";
        internal const string PHY_NIROO_JANBAZ_FILENAME = "FIZ2.TXT";

        /// <summary>
        /// Uses the same program-type order as taminFileName, with an empty string for an unmatched
        /// type.
        /// </summary>
        internal static string nirooNormalFileName
        {
            get
            {
                if (DordeRa.MedicalVars.programType == DordeRa.MedicalVars.ProgramType.KianaLab)
                {
                    return LAB_NIROO_NORMAL_FILENAME;
                }
                if (DordeRa.MedicalVars.programType == DordeRa.MedicalVars.ProgramType.KianaRad)
                {
                    return RAD_NIROO_NORMAL_FILENAME;
                }
                if (DordeRa.MedicalVars.programType == DordeRa.MedicalVars.ProgramType.Physiotherapy)
                {
                    return PHY_NIROO_NORMAL_FILENAME;
                }
                return "";
            }
        }

        internal static string nirooJanbazFileName
        {
            get
            {
                if (DordeRa.MedicalVars.programType == DordeRa.MedicalVars.ProgramType.KianaLab)
                {
                    return LAB_NIROO_JANBAZ_FILENAME;
                }
                if (DordeRa.MedicalVars.programType == DordeRa.MedicalVars.ProgramType.KianaRad)
                {
                    return RAD_NIROO_JANBAZ_FILENAME;
                }
                if (DordeRa.MedicalVars.programType == DordeRa.MedicalVars.ProgramType.Physiotherapy)
                {
                    return PHY_NIROO_JANBAZ_FILENAME;
                }
                return "";
            }
        }


        //--------------------
        //بیمه کمیته امداد
        internal const string KOMITEH_FILENAME = "NOS1.TXT";
        /// <summary>
        /// Returns the same name for every program type.
        /// </summary>
        internal static string komitehFileName
        {
            get
            {
                return KOMITEH_FILENAME;
            }
        }
    }
}
