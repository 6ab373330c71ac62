/*
 * Builds a fixed catalogue of laboratory service entries. One method creates an empty list, then
 * makes 1,122 RVU constructor calls and returns the list. Each call receives that list together
 * with a group number, a six-digit code string, a Persian description, a boolean flag and two
 * doubles. The method never adds to the list itself, so its contents on return come only from
 * those constructor calls. The calls are laid out in blocks, each opened by a local int that
 * supplies the group number for every call in the block, and the code strings rise strictly from
 * the first call to the last, so none repeats.
 */
using System;
using System.Collections.Generic;

namespace RadMain.RVU
{
    internal partial class RVU
    {
        /// <summary>
        /// The method is static and takes no arguments, so it reads no outside state. Each call
        /// returns a new list holding new RVU objects, and callers never share entries through it;
        /// code that needs one shared catalogue has to keep the result. The output depends only on
        /// the literals written below, so any change to the catalogue is an edit to this body.
        /// Private access limits calls to code inside the RVU type.
        /// </summary>
        private static List<RVU> InitializeLabRVU3()
        {
            // This one list instance is the first argument of every constructor call and is also
            // the value the method returns, so the caller gets the exact object the constructors
            // were handed. It starts empty. If any constructor call throws, the method ends at
            // that call with the exception and returns no list.
            var RVUbandiList = new List<RVU>();

            //نمونه گیری
            int takingSampleNo = 202;
            // Block for group 202: eleven calls, all passing false, with codes 800005 to 800045.
            // The 0d here is a double literal equal to 0.0, and the method gives a zero no special
            // meaning. The codes step unevenly (800010, 800012, 800015, 800017), so a code is not
            // derived from a call's position. A new entry can take any unused code that keeps the
            // rising order of the whole method.
            RVU tmpRVU1 = new RVU(RVUbandiList, takingSampleNo, "800005", "پذيرش و ثبت نمونه های آزمايشگاهي ", false, 0d, 0.07);
            RVU tmpRVU2 = new RVU(RVUbandiList, takingSampleNo, "800010", "خونگيري وريدي يا مويرگي، يک يا چند نوبت", false, 0.1, 0.05);
            // This description uses the Persian yeh (U+06CC) where the one above uses the Arabic
            // yeh (U+064A). Descriptions across the method mix both yeh forms, and likewise the
            // Arabic kaf (U+0643) with the Persian keheh (U+06A9). Ordinal string comparison
            // treats each pair as different characters, so a search or equality check on
            // descriptions only matches across spellings if the text is normalised first.
            RVU tmpRVU3 = new RVU(RVUbandiList, takingSampleNo, "800012", "خونگیری وریدی یا مویرگی یک یا چند بار با لوله خلاء ", false, 0.15, 0.15);
            // Like most descriptions, this one ends with a space inside the quotes. The method
            // hands every string over exactly as written, with no trimming, so an exact match
            // against such a description must include that trailing space.
            RVU tmpRVU4 = new RVU(RVUbandiList, takingSampleNo, "800015", "خونگيري وريدي از کودکان زير 5 سال ", false, 0.25, 0.05);
            RVU tmpRVU5 = new RVU(RVUbandiList, takingSampleNo, "800017", "خونگيري با استفاده از لوله خلاء از کودکان زير 5 سال ", false, 0.25, 0.15);
            RVU tmpRVU6 = new RVU(RVUbandiList, takingSampleNo, "800020", "جمع آوري نمونه ترشحات واژن، پروستات يا مجراي ادراري ", false, 0.1, 0.1);
            RVU tmpRVU7 = new RVU(RVUbandiList, takingSampleNo, "800025", "جمع\u200Cآوري ترشحات نوک پستان ", false, 0.05, 0.05);
            RVU tmpRVU8 = new RVU(RVUbandiList, takingSampleNo, "800030", "اندازه\u200Cگيري کمّي حجم ادرار جمع\u200Cآوري شده در مدت زمان معين ", false, 0.03, 0.08);
            RVU tmpRVU9 = new RVU(RVUbandiList, takingSampleNo, "800035", "جمع\u200Cآوري شيره معده يا دوازدهه يک نوبت ", false, 0.03, 0.16);
            RVU tmpRVU10 = new RVU(RVUbandiList, takingSampleNo, "800040", "جمع\u200Cآوري شيره معده بعد از تحريك با هيستامين يا مواد محرک مشابه ", false, 0.04, 0.2);
            RVU tmpRVU11 = new RVU(RVUbandiList, takingSampleNo, "800045", "نمونه\u200Cگيري از ضايعات قارچي، گال، ليشمانيا و موارد مشابه ", false, 0.1, 0.1);

            //آزمایشگاه طب اورژانس بالینی
            int mostaghelMostadi = 160;
            // Block for group 160: 23 calls with codes 800200 to 800320. The first eighteen calls
            // pass false and the last five pass true. This opening description is far longer than
            // any other in the block and mixes Latin text such as PH into the Persian. No length
            // limit or character check applies here, since each string goes straight to the
            // constructor.
            RVU tmpRVU12 = new RVU(RVUbandiList, mostaghelMostadi, "800200", "آزمايش كامل ادرار با استفاده از نوار ادراري يا قرص\u200Cهاي دارويي براي تعيين بيليروبين، قند، هموگلوبين، كتون\u200Cها، لوكوسيت\u200Cها، نيتريت، PH، وزن مخصوص، اوروبيلينوژن و غيره به صورت ماكروسكوپي با يا بدون استفاده از دستگاه خودکار شامل گزارش ويژگي هاي ماکروسکوپي و تج", false, 0.05, 0.14);
            RVU tmpRVU13 = new RVU(RVUbandiList, mostaghelMostadi, "800205", "آزمايش بيوشيميايي تك درخواستي ادرار ، حداكثر تا 2 آزمايش، هر كدام ", false, 0.02, 0.06);
            RVU tmpRVU14 = new RVU(RVUbandiList, mostaghelMostadi, "800210", "آزمايش تجسس ميكروسكوپي ادرار به تنهايي ", false, 0.02, 0.06);
            // The shadda in کمّي is a separate combining character (U+0651). Descriptions
            // elsewhere spell the same word کمی or کمي without it, so a search for one spelling
            // misses the others unless the text is normalised first.
            RVU tmpRVU15 = new RVU(RVUbandiList, mostaghelMostadi, "800215", "اندازه گيري کمّي وزن مخصوص ادرار ", false, 0.02, 0.06);
            RVU tmpRVU16 = new RVU(RVUbandiList, mostaghelMostadi, "800220", "اندازه گيري کيفي یا نيمه كمي ميكروآلبومينوري با نوار تست يا ساير روشها ", false, 0.05, 0.12);
            RVU tmpRVU17 = new RVU(RVUbandiList, mostaghelMostadi, "800225", "اندازه\u200Cگيري کمّي پروتئين در ادرار جمع\u200Cآوري شده در مدت زمان معين ", false, 0.05, 0.14);
            RVU tmpRVU18 = new RVU(RVUbandiList, mostaghelMostadi, "800230", "اندازه گيري کيفي یا نيمه کمّي پروتئين بنس جونز در ادرار به روش شيميايي و حرارتي ", false, 0.04, 0.12);
            RVU tmpRVU19 = new RVU(RVUbandiList, mostaghelMostadi, "800235", "اندازه گيري کمّي هموگلوبين، اگزالات، سيترات و يا پنتوز در ادرار به روش غير آنزيمي ", false, 0.03, 0.11);
            RVU tmpRVU20 = new RVU(RVUbandiList, mostaghelMostadi, "800240", "اندازه گيري کيفي اوروبيلينوژن ادرار ", false, 0.03, 0.11);
            RVU tmpRVU21 = new RVU(RVUbandiList, mostaghelMostadi, "800250", "اندازه گيري کمّي اوروبيلينوژن ادرار ", false, 0.03, 0.11);
            RVU tmpRVU22 = new RVU(RVUbandiList, mostaghelMostadi, "800255", "آزمايش کيفي کلريد فريک براي غربالگري بيماريهاي متابوليک ژنتيکي از جمله PKU (تجسس اسيد فنيل پيرويک) در ادرار ", false, 0.06, 0.16);
            RVU tmpRVU23 = new RVU(RVUbandiList, mostaghelMostadi, "800260", "آزمايش کيفي/نيمه کمّي براي غربالگري الکاپتونوري (تجسس اسيد هموژنتيسيك) در ادرار ", false, 0.05, 0.26);
            RVU tmpRVU24 = new RVU(RVUbandiList, mostaghelMostadi, "800265", "اندازه\u200Cگيري کمّي مس سرم ", false, 0.09, 0.26);
            // Code 800266 directly follows 800265 and repeats its flag and both doubles (0.09 and
            // 0.26). The two calls are independent, so if that shared pair ever changes, both
            // calls need the edit.
            RVU tmpRVU25 = new RVU(RVUbandiList, mostaghelMostadi, "800266", "اندازه\u200Cگيري کمّي مس ادرار 24 ساعته ", false, 0.09, 0.26);
            RVU tmpRVU26 = new RVU(RVUbandiList, mostaghelMostadi, "800270", "اندازه گيري کيفي/نيمه کمّي تيروزين ادرار ", false, 0.09, 0.26);
            RVU tmpRVU27 = new RVU(RVUbandiList, mostaghelMostadi, "800275", "اندازه گيري کيفي/نيمه کمّي سيستين و هموسيستين ادرار ", false, 0.07, 0.26);
            RVU tmpRVU28 = new RVU(RVUbandiList, mostaghelMostadi, "800280", "اندازه گيري کيفي/نيمه کمّي هموسيستين ادرار ", false, 0.03, 0.12);
            RVU tmpRVU29 = new RVU(RVUbandiList, mostaghelMostadi, "800290", "تجسس ميکروسکوپي گلبول قرمز ديسمورفيك در ادرار ", false, 0.04, 0.12);
            // From 800295 to the end of the block the flag is true. The flag is a literal on each
            // call, not a block default, so changing one entry between true and false means
            // editing only that call. A new entry added here gets whatever flag is written on it.
            RVU tmpRVU30 = new RVU(RVUbandiList, mostaghelMostadi, "800295", "اندازه گيري کيفي/نيمه کمّي مواد احيا كننده در ادرار ", true, 0.06, 0.17);
            RVU tmpRVU31 = new RVU(RVUbandiList, mostaghelMostadi, "800300", "تجسس ميکروسکوپي دانه\u200Cهاي متاكروماتيك در ادرار ", true, 0.04, 0.11);
            RVU tmpRVU32 = new RVU(RVUbandiList, mostaghelMostadi, "800305", "آزمايش Addis Count ", true, 0.09, 0.25);
            RVU tmpRVU33 = new RVU(RVUbandiList, mostaghelMostadi, "800315", "اندازه\u200Cگيري کمّي اكسالات به روش آنزيمي در ادرار 24 ساعته ", true, 0.16, 0.41);
            RVU tmpRVU34 = new RVU(RVUbandiList, mostaghelMostadi, "800320", "اندازه گيري کمّي سيترات به روش آنزيمي در ادرار 24 ساعته ", true, 0.31, 0.83);

            //آزمایشگاه شیمی بالینی
            int shImiBalini = 161;
            // Block for group 161: 69 calls with codes 800400 to 800680. Only 800571, 800660,
            // 800665 and 800680 pass true. Many codes come in pairs one apart, such as 800415 and
            // 800416, or 800420 and 800421. Every such pair except 800570 and 800571 passes
            // identical doubles, but that pairing exists only in the literals, so changing one
            // code's values does not carry over to its partner.
            RVU tmpRVU35 = new RVU(RVUbandiList, shImiBalini, "800400", "اندازه گيري کمّي گلوكز خون/سرم/پلاسما ", false, 0.06, 0.12);
            RVU tmpRVU36 = new RVU(RVUbandiList, shImiBalini, "800405", "اندازه گيري کمّي گلوكز خون/سرم/پلاسما، 2 ساعت پس از صرف صبحانه (2hpp) ", false, 0.08, 0.14);
            RVU tmpRVU37 = new RVU(RVUbandiList, shImiBalini, "800410", "آزمايش تحمل گلوكز با حداقل 4 نمونه (GTT) ", false, 0.16, 0.44);
            RVU tmpRVU38 = new RVU(RVUbandiList, shImiBalini, "800415", "اندازه گيري کمّي اوره خون/سرم/پلاسما ", false, 0.05, 0.11);
            RVU tmpRVU39 = new RVU(RVUbandiList, shImiBalini, "800416", "اندازه گيري کمّي اوره ادار ", false, 0.05, 0.11);
            RVU tmpRVU40 = new RVU(RVUbandiList, shImiBalini, "800420", "اندازه گيري کمّي كراتينين خون/سرم/پلاسما ", false, 0.06, 0.14);
            RVU tmpRVU41 = new RVU(RVUbandiList, shImiBalini, "800421", "اندازه گيري کمّي كراتينين ادرار ", false, 0.06, 0.14);
            RVU tmpRVU42 = new RVU(RVUbandiList, shImiBalini, "800425", "اندازه گيري کمّي اسيد اوريك خون/سرم/پلاسما ", false, 0.06, 0.14);
            RVU tmpRVU43 = new RVU(RVUbandiList, shImiBalini, "800426", "اندازه گيري کمّي اسيد اوريك ادرار ", false, 0.06, 0.14);
            RVU tmpRVU44 = new RVU(RVUbandiList, shImiBalini, "800430", "اندازه گيري کمّي تري\u200Cگليسيريد در خون/سرم/پلاسما ", false, 0.09, 0.18);
            RVU tmpRVU45 = new RVU(RVUbandiList, shImiBalini, "800435", "اندازه گيري کمّي كلسترول در خون/سرم/پلاسما ", false, 0.06, 0.14);
            RVU tmpRVU46 = new RVU(RVUbandiList, shImiBalini, "800440", "اندازه\u200Cگيري کمّي HDL-Cholesterol در سرم/پلاسما ", false, 0.08, 0.18);
            RVU tmpRVU47 = new RVU(RVUbandiList, shImiBalini, "800445", "اندازه\u200Cگيري کمّي LDL- Cholesterol در سرم/پلاسما ", false, 0.1, 0.19);
            RVU tmpRVU48 = new RVU(RVUbandiList, shImiBalini, "800460", "اندازه\u200Cگيري کمّي سديم خون/سرم/پلاسما ", false, 0.08, 0.15);
            RVU tmpRVU49 = new RVU(RVUbandiList, shImiBalini, "800461", "اندازه\u200Cگيري کمّي سديم ادرار ", false, 0.08, 0.15);
            RVU tmpRVU50 = new RVU(RVUbandiList, shImiBalini, "800465", "اندازه\u200Cگيري کمّي پتاسيم خون/سرم/پلاسما ", false, 0.08, 0.15);
            RVU tmpRVU51 = new RVU(RVUbandiList, shImiBalini, "800466", "اندازه\u200Cگيري کمّي پتاسيم ادرار ", false, 0.08, 0.15);
            RVU tmpRVU52 = new RVU(RVUbandiList, shImiBalini, "800470", "اندازه\u200Cگيري کمّي کلر خون/سرم/پلاسما ", false, 0.06, 0.16);
            RVU tmpRVU53 = new RVU(RVUbandiList, shImiBalini, "800471", "اندازه\u200Cگيري کمّي کلر ادرار ", false, 0.06, 0.16);
            RVU tmpRVU54 = new RVU(RVUbandiList, shImiBalini, "800475", "اندازه\u200Cگيري کمّي دي اكسيدكربن يا بي\u200Cكربنات ", false, 0.04, 0.16);
            RVU tmpRVU55 = new RVU(RVUbandiList, shImiBalini, "800480", "اندازه گيري کمّي ليتيم سرم ", false, 0.06, 0.18);
            RVU tmpRVU56 = new RVU(RVUbandiList, shImiBalini, "800485", "اندازه گيري کمّي كلسيم سرم/پلاسما ", false, 0.09, 0.16);
            RVU tmpRVU57 = new RVU(RVUbandiList, shImiBalini, "800486", "اندازه گيري کمّي كلسيم ادرار ", false, 0.09, 0.16);
            RVU tmpRVU58 = new RVU(RVUbandiList, shImiBalini, "800490", "اندازه گيري کمّي كلسيم يونيزه خون/سرم/پلاسما ", false, 0.04, 0.18);
            RVU tmpRVU59 = new RVU(RVUbandiList, shImiBalini, "800495", "اندازه گيري کمّي فسفر سرم/پلاسما ", false, 0.07, 0.14);
            RVU tmpRVU60 = new RVU(RVUbandiList, shImiBalini, "800496", "اندازه گيري کمّي ادرار ", false, 0.07, 0.14);
            RVU tmpRVU61 = new RVU(RVUbandiList, shImiBalini, "800500", "اندازه\u200Cگيري کمّي آهن سرم/پلاسما ", false, 0.11, 0.17);
            RVU tmpRVU62 = new RVU(RVUbandiList, shImiBalini, "800505", "اندازه\u200Cگيري ظرفيت اتصال آهن(TIBC) ", false, 0.12, 0.23);
            RVU tmpRVU63 = new RVU(RVUbandiList, shImiBalini, "800510", "اندازه گیری کمی پروتئین خون", false, 0.07, 0.14);
            RVU tmpRVU64 = new RVU(RVUbandiList, shImiBalini, "800515", "اندازه گیری کمی آلبومین خون", false, 0.07, 0.14);
            RVU tmpRVU65 = new RVU(RVUbandiList, shImiBalini, "800520", "اندازه\u200Cگيري کمّي پروتئين توتال سرم و تعيين نسبت آلبومين به گلوبولين ", false, 0.21, 0.3);
            RVU tmpRVU66 = new RVU(RVUbandiList, shImiBalini, "800525", "اندازه\u200Cگيري کمّي بيليروبين سرم/پلاسما (شامل بيليروبين توتال و مستقيم) ", false, 0.12, 0.27);
            RVU tmpRVU67 = new RVU(RVUbandiList, shImiBalini, "800530", "اندازه\u200Cگيري کمّي فعاليت آنزيم ((AST SGOT در سرم/پلاسما ", false, 0.09, 0.16);
            RVU tmpRVU68 = new RVU(RVUbandiList, shImiBalini, "800535", "اندازه\u200Cگيري کمّي فعاليت آنزيم ((ALT SGPT در سرم/پلاسما ", false, 0.09, 0.16);
            RVU tmpRVU69 = new RVU(RVUbandiList, shImiBalini, "800540", "اندازه\u200Cگيري کمّي فعاليت آنزيم فسفاتاز قليايي (ALP) در سرم/پلاسما ", false, 0.09, 0.16);
            RVU tmpRVU70 = new RVU(RVUbandiList, shImiBalini, "800545", "اندازه\u200Cگيري کمّي فعاليت آنزيم اسيد فسفاتاز توتال (ACP) در سرم/پلاسما ", false, 0.07, 0.19);
            RVU tmpRVU71 = new RVU(RVUbandiList, shImiBalini, "800550", "اندازه\u200Cگيري کمّي فعاليت آنزيم اسيد فسفاتاز پروستاتيك در سرم/پلاسما ", false, 0.11, 0.31);
            RVU tmpRVU72 = new RVU(RVUbandiList, shImiBalini, "800555", "اندازه\u200Cگيري کمّي فعاليت آنزيم لاکتات دهيدروژناز ((LD LDH در سرم/پلاسما ", false, 0.26, 0.48);
            RVU tmpRVU73 = new RVU(RVUbandiList, shImiBalini, "800556", "اندازه\u200Cگيري کمّي فعاليت آنزيم لاکتات دهيدروژناز ((LD LDH در مایعات بدن ", false, 0.26, 0.48);
            RVU tmpRVU74 = new RVU(RVUbandiList, shImiBalini, "800560", "اندازه\u200Cگيري کمّي ايزوآنزيم\u200Cهاي لاکتات دهيدروژناز (LD) در سرم/پلاسما ", false, 0.14, 0.8);
            RVU tmpRVU75 = new RVU(RVUbandiList, shImiBalini, "800565", "اندازه\u200Cگيري کمّي فعاليت آنزيم کراتين فسفوکيناز CPK) CK) توتال در سرم/پلاسما ", false, 0.29, 0.65);
            RVU tmpRVU76 = new RVU(RVUbandiList, shImiBalini, "800570", "اندازه\u200Cگيري کمی ايزو آنزيم کراتين فسفوکيناز CPK-MB در سرم/پلاسما ", false, 0.16, 0.61);
            // The separators in MASSـMBـCPK are the Arabic tatweel character (U+0640), not
            // hyphens, so a text search written with hyphens will not find this entry. It is also
            // the first call in the group-161 block to pass true.
            RVU tmpRVU77 = new RVU(RVUbandiList, shImiBalini, "800571", "اندازه\u200Cگيري کمی MASSـMBـCPK ", true, 0.2, 1.5);
            RVU tmpRVU78 = new RVU(RVUbandiList, shImiBalini, "800575", "اندازه\u200Cگيري کمّي فعاليت آنزيم آلدولاز در سرم/پلاسما ", false, 0.14, 0.41);
            RVU tmpRVU79 = new RVU(RVUbandiList, shImiBalini, "800580", " آزمايش بررسي فعاليت آنزيم G6PD گلبول قرمز ", false, 0.3, 0.6);
            RVU tmpRVU80 = new RVU(RVUbandiList, shImiBalini, "800585", "اندازه\u200Cگيري کمّي فعاليت آنزيم آميلاز در سرم/پلاسما ", false, 0.19, 0.37);
            RVU tmpRVU81 = new RVU(RVUbandiList, shImiBalini, "800586", "اندازه\u200Cگيري کمّي فعاليت آنزيم آميلاز در ادرار ", false, 0.19, 0.37);
            RVU tmpRVU82 = new RVU(RVUbandiList, shImiBalini, "800590", "اندازه\u200Cگيري کمّي فعاليت آنزيم ليپاز در سرم/پلاسما ", false, 0.13, 0.4);
            RVU tmpRVU83 = new RVU(RVUbandiList, shImiBalini, "800595", "اندازه\u200Cگيري کمّي فعاليت آنزيم ايزوسيترات دهيدروژناز در سرم/پلاسما ", false, 0.1, 0.28);
            RVU tmpRVU84 = new RVU(RVUbandiList, shImiBalini, "800600", "اندازه\u200Cگيري کمّي فعاليت آنزيم سوربيتول دهيدروژناز در سرم/پلاسما ", false, 0.06, 0.28);
            RVU tmpRVU85 = new RVU(RVUbandiList, shImiBalini, "800605", "اندازه\u200Cگيري کمّي فعاليت آنزيم گاماگلوتاميل ترانسفراز(GGT) در سرم/پلاسما ", false, 0.36, 0.73);
            RVU tmpRVU86 = new RVU(RVUbandiList, shImiBalini, "800610", "اندازه\u200Cگيري کمّي فعاليت آنزيم لوسين آمينوپپتيداز(LAP) در سرم/پلاسما ", false, 0.12, 0.69);
            RVU tmpRVU87 = new RVU(RVUbandiList, shImiBalini, "800611", "اندازه\u200Cگيري کمّي فعاليت آنزيم لوسين آمينوپپتيداز(LAP) در ادرار و مایعات بدن ", false, 0.12, 0.69);
            RVU tmpRVU88 = new RVU(RVUbandiList, shImiBalini, "800615", "اندازه\u200Cگيري کمّي فعاليت آنزيم 5- نوكلئوتيداز (NT-5) در سرم/پلاسما ", false, 0.12, 0.66);
            RVU tmpRVU89 = new RVU(RVUbandiList, shImiBalini, "800620", "اندازه\u200Cگيري کمّي فعاليت آنزيم كولين استراز سرم ", false, 0.05, 0.18);
            RVU tmpRVU90 = new RVU(RVUbandiList, shImiBalini, "800625", "اندازه\u200Cگيري کمّي فعاليت آنزيم كولين استراز خون كامل ", false, 0.06, 0.22);
            RVU tmpRVU91 = new RVU(RVUbandiList, shImiBalini, "800630", "اندازه\u200Cگيري کمّي فعاليت آنزيم آدنوزين دي آميناز (ADA) در سرم/پلاسما ", false, 0.24, 1.06);
            RVU tmpRVU92 = new RVU(RVUbandiList, shImiBalini, "800631", "اندازه\u200Cگيري کمّي فعاليت آنزيم آدنوزين دي آميناز (ADA) در مايعات بدن ", false, 0.24, 1.06);
            // Here the first double, 0.34, is larger than the second, 0.21, and the next call does
            // the same with 0.23 and 0.21. The method requires neither value to be the larger and
            // does not require them to differ, so entries throughout carry them in any relation.
            RVU tmpRVU93 = new RVU(RVUbandiList, shImiBalini, "800635", "اندازه\u200Cگيري کمّي پيروات در سرم/پلاسما ", false, 0.34, 0.21);
            RVU tmpRVU94 = new RVU(RVUbandiList, shImiBalini, "800640", "اندازه\u200Cگيري کمّي لاكتات در سرم/پلاسما ", false, 0.23, 0.21);
            RVU tmpRVU95 = new RVU(RVUbandiList, shImiBalini, "800645", "اندازه گيري کمّي فعاليت موراميداز در سرم/پلاسما ", false, 0.04, 0.22);
            RVU tmpRVU96 = new RVU(RVUbandiList, shImiBalini, "800650", "اندازه گيري كليرانس كراتينين (برمبناي اندازه گيري کراتينين در سرم و ادرار) ", false, 0.11, 0.3);
            RVU tmpRVU97 = new RVU(RVUbandiList, shImiBalini, "800655", "اندازه گيري كليرانس اوره (برمبناي اندازه گيري کراتينين در سرم و ادرار) ", false, 0.08, 0.23);
            RVU tmpRVU98 = new RVU(RVUbandiList, shImiBalini, "800660", "اندازه گيري کمّي هومووانيليک اسيد (HVA) به روش HPLC در ادرار ", true, 0.53, 1.4);
            // The description covers any chemistry analyte not listed elsewhere. In this method it
            // is an ordinary entry with its own code, 800665, and fixed values (true, 0.09, 0.16),
            // the same doubles as the 800530 entry.
            RVU tmpRVU99 = new RVU(RVUbandiList, shImiBalini, "800665", "اندازه گیری هر آنالیت شیمی بالینی که در فهرست خدمات مشخص نشده است", true, 0.09, 0.16);
            RVU tmpRVU100 = new RVU(RVUbandiList, shImiBalini, "800670", "اندازه گيري کمّي آمينواسيدها به ازاي يک يا چند آمينواسيد در سرم/پلاسما ", false, 0.53, 1.4);
            RVU tmpRVU101 = new RVU(RVUbandiList, shImiBalini, "800671", "اندازه گيري کمّي آمينواسيدها به ازاي يک يا چند آمينواسيد در ادرار و مایعات بدن ", false, 0.53, 1.4);
            RVU tmpRVU102 = new RVU(RVUbandiList, shImiBalini, "800675", "آزمايش چالش گلوکز (GCT) ", false, 0.13, 0.35);
            RVU tmpRVU103 = new RVU(RVUbandiList, shImiBalini, "800680", "اندازه گيري PH مايعات بدن به جز خون و ادرار ", true, 0.09, 0.23);

            //مشترک
            int Moshtarak = 162;
            // Block for local Moshtarak, group 162: 141 calls with codes 800700 to 801280, the
            // largest block up to this point. Its true flags fall on 801000 and 801001 and on the
            // run from 801175 to the end of the block. Inside that run, 801182, 801183 and 801185
            // pass false.
            RVU tmpRVU104 = new RVU(RVUbandiList, Moshtarak, "800700", "آزمايش الکتروفورز ايمونوفيکساسيون؛ ساير مايعات بدن با تغليظ (براي مثال ادرار ،CSF) ", false, 1.3, 5.7);
            // 1.0 is written with a decimal point, while other calls use bare integers, such as
            // the 1 passed by 800805 further down. Wherever a double is expected, C# converts an
            // int literal implicitly, so both reach the constructor as the same value one.
            // Trailing zeros, as in 0.90 or 1.00, change nothing either.
            RVU tmpRVU105 = new RVU(RVUbandiList, Moshtarak, "800705", "آزمايش الکتروفورزيس هموگلوبين همراه اندازه گيري هموگلوبين F به روش شيميايي و هموگلوبين 2 A به روش ستون توا ماً ", false, 1.0, 1.7);
            // This description also has tatweel characters inside words (الكـتروفورز, همـوگلوبين).
            // It will not compare equal to the same words typed without them, and a plain-text
            // search for those words misses it.
            RVU tmpRVU106 = new RVU(RVUbandiList, Moshtarak, "800710", "آزمايش الكـتروفورز همـوگلوبين به روش سيترات آگار به منظور افتراق هموگلوبين\u200Cهاي غيرطبيعي ", false, 0.53, 1.49);
            RVU tmpRVU107 = new RVU(RVUbandiList, Moshtarak, "800715", "آزمايش کيفي ايزوپروپانل و حرارت (تعيين هموگلوبين ناپايدار) ", false, 0.26, 1.49);
            RVU tmpRVU108 = new RVU(RVUbandiList, Moshtarak, "800720", "اندازه گيري کمّي نسبت زنجيره\u200Cهاي گلوبين به روش بيوسنتز In vitro ", false, 0.47, 1.49);
            RVU tmpRVU109 = new RVU(RVUbandiList, Moshtarak, "800725", "اندازه گيري کمّي هموگلوبين جنيني (HbF) به روش شيميايي ", false, 0.05, 0.14);
            RVU tmpRVU110 = new RVU(RVUbandiList, Moshtarak, "800730", "اندازه گيري کمّي هموگلوبين 2 A به روش کروماتوگرافي ستوني ", false, 0.23, 0.64);
            RVU tmpRVU111 = new RVU(RVUbandiList, Moshtarak, "800735", "آزمايش الكتروفورزيس پروتئين\u200Cهاي سرم ", false, 0.42, 1.2);
            RVU tmpRVU112 = new RVU(RVUbandiList, Moshtarak, "800740", "آزمايش الکتروفورزيس پروتئين هاي ادرار ", false, 0.5, 1.5);
            RVU tmpRVU113 = new RVU(RVUbandiList, Moshtarak, "800741", "آزمايش الکتروفورزيس پروتئين هاي مایع نخاع ", false, 0.5, 1.5);
            RVU tmpRVU114 = new RVU(RVUbandiList, Moshtarak, "800745", "آزمايش الكتروفورزيس زنجيره\u200Cهاي گلوبين ", false, 0.29, 1.09);
            RVU tmpRVU115 = new RVU(RVUbandiList, Moshtarak, "800750", "آزمايش الكتروفورزيس ليپوپروتئين\u200Cهاي سرم ", false, 0.22, 1.03);
            RVU tmpRVU116 = new RVU(RVUbandiList, Moshtarak, "800755", "آزمايش الکتروفورزيس آپوليپوپروتئين ها سرم ", false, 0.35, 0.90);
            RVU tmpRVU117 = new RVU(RVUbandiList, Moshtarak, "800760", "آزمايش ايمونو الكتروفورزيس سرم ", false, 1.28, 3.64);
            RVU tmpRVU118 = new RVU(RVUbandiList, Moshtarak, "800761", "آزمايش ايمونو الكتروفورزيس ادرار ", false, 1.28, 3.64);
            RVU tmpRVU119 = new RVU(RVUbandiList, Moshtarak, "800765", "آزمايش الكتروفورزيس براي تعيين ايزوآنزيم\u200Cهاي CK، LD و آلكالن فسفاتاز ", false, 0.24, 1.12);
            RVU tmpRVU120 = new RVU(RVUbandiList, Moshtarak, "800770", "آزمايش Current Immuno Electrophoresis) CCIE Counter) ", false, 0.23, 1.10);
            RVU tmpRVU121 = new RVU(RVUbandiList, Moshtarak, "800775", "آزمايش اندازه گيري کيفي آناليت (ها) با استفاده از كروماتوگرافي ستوني (مانند گاز، مايع و HPLC) ", false, 0.49, 1.38);
            RVU tmpRVU122 = new RVU(RVUbandiList, Moshtarak, "800780", "آزمايش اندازه گيري کمّي آناليت (ها) با استفاده از كروماتوگرافي ستوني (مانند گاز، مايع و HPLC) ", false, 0.98, 1.38);
            RVU tmpRVU123 = new RVU(RVUbandiList, Moshtarak, "800785", "آزمايش كروماتوگرافي كاغذي يك بعدي ", false, 0.16, 0.45);
            RVU tmpRVU124 = new RVU(RVUbandiList, Moshtarak, "800790", "آزمايش كروماتوگرافي كاغذي دو بعدي ", false, 0.32, 0.45);
            // Codes 800795 to 800799 are five consecutive values that all pass 0.68 and 1.38. The
            // next call already uses 800800, so there is no free code inside this run. Another
            // variant here would need a code elsewhere if the rising order of codes is to be kept.
            RVU tmpRVU125 = new RVU(RVUbandiList, Moshtarak, "800795", "آزمايش كروماتوگرافي لايه نازک (Thin layer) ", false, 0.68, 1.38);
            RVU tmpRVU126 = new RVU(RVUbandiList, Moshtarak, "800796", "آزمايش كروماتوگرافي لايه نازک (Thin layer) مواد روان گردان، مخدر و داروها و متابولیت آن ها در خون ", false, 0.68, 1.38);
            RVU tmpRVU127 = new RVU(RVUbandiList, Moshtarak, "800797", "آزمايش كروماتوگرافي لايه نازک (Thin layer) مواد روان گردان، مخدر و داروها و متابولیت آن ها در ادرار ", false, 0.68, 1.38);
            RVU tmpRVU128 = new RVU(RVUbandiList, Moshtarak, "800798", "آزمايش كروماتوگرافي لايه نازک (Thin layer) متابولیت مرتبط با بیماری های متابولیک در خون ", false, 0.68, 1.38);
            RVU tmpRVU129 = new RVU(RVUbandiList, Moshtarak, "800799", "آزمايش كروماتوگرافي لايه نازک (Thin layer) مواد روان گردان، مخدر و داروها و متابولیت آن ها در ادرار و مایعات بدن ", false, 0.68, 1.38);
            RVU tmpRVU130 = new RVU(RVUbandiList, Moshtarak, "800800", "اندازه\u200Cگيري کمّي هموگلوبين گليكوزيله (HbA1C) در خون ", false, 0.36, 0.83);
            RVU tmpRVU131 = new RVU(RVUbandiList, Moshtarak, "800805", "اندازه\u200Cگيري کمّي هر يك از فلزات سنگين در مايعات بدن به روش جذب اتمي (Fe ،Zn ، Hg و ساير موارد) ", false, 0.71, 1);
            RVU tmpRVU132 = new RVU(RVUbandiList, Moshtarak, "800810", "اندازه\u200Cگيري کمّي منيزيم خون يا ساير فلزات سنگين به روش اسپكتروفتومتري ", false, 0.11, 0.24);
            RVU tmpRVU133 = new RVU(RVUbandiList, Moshtarak, "800815", "اندازه\u200Cگيري کمّي منيزيم يونيزه خون به روش اسپكتروفتومتري ", false, 0.08, 0.22);
            RVU tmpRVU134 = new RVU(RVUbandiList, Moshtarak, "800820", "تجسس و تشخيص مواد مخدر(مانند مورفين و مپريدين) در خون/سرم/پلاسما ", false, 0.3, 0.68);
            RVU tmpRVU135 = new RVU(RVUbandiList, Moshtarak, "800821", "تجسس و تشخيص مواد مخدر(مانند مورفين و مپريدين) در ادرار ", false, 0.3, 0.68);
            RVU tmpRVU136 = new RVU(RVUbandiList, Moshtarak, "800825", "اندازه گيري کيفي/نيمه کمّي اسيد استيل سالسيليك (آسپيرين) ", false, 0.08, 0.23);
            RVU tmpRVU137 = new RVU(RVUbandiList, Moshtarak, "800830", "اندازه گيري کمّي اسيد استيل سالسيليك (آسپيرين) ", false, 0.19, 0.27);
            RVU tmpRVU138 = new RVU(RVUbandiList, Moshtarak, "800835", "اندازه\u200Cگيري کمّي باربيتورات ها به طريق شيميايي ", false, 0.1, 0.27);
            RVU tmpRVU139 = new RVU(RVUbandiList, Moshtarak, "800840", " اندازه\u200Cگيري کمّي كاربامازپين و داروهاي ضد صرع و آنتي بيوتيك\u200Cها در خون/سرم/پلاسما ", false, 0.65, 1.84);
            RVU tmpRVU140 = new RVU(RVUbandiList, Moshtarak, "800845", " اندازه\u200Cگيري کمّي سيكلوسپورين در خون/سرم/پلاسما ", false, 0.7, 1.7);
            RVU tmpRVU141 = new RVU(RVUbandiList, Moshtarak, "800847", " اندازه\u200Cگيري کمّي Tacrolimous در خون/سرم/پلاسما ", false, 0.7, 1.7);
            RVU tmpRVU142 = new RVU(RVUbandiList, Moshtarak, "800850", " اندازه\u200Cگيري کمّي سطح ساير داروها در خون/سرم/پلاسما یا ادرار ", false, 0.39, 1.09);
            RVU tmpRVU143 = new RVU(RVUbandiList, Moshtarak, "800855", " اندازه گيري کمّي 5-هيدروكسي اندول استيك اسيد (5HIAA) در ادرار ", false, 0.14, 0.4);
            RVU tmpRVU144 = new RVU(RVUbandiList, Moshtarak, "800860", " اندازه گيري کمّي وانيليل مندليك اسيد (VMA) در ادرار ", false, 0.25, 0.7);
            RVU tmpRVU145 = new RVU(RVUbandiList, Moshtarak, "800865", " اندازه\u200Cگيري کمّي متيل موالونيك اسيد (M/M/A) در ادرار ", false, 0.68, 0.64);
            RVU tmpRVU146 = new RVU(RVUbandiList, Moshtarak, "800870", " اندازه گيري کمّي كتكول آمين\u200Cهاي در خون/سرم/پلاسما ", false, 0.24, 0.68);
            RVU tmpRVU147 = new RVU(RVUbandiList, Moshtarak, "800871", " اندازه گيري کمّي كتكول آمين\u200Cهاي در ادرار ", false, 0.24, 0.68);
            RVU tmpRVU148 = new RVU(RVUbandiList, Moshtarak, "800872", " اندازه گيري کمّي نورآدرنالین در خون/سرم/پلاسما ", false, 0.24, 0.68);
            RVU tmpRVU149 = new RVU(RVUbandiList, Moshtarak, "800873", " اندازه گيري کمّي نورآدرنالین در ادرار ", false, 0.24, 0.68);
            RVU tmpRVU150 = new RVU(RVUbandiList, Moshtarak, "800875", "اندازه\u200Cگيري کمّي متانفرين، نورمتانفرين آزاد در سرم ", false, 0.49, 1.39);
            RVU tmpRVU151 = new RVU(RVUbandiList, Moshtarak, "800876", "اندازه\u200Cگيري کمّي متانفرين، نورمتانفرين در ادرار ", false, 0.49, 1.39);
            RVU tmpRVU152 = new RVU(RVUbandiList, Moshtarak, "800880", "اندازه\u200Cگيري کمّي 17-كتواستروئيدها در ادرار ", false, 0.17, 0.54);
            RVU tmpRVU153 = new RVU(RVUbandiList, Moshtarak, "800885", "اندازه\u200Cگيري کمّي 17-هيدروكسي استروئيدها در ادرار ", false, 0.17, 0.54);
            RVU tmpRVU154 = new RVU(RVUbandiList, Moshtarak, "800890", "آزمايش اسپكتروفتومتريك مايع آمنيوتيك ", false, 0.06, 0.20);
            RVU tmpRVU155 = new RVU(RVUbandiList, Moshtarak, "800895", "اندازه\u200Cگيري کمّي بيليروبين در مايع آمنيوتيك ", false, 0.06, 0.17);
            RVU tmpRVU156 = new RVU(RVUbandiList, Moshtarak, "800900", "اندازه\u200Cگيري کمّي لسيتين و اسفنگوميلين در مايع آمنيوتيك ", false, 0.09, 0.36);
            RVU tmpRVU157 = new RVU(RVUbandiList, Moshtarak, "800905", "آزمايش ثبات كف (Foam Stability Test) در مايع آمنيوتيك ", false, 0.05, 0.14);
            RVU tmpRVU158 = new RVU(RVUbandiList, Moshtarak, "800910", " اندازه\u200Cگيري کمّي هيدروكسي پرولين آزاد در ادرار ", false, 0.43, 0.48);
            RVU tmpRVU159 = new RVU(RVUbandiList, Moshtarak, "800915", " اندازه\u200Cگيري کمّي هيدروكسي پرولين توتال در ادرار ", false, 0.43, 0.48);
            RVU tmpRVU160 = new RVU(RVUbandiList, Moshtarak, "800925", "اندازه\u200Cگيري کيفي/نيمه کمّي اسيد موكوپلي ساكاريدهاي ادرار ", false, 0.05, 0.14);
            RVU tmpRVU161 = new RVU(RVUbandiList, Moshtarak, "800930", "اندازه\u200Cگيري کمّي اسيد موكوپلي ساكاريدهاي ادرار ", false, 0.07, 0.25);
            RVU tmpRVU162 = new RVU(RVUbandiList, Moshtarak, "800935", "آزمايش اسيد معده شامل اندازه گيري کمّي اسيد کلريدريک آزاد، اسيديته توتال، براي هر نمونه ", false, 0.10, 0.50);
            RVU tmpRVU163 = new RVU(RVUbandiList, Moshtarak, "800945", "اندازه گيري فاكتور داخلي (Intrinsic Factor) در شيره معده ", false, 0.28, 1.33);
            RVU tmpRVU164 = new RVU(RVUbandiList, Moshtarak, "800950", "جمع\u200Cآوري نمونه عرق ", false, 0.35, 1.33);
            RVU tmpRVU165 = new RVU(RVUbandiList, Moshtarak, "800955", "اندازه\u200Cگيري کمّي دلتا آمينولوولينيك(Delta-ALA) در ادرار ", false, 0.17, 0.65);
            RVU tmpRVU166 = new RVU(RVUbandiList, Moshtarak, "800960", "اندازه\u200Cگيري کمّي پورفيرين در ادرار ", false, 0.05, 0.14);
            RVU tmpRVU167 = new RVU(RVUbandiList, Moshtarak, "800965", "اندازه گيري کيفي/نيمه کمي اوروپورفيرين در ادرار ", false, 0.06, 0.09);
            RVU tmpRVU168 = new RVU(RVUbandiList, Moshtarak, "800970", "اندازه\u200Cگيري کمّي اوروپورفيرين ادرار ", false, 0.03, 0.17);
            RVU tmpRVU169 = new RVU(RVUbandiList, Moshtarak, "800975", "اندازه گيري کيفي/نيمه کمي كوپروپورفيرين در ادرار ", false, 0.06, 0.09);
            RVU tmpRVU170 = new RVU(RVUbandiList, Moshtarak, "800980", "اندازه گيري کمّي كوپروپورفيرين خون ", false, 0.06, 0.17);
            RVU tmpRVU171 = new RVU(RVUbandiList, Moshtarak, "800981", "اندازه گيري کمّي كوپروپورفيرين ادرار ", false, 0.06, 0.17);
            RVU tmpRVU172 = new RVU(RVUbandiList, Moshtarak, "800982", "اندازه گيري کمّي كوپروپورفيرين مدفوع ", false, 0.06, 0.17);
            RVU tmpRVU173 = new RVU(RVUbandiList, Moshtarak, "800985", "اندازه گيري کيفي/نيمه کمي پورفوبيلينوژن ادرار ", false, 0.06, 0.09);
            RVU tmpRVU174 = new RVU(RVUbandiList, Moshtarak, "800990", "اندازه گيري کمّي پورفوبيلينوژن ادرار ", false, 0.05, 0.19);
            RVU tmpRVU175 = new RVU(RVUbandiList, Moshtarak, "800995", "اندازه گيري کمّي اوروبيلينوژن در ادرار ", false, 0.09, 0.36);
            RVU tmpRVU176 = new RVU(RVUbandiList, Moshtarak, "800996", "اندازه گيري کمّي اوروبيلينوژن در مدفوع ", false, 0.09, 0.36);
            // Codes 801000 and 801001 pass true, while the calls on either side pass false. Within
            // a block, the flag does not follow position, so each call's flag has to be read on
            // its own line.
            RVU tmpRVU177 = new RVU(RVUbandiList, Moshtarak, "801000", "اندازه\u200Cگيري کمّي فنيل آلانين يا تيروزين به روش شيميايي در سرم/پلاسما ", true, 0.37, 1.05);
            RVU tmpRVU178 = new RVU(RVUbandiList, Moshtarak, "801001", "اندازه\u200Cگيري کمّي فنيل آلانين يا تيروزين به روش شيميايي در ادرار ", true, 0.37, 1.05);
            RVU tmpRVU179 = new RVU(RVUbandiList, Moshtarak, "801005", "اندازه\u200Cگيري کمّي سرولوپلاسمين به روش شيميايي در سرم/پلاسما ", false, 0.65, 0.82);
            RVU tmpRVU180 = new RVU(RVUbandiList, Moshtarak, "801010", "اندازه\u200Cگيري کمّي آمونياك خون/پلاسما ", false, 0.33, 0.54);
            RVU tmpRVU181 = new RVU(RVUbandiList, Moshtarak, "801015", "اندازه گيري کمّي اسيد لاكتيك خون/پلاسما ", false, 0.25, 0.20);
            RVU tmpRVU182 = new RVU(RVUbandiList, Moshtarak, "801016", "اندازه گيري کمّي اسيد لاكتيك مایع مغزی نخاعی ", false, 0.25, 0.20);
            RVU tmpRVU183 = new RVU(RVUbandiList, Moshtarak, "801020", "اندازه گيري کمّي الكل (اتانول) در هر نوع نمونه باليني به جز هواي بازدمي ", false, 0.08, 0.32);
            RVU tmpRVU184 = new RVU(RVUbandiList, Moshtarak, "801025", "اندازه گيري کمّي ميوگلوبين (Myoglobin) خون/پلاسما/ سرم ", false, 0.24, 0.69);
            RVU tmpRVU185 = new RVU(RVUbandiList, Moshtarak, "801026", "اندازه گيري کمّي ميوگلوبين (Myoglobin) ادرار ", false, 0.24, 0.69);
            RVU tmpRVU186 = new RVU(RVUbandiList, Moshtarak, "801030", "اندازه گيري کمّي مِت هموگلوبين (Methemoglobin) خون ", false, 0.03, 0.16);
            RVU tmpRVU187 = new RVU(RVUbandiList, Moshtarak, "801040", "اندازه گيري کيفي/نيمه کمّي تروپونين قلبي در خون/سرم/پلاسما ", false, 0.21, 0.6);
            RVU tmpRVU188 = new RVU(RVUbandiList, Moshtarak, "801045", "اندازه گيري کمّي تروپونين قلبي در خون/سرم/پلاسما ", false, 0.79, 0.64);
            RVU tmpRVU189 = new RVU(RVUbandiList, Moshtarak, "801050", "اندازه گيري کمّي Homosysteine سرم/پلاسما ", false, 0.47, 1.49);
            RVU tmpRVU190 = new RVU(RVUbandiList, Moshtarak, "801051", "اندازه گيري کمّي Homosysteine ادرار ", false, 0.47, 1.49);
            RVU tmpRVU191 = new RVU(RVUbandiList, Moshtarak, "801055", "اندازه گيري کمّي گالاكتوز سرم/پلاسما ", false, 0.05, 0.14);
            RVU tmpRVU192 = new RVU(RVUbandiList, Moshtarak, "801056", "اندازه گيري کمّي گالاكتوز ادرار ", false, 0.05, 0.14);
            RVU tmpRVU193 = new RVU(RVUbandiList, Moshtarak, "801060", "آزمايش جذب دي گزيلوز ", false, 0.15, 0.42);
            RVU tmpRVU194 = new RVU(RVUbandiList, Moshtarak, "801065", "آزمايش تحمل لاكتوز ", false, 0.16, 0.44);
            RVU tmpRVU195 = new RVU(RVUbandiList, Moshtarak, "801070", "آزمايش تحمل گلوكاگون ", false, 0.06, 0.22);
            RVU tmpRVU196 = new RVU(RVUbandiList, Moshtarak, "801075", "آزمايش تحمل تالبوتاميد ", false, 0.38, 1.80);
            RVU tmpRVU197 = new RVU(RVUbandiList, Moshtarak, "801080", "آزمايش گازهاي خوني شامل (HCO3, PO2, PCO2, PH, CO2) و محاسبه O2 اشباع ", false, 0.49, 0.79);
            RVU tmpRVU198 = new RVU(RVUbandiList, Moshtarak, "801082", "اندازه گيري گازهاي خوني شامل (PH, PO2, PCO2, CO2, HCO3)، محاسبه اشباع O2، همراه با سديم، پتاسيم، کلسيم، هموگلوبين، هماتوکريت، گلوکز و لاکتات خون ", false, 1.00, 1.50);
            RVU tmpRVU199 = new RVU(RVUbandiList, Moshtarak, "801085", "اندازه\u200Cگيري کمّي مونواكسيدكربن يا كربوكسي هموگلوبين در خون ", false, 0.06, 0.22);
            RVU tmpRVU200 = new RVU(RVUbandiList, Moshtarak, "801090", "اندازه\u200Cگيري کيفي/ نيمه کمّي منواكسيد كربن يا كربوكسي هموگلوبين در خون ", false, 0.06, 0.17);
            RVU tmpRVU201 = new RVU(RVUbandiList, Moshtarak, "801095", "اندازه\u200Cگيري كيفي/ نيمه كمي استن و اجسام كتوني سرم/ پلاسما ", false, 0.04, 0.11);
            RVU tmpRVU202 = new RVU(RVUbandiList, Moshtarak, "801100", "اندازه گيري کمّي اسمولا ليته پلاسما يا ساير مايعات بدن ", false, 0.09, 0.26);
            RVU tmpRVU203 = new RVU(RVUbandiList, Moshtarak, "801105", "اندازه\u200Cگيري کمّي بتا-كاروتن سرم ", false, 0.05, 0.17);
            RVU tmpRVU204 = new RVU(RVUbandiList, Moshtarak, "801110", "اندازه\u200Cگيري کمّي اسيدآسكوربيك (ويتامينC) سرم/پلاسما ", false, 0.05, 0.20);
            RVU tmpRVU205 = new RVU(RVUbandiList, Moshtarak, "801115", "اندازه گيري کمّي تيامين (ويتامين B1) خون/سرم/پلاسما ", false, 0.20, 1.14);
            RVU tmpRVU206 = new RVU(RVUbandiList, Moshtarak, "801120", "اندازه گيري کمّي ريبوفلاوين (ويتامين B2) گلبول قرمز/سرم/پلاسما ", false, 0.20, 1.14);
            RVU tmpRVU207 = new RVU(RVUbandiList, Moshtarak, "801121", "اندازه گيري کمّي ريبوفلاوين (ويتامين B2) گلبول ادرار ", false, 0.20, 1.14);
            RVU tmpRVU208 = new RVU(RVUbandiList, Moshtarak, "801125", "اندازه گيري کمّي فوليك اسيد سرم/پلاسما ", false, 0.40, 1.14);
            RVU tmpRVU209 = new RVU(RVUbandiList, Moshtarak, "801130", "اندازه گيري کمّي سيانوکوبالامين (ويتامين B1) گلبول قرمز/سرم/پلاسما ", false, 0.40, 1.14);
            RVU tmpRVU210 = new RVU(RVUbandiList, Moshtarak, "801135", "اندازه\u200Cگيري کمّي رتينول (ويتامين A) سرم ", false, 0.08, 0.22);
            RVU tmpRVU211 = new RVU(RVUbandiList, Moshtarak, "801140", "آزمايش حلاليت براي تشخيص کم\u200Cخوني سلول داسي (Solubility Test) Dithionite Rapid Test ", false, 0.06, 0.14);
            RVU tmpRVU212 = new RVU(RVUbandiList, Moshtarak, "801145", "اندازه گيري کمّي ترانسفرين (Transferrin) سرم/پلاسما ", false, 0.57, 0.8);
            RVU tmpRVU213 = new RVU(RVUbandiList, Moshtarak, "801150", "آزمايش اشباع ترانسفرين (Transferrin Saturation ) سرم ", false, 0.13, 0.37);
            RVU tmpRVU214 = new RVU(RVUbandiList, Moshtarak, "801155", "اندازه گيري رسپتورهاي ترانسفرين سرم/پلاسما ", false, 0.32, 0.73);
            RVU tmpRVU215 = new RVU(RVUbandiList, Moshtarak, "801160", "تجزيه سنگ\u200Cهاي ادراري و كيسه صفرا ", false, 0.12, 0.35);
            RVU tmpRVU216 = new RVU(RVUbandiList, Moshtarak, "801165", "اندازه گيري کمّي ديگوکسين(Digoxin ) سرم/پلاسما ", false, 0.69, 0.78);
            RVU tmpRVU217 = new RVU(RVUbandiList, Moshtarak, "801170", "اندازه گيري کمّي فريتين سرم/پلاسما ", false, 0.68, 0.77);
            RVU tmpRVU218 = new RVU(RVUbandiList, Moshtarak, "801175", "اندازه گيري کمّي تيروزين به روش HPLC سرم/پلاسما ", true, 0.54, 1.43);
            RVU tmpRVU219 = new RVU(RVUbandiList, Moshtarak, "801176", "اندازه گيري کمّي تيروزين به روش HPLC ادرار ", true, 0.54, 1.43);
            RVU tmpRVU220 = new RVU(RVUbandiList, Moshtarak, "801180", "اندازه\u200Cگيري کمّي فنيل آلانين به روش HPLC سرم/پلاسما ", true, 0.54, 1.43);
            RVU tmpRVU221 = new RVU(RVUbandiList, Moshtarak, "801181", "اندازه\u200Cگيري کمّي فنيل آلانين به روش HPLC ادرار ", true, 0.54, 1.43);
            // This call and the next two return to false inside a run of true entries. They also
            // pass larger doubles (0.75, 2.20 and 0.36, 0.95) than most of their neighbours, which
            // shows that neither flag nor values are inherited from the calls around them.
            RVU tmpRVU222 = new RVU(RVUbandiList, Moshtarak, "801182", "اندازه\u200Cگيري کمّي تيروزين و فنيل آلانين به صورت همزمان به روش HPLC سرم/پلاسما (تایید تشخیص و پایش)", false, 0.75, 2.20);
            RVU tmpRVU223 = new RVU(RVUbandiList, Moshtarak, "801183", "اندازه\u200Cگيري کمّي تيروزين و فنيل آلانين به صورت همزمان به روش HPLC ادرار (تایید تشخیص و پایش) ", false, 0.75, 2.20);
            RVU tmpRVU224 = new RVU(RVUbandiList, Moshtarak, "801185", "اندازه\u200Cگيري کمّي هاپتوگلوبين خون/سرم/پلاسما ", false, 0.36, 0.95);
            RVU tmpRVU225 = new RVU(RVUbandiList, Moshtarak, "801190", "اندازه گيري Arylsulfatase A,B,C ؛ هر كدام در سرم/پلاسما ", true, 0.72, 1.9);
            RVU tmpRVU226 = new RVU(RVUbandiList, Moshtarak, "801191", "اندازه گيري Arylsulfatase A,B,C ؛ هر كدام در ادرار ", true, 0.72, 1.9);
            RVU tmpRVU227 = new RVU(RVUbandiList, Moshtarak, "801195", "تجسس هموسيدرين در ادرار ", true, 0.08, 0.21);
            RVU tmpRVU228 = new RVU(RVUbandiList, Moshtarak, "801200", "اندازه\u200Cگيري کمّي هر يك از آپوليپوپروتئين\u200Cها سرم/پلاسما ", true, 0.36, 0.95);
            RVU tmpRVU229 = new RVU(RVUbandiList, Moshtarak, "801205", "اندازه گيري کمّي (Lipoprotein a (Lpa سرم/پلاسما ", true, 0.32, 0.85);
            RVU tmpRVU230 = new RVU(RVUbandiList, Moshtarak, "801210", "اندازه\u200Cگيـــري کيفي/ نيمه کمّــي فعاليت آنزيم تريپسين در مايع دوازدهــه و مدفــوع Stool Trypsin Activity ", true, 0.19, 0.50);
            RVU tmpRVU231 = new RVU(RVUbandiList, Moshtarak, "801220", "اندازه گيري کوکائين و متابوليت\u200Cهاي آن در خون/سرم/پلاسما ", true, 0.12, 0.33);
            RVU tmpRVU232 = new RVU(RVUbandiList, Moshtarak, "801221", "اندازه گيري کوکائين و متابوليت\u200Cهاي آن در ادرار یا مایعات بدن ", true, 0.12, 0.33);
            RVU tmpRVU233 = new RVU(RVUbandiList, Moshtarak, "801225", "اندازه گيري کمّي فنوباربيتال به روش HPLC در سرم/پلاسما ", true,0.54, 1.43);
            RVU tmpRVU234 = new RVU(RVUbandiList, Moshtarak, "801230", "اندازه گيري کمّي نورتريپتيلين به روش HPLC در سرم/پلاسما ", true, 0.54, 1.43);
            RVU tmpRVU235 = new RVU(RVUbandiList, Moshtarak, "801235", "اندازه گيري کمّي Amphetamine يا Methamphetamineبه روش HPLC در سرم/پلاسما ", true, 0.54, 1.43);
            RVU tmpRVU236 = new RVU(RVUbandiList, Moshtarak, "801240", "اندازه\u200Cگيري کمّي ساير ويتامين\u200Cها به روش HPLC در نمونه هاي باليني ", true, 0.54, 1.43);
            RVU tmpRVU237 = new RVU(RVUbandiList, Moshtarak, "801245", "اندازه گيري کيفي/نيمه کمّي متادون در خون/سرم/پلاسما ", true, 0.11, 0.29);
            RVU tmpRVU238 = new RVU(RVUbandiList, Moshtarak, "801246", "اندازه گيري کيفي/نيمه کمّي متادون در ادرار ", true, 0.11, 0.29);
            RVU tmpRVU239 = new RVU(RVUbandiList, Moshtarak, "801250", "اندازه گيري کمّي تئوفيلين سرم/پلاسما ", true, 0.31, 0.82);
            RVU tmpRVU240 = new RVU(RVUbandiList, Moshtarak, "801255", "اندازه گيري کمّي Cystatin C سرم/پلاسما ", true, 0.55, 1.45);
            RVU tmpRVU241 = new RVU(RVUbandiList, Moshtarak, "801260", "آزمايش هاي غربالگري بيماري هاي متابوليک Test Metabolic Disorders Screening (by TMS Method) براي 25 بيماري ", true, 0.47, 1.24);
            RVU tmpRVU242 = new RVU(RVUbandiList, Moshtarak, "801265", "MDA ", true, 0.31, 0.83);
            RVU tmpRVU243 = new RVU(RVUbandiList, Moshtarak, "801270", "اندازه گيري کمّي کاتالاز (Catalase ) در خون يا ادرار ", true, 0.39, 1.04);
            RVU tmpRVU244 = new RVU(RVUbandiList, Moshtarak, "801280", "اندازه گيري کمّي گلوتاتيون ردوكتاز (GSH) در خون ", true, 0.39, 1.04);

            //آزمایشگاه ایمونولوژی بالینی
            int ImonoshImi = 164;
            // Block for group 164: 52 calls with codes 801400 to 801625. Only 801461 and the final
            // four calls, 801610 to 801625, pass true. Many descriptions here open with a space,
            // and one with an invisible mark as well. Strings go over unchanged, so any code that
            // sorts, displays or compares these descriptions sees those leading characters.
            RVU tmpRVU245 = new RVU(RVUbandiList, ImonoshImi, "801400", "اندازه گيري کمّي T3 سرم/پلاسما ", false, 0.28, 0.36);
            RVU tmpRVU246 = new RVU(RVUbandiList, ImonoshImi, "801405", "\u200F اندازه گيري کمّي T4 سرم/پلاسما ", false, 0.28, 0.36);
            RVU tmpRVU247 = new RVU(RVUbandiList, ImonoshImi, "801410", "اندازه گيري کمّي (T3 Uptake (T3RU سرم/پلاسما ", false, 0.28, 0.36);
            RVU tmpRVU248 = new RVU(RVUbandiList, ImonoshImi, "801415", "اندازه گيري کمّي (Thyroid Stimulating Hormone (TSH سرم/پلاسما ", false, 0.37, 0.46);
            RVU tmpRVU249 = new RVU(RVUbandiList, ImonoshImi, "801420", "اندازه\u200Cگيري کمّي FreeT3 سرم/پلاسما ", false, 0.37, 0.46);
            RVU tmpRVU250 = new RVU(RVUbandiList, ImonoshImi, "801425", "اندازه گيري کمّي FreeT4 سرم/پلاسما ", false, 0.37, 0.46);
            RVU tmpRVU251 = new RVU(RVUbandiList, ImonoshImi, "801430", " اندازه\u200Cگيري کمّي (Thyrotropin-Releasing Hormone (TRH سرم/پلاسما ", false, 0.2, 0.46);
            RVU tmpRVU252 = new RVU(RVUbandiList, ImonoshImi, "801435", " اندازه\u200Cگيري کمّي Thyroglobulin سرم/پلاسما ", false, 0.81, 0.92);
            RVU tmpRVU253 = new RVU(RVUbandiList, ImonoshImi, "801440", " اندازه\u200Cگيري کمّي (Follicle stimulating hormone (FSH سرم/ پلاسما يا ادرار ", false, 0.28, 0.52);
            RVU tmpRVU254 = new RVU(RVUbandiList, ImonoshImi, "801445", " اندازه\u200Cگيري کمّي (LH) Luteinizing hormone خون ", false, 0.28, 0.52);
            RVU tmpRVU255 = new RVU(RVUbandiList, ImonoshImi, "801446", "اندازه\u200Cگيري کمّي (LH) Luteinizing hormone ادرار ", false, 0.28, 0.52);
            RVU tmpRVU256 = new RVU(RVUbandiList, ImonoshImi, "801450", " اندازه\u200Cگيري کمّي پرولاکتين Prolactin سرم/پلاسما ", false, 0.30, 0.57);
            RVU tmpRVU257 = new RVU(RVUbandiList, ImonoshImi, "801455", " اندازه\u200Cگيري کمّي تستوسترون Testosteroneسرم/پلاسما ", false, 0.33, 0.62);
            RVU tmpRVU258 = new RVU(RVUbandiList, ImonoshImi, "801456", "اندازه\u200Cگيري کمّي استراديول (E2) ادرار ", false, 0.40, 0.75);
            RVU tmpRVU259 = new RVU(RVUbandiList, ImonoshImi, "801460", " اندازه\u200Cگيري کمّي تستوسترون آزاد Free Testosterone سرم/پلاسما ", false, 0.30, 0.57);
            RVU tmpRVU260 = new RVU(RVUbandiList, ImonoshImi, "801461", "اندازه گیری کمّی دی هیدرو تستوسترون ", true, 0.25, 1.2);
            RVU tmpRVU261 = new RVU(RVUbandiList, ImonoshImi, "801465", " اندازه\u200Cگيري کمّي دي هيدرو اپي اندروسترون سولفات DHEA-S سرم/پلاسما ", false, 0.34, 0.64);
            RVU tmpRVU262 = new RVU(RVUbandiList, ImonoshImi, "801470", " اندازه\u200Cگيري کمّي دي هيدرو اپي اندروسترون DHEA سرم/پلاسما ", false, 0.34, 0.64);
            RVU tmpRVU263 = new RVU(RVUbandiList, ImonoshImi, "801475", " اندازه\u200Cگيري کمّي پروژسترون Progesterone سرم/پلاسما ", false, 0.34, 0.64);
            RVU tmpRVU264 = new RVU(RVUbandiList, ImonoshImi, "801480", " اندازه\u200Cگيري کمّي17-هيدروکسي پروژسترون 17-OH-Progesteron خون، سرم/پلاسما ", false, 0.40, 0.75);
            RVU tmpRVU265 = new RVU(RVUbandiList, ImonoshImi, "801485", " اندازه\u200Cگيري کمّي استراديول (E2) سرم/پلاسما ", false, 0.40, 0.75);
            RVU tmpRVU266 = new RVU(RVUbandiList, ImonoshImi, "801486", "اندازه\u200Cگيري کمّي استراديول (E2) ادرار", false, 0.40, 0.75);
            RVU tmpRVU267 = new RVU(RVUbandiList, ImonoshImi, "801490", " اندازه\u200Cگيري کمّي استريول (E3) سرم/ پلاسما ", false, 0.40, 0.75);
            RVU tmpRVU268 = new RVU(RVUbandiList, ImonoshImi, "801495", " اندازه\u200Cگيري کمّي اندروستنديون Androstenedione سرم/پلاسما ", false, 0.30, 0.84);
            RVU tmpRVU269 = new RVU(RVUbandiList, ImonoshImi, "801500", " اندازه\u200Cگيري کمّي هورمون پاراتيروتيد PTH سرم /پلاسما ", false, 0.42, 0.80);
            RVU tmpRVU270 = new RVU(RVUbandiList, ImonoshImi, "801505", " اندازه\u200Cگيري کمّي کلسي تونين Calcitonin سرم/پلاسما ", false, 0.37, 0.84);
            RVU tmpRVU271 = new RVU(RVUbandiList, ImonoshImi, "801510", " اندازه\u200Cگيري کمّي 25-هيدروکسي ويتامين D (25-Hydroxy Vitamin D) سرم/پلاسما ", false, 0.10, 0.90);
            RVU tmpRVU272 = new RVU(RVUbandiList, ImonoshImi, "801515", "اندازه\u200Cگيري کمّي 1و25-هيدروکسي ويتامين D (1,25-Hydroxy Vitamin D) در سرم/پلاسما ", false, 0.10, 0.90);
            RVU tmpRVU273 = new RVU(RVUbandiList, ImonoshImi, "801520", " اندازه\u200Cگيري کمّي رنين (Renin)در پلاسما ", false, 0.41, 0.77);
            RVU tmpRVU274 = new RVU(RVUbandiList, ImonoshImi, "801525", " اندازه\u200Cگيري کمّي (Angiotensin Converting Enzyme (ACE در سرم/پلاسما ", false, 0.42, 1.19);
            RVU tmpRVU275 = new RVU(RVUbandiList, ImonoshImi, "801530", " اندازه\u200Cگيري کمّي Angiotensin II در پلاسما ", false, 0.25, 1.19);
            RVU tmpRVU276 = new RVU(RVUbandiList, ImonoshImi, "801535", " اندازه\u200Cگيري کمّي Aldosterone در سرم/پلاسما ", false, 0.22, 1.05);
            RVU tmpRVU277 = new RVU(RVUbandiList, ImonoshImi, "801536", " اندازه\u200Cگيري کمّي Aldosterone در ادرار ", false, 0.22, 1.05);
            RVU tmpRVU278 = new RVU(RVUbandiList, ImonoshImi, "801540", " اندازه\u200Cگيري کمّي اريتروپوئتين (EPO ) در سرم/پلاسما ", false, 0.71, 1.10);
            RVU tmpRVU279 = new RVU(RVUbandiList, ImonoshImi, "801545", " اندازه\u200Cگيري کمّي Adrenocorticotropic Hormone (ACTH) در پلاسما ", false, 0.33, 0.75);
            RVU tmpRVU280 = new RVU(RVUbandiList, ImonoshImi, "801550", " اندازه\u200Cگيري کمّي Cortisol در سرم/پلاسما ", false, 0.35, 0.57);
            RVU tmpRVU281 = new RVU(RVUbandiList, ImonoshImi, "801551", " اندازه\u200Cگيري کمّي Cortisol در ادرار ", false, 0.35, 0.57);
            RVU tmpRVU282 = new RVU(RVUbandiList, ImonoshImi, "801555", " اندازه\u200Cگيري کمّي هورمون رشد انساني (HGH) Human Growth Hormone در سرم/پلاسما سطح پایه ", false, 0.38, 0.62);
            RVU tmpRVU283 = new RVU(RVUbandiList, ImonoshImi, "801560", " اندازه\u200Cگيري کمّي HGH در سرم/پلاسما، بعد از تحريك یا مهار (L-Dopa ، ورزش یا سایر محرک ها)، به ازای هر بار،", false, 0.20, 0.70);
            RVU tmpRVU284 = new RVU(RVUbandiList, ImonoshImi, "801565", " اندازه\u200Cگيري کمّي Insulin در سرم ", false, 0.34, 0.64);
            RVU tmpRVU285 = new RVU(RVUbandiList, ImonoshImi, "801570", " اندازه\u200Cگيري کمّي C-Peptide در سرم ", false, 0.32, 0.73);
            RVU tmpRVU286 = new RVU(RVUbandiList, ImonoshImi, "801575", " اندازه\u200Cگيري کمّي Glucagon در سرم/پلاسما ", false, 0.26, 0.73);
            RVU tmpRVU287 = new RVU(RVUbandiList, ImonoshImi, "801580", " اندازه\u200Cگيري کمّي Gastrin در سرم ", false, 0.45, 0.73);
            RVU tmpRVU288 = new RVU(RVUbandiList, ImonoshImi, "801585", " اندازه\u200Cگيري کمّي Gastrin در سرم بعد از تحريك سكرتين ", false, 0.29, 0.83);
            RVU tmpRVU289 = new RVU(RVUbandiList, ImonoshImi, "801590", " اندازه\u200Cگيري کمّي Beta HCG در سرم/پلاسما ", false, 0.34, 0.64);
            RVU tmpRVU290 = new RVU(RVUbandiList, ImonoshImi, "801595", " اندازه\u200Cگيري کمّي Beta-HCG در سرم/پلاسما با تيتراژ حداقل با سه رقت ", false, 0.71, 1.10);
            RVU tmpRVU291 = new RVU(RVUbandiList, ImonoshImi, "801600", " اندازه\u200Cگيري کمّي وازوپرسين يا ADH در سرم/پلاسما ", false, 0.24, 0.92);
            RVU tmpRVU292 = new RVU(RVUbandiList, ImonoshImi, "801605", "اندازه\u200Cگيري کمّي ميكروآلبومين در ادرار به روش الايزا یا ایمونوتوربیدیمتری", false, 0.35, 1.20);
            RVU tmpRVU293 = new RVU(RVUbandiList, ImonoshImi, "801610", " اندازه\u200Cگيري کمّي هورمون هاي ديگري كه به روشهاي RIA و الايزا اندازه\u200Cگيري مي\u200Cشوند", true, 0.23, 1.10);
            RVU tmpRVU294 = new RVU(RVUbandiList, ImonoshImi, "801615", " اندازه\u200Cگيري کمّي IGF-1 Insulin Like Growth Factor 1)) ", true, 0.39, 1.04);
            RVU tmpRVU295 = new RVU(RVUbandiList, ImonoshImi, "801620", " اندازه\u200Cگيري کمّي Free Beta-HCG در سرم/پلاسما ", true, 0.71, 1.1);
            RVU tmpRVU296 = new RVU(RVUbandiList, ImonoshImi, "801625", "آنتي بادي ها يا هورمون هايي که به روش کمي لومينسانس، الکتروکمي لومينسانس و ELFA اندازه گيري مي\u200Cشوند", true, 0.71, 1.1);

            //تومورمارکر
            int TomorMarker = 165;
            // Block for group 165: 15 calls with codes 801800 to 801857. The opening call and the
            // last four, from 801850 on, pass true, and the ten between them pass false. Codes
            // 801855, 801856 and 801857 are consecutive, so no free code remains between 801855
            // and the end of the block.
            RVU tmpRVU297 = new RVU(RVUbandiList, TomorMarker, "801800", "تومورمارکرهايي که به روش کمي لومينسانس، الکتروکمي لومينسانس و ELFA اندازه\u200Cگيري مي\u200Cشوند", true, 0.71, 1.10);
            RVU tmpRVU298 = new RVU(RVUbandiList, TomorMarker, "801805", "اندازه\u200Cگيري کمّي (CEA(Carcinoembryonic Antigen در سرم/ پلاسما ", false, 0.76, 0.8);
            RVU tmpRVU299 = new RVU(RVUbandiList, TomorMarker, "801806", "اندازه\u200Cگيري کمّي (CEA(Carcinoembryonic Antigen در مایعات بدن ", false, 0.76, 0.8);
            RVU tmpRVU300 = new RVU(RVUbandiList, TomorMarker, "801810", " اندازه\u200Cگيري کمّي آلفا فتوپروتئين در سرم/ پلاسما ", false, 0.54, 0.71);
            RVU tmpRVU301 = new RVU(RVUbandiList, TomorMarker, "801815", " اندازه\u200Cگيري کمّي آلفا فتوپروتئين در مايع آمنيون ", false, 0.71, 1.10);
            RVU tmpRVU302 = new RVU(RVUbandiList, TomorMarker, "801820", " اندازه\u200Cگيري کمّي PSA در سرم/ پلاسما ", false, 0.76, 0.99);
            RVU tmpRVU303 = new RVU(RVUbandiList, TomorMarker, "801825", " اندازه\u200Cگيري کمّي Free PSAدر سرم/ پلاسما ", false, 0.53, 0.89);
            RVU tmpRVU304 = new RVU(RVUbandiList, TomorMarker, "801830", " اندازه\u200Cگيري کمّي(SHBG) Hormon Binding Globolin Sex در سرم/ پلاسما ", false, 0.33, 0.89);
            RVU tmpRVU305 = new RVU(RVUbandiList, TomorMarker, "801835", "اندازه\u200Cگيري کمّي CA 19-9 در سرم/ پلاسما و مايعات بدن ", false, 0.71, 1.10);
            RVU tmpRVU306 = new RVU(RVUbandiList, TomorMarker, "801840", "اندازه\u200Cگيري کمّي CA 15-3 در سرم/ پلاسما و مايعات بدن ", false, 0.71, 1.10);
            RVU tmpRVU307 = new RVU(RVUbandiList, TomorMarker, "801845", "اندازه\u200Cگيري کمّي CA 125 در سرم/ پلاسما و مايعات بدن ", false, 0.71, 1.10);
            RVU tmpRVU308 = new RVU(RVUbandiList, TomorMarker, "801850", "تومورماركرهاي درج نشده ديگر ", true, 0.71, 1.10);
            RVU tmpRVU309 = new RVU(RVUbandiList, TomorMarker, "801855", "اندازه\u200Cگيري کمّي Cyfra 21-1 در سرم ", true, 0.71, 1.10);
            RVU tmpRVU310 = new RVU(RVUbandiList, TomorMarker, "801856", "آنتی بادی Anti NSE(Neuron-Specific Enolase) ", true, 0.30, 0.70);
            // This closing call passes 0.20 and 2.10, a second value more than ten times the
            // first. Nothing in the method limits the ratio between the two doubles.
            RVU tmpRVU311 = new RVU(RVUbandiList, TomorMarker, "801857", "آزمایش Chromogranin A به روش الایزا ", true, 0.20, 2.10);


            //تکمیلی
            int TakmiliKhon = 166;
            // Block for group 166: 19 calls with codes 802000 to 802095, and only the closing
            // 802095 call passes true. Several pairs here are small, such as 0.03 and 0.05. The
            // method applies no rounding or minimum, so each value goes over at the precision
            // written, limited only by how a double represents a decimal fraction.
            RVU tmpRVU312 = new RVU(RVUbandiList, TakmiliKhon, "802000", "آزمايش CBC (هموگلوبين، هماتوكريت، شمارش گلبول قرمز و سفيد و پلاكت، انديس\u200Cهاي سلولي) و شمارش افتراقي گلبولهاي سفيد ", false, 0.15, 0.19);
            RVU tmpRVU313 = new RVU(RVUbandiList, TakmiliKhon, "802005", "آزمايش شمارش گلبولهاي سفيد به تنهايي ", false, 0.08, 0.11);
            RVU tmpRVU314 = new RVU(RVUbandiList, TakmiliKhon, "802010", "اندازه\u200Cگيري هموگلوبين ", false, 0.03, 0.05);
            RVU tmpRVU315 = new RVU(RVUbandiList, TakmiliKhon, "802015", "اندازه\u200Cگيري هماتوكريت ", false, 0.03, 0.05);
            RVU tmpRVU316 = new RVU(RVUbandiList, TakmiliKhon, "802020", "شمارش رتيكولوسيت\u200Cها ", false, 0.07, 0.13);
            RVU tmpRVU317 = new RVU(RVUbandiList, TakmiliKhon, "802025", "شمارش پلاكت\u200Cها ", false, 0.03, 0.09);
            RVU tmpRVU318 = new RVU(RVUbandiList, TakmiliKhon, "802030", "اندازه گيري سديمانتاسيون گلبولهاي قرمز ", false, 0.04, 0.07);
            RVU tmpRVU319 = new RVU(RVUbandiList, TakmiliKhon, "802035", "آزمايش تجسس سلول LE ", false, 0.14, 0.20);
            RVU tmpRVU320 = new RVU(RVUbandiList, TakmiliKhon, "802045", "آزمايش شمارش افتراقي ائوزينوفيل در ترشحات بيني و ساير مايعات بدن ", false, 0.03, 0.13);
            RVU tmpRVU321 = new RVU(RVUbandiList, TakmiliKhon, "802050", "آزمايش شمارش مطلق ائوزينوفيل در ادرار ", false, 0.03, 0.13);
            RVU tmpRVU322 = new RVU(RVUbandiList, TakmiliKhon, "802055", "آزمايش شكنندگي گلبول\u200Cهاي قرمز (Osmotic Fragility Test) ", false, 0.05, 0.12);
            RVU tmpRVU323 = new RVU(RVUbandiList, TakmiliKhon, "802060", "آزمايش داسي شدن گلبول قرمز بوسيله متابيسولفيت سديم (Sickle cell Prep) ", false, 0.07, 0.14);
            RVU tmpRVU324 = new RVU(RVUbandiList, TakmiliKhon, "802065", " اندازه\u200Cگيري کمّي هموگلوبين پلاسما ", false, 0.03, 0.14);
            RVU tmpRVU325 = new RVU(RVUbandiList, TakmiliKhon, "802070", "آزمايش تجسس ميکروسکوپي گسترش خون از نظر انگل\u200Cهايي نظيرمالاريا، بورليا، تريپانوزوم و ساير موارد مشابه ", false, 0.07, 0.13);
            RVU tmpRVU326 = new RVU(RVUbandiList, TakmiliKhon, "802075", "آزمايش تجسس اجسام هاينز در خون محيطي ", false, 0.02, 0.07);
            RVU tmpRVU327 = new RVU(RVUbandiList, TakmiliKhon, "802080", " اندازه\u200Cگيري کمّي Red Cell Mass ", false, 0.17, 0.64);
            RVU tmpRVU328 = new RVU(RVUbandiList, TakmiliKhon, "802085", " اندازه\u200Cگيري کمّي Total Blood Volume ", false, 0.17, 0.64);
            RVU tmpRVU329 = new RVU(RVUbandiList, TakmiliKhon, "802090", " اندازه\u200Cگيري کمّي Total Plasma Volume ", false, 0.17, 0.64);
            RVU tmpRVU330 = new RVU(RVUbandiList, TakmiliKhon, "802095", "سایر آزمایش های خون شناسی که در فهرست خدمات مشخص نشده اند", true, 0.07, 0.13);

            //انعقاد
            int Anghead = 167;
            // Block for group 167: 47 calls with codes 802200 to 802375. True flags fall on 802221
            // to 802224, on 802226, and on the closing five calls from 802355. 802225, between
            // them, passes false.
            RVU tmpRVU331 = new RVU(RVUbandiList, Anghead, "802200", " اندازه\u200Cگيري کمّي زمان سيلان خون (BT) ", false, 0.04, 0.07);
            RVU tmpRVU332 = new RVU(RVUbandiList, Anghead, "802205", " اندازه\u200Cگيري کمّي زمان سيلان خون با روش IVY ", false, 0.05, 0.11);
            RVU tmpRVU333 = new RVU(RVUbandiList, Anghead, "802210", " اندازه\u200Cگيري کمّي زمان انعقاد خون (CT) ", false, 0.05, 0.10);
            // The local number 813 is out of step with its neighbours, 333 above and 334 below.
            // Local names only have to be unique within the method, which the compiler enforces,
            // and nothing reads them after assignment. A new entry can take any name not already
            // used, whatever its number.
            RVU tmpRVU813 = new RVU(RVUbandiList, Anghead, "802215", " اندازه\u200Cگيري کمّي زمان پروتومبين (PT ) با تعيين ميزان INR ", false, 0.12, 0.24);
            RVU tmpRVU334 = new RVU(RVUbandiList, Anghead, "802220", " اندازه\u200Cگيري کمّي زمان ترومبوپلاستين نسبي (PTT يا aPTT) ", false, 0.11, 0.24);
            // From 802221 to 802226, every call except 802225 passes 0.10 as the first double and
            // a second between 7.7 and 9.7, far above the rest of this block. 8.00 and 7.7 are the
            // same kind of double literal; the trailing zeros make no difference.
            RVU tmpRVU335 = new RVU(RVUbandiList, Anghead, "802221", "بررسی مسیر داخلی انعقاد به روش ترومبوالاستومتری ", true, 0.10, 7.7);
            RVU tmpRVU336 = new RVU(RVUbandiList, Anghead, "802222", "بررسی مسیر خارجی انعقاد به روش ترومبوالاستومتری ", true, 0.10, 8.00);
            RVU tmpRVU337 = new RVU(RVUbandiList, Anghead, "802223", "بررسی اثر فیبرینوژن بر پروسه انغقاد خون به روش ترومبوالاستومتری ", true, 0.10, 9.7);
            RVU tmpRVU338 = new RVU(RVUbandiList, Anghead, "802224", "بررسی اثر هپارین بر پروسه انغقاد خون به روش ترومبوالاستومتری ", true, 0.10, 9.7);
            RVU tmpRVU339 = new RVU(RVUbandiList, Anghead, "802225", " اندازه\u200Cگيري کمّي فيبرينوژن ", false, 0.13, 0.29);
            RVU tmpRVU340 = new RVU(RVUbandiList, Anghead, "802226", "بررسی اثر آپروتینین بر پروسه انغقاد خون به روش ترومبوالاستومتری ", true, 0.10, 9.7);
            RVU tmpRVU341 = new RVU(RVUbandiList, Anghead, "802230", "آزمايش حل شدن فيبرين ", false, 0.02, 0.09);
            RVU tmpRVU342 = new RVU(RVUbandiList, Anghead, "802235", "آزمايش مصرف پروترومبين ", false, 0.04, 0.16);
            RVU tmpRVU343 = new RVU(RVUbandiList, Anghead, "802240", " اندازه\u200Cگيري کمّي زمان ترومبين (TT) ", false, 0.07, 0.25);
            RVU tmpRVU344 = new RVU(RVUbandiList, Anghead, "802245", " اندازه\u200Cگيري کمّي زمان رپتيلاز ", false, 0.04, 0.16);
            // Codes 802246 to 802253 are eight consecutive values that all pass 0.5 and 1.9, and
            // so do 802265, 802270 and 802275 further on. Each call repeats the literals, so
            // changing that shared pair means editing every one of these eleven calls.
            RVU tmpRVU345 = new RVU(RVUbandiList, Anghead, "802246", " اندازه\u200Cگيري کمّي میزان فاکتور انعقادی II ", false, 0.5, 1.9);
            RVU tmpRVU346 = new RVU(RVUbandiList, Anghead, "802247", " اندازه\u200Cگيري کمّي میزان فاکتور انعقادی V ", false, 0.5, 1.9);
            RVU tmpRVU347 = new RVU(RVUbandiList, Anghead, "802248", " اندازه\u200Cگيري کمّي میزان فاکتور انعقادی VII ", false, 0.5, 1.9);
            RVU tmpRVU348 = new RVU(RVUbandiList, Anghead, "802249", " اندازه\u200Cگيري کمّي میزان فاکتور انعقادی VIII ", false, 0.5, 1.9);
            RVU tmpRVU349 = new RVU(RVUbandiList, Anghead, "802250", " اندازه\u200Cگيري کمّي ميزان فاكتور انعقادي IX ", false, 0.5, 1.9);
            RVU tmpRVU350 = new RVU(RVUbandiList, Anghead, "802251", " اندازه\u200Cگيري کمّي ميزان فاكتور انعقادي X ", false, 0.5, 1.9);
            RVU tmpRVU351 = new RVU(RVUbandiList, Anghead, "802252", " اندازه\u200Cگيري کمّي ميزان فاكتور انعقادي XI ", false, 0.5, 1.9);
            RVU tmpRVU352 = new RVU(RVUbandiList, Anghead, "802253", " اندازه\u200Cگيري کمّي ميزان فاكتور انعقادي XII ", false, 0.5, 1.9);
            // The description itself says that code 802330, the D-Dimer call later in this block,
            // cannot be reported or charged together with this one. That rule exists only as text
            // in the string. Nothing in this method checks or enforces it.
            RVU tmpRVU353 = new RVU(RVUbandiList, Anghead, "802255", " اندازه\u200Cگيري کمّي مواد حاصل از تخريب فيبرين (FDP) (کد 802330 همزمان قابل گزارش و اخذ نمی\u200Cباشد)", false, 0.25, 0.8);
            RVU tmpRVU354 = new RVU(RVUbandiList, Anghead, "802260", "آزمايش ليز شدن يوگلوبولين (ELT) ", false, 0.08, 0.3);
            RVU tmpRVU355 = new RVU(RVUbandiList, Anghead, "802265", "اندازه\u200Cگيري کمّي فاكتور فون ويلبراند ", false, 0.5, 1.9);
            RVU tmpRVU356 = new RVU(RVUbandiList, Anghead, "802270", " اندازه\u200Cگيري کمّي فاكتور XIII ", false, 0.5, 1.9);
            RVU tmpRVU357 = new RVU(RVUbandiList, Anghead, "802275", " اندازه\u200Cگيري کمّي فاكتورIII پلاكتي ", false, 0.5, 1.9);
            RVU tmpRVU358 = new RVU(RVUbandiList, Anghead, "802280", " اندازه\u200Cگيري کمّي پروتئين C ", false, 1.5, 3);
            RVU tmpRVU359 = new RVU(RVUbandiList, Anghead, "802285", " اندازه\u200Cگيري کمّي پروتئين S ", false, 1.5, 3);
            RVU tmpRVU360 = new RVU(RVUbandiList, Anghead, "802290", " اندازه\u200Cگيري کمّي آنتي ترومبينIII يا ساير مهاركننده\u200Cهاي فاكتور انعقادي و ضد انعقادي و فون\u200Cويلبراند فاكتور ", false, 0.75, 1.71);
            RVU tmpRVU361 = new RVU(RVUbandiList, Anghead, "802295", "آزمايش تجمع پلاكت\u200Cها به ازاي هر معرف (Platelet aggregation) ", false, 0.30, 3.4);
            RVU tmpRVU362 = new RVU(RVUbandiList, Anghead, "802300", "آزمايش چسبندگي پلاكت (Platelet adhesion) ", false, 0.05, 0.2);
            RVU tmpRVU363 = new RVU(RVUbandiList, Anghead, "802305", "آزمايش ركلسيفيكاسيون پلاسما (PRT) ", false, 0.02, 0.12);
            RVU tmpRVU364 = new RVU(RVUbandiList, Anghead, "802315", "آزمايش جمع شدن لخته (Clot Retraction) ", false, 0.02, 0.07);
            RVU tmpRVU365 = new RVU(RVUbandiList, Anghead, "802320", "آزمايش تشخيص آنتي بادي ضد پلاكتي به روش فلوسايتومتري ", false, 0.73, 2.08);
            RVU tmpRVU366 = new RVU(RVUbandiList, Anghead, "802325", "آزمايش تشخيص آنتي بادي ضد پلاكتي به روشIF ", false, 0.22, 0.62);
            RVU tmpRVU367 = new RVU(RVUbandiList, Anghead, "802330", " اندازه\u200Cگيري کمّي D-Dimer ", false, 0.31, 1.74);
            RVU tmpRVU368 = new RVU(RVUbandiList, Anghead, "802335", "اندازه\u200Cگيري (PVO-ELT) Post Venous Occlusion Euglobulin Lysis Time ", false, 0.16, 0.45);
            RVU tmpRVU369 = new RVU(RVUbandiList, Anghead, "802340", "اندازه\u200Cگيري کمّي (Plasminogen Activator Inhibitor) ", false, 0.07, 0.25);
            RVU tmpRVU370 = new RVU(RVUbandiList, Anghead, "802345", "اندازه\u200Cگيري TPA (Tissue Plasminogen Activator) ", false, 0.22, 1.24);
            RVU tmpRVU371 = new RVU(RVUbandiList, Anghead, "802350", "آزمايش APC-R (Activated Protein C Resistance) ", false, 0.30, 0.85);
            RVU tmpRVU372 = new RVU(RVUbandiList, Anghead, "802355", "آزمايش Functional Clotting Protein ", true, 0.45, 1.20);
            RVU tmpRVU373 = new RVU(RVUbandiList, Anghead, "802360", " اندازه\u200Cگيري کمّي Plasmin Inhibitor ", true, 0.29, 0.76);
            RVU tmpRVU374 = new RVU(RVUbandiList, Anghead, "802365", " اندازه\u200Cگيري کمّي Heparin ", true, 0.50, 1.33);
            RVU tmpRVU375 = new RVU(RVUbandiList, Anghead, "802370", " اندازه\u200Cگيري کمّي فاكتورهاي انعقادي II,X,VII (هپاتوكمپلكس) ", true, 0.50, 1.33);
            RVU tmpRVU376 = new RVU(RVUbandiList, Anghead, "802375", "سایر آزمایش\u200Cهای مربوط به انعقاد که در فهرست خدمات مشخص نشده اند", true, 0.11, 0.24);

            //بانک خون
            int BanKhoon = 168;
            // Block for group 168: 46 calls with codes 802500 to 802679. Only 802510, 802545,
            // 802650 and the closing 802679 pass true.
            RVU tmpRVU377 = new RVU(RVUbandiList, BanKhoon, "802500", "آزمايش تعيين گروه خون ABO,Rh,Du ", false, 0.17, 0.23);
            RVU tmpRVU378 = new RVU(RVUbandiList, BanKhoon, "802505", "آزمايش تعيين ژنوتيپ Rh (E ,e,C,c)؛ هر کدام ", false, 0.03, 0.12);
            RVU tmpRVU379 = new RVU(RVUbandiList, BanKhoon, "802510", "آزمايش پانل سل (تشخيص آنتي\u200Cبادي\u200Cهاي غير طبيعي در سرم) ", true, 0.20, 1.80);
            RVU tmpRVU380 = new RVU(RVUbandiList, BanKhoon, "802515", "آزمايش كراس ماچ استاندارد ", false, 0.20, 0.38);
            RVU tmpRVU381 = new RVU(RVUbandiList, BanKhoon, "802520", "آزمايش كراسماچ به روش فلوسايتومتري ", false, 0.43, 1.61);
            RVU tmpRVU382 = new RVU(RVUbandiList, BanKhoon, "802525", "آزمايش كومبس مستقيم ", false, 0.06, 0.12);
            RVU tmpRVU383 = new RVU(RVUbandiList, BanKhoon, "802530", "آزمايش کومبس غيرمستقيم ", false, 0.14, 0.23);
            RVU tmpRVU384 = new RVU(RVUbandiList, BanKhoon, "802535", "آزمايش غربالگري آنتي\u200Cبادي (Antibody Screening ) ", false, 0.10, 0.75);
            RVU tmpRVU385 = new RVU(RVUbandiList, BanKhoon, "802540", "آزمايش تعيين آنتي\u200Cژن\u200Cهاي ساير گروه\u200Cهاي خوني ديگر (مانند kell) ", false, 0.07, 0.20);
            RVU tmpRVU386 = new RVU(RVUbandiList, BanKhoon, "802545", "آزمايش رد ابوت (Paternity Test) ", true, 1.61, 6.07);
            RVU tmpRVU387 = new RVU(RVUbandiList, BanKhoon, "802550", "FFP شامل آماده سازي (گرم کردن) هر واحد ", false, 0.03, 0.09);
            RVU tmpRVU388 = new RVU(RVUbandiList, BanKhoon, "802555", "پلاسما فرزيس درماني براي هر 500 سي سي ", false, 0.87, 3.3);
            RVU tmpRVU389 = new RVU(RVUbandiList, BanKhoon, "802560", "آزمايش کراس مچ WBC جهت پيوند ", false, 0.34, 0.98);
            RVU tmpRVU390 = new RVU(RVUbandiList, BanKhoon, "802565", "آزمايش Reactive Ab Panel جهت پيوند ", false, 0.58, 1.65);
            RVU tmpRVU391 = new RVU(RVUbandiList, BanKhoon, "802570", "آزمايش HLA A,B, C Typing تنها يك آنتي ژن(مانند B5 يا B27 ) ", false, 0.60, 1.71);
            RVU tmpRVU392 = new RVU(RVUbandiList, BanKhoon, "802575", "آزمايشA,B,C HLA Typing چند آنتي ژن ", false, 0.74, 2.79);
            RVU tmpRVU393 = new RVU(RVUbandiList, BanKhoon, "802580", "آزمايش HLA Typing كلاس I ", false, 0.90, 4.24);
            RVU tmpRVU394 = new RVU(RVUbandiList, BanKhoon, "802585", "آزمايش HLA Typing كلاس II ", false, 1.12, 6.36);
            RVU tmpRVU395 = new RVU(RVUbandiList, BanKhoon, "802590", "آزمايش بررسي CD مارکرهاي سطحي به ازاي هر مارکر به روش فلوسايتومتري ", false, 1.00, 2.50);
            RVU tmpRVU396 = new RVU(RVUbandiList, BanKhoon, "802591", "آزمايش بررسي CD مارکرهاي سيتوپلاسميک به ازاي هر مارکر به روش فلوسايتومتري ", false, 1.00, 6.00);
            RVU tmpRVU397 = new RVU(RVUbandiList, BanKhoon, "802595", "آزمايش DQ/DR HLA Typing تنها يك آنتي ژن ", false, 0.75, 2.84);
            RVU tmpRVU398 = new RVU(RVUbandiList, BanKhoon, "802600", "آزمايش DQ/DR Typing HLA چند آنتي ژن ", false, 1.03, 3.87);
            RVU tmpRVU399 = new RVU(RVUbandiList, BanKhoon, "802605", "آزمايش MLC HLA Typing ", false, 0.91, 2.58);
            RVU tmpRVU400 = new RVU(RVUbandiList, BanKhoon, "802610", "آزمايش HLA Typing PLC ", false, 0.29, 1.08);
            // 4.97 and 18.77 are the largest first and second values in the group-168 block. The
            // method checks no upper bound, so a value of any size goes to the constructor as
            // written.
            RVU tmpRVU401 = new RVU(RVUbandiList, BanKhoon, "802615", "تهيه و تزريق لنفوسيت براي درمان سقط هاي عادي ", false, 4.97, 18.77);
            RVU tmpRVU402 = new RVU(RVUbandiList, BanKhoon, "802620", "آزمايش تعيين سكرتور، غيرسكرتور و نيمه سكرتور با نمونه بزاق ", false, 0.33, 1.24);
            RVU tmpRVU403 = new RVU(RVUbandiList, BanKhoon, "802625", "آزمايش تيتراژ ImmuneAnti-A,ImmuneAnti-B,ImmuneAnti-A+B هر كدام ", false, 0.11, 0.35);
            RVU tmpRVU404 = new RVU(RVUbandiList, BanKhoon, "802630", "آزمايش بررسي اتوايمون آنتي بادي در سرم بيماران ", false, 0.10, 0.37);
            RVU tmpRVU405 = new RVU(RVUbandiList, BanKhoon, "802635", "فصد خون ", false, 0.70, 1.50);
            RVU tmpRVU406 = new RVU(RVUbandiList, BanKhoon, "802640", "اندازه گيري کيفي/نيمه کمّي CIC در سرم/پلاسما (Circulating Immune Complex) ", false, 0.12, 0.34);
            RVU tmpRVU407 = new RVU(RVUbandiList, BanKhoon, "802645", "آزمايش بررسي اتوهموليز ", false, 0.04, 0.20);
            RVU tmpRVU408 = new RVU(RVUbandiList, BanKhoon, "802650", "شستشوي خون هر واحد ", true, 0.54, 1.43);
            // From 802652 the codes mostly step by two rather than five, 802672 is not used, and
            // the block closes on 802679. To this method each code is only a string, so the
            // spacing carries no meaning here beyond keeping the order.
            RVU tmpRVU409 = new RVU(RVUbandiList, BanKhoon, "802652", "گلبول قرمز متراكم ", false, 1.00, 2.50);
            RVU tmpRVU410 = new RVU(RVUbandiList, BanKhoon, "802654", "پلاكت رندم ", false, 1.00, 1.50);
            RVU tmpRVU411 = new RVU(RVUbandiList, BanKhoon, "802656", "پلاسما FFP ", false, 0.70, 1.50);
            RVU tmpRVU412 = new RVU(RVUbandiList, BanKhoon, "802658", "كرايوي خون ", false, 0.70, 1.50);
            RVU tmpRVU413 = new RVU(RVUbandiList, BanKhoon, "802660", "گلبول قرمز با حذف لكوسيت ", false, 2.00, 4.00);
            RVU tmpRVU414 = new RVU(RVUbandiList, BanKhoon, "802662", "پولد پلاكت با حذف لكوسيت ", false, 4.00, 9.00);
            RVU tmpRVU415 = new RVU(RVUbandiList, BanKhoon, "802664", " اشعه دادن فرآورده هاي خوني ", false, 0.50, 1.50);
            RVU tmpRVU416 = new RVU(RVUbandiList, BanKhoon, "802666", "پلاسما فرزيس درماني", false, 2.00, 6.00);
            RVU tmpRVU417 = new RVU(RVUbandiList, BanKhoon, "802668", "پلاکت فرزيس", false, 2.00, 6.00);
            RVU tmpRVU418 = new RVU(RVUbandiList, BanKhoon, "802670", "لوكوفرزيس درماني", false, 2.00, 6.00);
            RVU tmpRVU419 = new RVU(RVUbandiList, BanKhoon, "802674", "فرآورده CMV-Negative ", false, 2.00, 6.00);
            RVU tmpRVU420 = new RVU(RVUbandiList, BanKhoon, "802676", "گلبول قرمز شسته شده ", false, 2.00, 3.00);
            RVU tmpRVU421 = new RVU(RVUbandiList, BanKhoon, "802678", "اريتروفرزيس", false, 2.00, 6.00);
            RVU tmpRVU422 = new RVU(RVUbandiList, BanKhoon, "802679", "سایر آزمایش های مربوط به بانک خون که در فهرست خدمات مشخص نشده اند", true, 0.04, 0.20);

            //سرولوژی و ایمونولوژی
            int Serology = 201;
            // Block for group 201: 245 calls with codes 802800 to 803720, the largest block in the
            // method. Its locals are numbered from 814, following the 813 used in the group-167
            // block rather than the 422 that ends the group-168 block. The numbers have no effect
            // when the code runs.
            RVU tmpRVU814 = new RVU(RVUbandiList, Serology, "802800", "اندازه\u200Cگيري کيفي/نيمه کمّي CRP در سرم/ پلاسما ", false, 0.07, 0.12);
            RVU tmpRVU815 = new RVU(RVUbandiList, Serology, "802805", " اندازه\u200Cگيري کمّي CRP در سرم/ پلاسما ", false, 0.33, 0.53);
            RVU tmpRVU816 = new RVU(RVUbandiList, Serology, "802810", "اندازه\u200Cگيري کيفي/نيمه کمّي RFدر سرم/ پلاسما ", false, 0.07, 0.12);
            RVU tmpRVU817 = new RVU(RVUbandiList, Serology, "802815", " اندازه\u200Cگيري کمّي RF در سرم/ پلاسما ", false, 0.2, 0.41);
            RVU tmpRVU818 = new RVU(RVUbandiList, Serology, "802816", "آزمایش تعیین RF-IgG ", true, 0.2, 0.5);
            RVU tmpRVU819 = new RVU(RVUbandiList, Serology, "802817", "آزمایش تعیین RF-IgM ", true, 0.2, 0.5);
            RVU tmpRVU820 = new RVU(RVUbandiList, Serology, "802818", "آزمایش تعیین RF-IgA ", true, 0.2, 0.5);
            RVU tmpRVU821 = new RVU(RVUbandiList, Serology, "802820", "آزمايش کيفي/نيمه کمّي منو تست در سرم/ پلاسما ", false, 0.05, 0.11);
            RVU tmpRVU822 = new RVU(RVUbandiList, Serology, "802825", "اندازه گيري کيفي/نيمه کمّي VDRL يا RPR براي غربالگري سيفليس ", false, 0.1, 0.14);
            RVU tmpRVU823 = new RVU(RVUbandiList, Serology, "802830", "آزمايش تيتراسيون رايت ", false, 0.14, 0.2);
            RVU tmpRVU824 = new RVU(RVUbandiList, Serology, "802835", "آزمايش تيتراسيون كومبس رايت ", false, 0.21, 0.3);
            RVU tmpRVU825 = new RVU(RVUbandiList, Serology, "802836", "آنتی بادی بروسلا به روش Immunocapture ", false, 0.2, 0.4);
            RVU tmpRVU826 = new RVU(RVUbandiList, Serology, "802840", "آزمايش تيتراسيون 2ME ", false, 0.12, 0.22);
            RVU tmpRVU827 = new RVU(RVUbandiList, Serology, "802845", "آزمايش تيتراسيون ويدال ", false, 0.19, 0.37);
            RVU tmpRVU828 = new RVU(RVUbandiList, Serology, "802850", " آزمايش تيتراسيون ASO ", false, 0.14, 0.22);
            RVU tmpRVU829 = new RVU(RVUbandiList, Serology, "802855", "آزمايش آنتي\u200Cبادي هتروفيل(آزمايش پل بونل) ", false, 0.11, 0.31);
            RVU tmpRVU830 = new RVU(RVUbandiList, Serology, "802860", "آزمايش پوستي توبركولوز با استفاده از PPD ", false, 0.05, 0.09);
            RVU tmpRVU831 = new RVU(RVUbandiList, Serology, "802865", "آزمايش پوستي كازوني ", false, 0.03, 0.09);
            RVU tmpRVU832 = new RVU(RVUbandiList, Serology, "802870", "آزمايش تشخيص حاملگي (Pregnancy Test) از طريق ادرار ", false, 0.1, 0.15);
            RVU tmpRVU833 = new RVU(RVUbandiList, Serology, "802880", "اندازه گيري کيفي یا نيمه کمّي ANA (Antibody Anti Nuclear) به روش ايمونوفلورسانس ", false, 0.45, 1);
            RVU tmpRVU834 = new RVU(RVUbandiList, Serology, "802881", "اندازه گيري کيفي یا نيمه کمّي ANA به روش آلایزا ", false, 0.45, 1);
            RVU tmpRVU835 = new RVU(RVUbandiList, Serology, "802885", "اندازه گيري کيفي یا نيمه کمّي آنتي ليستريا به روش ايمونوفلورسانس ", false, 0.45, 1);
            RVU tmpRVU836 = new RVU(RVUbandiList, Serology, "802890", "اندازه گيري کيفي یا نيمه کمّي آنتي مايكوپلاسما به روش ايمونوفلورسانس ", false, 0.45, 1);
            RVU tmpRVU837 = new RVU(RVUbandiList, Serology, "802895", "اندازه گيري کيفي یا نيمه کمّي (ANCA) Anti Neutrophilic Cytoplasmic Antibody ", false, 0.35, 0.67);
            RVU tmpRVU838 = new RVU(RVUbandiList, Serology, "802900", "آزمايش اندازه گيري کيفي یا نيمه کمّي (NBT) Nitro Blue Tetrazolium ", false, 0.37, 0.7);
            RVU tmpRVU839 = new RVU(RVUbandiList, Serology, "802905", "آزمايش Killing ", false, 0.53, 2.49);
            RVU tmpRVU840 = new RVU(RVUbandiList, Serology, "802910", "آزمايش Chemotaxia ", false, 0.53, 2.49);
            RVU tmpRVU841 = new RVU(RVUbandiList, Serology, "802915", "آزمايش Opsonin ", false, 0.32, 0.9);
            RVU tmpRVU842 = new RVU(RVUbandiList, Serology, "802920", "آزمايش فاگوسيتوز ", false, 0.27, 0.76);
            RVU tmpRVU843 = new RVU(RVUbandiList, Serology, "802925", " اندازه\u200Cگيري کمّي بتا-2- ميكروگلوبولين (Beta-2-Microglobulin) سرم يا ادرار ", false, 0.49, 1.39);
            RVU tmpRVU844 = new RVU(RVUbandiList, Serology, "802930", "آزمايش هموليز سوکروز (Sucrose Hemolysis Test) ", false, 0.09, 0.25);
            RVU tmpRVU845 = new RVU(RVUbandiList, Serology, "802935", "آزمايش Ham (Ham’s Test) ", false, 0.06, 0.25);
            RVU tmpRVU846 = new RVU(RVUbandiList, Serology, "802940", "آزمايش تيتراسيون آگلوتينين\u200Cهاي سرد در سرم ", false, 0.11, 0.32);
            RVU tmpRVU847 = new RVU(RVUbandiList, Serology, "802945", "آزمايش همولايزين سرد (Cold Hemolysin) سرم ", false, 0.11, 0.32);
            RVU tmpRVU848 = new RVU(RVUbandiList, Serology, "802950", " آزمايش تجسس Alpha Heavy Chain ", false, 0.27, 0.77);
            RVU tmpRVU849 = new RVU(RVUbandiList, Serology, "802955", " اندازه\u200Cگيري کيفي/نيمه کمّي DNA –Anti ", false, 0.25, 0.7);
            RVU tmpRVU850 = new RVU(RVUbandiList, Serology, "802975", "آزمايش تشخيص فنوتيپ B-cell و T-cell به روش فلوسايتومتري ", false, 1.09, 3.09);
            RVU tmpRVU851 = new RVU(RVUbandiList, Serology, "802980", "آزمايش تشخيص فنوتيپ B-cell و T-cell با ساير روش\u200Cها ", false, 0.71, 2.02);
            RVU tmpRVU852 = new RVU(RVUbandiList, Serology, "802985", "آزمايش ترانسفورماسيون لنفوسيتي(LTT ) ", false, 0.63, 2.97);
            RVU tmpRVU853 = new RVU(RVUbandiList, Serology, "802990", "آزمايش فنوتيپ T4 و T8 ", false, 1.22, 3.46);
            RVU tmpRVU854 = new RVU(RVUbandiList, Serology, "802995", "آزمايش تشخيص فنوتيپ B-cell و T-cell و T4 كامل ", false, 1.54, 5.83);
            RVU tmpRVU855 = new RVU(RVUbandiList, Serology, "803000", "آزمايش تعيين آنتي بادي روبلا (IgG) ", false, 0.4, 0.92);
            RVU tmpRVU856 = new RVU(RVUbandiList, Serology, "803005", " آزمايش تعيين آنتي بادي روبلا (IgM) ", false, 0.4, 0.92);
            RVU tmpRVU857 = new RVU(RVUbandiList, Serology, "803010", "آزمايش تعيين آنتي بادي CMV (IgG) ", false, 0.4, 0.92);
            RVU tmpRVU858 = new RVU(RVUbandiList, Serology, "803015", "آزمايش تعيين آنتي بادي CMV (IgG) ", false, 0.4, 0.92);
            RVU tmpRVU859 = new RVU(RVUbandiList, Serology, "803020", "آزمايش تعيين آنتي بادي HSV (IgG) ", false, 0.32, 0.92);
            RVU tmpRVU860 = new RVU(RVUbandiList, Serology, "803025", "آزمايش تعيين آنتي بادي HSV (IgM) ", false, 0.32, 0.92);
            RVU tmpRVU861 = new RVU(RVUbandiList, Serology, "803030", "آزمايش کيفي (Fluorescent Treponemal Antibody Absorption (FTA-ABS (IgG) ", false, 0.32, 0.92);
            RVU tmpRVU862 = new RVU(RVUbandiList, Serology, "803035", "آزمايش کيفي (Fluorescent Treponemal Antibody Absorption (FTA-ABS (IgM) ", false, 0.32, 0.92);
            RVU tmpRVU863 = new RVU(RVUbandiList, Serology, "803040", "آزمايش تعيين آنتي بادي Toxoplasma (IgG) ", false, 0.4, 0.92);
            RVU tmpRVU864 = new RVU(RVUbandiList, Serology, "803045", "آزمايش تعيين آنتي بادي Toxoplasma (IgM) ", false, 0.4, 0.92);
            RVU tmpRVU865 = new RVU(RVUbandiList, Serology, "803050", "آزمايش تعيين آنتي\u200Cبادي كلاميديا (IgG) ", false, 0.32, 0.92);
            RVU tmpRVU866 = new RVU(RVUbandiList, Serology, "803055", "آزمايش تعيين آنتي\u200Cبادي كلاميديا (IgA) ", false, 0.32, 0.92);
            RVU tmpRVU867 = new RVU(RVUbandiList, Serology, "803060", "آزمايش تعيين آنتي\u200Cبادي كلاميديا (IgM) ", false, 0.32, 0.92);
            RVU tmpRVU868 = new RVU(RVUbandiList, Serology, "803065", "آزمايش تعيين آنتي\u200Cبادي مايكو پلاسما (IgG) ", false, 0.32, 0.92);
            RVU tmpRVU869 = new RVU(RVUbandiList, Serology, "803070", "آزمايش تعيين آنتي\u200Cبادي مايكو پلاسما (IgM) ", false, 0.32, 0.92);
            RVU tmpRVU870 = new RVU(RVUbandiList, Serology, "803075", "آزمايش تعيين آنتي\u200Cبادي هليكوباكتر (IgG) ", false, 0.4, 0.92);
            RVU tmpRVU871 = new RVU(RVUbandiList, Serology, "803080", "آزمايش تعيين آنتي\u200Cبادي هليكوباكتر (IgA) ", false, 0.4, 0.92);
            RVU tmpRVU872 = new RVU(RVUbandiList, Serology, "803085", "آزمايش تعيين آنتي\u200Cبادي هليكوباكتر (IgM) ", false, 0.4, 0.92);
            RVU tmpRVU873 = new RVU(RVUbandiList, Serology, "803090", "آزمايش تشخيص هليكوباكتر به روش ايمنوبلاتينگ ", false, 0.19, 0.92);
            RVU tmpRVU874 = new RVU(RVUbandiList, Serology, "803095", "آزمايش تعيين آنتي بادي فاسيولا (IgG) ", false, 0.19, 0.92);
            RVU tmpRVU875 = new RVU(RVUbandiList, Serology, "803096", "آزمايش تعيين آنتي بادي فاسيولا (IgM) ", false, 0.19, 0.92);
            RVU tmpRVU876 = new RVU(RVUbandiList, Serology, "803100", "آزمايش تعيين آنتي بادي توکسوکارا (IgG) ", false, 0.19, 0.92);
            RVU tmpRVU877 = new RVU(RVUbandiList, Serology, "803101", "آزمايش تعيين آنتي بادي توکسوکارا (IgM) ", false, 0.19, 0.92);
            RVU tmpRVU878 = new RVU(RVUbandiList, Serology, "803105", "آزمايش تعيين آنتي بادي VZV(IgG) ", false, 0.19, 0.92);
            RVU tmpRVU879 = new RVU(RVUbandiList, Serology, "803106", "آزمايش تعيين آنتي بادي VZV(IgM) ", false, 0.19, 0.92);
            RVU tmpRVU880 = new RVU(RVUbandiList, Serology, "803110", "آزمايش تعيين آنتي\u200Cبادي Mumps (IgG) ", false, 0.19, 0.92);
            RVU tmpRVU881 = new RVU(RVUbandiList, Serology, "803111", "آزمايش تعيين آنتي\u200Cبادي Mumps (IgM) ", false, 0.19, 0.92);
            RVU tmpRVU882 = new RVU(RVUbandiList, Serology, "803115", "آزمايش تعيين آنتي\u200Cبادي Measles (IgG) ", false, 0.19, 0.92);
            RVU tmpRVU883 = new RVU(RVUbandiList, Serology, "803116", "آزمايش تعيين آنتي\u200Cبادي Measles (IgM) ", false, 0.19, 0.92);
            RVU tmpRVU884 = new RVU(RVUbandiList, Serology, "803120", "آزمايش تعيين آنتي بادي EBV (IgG) ", false, 0.19, 0.92);
            RVU tmpRVU885 = new RVU(RVUbandiList, Serology, "803121", "آزمايش تعيين آنتي بادي EBV (IgM) ", false, 0.19, 0.92);
            RVU tmpRVU886 = new RVU(RVUbandiList, Serology, "803130", "آزمايش تعيين آنتي فسفوليپيد (IgG) ", false, 0.3, 0.85);
            RVU tmpRVU887 = new RVU(RVUbandiList, Serology, "803131", "آزمايش تعيين آنتي فسفوليپيد (IgM) ", false, 0.3, 0.85);
            RVU tmpRVU888 = new RVU(RVUbandiList, Serology, "803135", "آزمايش تعيين آنتي کارديوليپين (IgG) ", false, 0.24, 0.68);
            RVU tmpRVU889 = new RVU(RVUbandiList, Serology, "803136", "آزمايش تعيين آنتي کارديوليپين (IgM) ", false, 0.24, 0.68);
            RVU tmpRVU890 = new RVU(RVUbandiList, Serology, "803140", " آزمايش تعيين آنتي ميتوكندريال آنتي\u200Cبادي (AMA) ", false, 0.2, 0.56);
            RVU tmpRVU891 = new RVU(RVUbandiList, Serology, "803145", "آزمايش تعيين آنتي\u200Cبادي ضد ماهيچه\u200Cهاي صاف (ASM) ", false, 0.2, 1);
            RVU tmpRVU892 = new RVU(RVUbandiList, Serology, "803150", "آزمايش تعيين آنتي\u200Cبادي ضد اسپرم ", false, 0.33, 1);
            RVU tmpRVU893 = new RVU(RVUbandiList, Serology, "803155", " آزمايش تعيين آنتي\u200Cبادي تيروگلوبولين ", false, 0.45, 0.92);
            RVU tmpRVU894 = new RVU(RVUbandiList, Serology, "803160", "آزمايش تعيين آنتي بادي لشمانيوز احشايي (کالاآزار) (IgG) ", false, 0.23, 0.85);
            RVU tmpRVU895 = new RVU(RVUbandiList, Serology, "803161", "آزمايش تعيين آنتي بادي لشمانيوز احشايي (کالاآزار) (IgM) ", false, 0.23, 0.85);
            RVU tmpRVU896 = new RVU(RVUbandiList, Serology, "803162", "آزمایش آگلوتیناسیون مستقیم برای تشخیص لیشمانیوز احشایی(کالاآزار) ", false, 0.35, 0.5);
            RVU tmpRVU897 = new RVU(RVUbandiList, Serology, "803165", "آزمايش تعيين آنتي بادي بر عليه آميبياز (Amoebiasis) (IgG) ", false, 0.19, 0.92);
            RVU tmpRVU898 = new RVU(RVUbandiList, Serology, "803166", "آزمايش تعيين آنتي بادي بر عليه آميبياز (Amoebiasis) (IgM) ", false, 0.19, 0.92);
            RVU tmpRVU899 = new RVU(RVUbandiList, Serology, "803170", "آزمايش تعيين آنتي بادي بر عليه کيست هيداتيک (IgG) ", false, 0.19, 0.92);
            RVU tmpRVU900 = new RVU(RVUbandiList, Serology, "803172", "آزمايش تعيين آنتي بادي بر عليه کيست هيداتيک (IgM) ", false, 0.19, 0.92);
            RVU tmpRVU901 = new RVU(RVUbandiList, Serology, "803175", " آزمايش تعيين زنجيره\u200Cهاي سبك كاپا و لامبدا ", false, 0.2, 1.8);
            RVU tmpRVU902 = new RVU(RVUbandiList, Serology, "803180", "آزمايش لوپوس آنتي كوآگولانت ", false, 0.18, 0.85);
            RVU tmpRVU903 = new RVU(RVUbandiList, Serology, "803185", "آزمايش آنتی ژن P24 و آنتی بادی HIV", false, 0.71, 1.1);
            RVU tmpRVU904 = new RVU(RVUbandiList, Serology, "803186", "آزمايش آنتی بادی HIV", false, 0.71, 1.1);
            RVU tmpRVU905 = new RVU(RVUbandiList, Serology, "803190", "آزمایش آنتي ژن HIV- P24", false, 0.71, 1.1);
            RVU tmpRVU906 = new RVU(RVUbandiList, Serology, "803195", "آزمایش آنتي بادي IgM) Anti-HBc)", false, 0.71, 1.1);
            RVU tmpRVU907 = new RVU(RVUbandiList, Serology, "803200", "آزمایش آنتي بادي Anti-HAV Total", false, 0.71, 1.1);
            RVU tmpRVU908 = new RVU(RVUbandiList, Serology, "803205", "آزمايش HBsAg", false, 0.71, 1.1);
            RVU tmpRVU909 = new RVU(RVUbandiList, Serology, "803210", "آزمايش HBeAg", false, 0.71, 1.1);
            RVU tmpRVU910 = new RVU(RVUbandiList, Serology, "803215", "آزمايش آنتي بادي Anti-Hbe", false, 0.71, 1.1);
            RVU tmpRVU911 = new RVU(RVUbandiList, Serology, "803220", "آزمايش سنجش آنتي بادي Anti-HBs", false, 0.71, 1.1);
            RVU tmpRVU912 = new RVU(RVUbandiList, Serology, "803225", "آزمايش آنتي بادي Total Anti-HBc", false, 0.71, 1.1);
            RVU tmpRVU913 = new RVU(RVUbandiList, Serology, "803235", "تست تاييدي HIV يا HCV به روش تأییدی استاندارد", false, 0.43, 2.03);
            RVU tmpRVU914 = new RVU(RVUbandiList, Serology, "803240", "آزمایش HTLV-I", false, 0.28, 1.33);
            RVU tmpRVU915 = new RVU(RVUbandiList, Serology, "803245", "آزمایش HTLV-II", false, 0.28, 1.33);
            RVU tmpRVU916 = new RVU(RVUbandiList, Serology, "803250", "آنتي باديAnti-HEV", false, 0.71, 1.1);
            RVU tmpRVU917 = new RVU(RVUbandiList, Serology, "803251", "آنتي باديAnti- HDV", false, 0.71, 1.1);
            RVU tmpRVU918 = new RVU(RVUbandiList, Serology, "803255", "آنتي بادي Anti-HCV", false, 0.71, 1.1);
            RVU tmpRVU919 = new RVU(RVUbandiList, Serology, "803260", "آزمايش سنجش IgE", false, 0.71, 1.1);
            RVU tmpRVU920 = new RVU(RVUbandiList, Serology, "803265", "آزمايش 50 CH", false, 0.24, 0.68);
            RVU tmpRVU921 = new RVU(RVUbandiList, Serology, "803270", "آزمايش 50 CH به روش هموليزين (RBC حساس\u200Cشده گوسفند) ", false, 0.23, 0.65);
            RVU tmpRVU922 = new RVU(RVUbandiList, Serology, "803275", "آزمايش سنجش IgD به روش RID\u200C ", false, 0.27, 0.76);
            RVU tmpRVU923 = new RVU(RVUbandiList, Serology, "803276", "آزمايش سنجشIgG به روش RID\u200C ", false, 0.27, 0.76);
            RVU tmpRVU924 = new RVU(RVUbandiList, Serology, "803277", "آزمايش سنجش IgA به روش RID\u200C ", false, 0.27, 0.76);
            RVU tmpRVU925 = new RVU(RVUbandiList, Serology, "803278", "آزمايش سنجش IgM به روش RID\u200C ", false, 0.27, 0.76);
            RVU tmpRVU926 = new RVU(RVUbandiList, Serology, "803280", "آزمايش سنجش IgD به روش الایزا\u200C ", false, 0.46, 1.3);
            RVU tmpRVU927 = new RVU(RVUbandiList, Serology, "803281", "آزمايش سنجشIgG به روش الایزا\u200C؛ هر کدام ", false, 0.46, 1.3);
            RVU tmpRVU928 = new RVU(RVUbandiList, Serology, "803282", "آزمايش سنجشIgA به روش الایزا\u200C ", false, 0.46, 1.3);
            RVU tmpRVU929 = new RVU(RVUbandiList, Serology, "803283", "آزمايش سنجش IgM به روش الایزا\u200C ", false, 0.46, 1.3);
            // The mark after C3 here, and after C4 to C9 in the next five descriptions, is an en
            // dash (U+2013), not an ASCII hyphen. A text search typed with a hyphen will not find
            // these entries.
            RVU tmpRVU930 = new RVU(RVUbandiList, Serology, "803284", "اندازه\u200Cگيري کمّي C3– ترانسفرين به روش RID و EIA ", false, 0.45, 0.85);
            RVU tmpRVU931 = new RVU(RVUbandiList, Serology, "803285", " اندازه\u200Cگيري کمّي C4– ترانسفرين به روش RID و EIA ", false, 0.45, 0.85);
            RVU tmpRVU932 = new RVU(RVUbandiList, Serology, "803286", " اندازه\u200Cگيري کمّي C6– ترانسفرين به روش RID و EIA ", false, 0.45, 0.85);
            RVU tmpRVU933 = new RVU(RVUbandiList, Serology, "803287", " اندازه\u200Cگيري کمّي C7– ترانسفرين به روش RID و EIA ", false, 0.45, 0.85);
            RVU tmpRVU934 = new RVU(RVUbandiList, Serology, "803288", " اندازه\u200Cگيري کمّي C8– ترانسفرين به روش RID و EIA ", false, 0.45, 0.85);
            RVU tmpRVU935 = new RVU(RVUbandiList, Serology, "803289", " اندازه\u200Cگيري کمّي C9– ترانسفرين به روش RID و EIA ", false, 0.45, 0.85);
            RVU tmpRVU936 = new RVU(RVUbandiList, Serology, "803290", " اندازه\u200Cگيري کمّي Clq ", false, 0.23, 0.85);
            RVU tmpRVU937 = new RVU(RVUbandiList, Serology, "803295", "اندازه گيري کمّي آلفا-1-آنتي تريپسين ", false, 0.26, 0.73);
            RVU tmpRVU938 = new RVU(RVUbandiList, Serology, "803300", " اندازه\u200Cگيري کمّي ساب کلاس هاي ايمونوگلوبولين مانند IgG1 ", false, 0.47, 1.33);
            RVU tmpRVU939 = new RVU(RVUbandiList, Serology, "803301", " اندازه\u200Cگيري کمّي ساب کلاس هاي ايمونوگلوبولين IgG2 ", false, 0.47, 1.33);
            RVU tmpRVU940 = new RVU(RVUbandiList, Serology, "803302", " اندازه\u200Cگيري کمّي ساب کلاس هاي ايمونوگلوبولين IgG3 ", false, 0.47, 1.33);
            RVU tmpRVU941 = new RVU(RVUbandiList, Serology, "803303", " اندازه\u200Cگيري کمّي ساب کلاس هاي ايمونوگلوبولين IgG4 ", false, 0.47, 1.33);
            RVU tmpRVU942 = new RVU(RVUbandiList, Serology, "803305", "ژل ديفيوژن كيفي (روش اشترلوني) براي هر آنتي\u200Cبادي يا آنتي\u200Cژن ", false, 0.19, 0.73);
            RVU tmpRVU943 = new RVU(RVUbandiList, Serology, "803310", " آزمايشMIF (فاكتور مهاركننده مهاجرت) ", false, 0.44, 1.24);
            RVU tmpRVU944 = new RVU(RVUbandiList, Serology, "803315", "آزمايش کيفي كرايوگلوبولين ", false, 0.02, 0.07);
            RVU tmpRVU945 = new RVU(RVUbandiList, Serology, "803320", " اندازه\u200Cگيري کمّي كرايوفيبرينوژن ", false, 0.09, 0.25);
            // From 803325 the flag turns true for most of the rest of the block. The calls that
            // still pass false, such as 803335, 803455, 803470, 803505, 803650 and 803682, sit
            // among true ones, so the flag has to be read per call.
            RVU tmpRVU946 = new RVU(RVUbandiList, Serology, "803325", " اندازه\u200Cگيري کمّي High Sensitive CRP ", true, 0.36, 0.95);
            RVU tmpRVU947 = new RVU(RVUbandiList, Serology, "803330", " اندازه\u200Cگيري کمّي C1 Inhibitor ", true, 0.39, 1.04);
            RVU tmpRVU948 = new RVU(RVUbandiList, Serology, "803331", "آزمایش C1 inhibitor functional ", true, 0.63, 1.67);
            RVU tmpRVU949 = new RVU(RVUbandiList, Serology, "803335", " اندازه\u200Cگيري کمّي Anti-MPO", false, 0.34, 0.9);
            RVU tmpRVU950 = new RVU(RVUbandiList, Serology, "803340", " اندازه\u200Cگيري کمّي (PAPP-A) Pregnancy Associated Plasma protein –A ", true, 0.43, 1.14);
            RVU tmpRVU951 = new RVU(RVUbandiList, Serology, "803345", "آزمايش تعيين آنتي بادي Anti-Smith ", true, 0.34, 0.89);
            RVU tmpRVU952 = new RVU(RVUbandiList, Serology, "803350", "آزمايش تعيين آنتي بادي Liver-Kidney-Microsomal (LKM Ab) ", true, 0.47, 1.24);
            RVU tmpRVU953 = new RVU(RVUbandiList, Serology, "803355", "آزمايش تعيين آنتي بادي Anti-Parietal ", true, 0.22, 0.57);
            RVU tmpRVU954 = new RVU(RVUbandiList, Serology, "803360", "آزمايش تعيين آنتي بادي (GBM Ab) Anti-Glomerular Basement Membrane ", true, 0.22, 0.57);
            RVU tmpRVU955 = new RVU(RVUbandiList, Serology, "803365", "آزمايش تعيين آنتي پمفيگوس (Pemphigus Ab) ", true, 0.36, 0.95);
            RVU tmpRVU956 = new RVU(RVUbandiList, Serology, "803366", "آنتی بادی Desmoglein Ab I&III به روش الایزا\u200C ", true, 0.4, 1.1);
            RVU tmpRVU957 = new RVU(RVUbandiList, Serology, "803367", "آنتی بادی Desmoglein Ab I به روش الایزا\u200C ", true, 0.4, 1.35);
            RVU tmpRVU958 = new RVU(RVUbandiList, Serology, "803368", "آنتی بادی Desmoglein Ab III به روش الایزا\u200C ", true, 0.4, 1.35);
            RVU tmpRVU959 = new RVU(RVUbandiList, Serology, "803370", "آزمايش تعيين آنتي بادي Anti-Endomesial (IgA) ", true, 0.37, 0.99);
            RVU tmpRVU960 = new RVU(RVUbandiList, Serology, "803371", "آزمايش تعيين آنتي بادي Anti-Endomesial (IgG) ", true, 0.37, 0.99);
            RVU tmpRVU961 = new RVU(RVUbandiList, Serology, "803372", "آزمايش تعيين آنتي بادي Anti-Endomesial (IgM) ", true, 0.37, 0.99);
            RVU tmpRVU962 = new RVU(RVUbandiList, Serology, "803375", "آزمايش تعيين آنتي بادي Anti-Gliadin (IgA) ", true, 0.37, 0.99);
            RVU tmpRVU963 = new RVU(RVUbandiList, Serology, "803376", "آزمايش تعيين آنتي بادي Anti-Gliadin (IgG) ", true, 0.37, 0.99);
            RVU tmpRVU964 = new RVU(RVUbandiList, Serology, "803377", "آزمايش تعيين آنتي بادي Anti-Gliadin (IgM) ", true, 0.37, 0.99);
            RVU tmpRVU965 = new RVU(RVUbandiList, Serology, "803380", "آزمايش (DNPH) Dinitrophenylhydrazine ", true, 0.08, 0.21);
            RVU tmpRVU966 = new RVU(RVUbandiList, Serology, "803385", "آزمايش آلرژن تنفسي با 20 نوع آلرژن ", true, 2.53, 6.66);
            // The bare integers 4 and 13 convert to 4.0 and 13.0. The same pair appears on 803684
            // below, with another integer pair, 4 and 14, on 803682 between them.
            RVU tmpRVU967 = new RVU(RVUbandiList, Serology, "803392", "آزمايش 1 و 3 بتاگلوكان (1,3-Beta-D-Glucan) ", true, 4, 13);
            RVU tmpRVU968 = new RVU(RVUbandiList, Serology, "803395", "آزمايش تعيين آنتي بادي Anti-SCL-70 ", true, 0.47, 1.23);
            RVU tmpRVU969 = new RVU(RVUbandiList, Serology, "803400", "آزمايش تعيين آنتي بادي Anti-SSA-RO ", true, 0.47, 1.23);
            RVU tmpRVU970 = new RVU(RVUbandiList, Serology, "803405", "آزمايش تعيين آنتي بادي Anti-SSA-LA ", true, 0.47, 1.23);
            RVU tmpRVU971 = new RVU(RVUbandiList, Serology, "803410", "آزمايش تعيين آنتي بادي Anti-Sm/RNP وanti-Smith ", true, 0.47, 1.23);
            RVU tmpRVU972 = new RVU(RVUbandiList, Serology, "803415", "آزمايش تعيين آنتي بادي Anti-Jo1 ", true, 0.47, 1.23);
            RVU tmpRVU973 = new RVU(RVUbandiList, Serology, "803420", "آزمايش Antibodies to Extractable Nuclear Antigens) ENA profile) ", true, 0.47, 1.23);
            RVU tmpRVU974 = new RVU(RVUbandiList, Serology, "803425", "اندازه\u200Cگيري کمّي آنتي بادي (Anti-Cyclic Citrullinated Peptide (CCP ", true, 0.72, 1.9);
            RVU tmpRVU975 = new RVU(RVUbandiList, Serology, "803426", "آنتی بادی Anti MCV (anti-mutated citrullinated vimentin) ", true, 0.71, 1.1);
            RVU tmpRVU976 = new RVU(RVUbandiList, Serology, "803430", " آنتي بادي(IgA) Anti Beta-2-Glycoprotein 1 ", true, 0.36, 0.95);
            RVU tmpRVU977 = new RVU(RVUbandiList, Serology, "803431", " آنتي بادي(IgG) Anti Beta-2-Glycoprotein 1 ", true, 0.36, 0.95);
            RVU tmpRVU978 = new RVU(RVUbandiList, Serology, "803432", " آنتي بادي(IgM) Anti Beta-2-Glycoprotein 1 ", true, 0.36, 0.95);
            RVU tmpRVU979 = new RVU(RVUbandiList, Serology, "803435", " آنتي بادي Anti-Centromere ", true, 0.36, 0.95);
            RVU tmpRVU980 = new RVU(RVUbandiList, Serology, "803440", "اندازه گيري کمّي Osteocalcin ", true, 0.72, 1.9);
            RVU tmpRVU981 = new RVU(RVUbandiList, Serology, "803445", "آزمايش ASCA (Anti-Saccharomyces Cerevisiae Antibodies) ", true, 0.22, 0.57);
            RVU tmpRVU982 = new RVU(RVUbandiList, Serology, "803450", " اندازه\u200Cگيري کمّي CTX (Carboxy Terminal Telopeptide) ", true, 0.72, 1.9);
            RVU tmpRVU983 = new RVU(RVUbandiList, Serology, "803455", "آنتي بادي Anti-Proteinase 3 يا (c-ANCA (Antineutrophil Cytoplasmic Antibodies ", false, 0.34, 0.9);
            RVU tmpRVU984 = new RVU(RVUbandiList, Serology, "803460", " اندازه\u200Cگيري کمّي Anti Interferon B ", true, 1.81, 4.76);
            // HCV genotyping passes false with 4.5 and 18, while the calls on either side pass
            // true. That second value, 18, is the largest in the group-201 block, just above the
            // 13 passed by several calls.
            RVU tmpRVU985 = new RVU(RVUbandiList, Serology, "803470", "HCV Genotyping ", false, 4.5, 18);
            RVU tmpRVU986 = new RVU(RVUbandiList, Serology, "803475", "HPV Genotyping 16, 18 ", true, 4.34, 11.43);
            RVU tmpRVU987 = new RVU(RVUbandiList, Serology, "803491", "آزمايش تعيين آنتي بادي Anti-Listeria (IgG) به روش الايزا ", true, 0.3, 1);
            RVU tmpRVU988 = new RVU(RVUbandiList, Serology, "803492", "آزمايش تعيين آنتي بادي Anti-Listeria (IgM) به روش الايزا ", true, 0.3, 1);
            RVU tmpRVU989 = new RVU(RVUbandiList, Serology, "803493", "آزمايش تعيين آنتي بادي IgG) Anti-Leptospira) به روش الايزا ", true, 0.6, 1.5);
            RVU tmpRVU990 = new RVU(RVUbandiList, Serology, "803494", "آزمايش تعيين آنتي بادي IgM) Anti-Leptospira) به روش الايزا ", true, 0.6, 1.5);
            RVU tmpRVU991 = new RVU(RVUbandiList, Serology, "803495", "آنتي بادي (Anti-Brucella (IgA ", true, 0.35, 0.93);
            RVU tmpRVU992 = new RVU(RVUbandiList, Serology, "803496", "آنتي بادي (Anti-Brucella (IgG ", true, 0.35, 0.93);
            RVU tmpRVU993 = new RVU(RVUbandiList, Serology, "803497", "آنتي بادي (Anti-Brucella (IgM ", true, 0.35, 0.93);
            RVU tmpRVU994 = new RVU(RVUbandiList, Serology, "803500", "(Anti-HAV (IgM ", true, 0.63, 1.65);
            RVU tmpRVU995 = new RVU(RVUbandiList, Serology, "803505", " اندازه\u200Cگيري کمّي Anti- dsDNA ", false, 0.35, 0.91);
            RVU tmpRVU996 = new RVU(RVUbandiList, Serology, "803510", " اندازه\u200Cگيري کمّي (Anti Mullerian Ab (Each Class ", true, 2.2, 5.8);
            RVU tmpRVU997 = new RVU(RVUbandiList, Serology, "803515", "آنتي بادي (Anti-Pneumonia (Each Class ", true, 0.63, 1.66);
            RVU tmpRVU998 = new RVU(RVUbandiList, Serology, "803520", "آنتي بادي (Anti-Diphtheria (Each Class ", true, 0.38, 0.99);
            RVU tmpRVU999 = new RVU(RVUbandiList, Serology, "803525", "آنتي بادي (Anti-GM1, Anti-Ganglioside (Each Class ", true, 1.13, 2.98);
            RVU tmpRVU1000 = new RVU(RVUbandiList, Serology, "803530", "آنتي بادي (Anti-Acetylcholine Receptor (Each Class ", true, 2.51, 6.63);
            RVU tmpRVU1001 = new RVU(RVUbandiList, Serology, "803531", "آنتی بادی Anti MuSK (Muscle-Specific Kinase) ", true, 0.4, 4.5);
            RVU tmpRVU1002 = new RVU(RVUbandiList, Serology, "803532", "آنتی بادی Acetyl coline receptor Ab ", true, 0.3, 1.5);
            RVU tmpRVU1003 = new RVU(RVUbandiList, Serology, "803535", " اندازه\u200Cگيري کمّي Inhibin A ", true, 1.89, 4.97);
            RVU tmpRVU1004 = new RVU(RVUbandiList, Serology, "803540", " اندازه\u200Cگيري کمّي Leptin ", true, 1.89, 4.97);
            RVU tmpRVU1005 = new RVU(RVUbandiList, Serology, "803545", "آنتي بادي (Anti-Tetanus (Each Class ", true, 0.38, 0.99);
            RVU tmpRVU1006 = new RVU(RVUbandiList, Serology, "803550", "آنتي بادي (IgG) Anti Lyme ", true, 0.59, 1.56);
            RVU tmpRVU1007 = new RVU(RVUbandiList, Serology, "803551", "آنتي بادي (IgM) Anti Lyme ", true, 0.59, 1.56);
            RVU tmpRVU1008 = new RVU(RVUbandiList, Serology, "803555", "اندازه\u200Cگيري کمّي NGAL (Neutrophil gelatinase associated lipocalin) ", true, 0.25, 3.1);
            RVU tmpRVU1009 = new RVU(RVUbandiList, Serology, "803560", "تجسس آنتي ژن H pylori در مدفوع ", true, 0.55, 1.45);
            RVU tmpRVU1010 = new RVU(RVUbandiList, Serology, "803565", "اندازه گيري کمّي Interleukins؛ هر كدام ", true, 0.31, 0.83);
            RVU tmpRVU1011 = new RVU(RVUbandiList, Serology, "803570", "\u200DP16 ", true, 0.79, 2.07);
            RVU tmpRVU1012 = new RVU(RVUbandiList, Serology, "803575", "CISH (مانند داك و FDA با تكنيك قابل قبول) ", true, 7.86, 20.72);
            RVU tmpRVU1013 = new RVU(RVUbandiList, Serology, "803580", "HPV Genotyping حداقل 6 ژنوتيپ ", true, 4.72, 12.43);
            RVU tmpRVU1014 = new RVU(RVUbandiList, Serology, "803585", "آزمايش IgG) MAR )(Mixed antiglobulin reaction test) ", true, 0.58, 1.52);
            RVU tmpRVU1015 = new RVU(RVUbandiList, Serology, "803590", "آزمايش MAR (IgA) (Mixed antiglobulin reaction test) ", true, 0.58, 1.52);
            RVU tmpRVU1016 = new RVU(RVUbandiList, Serology, "803595", "آزمايش MAR (IgM) (Mixed antiglobulin reaction test) ", true, 0.58, 1.52);
            RVU tmpRVU1017 = new RVU(RVUbandiList, Serology, "803610", "آزمايش (Sperm Washing (Swim Down Method ", true, 0.98, 2.59);
            RVU tmpRVU1018 = new RVU(RVUbandiList, Serology, "803615", "آزمايش (Sperm Washing (Swim Up Method ", true, 0.79, 2.07);
            RVU tmpRVU1019 = new RVU(RVUbandiList, Serology, "803620", "آزمايش تعيين آنتي بادي (Anti-Borrelia (IgG ", true, 0.81, 2.14);
            RVU tmpRVU1020 = new RVU(RVUbandiList, Serology, "803621", "آزمايش تعيين آنتي بادي (Anti-Borrelia (IgM ", true, 0.81, 2.14);
            RVU tmpRVU1021 = new RVU(RVUbandiList, Serology, "803625", " آنتي بادي (Transglutamiase (IgA Anti-Tissue ", true, 0.43, 1.13);
            RVU tmpRVU1022 = new RVU(RVUbandiList, Serology, "803626", " آنتي بادي (Transglutamiase (IgG Anti-Tissue ", true, 0.43, 1.13);
            RVU tmpRVU1023 = new RVU(RVUbandiList, Serology, "803630", "آنتي بادي Anti-TPO (Anti-Thyroid peroxidase) ", true, 0.51, 1.34);
            RVU tmpRVU1024 = new RVU(RVUbandiList, Serology, "803635", "تجسس آنتي ژن C. difficile در مدفوع ", true, 1.22, 3.22);
            RVU tmpRVU1025 = new RVU(RVUbandiList, Serology, "803640", "اندازه گيري کمّيCalprotectin ", true, 2.04, 5.37);
            RVU tmpRVU1026 = new RVU(RVUbandiList, Serology, "803645", "تجسس Clostridum difficile toxin A&B ", true, 1.63, 4.29);
            RVU tmpRVU1027 = new RVU(RVUbandiList, Serology, "803650", "CMV Ag به روش IF ", false, 1.14, 3);
            RVU tmpRVU1028 = new RVU(RVUbandiList, Serology, "803655", " اندازه\u200Cگيري کمّي Human Epididymis Protein 4, HE4 ", true, 0.6, 4.9);
            RVU tmpRVU1029 = new RVU(RVUbandiList, Serology, "803660", "اندازه گيري کمّي NT-PRO-BNP (N-terminal of the prohormone brain natriuretic peptide ) ", true, 2.85, 7.51);
            RVU tmpRVU1030 = new RVU(RVUbandiList, Serology, "803665", " تجسس (Nuclear matrix protein 22 (NMP22 ", true, 1.39, 3.65);
            RVU tmpRVU1031 = new RVU(RVUbandiList, Serology, "803670", "اندازه گيري Pro-calcitonin ", true, 1.83, 4.83);
            RVU tmpRVU1032 = new RVU(RVUbandiList, Serology, "803675", "آنتي بادي (Anti-Scl 70 (Topoisomerase 1 ", true, 0.71, 1.87);
            RVU tmpRVU1033 = new RVU(RVUbandiList, Serology, "803680", "آزمايش Xylocaine ", true, 0.15, 0.41);
            // 803682 passes false with 4 and 14, between true calls. Its neighbour 803684 passes
            // the same first value with 13, so near-identical pairs still need their own literals.
            RVU tmpRVU1034 = new RVU(RVUbandiList, Serology, "803682", " اندازه\u200Cگيري کمّي اينترفرون گاما ", false, 4, 14);
            RVU tmpRVU1035 = new RVU(RVUbandiList, Serology, "803684", " اندازه\u200Cگيري کمّي گالاكتومانان ", true, 4, 13);
            RVU tmpRVU1036 = new RVU(RVUbandiList, Serology, "803686", "تست آلرژن 30 پانلي ", true, 3, 13);
            RVU tmpRVU1037 = new RVU(RVUbandiList, Serology, "803696", "آزمايش آدامز شامل آنتي ژن يا آنتي بادي ", true, 1, 5);
            RVU tmpRVU1038 = new RVU(RVUbandiList, Serology, "803698", "تجسس کريپتوکوکوس نئوفورمنس به روش لاتکس ", true, 3, 9);
            RVU tmpRVU1039 = new RVU(RVUbandiList, Serology, "803699", "آنتی بادی Anti Insulin ", true, 0.2, 0.55);
            RVU tmpRVU1040 = new RVU(RVUbandiList, Serology, "803700", "آنتی بادی فاکتور داخلی Anti Intrinsic factor ", true, 0.2, 0.6);
            RVU tmpRVU1041 = new RVU(RVUbandiList, Serology, "803701", "آنتی بادی Anti GAD ", true, 0.4, 1.4);
            RVU tmpRVU1042 = new RVU(RVUbandiList, Serology, "803702", "آنتی بادی Anti TSH receptor ", true, 0.4, 1.4);
            RVU tmpRVU1043 = new RVU(RVUbandiList, Serology, "803703", "آنتی بادی Aquaporin 4 ", true, 0.4, 2.5);
            RVU tmpRVU1044 = new RVU(RVUbandiList, Serology, "803704", "آنتی بادی (IgG) Aspergillus fumigatus Ab ", true, 0.2, 0.7);
            RVU tmpRVU1045 = new RVU(RVUbandiList, Serology, "803705", "آنتی بادی (IgM) Aspergillus fumigatus Ab ", true, 0.2, 0.7);
            RVU tmpRVU1046 = new RVU(RVUbandiList, Serology, "803706", "آنتی بادی Anti neuronal ", true, 2.5, 6);
            RVU tmpRVU1047 = new RVU(RVUbandiList, Serology, "803707", "آنتی بادی S-100 ", true, 0.4, 2.1);
            RVU tmpRVU1048 = new RVU(RVUbandiList, Serology, "803708", "آنتی بادی Islet cell Ab ", true, 0.4, 2.1);
            RVU tmpRVU1049 = new RVU(RVUbandiList, Serology, "803709", "Gangliozide Ab panel ", true, 0.4, 2.8);
            RVU tmpRVU1050 = new RVU(RVUbandiList, Serology, "803710", "Myositis Ab panel ", true, 0.4, 4.8);
            RVU tmpRVU1051 = new RVU(RVUbandiList, Serology, "803711", "اندازه گیری کمّی TNF-A ", true, 0.3, 1.9);
            RVU tmpRVU1052 = new RVU(RVUbandiList, Serology, "803712", "اندازه گیری کمّیTGF-1 ((Tumor growth factor ", true, 0.4, 1.8);
            RVU tmpRVU1053 = new RVU(RVUbandiList, Serology, "803713", "آنتی بادی Anti histon ", true, 0.2, 0.6);
            RVU tmpRVU1054 = new RVU(RVUbandiList, Serology, "803714", "آنتی بادی Anti-NMDA receptor ", true, 0.6, 2.4);
            RVU tmpRVU1055 = new RVU(RVUbandiList, Serology, "803715", "Antibodies against neuronal antigen (12آنتی ژن ) ", true, 1, 6.2);
            RVU tmpRVU1056 = new RVU(RVUbandiList, Serology, "803716", "اندازه گیری کمّی MBL (Mannose-Binding Lectin) به روش ایمونواسی ", true, 0.3, 2.9);
            RVU tmpRVU1057 = new RVU(RVUbandiList, Serology, "803717", "آنتی بادی Anti C1q ", true, 0.4, 1.6);
            // This closing call of the group-201 block describes tests not otherwise listed in
            // that group. It passes true with 0.24 and 0.68, the same doubles as the 803135 and
            // 803136 calls, but nothing links it to them.
            RVU tmpRVU1058 = new RVU(RVUbandiList, Serology, "803720", "سایر آزمایش های سرولوژی و ایمونولوژی که در فهرست خدمات مشخص نشده اند", true, 0.24, 0.68);

            //میکروب شناسی
            int Microbiology = 171;
            // Block for group 171: 56 calls with codes 804000 to 804206. The early calls pass
            // false. From 804140 on most pass true, the exceptions being 804165 and 804180, and
            // every call from 804181 to the end of the block passes true.
            RVU tmpRVU1059 = new RVU(RVUbandiList, Microbiology, "804000", "آزمايش كشت ادرار، كلني كانت و آنتي\u200Cبيوگرام، از نظر عوامل ميکروبي ", false, 0.19, 0.23);
            RVU tmpRVU1060 = new RVU(RVUbandiList, Microbiology, "804005", "آزمايش كشت مدفوع و آنتي\u200Cبيوگرام، از نظر عوامل ميکروبي ", false, 0.41, 0.48);
            RVU tmpRVU1061 = new RVU(RVUbandiList, Microbiology, "804010", "آزمايش كشت خون و آنتي\u200Cبيوگرام، هر نوبت ", false, 0.46, 0.61);
            RVU tmpRVU1062 = new RVU(RVUbandiList, Microbiology, "804015", "آزمايش كشت گلو از نظر عوامل باكتريايي ", false, 0.39, 0.5);
            RVU tmpRVU1063 = new RVU(RVUbandiList, Microbiology, "804020", "آزمايش كشت عامل سالك (ليشمانيا) ", false, 0.3, 0.65);
            RVU tmpRVU1064 = new RVU(RVUbandiList, Microbiology, "804030", "آزمايش كشت بي\u200Cهوازي (مانند مايع آسيت و مايع پلور) ", false, 0.42, 0.62);
            RVU tmpRVU1065 = new RVU(RVUbandiList, Microbiology, "804035", "آزمايش كشت ترشحات عمومي (مثل گوش، بيني، زخم) از نظر عوامل ميکروبي ", false, 0.2, 0.26);
            RVU tmpRVU1066 = new RVU(RVUbandiList, Microbiology, "804040", "آزمايش كشت ترشحات واژن از نظر عوامل ميکروبي ", false, 0.2, 0.26);
            RVU tmpRVU1067 = new RVU(RVUbandiList, Microbiology, "804045", "آزمايش تعيين گروه شيگلا ", false, 0.13, 0.35);
            RVU tmpRVU1068 = new RVU(RVUbandiList, Microbiology, "804050", "آزمايش کيفي اوره\u200Cآز روي بافت براي هليكوباكتر پيلوري ", false, 0.05, 0.09);
            RVU tmpRVU1069 = new RVU(RVUbandiList, Microbiology, "804060", "آزمايش تجسس ميکروسکوپي مستقيم و كشت هليكوباكتر ", false, 0.23, 0.46);
            RVU tmpRVU1070 = new RVU(RVUbandiList, Microbiology, "804065", "آزمايش كشت كلاميديا ", false, 0.25, 0.46);
            RVU tmpRVU1071 = new RVU(RVUbandiList, Microbiology, "804070", "آزمايش كشت مايكوپلاسما و یا اوراپلاسما", false, 0.36, 0.95);
            RVU tmpRVU1072 = new RVU(RVUbandiList, Microbiology, "804075", "آزمايش تجسس ميکروسکوپي BK (باسيل کخ) به روش اسيد فست ", false, 1.06, 1.16);
            // This call passes 3.48 then 2.9, while the next one passes 1.02 then 3.86. Both are
            // legal here, because the two doubles carry no required relation and each call keeps
            // its own pair.
            RVU tmpRVU1073 = new RVU(RVUbandiList, Microbiology, "804080", "آزمايش كـشت و آنتـي\u200Cبيـوگرام ميكروب سـل (حـداقل با اسـتفاده از 3 نـوع آنتي بيوتيك) ", false, 3.48, 2.9);
            RVU tmpRVU1074 = new RVU(RVUbandiList, Microbiology, "804085", "آزمايش آنتـي بيـوگرام ميكروب سـل ", false, 1.02, 3.86);
            RVU tmpRVU1075 = new RVU(RVUbandiList, Microbiology, "804090", "آزمايش تجسس ميکروسکوپي مستقيم براي عوامل قارچي ", false, 0.1, 0.14);
            RVU tmpRVU1076 = new RVU(RVUbandiList, Microbiology, "804095", "آزمايش كشت اختصاصي از نظر عوامل قارچي ", false, 0.31, 0.46);
            // Both doubles are 0.12 here, and the next call passes 0.1 and 0.08. Equal values and
            // a smaller second value are both accepted as written.
            RVU tmpRVU1077 = new RVU(RVUbandiList, Microbiology, "804100", "آزمايش مدفوع براي تجسس ميکروسکوپي انگل (با روشهاي مستقيم و تغليظي) هر نوبت ", false, 0.12, 0.12);
            RVU tmpRVU1078 = new RVU(RVUbandiList, Microbiology, "804105", "آزمايش تجسس خون مخفي در مدفوع هر نوبت ", false, 0.1, 0.08);
            RVU tmpRVU1079 = new RVU(RVUbandiList, Microbiology, "804110", "آزمايش نوار چسب اسكاچ ", false, 0.05, 0.11);
            RVU tmpRVU1080 = new RVU(RVUbandiList, Microbiology, "804115", "تجسس ميکروسکوپي جهت تجسس حشره گال ", false, 0.11, 0.17);
            RVU tmpRVU1081 = new RVU(RVUbandiList, Microbiology, "804120", " اندازه\u200Cگيري کمّي چربي تام مدفوع (24 تا 48 ساعته) ", false, 0.25, 0.57);
            RVU tmpRVU1082 = new RVU(RVUbandiList, Microbiology, "804125", "تشخيص عوامل ويروسي با استفاده از كشت سلولي ", false, 1.55, 8.64);
            RVU tmpRVU1083 = new RVU(RVUbandiList, Microbiology, "804140", "آزمايش افتراقي BK ", true, 0.43, 1.14);
            RVU tmpRVU1084 = new RVU(RVUbandiList, Microbiology, "804145", "كشت آميب ", true, 0.11, 0.28);
            RVU tmpRVU1085 = new RVU(RVUbandiList, Microbiology, "804150", "كشت ترشح گلو از نظر ديفتري ", true, 0.18, 0.47);
            RVU tmpRVU1086 = new RVU(RVUbandiList, Microbiology, "804155", "كشت ليستريا ", true, 0.14, 0.36);
            RVU tmpRVU1087 = new RVU(RVUbandiList, Microbiology, "804160", "كشت بروسلا روي محيط كاستانيدا ", true, 0.18, 0.47);
            RVU tmpRVU1088 = new RVU(RVUbandiList, Microbiology, "804165", "آزمايش اوره تنفسي (UBT (Urea Breath Test با استفاده از کربن13 يا 14 ", false, 1.8, 4.8);
            RVU tmpRVU1089 = new RVU(RVUbandiList, Microbiology, "804170", "آزمايش E- Test براي هر آنتي بيوتيك ", true, 0.72, 1.9);
            RVU tmpRVU1090 = new RVU(RVUbandiList, Microbiology, "804175", "تشخيص عوامل بيماري\u200Cزا با تکنيک فلورسنت ", true, 0.41, 1.08);
            RVU tmpRVU1091 = new RVU(RVUbandiList, Microbiology, "804180", "تجسس ميکروسکوپي مستقيم براي جسم ليشمن (Leishman Body) ", false, 0.11, 0.3);
            RVU tmpRVU1092 = new RVU(RVUbandiList, Microbiology, "804181", "نمونه گیری و جداسازی میکروارگانیسم هوازی از خون (روش غیر دستگاهی)", true, 0.3, 0.8);
            RVU tmpRVU1093 = new RVU(RVUbandiList, Microbiology, "804182", "نمونه گیری و جداسازی میکروارگانیسم هوازی از خون(روش دستگاهی)", true, 1, 2.1);
            RVU tmpRVU1094 = new RVU(RVUbandiList, Microbiology, "804183", "نمونه گیری و جداسازی میکروارگانیسم هوازی در کشت زخم(حداقل چهار محیط)", true, 0.25, 0.55);
            RVU tmpRVU1095 = new RVU(RVUbandiList, Microbiology, "804184", "نمونه گیری و جداسازی میکروارگانیسم هوازی در کشت نمونه ادرار ", true, 0.15, 0.35);
            RVU tmpRVU1096 = new RVU(RVUbandiList, Microbiology, "804185", "نمونه گیری و جداسازی میکروارگانیسم هوازی در کشت نمونه مدفوع", true, 0.2, 0.5);
            RVU tmpRVU1097 = new RVU(RVUbandiList, Microbiology, "804186", "نمونه گیری و جداسازی میکروارگانیسم هوازی در کشت نمونه تنفسی", true, 0.2, 0.5);
            RVU tmpRVU1098 = new RVU(RVUbandiList, Microbiology, "804187", "نمونه گیری و جداسازی میکروارگانیسم هوازی مایعات استریل بدن ", true, 0.3, 0.7);
            RVU tmpRVU1099 = new RVU(RVUbandiList, Microbiology, "804188", "نمونه گیری و جداسازی میکروارگانیسم هوازی سایر نمونه های بالینی", true, 0.2, 0.5);
            RVU tmpRVU1100 = new RVU(RVUbandiList, Microbiology, "804189", "نمونه گیری و جداسازی میکروارگانیسم بی هوازی در نمونه های بالینی", true, 0.7, 1.6);
            RVU tmpRVU1101 = new RVU(RVUbandiList, Microbiology, "804190", "تشخیص فنوتیپیک باکتری های هوازی گرم منفی با رشد سریع(روش Traditional) ", true, 0.5, 1.1);
            RVU tmpRVU1102 = new RVU(RVUbandiList, Microbiology, "804191", "تشخیص فنوتیپیک باکتری های هوازی گرم منفی با رشد سریع(به روشهایی نظیر Microwell strip)", true, 0.7, 1.6);
            RVU tmpRVU1103 = new RVU(RVUbandiList, Microbiology, "804192", "تشخیص فنوتیپیک باکتری های هوازی گرم منفی پرنیاز(بروسلا، هموفیلوس، نایسریا و سایر) ", true, 0.7, 1.6);
            RVU tmpRVU1104 = new RVU(RVUbandiList, Microbiology, "804193", "تشخیص فنوتیپیک باکتری های هوازی گرم مثبت ", true, 0.4, 0.8);
            RVU tmpRVU1105 = new RVU(RVUbandiList, Microbiology, "804194", "رنگ آمیزی گرم برای هرنمونه و یا کلنی ایزوله شده", true, 0.1, 0.25);
            RVU tmpRVU1106 = new RVU(RVUbandiList, Microbiology, "804195", "تعیین مقاومت میکروبی(هردیسک) ", true, 0.04, 0.08);
            RVU tmpRVU1107 = new RVU(RVUbandiList, Microbiology, "804196", "تشخیص فنوتیپیک ESBL ", true, 0.2, 0.6);
            RVU tmpRVU1108 = new RVU(RVUbandiList, Microbiology, "804197", "تشخیص فنوتیپیک کارباپنماز", true, 0.3, 0.8);
            RVU tmpRVU1109 = new RVU(RVUbandiList, Microbiology, "804198", "تشخیص فنوتیپیک Amp C ", true, 0.3, 0.7);
            // The five calls from 804201 to 804206 all pass true, 1 and 3.5. 804205 is not used
            // between 804204 and 804206, so a new code can still fit inside this range in order.
            RVU tmpRVU1110 = new RVU(RVUbandiList, Microbiology, "804201", "تشخیص مولکولی MRSA ", true, 1, 3.5);
            RVU tmpRVU1111 = new RVU(RVUbandiList, Microbiology, "804202", "تشخیص مولکولی VRE ", true, 1, 3.5);
            RVU tmpRVU1112 = new RVU(RVUbandiList, Microbiology, "804203", "تشخیص مولکولی کارباپنماز ", true, 1, 3.5);
            RVU tmpRVU1113 = new RVU(RVUbandiList, Microbiology, "804204", "تشخیص مولکولی ESBL ", true, 1, 3.5);
            RVU tmpRVU1114 = new RVU(RVUbandiList, Microbiology, "804206", "تشخیص مولکولی Amp C ", true, 1, 3.5);

            //مایعات بدن
            int MayeatBadan = 176;
            // Block for group 176: 8 calls with codes 804400 to 804435, and only the last two pass
            // true. Its locals, 1115 to 1122, are the highest numbers in the method, although the
            // block sits in the middle of the call order.
            RVU tmpRVU1115 = new RVU(RVUbandiList, MayeatBadan, "804400", "آزمايش كامل مايع مني (Semen Analysis) شامل ارزیابی حجم، شمارش، حرکت و مورفولوژی اسپرم بطور کامل به روش دستی ", false, 0.3, 0.25);
            RVU tmpRVU1116 = new RVU(RVUbandiList, MayeatBadan, "804405", " آزمايش كامل مايع مني (Semen Analysis) شامل ارزیابی حجم، شمارش، حرکت و مورفولوژی اسپرم بطور کامل به روش دستی بطور کامل دستگاه خودکار ", false, 0.2, 0.9);
            RVU tmpRVU1117 = new RVU(RVUbandiList, MayeatBadan, "804410", "اندازه\u200Cگيري فروكتوز مايع مني ", false, 0.04, 0.13);
            RVU tmpRVU1118 = new RVU(RVUbandiList, MayeatBadan, "804415", "آزمايش بعد از مقاربت (PCT) ", false, 0.16, 0.23);
            RVU tmpRVU1119 = new RVU(RVUbandiList, MayeatBadan, "804420", "آزمايش روتين مايعات بدن: شامل گلوکز، پروتئين و تجسس ميکروسکوپي و شمارش سلولها در مایع مغزي نخاع، مايع مفاصل، مايع آسيت، مايع پلور و ساير مايعات بدن ", false, 0.27, 0.25);
            RVU tmpRVU1120 = new RVU(RVUbandiList, MayeatBadan, "804425", "آزمايش تجسس ميکروسکوپي مستقيم ترشحات و رنگ آميزي (مانند ترشحات گوش، بيني، واژينال و غيره) ", false, 0.08, 0.14);
            RVU tmpRVU1121 = new RVU(RVUbandiList, MayeatBadan, "804430", "آزمايش (Hypo Osmotic Swelling (HOS ", true, 0.75, 2.12);
            RVU tmpRVU1122 = new RVU(RVUbandiList, MayeatBadan, "804435", "آزمایش تشخیص پارگی کیسه آب جنین", true, 0.55, 5.55);

            //بیولوژی مولکولی
            int BiyoMolekuli = 174;
            // Block for group 174: 31 calls with codes 805000 to 805108. Its locals restart at
            // 423, after the 422 that ended the group-168 block. Only 805106 passes true.
            RVU tmpRVU423 = new RVU(RVUbandiList, BiyoMolekuli, "805000", "استخراج DNA ", false, 1.00, 4.00);
            RVU tmpRVU424 = new RVU(RVUbandiList, BiyoMolekuli, "805005", "استخراج RNA ", false, 1.00, 6.00);
            RVU tmpRVU425 = new RVU(RVUbandiList, BiyoMolekuli, "805010", "شناسايي کروموزوم حامل جهش از طريق PCR/RFLP يا بررسي حذف از طريق PCR يا بررسي تکرارهاي ژنومي(مثلا VNTR) يا تعيين جهش با روش PCR ", false, 1.00, 4.00);
            RVU tmpRVU426 = new RVU(RVUbandiList, BiyoMolekuli, "805015", "بررسي متيلاسيون به روش PCR ", false, 0.50, 1.50);
            RVU tmpRVU427 = new RVU(RVUbandiList, BiyoMolekuli, "805025", "دات بلات يا اسلات بلات ", false, 2.00, 8.00);
            RVU tmpRVU428 = new RVU(RVUbandiList, BiyoMolekuli, "805030", "بررسي ميکرودلسيون ها با ترکيبي از PCR و ساترن بلات يا MLPA ", false, 6.00, 19.00);
            RVU tmpRVU429 = new RVU(RVUbandiList, BiyoMolekuli, "805040", "بررسي تکرارهاي نوکلئوتيدي سه گانه ", false, 4.00, 13.00);
            RVU tmpRVU430 = new RVU(RVUbandiList, BiyoMolekuli, "805045", "بررسي تكرارهاي ژنومي ", false, 3.75, 10.62);
            RVU tmpRVU431 = new RVU(RVUbandiList, BiyoMolekuli, "805055", "تعيين جهش با روش PCR ", false, 0.91, 2.58);
            RVU tmpRVU432 = new RVU(RVUbandiList, BiyoMolekuli, "805057", "انجام PCR براي ژنتيک پزشکي ", false, 1.00, 2.50);
            RVU tmpRVU433 = new RVU(RVUbandiList, BiyoMolekuli, "805070", "تعيين توالي يک آمپلیکن (تعداد آمپلیکن ها بر اساس نوع بيماريها تعيين مي گردد)", false, 1.50, 5.50);
            RVU tmpRVU434 = new RVU(RVUbandiList, BiyoMolekuli, "805079", "استفاده از PCR کمي براي تعيين بار ساير عوامل بيماري زا ", false, 7.00, 25.00);
            RVU tmpRVU435 = new RVU(RVUbandiList, BiyoMolekuli, "805080", "استفاده از RT/PCR کمي براي تعيين بار ساير عوامل بيماري زا ", false, 8.00, 27.00);
            RVU tmpRVU436 = new RVU(RVUbandiList, BiyoMolekuli, "805081", "استفاده از RT/PCR کمي براي تعيين بار HIV ", false, 8.00, 27.00);
            RVU tmpRVU437 = new RVU(RVUbandiList, BiyoMolekuli, "805082", "استفاده از RT/PCR کمي براي تعيين بار ويروس هپاتيت C ", false, 8.00, 27.00);
            RVU tmpRVU438 = new RVU(RVUbandiList, BiyoMolekuli, "805083", "استفاده از PCR کمي براي تعيين بار CMV ", false, 7.00, 25.00);
            RVU tmpRVU439 = new RVU(RVUbandiList, BiyoMolekuli, "805084", "استفاده از PCR کمي براي تعيين بار ويروس هپاتيت B ", false, 7.00, 25.00);
            RVU tmpRVU440 = new RVU(RVUbandiList, BiyoMolekuli, "805086", "RT/PCR کمي براي ژنتيک پزشکي ", false, 8.00, 27.00);
            RVU tmpRVU441 = new RVU(RVUbandiList, BiyoMolekuli, "805090", "PCR کيفي براي CMV ", false, 1.00, 3.50);
            RVU tmpRVU442 = new RVU(RVUbandiList, BiyoMolekuli, "805092", "PCR کيفي براي MTB ", false, 1.00, 3.50);
            RVU tmpRVU443 = new RVU(RVUbandiList, BiyoMolekuli, "805094", "PCR کيفي براي HBV ", false, 1.00, 3.50);
            RVU tmpRVU444 = new RVU(RVUbandiList, BiyoMolekuli, "805096", "PCR کيفي براي HSV ", false, 1.00, 3.50);
            RVU tmpRVU445 = new RVU(RVUbandiList, BiyoMolekuli, "805097", "PCR کيفي براي ساير عوامل بيماري زا ", false, 1.00, 3.50);
            RVU tmpRVU446 = new RVU(RVUbandiList, BiyoMolekuli, "805098", "PCR/RT کيفي براي ويروسهاي JC/BK ", false, 1.00, 3.50);
            RVU tmpRVU447 = new RVU(RVUbandiList, BiyoMolekuli, "805100", "PCR/RT کيفي براي HIV ", false, 3.00, 8.00);
            RVU tmpRVU448 = new RVU(RVUbandiList, BiyoMolekuli, "805102", "RT/PCR کيفي براي ويروس هپاتيت C ", false, 3.00, 8.00);
            RVU tmpRVU449 = new RVU(RVUbandiList, BiyoMolekuli, "805104", "RT/PCR کيفي براي ساير عوامل بيماري زا ", false, 3.00, 8.00);
            // 805105 and 805106 both pass 14.50 and 38.00, the largest pair in the group-174
            // block, yet this call passes false and the next passes true. Identical values do not
            // imply an identical flag.
            RVU tmpRVU450 = new RVU(RVUbandiList, BiyoMolekuli, "805105", "HLAABDR به روش PCR با 96 پرایمر", false, 14.50, 38.00);
            RVU tmpRVU451 = new RVU(RVUbandiList, BiyoMolekuli, "805106", "HLA ABC به روش PCR با 96 پرايمر ", true, 14.50, 38.00);
            RVU tmpRVU452 = new RVU(RVUbandiList, BiyoMolekuli, "805107", "تعيين پرايمرها با استفاده از PCR براي تشخيص آلل هاي DQBI,DQAL,HLA هر يک به تنهايي ", false, 0.90, 2.65);
            RVU tmpRVU453 = new RVU(RVUbandiList, BiyoMolekuli, "805108", "تعيين پرايمرها با استفاده از PCR براي تشخيص آلل\u200Cهاي DRB3,DRB2,DRB1,HLA هر يک به تنهايي ", false, 0.90, 2.65);

            //سم شناسی
            int SamShenasi = 177;
            // Block for group 177: 20 calls with codes 806000 to 806095 in steps of five, and
            // every call passes true. 806050 and 806065 share the pair 4.42 and 11.66, and 806060
            // and 806070 share 5.75 and 15.15, each pair repeated as separate literals.
            RVU tmpRVU454 = new RVU(RVUbandiList, SamShenasi, "806000", "جستجو و تعيين مقدار هر يك از سموم در خون و ساير نمونه\u200Cها ", true, 0.96, 1.82);
            RVU tmpRVU455 = new RVU(RVUbandiList, SamShenasi, "806005", "آزمايش تشخيصي از لكه\u200Cهاي خون ", true, 0.63, 1.19);
            RVU tmpRVU456 = new RVU(RVUbandiList, SamShenasi, "806010", "آزمايش كامل سم شناسي روي مواد غذايي يا امعاء و احشاء ", true, 4.12, 7.78);
            RVU tmpRVU457 = new RVU(RVUbandiList, SamShenasi, "806015", "آزمايش مواد نامعلوم از نظر نوع و سميت ", true, 3.28, 6.20);
            RVU tmpRVU458 = new RVU(RVUbandiList, SamShenasi, "806020", "آزمايش مواد غذايي براي هر آزمايش ", true, 0.82, 1.56);
            RVU tmpRVU459 = new RVU(RVUbandiList, SamShenasi, "806025", "تعيين گروه خون لكه\u200Cها و مو و تجسس اسپرم ", true, 0.41, 0.77);
            RVU tmpRVU460 = new RVU(RVUbandiList, SamShenasi, "806030", "تشخيص CO در نمونه خون جسد ", true, 0.41, 0.77);
            RVU tmpRVU461 = new RVU(RVUbandiList, SamShenasi, "806035", "تعيين نوع دارو و ماده مخدر در ادرار جسد ", true, 1.37, 2.58);
            RVU tmpRVU462 = new RVU(RVUbandiList, SamShenasi, "806040", "تعيين نوع دارو و ماده مخدر در خون جسد ", true, 1.37, 2.58);
            RVU tmpRVU463 = new RVU(RVUbandiList, SamShenasi, "806045", "تعيين گروه ABH ", true, 0.22, 0.42);
            RVU tmpRVU464 = new RVU(RVUbandiList, SamShenasi, "806050", "بررسي خويشاوندي از طريق بررسي 16 منطقه STR مولکول DNA به ازاي هر فرد ", true, 4.42, 11.66);
            RVU tmpRVU465 = new RVU(RVUbandiList, SamShenasi, "806055", "بررسي خويشاوندي از طريق بررسي DNA ميتوکندري به ازاي هر نفر ", true, 4.87, 12.83);
            RVU tmpRVU466 = new RVU(RVUbandiList, SamShenasi, "806060", "بررسي خويشاوندي از طريق بررسي YSTR به ازاي هر نفر ", true, 5.75, 15.15);
            RVU tmpRVU467 = new RVU(RVUbandiList, SamShenasi, "806065", "تطبيق نمونه\u200Cها از طريق DNA Typing به ازاي هر نمونه ", true, 4.42, 11.66);
            RVU tmpRVU468 = new RVU(RVUbandiList, SamShenasi, "806070", "تطبيق نمونه\u200Cها از طريق Y-STR به ازاي هر نمونه ", true, 5.75, 15.15);
            RVU tmpRVU469 = new RVU(RVUbandiList, SamShenasi, "806075", "تعيين توالي نوکلئوتيدها در هر نمونه ", true, 2.65, 7.00);
            RVU tmpRVU470 = new RVU(RVUbandiList, SamShenasi, "806080", "تعيين گروه خون لکه و مو ", true, 0.35, 0.93);
            RVU tmpRVU471 = new RVU(RVUbandiList, SamShenasi, "806085", "تجسس اسپرم در البسه و سواب\u200Cها ", true, 0.35, 0.93);
            RVU tmpRVU472 = new RVU(RVUbandiList, SamShenasi, "806090", "تعيين گروه خوني اسپرم ", true, 0.31, 0.82);
            RVU tmpRVU473 = new RVU(RVUbandiList, SamShenasi, "806095", "آنتي بادي پلاکتي به روش الايزا ", true, 0.31, 0.82);

            //غربالگری
            int Ghhorbaligari = 2779;
            // Block for group 2779: three calls with codes 806200 to 806210, all passing true.
            // This group value lies far outside the 160 to 204 range used by every other block,
            // but the method passes it through like any other int.
            RVU tmpRVU474 = new RVU(RVUbandiList, Ghhorbaligari, "806200", "دابل ماركر براي غربالگري سندرم داون شامل (PADA+FreeBeta) ", true, 1.37, 3.60);
            RVU tmpRVU475 = new RVU(RVUbandiList, Ghhorbaligari, "806205", "تريپل ماركر براي غربالگري سندروم داون (aFP+Beta titer+unconjocated Estriol) ", true, 1.76, 4.63);
            RVU tmpRVU476 = new RVU(RVUbandiList, Ghhorbaligari, "806210", "کــوادروپـل ماركــر براي غربالگــري سنــدروم داون شــامل inhibiniA+ aFP+ Beta titer+Unconjucated Estriol ", true, 3.85, 10.15);

            //ژنتیک
            int GhenetikGheiremolkuli = 203;
            // Block for group 203: 11 calls with codes 806505 to 806580, and all but the closing
            // 806580 pass false. Nine calls pass 25.00 and 30.00. The other two, 806545 and
            // 806560, pass 9.00 for both doubles, so the two values may be equal.
            RVU tmpRVU477 = new RVU(RVUbandiList, GhenetikGheiremolkuli, "806505", "بتا تالاسمي/ مرحله دوم تعيين وضعيت جنين ", false, 25.00, 30.00);
            RVU tmpRVU478 = new RVU(RVUbandiList, GhenetikGheiremolkuli, "806507", "آلفا تالاسمي/ مرحله اول تعيين وضعيت جنين ", false, 25.00, 30.00);
            RVU tmpRVU479 = new RVU(RVUbandiList, GhenetikGheiremolkuli, "806515", "آتروفي عضلاني اسپينال(SMA) نوع 1و2 / مرحله دوم تعيين وضعيت جنين ", false, 25.00, 30.00);
            RVU tmpRVU480 = new RVU(RVUbandiList, GhenetikGheiremolkuli, "806525", "آنمي داسي شکل (Sickle Cell Anemia ) / مرحله دوم تعيين وضعيت جنين ", false, 25.00, 30.00);
            RVU tmpRVU481 = new RVU(RVUbandiList, GhenetikGheiremolkuli, "806535", "بيماري\u200Cهاي ناشي از تکرارها(X) شکننده، هانتينگتون، ديستروفي، ميوتونيک/ مرحله دوم تعيين وضعيت نهايي جنين ", false, 25.00, 30.00);
            RVU tmpRVU482 = new RVU(RVUbandiList, GhenetikGheiremolkuli, "806545", "بيماري\u200Cهاي نقص هاي انعقادي (هموفيلي B,A) / مرحله دوم تعيين جنسيت", false, 9.00, 9.00);
            RVU tmpRVU483 = new RVU(RVUbandiList, GhenetikGheiremolkuli, "806550", "بيماري\u200Cهاي نقص هاي انعقادي (هموفيلي B,A) / تعيين وضعيت نهايي جنين", false, 25.00, 30.00);
            RVU tmpRVU484 = new RVU(RVUbandiList, GhenetikGheiremolkuli, "806560", "بيماري\u200Cهايي که با روش حذف ژني قابل بررسي هستند مثل دوشن، بيکر- مرحله دوم تعيين نوع جنسيت ", false, 9.00, 9.00);
            RVU tmpRVU485 = new RVU(RVUbandiList, GhenetikGheiremolkuli, "806565", "بيماري\u200Cهايي که با روش حذف ژني قابل بررسي هستند مثل دوشن، بيکر- مرحله سوم تعيين وضعيت نهايي جنين ", false, 25.00, 30.00);
            RVU tmpRVU486 = new RVU(RVUbandiList, GhenetikGheiremolkuli, "806575", "PKU مرحله دوم ", false, 25.00, 30.00);
            RVU tmpRVU487 = new RVU(RVUbandiList, GhenetikGheiremolkuli, "806580", "تعیین وضعیت نهایی جنین برای سایر بیماری ها", true, 25.00, 30.00);

            //سیتولوژی
            int SitoloziFana = 163;
            // Block for local SitoloziFana, group 163: 178 calls with codes 807000 to 807341, and
            // only 807027 passes true. This opening call passes the int literal 0 as its first
            // double. It converts to 0.0, the same value as the 0d passed by 800005.
            RVU tmpRVU488 = new RVU(RVUbandiList, SitoloziFana, "807000", "پذيرش نمونه\u200Cهاي سيتوپاتولوژي شامل ثبت و دريافت نمونه و گزارش و نگهداري آن ", false, 0, 0.21);
            RVU tmpRVU489 = new RVU(RVUbandiList, SitoloziFana, "807005", "سيتوپاتولوژي مايعات، روش تغليظ، اسمير و بررسي به جز نمونه\u200Cهاي حاصل از گردن رحم يا واژن ", false, 1.35, 0.85);
            RVU tmpRVU490 = new RVU(RVUbandiList, SitoloziFana, "807010", "سيتوپاتولوژي، پزشكي قانوني (مانند اسپرم) ", false, 0.55, 0.55);
            RVU tmpRVU491 = new RVU(RVUbandiList, SitoloziFana, "807015", "تعيين كروماتين جنسي، اجسام بار (Barr Bodies) ", false, 0.57, 0.57);
            RVU tmpRVU492 = new RVU(RVUbandiList, SitoloziFana, "807020", "تعيين كروماتين جنسي، اسميرخون محيطي، Drumsticks در PMN ", false, 0.52, 0.52);
            RVU tmpRVU493 = new RVU(RVUbandiList, SitoloziFana, "807026", "سيتوپاتولوژي، اسمیرها، گردن رحم يا واژينال، تا 3 اسمير همراه با بررسي دقيق هورموني (نظيرIndex Estrogenic Maturation وKaryopynotic Index ) ", false, 0.9, 0.7);
            // 807027 is the only call in the group-163 block that passes true. It is also one of
            // the few in the block whose second value, 2.0, is double the first.
            RVU tmpRVU494 = new RVU(RVUbandiList, SitoloziFana, "807027", "Pap Liquid Based Smear ", true, 1.0, 2.0);
            RVU tmpRVU495 = new RVU(RVUbandiList, SitoloziFana, "807035", "سيتوپاتولوژي نمونه ادرار ", false, 1.35, 0.85);
            // Here the first value, 5.00, is well above the second, 1.70. The next two calls keep
            // that shape, with 4.00 against 1.50 and 5.00 against 2.00.
            RVU tmpRVU496 = new RVU(RVUbandiList, SitoloziFana, "807045", "بررسي ميكروسكوپي و گزارش (FNA) ", false, 5.00, 1.70);
            RVU tmpRVU497 = new RVU(RVUbandiList, SitoloziFana, "807050", "بررسي ميکروسکوپي آسپيراسيون مغز استخوان و گزارش آن", false, 4.00, 1.50);
            RVU tmpRVU498 = new RVU(RVUbandiList, SitoloziFana, "807055", "بررسي ميکروسکوپي نمونه های بيوپسي و آسپيراسيون مغز استخوان (با يا بدون سل بلاک) و گزارش آن", false, 5.00, 2.00);
            RVU tmpRVU499 = new RVU(RVUbandiList, SitoloziFana, "807090", "عمل دی كلسيفيكاسيون ", false, 0.11, 0.07);
            RVU tmpRVU500 = new RVU(RVUbandiList, SitoloziFana, "807095", "رنگ\u200Cآميزي اختصاصي، گروه 1 براي ميكروارگانيزم\u200Cها (مانندگريدلي، اسيدفست و متنامين سيلور) ", false, 0.23, 0.23);
            RVU tmpRVU501 = new RVU(RVUbandiList, SitoloziFana, "807100", "رنگ\u200Cآميزي اختصاصي، گروه 2 رنگ آميزي\u200Cهاي ديگر (مانند آهن و تري\u200Cكروم) ", false, 0.23, 0.23);
            RVU tmpRVU502 = new RVU(RVUbandiList, SitoloziFana, "807105", "هيستوشيمي براي تعيين تركيبات شيميايي (مانند مس و روي) ", false, 0.23, 0.23);
            RVU tmpRVU503 = new RVU(RVUbandiList, SitoloziFana, "807110", "هيستوشيمي يا سيتو\u200Cشيمي براي تعيين آنزيم\u200Cهاي تشكيل\u200Cدهنده؛ هر یک ", false, 0.23, 0.23);
            RVU tmpRVU504 = new RVU(RVUbandiList, SitoloziFana, "807115", "رنگ\u200Cآميزي ايمنولوژي براي هر آنتي بادي ويروس DNA به روشFlow و IMAGE ", false, 1.29, 1.29);
            // 807120 passes 0.00 as its second double, the only zero in that position in the
            // group-163 block. Like the zero first value of 807000, it is passed on unchanged, and
            // nothing here treats zero as a missing value.
            RVU tmpRVU505 = new RVU(RVUbandiList, SitoloziFana, "807120", "مشاوره و گزارش لام هايي که در جاي ديگري تهيه شده اند ", false, 4.50, 0.00);
            RVU tmpRVU506 = new RVU(RVUbandiList, SitoloziFana, "807125", "مشاوره و گزارش مواردي كه نياز به تهيه لام دارند ", false, 5.50, 2.00);
            RVU tmpRVU507 = new RVU(RVUbandiList, SitoloziFana, "807130", "فروزن سكشن و مشاوره در اتاق عمل ", false, 8.00, 2.60);
            RVU tmpRVU508 = new RVU(RVUbandiList, SitoloziFana, "807135", "ايمونوهيستوشيمي (شامل ايمونوپراكسيد از بافتي)، هر آنتي\u200Cبادي ", false, 3.70, 1.50);
            RVU tmpRVU509 = new RVU(RVUbandiList, SitoloziFana, "807140", "مطالعه ايمونوفلوئورسانس، هرآنتي بادي، روش مستقيم (ايمنو هيستوشيمي) ", false, 2.50, 1.70);
            RVU tmpRVU510 = new RVU(RVUbandiList, SitoloziFana, "807145", "مطالعه ايمونوفلوئورسانس، هر آنتي\u200Cبادي، روش غيرمستقيم (ايمنو هيستوشيمي) ", false, 1.25, 1.25);
            RVU tmpRVU511 = new RVU(RVUbandiList, SitoloziFana, "807150", "ميکروسکوپ الکتروني، تشخيص ", false, 4.00, 8.00);
            RVU tmpRVU512 = new RVU(RVUbandiList, SitoloziFana, "807155", "ميکروسکوپ الکتروني، اسکنينگ ", false, 5.00, 10.00);
            // From here to the end of the block, each description opens with a numbered level (سطح
            // 1 to سطح 6). Every call in a level passes the same pair: 0.20/0.20 for level 1,
            // 1.25/0.75 for level 2, 4/2 for level 3, 6/2 for level 4, 7/3 for level 5 and 10/5
            // for level 6. The pair is written out on each call rather than derived from the
            // level, so changing a level's values means editing every call in it.
            RVU tmpRVU513 = new RVU(RVUbandiList, SitoloziFana, "807160", "سطح 1- آسيب شناسي تشريحي، تنها بررسي ظاهري بافت ", false, 0.20, 0.20);
            RVU tmpRVU514 = new RVU(RVUbandiList, SitoloziFana, "807161", "سطح 2-آسيب شناسي تشريحي، بررسي ظاهري بافت ريزبيني (ميكروسكوپي) شامل: فورسكين (پره پوس)، به جز نوزاد ", false, 1.25, 0.75);
            RVU tmpRVU515 = new RVU(RVUbandiList, SitoloziFana, "807162", "سطح 2-آسيب شناسي تشريحي، بررسي ظاهري بافت ريزبيني (ميكروسكوپي) شامل: واريكوسل ", false, 1.25, 0.75);
            RVU tmpRVU516 = new RVU(RVUbandiList, SitoloziFana, "807163", "سطح 2-آسيب شناسي تشريحي، بررسي ظاهري بافت ريزبيني (ميكروسكوپي) شامل: وازدفران، به جز عقيمي ", false, 1.25, 0.75);
            RVU tmpRVU517 = new RVU(RVUbandiList, SitoloziFana, "807164", "سطح 2-آسيب شناسي تشريحي، بررسي ظاهري بافت ريزبيني (ميكروسكوپي) شامل: وريد، واريكوزيتي ", false, 1.25, 0.75);
            RVU tmpRVU518 = new RVU(RVUbandiList, SitoloziFana, "807165", "سطح 2-آسيب شناسي تشريحي، بررسي ظاهري بافت و ریزبینی (میکروسکوپی) شامل: لوله فالوپ، عقيم سازي ", false, 1.25, 0.75);
            RVU tmpRVU519 = new RVU(RVUbandiList, SitoloziFana, "807166", "سطح 2-آسيب شناسي تشريحي، بررسي ظاهري بافت و ریزبینی (میکروسکوپی) شامل: انگشتان دست/پا، آمپوتاسيون، تروماتيك ", false, 1.25, 0.75);
            RVU tmpRVU520 = new RVU(RVUbandiList, SitoloziFana, "807167", "سطح 2-آسيب شناسي تشريحي، بررسي ظاهري بافت و ریزبینی (میکروسکوپی) شامل: فوراسكين (پره پوس)، نوزاد ", false, 1.25, 0.75);
            RVU tmpRVU521 = new RVU(RVUbandiList, SitoloziFana, "807168", "سطح 2-آسيب شناسي تشريحي، بررسي ظاهري بافت و ریزبینی (میکروسکوپی) شامل: ساك فتق، درمحل ", false, 1.25, 0.75);
            RVU tmpRVU522 = new RVU(RVUbandiList, SitoloziFana, "807169", "سطح 2-آسيب شناسي تشريحي، بررسي ظاهري بافت و ریزبینی (میکروسکوپی) شامل: ساك هيدروسل ", false, 1.25, 0.75);
            RVU tmpRVU523 = new RVU(RVUbandiList, SitoloziFana, "807170", "سطح 2-آسيب شناسي تشريحي، بررسي ظاهري بافت و ریزبینی (میکروسکوپی) شامل: پوست، ترميم پلاستيك ", false, 1.25, 0.75);
            RVU tmpRVU524 = new RVU(RVUbandiList, SitoloziFana, "807171", "سطح 2-آسيب شناسي تشريحي، بررسي ظاهري بافت و ریزبینی (میکروسکوپی) شامل: گانگليون سمپاتيك ", false, 1.25, 0.75);
            RVU tmpRVU525 = new RVU(RVUbandiList, SitoloziFana, "807172", "سطح 2-آسيب شناسي تشريحي، بررسي ظاهري بافت و ریزبینی (میکروسکوپی) شامل: بيضه ها، اخته كردن (كاستراسيون) ", false, 1.25, 0.75);
            RVU tmpRVU526 = new RVU(RVUbandiList, SitoloziFana, "807173", "سطح 2-آسيب شناسي تشريحي، بررسي ظاهري بافت و ریزبینی (میکروسکوپی) شامل: مخاط واژن، تصادف ", false, 1.25, 0.75);
            RVU tmpRVU527 = new RVU(RVUbandiList, SitoloziFana, "807174", "سطح 2-آسيب شناسي تشريحي، بررسي ظاهري بافت و ریزبینی (میکروسکوپی) شامل: وازدفران، عقيم سازي ", false, 1.25, 0.75);
            // Level 3 runs from 807180 to 807221 with 4 and 2. Its codes skip 807196 and jump from
            // 807212 to 807216, so the codes within a level are not contiguous, even though they
            // stay in rising order.
            RVU tmpRVU528 = new RVU(RVUbandiList, SitoloziFana, "807180", "سطح 3-آسيب شناسي تشريحي، بررسي ظاهري بافت ريزبيني (ميكروسكوپي) شامل: سقط، القايي ", false, 4, 2);
            RVU tmpRVU529 = new RVU(RVUbandiList, SitoloziFana, "807181", "سطح 3-آسيب شناسي تشريحي، بررسي ظاهري بافت ريزبيني (ميكروسكوپي) شامل: آبسه ", false, 4, 2);
            RVU tmpRVU530 = new RVU(RVUbandiList, SitoloziFana, "807182", "سطح 3-آسيب شناسي تشريحي، بررسي ظاهري بافت ريزبيني (ميكروسكوپي) شامل: آنوريسم-شرياني/ بطني ", false, 4, 2);
            RVU tmpRVU531 = new RVU(RVUbandiList, SitoloziFana, "807183", "سطح 3-آسيب شناسي تشريحي، بررسي ظاهري بافت ريزبيني (ميكروسكوپي) شامل: آنوس(مقعد)، تگ(زائده) ", false, 4, 2);
            RVU tmpRVU532 = new RVU(RVUbandiList, SitoloziFana, "807184", "سطح 3-آسيب شناسي تشريحي، بررسي ظاهري بافت ريزبيني (ميكروسكوپي) شامل: آپانديس ", false, 4, 2);
            RVU tmpRVU533 = new RVU(RVUbandiList, SitoloziFana, "807185", "سطح 3-آسيب شناسي تشريحي، بررسي ظاهري بافت ريزبيني (ميكروسكوپي) شامل: شريان، پلاك آتروماتوس ", false, 4, 2);
            RVU tmpRVU534 = new RVU(RVUbandiList, SitoloziFana, "807186", "سطح 3-آسيب شناسي تشريحي، بررسي ظاهري بافت ريزبيني (ميكروسكوپي) شامل: كيست غدد بارتولن ", false, 4, 2);
            RVU tmpRVU535 = new RVU(RVUbandiList, SitoloziFana, "807187", "سطح 3-آسيب شناسي تشريحي، بررسي ظاهري بافت ريزبيني (ميكروسكوپي) شامل: بورسا، كيست ", false, 4, 2);
            RVU tmpRVU536 = new RVU(RVUbandiList, SitoloziFana, "807188", "سطح 3-آسيب شناسي تشريحي، بررسي ظاهري بافت ريزبيني (ميكروسكوپي) شامل: بافت كارپال تانل ", false, 4, 2);
            RVU tmpRVU537 = new RVU(RVUbandiList, SitoloziFana, "807189", "سطح 3-آسيب شناسي تشريحي، بررسي ظاهري بافت ريزبيني (ميكروسكوپي) شامل: غضروف، تراشيدن ", false, 4, 2);
            RVU tmpRVU538 = new RVU(RVUbandiList, SitoloziFana, "807190", "سطح 3-آسيب شناسي تشريحي، بررسي ظاهري بافت ريزبيني (ميكروسكوپي) شامل: كلسته آتوما ", false, 4, 2);
            RVU tmpRVU539 = new RVU(RVUbandiList, SitoloziFana, "807191", "سطح 3-آسيب شناسي تشريحي، بررسي ظاهري بافت ريزبيني (ميكروسكوپي) شامل: ملتحمه، بيوپسي ", false, 4, 2);
            RVU tmpRVU540 = new RVU(RVUbandiList, SitoloziFana, "807192", "سطح 3-آسيب شناسي تشريحي، بررسي ظاهري بافت ريزبيني (ميكروسكوپي) شامل: قرنيه ", false, 4, 2);
            RVU tmpRVU541 = new RVU(RVUbandiList, SitoloziFana, "807193", "سطح 3-آسيب شناسي تشريحي، بررسي ظاهري بافت ريزبيني (ميكروسكوپي) شامل: بافت كانتركچردوپوئيترين ", false, 4, 2);
            RVU tmpRVU542 = new RVU(RVUbandiList, SitoloziFana, "807194", "سطح 3-آسيب شناسي تشريحي، بررسي ظاهري بافت ريزبيني (ميكروسكوپي) شامل: فمور، به جز شكستگي ", false, 4, 2);
            RVU tmpRVU543 = new RVU(RVUbandiList, SitoloziFana, "807195", "سطح 3-آسيب شناسي تشريحي، بررسي ظاهري بافت ريزبيني (ميكروسكوپي) شامل: شقاق(فيسور)/فيستول ", false, 4, 2);
            RVU tmpRVU544 = new RVU(RVUbandiList, SitoloziFana, "807197", "سطح 3-آسيب شناسي تشريحي، بررسي ظاهري بافت ريزبيني (ميكروسكوپي) شامل: كيسه صفرا ", false, 4, 2);
            RVU tmpRVU545 = new RVU(RVUbandiList, SitoloziFana, "807198", "سطح 3-آسيب شناسي تشريحي، بررسي ظاهري بافت ريزبيني (ميكروسكوپي) شامل: گانگليون كيست ", false, 4, 2);
            RVU tmpRVU546 = new RVU(RVUbandiList, SitoloziFana, "807199", "سطح 3-آسيب شناسي تشريحي، بررسي ظاهري بافت ريزبيني (ميكروسكوپي) شامل: هماتوم ", false, 4, 2);
            RVU tmpRVU547 = new RVU(RVUbandiList, SitoloziFana, "807200", "سطح 3-آسيب شناسي تشريحي، بررسي ظاهري بافت ريزبيني (ميكروسكوپي) شامل: هموروئيد ", false, 4, 2);
            RVU tmpRVU548 = new RVU(RVUbandiList, SitoloziFana, "807201", "سطح 3-آسيب شناسي تشريحي، بررسي ظاهري بافت ريزبيني (ميكروسكوپي) شامل: هيداتيد مورگاگني ", false, 4, 2);
            RVU tmpRVU549 = new RVU(RVUbandiList, SitoloziFana, "807202", "سطح 3-آسيب شناسي تشريحي، بررسي ظاهري بافت ريزبيني (ميكروسكوپي) شامل: ديسك بين مهره اي ", false, 4, 2);
            RVU tmpRVU550 = new RVU(RVUbandiList, SitoloziFana, "807203", "سطح 3-آسيب شناسي تشريحي، بررسي ظاهري بافت ريزبيني (ميكروسكوپي) شامل: مفصل، لوزبادي ", false, 4, 2);
            RVU tmpRVU551 = new RVU(RVUbandiList, SitoloziFana, "807204", "سطح 3-آسيب شناسي تشريحي، بررسي ظاهري بافت ريزبيني (ميكروسكوپي) شامل: نوروما-مورتون/تروماتيك ", false, 4, 2);
            RVU tmpRVU552 = new RVU(RVUbandiList, SitoloziFana, "807205", "سطح 3-آسيب شناسي تشريحي، بررسي ظاهري بافت ريزبيني (ميكروسكوپي) شامل: سينوس/كيست پايلونيدال ", false, 4, 2);
            RVU tmpRVU553 = new RVU(RVUbandiList, SitoloziFana, "807206", "سطح 3-آسيب شناسي تشريحي، بررسي ظاهري بافت ريزبيني (ميكروسكوپي) شامل: پوليپ، التهابي-بيني/سينوس ", false, 4, 2);
            RVU tmpRVU554 = new RVU(RVUbandiList, SitoloziFana, "807207", "سطح 3-آسيب شناسي تشريحي، بررسي ظاهري بافت ريزبيني (ميكروسكوپي) شامل: بافت نرم، دبريدمان ", false, 4, 2);
            RVU tmpRVU555 = new RVU(RVUbandiList, SitoloziFana, "807208", "سطح 3-آسيب شناسي تشريحي، بررسي ظاهري بافت ريزبيني (ميكروسكوپي) شامل: اسپرماتوسل ", false, 4, 2);
            RVU tmpRVU556 = new RVU(RVUbandiList, SitoloziFana, "807209", "سطح 3-آسيب شناسي تشريحي، بررسي ظاهري بافت ريزبيني (ميكروسكوپي) شامل: تاندون/تاندون شيت(غلاف) ", false, 4, 2);
            RVU tmpRVU557 = new RVU(RVUbandiList, SitoloziFana, "807210", "سطح 3-آسيب شناسي تشريحي، بررسي ظاهري بافت ريزبيني (ميكروسكوپي) شامل: زائده بيضه ", false, 4, 2);
            RVU tmpRVU558 = new RVU(RVUbandiList, SitoloziFana, "807211", "سطح 3-آسيب شناسي تشريحي، بررسي ظاهري بافت ريزبيني (ميكروسكوپي) شامل: ترومبوس يا آمبولي ", false, 4, 2);
            RVU tmpRVU559 = new RVU(RVUbandiList, SitoloziFana, "807212", "سطح 3-آسيب شناسي تشريحي، بررسي ظاهري بافت ريزبيني (ميكروسكوپي) شامل: لوزه و/يا آدنوئيد ", false, 4, 2);
            RVU tmpRVU560 = new RVU(RVUbandiList, SitoloziFana, "807216", "سطح 3-آسيب شناسي تشريحي، بررسي ظاهري بافت ريزبيني (ميكروسكوپي) شامل: سقط-خودبخود/فراموش شده ", false, 4, 2);
            RVU tmpRVU561 = new RVU(RVUbandiList, SitoloziFana, "807217", "سطح 3-آسيب شناسي تشريحي، بررسي ظاهري بافت ريزبيني (ميكروسكوپي) شامل: شريان، بيوپسي ", false, 4, 2);
            RVU tmpRVU562 = new RVU(RVUbandiList, SitoloziFana, "807218", "سطح 3-آسيب شناسي تشريحي، بررسي ظاهري بافت ريزبيني (ميكروسكوپي) شامل: اگزوستوز استخوان ", false, 4, 2);
            RVU tmpRVU563 = new RVU(RVUbandiList, SitoloziFana, "807219", "سطح 3-آسيب شناسي تشريحي، بررسي ظاهري بافت ريزبيني (ميكروسكوپي) شامل: انتهاها، آمپوتاسيون، ترماتيك ", false, 4, 2);
            RVU tmpRVU564 = new RVU(RVUbandiList, SitoloziFana, "807220", "سطح 3-آسيب شناسي تشريحي، بررسي ظاهري بافت ريزبيني (ميكروسكوپي) شامل: ليوميوم، ميومكتومي رحمي-بدون رحم ", false, 4, 2);
            RVU tmpRVU565 = new RVU(RVUbandiList, SitoloziFana, "807221", "سطح 3-آسيب شناسي تشريحي، بررسي ظاهري بافت ريزبيني (ميكروسكوپي) شامل: جفت، به جز سه ماهه سوم ", false, 4, 2);
            // Level 4 runs from 807230 to 807292, all with 6 and 2. Most prefixes in this level
            // are written as سطح 4- followed by a space, but text spacing differs between calls,
            // such as ريزبيني(ميكروسكوپي)شامل without spaces. A parser reading these descriptions
            // has to allow for both forms.
            RVU tmpRVU566 = new RVU(RVUbandiList, SitoloziFana, "807230", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني (ميكروسكوپي) شامل: پستان، بيوپسي ", false, 6, 2);
            RVU tmpRVU567 = new RVU(RVUbandiList, SitoloziFana, "807231", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني(ميكروسكوپي)شامل: پستان، ماموپلاستي كاهنده ", false, 6, 2);
            RVU tmpRVU568 = new RVU(RVUbandiList, SitoloziFana, "807232", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني(ميكروسكوپي)شامل: برونش، بيوپسي ", false, 6, 2);
            RVU tmpRVU569 = new RVU(RVUbandiList, SitoloziFana, "807233", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني(ميكروسكوپي)شامل: سرويكس، بيوپسي ", false, 6, 2);
            RVU tmpRVU570 = new RVU(RVUbandiList, SitoloziFana, "807234", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني(ميكروسكوپي)شامل: كولون، بيوپسي ", false, 6, 2);
            RVU tmpRVU571 = new RVU(RVUbandiList, SitoloziFana, "807235", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني(ميكروسكوپي)شامل: دئودونوم، بيوپسي ", false, 6, 2);
            RVU tmpRVU572 = new RVU(RVUbandiList, SitoloziFana, "807236", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني(ميكروسكوپي)شامل: آندوسرويكس، كورتاژ/بيوپسي ", false, 6, 2);
            RVU tmpRVU573 = new RVU(RVUbandiList, SitoloziFana, "807237", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني(ميكروسكوپي)شامل: آندومتر، كورتاژ/بيوپسي ", false, 6, 2);
            RVU tmpRVU574 = new RVU(RVUbandiList, SitoloziFana, "807238", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني(ميكروسكوپي)شامل: مري، بيوپسي ", false, 6, 2);
            RVU tmpRVU575 = new RVU(RVUbandiList, SitoloziFana, "807239", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني(ميكروسكوپي)شامل: لوله فالوپ، حاملگي نابجا و يا تشخيصي ", false, 6, 2);
            RVU tmpRVU576 = new RVU(RVUbandiList, SitoloziFana, "807240", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني(ميكروسكوپي)شامل: سرفمور، شكستگي ", false, 6, 2);
            RVU tmpRVU577 = new RVU(RVUbandiList, SitoloziFana, "807241", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني(ميكروسكوپي)شامل: انگشتان دست/پا، آمپوتاسيون، غير تروماتيك ", false, 6, 2);
            RVU tmpRVU578 = new RVU(RVUbandiList, SitoloziFana, "807242", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني(ميكروسكوپي)شامل: لثه/مخاط دهان، بيوپسي ", false, 6, 2);
            RVU tmpRVU579 = new RVU(RVUbandiList, SitoloziFana, "807243", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني(ميكروسكوپي)شامل: دريچه قلب ", false, 6, 2);
            RVU tmpRVU580 = new RVU(RVUbandiList, SitoloziFana, "807244", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني(ميكروسكوپي)شامل: مفصل، رزكسيون ", false, 6, 2);
            RVU tmpRVU581 = new RVU(RVUbandiList, SitoloziFana, "807245", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني(ميكروسكوپي)شامل: حنجره، بيوپسي ", false, 6, 2);
            RVU tmpRVU582 = new RVU(RVUbandiList, SitoloziFana, "807246", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني(ميكروسكوپي)شامل: لب، بيوپسي/رزكسيون گوه اي(وج) ", false, 6, 2);
            RVU tmpRVU583 = new RVU(RVUbandiList, SitoloziFana, "807247", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني(ميكروسكوپي)شامل: ريه، بيوپسي ترانس برونشيال ", false, 6, 2);
            RVU tmpRVU584 = new RVU(RVUbandiList, SitoloziFana, "807248", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني(ميكروسكوپي)شامل: مخاط بيني، بيوپسي ", false, 6, 2);
            RVU tmpRVU585 = new RVU(RVUbandiList, SitoloziFana, "807249", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني(ميكروسكوپي)شامل: نازوفارنكس/اوروفارنكس، بيوپسي ", false, 6, 2);
            RVU tmpRVU586 = new RVU(RVUbandiList, SitoloziFana, "807250", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني(ميكروسكوپي)شامل: ادنتوژنتیک / دنتال سیست ", false, 6, 2);
            RVU tmpRVU587 = new RVU(RVUbandiList, SitoloziFana, "807251", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني(ميكروسكوپي)شامل: امنتوم (چادرینه)، بیوبسی ", false, 6, 2);
            RVU tmpRVU588 = new RVU(RVUbandiList, SitoloziFana, "807252", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني(ميكروسكوپي)شامل: تخمدان همراه يا بدون لوله، غير نئوپلاستيك ", false, 6, 2);
            RVU tmpRVU589 = new RVU(RVUbandiList, SitoloziFana, "807253", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني(ميكروسكوپي)شامل: تخمدان، بيوپسي/رزكسيون گوه اي(وج) ", false, 6, 2);
            RVU tmpRVU590 = new RVU(RVUbandiList, SitoloziFana, "807254", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني(ميكروسكوپي)شامل: غده پاراتيروئيد ", false, 6, 2);
            RVU tmpRVU591 = new RVU(RVUbandiList, SitoloziFana, "807255", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني(ميكروسكوپي)شامل: پريتوان(صفاق)، بيوپسي ", false, 6, 2);
            RVU tmpRVU592 = new RVU(RVUbandiList, SitoloziFana, "807256", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني(ميكروسكوپي)شامل: تومور هيپوفيز ", false, 6, 2);
            RVU tmpRVU593 = new RVU(RVUbandiList, SitoloziFana, "807257", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني(ميكروسكوپي)شامل: پلور/پريكارد- بيوپسي/بافت ", false, 6, 2);
            RVU tmpRVU594 = new RVU(RVUbandiList, SitoloziFana, "807258", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني(ميكروسكوپي)شامل: پوليپ، سرويكال/آندومتريال ", false, 6, 2);
            RVU tmpRVU595 = new RVU(RVUbandiList, SitoloziFana, "807259", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني(ميكروسكوپي)شامل: پوليپ، معده/روده كوچك ", false, 6, 2);
            RVU tmpRVU596 = new RVU(RVUbandiList, SitoloziFana, "807260", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني(ميكروسكوپي)شامل: پروستات، بيوپسي سوزني ", false, 6, 2);
            RVU tmpRVU597 = new RVU(RVUbandiList, SitoloziFana, "807261", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني(ميكروسكوپي)شامل: پروستات، تي يوآر(TUR) ", false, 6, 2);
            RVU tmpRVU598 = new RVU(RVUbandiList, SitoloziFana, "807262", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني(ميكروسكوپي)شامل: غده بزاقي، بيوپسي ", false, 6, 2);
            RVU tmpRVU599 = new RVU(RVUbandiList, SitoloziFana, "807263", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني(ميكروسكوپي)شامل: سينوس، پارانازال بيوپسي ", false, 6, 2);
            RVU tmpRVU600 = new RVU(RVUbandiList, SitoloziFana, "807264", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني(ميكروسكوپي)شامل: روده كوچك، بيوپسي ", false, 6, 2);
            RVU tmpRVU601 = new RVU(RVUbandiList, SitoloziFana, "807265", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني(ميكروسكوپي)شامل: بافت نرم، به جز تومور/توده/ليپوم/دبريدمان ", false, 6, 2);
            RVU tmpRVU602 = new RVU(RVUbandiList, SitoloziFana, "807266", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني(ميكروسكوپي)شامل: طحال ", false, 6, 2);
            RVU tmpRVU603 = new RVU(RVUbandiList, SitoloziFana, "807267", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني(ميكروسكوپي)شامل: معده، بيوپسي ", false, 6, 2);
            RVU tmpRVU604 = new RVU(RVUbandiList, SitoloziFana, "807268", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني(ميكروسكوپي)شامل: سينوويوم ", false, 6, 2);
            RVU tmpRVU605 = new RVU(RVUbandiList, SitoloziFana, "807269", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني(ميكروسكوپي)شامل: بيضه، به جز تومور/ بيوپسي/اخته كردن(كاستراسيون) ", false, 6, 2);
            RVU tmpRVU606 = new RVU(RVUbandiList, SitoloziFana, "807270", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني(ميكروسكوپي)شامل: مجراي تيروگلوس/كيست شكاف برانكيال ", false, 6, 2);
            RVU tmpRVU607 = new RVU(RVUbandiList, SitoloziFana, "807271", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني(ميكروسكوپي)شامل: زبان، بيوپسي ", false, 6, 2);
            RVU tmpRVU608 = new RVU(RVUbandiList, SitoloziFana, "807272", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني(ميكروسكوپي)شامل: لوزه، بيوپسي ", false, 6, 2);
            RVU tmpRVU609 = new RVU(RVUbandiList, SitoloziFana, "807273", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني(ميكروسكوپي)شامل: ناي(تراشه)، بيوپسي ", false, 6, 2);
            RVU tmpRVU610 = new RVU(RVUbandiList, SitoloziFana, "807274", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني(ميكروسكوپي)شامل: حالب، بيوپسي ", false, 6, 2);
            RVU tmpRVU611 = new RVU(RVUbandiList, SitoloziFana, "807275", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني(ميكروسكوپي)شامل: اورترا(مجراي ادرار)، بيوپسي ", false, 6, 2);
            RVU tmpRVU612 = new RVU(RVUbandiList, SitoloziFana, "807276", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني(ميكروسكوپي)شامل: مثانه، بيوپسي ", false, 6, 2);
            RVU tmpRVU613 = new RVU(RVUbandiList, SitoloziFana, "807277", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني(ميكروسكوپي)شامل: واژن، بيوپسي ", false, 6, 2);
            RVU tmpRVU614 = new RVU(RVUbandiList, SitoloziFana, "807278", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني(ميكروسكوپي)شامل: وولوا/لابيا، بيوپسي ", false, 6, 2);
            RVU tmpRVU615 = new RVU(RVUbandiList, SitoloziFana, "807279", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني(ميكروسكوپي)شامل: چشم، انوكليشن ", false, 6, 2);
            RVU tmpRVU616 = new RVU(RVUbandiList, SitoloziFana, "807280", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني(ميكروسكوپي)شامل: ريه، بيوپسي گوه اي(وج) ", false, 6, 2);
            RVU tmpRVU617 = new RVU(RVUbandiList, SitoloziFana, "807281", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني(ميكروسكوپي)شامل: ميوكارد، بيوپسي ", false, 6, 2);
            RVU tmpRVU618 = new RVU(RVUbandiList, SitoloziFana, "807282", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني(ميكروسكوپي)شامل: تومور ادونتوژنيك ", false, 6, 2);
            RVU tmpRVU619 = new RVU(RVUbandiList, SitoloziFana, "807283", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني(ميكروسكوپي)شامل: تخمدان با يا بدون لوله، نئوپلاستيك ", false, 6, 2);
            RVU tmpRVU620 = new RVU(RVUbandiList, SitoloziFana, "807284", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني(ميكروسكوپي)شامل: پانكراس بيوپسي ", false, 6, 2);
            RVU tmpRVU621 = new RVU(RVUbandiList, SitoloziFana, "807285", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني(ميكروسكوپي)شامل: جفت، سه ماهه سوم ", false, 6, 2);
            RVU tmpRVU622 = new RVU(RVUbandiList, SitoloziFana, "807286", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني(ميكروسكوپي)شامل: پروستات، به جز رزكسيون راديكال ", false, 6, 2);
            RVU tmpRVU623 = new RVU(RVUbandiList, SitoloziFana, "807287", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني(ميكروسكوپي)شامل: غده بزاقي ", false, 6, 2);
            RVU tmpRVU624 = new RVU(RVUbandiList, SitoloziFana, "807288", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني(ميكروسكوپي)شامل: روده كوچك، رزكسيون، به جز تومور ", false, 6, 2);
            RVU tmpRVU625 = new RVU(RVUbandiList, SitoloziFana, "807289", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني(ميكروسكوپي)شامل: توده بافت نرم(به جز ليپوم)- بيوپسي / (اكسيژن) برداشتن ساده ", false, 6, 2);
            RVU tmpRVU626 = new RVU(RVUbandiList, SitoloziFana, "807290", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني(ميكروسكوپي)شامل: تيروئيد، توتال/لوب ", false, 6, 2);
            RVU tmpRVU627 = new RVU(RVUbandiList, SitoloziFana, "807291", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني(ميكروسكوپي)شامل: حالب، رزكسيون ", false, 6, 2);
            RVU tmpRVU628 = new RVU(RVUbandiList, SitoloziFana, "807292", "سطح 4- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني(ميكروسكوپي)شامل: مثانه، تي.يو.آر (TUR) ", false, 6, 2);
            // Level 5 runs from 807295 to 807307 with 7 and 3. Its last description, at 807307,
            // writes the prefix as سطح5- with no space, unlike the سطح 5- used by the calls before
            // it.
            RVU tmpRVU629 = new RVU(RVUbandiList, SitoloziFana, "807295", "سطح 5-آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني (ميكروسكوپي) شامل: كليه، بيوپسي", false, 7, 3);
            RVU tmpRVU630 = new RVU(RVUbandiList, SitoloziFana, "807296", "سطح 5-آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني (ميكروسكوپي) شامل: لنف نود، بيوپسي ", false, 7, 3);
            RVU tmpRVU631 = new RVU(RVUbandiList, SitoloziFana, "807299", "سطح 5-آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني (ميكروسكوپي) شامل: پوست ", false, 7, 3);
            RVU tmpRVU632 = new RVU(RVUbandiList, SitoloziFana, "807300", "سطح 5-آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني (ميكروسكوپي) شامل: استخوان، بيوپسي يا كورتاژ ", false, 7, 3);
            RVU tmpRVU633 = new RVU(RVUbandiList, SitoloziFana, "807301", "سطح 5-آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني (ميكروسكوپي) شامل: مغز، بيوپسي ", false, 7, 3);
            RVU tmpRVU634 = new RVU(RVUbandiList, SitoloziFana, "807302", "سطح 5-آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني (ميكروسكوپي) شامل: مغز/مننژ، رزكسيون تومور ", false, 7, 3);
            RVU tmpRVU635 = new RVU(RVUbandiList, SitoloziFana, "807303", "سطح 5-آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني (ميكروسكوپي) شامل: پستان، ماستكتومي-پارشيال/ساده ", false, 7, 3);
            RVU tmpRVU636 = new RVU(RVUbandiList, SitoloziFana, "807304", "سطح 5-آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني (ميكروسكوپي) شامل: سرويكس، كونيزاسيون(برداشتن مخاطي) ", false, 7, 3);
            RVU tmpRVU637 = new RVU(RVUbandiList, SitoloziFana, "807305", "سطح 5-آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني (ميكروسكوپي) شامل: انتهاها، آمپوتاسيون، غير تروماتيك ", false, 7, 3);
            RVU tmpRVU638 = new RVU(RVUbandiList, SitoloziFana, "807306", "سطح 5-آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني (ميكروسكوپي) شامل: كبد، بيوپسي-سوزني/گوه اي(وج)", false, 7, 3);
            RVU tmpRVU639 = new RVU(RVUbandiList, SitoloziFana, "807307", "سطح5- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني (ميكروسكوپي) شامل: مدیاستن، توده ای", false, 7, 3);
            // Level 6 starts here with 10 and 5. Most of its prefixes are written سطح6- without a
            // space, but 807334, 807339 and 807341 use سطح 6-. Code that reads the level number
            // from the text must accept both spellings.
            RVU tmpRVU640 = new RVU(RVUbandiList, SitoloziFana, "807310", "سطح6- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني (ميكروسكوپي) شامل: آدرنال، رزكسيون ", false, 10, 5);
            RVU tmpRVU641 = new RVU(RVUbandiList, SitoloziFana, "807312", "سطح6- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني (ميكروسكوپي) شامل: كليه، نفروكتومي توتال/پارشيال", false, 10, 5);
            RVU tmpRVU642 = new RVU(RVUbandiList, SitoloziFana, "807313", "سطح6- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني (ميكروسكوپي) شامل: حنجره، پارشيال/توتال رزكسيون ", false, 10, 5);
            RVU tmpRVU643 = new RVU(RVUbandiList, SitoloziFana, "807314", "سطح6- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني (ميكروسكوپي) شامل: كبد، رزكسيون پارشيال ", false, 10, 5);
            RVU tmpRVU644 = new RVU(RVUbandiList, SitoloziFana, "807315", "سطح6- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني (ميكروسكوپي) شامل: لنف نود، رزكسيون رژيونال ", false, 10, 5);
            RVU tmpRVU645 = new RVU(RVUbandiList, SitoloziFana, "807317", "سطح6- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني (ميكروسكوپي) شامل: رزكسيون استخوان ", false, 10, 5);
            RVU tmpRVU646 = new RVU(RVUbandiList, SitoloziFana, "807318", "سطح6- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني (ميكروسكوپي) شامل: پستان، ماستكتومي، به همراه عقده هاي لنفاوي ناحيه ", false, 10, 5);
            RVU tmpRVU647 = new RVU(RVUbandiList, SitoloziFana, "807319", "سطح6- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني (ميكروسكوپي) شامل: كولون، رزكسيون سگمنتال به علت تومور ", false, 10, 5);
            RVU tmpRVU648 = new RVU(RVUbandiList, SitoloziFana, "807320", "سطح6- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني (ميكروسكوپي) شامل: كولون، رزكسيون توتال ", false, 10, 5);
            RVU tmpRVU649 = new RVU(RVUbandiList, SitoloziFana, "807321", "سطح6- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني (ميكروسكوپي) شامل: مري، رزكسيون پارشيال/توتال ", false, 10, 5);
            RVU tmpRVU650 = new RVU(RVUbandiList, SitoloziFana, "807322", "سطح6- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني (ميكروسكوپي) شامل: اندامها، ديس آرتيكولاسيون ", false, 10, 5);
            RVU tmpRVU651 = new RVU(RVUbandiList, SitoloziFana, "807323", "سطح6- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني (ميكروسكوپي) شامل: جنين، با ديسكسيون ", false, 10, 5);
            RVU tmpRVU652 = new RVU(RVUbandiList, SitoloziFana, "807324", "سطح6- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني (ميكروسكوپي) شامل: حلق، رزكسيون پارشيال/توتال به همراه عقده هاي لنفاوي ناحيه ", false, 10, 5);
            RVU tmpRVU653 = new RVU(RVUbandiList, SitoloziFana, "807325", "سطح6- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني (ميكروسكوپي) شامل: ريه، رزكسيون توتال/لوب/سگمنت ", false, 10, 5);
            RVU tmpRVU654 = new RVU(RVUbandiList, SitoloziFana, "807326", "سطح6- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني (ميكروسكوپي) شامل: پانكراس، رزكسيون توتال/ساب توتال ", false, 10, 5);
            RVU tmpRVU655 = new RVU(RVUbandiList, SitoloziFana, "807327", "سطح6- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني (ميكروسكوپي) شامل: پروستات، رزكسيون راديكال ", false, 10, 5);
            RVU tmpRVU656 = new RVU(RVUbandiList, SitoloziFana, "807328", "سطح6- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني (ميكروسكوپي) شامل: روده باريك، رزكسيون به علت تومور ", false, 10, 5);
            RVU tmpRVU657 = new RVU(RVUbandiList, SitoloziFana, "807329", "سطح6- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني (ميكروسكوپي) شامل: تومور بافت نرم، رزكسيون به علت تومور ", false, 10, 5);
            RVU tmpRVU658 = new RVU(RVUbandiList, SitoloziFana, "807330", "سطح6- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني (ميكروسكوپي) شامل: معده، رزكسيون ساب توتال ", false, 10, 5);
            RVU tmpRVU659 = new RVU(RVUbandiList, SitoloziFana, "807331", "سطح6- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني (ميكروسكوپي) شامل: بيضه، تومور ", false, 10, 5);
            RVU tmpRVU660 = new RVU(RVUbandiList, SitoloziFana, "807332", "سطح6- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني (ميكروسكوپي) شامل: زبان/لوزه- رزكسيون به علت تومور ", false, 10, 5);
            RVU tmpRVU661 = new RVU(RVUbandiList, SitoloziFana, "807333", "سطح6- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني (ميكروسكوپي) شامل: مثانه، رزكسيون پارشيال/توتال ", false, 10, 5);
            RVU tmpRVU662 = new RVU(RVUbandiList, SitoloziFana, "807334", "سطح 6- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني (ميكروسكوپي) شامل: رحم، با يا بدون لوله و تخمدانها", false, 10, 5);
            RVU tmpRVU663 = new RVU(RVUbandiList, SitoloziFana, "807335", "سطح6- آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني (ميكروسكوپي) شامل: وولوا، رزكسيون توتال/ساب توتال ", false, 10, 5);
            RVU tmpRVU664 = new RVU(RVUbandiList, SitoloziFana, "807339", "سطح 6-آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني (ميكروسكوپي) شامل: عضله، بيوپسي", false, 10, 5);
            RVU tmpRVU665 = new RVU(RVUbandiList, SitoloziFana, "807341", "سطح 6-آسيب شناسي تشريحي، بررسي ظاهري بافت و ريزبيني (ميكروسكوپي) شامل: عصب، بيوپسي تشخيص مديكال", false, 10, 5);

            //تکمیلی خدمات بانک رحم
            int BankRahem = 204;
            // Block for group 204: 30 calls with codes 809015 to 809198, every one passing true.
            // Several calls pass equal values, such as 3 and 3 for 809015 and 2.5 and 2.5 for
            // 809020. 809130 passes 25 against 20.
            RVU tmpRVU666 = new RVU(RVUbandiList, BankRahem, "809015", "تشخيص تخمک از مايع فوليکولي ", true, 3, 3);
            RVU tmpRVU667 = new RVU(RVUbandiList, BankRahem, "809020", "آماده سازي جنين براي انتقال با هر روش ", true, 2.5, 2.5);
            RVU tmpRVU668 = new RVU(RVUbandiList, BankRahem, "809025", "تشخيص اسپرم از آسپيراسيون اپيديديم ", true, 1.5, 3);
            RVU tmpRVU669 = new RVU(RVUbandiList, BankRahem, "809030", "انجماد جنين و تخمک تا سه جنين ", true, 7, 8);
            RVU tmpRVU670 = new RVU(RVUbandiList, BankRahem, "809035", "انجماد جنين و تخمک بيش از سه جنين ", true, 10, 15);
            RVU tmpRVU671 = new RVU(RVUbandiList, BankRahem, "809040", "انجماد اسپرم ", true, 3, 4);
            RVU tmpRVU672 = new RVU(RVUbandiList, BankRahem, "809045", "آماده سازي اسپرم با روش ساده ", true, 1.5, 3.5);
            RVU tmpRVU673 = new RVU(RVUbandiList, BankRahem, "809050", "آماده سازي اسپرم با روش کمپلکس (گرادينت) ", true, 3, 4);
            RVU tmpRVU674 = new RVU(RVUbandiList, BankRahem, "809055", "تشخيص اسپرم از بافت بيضه (تازه و منجمد) ", true, 3, 5);
            RVU tmpRVU675 = new RVU(RVUbandiList, BankRahem, "809060", "کشت تخمک و جنين ", true, 2.5, 3.5);
            RVU tmpRVU676 = new RVU(RVUbandiList, BankRahem, "809061", "کشت IVM (In Vitro Maturation) ", true, 2, 2);
            RVU tmpRVU677 = new RVU(RVUbandiList, BankRahem, "809062", "هچينگ جنين ", true, 1.5, 1.5);
            RVU tmpRVU678 = new RVU(RVUbandiList, BankRahem, "809063", "Co-Culture تخمک يا جنين ", true, 3, 4);
            RVU tmpRVU679 = new RVU(RVUbandiList, BankRahem, "809065", "بررسي حرکت و موتيليتي اسپرم در هيالورونيک اسيد ", true, 0.75, 0.75);
            RVU tmpRVU680 = new RVU(RVUbandiList, BankRahem, "809070", "آناليز اسپرم با روش کروگي ", true, 0.75, 0.75);
            RVU tmpRVU681 = new RVU(RVUbandiList, BankRahem, "809075", "آناليز اسپرم حاصل از RE ", true, 0.75, 0.75);
            RVU tmpRVU682 = new RVU(RVUbandiList, BankRahem, "809080", "انجماد بافت بيضه ", true, 6, 8);
            RVU tmpRVU683 = new RVU(RVUbandiList, BankRahem, "809085", "ذخيره سازي جنين براي يکسال ", true, 1, 3);
            RVU tmpRVU684 = new RVU(RVUbandiList, BankRahem, "809090", "ذخيره سازي اسپرم و SEX به مدت يکسال ", true, 1, 3);
            RVU tmpRVU685 = new RVU(RVUbandiList, BankRahem, "809095", "ذخيره سازي بافت توليد مثلي (بيضه و تخمدان) ", true, 1, 3);
            RVU tmpRVU686 = new RVU(RVUbandiList, BankRahem, "809100", "ذخيره سازي تخمک براي يکسال ", true, 1, 3);
            RVU tmpRVU687 = new RVU(RVUbandiList, BankRahem, "809105", "ذوب جنين ", true, 5, 10);
            RVU tmpRVU688 = new RVU(RVUbandiList, BankRahem, "809110", "ذوب اسپرم و يا مايع مني ", true, 2, 6);
            RVU tmpRVU689 = new RVU(RVUbandiList, BankRahem, "809115", "ذوب بافت بيضه و تخمدان ", true, 7, 13);
            RVU tmpRVU690 = new RVU(RVUbandiList, BankRahem, "809120", "ذوب بافت بيضه يا اسپرم ", true, 3, 7);
            RVU tmpRVU691 = new RVU(RVUbandiList, BankRahem, "809125", "ذوب تخمک ", true, 6, 9);
            // 809130 passes 25 and 20, the largest pair in the group-204 block. It is one of the
            // few calls there whose first value is the larger.
            RVU tmpRVU692 = new RVU(RVUbandiList, BankRahem, "809130", "انجماد بافت تخمدان ", true, 25, 20);
            RVU tmpRVU693 = new RVU(RVUbandiList, BankRahem, "809196", "پروسه ميکروانجکشن تخمک براي هر بيمار ", true, 3, 4);
            RVU tmpRVU694 = new RVU(RVUbandiList, BankRahem, "809197", "پروسه تلقيح آزمايشگاهي و باروري تخمک براي هر بيمار ", true, 2.5, 2.5);
            RVU tmpRVU695 = new RVU(RVUbandiList, BankRahem, "809198", "تشخيص اسپرم از بافت بيضه به روش ميکروسکوپي (Micro TESE) ", true, 1.5, 1.5);

            //مولکولی
            int Moolkoli1 = 175;
            // Block for local Moolkoli1, group 175: 93 calls with codes 810000 to 810310, with
            // true and false mixed throughout. Codes mostly advance by two and jump at the start
            // of each new range, for example 810008 to 810020, 810036 to 810050 and 810064 to
            // 810080. Those jumps leave unused codes for new entries that keep the order.
            RVU tmpRVU696 = new RVU(RVUbandiList, Moolkoli1, "810000", "بررسی فاکتور V، لیدن به تنهایی ", true, 3, 5);
            RVU tmpRVU697 = new RVU(RVUbandiList, Moolkoli1, "810002", "بررسی فاکتور2 (Prothrombin G20210A) به تنهایی ", true, 3, 5);
            RVU tmpRVU698 = new RVU(RVUbandiList, Moolkoli1, "810004", "بررسی یک تغییر تک بازی که در فارماکوژنومیکس نقش دارد به تنهایی ", true, 3, 5);
            RVU tmpRVU699 = new RVU(RVUbandiList, Moolkoli1, "810006", "نقص آلفا 1 – آنتی تریپسین ", true, 3, 5);
            RVU tmpRVU700 = new RVU(RVUbandiList, Moolkoli1, "810008", "بررسی یک واریانت تک نوکلئوتیدی به تنهایی در یک نفر ", true, 3, 5);
            // 810020 passes false with 4 and 7, between runs of true calls that pass 3 and 5 or 7
            // and 13. Each call carries its own flag and pair.
            RVU tmpRVU701 = new RVU(RVUbandiList, Moolkoli1, "810020", "بررسی یک موتاسیون سوماتیک در نمونه های سرطانی (مواردی همانند JAK2، BRAF و ...)(بررسی فقط یک موتاسیون به تنهایی) ", false, 4, 7);
            RVU tmpRVU702 = new RVU(RVUbandiList, Moolkoli1, "810022", "بررسی پانل پلی مورفیسم های مرتبط با ترومبوفیلی شامل (بررسی فاکتور V، فاکتور II، MTHFR C677T، MTFR A1298C، PAI-1 و .... تا سقف ده موتاسیون در یک پانل) ", true, 7, 13);
            RVU tmpRVU703 = new RVU(RVUbandiList, Moolkoli1, "810024", "بررسی موتاسیون های شایع ژن MEFV در بیماری FMF ", false, 9, 21);
            RVU tmpRVU704 = new RVU(RVUbandiList, Moolkoli1, "810026", "بررسی موتاسیون های شایع هموکروماتوز ارثی (HFE) ", false, 4, 7);
            RVU tmpRVU705 = new RVU(RVUbandiList, Moolkoli1, "810028", "بررسی حذف نواحی AZF در کروموزوم Y ", false, 9, 21);
            RVU tmpRVU706 = new RVU(RVUbandiList, Moolkoli1, "810030", "بررسی حضور یا عدم حضور ژن SRY(فقط در مورد مشکلات ابهام جنسی) ", true, 3, 5);
            RVU tmpRVU707 = new RVU(RVUbandiList, Moolkoli1, "810032", "بررسی سایر پانل های دارای 2 تا 10 واریانت برای یک نفر به تنهایی بر اساس لیست آزمایشگاه مرجع سلامت ", true, 7, 13);
            RVU tmpRVU708 = new RVU(RVUbandiList, Moolkoli1, "810034", "بررسی یک واریانت متیله در یک نفر به تنهایی ", true, 7, 18);
            RVU tmpRVU709 = new RVU(RVUbandiList, Moolkoli1, "810036", "بررسی یک واریانت سوماتیک در یک نفر به تنهایی ", true, 7, 18);
            RVU tmpRVU710 = new RVU(RVUbandiList, Moolkoli1, "810050", "بررسی موتاسیون های چندگانه سوماتیک ژن های دخیل در سرطان (بجز NRAS، KRAS، EGFR) ", true, 5, 11);
            RVU tmpRVU711 = new RVU(RVUbandiList, Moolkoli1, "810052", "بررسی موتاسیون های KRAS ", false, 5, 11);
            RVU tmpRVU712 = new RVU(RVUbandiList, Moolkoli1, "810054", "بررسی موتاسیون های NRAS ", false, 5, 11);
            RVU tmpRVU713 = new RVU(RVUbandiList, Moolkoli1, "810056", "بررسی موتاسیون های ALK ", false, 5, 11);
            RVU tmpRVU714 = new RVU(RVUbandiList, Moolkoli1, "810058", "بررسی موتاسیون های EGFR ", false, 7, 13);
            RVU tmpRVU715 = new RVU(RVUbandiList, Moolkoli1, "810060", "بررسی موتاسیون با روش کمی ", true, 14, 26);
            RVU tmpRVU716 = new RVU(RVUbandiList, Moolkoli1, "810062", "بررسی ترانسلوکاسیون در سرطان های خون ", false, 7, 12);
            RVU tmpRVU717 = new RVU(RVUbandiList, Moolkoli1, "810064", "سایر موارد گروه سه (بررسی بیش از یک واریانت سوماتیک (همانند موتاسیون ژن های سرطانی) یا ترانسلوکاسیون در سرطان های خون و یاآزمایشاتی که از طریق PCR کمی انجام می شود)", true, 5, 11);
            RVU tmpRVU718 = new RVU(RVUbandiList, Moolkoli1, "810080", "بررسی سیکل سل مرحله اول برای پدر به همراه فرزند ", false, 7, 13);
            RVU tmpRVU719 = new RVU(RVUbandiList, Moolkoli1, "810082", "بررسی سیکل سل مرحله اول برای مادر به همراه فرزند ", false, 7, 13);
            RVU tmpRVU720 = new RVU(RVUbandiList, Moolkoli1, "810084", "بررسی آکندروپلازی ", true, 14, 26);
            RVU tmpRVU721 = new RVU(RVUbandiList, Moolkoli1, "810086", "جهش شناخته شده قبلی در خانواده موسوم به Known familial mutation برای کلیه بیماریها (زمانی که قبلا موتاسیون مسبب بیماری در سایر اعضا و نزدیکان یک خانواده شناسایی شده باشد) ", true, 18, 32);
            RVU tmpRVU722 = new RVU(RVUbandiList, Moolkoli1, "810088", "سایر موارد گروه چهار (بررسی یک موتاسیون نقطه ای به صورت گلوبال (خانواده با فرزند و یا بدون فرزند)", true, 18, 32);
            // The four calls 810100, 810102, 810104 and 810108 pass 25 and 30, but 810106, between
            // them, passes 25 and 40. Because each pair is typed on its own call, a near-identical
            // run can hide one different value.
            RVU tmpRVU723 = new RVU(RVUbandiList, Moolkoli1, "810100", "بررسی موتاسیون تکرار های سه نوکلئوتیدی در بیماری آتاکسی فردریش", false, 25, 30);
            RVU tmpRVU724 = new RVU(RVUbandiList, Moolkoli1, "810102", "بررسی موتاسیون تکرار های سه نوکلئوتیدی در بیماری دیستروفی میوتونیک ", false, 25, 30);
            RVU tmpRVU725 = new RVU(RVUbandiList, Moolkoli1, "810104", "بررسی موتاسیون تکرار های سه نوکلئوتیدی در بیماری هانتینگتون ", false, 25, 30);
            RVU tmpRVU726 = new RVU(RVUbandiList, Moolkoli1, "810106", "بررسی موتاسیون تکرار های سه نوکلئوتیدی در بیماری فراژایل X ", false, 25, 40);
            RVU tmpRVU727 = new RVU(RVUbandiList, Moolkoli1, "810108", "بررسی موتاسیون تکرار های سه نوکلئوتیدی در انواع SCA ", false, 25, 30);
            RVU tmpRVU728 = new RVU(RVUbandiList, Moolkoli1, "810110", "بررسی موتاسیون های کمپلکس ولی شناخته شده همانند مواردی که واژگونی یا حذف های خاص و بزرگ دارند ", true, 22, 43);
            RVU tmpRVU729 = new RVU(RVUbandiList, Moolkoli1, "810112", "بررسی Inversion22 در هموفیلی A ", false, 23, 52);
            // The six calls from 810114 to 810124 pass false with 11.5 and 26. The next two,
            // 810126 and 810128, pass the same values but true, so the flag changes while the
            // values stay the same.
            RVU tmpRVU730 = new RVU(RVUbandiList, Moolkoli1, "810114", "بتا تالاسمی (فقط بررسی جهش های شایع) پدر به همراه فرزند ", false, 11.5, 26);
            RVU tmpRVU731 = new RVU(RVUbandiList, Moolkoli1, "810116", "بتا تالاسمی (فقط بررسی جهش های شایع) مادر به همراه فرزند ", false, 11.5, 26);
            RVU tmpRVU732 = new RVU(RVUbandiList, Moolkoli1, "810118", "پی کی یو (فقط بررسی جهش های شایع) پدر به همراه فرزند ", false, 11.5, 26);
            RVU tmpRVU733 = new RVU(RVUbandiList, Moolkoli1, "810120", "پی کی یو (فقط بررسی جهش های شایع) مادر به همراه فرزند ", false, 11.5, 26);
            RVU tmpRVU734 = new RVU(RVUbandiList, Moolkoli1, "810122", "الفا تالاسمی (فقط بررسی حذف های شایع) پدر به همراه فرزند ", false, 11.5, 26);
            RVU tmpRVU735 = new RVU(RVUbandiList, Moolkoli1, "810124", "الفا تالاسمی (فقط بررسی حذف های شایع) مادر به همراه فرزند ", false, 11.5, 26);
            RVU tmpRVU736 = new RVU(RVUbandiList, Moolkoli1, "810126", "فیبروز کیستیک یا CF (فقط بررسی جهش های شایع) پدر به همراه فرزند ", true, 11.5, 26);
            RVU tmpRVU737 = new RVU(RVUbandiList, Moolkoli1, "810128", "فیبروز کیستیک یا CF (فقط بررسی جهش های شایع) مادر به همراه فرزند ", true, 11.5, 26);
            RVU tmpRVU738 = new RVU(RVUbandiList, Moolkoli1, "810130", "سایر موارد گروه 5 (بررسی 2 تا 10 موتاسیون شایع در یک منطقه و یا شناسایی جهش های دینامیک)", true, 23, 52);
            RVU tmpRVU739 = new RVU(RVUbandiList, Moolkoli1, "810140", "بررسی کانکسین 26 در ناشنوایی مرحله اول برای پدر به همراه فرزند ", true, 9, 16);
            RVU tmpRVU740 = new RVU(RVUbandiList, Moolkoli1, "810142", "بررسی کانکسین 26 در ناشنوایی مرحله اول برای مادر به همراه فرزند ", true, 9, 16);
            RVU tmpRVU741 = new RVU(RVUbandiList, Moolkoli1, "810144", "سایر موارد گروه 6 (بررسی یک اگزون با روش تعیین توالی)", true, 18, 32);
            RVU tmpRVU742 = new RVU(RVUbandiList, Moolkoli1, "810150", "بررسی مرحله اول تالاسمی بتا برای پدر به همراه فرزند ", false, 12, 26);
            RVU tmpRVU743 = new RVU(RVUbandiList, Moolkoli1, "810152", "بررسی مرحله اول تالاسمی بتا برای مادر به همراه فرزند ", false, 12, 26);
            RVU tmpRVU744 = new RVU(RVUbandiList, Moolkoli1, "810154", "بررسی مرحله اول تالاسمی آلفا برای پدر به همراه فرزند ", false, 12, 26);
            RVU tmpRVU745 = new RVU(RVUbandiList, Moolkoli1, "810156", "بررسی مرحله اول تالاسمی آلفا برای مادر به همراه فرزند ", false, 12, 26);
            RVU tmpRVU746 = new RVU(RVUbandiList, Moolkoli1, "810158", "بررسی مرحله اول SMA برای پدر به همراه فرزند ", false, 13.5, 29);
            RVU tmpRVU747 = new RVU(RVUbandiList, Moolkoli1, "810160", "بررسی مرحله اول SMA برای مادر به همراه فرزند ", false, 13.5, 29);
            RVU tmpRVU748 = new RVU(RVUbandiList, Moolkoli1, "810162", "بررسی دوپلیکاسیون PMP22 در شارکوت ماری توث ", true, 27, 58);
            // 35 and 85 appear here and on several calls below, while others in this range pass 40
            // and 110 or 45 and 65. No table links these pairs to the codes; each call states its
            // own.
            RVU tmpRVU749 = new RVU(RVUbandiList, Moolkoli1, "810164", "بررسی جهش های نقطه ای در ژن VHL در بیماری Von Hippel-Lindau ", true, 35, 85);
            RVU tmpRVU750 = new RVU(RVUbandiList, Moolkoli1, "810166", "سایر موارد گروه 7  (بررسی 2 تا 5 اگزون با روش تعیین توالی)", true, 35, 85);
            RVU tmpRVU751 = new RVU(RVUbandiList, Moolkoli1, "810180", "بررسی حذف های ژن DMD در بیماران دوشن و بکر ", false, 43, 82);
            RVU tmpRVU752 = new RVU(RVUbandiList, Moolkoli1, "810182", "بررسی موتاسیون های بیماری CAH (ژن CYP21A2) ", true, 40, 110);
            RVU tmpRVU753 = new RVU(RVUbandiList, Moolkoli1, "810184", "بررسی تمام اگزون ها در بیماری هموفیلی B ", false, 45, 65);
            RVU tmpRVU754 = new RVU(RVUbandiList, Moolkoli1, "810186", "بررسی بیماری شوگرن لارسن ژن ALDH3A2 ", true, 45, 65);
            RVU tmpRVU755 = new RVU(RVUbandiList, Moolkoli1, "810188", "بررسی بیماری کاناوان ژن ASPA ", true, 35, 85);
            RVU tmpRVU756 = new RVU(RVUbandiList, Moolkoli1, "810190", "بررسی سندروم SLOS ژن DHCR7 ", true, 10, 50);
            RVU tmpRVU757 = new RVU(RVUbandiList, Moolkoli1, "810192", "بررسی سندروم ولفرام، ژن WFS1 ", true, 35, 85);
            RVU tmpRVU758 = new RVU(RVUbandiList, Moolkoli1, "810194", "نقص فاکتور 7 انعقادی، بررسی کامل ژن F7 ", true, 45, 65);
            RVU tmpRVU759 = new RVU(RVUbandiList, Moolkoli1, "810196", "نقص فاکتور 10 انعقادی، بررسی ژن F10 ", true, 45, 65);
            RVU tmpRVU760 = new RVU(RVUbandiList, Moolkoli1, "810198", "سندروم برنارد سوئیلر، بررسی ژنهای GP1BA، GP1BB و G9 ", true, 45, 65);
            RVU tmpRVU761 = new RVU(RVUbandiList, Moolkoli1, "810200", "سایر موارد گروه 8 (بررسی 6 تا 10 اگزون با تعیین توالی)", true, 45, 65);
            RVU tmpRVU762 = new RVU(RVUbandiList, Moolkoli1, "810220", "بررسی بیماری PKU با روش تعیین توالی کل ژن برای پدر به همراه فرزند ", false, 20, 55);
            RVU tmpRVU763 = new RVU(RVUbandiList, Moolkoli1, "810222", "بررسی بیماری PKU با روش تعیین توالی کل ژن برای مادر به همراه فرزند ", false, 20, 55);
            RVU tmpRVU764 = new RVU(RVUbandiList, Moolkoli1, "810224", "استفاده از micro array برای تشخیص بیماری ها ", true, 45, 65);
            RVU tmpRVU765 = new RVU(RVUbandiList, Moolkoli1, "810226", "بررسی ژن APC در پولیپوزیس وراثتی ", true, 40, 110);
            RVU tmpRVU766 = new RVU(RVUbandiList, Moolkoli1, "810228", "بررسی نقص آدنوزین دآمیناز ژن ADA ", true, 40, 110);
            RVU tmpRVU767 = new RVU(RVUbandiList, Moolkoli1, "810230", "نقص prothrombinemia بررسی کامل ژن F2 ", true, 40, 110);
            RVU tmpRVU768 = new RVU(RVUbandiList, Moolkoli1, "810232", "نقص فاکتور 5 انعقادی، بررسی کامل ژن F5 ", true, 40, 110);
            RVU tmpRVU769 = new RVU(RVUbandiList, Moolkoli1, "810234", "نقص فاکتور 11 انعقادی، بررسی ژن F11 ", true, 40, 110);
            RVU tmpRVU770 = new RVU(RVUbandiList, Moolkoli1, "810236", "بررسی ژن BLM در سندم بلوم ", true, 40, 110);
            RVU tmpRVU771 = new RVU(RVUbandiList, Moolkoli1, "810238", "بررسی ژن CDH1 در Hereditary Diffuse Gastric Cancer ", true, 40, 110);
            RVU tmpRVU772 = new RVU(RVUbandiList, Moolkoli1, "810240", "بررسی ژن TP53 در سندرم Li-Fraumeni ", true, 40, 110);
            RVU tmpRVU773 = new RVU(RVUbandiList, Moolkoli1, "810242", "بررسی ژن WAS در سندرم ویسکوت آلدریچ ", true, 40, 110);
            RVU tmpRVU774 = new RVU(RVUbandiList, Moolkoli1, "810244", "سایر موارد گروه 9 (بررسی 11 تا 25 اگزون)", true, 40, 110);
            RVU tmpRVU775 = new RVU(RVUbandiList, Moolkoli1, "810260", "بررسی بیماری CF با روش تعیین توالی کل ژن ", true, 40, 110);
            RVU tmpRVU776 = new RVU(RVUbandiList, Moolkoli1, "810262", "بررسی هموفیلی A با روش تعیین توالی کل ژن ", false, 45, 65);
            RVU tmpRVU777 = new RVU(RVUbandiList, Moolkoli1, "810264", "بررسی ژن RB1 در رتینوبلاستوما ", true, 40, 110);
            RVU tmpRVU778 = new RVU(RVUbandiList, Moolkoli1, "810266", "بررسی ژن CLCN7 در بیماری اسئوپتروز ", true, 40, 110);
            RVU tmpRVU779 = new RVU(RVUbandiList, Moolkoli1, "810268", "بررسی 26 تا 50 اگزون ", true, 40, 110);
            RVU tmpRVU780 = new RVU(RVUbandiList, Moolkoli1, "810270", "سایر موارد گروه 10 (بررسی 26 تا 50 اگزون)", true, 40, 110);
            RVU tmpRVU781 = new RVU(RVUbandiList, Moolkoli1, "810280", "بررسی همزمان ژنهای BRCA1 و BRCA2 در سرطان پستان وراثتی ", true, 40, 110);
            RVU tmpRVU782 = new RVU(RVUbandiList, Moolkoli1, "810282", "بررسی بیش از 50 اگزون با روش تعیین توالی ", true, 40, 110);
            // The calls from 810300 to 810306 rise from 25/27 to 45/59. The two after them, 810308
            // and 810310, drop to 20/22 and 10/16. Each pair is a literal, so none of them is
            // computed from 810306.
            RVU tmpRVU783 = new RVU(RVUbandiList, Moolkoli1, "810300", "بررسی 1 تا 20 ژن به صورت یک پانل توسط روش های NGS ", true, 25, 27);
            RVU tmpRVU784 = new RVU(RVUbandiList, Moolkoli1, "810302", "بررسی 21 تا 50 ژن توسط روش های NGS ", true, 32, 37);
            RVU tmpRVU785 = new RVU(RVUbandiList, Moolkoli1, "810304", "بررسی 51 تا 200 ژن توسط روش های NGS ", true, 40, 48);
            RVU tmpRVU786 = new RVU(RVUbandiList, Moolkoli1, "810306", "بررسی بیش از 200 ژن در یک پانل توسط روش های NGS (شامل اگزوم)", true, 45, 59);
            RVU tmpRVU787 = new RVU(RVUbandiList, Moolkoli1, "810308", "بررسی بیش از 200 ژن در یک پانل توسط روش های NGS (شامل اگزوم)، نفر دوم (مقایسه ای) ", true, 20, 22);
            RVU tmpRVU788 = new RVU(RVUbandiList, Moolkoli1, "810310", "بررسی بیش از 200 ژن در یک پانل توسط روش های NGS (شامل اگزوم)، نفر سوم (مقایسه ای) ", true, 10, 16);

            //سیتوژنتیک
            int Sytogenetic = 175;
            // Block for local Sytogenetic, which holds 175, the same value Moolkoli1 holds. Every
            // call from 810000 to 810384 therefore passes group 175, and only the code ranges,
            // 810000 to 810310 and 810320 to 810384, tell the two blocks apart. The block has 24
            // calls; the flag is true on 810348 and on every call from 810370 on.
            RVU tmpRVU789 = new RVU(RVUbandiList, Sytogenetic, "810320", "کاریوتایپ خون با حد تفکیک 400 الی 450 ", false, 6, 12);
            // This description includes a billing instruction about using the ordinary karyotype
            // code when that would give the same result, and the 810340 description below also
            // carries conditions. To this method both are plain text, and no such rule is applied.
            RVU tmpRVU790 = new RVU(RVUbandiList, Sytogenetic, "810322", "کاریوتایپ خون با حد تفکیک بالا(در صورت استفاده از این روش اگر نتیجه حاصله به واسطه کاریوتایپ معمولی هم قابل تشخیص باشد باید کد کاریوتایپ معمولی مورد محاسبه قرار بگیرد) ", false, 8, 17);
            RVU tmpRVU791 = new RVU(RVUbandiList, Sytogenetic, "810324", "کاریوتایپ خون بند ناف ", false, 8, 17);
            RVU tmpRVU792 = new RVU(RVUbandiList, Sytogenetic, "810326", "کاریوتایپ مغز استخوان ", false, 8, 17);
            RVU tmpRVU793 = new RVU(RVUbandiList, Sytogenetic, "810328", "کاریوتایپ مایع آمنیون ", false, 15, 35);
            RVU tmpRVU794 = new RVU(RVUbandiList, Sytogenetic, "810330", "کاریوتایپ پرز جفتی ", false, 14, 34);
            RVU tmpRVU795 = new RVU(RVUbandiList, Sytogenetic, "810332", "کاریوتایپ فیبروبلاست های پوستی ", false, 14, 34);
            RVU tmpRVU796 = new RVU(RVUbandiList, Sytogenetic, "810334", "کاریوتایپ بافت های solid (توموری و غیر توموری شامل بافت جنین سقط شده) ", false, 14, 34);
            RVU tmpRVU797 = new RVU(RVUbandiList, Sytogenetic, "810336", "کاریوتایپ به منظور بررسی سندروم های شکست کروموزومی ", false, 13, 19);
            // 810338 passes 9 and 2, and 810340 right after passes 2 and 8. The two integer pairs
            // convert to doubles, each as written.
            RVU tmpRVU798 = new RVU(RVUbandiList, Sytogenetic, "810338", "بررسی موزاییسم (مطالعه بیش از 20 سلول تا سقف 100 سلول) ", false, 9, 2);
            RVU tmpRVU799 = new RVU(RVUbandiList, Sytogenetic, "810340", "روش های نواربندی اختصاصی غیر از G-band(شامل مواردی همانند C-band، R-Band، NOR-Band و Q-band این روش ها فقط در صورتی که مطابق با استانداردهای آزمایشگاه سیتوژنتیک مورد نیاز باشند قابل محاسبه هستند) ", false, 2, 8);
            RVU tmpRVU800 = new RVU(RVUbandiList, Sytogenetic, "810342", "بررسی Interphase FISH به ازای هر پروب ", false, 6, 12);
            RVU tmpRVU801 = new RVU(RVUbandiList, Sytogenetic, "810344", "بررسی Metaphase FISH به ازای هرپروب ", false, 6, 12);
            RVU tmpRVU802 = new RVU(RVUbandiList, Sytogenetic, "810346", "تشخیص سریع آنیوپلوئیدی های جنین", false, 7, 18);
            RVU tmpRVU803 = new RVU(RVUbandiList, Sytogenetic, "810348", "آزمایش NIPT با استفاده از cell free DNA جنینی برای غربالگری سندروم داون ", true, 4, 13);
            RVU tmpRVU804 = new RVU(RVUbandiList, Sytogenetic, "810360", "کاریوتایپ اضافی برای هر مطالعه", false, 1.5, 4.5);
            RVU tmpRVU805 = new RVU(RVUbandiList, Sytogenetic, "810370", "PGDتعيين جنسيت تا سقف 4 جنين ", true, 40, 110);
            RVU tmpRVU806 = new RVU(RVUbandiList, Sytogenetic, "810372", "PGD تعیین جنسیت هر جنین اضافه ", true, 8, 17);
            RVU tmpRVU807 = new RVU(RVUbandiList, Sytogenetic, "810374", "PGD برای بررسی ترانسلوکاسسیون هر جنین حداکثر تا 8 جنین ", true, 20, 55);
            // This is the longest description in the group-175 cytogenetic calls, and it has no
            // trailing space, unlike many others. Exact-match lookups on descriptions therefore
            // cannot assume a uniform trailing space.
            RVU tmpRVU808 = new RVU(RVUbandiList, Sytogenetic, "810376", "PGD برای بیماری های مولکولی مرحله اول شامل تاييد موتاسيون و بررسي خانوادگي موتاسيون، بررسي بيش از 6 ماركر در فرد مبتلا و در خانواده و موارد مشترك مانند استخراج و غيره و گاهي بررسي هويت افراد و تفسير", true, 30, 36);
            RVU tmpRVU809 = new RVU(RVUbandiList, Sytogenetic, "810378", "مرحله دوم انجام PGD برای بیماری های مولکولی تا 5 جنين", true, 30, 36);
            RVU tmpRVU810 = new RVU(RVUbandiList, Sytogenetic, "810380", "PGDبرای بیماری های مولکولی مرحله دوم، هر جنين اضافه ", true, 13, 28);
            RVU tmpRVU811 = new RVU(RVUbandiList, Sytogenetic, "810382", "PGS با روش array، NGS و یا امثالهم به ازای هر جنین ", true, 12, 13);
            RVU tmpRVU812 = new RVU(RVUbandiList, Sytogenetic, "810384", "بررسی CNV به روش NGS با قدرت تفکیک و عمق بالا", true, 17, 38);
            // Returns the same list object created at the start. Its contents are whatever the
            // 1,122 constructor calls above left in it, since the method itself adds nothing.
            return RVUbandiList;

        }

    }
}
