/*
 * Holds one visit type's code, title and prices, which Visit creates at zero and sets together.
 */
namespace ObraLix.UpdatePrice
{
    class VisitDetail
    {
        internal int DocorCode;
        internal string Title;
        internal int Cost;
        internal int InsuranceShare;
        /// <summary>
        /// Computed on every read, so it follows later price updates.
        /// </summary>
        internal int PatientShare { get { return Cost - InsuranceShare; } }

        public VisitDetail(int doctorCode, string title)
        {
            DocorCode = doctorCode;
            Title = title;
            Cost = InsuranceShare = 0;
        }
        public void UpdatePrice(int cost, int insuranceShare)
        {
            Cost = cost;
            InsuranceShare = insuranceShare;
        }
    }
}
