/*
 * Moves the database to version 39 by rebuilding the type-105 service catalogue. It first clears
 * the flag on every type-105 service detail, then recodes selected rows group by group, which also
 * sets their flag back to 1, so any row not recoded stays inactive. It then adds service groups 61
 * and 62 and price groups 51 to 53, and inserts new scaling and brushing rows whose sid values
 * count up from one MaxField read. Every statement is queued in order and sent to
 * Database.NonQuery in one call. The three private helpers only format SQL text and append it to
 * the shared list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BralaTix;
using DordeRa;
using MedicalResource;

namespace Dentist
{
    static class Update39
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdArray = new List<string>();

                #region "Deactive non existing Subservices which already exists before update"
                // The new priceGroup.flag column starts empty, so the two updates after it give
                // every existing group an explicit value: 31 and 32 become 0 and all others become
                // 1.
                cmdArray.Add("ALTER TABLE priceGroup ADD flag bit");
                cmdArray.Add("update priceGroup set flag=1 where gid<>31 and gid<>32");
                cmdArray.Add("update priceGroup set flag=0 where gid=31 or gid=32");
                // This blanket deactivation must come before the AddCommandText calls, because
                // they set flag=1 on the rows they match and so undo it for exactly those rows.
                cmdArray.Add(String.Format("update servicedetail2 set flag=0 where insuranceType=105"));
                #endregion
                #region "گرافي"
                // The gid variable is reassigned before each region, and every AddCommandText call
                // matches its old code only inside the current group.
                int gid = 23;
                AddCommandText(ref cmdArray, "840470", gid, "044261");
                AddCommandText(ref cmdArray, "840471", gid, "044161");
                AddCommandText(ref cmdArray, "840472", gid, "044262");
                AddCommandText(ref cmdArray, "840473", gid, "044162");
                AddCommandText(ref cmdArray, "840474", gid, "044163");
                AddCommandText(ref cmdArray, "840475", gid, "044263");
                AddCommandText(ref cmdArray, "840476", gid, "044461");
                AddCommandText(ref cmdArray, "840477", gid, "044361");
                AddCommandText(ref cmdArray, "840478", gid, "044462");
                AddCommandText(ref cmdArray, "840479", gid, "044362");
                AddCommandText(ref cmdArray, "840480", gid, "044463");
                AddCommandText(ref cmdArray, "840481", gid, "044363");
                #endregion
                #region "آماده سازي و مهر و موم"
                gid = 21;
                AddCommandText(ref cmdArray, "840465", gid, "042261");
                AddCommandText(ref cmdArray, "840464", gid, "042161");
                AddCommandText(ref cmdArray, "840483", gid, "042361");
                AddCommandText(ref cmdArray, "840482", gid, "042461");
                AddCommandText(ref cmdArray, "840466", gid, "042262");
                AddCommandText(ref cmdArray, "840467", gid, "042162");
                AddCommandText(ref cmdArray, "840484", gid, "042362");
                AddCommandText(ref cmdArray, "840485", gid, "042462");
                AddCommandText(ref cmdArray, "840468", gid, "042263");
                AddCommandText(ref cmdArray, "840469", gid, "042163");
                AddCommandText(ref cmdArray, "840486", gid, "042363");
                AddCommandText(ref cmdArray, "840487", gid, "042463");
                #endregion
                #region "ترميم"
                gid = 19;
                AddCommandText(ref cmdArray, "840262", gid, "040262");
                AddCommandText(ref cmdArray, "840162", gid, "040162");
                AddCommandText(ref cmdArray, "840362", gid, "040362");
                AddCommandText(ref cmdArray, "840462", gid, "040462");
                AddCommandText(ref cmdArray, "840263", gid, "040263");
                AddCommandText(ref cmdArray, "840163", gid, "040163");
                AddCommandText(ref cmdArray, "840363", gid, "040363");
                AddCommandText(ref cmdArray, "840463", gid, "040463");
                AddCommandText(ref cmdArray, "840261", gid, "040261");
                AddCommandText(ref cmdArray, "840161", gid, "040161");
                AddCommandText(ref cmdArray, "840361", gid, "040361");
                AddCommandText(ref cmdArray, "840461", gid, "040461");
                // This matches the new 84xxxx codes, so it has to run after the four recodes just
                // above it. Queued earlier, it would find no rows.
                cmdArray.Add(String.Format(@"update servicedetail2 set sname=sname+' یا کلاس 5'
                    where insuranceType=105 and gid=19 and (scode='840161' or scode='840261' or scode='840361' or scode='840461')"));
                #endregion
                #region "مهر و موم"
                // Mid in Access SQL is 1-based, so Mid(scode, 4, 3) takes characters 4 to 6. For
                // example, '041234' becomes '823' + '234' = '823234'. Any characters past the
                // sixth are dropped.
                cmdArray.Add(String.Format(@"update servicedetail2 set flag=1, scode='823'+Mid(scode, 4, 3) 
                    where insuranceType=105 and gid=8"));
                #endregion
                #region "پالپوتومی"
                // Uses the same Mid rewrite as the previous region with prefix '822'. For example,
                // '040567' becomes '822567'. Every type-105 row in group 7 is reactivated.
                cmdArray.Add(String.Format(@"update servicedetail2 set flag=1, scode='822'+Mid(scode, 4, 3) 
                    where insuranceType=105 and gid=7"));
                #endregion
                #region "بيوپسي"
                gid = 58;
                AddCommandText(ref cmdArray, "830000", gid, "030500");
                #endregion
                #region "ویزیت بیمار بزرگسال"
                gid = 51;
                AddCommandText(ref cmdArray, "000995", gid, "000995");
                #endregion
                #region "آموزش مسواک زدن"
                gid = 15;
                AddCommandText(ref cmdArray, "830005", gid, "035160");
                AddCommandText(ref cmdArray, "830015", gid, "035460");
                AddCommandText(ref cmdArray, "830025", gid, "035260");
                AddCommandText(ref cmdArray, "830035", gid, "035360");
                #endregion
                #region "فلور تراپی"
                gid = 16;
                AddCommandText(ref cmdArray, "830003", gid, "036100");
                AddCommandText(ref cmdArray, "830004", gid, "036200");
                #endregion
                #region "پروفیلاکسی و فلورایدتراپی"
                // The two new service groups get b104=0 and b105=1. These flags appear to pick
                // which insurance type lists a group, since group 16 is later hidden by setting
                // b105=0.
                cmdArray.Add(String.Format("INSERT INTO Service(id,name,flag,b104,b105) VALUES(61,'{0}','1',0,1)", "پروفیلاکسی و فلورایدتراپی"));
                cmdArray.Add(String.Format("INSERT INTO Service(id,name,flag,b104,b105) VALUES(62,'{0}','1',0,1)", "وارنیش فلوراید"));
                // The group 16 recodes were queued above, so they still match on gid=16 before
                // this statement moves those rows to group 61.
                cmdArray.Add(String.Format("update servicedetail2 set gid=61 where insuranceType=105 and gid=16"));
                // MaxField runs immediately, so it sees the table before any statement in this
                // batch. The post-increments below hand the returned value to the first insert and
                // then count up one per row.
                int sid = (int)Database.MaxField(MedicalVars.dataConnectionString, "servicedetail2", "sid");
                cmdArray.Add(String.Format(@"Insert INTO ServiceDetail2(sid,gid,scode,insuranceType,sname,
                            flag,consumable,janbazService,fk_groupPrice) 
                            VALUES({0},62,'{1}',105,'{2}',1,0,0,200)", sid++, "860001", "فک بالا"));
                cmdArray.Add(String.Format(@"Insert INTO ServiceDetail2(sid,gid,scode,insuranceType,sname,
                            flag,consumable,janbazService,fk_groupPrice) 
                            VALUES({0},62,'{1}',105,'{2}',1,0,0,200)", sid++, "860002", "فک پایین"));
                // Group 16 is emptied by the move to group 61 and is now switched off for
                // insurance 105.
                cmdArray.Add(String.Format("update service set b105=0 where id=16"));
                #endregion
                #region "لميناسيون"
                AddCommandText(ref cmdArray, "700065", 1, "0070300");
                #endregion
                #region "جرمگیری و بروساژ"
                gid = 11;
                cmdArray.Add(String.Format(@"update priceGroup set gname='{0}' where gid=50", "جرمگیری و بروساژ کامل یک فک"));
                // Adds price groups 51 to 53 with k values 22, 42 and 12. AddJermGiri below points
                // new rows at these groups.
                AddServiceWithK(ref cmdArray, 51, "جرمگیری بالای لثه هر فک", "6 سال و بالاتر", 22);
                AddServiceWithK(ref cmdArray, 52, "جرمگیری زیر لثه هر فک", "6 سال و بالاتر", 42);
                AddServiceWithK(ref cmdArray, 53, "بروساژ هر فک", "6 سال و بالاتر", 12);
                // The two arrays are paired by index. On pass i=0 the code prefix is '8' with the
                // first age note, and on pass i=1 it is '1' with the second. For example, '30111'
                // becomes '830111' and then '130111'.
                string[] gcomment = { " (بالای 14 سال)", " (6 تا 14 سال)" };
                string[] codePrefix = { "8", "1" };
                // Each pass inserts 7 rows, 14 in total. The sid values carry on from the two
                // group-62 inserts.
                for (int i = 0; i <= 1; i++)
                {
                    AddJermGiri(ref cmdArray, sid++, codePrefix[i] + "30111", "جرمگیری بالای لثه فک بالا" + gcomment[i], 51);
                    AddJermGiri(ref cmdArray, sid++, codePrefix[i] + "30112", "جرمگیری بالای لثه فک پایین" + gcomment[i], 51);
                    AddJermGiri(ref cmdArray, sid++, codePrefix[i] + "30121", "جرمگیری زیر لثه فک بالا" + gcomment[i], 52);
                    AddJermGiri(ref cmdArray, sid++, codePrefix[i] + "30122", "جرمگیری زیر لثه فک پایین" + gcomment[i], 52);
                    AddJermGiri(ref cmdArray, sid++, codePrefix[i] + "30211", "بروساژ فک بالا" + gcomment[i], 53);
                    AddJermGiri(ref cmdArray, sid++, codePrefix[i] + "30212", "بروساژ فک پایین" + gcomment[i], 53);
                    AddJermGiri(ref cmdArray, sid++, codePrefix[i] + "30400", "جرمگیری و بروساژ کامل یک فک" + gcomment[i], 50);
                }
                #endregion

                cmdArray.Add("UPDATE tblVersion SET Version=39");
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
        /// Inserts an active type-105 row in group 11 with consumable and janbazService set to 0.
        /// Only sid, code, name and price group vary between calls.
        /// </summary>
        static void AddJermGiri(ref List<string> cmdArray, int sid, string scode, string sname, int groupPrice)
        {
            cmdArray.Add(String.Format(
                @"Insert INTO ServiceDetail2(sid,gid,scode,insuranceType,sname,flag,consumable,janbazService,fk_groupPrice) 
                VALUES({0},11,'{1}',105,'{2}',1,0,0,{3})"
                    , sid, scode, sname, groupPrice));
        }
        /// <summary>
        /// Sets scode to newCode and flag to 1 on type-105 rows in group gid whose scode equals
        /// oldCode. When no row matches, the statement changes nothing and the batch carries on.
        /// </summary>
        static void AddCommandText(ref List<string> cmdArray, string newCode, int gid, string oldCode)
        {
            cmdArray.Add(String.Format("update servicedetail2 set flag=1, scode='{0}' where insuranceType=105 and gid={1} and scode='{2}'",
                newCode, gid, oldCode));
        }
        /// <summary>
        /// Adds a priceGroup row with both fixed prices set to 0, basedOnK=1 and flag=1, so the
        /// group carries only its k value.
        /// </summary>
        static void AddServiceWithK(ref List<string> cmdArray, int id, string gname, string gcomment, int k)
        {
            cmdArray.Add(String.Format(
                @"insert into priceGroup(gid,gname,gcomment,k,governmentPrice,privatePrice,basedOnK,flag)
                values({0},'{1}','{2}',{3},0,0,1,1)"
                    , id, gname, gcomment, k));
        }

    }

}
