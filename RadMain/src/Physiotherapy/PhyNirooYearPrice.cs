/*
 * Returns fixed amounts per CalculateYear and degree code from hard-coded tables: professional and
 * technical K values plus a franchise amount for each. Each method builds four four-entry arrays,
 * one per year, and indexes the chosen one with degreeCode - 1, so valid codes are 1 to 4. A year
 * outside the four handled cases throws an Exception with "Price not found!". A degree code
 * outside 1 to 4 throws IndexOutOfRangeException. The arrays are rebuilt on every call, and
 * nothing is shared between calls.
 */
using System;

namespace RadMain.Physiotherapy
{
    internal class PhyNirooYearPrice
    {
        /// <summary>
        /// Example: Year98 with degreeCode 1 gives year98[0] = 216000, while codes 2 to 4 give the
        /// same values as Year97. The Year99 and Year99Dey tables here hold identical values.
        /// </summary>
        internal static Int64 GetProfessionalK(CalculateYear calcYear, int degreeCode)
        {
            Int64[] year97 = new Int64[] { 175000, 165000, 155000, 150000 };
            Int64[] year98 = new Int64[] { 216000, 165000, 155000, 150000 };
            Int64[] year99 = new Int64[] { 226800, 215000, 204000, 193000 };
            Int64[] year99Dey = new Int64[] { 226800, 215000, 204000, 193000 };

            switch (calcYear)
            {
                case CalculateYear.Year97:
                    return year97[degreeCode - 1];

                case CalculateYear.Year98:
                    return year98[degreeCode - 1];

                case CalculateYear.Year99:
                    return year99[degreeCode - 1];

                case CalculateYear.Year99Dey:
                    return year99Dey[degreeCode - 1];

                default:
                    throw new Exception("Price not found!");
            }
        }

        /// <summary>
        /// Example: GetTechnicalK(Year98, 2) returns year98[1] = 206000. Unlike the professional
        /// table, Year99Dey here differs from Year99, giving 444000 for the same degree code.
        /// </summary>
        internal static Int64 GetTechnicalK(CalculateYear calcYear, int degreeCode)
        {
            Int64[] year97 = new Int64[] { 175000, 165000, 155000, 150000 };
            Int64[] year98 = new Int64[] { 275000, 206000, 193000, 187000 };
            Int64[] year99 = new Int64[] { 346300, 329000, 312000, 294000 };
            Int64[] year99Dey = new Int64[] { 467000, 444000, 420000, 397000 };

            switch (calcYear)
            {
                case CalculateYear.Year97:
                    return year97[degreeCode - 1];

                case CalculateYear.Year98:
                    return year98[degreeCode - 1];

                case CalculateYear.Year99:
                    return year99[degreeCode - 1];

                case CalculateYear.Year99Dey:
                    return year99Dey[degreeCode - 1];

                default:
                    throw new Exception("Price not found!");
            }
        }

        /// <summary>
        /// For Year98, degreeCode 1 returns 0 while codes 2 to 4 return 57120. Year97 returns 58560
        /// for every degree code.
        /// </summary>
        internal static Int64 GetProfessionalKFranchise(CalculateYear calcYear, int degreeCode)
        {
            Int64[] year97 = new Int64[] { 58560, 58560, 58560, 58560 };
            Int64[] year98 = new Int64[] { 0, 57120, 57120, 57120 };
            Int64[] year99 = new Int64[] { 68040, 64500, 61200, 57900 };
            Int64[] year99Dey = new Int64[] { 68040, 64500, 61200, 57900 };

            switch (calcYear)
            {
                case CalculateYear.Year97:
                    return year97[degreeCode - 1];

                case CalculateYear.Year98:
                    return year98[degreeCode - 1];

                case CalculateYear.Year99:
                    return year99[degreeCode - 1];

                case CalculateYear.Year99Dey:
                    return year99Dey[degreeCode - 1];

                default:
                    throw new Exception("Price not found!");
            }
        }

        /// <summary>
        /// Same layout as the professional franchise table: Year98 with degreeCode 1 returns 0.
        /// Year99Dey gives, for example, 133200 for degreeCode 2, against 98700 for Year99.
        /// </summary>
        internal static Int64 GetTechnicalKFranchise(CalculateYear calcYear, int degreeCode)
        {
            Int64[] year97 = new Int64[] { 58560, 58560, 58560, 58560 };
            Int64[] year98 = new Int64[] { 0, 67560, 67560, 67560 };
            Int64[] year99 = new Int64[] { 103890, 98700, 93600, 88200 };
            Int64[] year99Dey = new Int64[] { 140100, 133200, 126000, 119100 };

            switch (calcYear)
            {
                case CalculateYear.Year97:
                    return year97[degreeCode - 1];

                case CalculateYear.Year98:
                    return year98[degreeCode - 1];

                case CalculateYear.Year99:
                    return year99[degreeCode - 1];

                case CalculateYear.Year99Dey:
                    return year99Dey[degreeCode - 1];

                default:
                    throw new Exception("Price not found!");
            }
        }
    }
}
