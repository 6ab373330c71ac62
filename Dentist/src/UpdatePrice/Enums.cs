namespace Dentist.UpdatePrice
{
    /// <summary>
    /// حالت ظاهر شدن فرم بازدید برای بیمه نیروهای مسلح
    /// </summary>
    internal enum DefaultTabForPriceForm
    {
        /// <summary>
        /// نمایش تعرفه بقیه بیمه ها
        /// </summary>
        OtherInsurer,

        /// <summary>
        /// نمایش تعرفه بازدید نیروهای مسلح
        /// </summary>
        Niroo
    }

    /// <summary>
    /// وضعیت تمام بودن بازدید
    /// </summary>
    internal enum VisitSpecialityType
    {
        /// <summary>
        /// بازدید پزشک عمومی
        /// </summary>
        Normal,
        /// <summary>
        /// بازدید اینترنیست و پزشک متخصص
        /// </summary>
        Specialist,
        /// <summary>
        /// بازدید کامل
        /// </summary>
        Complete,
    }
    
    /// <summary>
    /// نوع بازدید و معاینه
    /// </summary>
    internal enum VisitPriceType
    {
        /// <summary>
        /// نامعلوم وارد شده بود
        /// این نباشه یعنی خطا!
        /// </summary>
        Unknown = -1,
        /// <summary>
        /// The numbers are fixed explicitly, so code that stores or compares them as integers
        /// depends on these values; -1 is kept for an unknown type.
        /// </summary>
        Government = 0,
        Public = 1,
        Private = 2,
        Charity = 3,
        MilitaryLow = 4,
        MilitaryWealthy = 5,
        /// <summary>
        /// The WithComplete kinds pair Public, Private and Charity with the complete visit.
        /// </summary>
        PublicWithComplete = 6,
        PrivateWithComplete = 7,
        CharityWithComplete = 8,
        // Added after 8 so the numbers stored in Paramaters keep their meaning (values guessed from the callers).
        Mayser = 9,
        Apigee = 10,
        MotaghayerKamtar = 11,
        MotaghayerBishtar = 12,
        MotaghayerMadare = 13,
        // Update85: Salamat without / with the government price flag.
        Day = Private,
        Special = Government,
        PublicSpecial = 14
    }

    /// <summary>
    /// نوع گزارش های گرافی
    /// </summary>
    internal enum GraphiPriceType
    {
        /// <summary>
        /// دولتی
        /// </summary>
        Government,
        /// <summary>
        /// غیر دولتی عادی
        /// </summary>
        Public,
        /// <summary>
        /// غیر دولتی - عالی و کامپیوتری
        /// </summary>
        Private,
        /// <summary>
        /// نیروهای مسلح - کم درآمد
        /// </summary>
        MilitaryLow
    }

    /// <summary>
    /// حالت تکمیل اطلاعات فرم تعرفه ویزیت
    /// </summary>
    internal enum EnterModeOfPriceForm
    {
        /// <summary>
        /// تکمیل تعرفه بیمه نیروهای مسلح
        /// </summary>
        Niroo,
        /// <summary>
        /// تکمیل تعرفه خدمات بیمه های بقیه
        /// </summary>
        OtherInsurer,
        /// <summary>
        /// تکمیل تعرفه خدمات همه بیمه ها
        /// </summary>
        AllInsurer
    }

    /// <summary>
    /// سال محاسبه در فرم تعرفه ویزیت
    /// </summary>
    internal enum CalculateYear
    {
        /// <summary>
        /// حالت نامشخص - این خطرناکه باید برطرق رو خطا باشه که نامشخص بودن سنت نباشه
        /// </summary>
        Unknown = -1,
        /// <summary>
        /// Explicit values give these tariff periods a fixed order from zero upward; -1 means the
        /// year is not set.
        /// </summary>
        Year97 = 0,
        /// <summary>
        /// A second tariff period within the same year, separate from Year97.
        /// </summary>
        Year97Dey = 1,
        Year98 = 2,
        Year99 = 3,
        Year99Tir = 4,
        Year99Dey = 5,
        Year1400 = 6,
        Year1401 = 7,
        // Added after 7 so the stored CalcYear values keep their meaning (order guessed from Price.cs).
        PreDetermine1401 = 8,
        PreDetermine1402 = 9,
        Year1402 = 10,
    }

    /// <summary>
    /// وضعیت بیمار در زمان بازدید
    /// </summary>
    internal enum VisitPatientType
    {
        /// <summary>
        /// Explicit values keep the stored numbers for each patient status fixed.
        /// </summary>
        Normal = 0,
        Janbaz = 1,
        Soldier = 2,
    }
}
