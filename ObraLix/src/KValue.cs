/*
 * Keeps a static in-memory cache of pricing values read from the TbKValue and Center tables, so
 * the application reads them from the cached fields rather than from the database. LoadKValue
 * fills the cache and must run before the getters reflect stored data; until then they return the
 * field defaults. Most setters go through SaveKValue, which rewrites one TbKValue row and then
 * calls LoadKValue again, so a new value is visible only after that reload. PriceType is the
 * exception: it writes to Center and sets its field directly. CharpProfessionalK and
 * CharpTechnicalK combine PriceType and CalcYear to pick fixed amounts, falling back to the stored
 * K values.
 */
using System;
using System.Data;
using BralaTix;
using DordeRa;
using MedicalResource;

namespace ObraLix
{
    class KValue
    {
        /// <summary>
        /// These defaults remain until LoadKValue finds a matching KType row, so a zero can mean
        /// either a stored zero or no row at all.
        /// </summary>
        private static int _ProfessionalK = 0;
        private static int _TechnicalK = 0;
        private static int _GovernmentProfessionalK = 0;
        private static int _GovernmentTechnicalK = 0;
        private static int _NirooProfessionalK = 0;
        private static int _NirooTechnicalK = 0;
        private static int _JanbazProfessionalK = 0;
        private static int _JanbazTechnicalK = 0;
        private static int _SoldierProfessionalK = 0;
        private static int _SoldierTechnicalK = 0;
        private static bool _EPresc = false;
        /// <summary>
        /// Replaced only when TbKValue contains a CalcYear row.
        /// </summary>
        private static UpdatePrice.CalculateYear _CalcYear = UpdatePrice.CalculateYear.Year99Dey;
        /// <summary>
        /// Replaced only when the first Center row has a non-null PriceType.
        /// </summary>
        private static UpdatePrice.VisitPriceType _PriceType = UpdatePrice.VisitPriceType.Government;

        /// <summary>
        /// Reads every TbKValue row and assigns the field named by its KType; unknown KTypes are
        /// ignored, and if a KType appears twice the row read last wins. Fields without a row keep
        /// whatever value they already had. Returns false, after showing error 532, only when the
        /// TbKValue query fails; a failed or empty Center query still returns true.
        /// </summary>
        public static bool LoadKValue()
        {
            string query = string.Format("select * from TbKValue");
            DataTable dt;
            if (!MedicalVars.DataConnection.ExecuteQuery(query, out dt))
            {
                ParizMessage.ShowOkMessage("خطای شماره 532", ParizMessageIcon.Error, "Error 532");
                return false;
            }

            DataTable dtCenter;
            foreach (DataRow r in dt.Rows)
            {
                switch (r["KType"].ToString())
                {
                    case "ProfessionalK":
                        _ProfessionalK = Convert.ToInt32(r["KValue"]);
                        break;

                    case "TechnicalK":
                        _TechnicalK = Convert.ToInt32(r["KValue"]);
                        break;

                    case "GovernmentProfessionalK":
                        _GovernmentProfessionalK = Convert.ToInt32(r["KValue"]);
                        break;

                    case "GovernmentTechnicalK":
                        _GovernmentTechnicalK = Convert.ToInt32(r["KValue"]);
                        break;

                    case "NirooProfessionalK":
                        _NirooProfessionalK = Convert.ToInt32(r["KValue"]);
                        break;

                    case "NirooTechnicalK":
                        _NirooTechnicalK = Convert.ToInt32(r["KValue"]);
                        break;

                    case "JanbazProfessionalK":
                        _JanbazProfessionalK = Convert.ToInt32(r["KValue"]);
                        break;

                    case "JanbazTechnicalK":
                        _JanbazTechnicalK = Convert.ToInt32(r["KValue"]);
                        break;

                    case "SoldierProfessionalK":
                        _SoldierProfessionalK = Convert.ToInt32(r["KValue"]);
                        break;

                    case "SoldierTechnicalK":
                        _SoldierTechnicalK = Convert.ToInt32(r["KValue"]);
                        break;

                    case "CalcYear":
                        // The cast does not check that the stored integer is a defined
                        // CalculateYear member, so an unknown number passes through and lands in
                        // the default branches of the Charp switches.
                        _CalcYear = (ObraLix.UpdatePrice.CalculateYear)Convert.ToInt32(r["KValue"]);
                        break;
                    case "EPresc":
                        // Only a stored 1 gives true; 0 or any other number gives false.
                        _EPresc = Convert.ToInt32(r["KValue"]) == 1;
                        break;
                }
            }

            query = string.Format("select PriceType from Center");
            // Only the first Center row is used.
            if (MedicalVars.DataConnection.ExecuteQuery(query, out dtCenter) && dtCenter.Rows.Count > 0)
            {
                DataRow r = dtCenter.Rows[0];
                if (!r.IsNull(0))
                    _PriceType = (UpdatePrice.VisitPriceType)Convert.ToInt32(r[0]);
            }

            return true;
        }

