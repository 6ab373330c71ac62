/*
 * Registers insurance 106 and builds its whole tariff in one batch. The batch widens two name
 * columns, adds the Service.b106 flag, inserts the Insurance and InsuranceDetail rows, and adds a
 * priceGroup row per tariff item. It also adds twelve new Service groups and one servicedetail2
 * row per billable item, most of them per tooth. Per-tooth rows come from nested loops where j
 * picks one of four quadrants and k the tooth, and each row points at its price group through
 * fk_groupPrice. The statements run in list order through Database.NonQuery, ending with
 * tblVersion set to 59. The only read before that is the MaxField call that seeds the sid counter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MedicalResource;
using BralaTix;
using DordeRa;

namespace Dentist
{
    static class Update59
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdArray = new List<string>();

                // Both ALTER COLUMN statements widen names to 250 characters, and they come before
                // the batch inserts long descriptive names into priceGroup and Service.
                cmdArray.Add("ALTER TABLE priceGroup ALTER COLUMN gname nvarchar(250)");

                cmdArray.Add("ALTER TABLE Service ALTER COLUMN name nvarchar(250)");
                // b106 must exist before AddToService and the later update write it. Every new
                // Service row gets b106 true and b103, b104 and b105 false.
                cmdArray.Add("ALTER TABLE Service ADD b106 Bit");

                // Insurance and InsuranceDetail both use id 106, and the detail row links back
                // through fk_insurance=106. The same code is written into every priceGroup and
                // servicedetail2 row below.
                cmdArray.Add(string.Format("insert into Insurance(id,name,franshiz,flag) values(106,'{0}',0,true)", "شرکت نفت"));
                cmdArray.Add(string.Format("insert into InsuranceDetail(id,bname,fk_insurance,fordoctor,flag) values(106,'{0}',106,true,true)", "شرکت نفت"));

                // Each price group is keyed by a gid from 2010 upward, and the servicedetail2 rows
                // below pass these numbers as fk_groupPrice. A gid changed here must therefore
                // change at its matching AddToServiceDetail call. The third argument is stored as
                // gcomment and mostly repeats the scode prefix used by that group's rows, such as
                // 2298 for 2020.
                AddToPriceGroup(ref cmdArray, 2010, "ویزیت", "", 220000);
                AddToPriceGroup(ref cmdArray, 2020, "آمالگام یک سطحی", "2298", 680000);
                AddToPriceGroup(ref cmdArray, 2030, "آمالگام دو سطحی", "4528", 930000);
                AddToPriceGroup(ref cmdArray, 2040, "آمالگام سه سطحی", "4529", 1040000);
                AddToPriceGroup(ref cmdArray, 2050, "آمالگام کلاس 5", "4530", 680000);
                AddToPriceGroup(ref cmdArray, 2060, "بیلدآپ با آمالگام و پین داخل کانال با گرافی بعد از کار", "", 1000000);
                AddToPriceGroup(ref cmdArray, 2070, "کامپوزیت یک سطحی", "4540", 750000);
                AddToPriceGroup(ref cmdArray, 2080, "کامپوزیت دو سطحی", "4534", 1000000);
                AddToPriceGroup(ref cmdArray, 2090, "کامپوزیت سه سطحی", "4535", 1210000);
                AddToPriceGroup(ref cmdArray, 2100, "کامپوزیت کلاس 5", "4536", 670000);
                AddToPriceGroup(ref cmdArray, 2110, "پین داخل عاج", "", 190000);
                AddToPriceGroup(ref cmdArray, 2111, "پین داخل کانال", "", 290000);
                AddToPriceGroup(ref cmdArray, 2120, "بیلدآپ با کامپوزیت و پین داخل کانال با گرافی بعد کار", "1250", 1300000);
                AddToPriceGroup(ref cmdArray, 2130, "جرم گیری و بروساژ فکین", "4542", 1460000);
                AddToPriceGroup(ref cmdArray, 2140, "رادیوگرافی پری اپیکال", "1236 , 1237", 165000);
                AddToPriceGroup(ref cmdArray, 2150, "فلورایدتراپی دو فک", "", 480000);
                AddToPriceGroup(ref cmdArray, 2160, "کشیدن دندان قدامی", "1270", 390000);
                AddToPriceGroup(ref cmdArray, 2170, "کشیدن دندان خلفی", "1220", 430000);
                AddToPriceGroup(ref cmdArray, 2180, "کشیدن دندان عقل", "1221", 530000);
                AddToPriceGroup(ref cmdArray, 2190, "شستشو و پانسمان درای ساکت", "1222", 100000);
                AddToPriceGroup(ref cmdArray, 2200, "کشیدن دندان نسج نرم همراه گرافی قبل و بعد", "1225", 960000);
                AddToPriceGroup(ref cmdArray, 2210, "کشیدن دندان نسج سخت همراه گرافی قبل و بعد", "1223", 2400000);
                AddToPriceGroup(ref cmdArray, 2220, "فیشورسیلانت هر دندان", "1224", 430000);
                AddToPriceGroup(ref cmdArray, 2230, "پانسمان", "1271", 100000);
                AddToPriceGroup(ref cmdArray, 2240, "پالپوتومی با پانسمان مربوطه", "3006", 770000);
                AddToPriceGroup(ref cmdArray, 2250, "پالپوتومی دندان شیری", "1242", 960000);
                AddToPriceGroup(ref cmdArray, 2260, "تجدید مجدد ریشه دندانها همراه گرافی قبل و بعد درمان - تک کانال", "4518", 1400000);
                AddToPriceGroup(ref cmdArray, 2261, "تجدید مجدد ریشه دندانها همراه گرافی قبل و بعد درمان - دو کانال", "4519", 2880000);
                AddToPriceGroup(ref cmdArray, 2262, "تجدید مجدد ریشه دندانها همراه گرافی قبل و بعد درمان - سه کانال", "4520", 4320000);
                AddToPriceGroup(ref cmdArray, 2270, "درمان ریشه RCT با پانسمان و گرافی مربوطه قبل و بعد درمان - تک کانال", "4518", 960000);
                AddToPriceGroup(ref cmdArray, 2271, "درمان ریشه RCT با پانسمان و گرافی مربوطه قبل و بعد درمان - دو کانال", "4519", 1920000);
                AddToPriceGroup(ref cmdArray, 2272, "درمان ریشه RCT با پانسمان و گرافی مربوطه قبل و بعد درمان - سه کانال", "4520", 2880000);
                AddToPriceGroup(ref cmdArray, 2273, "درمان ریشه RCT با پانسمان و گرافی مربوطه قبل و بعد درمان - چهار کانال", "4521", 3840000);

                // Service ids 63 to 74 are new groups, and the detail rows below use them as gid.
                AddToService(ref cmdArray, 63, "آمالگام");
                AddToService(ref cmdArray, 64, "بیلدآپ با آمالگام و پین داخل کانال با گرافی بعد از کار");
                AddToService(ref cmdArray, 65, "کامپوزیت");
                AddToService(ref cmdArray, 66, "بیلدآپ با کامپوزیت و پین داخل کانال با گرافی بعد کار");
                AddToService(ref cmdArray, 67, "کشیدن دندان");
                AddToService(ref cmdArray, 68, "شستشو و پانسمان درای ساکت");
                AddToService(ref cmdArray, 69, "کشیدن دندان نسج نرم همراه گرافی قبل و بعد");
                AddToService(ref cmdArray, 70, "کشیدن دندان نسج سخت همراه گرافی قبل و بعد");
                AddToService(ref cmdArray, 71, "پالپوتومی با پانسمان مربوطه");
                AddToService(ref cmdArray, 72, "پالپوتومی دندان شیری");
                AddToService(ref cmdArray, 73, "تجدید مجدد ریشه دندانها همراه گرافی قبل و بعد درمان");
                AddToService(ref cmdArray, 74, "درمان ریشه RCT با پانسمان و گرافی مربوطه قبل و بعد درمان");

                // These ids are exactly the existing Service groups that the servicedetail2 rows
                // below use as gid besides 63 to 74: 51 for the single row under 2010, then 26,
                // 25, 11, 1, 16, 15 and 27. A new detail loop under another existing id would need
                // that id added here.
                cmdArray.Add("update Service set b106 = true where id=51 or id=25 or id=26 or id=11 or id=1 or id=16 or id=15 or id=27");

                // MaxField is read now, before the batch runs, so rows added by this batch are not
                // counted. The counter then feeds sid to every AddToServiceDetail call and is
                // post-incremented, so consecutive rows get consecutive sid values.
                int i = (int)Database.MaxField(MedicalVars.dataConnectionString, "servicedetail2", "sid");

                string scode, sname;
                // Index j - 1 maps loop quadrant 1 to 4 onto its name, so the digit in scode and
                // the name in sname always refer to the same quadrant.
                string[] toothPosition = new string[] { "بالا راست", "بالا چپ", "پایین چپ", "پایین راست" };

                // The only detail row of Service 51 carries the fixed scode 90000 and links to
                // price group 2010.
                AddToServiceDetail(ref cmdArray, i++, "90000", "ویزیت", 51, 2010);

                for (int j = 1; j <= 4; j++)
                {
                    for (int k = 1; k <= 8; k++)
                    {
                        // scode is the four-digit prefix followed by quadrant j and tooth k, and
                        // sname puts k before the quadrant name. For example, j=2 and k=5 give
                        // scode 229825 and an sname starting with 5 and toothPosition[1]. Each
                        // loop of this shape writes 4 × 8 = 32 rows.
                        scode = "2298" + j.ToString() + k.ToString();
                        sname = k.ToString() + " " + toothPosition[j - 1] + " 1 سطحی";
                        AddToServiceDetail(ref cmdArray, i++, scode, sname, 63, 2020);
                    }
                }

                // The next three loops repeat that shape with prefixes 4528, 4529 and 4530 under
                // Service 63. Only the price group and the sname suffix change.
                for (int j = 1; j <= 4; j++)
                {
                    for (int k = 1; k <= 8; k++)
                    {
                        scode = "4528" + j.ToString() + k.ToString();
                        sname = k.ToString() + " " + toothPosition[j - 1] + " 2 سطحی";
                        AddToServiceDetail(ref cmdArray, i++, scode, sname, 63, 2030);
                    }
                }

                for (int j = 1; j <= 4; j++)
                {
                    for (int k = 1; k <= 8; k++)
                    {
                        scode = "4529" + j.ToString() + k.ToString();
                        sname = k.ToString() + " " + toothPosition[j - 1] + " 3 سطحی";
                        AddToServiceDetail(ref cmdArray, i++, scode, sname, 63, 2040);
                    }
                }

                for (int j = 1; j <= 4; j++)
                {
                    for (int k = 1; k <= 8; k++)
                    {
                        scode = "4530" + j.ToString() + k.ToString();
                        sname = k.ToString() + " " + toothPosition[j - 1] + " کلاس 5";
                        AddToServiceDetail(ref cmdArray, i++, scode, sname, 63, 2050);
                    }
                }

                // Here quadrant and tooth sit inside the code with a trailing 0, so j=3 and k=7
                // give 64370. Groups 26 and 25 below use the same layout.
                for (int j = 1; j <= 4; j++)
                {
                    for (int k = 1; k <= 8; k++)
                    {
                        scode = "64" + j.ToString() + k.ToString() + "0";
                        sname = k.ToString() + " " + toothPosition[j - 1];
                        AddToServiceDetail(ref cmdArray, i++, scode, sname, 64, 2060);
                    }
                }

                // These four loops mirror the four under Service 63, with prefixes 4540, 4534,
                // 4535 and 4536 under Service 65 and price groups 2070 to 2100.
                for (int j = 1; j <= 4; j++)
                {
                    for (int k = 1; k <= 8; k++)
                    {
                        scode = "4540" + j.ToString() + k.ToString();
                        sname = k.ToString() + " " + toothPosition[j - 1] + " 1 سطحی";
                        AddToServiceDetail(ref cmdArray, i++, scode, sname, 65, 2070);
                    }
                }

                for (int j = 1; j <= 4; j++)
                {
                    for (int k = 1; k <= 8; k++)
                    {
                        scode = "4534" + j.ToString() + k.ToString();
                        sname = k.ToString() + " " + toothPosition[j - 1] + " 2 سطحی";
                        AddToServiceDetail(ref cmdArray, i++, scode, sname, 65, 2080);
                    }
                }

                for (int j = 1; j <= 4; j++)
                {
                    for (int k = 1; k <= 8; k++)
                    {
                        scode = "4535" + j.ToString() + k.ToString();
                        sname = k.ToString() + " " + toothPosition[j - 1] + " 3 سطحی";
                        AddToServiceDetail(ref cmdArray, i++, scode, sname, 65, 2090);
                    }
                }

                for (int j = 1; j <= 4; j++)
                {
                    for (int k = 1; k <= 8; k++)
                    {
                        scode = "4536" + j.ToString() + k.ToString();
                        sname = k.ToString() + " " + toothPosition[j - 1] + " کلاس 5";
                        AddToServiceDetail(ref cmdArray, i++, scode, sname, 65, 2100);
                    }
                }

                // Services 26 and 25 are existing ids that the b106 update above marks. Their rows
                // still link to the new price groups 2110 and 2111.
                for (int j = 1; j <= 4; j++)
                {
                    for (int k = 1; k <= 8; k++)
                    {
                        scode = "26" + j.ToString() + k.ToString() + "0";
                        sname = k.ToString() + " " + toothPosition[j - 1];
                        AddToServiceDetail(ref cmdArray, i++, scode, sname, 26, 2110);
                    }
                }

                for (int j = 1; j <= 4; j++)
                {
                    for (int k = 1; k <= 8; k++)
                    {
                        scode = "25" + j.ToString() + k.ToString() + "0";
                        sname = k.ToString() + " " + toothPosition[j - 1];
                        AddToServiceDetail(ref cmdArray, i++, scode, sname, 25, 2111);
                    }
                }

                // Prefix 1250 matches the gcomment given to price group 2120.
                for (int j = 1; j <= 4; j++)
                {
                    for (int k = 1; k <= 8; k++)
                    {
                        scode = "1250" + j.ToString() + k.ToString();
                        sname = k.ToString() + " " + toothPosition[j - 1];
                        AddToServiceDetail(ref cmdArray, i++, scode, sname, 66, 2120);
                    }
                }

                // These three items are single rows with no tooth position, each under an existing
                // Service id. Their scode values 4542 and 1236 match their price-group comments,
                // while 36300 stands alone.
                AddToServiceDetail(ref cmdArray, i++, "4542", "جرم گیری و بروساژ فکین", 11, 2130);
                AddToServiceDetail(ref cmdArray, i++, "1236", "رادیوگرافی پری اپیکال", 1, 2140);
                AddToServiceDetail(ref cmdArray, i++, "36300", "فلورایدتراپی دو فک", 16, 2150);

                // Tooth numbers for Service 67 are split across three price groups, each with its
                // own prefix: k 1 to 3 under 2160 (12 rows), k 4 to 7 under 2170 (16 rows) and k 8
                // alone under 2180 (4 rows). Every quadrant and tooth from 1 to 8 therefore
                // appears exactly once.
                for (int j = 1; j <= 4; j++)
                {
                    for (int k = 1; k <= 3; k++)
                    {
                        scode = "1270" + j.ToString() + k.ToString();
                        sname = k.ToString() + " " + toothPosition[j - 1];
                        AddToServiceDetail(ref cmdArray, i++, scode, sname, 67, 2160);
                    }
                }

                for (int j = 1; j <= 4; j++)
                {
                    for (int k = 4; k <= 7; k++)
                    {
                        scode = "1220" + j.ToString() + k.ToString();
                        sname = k.ToString() + " " + toothPosition[j - 1];
                        AddToServiceDetail(ref cmdArray, i++, scode, sname, 67, 2170);
                    }
                }

                for (int j = 1; j <= 4; j++)
                {
                    for (int k = 8; k <= 8; k++)
                    {
                        scode = "1221" + j.ToString() + k.ToString();
                        sname = k.ToString() + " " + toothPosition[j - 1];
                        AddToServiceDetail(ref cmdArray, i++, scode, sname, 67, 2180);
                    }
                }

                // From here the loops return to the full tooth range 1 to 8, each with its own
                // prefix, Service id and price group.
                for (int j = 1; j <= 4; j++)
                {
                    for (int k = 1; k <= 8; k++)
                    {
                        scode = "1222" + j.ToString() + k.ToString();
                        sname = k.ToString() + " " + toothPosition[j - 1];
                        AddToServiceDetail(ref cmdArray, i++, scode, sname, 68, 2190);
                    }
                }

                for (int j = 1; j <= 4; j++)
                {
                    for (int k = 1; k <= 8; k++)
                    {
                        scode = "1225" + j.ToString() + k.ToString();
                        sname = k.ToString() + " " + toothPosition[j - 1];
                        AddToServiceDetail(ref cmdArray, i++, scode, sname, 69, 2200);
                    }
                }

                for (int j = 1; j <= 4; j++)
                {
                    for (int k = 1; k <= 8; k++)
                    {
                        scode = "1223" + j.ToString() + k.ToString();
                        sname = k.ToString() + " " + toothPosition[j - 1];
                        AddToServiceDetail(ref cmdArray, i++, scode, sname, 70, 2210);
                    }
                }

                // This loop and the next link to existing Services 15 and 27 rather than to a new
                // group.
                for (int j = 1; j <= 4; j++)
                {
                    for (int k = 1; k <= 8; k++)
                    {
                        scode = "1224" + j.ToString() + k.ToString();
                        sname = k.ToString() + " " + toothPosition[j - 1];
                        AddToServiceDetail(ref cmdArray, i++, scode, sname, 15, 2220);
                    }
                }

                for (int j = 1; j <= 4; j++)
                {
                    for (int k = 1; k <= 8; k++)
                    {
                        scode = "1271" + j.ToString() + k.ToString();
                        sname = k.ToString() + " " + toothPosition[j - 1];
                        AddToServiceDetail(ref cmdArray, i++, scode, sname, 27, 2230);
                    }
                }

                for (int j = 1; j <= 4; j++)
                {
                    for (int k = 1; k <= 8; k++)
                    {
                        scode = "3006" + j.ToString() + k.ToString();
                        sname = k.ToString() + " " + toothPosition[j - 1];
                        AddToServiceDetail(ref cmdArray, i++, scode, sname, 71, 2240);
                    }
                }

                // This loop uses quadrant digits 5 to 8 (j + 4) and letters A to E instead of
                // tooth numbers. For example, j=1 and k=3 give scode 124253 and an sname beginning
                // with C and toothPosition[0]; the loop writes 4 × 5 = 20 rows.
                for (int j = 1; j <= 4; j++)
                {
                    for (int k = 1; k <= 5; k++)
                    {
                        scode = "1242" + (j + 4).ToString() + k.ToString();
                        sname = "ABCDE".Substring(k - 1, 1) + " " + toothPosition[j - 1];
                        AddToServiceDetail(ref cmdArray, i++, scode, sname, 72, 2250);
                    }
                }

                // The loops for price groups 2260 to 2262 append 1 to the code, and those for 2270
                // to 2273 append 2. Both families therefore share prefixes 4518 to 4520 yet keep
                // distinct scode values. For example, j=1 and k=6 give 4518161 under Service 73
                // and 4518162 under Service 74.
                for (int j = 1; j <= 4; j++)
                {
                    for (int k = 1; k <= 8; k++)
                    {
                        scode = "4518" + j.ToString() + k.ToString() + "1";
                        sname = k.ToString() + " " + toothPosition[j - 1] + " 1 کانال";
                        AddToServiceDetail(ref cmdArray, i++, scode, sname, 73, 2260);
                    }
                }

                for (int j = 1; j <= 4; j++)
                {
                    for (int k = 1; k <= 8; k++)
                    {
                        scode = "4519" + j.ToString() + k.ToString() + "1";
                        sname = k.ToString() + " " + toothPosition[j - 1] + " 2 کانال";
                        AddToServiceDetail(ref cmdArray, i++, scode, sname, 73, 2261);
                    }
                }

                for (int j = 1; j <= 4; j++)
                {
                    for (int k = 1; k <= 8; k++)
                    {
                        scode = "4520" + j.ToString() + k.ToString() + "1";
                        sname = k.ToString() + " " + toothPosition[j - 1] + " 3 کانال";
                        AddToServiceDetail(ref cmdArray, i++, scode, sname, 73, 2262);
                    }
                }

                for (int j = 1; j <= 4; j++)
                {
                    for (int k = 1; k <= 8; k++)
                    {
                        scode = "4518" + j.ToString() + k.ToString() + "2";
                        sname = k.ToString() + " " + toothPosition[j - 1] + " 1 کانال";
                        AddToServiceDetail(ref cmdArray, i++, scode, sname, 74, 2270);
                    }
                }

                for (int j = 1; j <= 4; j++)
                {
                    for (int k = 1; k <= 8; k++)
                    {
                        scode = "4519" + j.ToString() + k.ToString() + "2";
                        sname = k.ToString() + " " + toothPosition[j - 1] + " 2 کانال";
                        AddToServiceDetail(ref cmdArray, i++, scode, sname, 74, 2271);
                    }
                }

                for (int j = 1; j <= 4; j++)
                {
                    for (int k = 1; k <= 8; k++)
                    {
                        scode = "4520" + j.ToString() + k.ToString() + "2";
                        sname = k.ToString() + " " + toothPosition[j - 1] + " 3 کانال";
                        AddToServiceDetail(ref cmdArray, i++, scode, sname, 74, 2272);
                    }
                }

                // Only the Service 74 family has a 4521 loop, matching price group 2273.
                for (int j = 1; j <= 4; j++)
                {
                    for (int k = 1; k <= 8; k++)
                    {
                        scode = "4521" + j.ToString() + k.ToString() + "2";
                        sname = k.ToString() + " " + toothPosition[j - 1] + " 4 کانال";
                        AddToServiceDetail(ref cmdArray, i++, scode, sname, 74, 2273);
                    }
                }

                // The version is set in the same batch as the changes it records, after all of
                // them.
                cmdArray.Add("UPDATE tblVersion SET Version=59 WHERE ID=1");

                if (!Database.NonQuery(MedicalVars.dataConnectionString, cmdArray.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 839", ParizMessageIcon.Stop, "Error 839");
                    return false;
                }
                else
                    return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 840");
                ParizMessage.ShowOkMessage("خطای شماره 840", ParizMessageIcon.Stop, "Error 840");
                return false;
            }
        }

        /// <summary>
        /// Inserts one Service group with flag stored as the string '1' and uflag true. Of the four
        /// insurer flags, only b106 is set.
        /// </summary>
        static void AddToService(ref List<string> cmdArray, int groupCode, string groupName)
        {
            cmdArray.Add(string.Format(@"insert into Service(id,name,flag,uflag,b104,b105,b103,b106)
                    values({0},'{1}','1',true,false,false,false,true)", groupCode, groupName));
        }

        /// <summary>
        /// Placeholder {3} fills both governmentPrice and privatePrice, so each group carries one
        /// price for both. k is 0, basedOnK is false, and insurerCode is fixed at 106.
        /// </summary>
        static void AddToPriceGroup(ref List<string> cmdArray, int groupCode, string groupName, string groupComment, int groupPrice)
        {
            cmdArray.Add(string.Format(@"insert into priceGroup(gid,gname,gcomment,k,governmentPrice,privatePrice,basedOnK,flag,insurerCode)
                    values({0},'{1}','{2}',0,{3},{3},false,true,106)", groupCode, groupName, groupComment, groupPrice));
        }
        /// <summary>
        /// Writes one servicedetail2 row for insuranceType 106 with flag 1, serviceSpecial as an
        /// empty string, and every price, franchise and K column 0. The only price link is
        /// fk_groupPrice, which holds the priceGroup gid passed as groupPriceCode.
        /// </summary>
        static void AddToServiceDetail(ref List<string> cmdArray, int sid, string scode, string sname, int gid, int groupPriceCode)
        {
            cmdArray.Add(string.Format(@"insert into servicedetail2(sid,gid,scode,sname,insuranceType,
                sprice,franshizP,franshizM,K,basedOnK,
                flag,consumable,oldK,K9205,pricePublic,
                priceSpecial,serviceSpecial,janbazService,Soldier,fk_groupPrice) values(
                {0},{1},'{2}','{3}',106,
                0,0,0,0,0,
                1,0,0,0,0,
                0,'',0,0,{4})", sid, gid, scode, sname, groupPriceCode));
        }

    }

}
