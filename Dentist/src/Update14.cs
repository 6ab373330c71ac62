/*
 * Moves the database to schema version 14, adding insurer 105 beside the existing insurer, which
 * is renumbered from 1 to 104. It first reads every distinct presdetail.mg value and, while
 * building the command list, looks each one up in servicedetail2 immediately, so those lookups see
 * the table before any queued command runs. All other work is queued as SQL in one ordered list:
 * new InsuranceDetail and BookletType tables, column changes to prescription, presdetail, service
 * and DCenter, new ServiceDetail2 rows from CreateServiceCommand and string_cmd_list, and K
 * updates from string_cmd_list_janbaz. The list runs in one Database.NonQuery call at the end, and
 * errors 333 to 335 report failure and return false.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BralaTix;
using MedicalResource;
using DordeRa;
using System.Data;

namespace Dentist
{
    static class Update14
    {
        public static bool ChangeDatabase()
        {
            try
            {
                // A List rather than a fixed array, because the number of commands depends on the
                // mg values found and on the two text tables.
                List<string> cmd_list = new List<string>();

                // تشخیص سي ساپ هایی که درست نرفته اند

                string fix_query = "select distinct mg from presdetail";
                DataTable dt = new DataTable();
                // This read must happen before the batch, because mg is dropped later in the same
                // batch. If it fails, nothing has been queued or run yet, and the method returns
                // false with error 333.
                if (!Database.Query(MedicalVars.dataConnectionString, fix_query, out dt))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 333", ParizMessageIcon.Error, "Error 333");
                    return false;
                }

                // ایجاد جدول گیرندگان خدمت

                cmd_list.Add(@"CREATE TABLE InsuranceDetail(ID Integer CONSTRAINT MyFieldConstraint PRIMARY KEY,
                        bname TEXT(50),
                        fk_insurance Integer,
                        fordoctor bit,
                        flag bit)");

                // The CREATE TABLE above makes ID the primary key, so each insert needs a distinct
                // id. The ids 1051 to 1057 share fk_insurance 105, while 104 points to 104.
                // Insurer 105 itself is inserted after these rows with franshiz 30.
                cmd_list.Add(string.Format(@"insert into InsuranceDetail(id,bname,fk_insurance,fordoctor,flag)
                    values({0},'{1}',{2},{3},1)",
                    104, "نیروهای مسلح", 104, 1)); //نیروهای مسلح

                cmd_list.Add(string.Format(@"insert into InsuranceDetail(id,bname,fk_insurance,fordoctor,flag)
                    values({0},'{1}',{2},{3},1)",
                    1051, "خدمات درمانی - کارمندی", 105, 1));

                cmd_list.Add(string.Format(@"insert into InsuranceDetail(id,bname,fk_insurance,fordoctor,flag)
                    values({0},'{1}',{2},{3},1)",
                    1052, "خدمات درمانی - خویش فرما", 105, 1));

                cmd_list.Add(string.Format(@"insert into InsuranceDetail(id,bname,fk_insurance,fordoctor,flag)
                    values({0},'{1}',{2},{3},1)",
                    1053, "خدمات درمانی - سایر اقشار", 105, 1));

                cmd_list.Add(string.Format(@"insert into InsuranceDetail(id,bname,fk_insurance,fordoctor,flag)
                    values({0},'{1}',{2},{3},1)",
                    1054, "خدمات درمانی - روستایی", 105, 1));

                // Of these entries, only 1055 and 1056 get fordoctor 0; every other row gets 1.
                cmd_list.Add(string.Format(@"insert into InsuranceDetail(id,bname,fk_insurance,fordoctor,flag)
                    values({0},'{1}',{2},{3},1)",
                    1055, "خدمات درمانی - بیماران خاص", 105, 0));

                cmd_list.Add(string.Format(@"insert into InsuranceDetail(id,bname,fk_insurance,fordoctor,flag)
                    values({0},'{1}',{2},{3},1)",
                    1056, "خدمات درمانی - بستری شهری", 105, 0));

                cmd_list.Add(string.Format(@"insert into InsuranceDetail(id,bname,fk_insurance,fordoctor,flag)
                    values({0},'{1}',{2},{3},1)",
                    1057, "خدمات درمانی - ایرانیان", 105, 1));

                // ثبت سازمان خدمات درمانی از جدید

                cmd_list.Add(string.Format(@"insert into Insurance(id,name,franshiz,flag)
                    values({0},'{1}',{2},1)",
                    105, "خدمات درمانی", 30));

                // تغییرات در جدول نسخه

                cmd_list.Add("ALTER TABLE prescription ALTER COLUMN SN NVARCHAR(20)");
                // SN and VD are altered in place. RD, KD, CK, GR and RP are new columns that hold
                // nothing in existing rows until the update below fills them.
                cmd_list.Add("ALTER TABLE prescription ALTER COLUMN VD NVARCHAR(8)");
                cmd_list.Add("ALTER TABLE prescription ADD RD NVARCHAR(6)");
                cmd_list.Add("ALTER TABLE prescription ADD KD NVARCHAR(6)");
                cmd_list.Add("ALTER TABLE prescription ADD CK Int");
                cmd_list.Add("ALTER TABLE prescription ADD GR NVARCHAR(1)");
                cmd_list.Add("ALTER TABLE prescription ADD RP Int");

                // Fills the new columns on every existing prescription: rp 0, gr '1', ck 1, and rd
                // copied from nd.
                cmd_list.Add("update prescription set rp=0, gr='1', ck=1, rd=nd");


                // تغییر ساب کد ها به ساب کد های جدید

                cmd_list.Add("ALTER TABLE presdetail ADD sid Int");

                // The ALTER just above adds sid to presdetail, so the updates queued here can
                // write it. For each mg, a servicedetail2 row whose scode matches gives its sid to
                // every presdetail row with that mg. With no match, those presdetail rows are
                // deleted instead.
                foreach (DataRow dr in dt.Rows)
                {
                    object sidobj = null;
                    // Doubling single quotes keeps the value a valid SQL literal, both in the
                    // lookup and in the queued commands. The cast needs a string, so a DBNull mg
                    // throws InvalidCastException, which ends in error 335.
                    string mg = ((string)dr["mg"]).Replace("'", "''");
                    // This runs now, not in the batch, so it sees servicedetail2 before the scode
                    // rename and the new 105 rows queued later. When mg holds no wildcard
                    // characters, like compares the whole scode.
                    Database.ExecuteScalar(MedicalVars.dataConnectionString, string.Format("select sid from servicedetail2 where scode like '{0}'", mg), out sidobj);
                    if (sidobj == null || sidobj == Convert.DBNull)
                    {
                        cmd_list.Add(string.Format("delete from presdetail where mg='{0}'", mg));
                    }
                    else
                    {
                        cmd_list.Add(string.Format("update presdetail set sid={0} where mg='{1}'", Convert.ToInt32(sidobj), mg));
                    }
                }

                // تغییر 90001 به 90000 در جدول خدمات

                cmd_list.Add("update servicedetail2 set scode='90000' where scode='90001'");

                // The rename just above executes only in the batch, after the lookups have already
                // run, so an mg of '90001' still matched the old code. mg is dropped only after
                // every queued command that filters on it.
                cmd_list.Add("ALTER TABLE presdetail DROP COLUMN mg");


                // تغییرات در جدول بیمه ها

                cmd_list.Add("update insurance set id=104 where id=1");
                // Insurance row 1 became 104 in the command just above. Prescription pt and
                // servicedetail2 insurancetype are moved along with it so that they keep pointing
                // at it.
                cmd_list.Add("update prescription set pt=104 where pt=1");
                cmd_list.Add("update servicedetail2 set insurancetype=104 where insurancetype=1");

                // Every existing group starts as b104=1 and b105=0. After the new rows are queued,
                // groups 1, 51 and 5 through 11 (the gids those rows use) are switched on for 105.
                cmd_list.Add("ALTER TABLE service ADD b104 bit");
                cmd_list.Add("ALTER TABLE service ADD b105 bit");
                cmd_list.Add("update service set b104=1, b105=0");


                // ایجاد خدمات جدید برای خدمات درمانی
                long sid = Database.MaxField(MedicalVars.dataConnectionString, "servicedetail2", "sid");

                // MaxField is read while the list is being built, so it doesn't see rows inserted
                // by this batch; the 105 rows take consecutive sids from its value. These
                // fixed-price rows have k 0, so CreateServiceCommand stores basedOnK False with
                // the given sprice, for example 30000 for 0070300.
                cmd_list.Add(CreateServiceCommand(sid++, 1, "0070300", "پري اپيكال يابايت وينگ", 30000, 30, 0, 0));
                cmd_list.Add(CreateServiceCommand(sid++, 1, "0070310", "اكلوزال فك بالا پایین", 46000, 30, 0, 0));
                cmd_list.Add(CreateServiceCommand(sid++, 1, "0070320", "پري اپيكال سري كامل 14 فيلم", 245900, 30, 0, 0));
                cmd_list.Add(CreateServiceCommand(sid++, 1, "0070350", "سفالوگرام (LATERAL)", 70200, 30, 0, 0));
                cmd_list.Add(CreateServiceCommand(sid++, 1, "0070355", "پانوركس (O.P.G)", 70200, 30, 0, 0));
                cmd_list.Add(CreateServiceCommand(sid++, 1, "0170320", "پري اپيكال سري كامل 10 فيلم", 197500, 30, 0, 0));

                cmd_list.Add(CreateServiceCommand(sid++, 51, "000995", "ویزیت خدمت", 0, 30, 0, 0));
                cmd_list.Add(CreateServiceCommand(sid++, 51, "000996", "ویزیت تصویربرداری", 0, 30, 0, 0));
                cmd_list.Add(CreateServiceCommand(sid++, 51, "000997", "ویزیت آزمایش", 0, 30, 0, 0));
                cmd_list.Add(CreateServiceCommand(sid++, 51, "000998", "ویزیت دارو", 0, 30, 0, 0));
                cmd_list.Add(CreateServiceCommand(sid++, 51, "000999", "ویزیت عادی", 0, 30, 0, 0));

                // Each line of string_cmd_list is code*name*gid*k. The split relies on the literal
                // having CRLF line endings and no trailing line break. Otherwise a piece lacks
                // fields or holds a bad number, the parse throws, and the result is error 335.
                foreach (string s in string_cmd_list.Split(new string[] { "\r\n" }, StringSplitOptions.None))
                {
                    string[] ssplit = s.Split('*');
                    // The stored code gets a leading 0. For example, '20111*...*5*100' becomes
                    // scode '020111' with gid 5 and k 100, so basedOnK is True.
                    string scode = "0" + ssplit[0];
                    string sname = ssplit[1];
                    int gid = int.Parse(ssplit[2]);
                    int k = int.Parse(ssplit[3]);

                    cmd_list.Add(CreateServiceCommand(sid++, gid, scode, sname, 0, 30, 0, k));
                }


                // حذف خدمات از خدمات درمانی
                cmd_list.Add("update service set b105=1 where (id=1) or (id=51) or ((id>=5)and(id<=11))");


                // جدول نوع دفترچه
                cmd_list.Add(@"CREATE TABLE BookletType(id int,
                        InsuranceID int,
                        tname nvarchar(30))");
                // The composite key (id, InsuranceID) lets the same id appear once per insurer, as
                // id 1 does for 103 and for 105.
                cmd_list.Add(@"ALTER TABLE BookletType ADD CONSTRAINT booklettype_pk PRIMARY KEY (id, InsuranceID)");
                cmd_list.Add(string.Format(@"Insert INTO BookletType(id,InsuranceID,tname) VALUES({0},{1},'{2}')", 1, 103, "عادی"));
                cmd_list.Add(string.Format(@"Insert INTO BookletType(id,InsuranceID,tname) VALUES({0},{1},'{2}')", 1, 105, "عادی"));
                cmd_list.Add(string.Format(@"Insert INTO BookletType(id,InsuranceID,tname) VALUES({0},{1},'{2}')", 2, 103, "خاص"));
                cmd_list.Add(string.Format(@"Insert INTO BookletType(id,InsuranceID,tname) VALUES({0},{1},'{2}')", 2, 105, "خاص تالاسمی"));
                cmd_list.Add(string.Format(@"Insert INTO BookletType(id,InsuranceID,tname) VALUES({0},{1},'{2}')", 3, 103, "بیمارستانهای واگذار شده"));
                cmd_list.Add(string.Format(@"Insert INTO BookletType(id,InsuranceID,tname) VALUES({0},{1},'{2}')", 3, 105, "بیمارستانهای واگذار شده"));
                cmd_list.Add(string.Format(@"Insert INTO BookletType(id,InsuranceID,tname) VALUES({0},{1},'{2}')", 4, 105, "خاص هموفیلی"));
                cmd_list.Add(string.Format(@"Insert INTO BookletType(id,InsuranceID,tname) VALUES({0},{1},'{2}')", 5, 105, "خاص دیالیزی"));
                cmd_list.Add(string.Format(@"Insert INTO BookletType(id,InsuranceID,tname) VALUES({0},{1},'{2}')", 6, 105, "خاص پیوند کلیه"));
                cmd_list.Add(string.Format(@"Insert INTO BookletType(id,InsuranceID,tname) VALUES({0},{1},'{2}')", 7, 105, "خاص MS"));

                // تغییرات جدول دندانپزشکی
                cmd_list.Add(@"ALTER TABLE DCenter DROP COLUMN sap");
                cmd_list.Add(@"ALTER TABLE DCenter ADD B1 NVARCHAR(20)");
                cmd_list.Add(@"ALTER TABLE DCenter ADD B2 NVARCHAR(20)");
                cmd_list.Add(@"ALTER TABLE DCenter ALTER COLUMN BID NVARCHAR(20)");

                cmd_list.Add("ALTER TABLE DCenter ADD F1 Double");
                cmd_list.Add("ALTER TABLE DCenter ADD F2 Double");
                cmd_list.Add("ALTER TABLE DCenter ADD F3 Double");
                // Existing DCenter rows get 30 in each of the three new Double columns.
                cmd_list.Add("update DCenter set F1=30, F2=30, F3=30");

                //تغيير primary key و اضافه شدن ضريب باز رسازي خدمت درماني
                cmd_list.Add("DROP INDEX PrimaryKey ON DCenter");
                // The existing index named PrimaryKey is dropped just above this, because a table
                // holds only one primary key. The new key then goes on dc alone, and every row
                // gets K_khadamtdarmani 2300.
                cmd_list.Add("ALTER TABLE DCenter ADD CONSTRAINT dcenter_pk_dc PRIMARY KEY (dc)");
                cmd_list.Add("ALTER TABLE DCenter ADD K_khadamtdarmani int");
                cmd_list.Add("update DCenter SET K_khadamtdarmani = 2300");

                //به روز رسانی ضرایب بازسازی خدمات درمانی
                foreach (string s in string_cmd_list_janbaz.Split(new string[]{"\r\n"},StringSplitOptions.None))
                {
                    // Each line is code*k, and the code is used as written, without the leading 0
                    // added earlier. For example, '721002*80' sets k=80 on rows with insurancetype
                    // 104 whose scode matches '721002'. These updates run after the renumbering
                    // from 1 to 104, so they reach rows that had insurancetype 1.
                    string[] ssplit = s.Split('*');
                    string khadamat_code = ssplit[0];
                    int k_khadamatdarmani = int.Parse(ssplit[1]);
                    cmd_list.Add(string.Format(@"update ServiceDetail2 set k={0} where scode like '{1}' and insurancetype=104", k_khadamatdarmani, khadamat_code));
                }
                

                // تغيير به نسخه 14
                cmd_list.Add("UPDATE tblVersion SET Version=14 WHERE ID=1");


                // The queued commands reach the database only here, all in list order through one
                // call. A false result shows error 334.
                if (!Database.NonQuery(MedicalVars.dataConnectionString, cmd_list.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 334", ParizMessageIcon.Error, "Error 334");
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any exception while building or running the list lands here, including a parse
                // failure in either text table.
                Error.SaveToFile(ex, "Error 335");
                ParizMessage.ShowOkMessage("خطای شماره 335", ParizMessageIcon.Error, "Error 335");
                return false;
            }
        }

        /// <summary>
        /// Builds one ServiceDetail2 insert with insuranceType written as 105 in the SQL rather
        /// than passed in. basedOnK is true exactly when k &gt; 0, so a row with k 0 gets False;
        /// booleans format as True or False. scode and sname go inside quotes as they are, so they
        /// must hold no single quote.
        /// </summary>
        private static string CreateServiceCommand(long sid, int gid, string scode, string sname, int sprice, double franshizP, int franshizM, int k)
        {
            bool basedOnK = false;

            if (k > 0)
                basedOnK = true;

            return string.Format(@"Insert INTO ServiceDetail2(sid,gid,scode,insuranceType,sname,
                            sprice,franshizP,franshizM,
                            K,basedOnK,flag) 
                            VALUES({0},{1},'{2}',105,'{3}',
                            {4},{5},{6},
                            {7},{8},{9})", sid, gid, scode, sname, sprice, franshizP, franshizM, k, basedOnK, true);
        }

        /// <summary>
        /// Rows are code*name*gid*k, one per CRLF line, and are read by the first text loop in
        /// ChangeDatabase. The gids here run from 5 to 11, and k ranges from 10 to 250.
        /// </summary>
        private static string string_cmd_list =
#region string_cmd_list

@"20111*1 بالا راست نيمه نهفته*5*100
20112*1 بالا راست نهفته*5*250
20121*2 بالا راست نيمه نهفته*5*100
20122*2 بالا راست نهفته*5*250
20131*3 بالا راست نيمه نهفته*5*100
20132*3 بالا راست نهفته*5*250
20141*4 بالا راست نيمه نهفته*5*100
20142*4 بالا راست نهفته*5*250
20151*5 بالا راست نيمه نهفته*5*100
20152*5 بالا راست نهفته*5*250
20161*6 بالا راست نيمه نهفته*5*100
20162*6 بالا راست نهفته*5*250
20171*7 بالا راست نيمه نهفته*5*100
20172*7 بالا راست نهفته*5*250
20181*8 بالا راست نيمه نهفته*5*100
20182*8 بالا راست نهفته*5*250
20211*1 بالا چپ نيمه نهفته*5*100
20212*1 بالا چپ نهفته*5*250
20221*2 بالا چپ نيمه نهفته*5*100
20222*2 بالا چپ نهفته*5*250
20231*3 بالا چپ نيمه نهفته*5*100
20232*3 بالا چپ نهفته*5*250
20241*4 بالا چپ نيمه نهفته*5*100
20242*4 بالا چپ نهفته*5*250
20251*5 بالا چپ نيمه نهفته*5*100
20252*5 بالا چپ نهفته*5*250
20261*6 بالا چپ نيمه نهفته*5*100
20262*6 بالا چپ نهفته*5*250
20271*7 بالا چپ نيمه نهفته*5*100
20272*7 بالا چپ نهفته*5*250
20281*8 بالا چپ نيمه نهفته*5*100
20282*8 بالا چپ نهفته*5*250
20311*1 پایین چپ نيمه نهفته*5*100
20312*1 پایین چپ نهفته*5*250
20321*2 پایین چپ نيمه نهفته*5*100
20322*2 پایین چپ نهفته*5*250
20331*3 پایین چپ نيمه نهفته*5*100
20332*3 پایین چپ نهفته*5*250
20341*4 پایین چپ نيمه نهفته*5*100
20342*4 پایین چپ نهفته*5*250
20351*5 پایین چپ نيمه نهفته*5*100
20352*5 پایین چپ نهفته*5*250
20361*6 پایین چپ نيمه نهفته*5*100
20362*6 پایین چپ نهفته*5*250
20371*7 پایین چپ نيمه نهفته*5*100
20372*7 پایین چپ نهفته*5*250
20381*8 پایین چپ نيمه نهفته*5*100
20382*8 پایین چپ نهفته*5*250
20411*1 پایین راست نيمه نهفته*5*100
20412*1 پایین راست نهفته*5*250
20421*2 پایین راست نيمه نهفته*5*100
20422*2 پایین راست نهفته*5*250
20431*3 پایین راست نيمه نهفته*5*100
20432*3 پایین راست نهفته*5*250
20441*4 پایین راست نيمه نهفته*5*100
20442*4 پایین راست نهفته*5*250
20451*5 پایین راست نيمه نهفته*5*100
20452*5 پایین راست نهفته*5*250
20461*6 پایین راست نيمه نهفته*5*100
20462*6 پایین راست نهفته*5*250
20471*7 پایین راست نيمه نهفته*5*100
20472*7 پایین راست نهفته*5*250
20481*8 پایین راست نيمه نهفته*5*100
20482*8 پایین راست نهفته*5*250
21511*A بالا راست نيمه نهفته*6*100
21512*A بالا راست نهفته*6*250
21521*B بالا راست نيمه نهفته*6*100
21522*B بالا راست نهفته*6*250
21531*C بالا راست نيمه نهفته*6*100
21532*C بالا راست نهفته*6*250
21541*D بالا راست نيمه نهفته*6*100
21542*D بالا راست نهفته*6*250
21551*E بالا راست نيمه نهفته*6*100
21552*E بالا راست نهفته*6*250
21611*A بالا چپ نيمه نهفته*6*100
21612*A بالا چپ نهفته*6*250
21621*B بالا چپ نيمه نهفته*6*100
21622*B بالا چپ نهفته*6*250
21631*C بالا چپ نيمه نهفته*6*100
21632*C بالا چپ نهفته*6*250
21641*D بالا چپ نيمه نهفته*6*100
21642*D بالا چپ نهفته*6*250
21651*E بالا چپ نيمه نهفته*6*100
21652*E بالا چپ نهفته*6*250
21711*A پایین چپ نيمه نهفته*6*100
21712*A پایین چپ نهفته*6*250
21721*B پایین چپ نيمه نهفته*6*100
21722*B پایین چپ نهفته*6*250
21731*C پایین چپ نيمه نهفته*6*100
21732*C پایین چپ نهفته*6*250
21741*D پایین چپ نيمه نهفته*6*100
21742*D پایین چپ نهفته*6*250
21751*E پایین چپ نيمه نهفته*6*100
21752*E پایین چپ نهفته*6*250
21811*A پایین راست نيمه نهفته*6*100
21812*A پایین راست نهفته*6*250
21821*B پایین راست نيمه نهفته*6*100
21822*B پایین راست نهفته*6*250
21831*C پایین راست نيمه نهفته*6*100
21832*C پایین راست نهفته*6*250
21841*D پایین راست نيمه نهفته*6*100
21842*D پایین راست نهفته*6*250
21851*E پایین راست نيمه نهفته*6*100
21852*E پایین راست نهفته*6*250
22110*1 بالا راست*7*15
22120*2 بالا راست*7*15
22130*3 بالا راست*7*15
22140*4 بالا راست*7*20
22150*5 بالا راست*7*20
22160*6 بالا راست*7*20
22170*7 بالا راست*7*20
22180*8 بالا راست*7*50
22210*1 بالا چپ*7*15
22220*2 بالا چپ*7*15
22230*3 بالا چپ*7*15
22240*4 بالا چپ*7*20
22250*5 بالا چپ*7*20
22260*6 بالا چپ*7*20
22270*7 بالا چپ*7*20
22280*8 بالا چپ*7*50
22310*1 پایین چپ*7*15
22320*2 پایین چپ*7*15
22330*3 پایین چپ*7*15
22340*4 پایین چپ*7*20
22350*5 پایین چپ*7*20
22360*6 پایین چپ*7*20
22370*7 پایین چپ*7*20
22380*8 پایین چپ*7*50
22410*1 پایین راست*7*15
22420*2 پایین راست*7*15
22430*3 پایین راست*7*15
22440*4 پایین راست*7*20
22450*5 پایین راست*7*20
22460*6 پایین راست*7*20
22470*7 پایین راست*7*20
22480*8 پایین راست*7*50
23510*A بالا راست*8*15
23520*B بالا راست*8*15
23530*C بالا راست*8*15
23540*D بالا راست*8*20
23550*E بالا راست*8*20
23610*A بالا چپ*8*15
23620*B بالا چپ*8*15
23630*C بالا چپ*8*15
23640*D بالا چپ*8*20
23650*E بالا چپ*8*20
23710*A پایین چپ*8*15
23720*B پایین چپ*8*15
23730*C پایین چپ*8*15
23740*D پایین چپ*8*20
23750*E پایین چپ*8*20
23810*A پایین راست*8*15
23820*B پایین راست*8*15
23830*C پایین راست*8*15
23840*D پایین راست*8*20
23850*E پایین راست*8*20
24180*اولين دندان اضافه در ناحيه عقل*9*50
24190*دومين دندان اضافه در ناحيه عقل*9*50
25100*اولین دندان اضافه نیمه نهفته*10*100
25101*دومین دندان اضافه نیمه نهفته*10*100
25102*اولین دندان اضافه نهفته*10*250
25103*دومین دندان اضافه نهفته*10*250
30100*جرمگيري وبروساژبالاوزيرلثه بالا*11*70
30111*جرمگيري بالاي لثه فك بالا*11*20
30112*جرمگيري بالاي لثه فك پایین*11*20
30121*جرمگيري زير لثه فك بالا*11*40
30122*جرمگيري زير لثه فك پایین*11*40
30200*جرمگيري وبرساژبالاوزيرلثه پایین*11*70
30211*بروساژ فك بالا*11*10
30212*بروساژ فك پایین*11*10
30300*جرمگيري بالاوزيرلثه 2 فك*11*70
30400*بروساژوجرمگيري بالاوزيرلثه دوفك*11*140";
#endregion


        /// <summary>
        /// Rows are code*k, one per CRLF line, and are read by the last loop in ChangeDatabase.
        /// Each code is matched as written against rows with insurancetype 104.
        /// </summary>
        private static string string_cmd_list_janbaz =
#region جانبازان

@"721002*80
722002*80
731002*80
732002*80
733002*90
734002*90
631012*282
632012*282
601102*230
602102*230
601052*130
602052*130
601062*150
602062*150
601072*170
602072*170
601082*190
602082*190
601092*210
602092*210
610002*115
650002*60
603002*512
604002*512
600002*472
741001*120
643002*170
644002*170
641002*135
642002*135
620002*225
381022*149
381012*113
601002*282
602002*282
721001*60
722001*60
731001*84
732001*84
733001*96
734001*96
341101*66
631011*96
861001*72
632011*96
811001*30
711001*600
712001*600
841001*60
302111*17
302121*17
871001*180
601101*72
602101*72
601051*72
602051*72
601061*72
602061*72
601071*72
602071*72
601081*72
602081*72
601091*72
602091*72
510001*13
480001*12
610001*78
650001*72
603001*168
604001*168
701001*48
702001*48
470001*5
460001*7
321001*66
420011*32
440011*34
420021*38
440021*41
420031*43
440031*58
430011*30
430021*36
430031*41
450011*31
450021*38
450031*50
400011*31
410011*29
400021*36
410021*34
400031*38
410031*36
400061*50
420061*53
440061*67
821001*12
801421*72
210021*72
200021*72
210011*60
200011*60
304001*6
830001*180
500011*49
500021*84
500031*120
500041*156
550011*78
550021*126
550031*168
550041*210
600001*240
530011*78
530021*114
530031*150
530041*186
540011*24
540021*48
540031*72
540041*96
901401*66
643001*120
644001*120
641001*120
642001*120
311011*42
801311*84
660001*96
851001*60
311001*66
360001*24
350001*24
230401*18
220401*18
220801*18
230101*18
220101*18
620001*114
381021*56
381011*56
601001*144
602001*144
371401*66";
#endregion
    }
}
