namespace Dentist
{
    /// <summary>
    /// Values shared by the whole program: the startup key and the insurer codes used as sort keys
    /// and in the Tamin Excel output.
    /// </summary>
    class GlobalVars
    {
        internal static string ps;
        // Naft is insurer 106 in this product (Update59). Janbazan names the insurer of the NOS.xlsx
        // output, which frmReportResult writes only for fund 103.
        public enum InsuranceType { Tamin = 103, Salamat = 105, Niroo = 104, Naft = 106, Janbazan = 103 };
    }

    /// <summary>
    /// Group codes (Service.id / ServiceDetail2.gid) and visit types (ServiceDetail2.visitType)
    /// that the pricing rules test. OnlyVisit 51 and MedicalDiagnosis 1 are read off the data code;
    /// the other group numbers are guesses.
    /// </summary>
    class GlobalConstants
    {
        internal enum GroupCode { MedicalDiagnosis = 1, Posterior = 20, NotFixed = 35, Implant = 41, Ortho = 10, OnlyVisit = 51 }
        internal enum VisitTypeCode { Imaging = 3 }
    }

    /// <summary>
    /// TbNirooCostGroup.CostVersion of the Niroo graphi tariffs (Update83, 102-107, 113).
    /// </summary>
    enum GraphiCostVersion
    {
        Year1398Public = 20,
        Year1400Private = 41,
        Year1400Public = 42,
        Year1402Private = 51,
        Year1402Public = 52,
        Year1402Charity = 53
    }
}
