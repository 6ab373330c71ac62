/*
 * Builds the radiography price list for one visit price type and calculation year, then either
 * presents it as a table of cost and shares or writes it to the database. The constructor picks
 * the items through InitializeGraphiDetail and fills each item's prices from GetPrice's built-in
 * year tables, so later calls read only the prices stored on the items. ForNiroo switches between
 * a one-item list priced by a per-type switch and a longer list priced from per-code arrays. Years
 * without a case make GetPrice or Graphi_700065_GovernmentPrice throw.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BralaTix;
using DordeRa;

namespace Dentist.UpdatePrice
{
    class YearGraphi
    {
        private VisitPriceType PriceType;
        /// <summary>
        /// Filled once by the constructor and never changed afterwards; every other member loops
        /// over it.
        /// </summary>
        private List<GraphiDetail> lstGraphiDetail;
        private bool ForNiroo;
        /// <summary>
        /// Compared with &lt; and &gt;= in several places, so those checks follow the enum's
        /// numeric order.
        /// </summary>
        private CalculateYear CalcYear;

        public YearGraphi(VisitPriceType priceType, CalculateYear calcYear, bool forNiroo = false)
        {
            PriceType = priceType;
            ForNiroo = forNiroo;
            CalcYear = calcYear;
            // Must run before the loop that replaces each item's zero price.
            // InitializeGraphiDetail reads ForNiroo and CalcYear, which is why those fields are
            // assigned first.
            InitializeGraphiDetail();
            foreach (GraphiDetail graphiDetail in lstGraphiDetail)
            {
                int cost;
                int? costGovernment;
                GetPrice(graphiDetail.GraphiCode, out cost, out costGovernment);
                graphiDetail.UpdatePrice(cost, costGovernment);
            }
        }

        private void InitializeGraphiDetail()
        {
            lstGraphiDetail = new List<GraphiDetail>();
            // Code 700065 is always present. Without ForNiroo it is the only item, so
            // UpdatePrice's non-Niroo branch issues a single pricegroup update.
            lstGraphiDetail.Add(new GraphiDetail("700065", "پري اپيكال يابايت وينگ", 0.86));

            if (ForNiroo)
            {
                // The 10-film and 14-film series exist only before Year98. GetPrice's later tables
                // hold only empty five-element arrays for their codes, and those arrays are never
                // read for listed items.
                if (CalcYear < CalculateYear.Year98)
                {
                    lstGraphiDetail.Add(new GraphiDetail("0170320", "پري اپيكال سري كامل 10 فيلم", 5.83));
                    lstGraphiDetail.Add(new GraphiDetail("0070320", "پري اپيكال سري كامل 14 فيلم", 7.64));
                }
                lstGraphiDetail.Add(new GraphiDetail("0070310", "اكلوزال فك بالا پایین", 1.44));
                lstGraphiDetail.Add(new GraphiDetail("0070355", "پانوركس (O.P.G)", 2.18));
                lstGraphiDetail.Add(new GraphiDetail("0070350", "سفالوگرام (LATERAL)", 2.18));
            }
        }

        internal DataTable GetGraphiDataTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("GraphiCode", typeof(string));
            dt.Columns.Add("Title", typeof(string));
            dt.Columns.Add("Cost", typeof(int));
            dt.Columns.Add("InsuranceShare", typeof(int));
            dt.Columns.Add("patientShare", typeof(int));
            // At most one of these flags ends up true, and it picks the share split below.
            bool isFreeNiroo = false;
            bool isDiscountedNiroo = false;
            // Free applies to Government from Year99 on, and to the two military types from Year99
            // up to before Year1401. Discounted applies to the military types from Year1401 on.
            // All other cases, including every non-Niroo table, take the default split.
            if (ForNiroo && CalcYear >= CalculateYear.Year99)
            {
                if (PriceType == VisitPriceType.Government)
                {
                    isFreeNiroo = true;
                }
                else if (PriceType == VisitPriceType.MilitaryLow || PriceType == VisitPriceType.MilitaryWealthy)
                {
                    if (CalcYear >= CalculateYear.Year1401)
                    {
                        isDiscountedNiroo = true;
                    }
                    else
                    {
                        isFreeNiroo = true;
                    }
                }
            }

            foreach (GraphiDetail graphiDetail in lstGraphiDetail)
            {
                DataRow dr = dt.NewRow();
                dr["GraphiCode"] = graphiDetail.GraphiCode;
                dr["Title"] = graphiDetail.Title;
                dr["Cost"] = graphiDetail.Cost;
                // Discounted split: the patient pays 5% of Cost. For example, Cost 168560 gives a
                // patient share of 8428 and an insurance share of 160132.
                if (isDiscountedNiroo)
                {
                    dr["patientShare"] = graphiDetail.Cost * 0.05;
                    // The product is stored in an int column, so the cast back reads the stored
                    // whole number and the subtraction uses it.
                    dr["InsuranceShare"] = (int)dr["Cost"] - (int)dr["patientShare"];
                }
                else if (isFreeNiroo)
                {
                    // Free split: the patient share is 10% of the government price, not of Cost.
                    // CostGovernment is non-null here because GetPrice fills it for Year99 onward.
                    // For example, 168560 gives 16856, and insurance receives Cost minus 16856.
                    dr["patientShare"] = (graphiDetail.CostGovernment * 0.1);
                    dr["InsuranceShare"] = (int)dr["Cost"] - (int)dr["patientShare"];
                }
                else
                {
                    if (ForNiroo)
                    {
                        // Niroo tables without a free or discounted split send 70% of the item's
                        // own Cost to insurance.
                        dr["InsuranceShare"] = (graphiDetail.Cost * 0.7);
                    }
                    else
                    {
                        // Non-Niroo tables base insurance on 70% of the 700065 government price,
                        // whatever the price type. For example, in Year1401 with Private pricing,
                        // Cost 569330 gives insurance 117992 and a patient share of 451338.
                        dr["InsuranceShare"] = (Graphi_700065_GovernmentPrice * 0.7);
                    }
                    // The patient covers whatever insurance does not, so the shares always add up
                    // to the stored Cost.
                    dr["patientShare"] = (int)dr["Cost"] - (int)dr["InsuranceShare"];
                }
                dt.Rows.Add(dr);
            }
            return dt;
        }

        /// <summary>
        /// Government price of code 700065 for each year. It matches the first entry of the 700065
        /// row in GetPrice's Niroo tables and the Government case of its per-type switch, so change
        /// all three together. Years without a case throw.
        /// </summary>
        private int Graphi_700065_GovernmentPrice
        {
            get
            {
                switch (CalcYear)
                {
                    case CalculateYear.Year97:
                    case CalculateYear.Year97Dey:
                        return 83000;
                    case CalculateYear.Year98:
                        return 90050;
                    case CalculateYear.Year99:
                    case CalculateYear.Year99Dey:
                        return 104311;
                    case CalculateYear.Year1400:
                        return 137131;
                    case CalculateYear.Year1401:
                        return 168560;
                    default:
                        throw new Exception("Price not found!");
                }
            }
        }

        private void GetPrice(string graphiCode, out int cost, out int? costGovernment)
        {
            // Only the Niroo path from Year99 on replaces this null.
            costGovernment = null;
            if (!ForNiroo)
            {
                // Each year first sets cost to its government price, so a price type outside the
                // four listed cases keeps that value. The four listed values equal the first four
                // entries of the same year's 700065 row in the Niroo tables below.
                switch (CalcYear)
                {
                    case CalculateYear.Year97:
                    case CalculateYear.Year97Dey:
                        cost = 83000;
                        switch (PriceType)
                        {
                            case VisitPriceType.Government:
                                cost = 83000;
                                break;
                            case VisitPriceType.Public:
                                cost = 131646;
                                break;
                            case VisitPriceType.Private:
                                cost = 188298;
                                break;
                            case VisitPriceType.Charity:
                                cost = 141247;
                                break;
                        }
                        break;
                    case CalculateYear.Year98:
                        cost = 90050;
                        switch (PriceType)
                        {
                            case VisitPriceType.Government:
                                cost = 90050;
                                break;
                            case VisitPriceType.Public:
                                cost = 143020;
                                break;
                            case VisitPriceType.Private:
                                cost = 214430;
                                break;
                            case VisitPriceType.Charity:
                                cost = 149130;
                                break;
                        }
                        break;
                    case CalculateYear.Year99:
                        cost = 104311;
                        switch (PriceType)
                        {
                            case VisitPriceType.Government:
                                cost = 104311;
                                break;
                            case VisitPriceType.Public:
                                cost = 165850;
                                break;
                            case VisitPriceType.Private:
                                cost = 251213;
                                break;
                            case VisitPriceType.Charity:
                                cost = 201252;
                                break;
                        }
                        break;
                    case CalculateYear.Year99Dey:
                        cost = 104311;
                        switch (PriceType)
                        {
                            case VisitPriceType.Government:
                                cost = 104311;
                                break;
                            case VisitPriceType.Public:
                                cost = 165850;
                                break;
                            case VisitPriceType.Private:
                                cost = 307942;
                                break;
                            case VisitPriceType.Charity:
                                cost = 201252;
                                break;
                        }
                        break;
                    case CalculateYear.Year1400:
                        cost = 137131;
                        switch (PriceType)
                        {
                            case VisitPriceType.Government:
                                cost = 137131;
                                break;
                            case VisitPriceType.Public:
                                cost = 224740;
                                break;
                            case VisitPriceType.Private:
                                cost = 410710;
                                break;
                            case VisitPriceType.Charity:
                                cost = 263600;
                                break;
                        }
                        break;
                    case CalculateYear.Year1401:
                        cost = 168560;
                        switch (PriceType)
                        {
                            case VisitPriceType.Government:
                                cost = 168560;
                                break;
                            case VisitPriceType.Public:
                                cost = 303780;
                                break;
                            case VisitPriceType.Private:
                                cost = 569330;
                                break;
                            case VisitPriceType.Charity:
                                cost = 503060;
                                break;
                        }
                        break;
                    default:
                        throw new Exception("Price not found!");
                }
            }
            else
            {
                // Each code maps to five prices. The entry is chosen by PriceType's numeric value,
                // and entry 0 is read as the government price.
                SortedList<string, int[]> dicPrice = new SortedList<string, int[]>();
                switch (CalcYear)
                {
                    case CalculateYear.Year97:
                    case CalculateYear.Year97Dey:
                        dicPrice.Add("700065", new int[] { 83000, 131646, 188298, 141247, 114855 });
                        dicPrice.Add("0170320", new int[] { 562384, 891996, 1275858, 957047, 777855 });
                        dicPrice.Add("0070320", new int[] { 736496, 1168156, 1670868, 1253342, 1018030 });
                        dicPrice.Add("0070310", new int[] { 138816, 220176, 314928, 236232, 191880 });
                        dicPrice.Add("0070355", new int[] { 210152, 333322, 476766, 357629, 290485 });
                        dicPrice.Add("0070350", new int[] { 210152, 333322, 476766, 357629, 290485 });
                        break;
                    case CalculateYear.Year98:
                        dicPrice.Add("700065", new int[] { 90050, 143020, 214430, 149130, 124490 });
                        dicPrice.Add("0170320", new int[5]);
                        dicPrice.Add("0070320", new int[5]);
                        dicPrice.Add("0070310", new int[] { 149616, 237600, 354960, 246960, 206640 });
                        dicPrice.Add("0070355", new int[] { 226502, 359700, 537370, 373870, 312830 });
                        dicPrice.Add("0070350", new int[] { 226502, 359700, 537370, 373870, 312830 });
                        break;
                    case CalculateYear.Year99:
                        dicPrice.Add("700065", new int[] { 104311, 165850, 251213, 201252, 165850 });
                        dicPrice.Add("0170320", new int[5]);
                        dicPrice.Add("0070320", new int[5]);
                        dicPrice.Add("0070310", new int[] { 173448, 275760, 412632, 336096, 275760 });
                        dicPrice.Add("0070355", new int[] { 262581, 417470, 624679, 508812, 417470 });
                        dicPrice.Add("0070350", new int[] { 262581, 417470, 624679, 508812, 417470 });
                        break;
                    case CalculateYear.Year99Dey:
                        dicPrice.Add("700065", new int[] { 104311, 165850, 307942, 201252, 165850 });
                        dicPrice.Add("0170320", new int[5]);
                        dicPrice.Add("0070320", new int[5]);
                        dicPrice.Add("0070310", new int[] { 173448, 275760, 412632, 336096, 275760 });
                        dicPrice.Add("0070355", new int[] { 262581, 417470, 624679, 508812, 417470 });
                        dicPrice.Add("0070350", new int[] { 262581, 417470, 624679, 508812, 417470 });
                        break;
                    case CalculateYear.Year1400:
                        dicPrice.Add("700065", new int[] { 137131, 224740, 410710, 263600, 224740 });
                        dicPrice.Add("0170320", new int[5]);
                        dicPrice.Add("0070320", new int[5]);
                        dicPrice.Add("0070310", new int[] { 226728, 372960, 663120, 437760, 372960 });
                        dicPrice.Add("0070355", new int[] { 343241, 564620, 1003890, 662720, 564620 });
                        dicPrice.Add("0070350", new int[] { 343241, 564620, 1003890, 662720, 564620 });
                        break;
                    case CalculateYear.Year1401:
                        dicPrice.Add("700065", new int[] { 168560, 303780, 569330, 503060, 303780 });
                        dicPrice.Add("0170320", new int[5]);
                        dicPrice.Add("0070320", new int[5]);
                        dicPrice.Add("0070310", new int[] { 276480, 550440, 912240, 810720, 550440 });
                        dicPrice.Add("0070355", new int[] { 418560, 765180, 1381030, 1227340, 765180 });
                        dicPrice.Add("0070350", new int[] { 418560, 765180, 1381030, 1227340, 765180 });
                        break;
                    default:
                        throw new Exception("Price not found!");
                }
                // Throws if graphiCode is missing from the year's table or if PriceType's value
                // falls outside 0 to 4. For example, Year1401, code 0070310 and value 2 give
                // 912240.
                cost = dicPrice[graphiCode][(int)PriceType];
                // From Year99 on, the government price is also kept, because GetGraphiDataTable's
                // free split reads it.
                if (CalcYear >= CalculateYear.Year99)
                {
                    costGovernment = dicPrice[graphiCode][0];
                }
            }
        }

        /// <summary>
        /// Niroo mode stores only the price type, as parameter NirooGraphiCalcType. Non-Niroo mode
        /// updates pricegroup rows 30 and 1030 with the 700065 government price and the item's
        /// Cost. A database failure shows error 577; exceptions are logged and shown as 578; both
        /// return false.
        /// </summary>
        internal bool UpdatePrice()
        {
            try
            {
                List<string> cmdArray = new List<string>();
                foreach (GraphiDetail graphiDetail in lstGraphiDetail)
                {
                    if (ForNiroo)
                    {
                        // This pair is queued once per item, but each insert follows a delete, so
                        // one parameter row remains, holding PriceType's numeric value.
                        cmdArray.Add("DELETE FROM Paramaters WHERE ParamName='NirooGraphiCalcType'");
                        cmdArray.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('NirooGraphiCalcType','{0}',1)", (int)PriceType));
                    }
                    else
                    {
                        // Graphi_700065_GovernmentPrice throws for years without a case, and the
                        // catch below turns that into error 578. Both columns come from the one
                        // 700065 item.
                        string sql = string.Format("update pricegroup set governmentPrice={0}, privateprice={1}, k=0, basedOnK=0 where gid=30 or gid=1030", Graphi_700065_GovernmentPrice, graphiDetail.Cost);
                        cmdArray.Add(sql);
                    }
                }
                if (!Database.NonQuery(MedicalVars.dataConnectionString, cmdArray.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // The exception goes to the log file before the message box is shown.
                Error.SaveToFile(ex, "Error 578");
                ParizMessage.ShowOkMessage("خطای شماره 578", ParizMessageIcon.Error, "Error 578");
                return false;
            }
        }
    }
}
