/*
 * Builds a fixed, in-memory table of coded entries, each holding a group number, a code, a display
 * name, a boolean flag and two numeric factors. The constructor appends each new instance to a
 * caller-supplied list, so the initializer fills its table with bare `new` expressions and no
 * explicit Add calls. Entries end up in the list in the order they are constructed. A static
 * property supplies a constant string that is kept alongside the table.
 */
using System.Collections.Generic;

namespace RadMain.RVU
{
    partial class RVU
    {
        /// <summary>
        /// Group number, stored as passed; every entry created in InitializePhyRVU3 uses 1.
        /// </summary>
        internal int GroupCode;
        internal string Code;
        internal string Name;
        internal bool IsStar;
        /// <summary>
        /// Two numeric factors, stored unchanged; either may be zero, as in several entries below,
        /// so code using them should handle a zero factor.
        /// </summary>
        internal double PrfK;
        internal double TecK;
        /// <summary>
        /// Registers the new instance in lstRVU as a side effect. lstRVU must not be null, or the
        /// Add call throws after the fields are set. No duplicate check is made, so the list keeps
        /// whatever is passed, in call order.
        /// </summary>
        public RVU(List<RVU> lstRVU, int groupCode , string code, string name, bool isStar, double prfK, double tecK)
        {
            GroupCode = groupCode;
            Code = code;
            Name = name;
            IsStar = isStar;
            PrfK = prfK;
            TecK = tecK;
            // Adding here is what keeps each entry: the initializer discards the result of `new`,
            // so without this line every entry would be lost.
            lstRVU.Add(this);
        }

        /// <summary>
        /// Returns the same literal on every read; nothing here parses or compares it.
        /// </summary>
        internal static string RVU3StartTime
        {
            get { return "13960609"; }
        }

