using System.Windows.Forms;

using BralaTix;

namespace Dentist
{
    /// <summary>
    /// Kinds of clinic reports that TeltazoReportStruct pairs with a name and a report object.
    /// </summary>
    internal enum TeltazoReportType
    {
        GENERAL_LIST,
        COVER_NIROO_MOSALAH,
        COVER_KHADAMAT_DARMANI,
        TOTAL_LIST,
        TAMIN_DOCTOR_LIST,
        TAMIN_CLINIC_LIST,
        KHADAMAT_VISIT,
        KHADAMAT_SERVICE,
        TAMIN_VISIT,
        COVER_TAMIN
    }

    /// <summary>
    /// این Struct‌ها جهت ذخیره کردن لیست گزارشات کلینیک
    /// UC_ClinicReports
    /// استفاده مے شوند.
    /// Page_Load
    /// که توسعه شده است بر اساس این Structها در DoctorReports
    /// جهت آگاهی از ساختار
    /// </summary>
    internal struct TeltazoReportStruct
    {
        /// <summary>
        /// Tells which report the entry holds, apart from its display name.
        /// </summary>
        internal TeltazoReportType Report_Type;
        internal string Report_Name;
        internal JalbeLor stiReport;
    }

    /// <summary>
    /// این مقادیر جهت شماره گذاری مرتب سازی در گزارش های نمونه کاری
    /// استفاده می شود
    /// </summary>
    public enum OutputSortMode
    {
        /// <summary>
        /// Sorting by prescription date.
        /// </summary>
        PRES_DATE,
        DOCTOR_ID,
        REGISTER_NUMBER
    }

    /// <summary>
    /// این مقادیر جهت شماره هندل فرم فعال شده
    /// استفاده می گردد
    /// </summary>
    public enum ActivationForm_EnterType
    {
        FIRST_RUN,
        SET_PASSWORD,
        EDIT_MODE,
        // The wizard pages name the first-run entry so: the type page is shown and the licence number is typed.
        Insert = FIRST_RUN,
        OFF_APP = FIRST_RUN
    }

    /// <summary>
    /// این مقادیر جهت محاسبه چگونگی پوشش در فرم های
    /// تعرفه نیروهای مسلح
    /// متصدی پرداخت صنعت نفت
    /// استفاده می گردد.
    /// </summary>
    public enum CoverCalculateMethod
    {
        VisitAndServiceToVisitAndService,
        VisitAndServiceToOnlyService,
    }

    /// <summary>
    /// این مقادیر جهت نشان دادن نوع پزشک در گزارش ها کاربرد دارد.
    /// </summary>
    public enum DoctorType
    {
        /// <summary>
        /// Used to show the doctor's type in reports.
        /// </summary>
        GENERAL, // متخصص پزشک عمومی
        SPECIALIST, // متخصص
        NURSE  // بهیار
    }

    /// <summary>
    /// One service line with its prices and count.
    /// </summary>
    internal struct Service_Struct
    {
        public int sid;
        public string code;
        public string name;
        /// <summary>
        /// The service price; sick_price is kept separately as the patient's price.
        /// </summary>
        public int price;
        public int sick_price;
        /// <summary>
        /// How many times the service was given.
        /// </summary>
        public int service_count;
        
    }
}
