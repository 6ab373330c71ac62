/*
 * Holds one visit line: a title, a speciality, a patient type and three prices. The prices start
 * at zero and are replaced together through UpdatePrice.
 */
using Dentist.UpdatePrice;
namespace Dentist
{
    class VisitDetail
    {
        internal string Title;
        internal VisitSpecialityType SpecialityType;
        internal VisitPatientType PatientType;
        internal int Cost;
        internal int InsuranceShare;
        internal int CostGovernment;

        internal int PatientShare
        {
            get
            {
                // Computed on each read, e.g. Cost 156000 minus InsuranceShare 82600 gives 73400.
                return Cost - InsuranceShare;
            }
        }

        public VisitDetail(string title, VisitSpecialityType specialityType, VisitPatientType patientType=VisitPatientType.Normal)
        {
            Title = title;
            SpecialityType = specialityType;
            PatientType = patientType;

            Cost = 0;
            InsuranceShare = 0;
            CostGovernment = 0;
        }

        /// <summary>
        /// Omitting costGovernment resets it to 0.
        /// </summary>
        public void UpdatePrice(int cost, int insuranceShare, int costGovernment=0)
        {
            Cost = cost;
            InsuranceShare = insuranceShare;
            CostGovernment = costGovernment;
        }
    }
}
