using System.Collections.Generic;

namespace ObraLix
{
    /// <summary>Which contract code of insurance2 is read (ContractCodeVisit/Service/Specialist/SuperSpecialist).</summary>
    public enum InsurerContractCode { VisitOrGeneral, Service, Specialist, SuperSpecialist }

    public enum EPriceCondition { TaminSpecial, NirooJanbaz, NirooSoldier, NirooStaffMedicalPlan, KomitehDual, KomitehRefer, Under7Year }

    /// <summary>Stored as an int in Paramaters; VisitWithService must stay 0.</summary>
    public enum ESalamatOutputVisitSepration { VisitWithService = 0, OnlyVisit = 1, OnlyService = 2 }

    public enum ESalamatOutputSpecialtySeparation { SeparationBySpecialty = 0, SeparationBySpecialtyAndDoctorTime = 1 }

    public enum NaftOutputDataType { OnlyVisit, Service, VisitAndService }

    public enum NaftOutputSeparationByDoctorDegree { WithoutSepration = 0, OnlyVisit = 1, VisitAndService = 2 }

    public enum KomitehOutputDataType { Visit, Service, Refer, Dual }

    public enum NirooSubInsurance { Normal, Janbaz, Soldier }

    public enum EVisitFormEnterMode { Group, Doctor }

    /// <summary>Report templates that the advanced report wizard can choose.</summary>
    public enum GalviLorFile { General, TaminClinic24, TaminCoverDetail, TaminCover_F1105_03, TaminCover_F1105_03_New, TaminDoctor25_L1102_00, TaminDoctor30, TaminList_F1124 }

    public enum ActivationForm_EnterType { FIRST_RUN = 0, SET_PASSWORD = 1, EDIT_MODE = 2, START_MODE = 3, NewActivation = 4 }

    internal enum GalviLorType
    {
        GENERAL_LIST, COVER_NIROO_MOSALAH, COVER_KHADAMAT_DARMANI, COVER_KOMITEH, TOTAL_LIST, TAMIN_DOCTOR_LIST,
        TAMIN_CLINIC_LIST, KHADAMAT_VISIT, KHADAMAT_SERVICE, KOMITEH, COVER_TAMIN, SALAMAT_PHY_LIST
    }

    internal struct GalviLorStruct
    {
        internal GalviLorType Report_Type;
        internal string Report_Name;
        internal BralaTix.JalbeLor stiReport;
        internal DoctorType specialtyIndex;
    }

    internal struct CoverData
    {
        public string outputPath;
        public DoctorType specialtyIndex;
    }

    /// <summary>Page counts of the Salamat lists per doctor type; each cover prints the count of its type.</summary>
    internal static class SalamatPageCount
    {
        static Dictionary<string, int> pages = new Dictionary<string, int>();

        static string Key(DoctorType d) => d == null ? "" : d.specialty + "|" + d.doctorTime + "|" + d.degreeTitle;

        internal static void Reset() => pages.Clear();

        internal static void Add(DoctorType d, int count)
        {
            pages.TryGetValue(Key(d), out int old);
            pages[Key(d)] = old + count;
        }

        internal static int GetPageCount(DoctorType d) => pages.TryGetValue(Key(d), out int n) ? n : 0;
    }
}

namespace ObraLix.MedicalData
{
    internal class Insurer
    {
        /// <summary>Insurer codes after Insurer.GetMappedInsurer (103/104/105/109); which fund maps to which code is a guess.</summary>
        internal enum EInsuranceCode { KanoneTamineEjtemain = 103, KanoneBazneshaste = 104, BimeSalamat = 105, TakmiliEkhtesasi_Nemayandegi = 109 }
    }
}
