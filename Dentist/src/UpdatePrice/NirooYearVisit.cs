/*
 * Holds a fixed table of visit prices for one CalculateYear and answers price lookups from it. The
 * constructor stores the year and fills the table straight away, so a year with no case in the
 * switch throws during construction and no instance is made. Each row is an int array holding a
 * speciality value, a VisitPriceType value, three cost columns and three columns that GetPrice
 * subtracts from the cost. GetPrice scans for the row matching speciality and price type and picks
 * the column pair by the patient type's integer value. YearVisit creates one of these when its
 * forNiroo flag is set.
 */
using System;
using System.Collections.Generic;

using BralaTix;


namespace Dentist.UpdatePrice
{
    class NirooYearVisit
    {
        /// <summary>
        /// Each row has eight ints: [0] speciality value (0 or 1 in every row), [1] VisitPriceType
        /// value, [2..4] cost for patient type values 0, 1 and 2, and [5..7] the amount subtracted
        /// from that cost to get the insurance share.
        /// </summary>
        List<int[]> lstNirooVisit;
        /// <summary>
        /// Assigned only in the constructor; it selects which block of rows InitializePriceList
        /// loads.
        /// </summary>
        CalculateYear CalcYear;

        /// <summary>
        /// CalcYear must be assigned before InitializePriceList runs, because the switch there
        /// reads it. An unsupported year makes this constructor throw.
        /// </summary>
        public NirooYearVisit(CalculateYear calcYear)
        {
            CalcYear = calcYear;
            InitializePriceList();
        }

