/*
 * Moves the database to version 47 by extending insurer 103 to most dental services. It adds
 * k-based price groups numbered 1030 to 1190, enables b103 on several service groups, and copies
 * the active type-105 details of those groups as type-103 rows. It then adds scaling and
 * radiograph rows by hand and a DCenter.JanbazIndex column. The MaxField read and the source query
 * both run immediately. All resulting statements then go to Database.NonQuery in one call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using BralaTix;
using DordeRa;
using MedicalResource;

namespace Dentist
{
    static class Update47
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdArray = new List<string>();

                #region "Add Service to PriceGroup"
                // All these groups use basedOnK=1 and zero fixed prices. Their gid values are 1000
                // above the matching type-105 groups (for example, 1051 matches 51), which the
                // copy loop below relies on.
                AddServiceToPriceGroup(ref cmdArray, 1040, "آموزش بهداشت", "", k: 14);
                AddServiceToPriceGroup(ref cmdArray, 1050, "جرم گیری و بروساژ کامل یک فک", "", k: 76);
                AddServiceToPriceGroup(ref cmdArray, 1051, "جرمگیری بالای لثه هر فک", "", k: 22);
                AddServiceToPriceGroup(ref cmdArray, 1052, "جرمگیری زیر لثه هر فک", "", k: 42);
                AddServiceToPriceGroup(ref cmdArray, 1053, "بروساژ هر فک", "", k: 12);
                AddServiceToPriceGroup(ref cmdArray, 1080, "کشیدن دندان قدامی (شیری و دائمی)", "", k: 41);
                AddServiceToPriceGroup(ref cmdArray, 1090, "کشیدن دندان خلفی (شیری و دائمی)", "", k: 45);
                AddServiceToPriceGroup(ref cmdArray, 1100, "کشیدن دندان عقل معمولی", "", k: 55);
                AddServiceToPriceGroup(ref cmdArray, 1060, "پروفیلاکسی و فلورایدتراپی هر فک", "", k: 35);
                AddServiceToPriceGroup(ref cmdArray, 1070, "فیشورسیلانت دندان", "", k: 44);
                AddServiceToPriceGroup(ref cmdArray, 1110, "ترمیم یک سطحی یا کلاس پنج آمالگام", "", k: 71);
                AddServiceToPriceGroup(ref cmdArray, 1120, "ترمیم دو سطحی آمالگام", "", k: 97);
                AddServiceToPriceGroup(ref cmdArray, 1130, "ترمیم سه سطحی آمالگام", "", k: 108);
                AddServiceToPriceGroup(ref cmdArray, 1170, "ترمیم کامپوزیت نوری یک سطحی", "", k: 78);
                AddServiceToPriceGroup(ref cmdArray, 1180, "ترمیم کامپوزیت نوری دو سطحی", "", k: 104);
                AddServiceToPriceGroup(ref cmdArray, 1190, "ترمیم کامپوزیت نوری سه سطحی", "", k: 126);
                AddServiceToPriceGroup(ref cmdArray, 1030, "گرافی پري اپيكال يابايت وينگ", "", k: 15);
                #endregion

                // Groups 1 and 11 are enabled here but are not in the copy query below. Their
                // type-103 rows are the ones added by hand further down.
                cmdArray.Add("UPDATE Service SET b103 = 1 WHERE id=1 OR id=58 OR id=11 OR id=7 OR id=8 OR id=61 OR id=15 OR id=19 OR id=23");

                int sid = (int)Database.MaxField(MedicalVars.dataConnectionString, "servicedetail2", "sid");

                // This reads only active type-105 rows (flag<>0) and reflects the table before any
                // statement in this batch runs.
                string sql = "select * from servicedetail2 where insuranceType=105 and flag<>0 and (gid=58 or gid=7 or gid=8 or gid=61 or gid=15 or gid=19 or gid=23)";
                DataTable table = new DataTable();
                if (!Database.Query(MedicalVars.dataConnectionString, sql, out table))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 839", ParizMessageIcon.Warning, "Error 839");
                    return false;
                }
                // Each copied row keeps its group, code and name, and its price group is shifted
                // by 1000. For example, fk_groupPrice 51 becomes 1051. A DBNull scode or sname
                // makes the string cast throw, and the catch then reports error 840.
                foreach (DataRow row in table.Rows)
                {
                    AddToServiceDetail(ref cmdArray, sid++, Convert.ToInt32(row["gid"]), (string)row["scode"], (string)row["sname"],
                        Convert.ToInt32(row["fk_groupPrice"]) + 1000);
                }

                #region "جرم گیری و بروساژ"
                // Type-103 group 11 rows use only the '8' codes and carry no age note in their
                // names.
                AddToServiceDetail(ref cmdArray, sid++, 11, "830111", "جرمگیری بالای لثه فک بالا", 1051);
                AddToServiceDetail(ref cmdArray, sid++, 11, "830112", "جرمگیری بالای لثه فک پایین", 1051);
                AddToServiceDetail(ref cmdArray, sid++, 11, "830121", "جرمگیری زیر لثه فک بالا", 1052);
                AddToServiceDetail(ref cmdArray, sid++, 11, "830122", "جرمگیری زیر لثه فک پایین", 1052);
                AddToServiceDetail(ref cmdArray, sid++, 11, "830211", "بروساژ فک بالا", 1053);
                AddToServiceDetail(ref cmdArray, sid++, 11, "830212", "بروساژ فک پایین", 1053);
                AddToServiceDetail(ref cmdArray, sid++, 11, "830400", "جرمگیری و بروساژ کامل یک فک", 1050);
                #endregion
                AddToServiceDetail(ref cmdArray, sid++, 1, "700065", "پري اپيكال يابايت وينگ", 1030);

                cmdArray.Add("ALTER TABLE DCenter ADD JanbazIndex DOUBLE");
                // The new column starts as a copy of KD on every DCenter row.
                cmdArray.Add("UPDATE DCenter SET JanbazIndex = KD");
                cmdArray.Add("UPDATE tblVersion SET Version=47");
                if (!Database.NonQuery(MedicalVars.dataConnectionString, cmdArray.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 839", ParizMessageIcon.Warning, "Error 839");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 840");
                ParizMessage.ShowOkMessage("خطای شماره 840", ParizMessageIcon.Warning, "Error 840");
                return false;
            }
        }
        /// <summary>
        /// Inserts a type-103 price group that is priced by k alone: both fixed prices are 0,
        /// basedOnK is 1 and flag is 1.
        /// </summary>
        static void AddServiceToPriceGroup(ref List<string> cmdArray, int id, string gname, string gcomment, int k)
        {
            cmdArray.Add(String.Format(
                @"insert into priceGroup(gid,gname,gcomment,governmentPrice,privatePrice,k,basedOnK,insurerCode,flag)
                values({0},'{1}','{2}',0,0,{3},1,103,1)"
                    , id, gname, gcomment, k));
        }
        /// <summary>
        /// scode and sname are passed through EscapeSql, so names read back from the database that
        /// contain apostrophes still form valid SQL literals.
        /// </summary>
        static void AddToServiceDetail(ref List<string> cmdArray, int id, int gid, string scode, string sname, int groupPrice)
        {
            cmdArray.Add(String.Format(
                @"insert into servicedetail2(sid,gid,scode,sname,insuranceType,flag,fk_groupPrice,consumable) values(
                 {0},{1},'{2}','{3}',103,True,{4},0)"
                , id++, gid, EscapeSql(scode), EscapeSql(sname), groupPrice));
        }
        /// <summary>
        /// Doubles every single quote. For example, O'B becomes O''B. A null value is returned as
        /// null.
        /// </summary>
        static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }

}
