/*
 * Holds one radiography item's code, title and index, plus its prices, which start as 0 and null
 * and are set later through UpdatePrice.
 */
using System;
using BralaTix;
using DordeRa;

namespace Dentist.UpdatePrice
{
    class GraphiDetail
    {
        internal string GraphiCode;
        internal string Title;
        internal int Cost;
        /// <summary>
        /// Stays null unless UpdatePrice supplies a value.
        /// </summary>
        internal int? CostGovernment;
        internal double Index;
        public GraphiDetail(string graphiCode, string title, double index)
        {
            GraphiCode = graphiCode;
            Title = title;
            Index = index;
            Cost = 0;
            CostGovernment = null;
        }

        /// <summary>
        /// Replaces both prices together, so leaving out costGovernment resets it to null.
        /// </summary>
        public void UpdatePrice(int cost, int? costGovernment = null)
        {
            Cost = cost;
            CostGovernment = costGovernment;
        }
    }
}
