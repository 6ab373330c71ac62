/*
 * Holds shared insurance codes, a record cap and two mutable static fields; the InsuranceType enum
 * repeats the code constants as named values.
 */
using System;

namespace ObraLix
{
    class GlobalVars
    {
        internal const int KOMITEH_MAX_RECORD = 20;
        internal const int TAMIN_CODE = 103;
        internal const int SALAMAT_CODE = 105;
        internal const int NIROO_CODE = 104;
        internal const int KOMITEH_CODE = 109;
        internal const int NAFT_CODE = 201;
        internal const int SHAHRDARY_CODE = 301;
        /// <summary>
        /// Enum values are cast to int and compared with insurance ids read from the database, so
        /// they must stay equal to the constants above.
        /// </summary>
        public enum InsuranceType { Tamin = 103, Salamat = 105, Niroo = 104, Komiteh = 109, Naft = 201, Shahrdari=301 };
        internal static String ps;
        internal static int PC;
        internal const int _VISIT_GROUP_ID = 14;
    }
}
