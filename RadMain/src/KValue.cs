/*
 * Keeps an in-memory copy of pricing K-values and flags read from the TbKValue table, plus the
 * calculation method stored in the center table, and serves them through static properties.
 * LoadKValue must run before the getters return anything but the zero defaults, and it overwrites
 * each cached field from the rows it finds. Setters write to the database, not to the field, and
 * then trigger a full reload, so a getter shows a new value only after the write and the reload
 * have both succeeded. Failed queries show a numbered error message rather than throwing.
 */
using System;
using System.Data;
using BralaTix;
using DordeRa;

namespace RadMain
{
    class KValue
    {
        /// <summary>
        /// Cached K-values, all zero until LoadKValue finds a matching row. A key with no row keeps
        /// its previous value across reloads.
        /// </summary>
        static int _ProfessionalK = 0;
        static int _TechnicalK = 0;
        static int _PrivateProfessionalK = 0;
        static int _PrivateTechnicalK = 0;
        static int _NirooProfessionalK = 0;
        static int _NirooTechnicalK = 0;
        static int _JanbazProfessionalK = 0;
        static int _JanbazTechnicalK = 0;
        static int _SoldierProfessionalK = 0;
        static int _SoldierTechnicalK = 0;
        static int _PhyNirooKDegree = 0;
        static int _PhyNirooProfessionalKFranchise = 0;
        static int _PhyNirooTechnicalKFranchise = 0;
        static int _PhySoldierProfessionalKFranchise = 0;
        static int _PhySoldierTechnicalKFranchise = 0;
        /// <summary>
        /// Stored in the table as an integer, where 1 means true.
        /// </summary>
        static bool _NirooLowWeakCalc = false;
        /// <summary>
        /// Holds the enum's default until the center table yields a value.
        /// </summary>
        static CalcPriceType _CalcMethod;

        /// <summary>
        /// Shows error 532 and returns false if either query fails. When the first query fails, no
        /// field is touched. When the second fails, the K-values are already updated but CalcMethod
        /// is not.
        /// </summary>
        public static bool LoadKValue()
        {
            string Query = "select * from TbKValue";
            DataTable T;
            if (!Database.Query(MedicalVars.dataConnectionString, Query, out T))
            {
                ParizMessage.ShowOkMessage("خطای شماره 532", ParizMessageIcon.Error, "Error 532");
                return false;
            }
            // Rows are applied in the order they are returned, so if a KType appears twice the
            // last row wins. Unknown KType values are ignored. Convert.ToInt32 throws on a DBNull
            // or non-numeric KValue.
            foreach (DataRow DR in T.Rows)
            {
                switch (DR["KType"].ToString())
                {
                    case "ProfessionalK":
                        _ProfessionalK = Convert.ToInt32(DR["KValue"]);
                        break;
                    case "TechnicalK":
                        _TechnicalK = Convert.ToInt32(DR["KValue"]);
                        break;
                    case "PrivateProfessionalK":
                        _PrivateProfessionalK = Convert.ToInt32(DR["KValue"]);
                        break;
                    case "PrivateTechnicalK":
                        _PrivateTechnicalK = Convert.ToInt32(DR["KValue"]);
                        break;
                    case "NirooProfessionalK":
                        _NirooProfessionalK = Convert.ToInt32(DR["KValue"]);
                        break;
                    case "NirooTechnicalK":
                        _NirooTechnicalK = Convert.ToInt32(DR["KValue"]);
                        break;
                    case "JanbazProfessionalK":
                        _JanbazProfessionalK = Convert.ToInt32(DR["KValue"]);
                        break;
                    case "JanbazTechnicalK":
                        _JanbazTechnicalK = Convert.ToInt32(DR["KValue"]);
                        break;
                    case "SoldierProfessionalK":
                        _SoldierProfessionalK = Convert.ToInt32(DR["KValue"]);
                        break;
                    case "SoldierTechnicalK":
                        _SoldierTechnicalK = Convert.ToInt32(DR["KValue"]);
                        break;
                    case "PhyNirooKDegree":
                        _PhyNirooKDegree = Convert.ToInt32(DR["KValue"]);
                        break;
                    case "PhyNirooProfessionalKFranchise":
                        _PhyNirooProfessionalKFranchise = Convert.ToInt32(DR["KValue"]);
                        break;
                    case "PhyNirooTechnicalKFranchise":
                        _PhyNirooTechnicalKFranchise = Convert.ToInt32(DR["KValue"]);
                        break;
                    case "PhySoldierProfessionalKFranchise":
                        _PhySoldierProfessionalKFranchise = Convert.ToInt32(DR["KValue"]);
                        break;
                    case "PhySoldierTechnicalKFranchise":
                        _PhySoldierTechnicalKFranchise = Convert.ToInt32(DR["KValue"]);
                        break;
                    case "NirooLowWeakCalc":
                        // Only exactly 1 gives true; values such as 0, 2 or -1 all give false.
                        _NirooLowWeakCalc = Convert.ToInt32(DR["KValue"]) == 1;
                        break;
                }
            }
            Query = "select CalcMethod from center";
            object obj;
            if (!Database.ExecuteScalar(MedicalVars.dataConnectionString, Query, out obj))
            {
                ParizMessage.ShowOkMessage("خطای شماره 532", ParizMessageIcon.Error, "Error 532");
                return false;
            }
            // With no row in center the scalar is null, and the previously loaded method is kept.
            if (obj != null)
            {
                // This is an unboxing cast, so the column's runtime type must match the enum's
                // underlying type, or it throws InvalidCastException.
                _CalcMethod = (CalcPriceType)obj;
            }
            return true;
        }