        /// <summary>
        /// Creates a new list on each call, so callers never share one instance. With 38
        /// constructor calls, the list holds 38 entries in source order, all with group 1.
        /// </summary>
        static private List<RVU> InitializePhyRVU3()
        {
            List<RVU> Items = new List<RVU>();
            new RVU(Items, 1, "901620", "ارزیابی و برنامه\u200Cریزی برای فیزیوتراپی بیمار به ازای هر دوره فیزیوتراپی", false, 0.7, 0);
            new RVU(Items, 1, "901625", "استفاده از CPM يا ليزر کم توان براي توانبخشي اندامها ، هر اندام (قابل گزارش برای حداکثر دو اندام در هر جلسه) ", true, 0.3, 0.7);
            new RVU(Items, 1, "901630", "ارزیابی جامع کاردرمانی یا شغلی جهت برنامه ریزی برای کاردرمانی بیمار برای یک دوره درمان", true, 1, 0);
            new RVU(Items, 1, "901635", "فيزيوتراپي قفسه سينه و اندام\u200Cها با يا بدون مداليته\u200Cهای فيزيكي شامل تمرين درماني و ماساژ براي بيماران بستري ", false, 2.0, 2);
            new RVU(Items, 1, "901636", "فيزيوتراپي قفسه سينه بدون فیزیوتراپی اندام ها با يا بدون مداليته های فيزيكي شامل تمرين درماني و ماساژ بيماران بستري", false, 1.5, 1);
            new RVU(Items, 1, "901640", "فيزيوتراپي يک يا چند ناحيه در بيماران بستري در صورت درخواست پزشک معالج براي هر روز بستري مشروط بر ثبت و گزارش در پرونده و ممهور به مهر مسئول فني صاحب صلاحيت به ازای حداقل 15 دقیقه", false, 1.5, 0.5);
            new RVU(Items, 1, "901645", "به کارگیری روش\u200Cها و یا اعمال درمانی روتین فیزیوتراپی و طب فیزیکی و توانبخشی شامل هر تعداد از موارد ذکر شده برای هر ناحیه در هر جلسه", false, 1.1, 0.6);
            new RVU(Items, 1, "901646", "دیاترمی", false, 0.3, 0.5);

            // This name matches the one under code 901630, with the same flag and factors. Since
            // the constructor does not check for duplicates, both entries are kept, and only Code
            // tells them apart.
            new RVU(Items, 1, "901648", "ارزیابی جامع کاردرمانی یا شغلی جهت برنامه ریزی برای کاردرمانی بیمار برای یک دوره درمان", true, 1, 0);
            new RVU(Items, 1, "901650", "به کارگیری روش\u200Cها و تکنیک\u200Cهای کاردرمانی شامل استفاده از یک یا چند مورد از فعالیت\u200Cهای کاردرمانی برای یک جلسه حداقل 30 دقیقه\u200Cای ", true, 1.7, 0.5);
            new RVU(Items, 1, "901655", "به کارگيري روشها و تکنيکهاي کاردرماني شامل استفاده از يک يا چند مورد از فعاليتهاي کاردرماني براي يک جلسه حداقل 45 دقيقه اي", true, 2, 0.8);

            new RVU(Items, 1, "901660", "انجام ارزیابی و به کارگیری روش\u200Cها و یا اعمال درمانی فیزیوتراپی و طب فیزیکی و توانبخشی مانند حمام کنتراست یا آب درمانی یا مخزن هوبارد و یا گردش چرخشی آب", false, 2.0, 1.5);
            new RVU(Items, 1, "901662", "ورزش درمانی یا ماساژ يا تکنيک هاي درماني دستي شامل حركت دادن، دستكاري، درناژ و كشش دستي برای لنف ادما به ازاي هر جلسه", false, 1.3, 0);
            new RVU(Items, 1, "901665", "استفاده از دستگاه ليزر پرتوان جهت کاربردهاي عصبي-اسکلتي-عضلاني؛ به ازاي هر جلسه برای هر ناحیه", true, 2.0, 2);
            new RVU(Items, 1, "901670", "استفاده از دستگاه ESWT (Exteracorporeal Shock Wave Therapy) با توان کم، جهت درمان دردهاي اسکلتي-عضلاني و ترميم بافت نرم؛ به ازاي هر ناحیه ", true, 2.0, 2.5);
            new RVU(Items, 1, "901673", "اقدامات طب توانبخشي جهت بیماران سكته مغزي، ضربه مغزي، ضايعات نخاعي شامل ارزيابي پزشك، تجويز روشهاي توانبخشي، آموزش فعاليتهاي روزمره زندگي، مشاوره تغذيه، خدمات روانشناسي و ورزش درماني توسط پزشک متخصص  به ازای هر جلسه", false, 3.0, 1.5);            
            new RVU(Items, 1, "901675", "اسکن استاتیک کف پا (Foot Scan) براي تعيين نقاط فشاري کف پا و تجويز کفي و يا اورتز مناسب", true, 1.5, 1);
            new RVU(Items, 1, "901676", "اسکن دینامیک و سه بعدی کف پا (Foot Scan) براي تعيين نقاط فشاري کف پا و تجويز کفي و يا اورتز مناسب", true, 2.0, 1);
            // Names are stored verbatim, including leading and trailing spaces and unbalanced
            // parentheses, so an exact text match must use the same characters.
            new RVU(Items, 1, "901677", " Whole Body Vibration)WBV)", true, 0.75, 1);
            new RVU(Items, 1, "901680", "استفاده از دستگاه Magnetic Field Therapy جهت توانبخشی اندام\u200Cها؛ به ازای هر جلسه منطبق با استانداردهای ابلاغی وزارت بهداشت، درمان و آموزش پزشکی (عمل مستقل)", true, 2.0, 1);
            new RVU(Items, 1, "901683", "توانبخشی ریوی شامل ارزیابی پزشکی، مانیتورینگ قلبی، اکسیژن درمانی و ورزش درمانی؛ به ازای هر جلسه", true, 3.0, 2.5);
            new RVU(Items, 1, "901685", "توانبخشی فعال DBC (Documented Based Care) برای ستون فقرات و اندام\u200Cها؛ هر جلسه", true, 2.5, 1);

            new RVU(Items, 1, "901690", "Taping Kinesio", true, 1.7, 0.5);
            new RVU(Items, 1, "901691", "Halo vest (چهار بار کربنی) (هزینه مواد مصرفی به صورت جداگانه قابل محاسبه و اخذ می\u200Cباشد)", true, 5.0, 3);
            new RVU(Items, 1, "901692", "LSO ", true, 2.0, 3);
            new RVU(Items, 1, "901693", "TLSO ", true, 3.0, 4);
            new RVU(Items, 1, "901694", "Body Jacket ", true, 4.0, 5);
            new RVU(Items, 1, "901695", "Cock Up(استاتیک دست) ", true, 2.0, 4);
            new RVU(Items, 1, "901696", "Sarmiento Brace (استاتیک بازو)", true, 2.0, 4);
            new RVU(Items, 1, "901697", "AFO ", true, 2.0, 3);
            new RVU(Items, 1, "901698", "Hip Brace (HO)", true, 5.0, 5);
            new RVU(Items, 1, "901699", "Knee Brace (HO)", true, 3.0, 5);

            new RVU(Items, 1, "901700", "آموزش با پروتز، اندامهای فوقانی و یا تحتانی", true, 1.5, 0);
            new RVU(Items, 1, "901705", "کنترل استفاده از ارتز یا پروتز، بیمار قبلی ", true, 1.2, 0);
            new RVU(Items, 1, "901706", "آموزش و فیتینگ ارتز (شامل ارزیابی و فیتینگ که در جای دیگر گزارش نشده است) اندام\u200Cهای فوقانی، اندام\u200Cهای تحتانی و یا تنه ", true, 2.0, 0);

            // The caller receives the filled list and owns it from here on.
            return Items;
        }
    }
}
