/*
 * Builds one ordered list of SQL commands and sends it to Database.NonQuery in a single call. The
 * commands create TbNirooCostGroupAdv, add two bit columns to ServiceDetail2 and fill the new
 * table for cost version 30. They then flag a fixed set of existing codes with DeleteIn9904,
 * insert new service rows flagged with AddIn9904, rename and regroup some services, mark
 * parameters as main and stamp version 97. The private helpers only append formatted strings to
 * the shared list passed by ref. The list puts the CREATE and ALTER statements before any insert
 * or update that uses the new table or columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BralaTix;
using DordeRa;
using System.Linq.Expressions;
using System.Globalization;
using MedicalResource;

namespace Dentist
{
    static class Update97
    {
        /// <summary>
        /// The outcome follows the same pattern as the earlier update step. It returns true only
        /// when NonQuery succeeds, and shows error 577 on a false result or error 840 on an
        /// exception. Nothing reaches the database before the single NonQuery call.
        /// </summary>
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdArray = new List<string>();
                //افزودن جدول خدمات پایه خدمات فرعی
                cmdArray.Add(string.Format("CREATE TABLE TbNirooCostGroupAdv(CostGroupCode Integer,\r\n                        CostVersion Integer,\r\n                        KValue Double,\r\n                        MatCost Integer,\r\n                        LabCost Integer,\r\n                        Cost Integer,\r\n                        SpecialIndex Double,\r\n                        ServiceSpecial NVARCHAR(50),\r\n                        CenterDegreeCalc BIT)"));
                // With this composite key each CostGroupCode may appear once per CostVersion. A
                // second insert of the same pair from InitializeListOfNirooCostGroupAdv would be
                // rejected.
                cmdArray.Add(string.Format("ALTER TABLE TbNirooCostGroupAdv ADD CONSTRAINT TbNirooCostGroupAdv_PK PRIMARY KEY(CostGroupCode,CostVersion)"));
                //افزودن فیلد غیرفعال شدن خدمات 9904
                cmdArray.Add("ALTER TABLE ServiceDetail2 ADD AddIn9904 bit");
                // The new columns have no value for existing rows until the next two updates set
                // them to 0. After that, only rows flagged later in this list carry a 1.
                cmdArray.Add("ALTER TABLE ServiceDetail2 ADD DeleteIn9904 bit");
                cmdArray.Add("UPDATE ServiceDetail2 SET AddIn9904=0");
                cmdArray.Add("UPDATE ServiceDetail2 SET DeleteIn9904=0");
                // بروزرسانی جدول خدمات پایه خدمات فرعی
                InitializeListOfNirooCostGroupAdv(ref cmdArray);
                // غیر فعال کردن کدهای دارای ترمیم و بازسازی در حذف مجدد
                DisableCodes(ref cmdArray);
                // درج کدهای جدید در جدول
                InsertCodes(ref cmdArray);
                // اصلاح واژه مغز در کدهای دارای بازسازی و ترمیم دندان
                cmdArray.Add(string.Format("UPDATE ServiceDetail2 SET sname= left(sname,len(sname)-6)+'{0}' WHERE InsuranceType=104 AND fk_groupPrice IN (44,45,48,49)", "ریشه"));
                //خدمات سال 99 ارثیه و اسکریپت
                cmdArray.Add("UPDATE ServiceDetail2 SET fk_groupPrice=75 WHERE InsuranceType=104 AND gid=9 and scode IN ('24110','24120')");
                // These three updates move code pairs in gid 9 to groups 75, 77 and 78, each of
                // which gets a version 30 row in InitializeListOfNirooCostGroupAdv.
                cmdArray.Add("UPDATE ServiceDetail2 SET fk_groupPrice=77 WHERE InsuranceType=104 AND gid=9 and scode IN ('24140','24150')");
                cmdArray.Add("UPDATE ServiceDetail2 SET fk_groupPrice=78 WHERE InsuranceType=104 AND gid=9 and scode IN ('24180','24190')");
                //چرا که متغیرها در قسمت پارامترهای کلی قرار گرفته اند
                cmdArray.Add("UPDATE Paramaters SET IsMainParam=1 WHERE ParamName IN ('CalcYear','NirooGraphiCalcType','NirooJanbazIndex','NirooNormalIndex','NirooVisitCalcType','SalamatCalcType','SalamatGovernmentK','SalamatPrivateK')");

                // The version stamp is the last command, after all schema and data changes in the
                // list.
                cmdArray.Add("UPDATE tblVersion SET Version=97");

                // A false return from NonQuery is reported as error 577; the caller sees false
                // either way.
                if (!Database.NonQuery(MedicalVars.dataConnectionString, cmdArray.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", default(ParizMessageIcon), "Error 577");
                    return false;
                }
                else
                    return true;
            }
            catch (Exception er)
            {
                // The exception is written to a file with the same label that the message box
                // shows.
                Error.SaveToFile(er, "Error 840");
                ParizMessage.ShowOkMessage("خطای شماره 840", default(ParizMessageIcon), "Error 840");
                return false;
            }
        }
        /// <summary>
        /// Reads the next free sid once, then appends 40 inserts with consecutive sids: eight
        /// written out here and 32 generated by the nested loop. Because the sid is read while the
        /// list is being built, the inserts assume no other rows are added to servicedetail2 before
        /// the batch runs.
        /// </summary>
        static void InsertCodes(ref List<string> cmdArray)
        {
            // The cast assumes MaxField returns a numeric value for a non-empty table. MaxField
            // returns the maximum plus one, so the first insert takes an unused sid.
            int sid = (int)Database.MaxField(MedicalVars.dataConnectionString,"servicedetail2", "sid");
            // The first four rows use gid 10 and alternate between groups 80 and 82, both of which
            // get version 30 rows with ServiceSpecial "7-8".
            InsertCodes(ref cmdArray, sid++, 10, "25106", "نهفته در نسج نرم دومین دندان اضافه", "7-8", 80);
            InsertCodes(ref cmdArray, sid++, 10, "25107", "نهفته در نسج سخت دومین دندان اضافه", "7-8", 82);
            InsertCodes(ref cmdArray, sid++, 10, "25108", "نهفته در نسج نرم سومین دندان اضافه", "7-8", 80);
            InsertCodes(ref cmdArray, sid++, 10, "25109", "نهفته در نسج سخت سومین دندان اضافه", "7-8", 82);
            // These four rows share gid 45, group 83 and ServiceSpecial "7", and differ only in
            // code and name.
            InsertCodes(ref cmdArray, sid++, 45, "80100", "جراحي تومورهاي كوچك داخل استخواني-نیم فک بالا راست" , "7",83);
            InsertCodes(ref cmdArray, sid++, 45, "80200", "جراحي تومورهاي كوچك داخل استخواني-نیم فک بالا چپ" , "7", 83);
            InsertCodes(ref cmdArray, sid++, 45, "80300", "جراحي تومورهاي كوچك داخل استخواني-نیم فک پایین چپ" , "7" , 83);
            InsertCodes(ref cmdArray, sid++, 45, "80400", "جراحي تومورهاي كوچك داخل استخواني-نیم فک پایین راست" , "7" , 83);
            string scode, help;
            // Entries are read as regionStr[n - 1], so the outer counter n from 1 to 4 picks
            // entries 0 to 3.
            string[] regionStr = new string[]{"بالا راست","بالا چپ","پایین چپ","پایین راست"};
            for(int n = 1 ; n <= 4 ; n++)
            {
                for (int i = 1; i <= 8; i++)
                {
                    // Each code is "69", then n, then i, then "0"; for example, n = 2 and i = 3
                    // gives "69230". The loops therefore produce codes 69110 through 69480 with a
                    // step of 10 inside each n.
                    scode = "69" + n.ToString() + i.ToString() + "0";
                    // The name is the tooth counter i, a space and the region text picked by n.
                    help = i.ToString() + " " + regionStr[n - 1];
                    // All 32 generated rows use gid 57, ServiceSpecial "6" and group 12, whose
                    // version 30 row also carries ServiceSpecial "6".
                    InsertCodes(ref cmdArray, sid++, 57, scode, help, "6", 12);
                }
            }
        }
        /// <summary>
        /// Writes one ServiceDetail2 row with insuranceType fixed at 104, flag 1, janbazService 0,
        /// Soldier 0, AddIn9904 1 and DeleteIn9904 0. Only sid, gid, scode, sname, ServiceSpecial
        /// and group vary per call.
        /// </summary>
        static void InsertCodes(ref List<string> cmdArray, int sid, int gid, string scode, string sname,string serviceSpecial, int fk_groupPrice)
        {
            // With sid 1000, the first call from InsertCodes yields
            // values(1000,10,'25106',104,'…',1,'7-8',0,80,0,1,0). The name and ServiceSpecial are
            // placed inside single quotes exactly as passed.
            cmdArray.Add(string.Format(
                @"insert into serviceDetail2(sid,gid,scode,insuranceType,sname,flag,ServiceSpecial,janbazService,fk_groupPrice,Soldier,AddIn9904,DeleteIn9904)
                                values({0},{1},'{2}',104,'{3}',1,'{4}',0,{5},0,1,0)",
                    sid++, //SId
                    gid, //GId
                    scode, //SCode
                    sname, //SName
                    serviceSpecial, //ServiceSpecial 
                    fk_groupPrice
                    )
                );
        }
        /// <summary>
        /// Turns the fixed code array into one quoted IN list and issues a single UPDATE that sets
        /// DeleteIn9904 to 1 for matching insurance type 104 rows. Each code is quoted so that it
        /// is compared as text, the same way other statements compare scode with values such as
        /// '24110'.
        /// </summary>
        static void DisableCodes(ref List<string> cmdArray)
        {
            long[] Scodes = new long[] {
                50132,  50165,
                50175,  50185,
                50232,  50265,
                50275,  50285,
                50312,  50322,
                50332,  50365,
                50375,  50385,
                50412,  50422,
                50432,  50452,
                50465,  50475,
                50485,  53132,
                53163,  53173,
                53183,  53232,
                53263,  53273,
                53283,  53312,
                53322,  53332,
                53363,  53373,
                53383,  53412,
                53422,  53432,
                53463,  53473,
                53483,  54163,
                54164,  54173,
                54174,  54183,
                54184,  54263,
                54264,  54273,
                54274,  54283,
                54284,  54312,
                54322,  54342,
                54352,  54363,
                54364,  54373,
                54374,  54383,
                54384,  54412,
                54422,  54442,
                54452,  54463,
                54464,  54473,
                54474,  54483,
                54484,  55165,
                55175,  55185,
                55265,  55275,
                55285,  55312,
                55322,  55342,
                55352,  55365,
                55375,  55385,
                55412,  55422,
                55442,  55452,
                55465,  55475,
                55485,  56142,
                56142,  56152,
                56152,  56162,
                56163,  56164,
                56172,  56173,
                56174,  56182,
                56183,  56184,
                56242,  56242,
                56252,  56252,
                56262,  56263,
                56264,  56272,
                56273,  56274,
                56282,  56283,
                56284,  56362,
                56363,  56364,
                56372,  56373,
                56374,  56382,
                56383,  56384,
                56462,  56463,
                56464,  56472,
                56473,  56474,
                56482,  56483,
                56484,  69100,
                80142,  90140,
                90150,  90160,
                90170,  90240,
                90250,  90260,
                90270,  90340,
                90350,  90360,
                90370,  90440,
                90450,  90460,
                90470,  25101,
                25103,  25104,
                25105,  69200
            };
            // The list opens with "(", and each code appends "'code',". Taking two codes, 50132
            // and 50165, gives "('50132','50165',".
            string all_s_codes = "(";
            foreach (long scode in Scodes)
            {
                all_s_codes += "'" + scode.ToString() + "',";
            }
            // Dropping the final character removes the trailing comma before ")" is added, so the
            // two-code example becomes "('50132','50165')". This step relies on the array being
            // non-empty; with no codes it would strip the "(" itself.
            all_s_codes = all_s_codes.Substring(0, all_s_codes.Length - 1) + ")";

            cmdArray.Add(string.Format(@"UPDATE ServiceDetail2 SET DeleteIn9904=1 where InsuranceType=104 and scode in {0}",all_s_codes));
        }
        
        /// <summary>
        /// CenterDegreeCalc defaults to true and Cost defaults to 0, so only rows that set their
        /// own fixed Cost override them. The double values are formatted with the invariant culture,
        /// so 1.5 and 0.5 always use a period as the decimal separator.
        /// </summary>
        static void InsertIntoTbNirooCostGroupAdv(ref List<string> cmdArray, int costGroupCode, int costVersion, double kValue, int matCost, int labCost, double specialIndex, string serviceSpecial, bool CenterDegreeCalc = true, int cost = 0)
        {
            // For group 1 of version 30 this produces values(1,30,71,378215,0,1.5,'6',1,0). The
            // boolean becomes 1 or 0, and ServiceSpecial is trimmed before it is quoted.
            var cmd = string.Format(CultureInfo.InvariantCulture, @"insert into TbNirooCostGroupAdv(CostGroupCode,CostVersion,KValue,MatCost,LabCost,SpecialIndex,ServiceSpecial,CenterDegreeCalc,Cost) values({0},{1},{2},{3},{4},{5},'{6}',{7},{8})",
                          costGroupCode, costVersion, kValue, matCost, labCost, specialIndex, serviceSpecial.Trim(), CenterDegreeCalc ? 1 : 0, cost);
            cmdArray.Add(cmd);
        }
        /// <summary>
        /// Appends one row per cost group for version 30, and no group code appears twice, as the
        /// primary key requires. The arguments after the version are, in order, KValue, MatCost,
        /// LabCost, SpecialIndex and ServiceSpecial. Only groups 130 and 131 also pass
        /// CenterDegreeCalc and a fixed Cost.
        /// </summary>
        static void InitializeListOfNirooCostGroupAdv(ref List<string> cmdArray)
        {
            //خدمات سال 99 --> نسخه 30 نیرو
            int CostVersion = 30;
            // Groups 1 to 8 share SpecialIndex 1.5, ServiceSpecial "6" and a LabCost of 0, and
            // differ only in KValue and MatCost.
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 1, CostVersion, 71, 378215, 0, 1.5, "6");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 2, CostVersion, 97, 402656, 0, 1.5, "6");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 3, CostVersion, 108, 452188, 0, 1.5, "6");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 4, CostVersion, 119, 571121, 0, 1.5, "6");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 5, CostVersion, 78, 498105, 0, 1.5, "6");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 6, CostVersion, 104, 521546, 0, 1.5, "6");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 7, CostVersion, 126, 546802, 0, 1.5, "6");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 8, CostVersion, 139, 586302, 0, 1.5, "6");
            // Rows with an empty ServiceSpecial are stored as '' and use SpecialIndex 1 instead of
            // 1.5.
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 9, CostVersion, 10, 180000, 0, 1, "");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 10, CostVersion, 20, 207500, 0, 1, "");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 11, CostVersion, 15, 192033, 0, 1, "");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 12, CostVersion, 26, 265553, 0, 1.5, "6");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 13, CostVersion, 50, 213033, 0, 1, "");
            // Groups 14 to 43 repeat in blocks of five with the same KValue and MatCost pattern:
            // 14 to 28 cycle through 100, 200, 300, 400 and 400, and 29 to 43 through 110, 220,
            // 330, 440 and 440.
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 14, CostVersion, 100, 492529, 0, 1.5, "3");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 15, CostVersion, 200, 722226, 0, 1.5, "3");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 16, CostVersion, 300, 966923, 0, 1.5, "3");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 17, CostVersion, 400, 1204119, 0, 1.5, "3");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 18, CostVersion, 400, 1204119, 0, 1.5, "3");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 19, CostVersion, 100, 492529, 0, 1.5, "3");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 20, CostVersion, 200, 722226, 0, 1.5, "3");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 21, CostVersion, 300, 966923, 0, 1.5, "3");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 22, CostVersion, 400, 1204119, 0, 1.5, "3");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 23, CostVersion, 400, 1204119, 0, 1.5, "3");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 24, CostVersion, 100, 492529, 0, 1.5, "3");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 25, CostVersion, 200, 722226, 0, 1.5, "3");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 26, CostVersion, 300, 966923, 0, 1.5, "3");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 27, CostVersion, 400, 1204119, 0, 1.5, "3");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 28, CostVersion, 400, 1204119, 0, 1.5, "3");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 29, CostVersion, 110, 668776, 0, 1.5, "3");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 30, CostVersion, 220, 1077809, 0, 1.5, "3");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 31, CostVersion, 330, 1487832, 0, 1.5, "3");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 32, CostVersion, 440, 1916305, 0, 1.5, "3");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 33, CostVersion, 440, 1916305, 0, 1.5, "3");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 34, CostVersion, 110, 668776, 0, 1.5, "3");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 35, CostVersion, 220, 1077809, 0, 1.5, "3");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 36, CostVersion, 330, 1487832, 0, 1.5, "3");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 37, CostVersion, 440, 1916305, 0, 1.5, "3");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 38, CostVersion, 440, 1916305, 0, 1.5, "3");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 39, CostVersion, 110, 668776, 0, 1.5, "3");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 40, CostVersion, 220, 1077809, 0, 1.5, "3");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 41, CostVersion, 330, 1487832, 0, 1.5, "3");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 42, CostVersion, 440, 1916305, 0, 1.5, "3");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 43, CostVersion, 440, 1916305, 0, 1.5, "3");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 44, CostVersion, 100, 708021, 0, 1.5, "3-7");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 45, CostVersion, 200, 708021, 0, 1.5, "3-7");
            //چرا که ریشه دندان بازسازی شده
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 48, CostVersion, 120, 1583021, 0, 1.5, "3-7");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 49, CostVersion, 240, 2583021, 0, 1.5, "3-7");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 52, CostVersion, 100, 1047373, 0, 1.5, "2-3");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 53, CostVersion, 120, 1110119, 0, 1.5, "2-3");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 54, CostVersion, 120, 1110119, 0, 1.5, "2-3");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 55, CostVersion, 120, 1110119, 0, 1.5, "2-3");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 56, CostVersion, 120, 1110119, 0, 1.5, "2-3");
            // Groups 57 to 74 are the first rows here with a non-zero LabCost. Group 67 has
            // MatCost 0, and group 72 has LabCost 0.
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 57, CostVersion, 1000, 2956112, 6000000, 1.5, "4");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 58, CostVersion, 600, 2131446, 3300000, 1.5, "4");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 59, CostVersion, 600, 1204830, 6000000, 1.5, "4");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 60, CostVersion, 200, 615698, 1800000, 1.5, "4");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 61, CostVersion, 210, 1096896, 2100000, 1.5, "4");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 62, CostVersion, 220, 1578094, 2400000, 1.5, "4");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 63, CostVersion, 230, 2059292, 2700000, 1.5, "4");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 64, CostVersion, 240, 2540490, 3000000, 1.5, "4");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 65, CostVersion, 250, 3021688, 3300000, 1.5, "4");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 66, CostVersion, 300, 1072878, 1200000, 1.5, "4-6");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 67, CostVersion, 240, 0, 1200000, 1.5, "4-6");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 68, CostVersion, 300, 1217044, 1400000, 1.5, "4-6");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 69, CostVersion, 80, 747866, 1500000, 1.5, "4");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 70, CostVersion, 160, 418766, 2500000, 1.5, "4");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 71, CostVersion, 100, 713186, 650000, 1.5, "4");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 72, CostVersion, 100, 1537054, 0, 1.5, "4-6");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 73, CostVersion, 100, 528698, 1400000, 1.5, "4");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 74, CostVersion, 100, 533198, 2100000, 1.5, "4");
            // Groups 75, 77 and 78 are the targets of the gid 9 regrouping in ChangeDatabase, so
            // those services take these KValues.
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 75, CostVersion, 41, 228773, 0, 1.5, "7");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 76, CostVersion, 41, 228773, 0, 1.5, "7");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 77, CostVersion, 45, 228773, 0, 1.5, "7");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 78, CostVersion, 55, 228773, 0, 1.5, "7");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 79, CostVersion, 70, 692600, 0, 1.5, "7-8");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 80, CostVersion, 56, 0, 0, 1.5, "7-8");
                                                     
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 81, CostVersion, 220, 708021, 0, 1.5, "7-8");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 82, CostVersion, 176, 0, 0, 1.5, "7-8");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 83, CostVersion, 250, 750421, 0, 1.5, "7");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 84, CostVersion, 200, 742877, 0, 1.5, "7");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 85, CostVersion, 100, 715000, 0, 1.5, "7");
            //چرا که بریج میله ماده ای
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 86, CostVersion, 200, 1971600, 0, 1.5, "7");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 87, CostVersion, 20, 247600, 0, 1.5, "7");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 88, CostVersion, 50, 127133, 0, 1.5, "7");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 89, CostVersion, 100, 692600, 0, 1.5, "7-8");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 90, CostVersion, 150, 742877, 0, 1.5, "7");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 91, CostVersion, 10, 220073, 0, 1, "");
            // Groups 92 to 94 are the only rows with SpecialIndex 0.5, all paired with
            // ServiceSpecial "9".
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 92, CostVersion, 64, 127133, 0, 0.5, "9");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 93, CostVersion, 128, 127133, 0, 0.5, "9");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 94, CostVersion, 12, 157133, 0, 0.5, "9");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 95, CostVersion, 152, 157133, 0, 1, "");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 96, CostVersion, 14, 0, 0, 1, "");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 97, CostVersion, 200, 770100, 0, 1.5, "8");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 98, CostVersion, 120, 692600, 0, 1.5, "8");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 99, CostVersion, 200, 770100, 0, 1.5, "8");
            // Group 132 is written between 99 and 100; row order in this method does not affect
            // the keyed table.
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 132, CostVersion, 160, 0, 0, 1.5, "8");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 100, CostVersion, 150, 830100, 0, 1.5, "8");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 101, CostVersion, 120, 0, 0, 1.5, "8");
            // Groups 102, 104, 123 and 124 pair a non-zero LabCost with ServiceSpecial "1-2",
            // while group 103 carries the largest MatCost in the list with no LabCost.
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 102, CostVersion, 400, 348866, 700000, 1.5, "1-2");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 103, CostVersion, 600, 16704963, 0, 1.5, "1");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 104, CostVersion, 200, 638732, 1600000, 1.5, "1-2");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 107, CostVersion, 85, 378215, 0, 1.5, "2");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 108, CostVersion, 116, 402656, 0, 1.5, "2");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 109, CostVersion, 130, 452188, 0, 1.5, "2");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 110, CostVersion, 143, 571121, 0, 1.5, "2");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 111, CostVersion, 94, 498105, 0, 1.5, "2");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 112, CostVersion, 125, 521546, 0, 1.5, "2");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 113, CostVersion, 151, 546802, 0, 1.5, "2");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 114, CostVersion, 167, 586302, 0, 1.5, "2");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 115, CostVersion, 35, 297973, 0, 1, "");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 116, CostVersion, 44, 298058, 0, 1, "");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 117, CostVersion, 50, 274233, 0, 1.5, "2");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 118, CostVersion, 80, 408083, 0, 1.5, "2-3");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 119, CostVersion, 160, 512083, 0, 1.5, "2-3");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 120, CostVersion, 100, 683233, 0, 1.5, "2");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 121, CostVersion, 41, 228773, 0, 1, "");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 122, CostVersion, 45, 228773, 0, 1, "");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 123, CostVersion, 300, 663699, 700000, 1.5, "1-2");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 124, CostVersion, 390, 776616, 800000, 1.5, "1-2");
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 125, CostVersion, 200, 476616, 700000, 1.5, "2");
            // Groups 130 and 131 pass zero for KValue, MatCost and LabCost, turn CenterDegreeCalc
            // off and set a fixed Cost instead. These are the same 75600 and 54000 amounts that
            // the earlier update step inserted as PublicCost for cost version 25.
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 130, CostVersion, 0, 0, 0, 1.5, "1-2-3-4-5-6-7-8", false, 75600);
            InsertIntoTbNirooCostGroupAdv(ref cmdArray, 131, CostVersion, 0, 0, 0, 1.5, "1-2-3-4-5-6-7-8", false, 54000);
        }
    }
}