        /// <summary>
        /// The delete runs before the insert, which keeps at most one row per KType, and both
        /// statements go to ExecuteNonQuery together. On failure it shows error 577, returns false
        /// and leaves the cache unchanged. On success it reloads everything, so setting
        /// ProfessionalK to 5000 stores the row (ProfessionalK, 5000) and the reload then sets
        /// _ProfessionalK to 5000.
        /// </summary>
        private static bool SaveKValue(string kType, int KValue)
        {
            string[] queries = new string[2];
            queries[0] = string.Format("delete from TbKValue where KType='{0}'", kType);
            queries[1] = string.Format("insert into TbKValue(KType,KValue) VALUES('{0}',{1})", kType, KValue);
            if (!MedicalVars.DataConnection.ExecuteNonQuery(queries))
            {
                ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                return false;
            }

            // The reload keeps every cached field in step with the table; its return value is not
            // checked.
            LoadKValue();

            return true;
        }

        #region Properties

        #region ProfessionalK
       
        /// <summary>
        /// هزینه فعالیت های حرفه ای یعنی حق ویزیت
        /// </summary>
        public static int ProfessionalK
        {
            get { return _ProfessionalK; }
            // The setter never assigns the field itself; the new value arrives through the reload
            // in SaveKValue, and the bool result of SaveKValue is discarded.
            set { SaveKValue("ProfessionalK", value); }
        }

        #endregion
        
        #region TechnicalK
       
        /// <summary>
        /// هزینه فعالیت های فنی یعنی حق پرستاری
        /// </summary>
        public static int TechnicalK
        {
            get { return _TechnicalK; }
            set { SaveKValue("TechnicalK", value); }
        }

        #endregion
        
        #region GovernmentProfessionalK
        
        public static int GovernmentProfessionalK
        {
            get { return _GovernmentProfessionalK; }
            set { SaveKValue("GovernmentProfessionalK", value); }
        }

        #endregion
        
        #region GovernmentTechnicalK
        
        public static int GovernmentTechnicalK
        {
            get { return _GovernmentTechnicalK; }
            set { SaveKValue("GovernmentTechnicalK", value); }
        }

        #endregion

        #region NirooProfessionalK

        public static int NirooProfessionalK
        {
            get { return _NirooProfessionalK; }
            set { SaveKValue("NirooProfessionalK", value); }
        }

        #endregion

        #region NirooTechnicalK

        public static int NirooTechnicalK
        {
            get { return _NirooTechnicalK; }
            set { SaveKValue("NirooTechnicalK", value); }
        }

        #endregion

        #region JanbazProfessionalK

        public static int JanbazProfessionalK
        {
            get { return _JanbazProfessionalK; }
            set { SaveKValue("JanbazProfessionalK", value); }
        }

        #endregion

        #region JanbazTechnicalK

        public static int JanbazTechnicalK
        {
            get { return _JanbazTechnicalK; }
            set { SaveKValue("JanbazTechnicalK", value); }
        }

