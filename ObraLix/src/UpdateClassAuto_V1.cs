/*
 * Applies numbered database upgrades: each Update class queues SQL statements for one version
 * step, ends the list with a write of its own number to tblVersion, and sends the whole list in
 * one ExecuteNonQuery call. ChangeDatabase returns true on success; when that call reports failure
 * it shows error 577, and any exception is saved to a file and shown as error 578, both returning
 * false. Several steps build on rows from others, such as Update108 renaming the 3010 entries that
 * Update107 inserts and Update112 repricing the service codes 1 to 5 that Update110 inserts.
 * Update109 also reads the 1401 tariff rows, reprices them in memory for 1402, inserts them as new
 * rows and then opens two price forms.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BralaTix;
using DordeRa;

namespace ObraLix
{
    static class Update113
    {
        public static bool ChangeDatabase()
        {
            try
            {
                // The two new columns have no default, so existing Insurance2 rows hold NULL in
                // BankName and AccountNo after this step.
                List<string> commands = new List<string>();
                commands.Add("ALTER TABLE Insurance2 ADD BankName NVARCHAR(50)");
                commands.Add("ALTER TABLE Insurance2 ADD AccountNo NVARCHAR(50)");
                commands.Add("UPDATE tblVersion SET Version=113");

                // ExecuteNonQuery receives the whole array at once; a false result is reported as
                // error 577 and the method returns false instead of true.
                if (MedicalVars.DataConnection.ExecuteNonQuery(commands.ToArray()) == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", BralaTix.ParizMessageIcon.Error, "Error 577");
                    return false;
                }

                return true;
            }
            catch (Exception ex) //Error 578
            {
                // Any exception, including one raised while building the commands, is written to a
                // file under the tag Error 578 before the message is shown.
                Error.SaveToFile(ex, "Error 578");
                ParizMessage.ShowOkMessage("خطای شماره 578", BralaTix.ParizMessageIcon.Error, "Error 578");
                return false;
            }
        }
    }

    static class Update112
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> commands = new List<string>();

                // Each statement matches on scode alone, so every ServiceDetail2 row with that
                // code changes whatever its insuranceType; the first one reads update
                // ServiceDetail2 set sprice=110000 where scode='1'. Codes 1 to 5 are the ones
                // Update110 inserts for insurance type 103 at 80000 to 1820000.
                commands.Add(string.Format("update ServiceDetail2 set sprice={0} where scode='{1}'", 110000, "1"));
                commands.Add(string.Format("update ServiceDetail2 set sprice={0} where scode='{1}'", 250000, "2"));
                commands.Add(string.Format("update ServiceDetail2 set sprice={0} where scode='{1}'", 392000, "3"));
                commands.Add(string.Format("update ServiceDetail2 set sprice={0} where scode='{1}'", 784000, "4"));
                commands.Add(string.Format("update ServiceDetail2 set sprice={0} where scode='{1}'", 2300100, "5"));

                // Queued after the price updates, so the version number is the final statement in
                // the batch.
                commands.Add("UPDATE tblVersion SET Version=112");

                if (MedicalVars.DataConnection.ExecuteNonQuery(commands.ToArray()) == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", BralaTix.ParizMessageIcon.Error, "Error 577");
                    return false;
                }

                return true;
            }
            catch (Exception ex) //Error 578
            {
                Error.SaveToFile(ex, "Error 578");
                ParizMessage.ShowOkMessage("خطای شماره 578", BralaTix.ParizMessageIcon.Error, "Error 578");
                return false;
            }
        }
    }

    static class Update111
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> commands = new List<string>();
                // MaxField's result is the starting sid; newSid++ hands out the current value and
                // then adds one, so if it returned 500 the four inserts below get sids 500, 501,
                // 502 and 503.
                int newSid = Convert.ToInt32(MedicalVars.DataConnection.MaxField("servicedetail2", "sid"));

                // A one-element array keeps the insert inside a loop, so adding another insurance
                // type to it would insert the same service for that type with the next sid.
                int[] insarray = { 103 };

                // Inserts scode 6 in group 8 at price 200000 with franshizM 0; placeholder {1} is
                // used twice, so outputcode always equals scode.
                foreach (int insid in insarray)
                {
                    //100003
                    commands.Add(string.Format("insert into ServiceDetail2(sid,gid,scode,insuranceType,sname,sprice,flag,rvu3,outputcode,codetype,franshizM) values({0},8,'{1}',{2},'{3}',{4},1,1,'{1}',1,{5})",
                        newSid++, "6", insid, "اندازه گیری قندخون با گلوکومتر", 200000, 0));

                }

                // The second batch repeats one service for insurance types 103, 104 and 105, each
                // taking its own sid from the same counter.
                insarray = new int[] { 103, 104, 105 };

                // Group 19 rows also set star, sharp, plus, prfk and teck to 0, 1, 1, 0.58 and 0,
                // and the price placeholder receives 0. The title is placed inside single quotes
                // without escaping, so any replacement title must contain no apostrophe.
                foreach (int insid in insarray)
                {
                    //7010052
                    commands.Add(string.Format(@"insert into ServiceDetail2(sid,gid,scode,insuranceType,sname,sprice,flag,rvu3,outputcode,codetype,franshizM,star,sharp,plus,prfk,teck) 
                            values({0},19,'{1}',{2},'{3}',{4},1,1,'{1}',1,{5},0,1,1,0.58,0)",
                        newSid++, "900017", insid, "انفوزیون داخل وریدی آنتی دوت توسط پزشک یا زیر نظر مستقیم پزشک در مسمویت ها به ازای هر یک ساعت اضافه", 0, 0));
                }
                
                //Version
                commands.Add("UPDATE tblVersion SET Version=111");

                if (MedicalVars.DataConnection.ExecuteNonQuery(commands.ToArray()) == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", BralaTix.ParizMessageIcon.Error, "Error 577");
                    return false;
                }

                return true;
            }
            catch (Exception ex) //Error 578
            {
                Error.SaveToFile(ex, "Error 578");
                ParizMessage.ShowOkMessage("خطای شماره 578", BralaTix.ParizMessageIcon.Error, "Error 578");
                return false;
            }
        }
    }

    static class Update110
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> commands = new List<string>();
                // Same sid scheme as Update111: the five inserts take the MaxField value and the
                // next four integers.
                int newSid = Convert.ToInt32(MedicalVars.DataConnection.MaxField("servicedetail2", "sid"));

                // Only insurance type 103 gets these services; adding a type to the array would
                // insert all five again for it with new sids.
                int[] insarray = { 103 };

                // Each insert uses group 8 with scodes 1 to 5 priced 80000, 200000, 320000, 640000
                // and 1820000, copies scode into outputcode, and sets flag, rvu3 and codetype to 1
                // and franshizM to 0.
                foreach (int insid in insarray)
                {
                    //100002
                    commands.Add(string.Format("insert into ServiceDetail2(sid,gid,scode,insuranceType,sname,sprice,flag,rvu3,outputcode,codetype,franshizM) values({0},8,'{1}',{2},'{3}',{4},1,1,'{1}',1,{5})",
                        newSid++, "1", insid, "اندازه گیری فشارخون", 80000, 0));

                    //100008
                    commands.Add(string.Format("insert into ServiceDetail2(sid,gid,scode,insuranceType,sname,sprice,flag,rvu3,outputcode,codetype,franshizM) values({0},8,'{1}',{2},'{3}',{4},1,1,'{1}',1,{5})",
                        newSid++, "2", insid, "اکسیژن تراپی هر ساعت", 200000, 0));
                    
                    //100031
                    commands.Add(string.Format("insert into ServiceDetail2(sid,gid,scode,insuranceType,sname,sprice,flag,rvu3,outputcode,codetype,franshizM) values({0},8,'{1}',{2},'{3}',{4},1,1,'{1}',1,{5})",
                        newSid++, "3", insid, "شستشوی یک  گوش", 320000, 0));

                    //100032
                    commands.Add(string.Format("insert into ServiceDetail2(sid,gid,scode,insuranceType,sname,sprice,flag,rvu3,outputcode,codetype,franshizM) values({0},8,'{1}',{2},'{3}',{4},1,1,'{1}',1,{5})",
                        newSid++, "4", insid, "شستشوی دو گوش", 640000, 0));

                    //100039
                    commands.Add(string.Format("insert into ServiceDetail2(sid,gid,scode,insuranceType,sname,sprice,flag,rvu3,outputcode,codetype,franshizM) values({0},8,'{1}',{2},'{3}',{4},1,1,'{1}',1,{5})",
                        newSid++, "5", insid, "تامپونمان بینی جهت کنترل خونریزی", 1820000, 0));

                }

                //Version
                commands.Add("UPDATE tblVersion SET Version=110");

                if (MedicalVars.DataConnection.ExecuteNonQuery(commands.ToArray()) == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", BralaTix.ParizMessageIcon.Error, "Error 577");
                    return false;
                }

                return true;
            }
            catch (Exception ex) //Error 578
            {
                Error.SaveToFile(ex, "Error 578");
                ParizMessage.ShowOkMessage("خطای شماره 578", BralaTix.ParizMessageIcon.Error, "Error 578");
                return false;
            }
        }
    }

    static class Update109
    {
        public static bool ChangeDatabase()
        {
            try
            {
                #region TBase
                // This region copies every 1401 TbBaseVisitCost row into year 1402 at new prices;
                // the rows change only in memory and are then written as INSERT text, so the 1401
                // rows are not touched.
                DataTable TBaseList = new DataTable();

                // Rows come back ordered by ID and every later price assignment addresses a row by
                // position, so the 1401 data must keep this count and order; with fewer than 57
                // rows the indexer throws and the catch reports error 578.
                if (MedicalVars.DataConnection.ExecuteQuery("select * from TbBaseVisitCost where CalcYear=1401 order by ID", out TBaseList) == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", BralaTix.ParizMessageIcon.Error, "Error 577");
                    return false;
                }

                // New IDs follow position from 172 up, so row 0 becomes 172 and row 56 becomes
                // 228; any rows past 56 keep their 1401 prices but still get new IDs.
                for (int i = 0; i < TBaseList.Rows.Count; i++)
                {
                    TBaseList.Rows[i]["ID"] = 172 + i;
                }


                //ویزیت پایه ساده پزشک فوق تخصص، خانواده، درمان
                TBaseList.Rows[0]["TotalCost"] = 303000;
                // Plain visit rows split the total 70/30: 303000 gives InsShare 303000 * 0.7 =
                // 212100 and PatientShare 303000 * 0.3 = 90900, which add back to the total.
                TBaseList.Rows[0]["InsShare"] = 303000 * 0.7;
                TBaseList.Rows[0]["PatientShare"] = 303000 * 0.3;

                TBaseList.Rows[1]["TotalCost"] = 377000;
                TBaseList.Rows[1]["InsShare"] = 377000 * 0.7;
                TBaseList.Rows[1]["PatientShare"] = 377000 * 0.3;

                TBaseList.Rows[2]["TotalCost"] = 452400;
                TBaseList.Rows[2]["InsShare"] = 452400 * 0.7;
                TBaseList.Rows[2]["PatientShare"] = 452400 * 0.3;

                //ویزیت پایه ساده پزشک متخصص
                TBaseList.Rows[5]["TotalCost"] = 458000;
                TBaseList.Rows[5]["InsShare"] = 458000 * 0.7;
                TBaseList.Rows[5]["PatientShare"] = 458000 * 0.3;

                TBaseList.Rows[6]["TotalCost"] = 549600;
                TBaseList.Rows[6]["InsShare"] = 549600 * 0.7;
                TBaseList.Rows[6]["PatientShare"] = 549600 * 0.3;

                //ویزیت پایه ساده پزشک عمومی
                TBaseList.Rows[9]["TotalCost"] = 458000;
                // Positions 9 and 10 take the same totals as positions 5 and 6, 458000 and 549600,
                // with the same 70/30 split.
                TBaseList.Rows[9]["InsShare"] = 458000 * 0.7;
                TBaseList.Rows[9]["PatientShare"] = 458000 * 0.3;

                TBaseList.Rows[10]["TotalCost"] = 549600;
                TBaseList.Rows[10]["InsShare"] = 549600 * 0.7;
                TBaseList.Rows[10]["PatientShare"] = 549600 * 0.3;

                //ویزیت پایه ساده پزشک فوق تخصص داروسازی/آزمایشگاهی
                TBaseList.Rows[13]["TotalCost"] = 478000;
                TBaseList.Rows[13]["InsShare"] = 478000 * 0.7;
                TBaseList.Rows[13]["PatientShare"] = 478000 * 0.3;

                TBaseList.Rows[15]["TotalCost"] = 569000;
                TBaseList.Rows[15]["InsShare"] = 569000 * 0.7;
                TBaseList.Rows[15]["PatientShare"] = 569000 * 0.3;

                //ویزیت پایه ساده پزشک فوق تخصص داروسازی/رادیولوژی
                TBaseList.Rows[17]["TotalCost"] = 569000;
                // Position 17 takes 569000, the same total as position 15.
                TBaseList.Rows[17]["InsShare"] = 569000 * 0.7;
                TBaseList.Rows[17]["PatientShare"] = 569000 * 0.3;

                //ویزیت پایه ساده سایر پزشکان
                TBaseList.Rows[19]["TotalCost"] = 259000;
                TBaseList.Rows[19]["InsShare"] = 259000 * 0.7;
                TBaseList.Rows[19]["PatientShare"] = 259000 * 0.3;

                TBaseList.Rows[20]["TotalCost"] = 211000;
                TBaseList.Rows[20]["InsShare"] = 211000 * 0.7;
                TBaseList.Rows[20]["PatientShare"] = 211000 * 0.3;


                //ویزیت پایه با نسخه الکترونیکی- پزشک فوق تخصص، خانواده، درمان (3)
                TBaseList.Rows[3]["TotalCost"] = 640900;
                // Electronic rows carry fixed shares instead of a percentage; here 527800 + 113100
                // = 640900.
                TBaseList.Rows[3]["InsShare"] = 527800;
                TBaseList.Rows[3]["PatientShare"] = 113100;

                // The row after this electronic row is 1.2 times it in every column: 640900 * 1.2
                // = 769080, split into 633360 and 135720, which still add up.
                TBaseList.Rows[4]["TotalCost"] = 640900 * 1.2;
                TBaseList.Rows[4]["InsShare"] = 527800 * 1.2;
                TBaseList.Rows[4]["PatientShare"] = 113100 * 1.2;


                //ویزیت پایه با نسخه الکترونیکی- پزشک متخصص (4)
                TBaseList.Rows[7]["TotalCost"] = 778600;
                TBaseList.Rows[7]["InsShare"] = 641200;
                TBaseList.Rows[7]["PatientShare"] = 137400;

                TBaseList.Rows[8]["TotalCost"] = 778600 * 1.2;
                TBaseList.Rows[8]["InsShare"] = 641200 * 1.2;
                TBaseList.Rows[8]["PatientShare"] = 137400 * 1.2;


                //ویزیت پایه با نسخه الکترونیکی- پزشک عمومی (3)
                TBaseList.Rows[11]["TotalCost"] = 778600;
                TBaseList.Rows[11]["InsShare"] = 641200;
                TBaseList.Rows[11]["PatientShare"] = 137400;

                TBaseList.Rows[12]["TotalCost"] = 778600 * 1.2;
                TBaseList.Rows[12]["InsShare"] = 641200 * 1.2;
                TBaseList.Rows[12]["PatientShare"] = 137400 * 1.2;


                //ویزیت پایه با نسخه الکترونیکی- پزشک فوق تخصص، داروسازی/آزمایشگاهی (5)
                TBaseList.Rows[14]["TotalCost"] = 812600;
                TBaseList.Rows[14]["InsShare"] = 669200;
                TBaseList.Rows[14]["PatientShare"] = 143400;

                // Position 16 takes its own figures rather than 1.2 times position 14: 967300
                // instead of 812600 * 1.2 = 975120.
                TBaseList.Rows[16]["TotalCost"] = 967300;
                TBaseList.Rows[16]["InsShare"] = 796600;
                TBaseList.Rows[16]["PatientShare"] = 170700;


                //ویزیت پایه با نسخه الکترونیکی- پزشک فوق تخصص، داروسازی/رادیولوژی (5)
                TBaseList.Rows[18]["TotalCost"] = 967300;
                TBaseList.Rows[18]["InsShare"] = 796600;
                TBaseList.Rows[18]["PatientShare"] = 170700;


                //ویزیت پایه با نسخه الکترونیکی- سایر پزشکان (6)
                TBaseList.Rows[21]["TotalCost"] = 400000;
                // From here on InsShare and PatientShare are fixed pairs that add to TotalCost,
                // for example 212100 + 187900 = 400000.
                TBaseList.Rows[21]["InsShare"] = 212100;
                TBaseList.Rows[21]["PatientShare"] = 187900;

                TBaseList.Rows[22]["TotalCost"] = 660000;
                TBaseList.Rows[22]["InsShare"] = 263900;
                TBaseList.Rows[22]["PatientShare"] = 396100;


                //ویزیت پایه با نسخه الکترونیکی- پزشک فوق تخصص، خانواده، درمان (33)
                TBaseList.Rows[23]["TotalCost"] = 792000;
                TBaseList.Rows[23]["InsShare"] = 316680;
                TBaseList.Rows[23]["PatientShare"] = 475320;

                TBaseList.Rows[24]["TotalCost"] = 790000;
                TBaseList.Rows[24]["InsShare"] = 320600;
                TBaseList.Rows[24]["PatientShare"] = 469400;


                //ویزیت پایه با نسخه الکترونیکی- پزشک متخصص (30)
                TBaseList.Rows[25]["TotalCost"] = 948000;
                TBaseList.Rows[25]["InsShare"] = 384720;
                TBaseList.Rows[25]["PatientShare"] = 563280;


                //ویزیت پایه با نسخه الکترونیکی- پزشک عمومی (30)
                TBaseList.Rows[26]["TotalCost"] = 790000;
                TBaseList.Rows[26]["InsShare"] = 320600;
                TBaseList.Rows[26]["PatientShare"] = 469400;

                TBaseList.Rows[27]["TotalCost"] = 948000;
                TBaseList.Rows[27]["InsShare"] = 384720;
                TBaseList.Rows[27]["PatientShare"] = 563280;


                //ویزیت پایه با نسخه الکترونیکی- پزشک فوق تخصص(داروسازی/آزمایشگاهی) (31)
                TBaseList.Rows[28]["TotalCost"] = 850000;
                TBaseList.Rows[28]["InsShare"] = 334600;
                TBaseList.Rows[28]["PatientShare"] = 515400;


                //ویزیت پایه با نسخه الکترونیکی- پزشک فوق تخصص، داروسازی/رادیولوژی (32)
                TBaseList.Rows[29]["TotalCost"] = 970000;
                TBaseList.Rows[29]["InsShare"] = 398300;
                TBaseList.Rows[29]["PatientShare"] = 571700;

                TBaseList.Rows[30]["TotalCost"] = 970000;
                TBaseList.Rows[30]["InsShare"] = 398300;
                TBaseList.Rows[30]["PatientShare"] = 571700;


                //ویزیت پایه با نسخه الکترونیکی-سایر پزشکان (33)
                TBaseList.Rows[31]["TotalCost"] = 350000;
                TBaseList.Rows[31]["InsShare"] = 181300;
                TBaseList.Rows[31]["PatientShare"] = 168700;

                TBaseList.Rows[32]["TotalCost"] = 300000;
                TBaseList.Rows[32]["InsShare"] = 147700;
                TBaseList.Rows[32]["PatientShare"] = 152300;

                TBaseList.Rows[33]["TotalCost"] = 900000;
                // Position 33 reuses the InsShare 212100 of position 21 and PatientShare takes the
                // remainder: 900000 - 212100 = 687900.
                TBaseList.Rows[33]["InsShare"] = 212100;
                TBaseList.Rows[33]["PatientShare"] = 687900;

                //ویزیت پایه با نسخه الکترونیکی-پزشک فوق تخصص، خانواده، درمان(34)
                TBaseList.Rows[34]["TotalCost"] = 1350000;
                // Positions 34 to 56 follow that pattern, with InsShare reused from earlier rows
                // and PatientShare holding the rest, for instance 1350000 - 263900 = 1086100.
                TBaseList.Rows[34]["InsShare"] = 263900;
                TBaseList.Rows[34]["PatientShare"] = 1086100;

                TBaseList.Rows[35]["TotalCost"] = 1620000;
                TBaseList.Rows[35]["InsShare"] = 316680;
                TBaseList.Rows[35]["PatientShare"] = 1303320;

                //ویزیت پایه با نسخه الکترونیکی-پزشک متخصص (31)
                TBaseList.Rows[36]["TotalCost"] = 1720000;
                TBaseList.Rows[36]["InsShare"] = 320600;
                TBaseList.Rows[36]["PatientShare"] = 1399400;

                TBaseList.Rows[37]["TotalCost"] = 2064000;
                TBaseList.Rows[37]["InsShare"] = 384720;
                TBaseList.Rows[37]["PatientShare"] = 1679280;


                //ویزیت پایه با نسخه الکترونیکی-پزشک عمومی (31)
                TBaseList.Rows[38]["TotalCost"] = 1720000;
                TBaseList.Rows[38]["InsShare"] = 320600;
                TBaseList.Rows[38]["PatientShare"] = 1399400;

                TBaseList.Rows[39]["TotalCost"] = 2064000;
                TBaseList.Rows[39]["InsShare"] = 384720;
                TBaseList.Rows[39]["PatientShare"] = 1679280;

                //ویزیت پایه با نسخه الکترونیکی-پزشک فوق تخصص (داروسازی / آزمایشگاهی)(32)
                TBaseList.Rows[40]["TotalCost"] = 1790000;
                TBaseList.Rows[40]["InsShare"] = 334600;
                TBaseList.Rows[40]["PatientShare"] = 1455400;

                //ویزیت پایه با نسخه الکترونیکی-پزشک فوق تخصص (داروسازی / رادیولوژی)(36)
                TBaseList.Rows[41]["TotalCost"] = 2040000;
                TBaseList.Rows[41]["InsShare"] = 398300;
                TBaseList.Rows[41]["PatientShare"] = 1641700;

                TBaseList.Rows[42]["TotalCost"] = 2040000;
                TBaseList.Rows[42]["InsShare"] = 398300;
                TBaseList.Rows[42]["PatientShare"] = 1641700;
                


                //ویزیت پایه با نسخه الکترونیکی-سایر پزشکان (35)
                TBaseList.Rows[43]["TotalCost"] = 730000;
                TBaseList.Rows[43]["InsShare"] = 181300;
                TBaseList.Rows[43]["PatientShare"] = 548700;

                TBaseList.Rows[44]["TotalCost"] = 620000;
                TBaseList.Rows[44]["InsShare"] = 147700;
                TBaseList.Rows[44]["PatientShare"] = 472300;

                //ویزیت پایه با نسخه الکترونیکی-پزشک فوق تخصص استادیار (34)
                TBaseList.Rows[45]["TotalCost"] = 620000;
                TBaseList.Rows[45]["InsShare"] = 212100;
                TBaseList.Rows[45]["PatientShare"] = 407900;

                //ویزیت پایه با الکترونیکی نسخه ساده پزشک فوق تخصص، خانواده، درمان(78)
                TBaseList.Rows[46]["TotalCost"] = 1050000;
                TBaseList.Rows[46]["InsShare"] = 263900;
                TBaseList.Rows[46]["PatientShare"] = 786100;

                TBaseList.Rows[47]["TotalCost"] = 1260000;
                TBaseList.Rows[47]["InsShare"] = 316680;
                TBaseList.Rows[47]["PatientShare"] = 943320;


                //ویزیت پایه با الکترونیکی نسخه ساده پزشک متخصص (84)
                TBaseList.Rows[48]["TotalCost"] = 1270000;
                TBaseList.Rows[48]["InsShare"] = 320600;
                TBaseList.Rows[48]["PatientShare"] = 949400;


                TBaseList.Rows[49]["TotalCost"] = 1524000;
                TBaseList.Rows[49]["InsShare"] = 384720;
                TBaseList.Rows[49]["PatientShare"] = 1139280;

                //ویزیت پایه با الکترونیکی نسخه ساده پزشک عمومی (80)
                TBaseList.Rows[50]["TotalCost"] = 1270000;
                TBaseList.Rows[50]["InsShare"] = 320600;
                TBaseList.Rows[50]["PatientShare"] = 949400;

                TBaseList.Rows[51]["TotalCost"] = 1524000;
                TBaseList.Rows[51]["InsShare"] = 384720;
                TBaseList.Rows[51]["PatientShare"] = 1139280;
                
                
                //ویزیت پایه با الکترونیکی نسخه ساده پزشک فوق تخصص(داروسازی/آزمایشگاهی) (89)
                TBaseList.Rows[52]["TotalCost"] = 1340000;
                TBaseList.Rows[52]["InsShare"] = 334600;
                TBaseList.Rows[52]["PatientShare"] = 1005400;

                TBaseList.Rows[53]["TotalCost"] = 1590000;
                TBaseList.Rows[53]["InsShare"] = 398300;
                TBaseList.Rows[53]["PatientShare"] = 1191700;



                //ویزیت پایه با الکترونیکی نسخه ساده پزشک فوق تخصص(داروسازی/رادیولوژی)(90)
                TBaseList.Rows[54]["TotalCost"] = 1590000;
                TBaseList.Rows[54]["InsShare"] = 398300;
                TBaseList.Rows[54]["PatientShare"] = 1191700;

                //ویزیت پایه با الکترونیکی نسخه ساده سایر پزشکان(88)
                TBaseList.Rows[55]["TotalCost"] = 530000;
                TBaseList.Rows[55]["InsShare"] = 181300;
                TBaseList.Rows[55]["PatientShare"] = 348700;

                TBaseList.Rows[56]["TotalCost"] = 400000;
                TBaseList.Rows[56]["InsShare"] = 147700;
                TBaseList.Rows[56]["PatientShare"] = 252300;


                // Base and K-value inserts go into one list with the version stamp last, so all of
                // them are sent together in the final call.
                List<string> commands = new List<string>();
                // Each row, repriced or not, becomes one INSERT; numeric fields are written
                // unquoted through ToString, the two comment columns are quoted with their single
                // quotes doubled, TotalCostMilitaryPrivate is the literal null and CalcYear is
                // fixed at 1402.
                foreach (DataRow curRow in TBaseList.Rows)
                {
                    string command = string.Format(@"INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, 
                        TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment, TotalCostMilitaryPrivate, CalcYear) 
                        VALUES ({0}, {1}, {2}, {3}, {4}, {5}, 
                        {6}, {7}, {8}, '{9}', '{10}', {11}, {12})",
                curRow["ID"].ToString(), curRow["PriceTypeCode"].ToString(), curRow["BaseDegreeCode"].ToString(),
                curRow["K2"].ToString(), curRow["Under7Year"].ToString(), curRow["EPresc"].ToString(),
                curRow["TotalCost"].ToString(), curRow["InsShare"].ToString(), curRow["PatientShare"].ToString(),
                curRow["PriceTypeComment"].ToString().Replace("'", "''"), curRow["BaseDegreeComment"].ToString().Replace("'", "''"), "null", 1402);

                    commands.Add(command);
                }
                #endregion

                #region KValue
                // The K-value region repeats the same copy for TbKValueAdv: read the 1401 rows by
                // ID, renumber and reprice them by position, and queue INSERTs for 1402.
                DataTable KValueList = new DataTable();

                if (MedicalVars.DataConnection.ExecuteQuery("select * from TbKValueAdv where CalcYear=1401 order by ID", out KValueList) == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", BralaTix.ParizMessageIcon.Error, "Error 577");
                    return false;
                }

                for (int i = 0; i < KValueList.Rows.Count; i++)
                {
                    // IDs start at 45, so position 0 becomes 45 and position 21 becomes 66;
                    // positions 0 to 21 are all written below, so at least 22 rows must come back.
                    KValueList.Rows[i]["ID"] = 45 + i;
                }

                

                //گزارش واجد شرایط-پزشک عمومی و پزشک خانواده
                KValueList.Rows[0]["TotalCost"] = 201000;
                // Positions 0 and 9 set both shares to -1 and positions 1 and 10 set InsShare
                // equal to the total; every other position changes only TotalCost and keeps its
                // 1401 shares.
                KValueList.Rows[0]["InsShare"] = -1;
                KValueList.Rows[0]["PatientShare"] = -1;

                KValueList.Rows[1]["TotalCost"] = 331700;
                KValueList.Rows[1]["InsShare"] = 331700;

                KValueList.Rows[5]["TotalCost"] = 294000;


                //گزارش واجد شرایط-پزشک متخصص
                KValueList.Rows[9]["TotalCost"] = 201000;
                KValueList.Rows[9]["InsShare"] = -1;
                KValueList.Rows[9]["PatientShare"] = -1;

                KValueList.Rows[10]["TotalCost"] = 331700;
                KValueList.Rows[10]["InsShare"] = 331700;

                KValueList.Rows[14]["TotalCost"] = 317000;

                KValueList.Rows[18]["TotalCost"] = 317000;


                //گزارش واجد شرایط-پزشک فوق تخصص،خانواده،درمان (3)
                KValueList.Rows[2]["TotalCost"] = 697000;
                // The three numbered groups share one stride: the (3) group uses positions 2, 6,
                // 11, 15 and 19, and the next two shift each by one, to 3, 7, 12, 16, 20 and 4, 8,
                // 13, 17, 21.
                KValueList.Rows[6]["TotalCost"] = 665000;
                KValueList.Rows[11]["TotalCost"] = 392000;
                KValueList.Rows[15]["TotalCost"] = 525000;

                KValueList.Rows[19]["TotalCost"] = 525000;


                //گزارش واجد شرایط-پزشک متخصص (4)
                KValueList.Rows[3]["TotalCost"] = 697000;
                KValueList.Rows[7]["TotalCost"] = 2106000;
                KValueList.Rows[12]["TotalCost"] = 392000;
                KValueList.Rows[16]["TotalCost"] = 1316000;

                KValueList.Rows[20]["TotalCost"] = 1263000;


                //گزارش واجد شرایط-پزشک فوق تخصص،داروسازی/آزمایشگاهی (5)
                KValueList.Rows[4]["TotalCost"] = 697000;
                KValueList.Rows[8]["TotalCost"] = 1790000;
                KValueList.Rows[13]["TotalCost"] = 392000;
                KValueList.Rows[17]["TotalCost"] = 1119000;

                KValueList.Rows[21]["TotalCost"] = 1074000;


                foreach (DataRow curRow in KValueList.Rows)
                {
                    // Same INSERT shape as the base rows, with KTypeCode and KTypeComment in place
                    // of the degree fields and no military column.
                    string command = string.Format(@"INSERT INTO TbKValueAdv(ID, PriceTypeCode, KTypeCode, K2, 
                        TotalCost, InsShare, PatientShare, PriceTypeComment, KTypeComment, CalcYear) 
                        VALUES ({0}, {1}, {2}, {3}, 
                        {4}, {5}, {6}, '{7}', '{8}', {9})",
                curRow["ID"].ToString(), curRow["PriceTypeCode"].ToString(), curRow["KTypeCode"].ToString(), curRow["K2"].ToString(),
                curRow["TotalCost"].ToString(), curRow["InsShare"].ToString(), curRow["PatientShare"].ToString(),
                curRow["PriceTypeComment"].ToString().Replace("'", "''"), curRow["KTypeComment"].ToString().Replace("'", "''"), 1402);

                    commands.Add(command);
                }
                #endregion



                //Version
                commands.Add("UPDATE tblVersion SET Version=109");

                if (MedicalVars.DataConnection.ExecuteNonQuery(commands.ToArray()) == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", BralaTix.ParizMessageIcon.Error, "Error 577");
                    return false;
                }

                // The message and the two forms open only after the batch succeeded; an exception
                // from either form still lands in the catch, which returns false although the
                // inserts and version 109 were already sent.
                ParizMessage.ShowOkMessage(@"تعرفه سال 1402 اعمال شد. جهت تغییر قیمت نسخه ثبت شده می توانید از فرم تغییر تعرفه نسخ ثبت شده استفاده نمایید.", BralaTix.ParizMessageIcon.Info, "تعرفه سال 1402");
                // Both forms receive UpdatePrice.CalculateYear.Year1402; the first is constructed
                // and shown modally, the second through a static ShowDialog that gets null as its
                // first argument.
                new OtherForms.frmPriceListAdv(UpdatePrice.CalculateYear.Year1402).ShowDialog();

                frmUpdatePresPrice.ShowDialog(null, UpdatePrice.CalculateYear.Year1402);

                return true;
            }
            catch (Exception ex) //Error 578
            {
                Error.SaveToFile(ex, "Error 578");
                ParizMessage.ShowOkMessage("خطای شماره 578", BralaTix.ParizMessageIcon.Error, "Error 578");
                return false;
            }
        }
    }

    static class Update108
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> commands = new List<string>();

                // Adds sub-method 3011 under insurer code 301 beside the existing 3010, then
                // renames 3010's subinsname and fullname so the two entries differ.
                commands.Add(string.Format("insert into InsuranceMethod(inscode,subinscode,insname,subinsname,fullname) values(301,3011,'{0}','{1}','{2}')",
                    "شهرداری", "بازنشسته", "شهرداری بازنشسته"));

                // This update and the one on Insurance id 3010 match rows that Update107 inserts;
                // an UPDATE that matches no rows is not an SQL error, so without them nothing is
                // renamed.
                commands.Add(string.Format("update InsuranceMethod set fullname='{0}',subinsname='{1}' where subinscode=3010", "شهرداری کارمندی", "کارمندی"));
                
                // Insurance row 3011 copies the settings Update107 gives 3010: fordoctor and flag
                // 1, insurer 301, patientpercent 0, k2insurerpercent 100, with sortindex 16
                // directly after 3010's 15.
                commands.Add(string.Format(@"insert into Insurance(id,bname,fordoctor,flag,insurercode,subinsurername,patientpercent,k2insurerpercent,sortindex) 
                    values(3011,'{0}',1,1,301,'{1}',0,100,16)",
                    "شهرداری - بازنشسته", "بازنشسته"));
                

                commands.Add(string.Format("update Insurance set bname='{0}',subinsurername='{1}' where id=3010", "شهرداری - کارمندی", "کارمندی"));

                //Version
                commands.Add("UPDATE tblVersion SET Version=108");

                if (MedicalVars.DataConnection.ExecuteNonQuery(commands.ToArray()) == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", BralaTix.ParizMessageIcon.Error, "Error 577");
                    return false;
                }

                return true;
            }
            catch (Exception ex) //Error 578
            {
                Error.SaveToFile(ex, "Error 578");
                ParizMessage.ShowOkMessage("خطای شماره 578", BralaTix.ParizMessageIcon.Error, "Error 578");
                return false;
            }
        }
    }

    static class Update107
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> commands = new List<string>();

                // Creates insurer 301 at three levels: the Insurance2 parent, the InsuranceMethod
                // sub-method 3010 and the Insurance entry 3010 that points back with insurercode
                // 301.
                commands.Add(string.Format("insert into Insurance2(id,bname,flag) values(301,'{0}',1)", "شهرداری"));

                commands.Add(string.Format("insert into InsuranceMethod(inscode,subinscode,insname,subinsname,fullname) values(301,3010,'{0}','{1}','{2}')",
                    "شهرداری", "عادی", "شهرداری"));
                
                commands.Add(string.Format(@"insert into Insurance(id,bname,fordoctor,flag,insurercode,subinsurername,patientpercent,k2insurerpercent,sortindex) 
                    values(3010,'{0}',1,1,301,'{1}',0,100,15)",
                    "شهرداری", "عادی"));

                //Version
                commands.Add("UPDATE tblVersion SET Version=107");

                if (MedicalVars.DataConnection.ExecuteNonQuery(commands.ToArray()) == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", BralaTix.ParizMessageIcon.Error, "Error 577");
                    return false;
                }

                return true;
            }
            catch (Exception ex) //Error 578
            {
                Error.SaveToFile(ex, "Error 578");
                ParizMessage.ShowOkMessage("خطای شماره 578", BralaTix.ParizMessageIcon.Error, "Error 578");
                return false;
            }
        }
    }

    static class Update106
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> commands = new List<string>();

                // ALTER adds K2 without a default, so existing rows would hold NULL; the following
                // UPDATE sets every row to 0 so K2 starts out with a value.
                commands.Add("ALTER TABLE TbMedicalCostException ADD K2 INT");
                commands.Add("UPDATE TbMedicalCostException SET K2=0");

                //Version
                commands.Add("UPDATE tblVersion SET Version=106");

                if (MedicalVars.DataConnection.ExecuteNonQuery(commands.ToArray()) == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", BralaTix.ParizMessageIcon.Error, "Error 577");
                    return false;
                }

                return true;
            }
            catch (Exception ex) //Error 578
            {
                Error.SaveToFile(ex, "Error 578");
                ParizMessage.ShowOkMessage("خطای شماره 578", BralaTix.ParizMessageIcon.Error, "Error 578");
                return false;
            }
        }
    }

    static class Update105
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> commands = new List<string>();

                // Code 903570 gets franshizM 0, while the other two get 30 percent of their price:
                // 193700.0 * 0.3 = 58110 and 44700.0 * 0.3 = 13410.
                commands.Add(string.Format("update ServiceDetail2 set sprice={0}, franshizM={1} where scode='{2}'", 894000, 0, "903570"));
                commands.Add(string.Format("update ServiceDetail2 set sprice={0}, franshizM={1} where scode='{2}'", 193700.0, 193700.0 * 0.3, "903575"));
                commands.Add(string.Format("update ServiceDetail2 set sprice={0}, franshizM={1} where scode='{2}'", 44700.0, 44700.0 * 0.3, "903580"));
                
                //Version
                commands.Add("UPDATE tblVersion SET Version=105");

                if (MedicalVars.DataConnection.ExecuteNonQuery(commands.ToArray()) == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", BralaTix.ParizMessageIcon.Error, "Error 577");
                    return false;
                }

                return true;
            }
            catch (Exception ex) //Error 578
            {
                Error.SaveToFile(ex, "Error 578");
                ParizMessage.ShowOkMessage("خطای شماره 578", BralaTix.ParizMessageIcon.Error, "Error 578");
                return false;
            }
        }
    }
}