        /// <summary>
        /// Replaces the stored value for kType by deleting every row with that key and inserting
        /// one new row. It then reloads all values so the cached field picks up what was stored. On
        /// failure it shows error 577 and leaves the cache as it was.
        /// </summary>
        static bool SaveKValue(string kType, int KValue)
        {
            string[] Querys =
            {
                string.Format("delete from TbKValue where KType='{0}'", kType),
                string.Format("insert into TbKValue(KType,KValue) VALUES('{0}',{1})", kType, KValue)
            };
            if (!Database.NonQuery(MedicalVars.dataConnectionString, Querys))
            {
                ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                return false;
            }
            LoadKValue();
            return true;
        }

        /// <summary>
        /// Like the other K properties, reading returns the cached field and writing goes through
        /// SaveKValue. The setter discards SaveKValue's bool result, so a failed save shows up only
        /// as the error message and an unchanged getter.
        /// </summary>
        public static bool NirooLowWeakCalc
        {
            get
            {
                return _NirooLowWeakCalc;
            }
            set
            {
                // true is saved as 1 and false as 0, matching the check in LoadKValue.
                SaveKValue("NirooLowWeakCalc", value ? 1 : 0);
            }
        }

        public static int ProfessionalK
        {
            get
            {
                return _ProfessionalK;
            }
            set
            {
                // The field is not assigned here; the new value arrives through the reload inside
                // SaveKValue.
                SaveKValue("ProfessionalK", value);
            }
        }

        public static int TechnicalK
        {
            get
            {
                return _TechnicalK;
            }
            set
            {
                SaveKValue("TechnicalK", value);
            }
        }

        public static int PrivateProfessionalK
        {
            get
            {
                return _PrivateProfessionalK;
            }
            set
            {
                SaveKValue("PrivateProfessionalK", value);
            }
        }

        public static int PrivateTechnicalK
        {
            get
            {
                return _PrivateTechnicalK;
            }
            set
            {
                SaveKValue("PrivateTechnicalK", value);
            }
        }

        public static int NirooProfessionalK
        {
            get
            {
                return _NirooProfessionalK;
            }
            set
            {
                SaveKValue("NirooProfessionalK", value);
            }
        }

        public static int NirooTechnicalK
        {
            get
            {
                return _NirooTechnicalK;
            }
            set
            {
                SaveKValue("NirooTechnicalK", value);
            }
        }

        public static int JanbazProfessionalK
        {
            get
            {
                return _JanbazProfessionalK;
            }
            set
            {
                SaveKValue("JanbazProfessionalK", value);
            }
        }

        public static int JanbazTechnicalK
        {
            get
            {
                return _JanbazTechnicalK;
            }
            set
            {
                SaveKValue("JanbazTechnicalK", value);
            }
        }

        public static int SoldierProfessionalK
        {
            get
            {
                return _SoldierProfessionalK;
            }
            set
            {
                SaveKValue("SoldierProfessionalK", value);
            }
        }

        public static int SoldierTechnicalK
        {
            get
            {
                return _SoldierTechnicalK;
            }
            set
            {
                SaveKValue("SoldierTechnicalK", value);
            }
        }

        public static int PhyNirooKDegree
        {
            get
            {
                return _PhyNirooKDegree;
            }
            set
            {
                SaveKValue("PhyNirooKDegree", value);
            }
        }

        public static int PhyNirooProfessionalKFranchise
        {
            get
            {
                return _PhyNirooProfessionalKFranchise;
            }
            set
            {
                SaveKValue("PhyNirooProfessionalKFranchise", value);
            }
        }

        public static int PhyNirooTechnicalKFranchise
        {
            get
            {
                return _PhyNirooTechnicalKFranchise;
            }
            set
            {
                SaveKValue("PhyNirooTechnicalKFranchise", value);
            }
        }

        public static int PhySoldierProfessionalKFranchise
        {
            get
            {
                return _PhySoldierProfessionalKFranchise;
            }
            set
            {
                SaveKValue("PhySoldierProfessionalKFranchise", value);
            }
        }

        public static int PhySoldierTechnicalKFranchise
        {
            get
            {
                return _PhySoldierTechnicalKFranchise;
            }
            set
            {
                SaveKValue("PhySoldierTechnicalKFranchise", value);
            }
        }

        /// <summary>
        /// True when any of the three professional K-values in the cache is positive. For example,
        /// Niroo 0, Janbaz 0 and Soldier 5 give true, while all three at zero or below give false.
        /// Technical values are not consulted.
        /// </summary>
        public static bool NirooDifferentK
        {
            get
            {
                return (NirooProfessionalK > 0 || JanbazProfessionalK > 0 || SoldierProfessionalK > 0);
            }
        }

        public static CalcPriceType CalcMethod
        {
            get
            {
                return _CalcMethod;
            }
            set
            {
                // The enum is written as its integer value, and with no where clause every row of
                // center is updated.
                string U = string.Format("update center set CalcMethod={0}", (int)value);
                if (!Database.NonQuery(MedicalVars.dataConnectionString, U))
                {
                    // Unlike SaveKValue, a failure here does not skip the reload that follows.
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                }
                // Runs even after a failed update, so the getter then returns whatever the
                // database still holds.
                LoadKValue();
            }
        }
    }
}