        #endregion

        #region SoldierProfessionalK

        public static int SoldierProfessionalK
        {
            get { return _SoldierProfessionalK; }
            set { SaveKValue("SoldierProfessionalK", value); }
        }

        #endregion

        #region SoldierTechnicalK

        public static int SoldierTechnicalK
        {
            get { return _SoldierTechnicalK; }
            set { SaveKValue("SoldierTechnicalK", value); }
        }

        #endregion

        #region NirooDifferentK

        public static bool NirooDifferentK
        {
            // True when any of the three group-specific professional values is positive, for
            // example Niroo 0, Janbaz 0 and Soldier 1 give true; the technical values are not
            // consulted.
            get { return (NirooProfessionalK > 0 || JanbazProfessionalK > 0 || SoldierProfessionalK > 0); }
        }

        #endregion

        #region CharpProfessionalK

        public static int CharpProfessionalK
        {
            get
            {
                // For Private, Public and Charitable the inner switches have only a default
                // branch, so CalcYear does not affect the result. Government or any other price
                // type returns the stored ProfessionalK.
                switch (KValue.PriceType)
                {
                    case ObraLix.UpdatePrice.VisitPriceType.Private:
                        switch(KValue.CalcYear)
                        {
                            default:
                                return 226800;
                        }

                    case ObraLix.UpdatePrice.VisitPriceType.Public:
                        switch (KValue.CalcYear)
                        {
                            default:
                                return 177000;
                        }

                    case ObraLix.UpdatePrice.VisitPriceType.Charitable:
                        switch (KValue.CalcYear)
                        {
                            default:
                                return 226800;
                        }

                    default:
                        return KValue.ProfessionalK;
                }
            }
        }

        #endregion

        #region CharpTechnicalK

        public static int CharpTechnicalK
        {
            get
            {
                // Private is the only type where CalcYear matters: Year99 gives 346300, and any
                // other year, including the Year99Dey default, gives 467000. Public gives 206000,
                // Charitable gives 240000, and every other price type returns the stored
                // TechnicalK.
                switch (KValue.PriceType)
                {
                    case ObraLix.UpdatePrice.VisitPriceType.Private:
                        switch (KValue.CalcYear)
                        {
                            case UpdatePrice.CalculateYear.Year99:
                                return 346300;

                            default:
                                return 467000;
                        }

                    case ObraLix.UpdatePrice.VisitPriceType.Public:
                        switch (KValue.CalcYear)
                        {
                            default:
                                return 206000;
                        }

                    case ObraLix.UpdatePrice.VisitPriceType.Charitable:
                        switch (KValue.CalcYear)
                        {
                            default:
                                return 240000;
                        }


                    default:
                        return KValue.TechnicalK;
                }
            }
        }

        #endregion
        
        #region CalcYear

        public static UpdatePrice.CalculateYear CalcYear
        {
            get { return _CalcYear; }
            // Stored in TbKValue as the enum's integer value and cast back by LoadKValue.
            set { SaveKValue("CalcYear", (int)value); }
        }

        #endregion

        #region PriceType

        /// <summary>
        /// Persisted in the Center table rather than TbKValue, and the cached field is set directly
        /// instead of through a reload.
        /// </summary>
        internal static UpdatePrice.VisitPriceType PriceType
        {
            get { return _PriceType; }
            set 
            {
                // With no WHERE clause, every Center row gets the new value, while LoadKValue
                // reads back only the first row.
                string query = string.Format("UPDATE Center SET PriceType={0}", (int)value);
                MedicalVars.DataConnection.ExecuteNonQuery(query);
                _PriceType = value;
            }
        }

        #endregion

        #region EPresc

        /// <summary>
        /// روش صدور نسخه الکترونیکی
        /// </summary>
        public static bool EPresc
        {
            get { return _EPresc; }
            // Stored as 1 or 0 to match LoadKValue's check for 1.
            set { SaveKValue("EPresc", value ? 1 : 0); }
        }

        #endregion

        #endregion

    }
}
