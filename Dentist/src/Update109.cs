/*
 * Upgrades the database to version 109. It adds a BIT column NirooNewGraphi to ServiceDetail2,
 * sets it to 0 on every existing row, and inserts 54 radiography service rows for insurance type
 * 104 with the column set to 1. All statements are collected in a list and sent to
 * Database.NonQuery in one call, so the ALTER, the UPDATE, the INSERTs and the version stamp sit
 * in that order. Row ids start from the sid returned by Database.MaxField and are advanced by
 * AddToServiceDetail through a ref parameter. A false result from NonQuery or any exception shows
 * a numbered error and makes ChangeDatabase return false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BralaTix;
using DordeRa;
namespace Dentist
{
    static class Update109
    {

        public static bool ChangeDatabase()
        {
            try
            {

                List<string> cmdArray = new List<string>();
                cmdArray.Add("ALTER TABLE ServiceDetail2 ADD NirooNewGraphi BIT"); // فیلد خدمت NirooNewGraphi for insurance_type=104
                // This follows the ALTER and precedes the inserts, so every row that existed
                // before this update holds 0 while the 54 rows inserted below carry 1. The column
                // therefore separates the new rows from the old ones.
                cmdArray.Add("UPDATE ServiceDetail2 SET NirooNewGraphi=0");

                // MaxField is read while the INSERT statements are still only text, so it reflects
                // the table before this update. If it returns 900, the first row below gets sid
                // 900 and the last gets 953.
                int sid = (int)Database.MaxField(MedicalVars.dataConnectionString, "ServiceDetail2", "sid");
                AddToServiceDetail(ref cmdArray, ref sid);

                // The version stamp is the last statement, after the column change and all
                // inserts.
                cmdArray.Add("UPDATE tblVersion SET Version=109");

                // When NonQuery reports failure, the user sees error 577 and the caller gets
                // false.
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
        /// Appends one INSERT per service, 54 in all, in a fixed order. Each call takes the current
        /// sid and moves it on by one, so the rows get consecutive sids and the caller's sid ends
        /// one past the last row. Insurance type 104 and gid 1 are fixed inside
        /// GetCommandTextForServiceDetail, so only scode, price group and name vary here.
        /// </summary>
        static void AddToServiceDetail( ref List<string> cmdArray, ref int sid)
        {
            // The rows whose scode ends in 0 form the first set of 14 periapical rows, each under
            // price group 129. The next two sets repeat the same teeth with scodes ending in 1 and
            // 2.
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, "10110", 129, "رادیوگرافی پری اپیکال چهار دندان قدامی فک بالا ( دائمی - شیری ) - يك و دو بالا راست وچپ"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, "10130", 129, "رادیوگرافی پری اپیکال دندان کانین راست فک بالا  ( دائمی - شیری ) - سه بالا راست"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, "10140", 129, "رادیوگرافی پری اپیکال دندانهای پرمولر راست فک بالا (پرمولر دائمی - مولر شیری ) - چهار و پنج بالا راست"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, "10160", 129, "رادیوگرافی پری اپیکال دندانهای مولر راست فک بالا ( دائمی  ) - شش و هفت و هشت بالا راست"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, "10230", 129, "رادیوگرافی پری اپیکال دندان کانین چپ فک بالا ( دائمی - شیری ) - سه بالا چپ"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, "10240", 129, "رادیوگرافی پری اپیکال دندانهای پرمولر چپ فک بالا (پرمولر دائمی - مولر شیری ) - چهار و پنج بالا چپ"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, "10260", 129, "رادیوگرافی پری اپیکال دندانهای مولر چپ فک بالا ( دائمی ) - شش و هفت و هشت بالا چپ"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, "10310", 129, "رادیوگرافی پری اپیکال چهار دندان قدامی فک پایین ( دائمی - شیری ) - يك و دو پایین راست وچپ"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, "10330", 129, "رادیوگرافی پری اپیکال دندان کانین چپ فک پایین ( دائمی - شیری ) - سه پایین چپ"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, "10340", 129, "رادیوگرافی پری اپیکال دندانهای پرمولر چپ فک پایین (پرمولر دائمی - مولر شیری ) - چهار و پنج پایین چپ"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, "10360", 129, "رادیوگرافی پری اپیکال دندانهای مولر چپ فک پایین ( دائمی ) - شش و هفت و هشت پایین چپ"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, "10430", 129, "رادیوگرافی پری اپیکال دندان کانین راست فک پایین ( دائمی - شیری ) - سه پایین راست"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, "10440", 129, "رادیوگرافی پری اپیکال دندانهای پرمولر راست فک پایین (پرمولر دائمی - مولر شیری ) - چهار و پنج پایین راست"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, "10460", 129, "رادیوگرافی پری اپیکال دندانهای مولر راست فک پایین ( دائمی ) - شش و هفت و هشت پایین راست"));
            // In the second set each scode is one higher than its counterpart above (10110 becomes
            // 10111), and the names mark the image as taken before the work.
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, "10111", 129, "رادیوگرافی پری اپیکال چهار دندان قدامی فک بالا ( دائمی - شیری ) - قبل از کار  - يك و دو بالا راست وچپ"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, "10131", 129, "رادیوگرافی پری اپیکال دندان کانین راست فک بالا ( دائمی - شیری )- قبل از کار - سه بالا راست"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, "10141", 129, "رادیوگرافی پری اپیکال دندانهای پرمولر راست فک بالا (پرمولر دائمی - مولر شیری )- قبل از کار - چهار و پنج بالا راست"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, "10161", 129, "رادیوگرافی پری اپیکال دندانهای مولر راست فک بالا ( دائمی ) - قبل از کار - شش و هفت و هشت بالا راست"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, "10231", 129, "رادیوگرافی پری اپیکال دندان کانین چپ فک بالا ( دائمی - شیری )- قبل از کار - سه بالا چپ"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, "10241", 129, "رادیوگرافی پری اپیکال دندانهای پرمولر چپ فک بالا (پرمولر دائمی - مولر شیری )- قبل از کار - چهار و پنج بالا چپ"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, "10261", 129, "رادیوگرافی پری اپیکال دندانهای مولر چپ فک بالا ( دائمی ) - قبل از کار - شش و هفت و هشت بالا چپ"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, "10311", 129, "رادیوگرافی پری اپیکال چهار دندان قدامی فک پایین ( دائمی - شیری ) - قبل از کار - يك و دو پایین راست وچپ"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, "10331", 129, "رادیوگرافی پری اپیکال دندان کانین چپ فک پایین ( دائمی - شیری ) - قبل از کار - سه پایین چپ"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, "10341", 129, "رادیوگرافی پری اپیکال دندانهای پرمولر چپ فک پایین (پرمولر دائمی - مولر شیری ) - قبل از کار - چهار و پنج پایین چپ"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, "10361", 129, "رادیوگرافی پری اپیکال دندانهای مولر چپ فک پایین ( دائمی) - قبل از کار - شش و هفت و هشت پایین چپ"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, "10431", 129, "رادیوگرافی پری اپیکال دندان کانین راست فک پایین ( دائمی - شیری ) - قبل از کار - سه پایین راست"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, "10441", 129, "رادیوگرافی پری اپیکال دندانهای پرمولر راست فک پایین (پرمولر دائمی - مولر شیری ) - قبل از کار - چهار و پنج پایین راست"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, "10461", 129, "رادیوگرافی پری اپیکال دندانهای مولر راست فک پایین ( دائمی)- قبل از کار - شش و هفت و هشت پایین راست"));
            // In the third set each scode is two higher than in the first set (10110 becomes
            // 10112), and the names mark the image as taken after the work; price group 129 still
            // applies.
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, "10112", 129, "رادیوگرافی پری اپیکال چهار دندان قدامی فک بالا ( دائمی - شیری ) - بعد از کار - يك و دو بالا راست وچپ"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, "10132", 129, "رادیوگرافی پری اپیکال دندان کانین راست فک بالا ( دائمی - شیری ) - بعد از کار - سه بالا راست"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, "10142", 129, "رادیوگرافی پری اپیکال دندانهای پرمولر راست فک بالا (پرمولر دائمی - مولر شیری ) - بعد از کار - چهار و پنج بالا راست"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, "10162", 129, "رادیوگرافی پری اپیکال دندانهای مولر راست فک بالا ( دائمی) - بعد از کار - شش و هفت و هشت بالا راست"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, "10232", 129, "رادیوگرافی پری اپیکال دندان کانین چپ فک بالا ( دائمی - شیری ) - بعد از کار - سه بالا چپ"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, "10242", 129, "رادیوگرافی پری اپیکال دندانهای پرمولر چپ فک بالا (پرمولر دائمی - مولر شیری ) - بعد از کار - چهار و پنج بالا چپ"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, "10262", 129, "رادیوگرافی پری اپیکال دندانهای مولر چپ فک بالا ( دائمی ) - بعد از کار - شش و هفت و هشت بالا چپ"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, "10312", 129, "رادیوگرافی پری اپیکال چهار دندان قدامی فک پایین ( دائمی - شیری ) - بعد از کار - يك و دو پایین راست وچپ"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, "10332", 129, "رادیوگرافی پری اپیکال دندان کانین چپ فک پایین ( دائمی - شیری ) - بعد از کار - سه پایین چپ"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, "10342", 129, "رادیوگرافی پری اپیکال دندانهای پرمولر چپ فک پایین (پرمولر دائمی - مولر شیری ) - بعد از کار - چهار و پنج پایین چپ"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, "10362", 129, "رادیوگرافی پری اپیکال دندانهای مولر چپ فک پایین ( دائمی) - بعد از کار - شش و هفت و هشت پایین چپ"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, "10432", 129, "رادیوگرافی پری اپیکال دندان کانین راست فک پایین ( دائمی - شیری ) - بعد از کار - سه پایین راست"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, "10442", 129, "رادیوگرافی پری اپیکال دندانهای پرمولر راست فک پایین (پرمولر دائمی - مولر شیری ) - بعد از کار - چهار و پنج پایین راست"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, "10462", 129, "رادیوگرافی پری اپیکال دندانهای مولر راست فک پایین ( دائمی) - بعد از کار - شش و هفت و هشت پایین راست"));
            // The extra-tooth rows follow the same 0, 1, 2 ending pattern: 10100 is plain, 10101
            // is before the work and 10102 is after it.
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, "10100", 129, "رادیوگرافی پری اپیکال دندان اضافه (دائمی - شیری)  - دندان اضافه"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, "10101", 129, "رادیوگرافی پری اپیکال دندان اضافه (دائمی - شیری) - قبل از کار - دندان اضافه"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, "10102", 129, "رادیوگرافی پری اپیکال دندان اضافه (دائمی - شیری) - بعد از کار - دندان اضافه"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, "11140", 129, "گرافی بایت وینگ - پرمولرهای راست"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, "11160", 129, "گرافی بایت وینگ - مولرهای راست"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, "11240", 129, "گرافی بایت وینگ - پرمولرهای چپ"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, "11260", 129, "گرافی بایت وینگ - مولرهای چپ"));
            // The occlusal rows for the upper and lower jaw use price group 126.
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, "12100", 126, "گرافی اُکلوزال - فک بالا"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, "12200", 126, "گرافی اُکلوزال - فک پایین"));
            // The panoramic row has a six-digit scode, 700085, unlike the five-digit codes around
            // it, and its own price group, 128.
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, "700085", 128, "گرافی پانورامیک - دوفک"));
            // Both cephalometric rows, lateral and P.A, use price group 127.
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, "13100", 127, "گرافی لترال سفال"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, "13200", 127, "گرافی P.A سفال"));
             
        }

        /// <summary>
        /// Builds one ServiceDetail2 INSERT with gid 1, insuranceType 104 and NirooNewGraphi 1
        /// fixed in the text. fk_groupPrice is written exactly as passed, with no per-insurer
        /// offset. The other columns are fixed as flag 1, janbazService 0, Soldier 0, AddIn9904 0,
        /// DeleteIn9904 0 and Version1400 1.
        /// </summary>
        static string GetCommandTextForServiceDetail(
           int sid,
           string scode,
           int fk_groupPrice,
           string sname)
        {

            string txt = string.Format("INSERT INTO ServiceDetail2(sid,gid,scode,insuranceType,sname,flag,janbazService,fk_groupPrice,Soldier,AddIn9904,DeleteIn9904,Version1400,NirooNewGraphi)\r\n                VALUES({0},1,'{1}',104,'{2}',1,0,{3},0,0,0,1,1)",
                 sid++, scode, sname, fk_groupPrice
               );

            return txt;
        }



    }
}