        /// <summary>
        /// Every supported year adds eighteen rows: nine price types for speciality 0, then the
        /// same nine in the same order for speciality 1.
        /// </summary>
        void InitializePriceList()
        {
            // A new list replaces any earlier one, so rows are never appended to a previous table.
            lstNirooVisit = new List<int[]>();
            switch (CalcYear)
            {
                // Year97 and Year97Dey fall through to one shared table.
                case CalculateYear.Year97:
                case CalculateYear.Year97Dey:
                    //Normal
                    lstNirooVisit.Add(new int[] {0, (int)VisitPriceType.Government, 118000, 118000, 118000, 35400, 0, 35400 });
                    // In this row the cost columns differ by patient type: value 0 costs 118000,
                    // value 1 costs 156000 and value 2 costs 118000.
                    lstNirooVisit.Add(new int[] {0, (int)VisitPriceType.Public, 118000, 156000, 118000, 35400, 0, 35400 });
                    lstNirooVisit.Add(new int[] {0, (int)VisitPriceType.Charity, 156000, 156000, 156000, 46800, 0, 46800 });
                    lstNirooVisit.Add(new int[] {0, (int)VisitPriceType.Private, 118000, 176000, 118000, 35400, 0, 35400 });
                    lstNirooVisit.Add(new int[] {0, (int)VisitPriceType.Mayser, 176000, 176000, 176000, 52800, 0, 52800 });
                    lstNirooVisit.Add(new int[] {0, (int)VisitPriceType.MotaghayerMadare, 118000, 245000, 118000, 35400, 0, 35400 });
                    lstNirooVisit.Add(new int[] {0, (int)VisitPriceType.Apigee, 245000, 245000, 245000, 73500, 0, 73500 });
                    // Here column 2 (132500) differs from column 4 (118000), while columns 5 and 7
                    // are both 35400. So patient type value 0 gets a share of 132500 - 35400 =
                    // 97100, and value 2 gets 118000 - 35400 = 82600.
                    lstNirooVisit.Add(new int[] {0, (int)VisitPriceType.MotaghayerKamtar, 132500, 132500, 118000, 35400, 0, 35400 });
                    lstNirooVisit.Add(new int[] {0, (int)VisitPriceType.MotaghayerBishtar, 182400, 182400, 118000, 35400, 0, 35400 });

                    //Specialist
                    lstNirooVisit.Add(new int[] {1, (int)VisitPriceType.Government, 147000, 147000, 147000, 44100, 0, 44100 });
                    lstNirooVisit.Add(new int[] {1, (int)VisitPriceType.Public, 147000, 257000, 147000, 44100, 0, 44100 });
                    lstNirooVisit.Add(new int[] {1, (int)VisitPriceType.Charity, 257000, 257000, 257000, 77100, 0, 77100  });
                    lstNirooVisit.Add(new int[] {1, (int)VisitPriceType.Private, 147000, 295000, 147000, 44100, 0, 44100 });
                    lstNirooVisit.Add(new int[] {1, (int)VisitPriceType.Mayser, 295000, 295000, 295000, 88500, 0, 88500 });
                    lstNirooVisit.Add(new int[] {1, (int)VisitPriceType.MotaghayerMadare, 147000, 384000, 147000, 44100, 0, 44100 });
                    lstNirooVisit.Add(new int[] {1, (int)VisitPriceType.Apigee, 384000, 384000, 384000, 115200, 0, 115200 });
                    // Specialist variant of the same pattern: value 0 gives 198220 - 44100 =
                    // 154120, and value 2 gives 147000 - 44100 = 102900.
                    lstNirooVisit.Add(new int[] {1, (int)VisitPriceType.MotaghayerKamtar, 198220, 198220, 147000, 44100, 0, 44100 });
                    lstNirooVisit.Add(new int[] {1, (int)VisitPriceType.MotaghayerBishtar, 274500, 274500, 147000, 44100, 0, 44100 });
                    break;
                // Year98 keeps the same layout and row order; only the amounts change.
                case CalculateYear.Year98:
                    //Normal
                    lstNirooVisit.Add(new int[] {0, (int)VisitPriceType.Government, 127000, 127000, 127000, 38100, 0, 38100 });
                    lstNirooVisit.Add(new int[] {0, (int)VisitPriceType.Public, 127000, 168000, 127000, 38100, 0, 38100 });
                    lstNirooVisit.Add(new int[] {0, (int)VisitPriceType.Charity, 168000, 168000, 168000, 50400, 0, 50400 });
                    lstNirooVisit.Add(new int[] {0, (int)VisitPriceType.Private, 127000, 168000, 127000, 38100, 0, 38100 });
                    lstNirooVisit.Add(new int[] {0, (int)VisitPriceType.Mayser, 168000, 168000, 168000, 50400, 0, 50400 });
                    lstNirooVisit.Add(new int[] {0, (int)VisitPriceType.MotaghayerMadare, 127000, 270000, 127000, 38100, 0, 38100 });
                    lstNirooVisit.Add(new int[] {0, (int)VisitPriceType.Apigee, 270000, 270000, 270000, 81000, 0, 81000 });
                    // Columns 5 (12700) and 7 (38100) differ here. Patient type value 0 gets
                    // 150000 - 12700 = 137300, and value 2 gets 127000 - 38100 = 88900.
                    lstNirooVisit.Add(new int[] {0, (int)VisitPriceType.MotaghayerKamtar, 150000, 150000, 127000, 12700, 0, 38100 });
                    lstNirooVisit.Add(new int[] {0, (int)VisitPriceType.MotaghayerBishtar, 190000, 190000, 127000, 12700, 0, 38100 });

                    //Specialist
                    lstNirooVisit.Add(new int[] {1, (int)VisitPriceType.Government, 159000, 159000, 159000, 47700, 0, 47700 });
                    lstNirooVisit.Add(new int[] {1, (int)VisitPriceType.Public, 159000, 278000, 159000, 47700, 0, 47700 });
                    lstNirooVisit.Add(new int[] {1, (int)VisitPriceType.Charity, 278000, 278000, 278000, 83400, 0, 83400 });
                    lstNirooVisit.Add(new int[] {1, (int)VisitPriceType.Private, 159000, 278000, 159000, 47700, 0, 47700 });
                    lstNirooVisit.Add(new int[] {1, (int)VisitPriceType.Mayser, 278000, 278000, 278000, 83400, 0, 83400 });
                    lstNirooVisit.Add(new int[] {1, (int)VisitPriceType.MotaghayerMadare, 159000, 410000, 159000, 47700, 0, 47700 });
                    lstNirooVisit.Add(new int[] {1, (int)VisitPriceType.Apigee, 410000, 410000, 410000, 123000, 0, 123000 });
                    // Same split for speciality 1: 220000 - 15900 = 204100 for value 0, against
                    // 159000 - 47700 = 111300 for value 2.
                    lstNirooVisit.Add(new int[] {1, (int)VisitPriceType.MotaghayerKamtar, 220000, 220000, 159000, 15900, 0, 47700 });
                    lstNirooVisit.Add(new int[] {1, (int)VisitPriceType.MotaghayerBishtar, 290000, 290000, 159000, 15900, 0, 47700 });
                    break;
                // From Year99 on, the three cost columns in each row are equal and columns 5 and 7
                // match. The result therefore no longer depends on whether the patient type value
                // is 0 or 2.
                case CalculateYear.Year99:
                    //Normal
                    lstNirooVisit.Add(new int[] { 0, (int)VisitPriceType.Government, 149000, 149000, 149000, 44700, 0, 44700 });
                    lstNirooVisit.Add(new int[] { 0, (int)VisitPriceType.Public, 197000, 197000, 197000, 59100, 0, 59100 });
                    lstNirooVisit.Add(new int[] { 0, (int)VisitPriceType.Charity, 197000, 197000, 197000, 59100, 0, 59100 });
                    lstNirooVisit.Add(new int[] { 0, (int)VisitPriceType.Private, 228000, 228000, 228000, 68400, 0, 68400 });
                    lstNirooVisit.Add(new int[] { 0, (int)VisitPriceType.Mayser, 228000, 228000, 228000, 68400, 0, 68400 });
                    lstNirooVisit.Add(new int[] { 0, (int)VisitPriceType.MotaghayerMadare, 324000, 324000, 324000, 97200, 0, 97200 });
                    lstNirooVisit.Add(new int[] { 0, (int)VisitPriceType.Apigee, 324000, 324000, 324000, 97200, 0, 97200 });
                    // Costs the same as Public and Charity (197000) but subtracts only 14900, so
                    // the share is 182100 instead of 137900.
                    lstNirooVisit.Add(new int[] { 0, (int)VisitPriceType.MotaghayerKamtar, 197000, 197000, 197000, 14900, 0, 14900 });
                    lstNirooVisit.Add(new int[] { 0, (int)VisitPriceType.MotaghayerBishtar, 197000, 197000, 197000, 14900, 0, 14900 });

                    //Specialist
                    lstNirooVisit.Add(new int[] { 1, (int)VisitPriceType.Government, 186000, 186000, 186000, 55800, 0, 55800 });
                    lstNirooVisit.Add(new int[] { 1, (int)VisitPriceType.Public, 325000, 325000, 325000, 97500, 0, 97500 });
                    lstNirooVisit.Add(new int[] { 1, (int)VisitPriceType.Charity, 325000, 325000, 325000, 97500, 0, 97500 });
                    lstNirooVisit.Add(new int[] { 1, (int)VisitPriceType.Private, 383000, 383000, 383000, 114900, 0, 114900 });
                    lstNirooVisit.Add(new int[] { 1, (int)VisitPriceType.Mayser, 383000, 383000, 383000, 114900, 0, 114900 });
                    lstNirooVisit.Add(new int[] { 1, (int)VisitPriceType.MotaghayerMadare, 492000, 492000, 492000, 147600, 0, 147600 });
                    lstNirooVisit.Add(new int[] { 1, (int)VisitPriceType.Apigee, 492000, 492000, 492000, 147600, 0, 147600 });
                    lstNirooVisit.Add(new int[] { 1, (int)VisitPriceType.MotaghayerKamtar, 325000, 325000, 325000, 18600, 0, 18600 });
                    lstNirooVisit.Add(new int[] { 1, (int)VisitPriceType.MotaghayerBishtar, 325000, 325000, 325000, 18600, 0, 18600 });
                    break;
                // Year99Dey matches Year99 except in the MotaghayerMadare and Apigee rows: 400000
                // instead of 324000 for speciality 0 and 600000 instead of 492000 for speciality
                // 1. The subtracted amounts rise with them (120000 and 180000).
                case CalculateYear.Year99Dey:
                    //Normal
                    lstNirooVisit.Add(new int[] { 0, (int)VisitPriceType.Government, 149000, 149000, 149000, 44700, 0, 44700 });
                    lstNirooVisit.Add(new int[] { 0, (int)VisitPriceType.Public, 197000, 197000, 197000, 59100, 0, 59100 });
                    lstNirooVisit.Add(new int[] { 0, (int)VisitPriceType.Charity, 197000, 197000, 197000, 59100, 0, 59100 });
                    lstNirooVisit.Add(new int[] { 0, (int)VisitPriceType.Private, 228000, 228000, 228000, 68400, 0, 68400 });
                    lstNirooVisit.Add(new int[] { 0, (int)VisitPriceType.Mayser, 228000, 228000, 228000, 68400, 0, 68400 });
                    lstNirooVisit.Add(new int[] { 0, (int)VisitPriceType.MotaghayerMadare, 400000, 400000, 400000, 120000, 0, 120000 });
                    lstNirooVisit.Add(new int[] { 0, (int)VisitPriceType.Apigee, 400000, 400000, 400000, 120000, 0, 120000 });
                    lstNirooVisit.Add(new int[] { 0, (int)VisitPriceType.MotaghayerKamtar, 197000, 197000, 197000, 14900, 0, 14900 });
                    lstNirooVisit.Add(new int[] { 0, (int)VisitPriceType.MotaghayerBishtar, 197000, 197000, 197000, 14900, 0, 14900 });

                    //Specialist
                    lstNirooVisit.Add(new int[] { 1, (int)VisitPriceType.Government, 186000, 186000, 186000, 55800, 0, 55800 });
                    lstNirooVisit.Add(new int[] { 1, (int)VisitPriceType.Public, 325000, 325000, 325000, 97500, 0, 97500 });
                    lstNirooVisit.Add(new int[] { 1, (int)VisitPriceType.Charity, 325000, 325000, 325000, 97500, 0, 97500 });
                    lstNirooVisit.Add(new int[] { 1, (int)VisitPriceType.Private, 383000, 383000, 383000, 114900, 0, 114900 });
                    lstNirooVisit.Add(new int[] { 1, (int)VisitPriceType.Mayser, 383000, 383000, 383000, 114900, 0, 114900 });
                    lstNirooVisit.Add(new int[] { 1, (int)VisitPriceType.MotaghayerMadare, 600000, 600000, 600000, 180000, 0, 180000 });
                    // Speciality 1 Apigee share here is 600000 - 180000 = 420000 for patient type
                    // value 0.
                    lstNirooVisit.Add(new int[] { 1, (int)VisitPriceType.Apigee, 600000, 600000, 600000, 180000, 0, 180000 });
                    lstNirooVisit.Add(new int[] { 1, (int)VisitPriceType.MotaghayerKamtar, 325000, 325000, 325000, 18600, 0, 18600 });
                    lstNirooVisit.Add(new int[] { 1, (int)VisitPriceType.MotaghayerBishtar, 325000, 325000, 325000, 18600, 0, 18600 });
                    break;
                // Has no section comments but the same order: nine speciality-0 rows followed by
                // nine speciality-1 rows.
                case CalculateYear.Year1400:
                    lstNirooVisit.Add(new int[] { 0, (int)VisitPriceType.Government, 164000, 164000, 164000, 49200, 0, 49200 });
                    lstNirooVisit.Add(new int[] { 0, (int)VisitPriceType.Public, 217000, 217000, 217000, 65100, 0, 65100 });
                    lstNirooVisit.Add(new int[] { 0, (int)VisitPriceType.Charity, 217000, 217000, 217000, 65100, 0, 65100 });
                    lstNirooVisit.Add(new int[] { 0, (int)VisitPriceType.Private, 251000, 251000, 251000, 75300, 0, 75300 });
                    lstNirooVisit.Add(new int[] { 0, (int)VisitPriceType.Mayser, 251000, 251000, 251000, 75300, 0, 75300 });
                    lstNirooVisit.Add(new int[] { 0, (int)VisitPriceType.MotaghayerMadare, 446000, 446000, 446000, 133800, 0, 133800 });
                    lstNirooVisit.Add(new int[] { 0, (int)VisitPriceType.Apigee, 446000, 446000, 446000, 133800, 0, 133800 });
                    lstNirooVisit.Add(new int[] { 0, (int)VisitPriceType.MotaghayerKamtar, 217000, 217000, 217000, 16400, 0, 16400 });
                    lstNirooVisit.Add(new int[] { 0, (int)VisitPriceType.MotaghayerBishtar, 217000, 217000, 217000, 16400, 0, 16400 });
                    lstNirooVisit.Add(new int[] { 1, (int)VisitPriceType.Government, 205000, 205000, 205000, 61500, 0, 61500 });
                    lstNirooVisit.Add(new int[] { 1, (int)VisitPriceType.Public, 358000, 358000, 358000, 107400, 0, 107400 });
                    lstNirooVisit.Add(new int[] { 1, (int)VisitPriceType.Charity, 358000, 358000, 358000, 107400, 0, 107400 });
                    lstNirooVisit.Add(new int[] { 1, (int)VisitPriceType.Private, 421000, 421000, 421000, 126300, 0, 126300 });
                    lstNirooVisit.Add(new int[] { 1, (int)VisitPriceType.Mayser, 421000, 421000, 421000, 126300, 0, 126300 });
                    lstNirooVisit.Add(new int[] { 1, (int)VisitPriceType.MotaghayerMadare, 677000, 677000, 677000, 203100, 0, 203100 });
                    lstNirooVisit.Add(new int[] { 1, (int)VisitPriceType.Apigee, 677000, 677000, 677000, 203100, 0, 203100 });
                    // The share for patient type value 0 is 358000 - 20500 = 337500.
                    lstNirooVisit.Add(new int[] { 1, (int)VisitPriceType.MotaghayerKamtar, 358000, 358000, 358000, 20500, 0, 20500 });
                    lstNirooVisit.Add(new int[] { 1, (int)VisitPriceType.MotaghayerBishtar, 358000, 358000, 358000, 20500, 0, 20500 });
                    break;
                // Largest amounts in the table; the speciality-1 MotaghayerMadare and Apigee rows
                // reach 1040000, still far within int range.
                case CalculateYear.Year1401:
                    //Normal
                    lstNirooVisit.Add(new int[] { 0, (int)VisitPriceType.Government, 233000, 233000, 233000, 69900, 0, 69900 });
                    lstNirooVisit.Add(new int[] { 0, (int)VisitPriceType.Public, 310000, 310000, 310000, 93000, 0, 93000 });
                    lstNirooVisit.Add(new int[] { 0, (int)VisitPriceType.Charity, 310000, 310000, 310000, 93000, 0, 93000 });
                    lstNirooVisit.Add(new int[] { 0, (int)VisitPriceType.Private, 480000, 480000, 480000, 144000, 0, 144000 });
                    lstNirooVisit.Add(new int[] { 0, (int)VisitPriceType.Mayser, 480000, 480000, 480000, 144000, 0, 144000 });
                    lstNirooVisit.Add(new int[] { 0, (int)VisitPriceType.MotaghayerMadare, 690000, 690000, 690000, 207000, 0, 207000 });
                    lstNirooVisit.Add(new int[] { 0, (int)VisitPriceType.Apigee, 690000, 690000, 690000, 207000, 0, 207000 });
                    lstNirooVisit.Add(new int[] { 0, (int)VisitPriceType.MotaghayerKamtar, 310000, 310000, 310000, 15500, 0, 15500 });
                    lstNirooVisit.Add(new int[] { 0, (int)VisitPriceType.MotaghayerBishtar, 310000, 310000, 310000, 15500, 0, 15500 });

                    //Specialist
                    lstNirooVisit.Add(new int[] { 1, (int)VisitPriceType.Government, 290000, 290000, 290000, 87000, 0, 87000 });
                    lstNirooVisit.Add(new int[] { 1, (int)VisitPriceType.Public, 510000, 510000, 510000, 153000, 0, 153000 });
                    lstNirooVisit.Add(new int[] { 1, (int)VisitPriceType.Charity, 510000, 510000, 510000, 153000, 0, 153000 });
                    lstNirooVisit.Add(new int[] { 1, (int)VisitPriceType.Private, 810000, 810000, 810000, 243000, 0, 243000 });
                    lstNirooVisit.Add(new int[] { 1, (int)VisitPriceType.Mayser, 810000, 810000, 810000, 243000, 0, 243000 });
                    lstNirooVisit.Add(new int[] { 1, (int)VisitPriceType.MotaghayerMadare, 1040000, 1040000, 1040000, 312000, 0, 312000 });
                    lstNirooVisit.Add(new int[] { 1, (int)VisitPriceType.Apigee, 1040000, 1040000, 1040000, 312000, 0, 312000 });
                    // The share for patient type value 0 is 510000 - 25500 = 484500.
                    lstNirooVisit.Add(new int[] { 1, (int)VisitPriceType.MotaghayerKamtar, 510000, 510000, 510000, 25500, 0, 25500 });
                    lstNirooVisit.Add(new int[] { 1, (int)VisitPriceType.MotaghayerBishtar, 510000, 510000, 510000, 25500, 0, 25500 });
                    break;
                // Any other CalculateYear value ends construction with this exception.
                default:
                    throw new Exception("Price not found!");
            }
        }

