/*
 * Computes flat X-ray prices for one payer type and writes them to the database. The constructor
 * builds a fixed list of six codes and prices each entry right away from the payer's base price
 * and the code's index, so every entry has its cost before any other call. GetGraphiDataTable
 * copies code, title and cost into a table. UpdatePrice turns those rows into one batch of update
 * statements sent through Database.NonQuery.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BralaTix;
using DordeRa;

namespace Dentist.UpdatePrice
{
    /// <summary>
    /// Flat-rate X-ray prices: a base price for the payer type is multiplied by each code's index.
    /// </summary>
    class Graphi
    {
        private GraphiPriceType PriceType;
        private List<GraphiDetail> lstGraphiDetail;
        public Graphi(GraphiPriceType priceType)
        {
            PriceType = priceType;
            // InitializeGraphiDetail has to run first because it creates lstGraphiDetail, and the
            // loop below would throw on a null list.
            InitializeGraphiDetail();
            foreach (GraphiDetail graphiDetail in lstGraphiDetail)
            {
                int cost;
                // Example: the panoramic code with index 2.18 under the Public payer gives
                // (int)(2.18 × 134000) = 292120.
                GetPrice(graphiDetail.GraphiCode, graphiDetail.Index, out cost);
                graphiDetail.UpdatePrice(cost);
            }
        }
        private void InitializeGraphiDetail()
        {
            lstGraphiDetail = new List<GraphiDetail>();
            lstGraphiDetail.Add(new GraphiDetail("700065", "پري اپيكال يابايت وينگ", 0.86));
            lstGraphiDetail.Add(new GraphiDetail("0170320", "پري اپيكال سري كامل 10 فيلم", 5.83));
            lstGraphiDetail.Add(new GraphiDetail("0070320", "پري اپيكال سري كامل 14 فيلم", 7.64));
            lstGraphiDetail.Add(new GraphiDetail("0070310", "اكلوزال فك بالا پایین", 1.44));
            lstGraphiDetail.Add(new GraphiDetail("0070355", "پانوركس (O.P.G)", 2.18));
            lstGraphiDetail.Add(new GraphiDetail("0070350", "سفالوگرام (LATERAL)", 2.18));
        }

        internal DataTable GetGraphiDataTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("GraphiCode", typeof(string));
            dt.Columns.Add("Title", typeof(string));
            // Cost is an int column, so UpdatePrice can unbox it with a direct int cast.
            dt.Columns.Add("Cost", typeof(int));

            foreach (GraphiDetail graphiDetail in lstGraphiDetail)
            {
                DataRow dr = dt.NewRow();
                dr["GraphiCode"] = graphiDetail.GraphiCode;
                dr["Title"] = graphiDetail.Title;
                dr["Cost"] = graphiDetail.Cost;
                dt.Rows.Add(dr);
            }
            return dt;
        }
        /// <summary>
        /// A payer type not matched in the switch leaves priceUsed at 0, so cost becomes 0.
        /// Example: 0.86 × 95200 = 81872. Fractions are truncated by the int cast.
        /// </summary>
        private void GetPrice(string graphiCode, double graphiIndex, out int cost)
        {
            cost = 0;
            int governmentPrice = 95200;
            int publicPrice = 134000;
            int privatePrice = 196000;
            int militaryPrice = 108000;
            int priceUsed = 0;
            switch (PriceType)
            {
                case GraphiPriceType.Government:
                    priceUsed = governmentPrice;
                    break;
                case GraphiPriceType.Public:
                    priceUsed = publicPrice;
                    break;
                case GraphiPriceType.Private:
                    priceUsed = privatePrice;
                    break;
                case GraphiPriceType.MilitaryLow:
                    priceUsed = militaryPrice;
                    break;
            }
            // The largest product, 7.64 × 196000 = 1497440, stays well inside int range.
            cost = (int)(graphiIndex * priceUsed);
        }

        /// <summary>
        /// The same cost is written to all three price columns of each code's servicedetail2 row
        /// for gid 1 and insurance type 104.
        /// </summary>
        internal bool UpdatePrice()
        {
            try
            {
                List<string> cmdArray = new List<string>();
                // The table is rebuilt on each call from the list priced in the constructor, so
                // rows follow the list order.
                foreach (DataRow dr in GetGraphiDataTable().Rows)
                {
                    string graphiCode = (string)dr["GraphiCode"];
                    int cost = (int)dr["Cost"];
                    // One statement is queued per code, six in all. The code goes in as a quoted
                    // string literal, and {0} fills all three price columns.
                    cmdArray.Add(string.Format("update servicedetail2 set pricePublic={0}, pricePublic96={0}, pricePrivate96={0} where gid=1 and insuranceType=104 and scode='{1}'", cost, graphiCode));
                }
                // A false result from the batch shows error 577. Any exception while building or
                // sending the batch goes to the catch block, which logs it to a file before
                // showing error 578.
                if (!Database.NonQuery(MedicalVars.dataConnectionString, cmdArray.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 578");
                ParizMessage.ShowOkMessage("خطای شماره 578", ParizMessageIcon.Error, "Error 578");
                return false;
            }
        }
    }
}
