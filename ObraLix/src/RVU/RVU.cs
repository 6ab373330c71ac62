/*
 * Holds one entry's group code, code, name, star flag and two coefficients; the constructor
 * appends each new instance to the caller's list.
 */
using System.Collections.Generic;

namespace ObraLix.RVU
{
    partial class RVU
    {
        internal int GroupCode;
        internal string Code;
        internal string Name;
        internal bool IsStar;
        internal double PrfK, TecK;

        /// <summary>
        /// Returns the same fixed string on every read.
        /// </summary>
        internal static string RVU3StartTime
        {
            get
            {
                return "13960609";
            }
        }

        public RVU(List<RVU> lstRVU, int groupCode, string code, string name, bool isStar, double prfK, double tecK)
        {
            this.GroupCode = groupCode;
            this.Code = code;
            this.Name = name;
            this.IsStar = isStar;
            this.PrfK = prfK;
            this.TecK = tecK;

            // The list keeps entries in construction order; a null list throws here, after the
            // fields are set.
            lstRVU.Add(this);
        }
    }
}