        /// <summary>
        /// Linear search over the rows. The first row matching both speciality and price type
        /// supplies the cost from column patientType+2 and the share as that cost minus column
        /// patientType+5. Patient type values must be 0 to 2, because 3 or more indexes past the
        /// eight-element row. Example, Year98, speciality 0, Public, value 1: cost 168000, share
        /// 168000 - 0 = 168000.
        /// </summary>
        internal void GetPrice(VisitSpecialityType specialityType, VisitPriceType priceType, VisitPatientType patientType,
            out int cost, out int insuranceShare)
        {
            // Both outputs start at 0, so a pair with no matching row returns zero cost and zero
            // share instead of throwing.
            cost = insuranceShare = 0;
            foreach (int[] array in lstNirooVisit)
                if ((array[0] == (int)specialityType) && (array[1] == (int)priceType))
                {
                    // The offset of 2 skips the speciality and price type columns; patient type
                    // value 2 reads column 4.
                    cost = array[(int)patientType + 2];
                    // The share is derived, not stored. Year97, speciality 0, Government, value 0
                    // gives 118000 - 35400 = 82600.
                    insuranceShare = cost - array[(int)patientType + 5];
                    // Each year holds one row per speciality and price type, so there is no second
                    // match to find.
                    break;
                }
        }
    }
}
