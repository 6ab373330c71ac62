/*
 * Upgrades the database to version 108 by collecting SQL statements in a list and passing them to
 * Database.NonQuery in one call. It inserts two priceGroup rows (1418 for insurer 105, 1518 for
 * insurer 103) and a Service row with id 85. It then moves twenty ServiceDetail2 rows from gid 83
 * to gid 85 and points the gid-85 rows of each insurer at that insurer's new group. Next it
 * appends four gid-83 rows per insurer, numbered from the sid that Database.MaxField returns, and
 * records version 108 last. A false result or any exception shows a numbered error and returns
 * false.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using BralaTix;
using DordeRa;
namespace Dentist
{
    static class Update108
    {

        public static bool ChangeDatabase()
        {
            try
            {

                List<string> cmdArray = new List<string>();
                // افزودن گروه قیمتی کشیدن دندان شیری
                cmdArray.Add(GetCommandTextForPriceGroup(1418, 105, "کشیدن دندان شیری قدامی-خلفی", "", 2, 1.85, 2.42));
                cmdArray.Add(GetCommandTextForPriceGroup(1418, 103, "کشیدن دندان شیری قدامی-خلفی", "", 2, 1.85, 2.42));
                cmdArray.Add(GetCommandTextForService(85, "کشیدن دندان شیری"));

                // تغییر گروه خدمت سرماگیره از کشیدن دائمی به کشیدن شیری
                cmdArray.Add(@"update ServiceDetail2 set gid=85 where gid=83 and scode in ('D714029','D714030','D714031','D714032','D714033','D714034','D714035','D714036',
                    'D714037','D714038','D714039','D714040','D714041','D714042','D714043','D714044','D714045','D714046','D714047','D714048')");
                // تغییر گروه قیمتی سرماگیره به گروه قیمتی جدید
                cmdArray.Add(@"update ServiceDetail2 set fk_groupprice=1418 where gid=85 and insurancetype=105");
                cmdArray.Add(@"update ServiceDetail2 set fk_groupprice=1518 where gid=85 and insurancetype=103");
                // MaxField runs before NonQuery executes anything, so it reads ServiceDetail2 as
                // it was before this update. The ref calls below advance sid: starting from 500,
                // the insurer 105 rows get 500 to 503 and the insurer 103 rows get 504 to 507.
                int sid = (int)Database.MaxField(MedicalVars.dataConnectionString, "ServiceDetail2", "sid");

                AddToServiceDetail(ref cmdArray, 105, ref sid);
                AddToServiceDetail(ref cmdArray, 103, ref sid);

                cmdArray.Add("UPDATE tblVersion SET Version=108");

                if (!Database.NonQuery(MedicalVars.dataConnectionString, cmdArray.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                    return false;
                }

                return  true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 840");
                ParizMessage.ShowOkMessage("خطای شماره 840", ParizMessageIcon.Error, "Error 840");
                return false;
            }
        }

        /// <summary>
        /// gid is given as the insurer 105 id. For insurer 103 the stored id is gid + 100, for
        /// example 1418 becomes 1518. The coefficients are formatted with the invariant culture, so
        /// the SQL text always uses a dot as the decimal separator.
        /// </summary>
        static string GetCommandTextForPriceGroup(
            int gid,
            int insurerCode,
            string gname,
            string gcomment,
            double kPrf,
            double kTec,
            double kMat)
        {
            string txt = string.Format(CultureInfo.InvariantCulture,
              @"INSERT INTO priceGroup(gid,insurerCode,gname,gcomment,k,governmentPrice,privatePrice,basedOnK,flag,Version1400,KPrf,KTec,KMat) 
                VALUES({0},{1},'{2}','{3}',0,0,0,1,1,1,{4},{5},{6})"
              , gid + (insurerCode == 103 ? 100 : 0), insurerCode, gname, gcomment, kPrf, kTec, kMat);

            return txt;
        }

        static string GetCommandTextForService(
            int id,
            string name)
        {
            string txt = string.Format("INSERT INTO Service(id,name,flag,b104,b105,b103,b106,TaminSalamat1400) VALUES({0},'{1}',1,0,0,0,0,1)"
              , id, name);

            return txt;
        }

        /// <summary>
        /// Adds the same four codes, D714049 to D714052, under gid 83 and price group 1416 for one
        /// insurer. Each sid++ hands a row the current value and leaves sid one past the last row,
        /// so the second call continues numbering from there.
        /// </summary>
        static void AddToServiceDetail( ref List<string> cmdArray,int insurerCode, ref int sid)
        {
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 83, 1416, "D714049", "8 بالا راست"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 83, 1416, "D714050", "8 بالا چپ"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 83, 1416, "D714051", "8 پایین راست"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 83, 1416, "D714052", "8 پایین چپ"));
        }

        static string GetCommandTextForServiceDetail(
           int sid,
           int insurerCode,
           int gid,
           int priceGroup,
           string scode,
           string sname)
        {

            // For insurer 103 the price group is shifted by 100, so 1416 becomes 1516, the same
            // offset GetCommandTextForPriceGroup applies to gid.
            string txt = string.Format("INSERT INTO ServiceDetail2(sid,gid,scode,insuranceType,sname,flag,janbazService,fk_groupPrice,Soldier,AddIn9904,DeleteIn9904,Version1400)\r\n                VALUES({0},{1},'{2}',{3},'{4}',1,0,{5},0,0,0,1)",
                 sid++, gid, scode, insurerCode, sname, priceGroup + (insurerCode == 103 ? 100 : 0)
               );

            return txt;
        }



    }
}
