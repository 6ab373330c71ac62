/*
 * Upgrades the data database to version 76. ChangeDatabase reads the column lists of
 * servicedetail2 and dcenter through queries that return no rows. It queues ALTER TABLE commands
 * only for columns that must be dropped or added. UpdateNirooPrice_Day97 then queues UPDATE
 * statements that fill the two new servicedetail2 price columns, and GetUpdateCommandText builds
 * each of those statements. Every command goes into one list owned by ChangeDatabase, ending with
 * the version bump, and nothing runs until the whole list is sent in one Database.NonQuery call. A
 * failed schema read, a failed batch or an exception in ChangeDatabase shows a numbered error and
 * returns false.
 */
using BralaTix;
using DordeRa;

using System.Data;
using System;
using System.Collections.Generic;

namespace Dentist
{
    /// <summary>
    /// Has no fields and keeps no state between calls; the command list is handed from method to
    /// method as a parameter.
    /// </summary>
    static class Update76
    {
        /// <summary>
        /// Returns true only when both schema reads and the final batch succeed. The queue is built
        /// in this order: drops and adds on servicedetail2, then price updates, then the dcenter
        /// column, then the version row. That order matters because the price updates write to
        /// columns that the earlier ADD commands create in the same batch.
        /// </summary>
        public static bool ChangeDatabase()
        {
            try
            {
                // نیازمند حذف ستون های قبلی
                List<string> cmdArray = new List<string>();

                DataTable dtTemp;
                // The condition 1=2 is never true, so the query returns no rows. dtTemp is still
                // filled with the table's columns, and the existence checks below need nothing
                // more.
                string cmdText = "select * from servicedetail2 where 1=2";
                if (!Database.Query(MedicalVars.dataConnectionString, cmdText, out dtTemp))
                {
                    // The same code, 577, is used for a failed read of servicedetail2 and of
                    // dcenter. In both cases nothing queued so far is executed.
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                    return false;
                }

                string[] removeColumns = new string[] {
                    "franshizP",
                    "franshizM",
                    "consumable",
                    "oldk",
                    "k9205",
                    "pricePublic95",
                    "priceSpecial95",
                    "pricePublic96",
                    "priceSpecial96",
                    "pricePrivate96",
                    "pricePrivateSpecial96",
                    "flag96"
                };

                // A column is dropped only if the table still has it. A name that is already gone
                // queues nothing, so running the upgrade against a partly changed table does not
                // add a failing DROP.
                foreach (string col in removeColumns)
                {
                    if (dtTemp.Columns.Contains(col))
                    {
                        // The column name is placed unquoted into the SQL text. For flag96 this
                        // queues "ALTER TABLE servicedetail2 DROP COLUMN flag96".
                        cmdArray.Add(string.Format("ALTER TABLE servicedetail2 DROP COLUMN {0}",
                            col));
                    }
                }

                // These names must match the two columns written in the SET clause of
                // GetUpdateCommandText; renaming one here without changing the other breaks every
                // price update.
                string[] addColumns = new string[] {
                    "pricePrivate97Day",
                    "pricePrivateSpecial97Day",
                };

                foreach (string col in addColumns)
                {
                    // A column is added only if it is absent, so a rerun does not try to add it a
                    // second time.
                    if (!dtTemp.Columns.Contains(col))
                    {
                        // The INT type holds every amount written later; the largest, 16721400 for
                        // code 60000, is far inside the 32-bit range.
                        cmdArray.Add(string.Format("ALTER TABLE servicedetail2 ADD {0} INT",
                            col));
                    }
                }

                // Called after the ADD commands are queued, so in the final batch every UPDATE
                // follows the creation of the columns it sets.
                UpdateNirooPrice_Day97(ref cmdArray);

                // dcenter ================

                cmdText = "select * from dcenter where 1=2";
                // dtTemp is reused for dcenter's columns, using the same zero-row query pattern as
                // for servicedetail2.
                if (!Database.Query(MedicalVars.dataConnectionString, cmdText, out dtTemp))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                    return false;
                }

                // Only the column is created here; this file writes no value into it.
                if (!dtTemp.Columns.Contains("NirooPrivatePrice_Day97"))
                {
                    cmdArray.Add("ALTER TABLE dcenter ADD NirooPrivatePrice_Day97 INT");
                }

                // Queued last, so within the batch the version number changes only after every
                // schema and price command. If no row has ID 1 the statement updates nothing.
                cmdArray.Add("UPDATE tblVersion SET Version=76 WHERE ID=1");

                // ToArray keeps the queued order. A false result from the batch is reported as
                // error 839.
                if (!Database.NonQuery(MedicalVars.dataConnectionString, cmdArray.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 839", ParizMessageIcon.Error, "Error 839");
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                // The exception is written to a file under the same code 840 that the message then
                // shows.
                Error.SaveToFile(ex, "Error 840");
                ParizMessage.ShowOkMessage("خطای شماره 840", ParizMessageIcon.Error, "Error 840");
                return false;
            }
        }

        /// <summary>
        /// Appends one UPDATE per price group to cmdArray and executes nothing itself. Each call
        /// pairs a gid value with an scode filter and two amounts, and GetUpdateCommandText adds
        /// the insurancetype=104 test. Filters that share a gid never match the same scode, and the
        /// gid test separates the rest, so no two statements touch the same row. The order of the
        /// calls therefore does not affect the result. Returns true once everything is queued; an
        /// exception is logged and shown as error 840.
        /// </summary>
        private static bool UpdateNirooPrice_Day97(ref List<string> cmdArray)
        {
            try
            {
                #region 1

                // Mid and Len are the database's own string functions, and Mid counts from 1. So
                // Mid(scode, 1, 2) is the first two characters and Mid(scode, 5, 1) is the fifth
                // and last of a five-character code. Example: scode 40123 starts with 40 and ends
                // in 3, so it gets the third pair, 916400 and 1252800.
                int gid = 19;

                // With gid 19 this builds UPDATE ServiceDetail2 SET pricePrivate97Day=603200,
                // pricePrivateSpecial97Day=806200 WHERE insurancetype=104 and gid=19, followed by
                // this filter.
                cmdArray.Add(GetUpdateCommandText(gid,
                    603200,
                    806200,
                    "Mid(scode, 1, 2)='40' and Mid(scode, 5, 1)='1' and Len(scode)=5"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    823600,
                    1119400,
                    "Mid(scode, 1, 2)='40' and Mid(scode, 5, 1)='2' and Len(scode)=5"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    916400,
                    1252800,
                    "Mid(scode, 1, 2)='40' and Mid(scode, 5, 1)='3' and Len(scode)=5"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    1038200,
                    1397800,
                    "Mid(scode, 1, 2)='40' and Mid(scode, 5, 1)='4' and Len(scode)=5"));

                #endregion

                #region 2

                // Same layout as gid 19, for codes starting with 44, with one pair of amounts for
                // each fifth character from 1 to 4.
                gid = 23;

                cmdArray.Add(GetUpdateCommandText(gid,
                    667000,
                    893200,
                    "Mid(scode, 1, 2)='44' and Mid(scode, 5, 1)='1' and Len(scode)=5"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    887400,
                    1200600,
                    "Mid(scode, 1, 2)='44' and Mid(scode, 5, 1)='2' and Len(scode)=5"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    1078800,
                    1432600,
                    "Mid(scode, 1, 2)='44' and Mid(scode, 5, 1)='3' and Len(scode)=5"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    1235400,
                    1635600,
                    "Mid(scode, 1, 2)='44' and Mid(scode, 5, 1)='4' and Len(scode)=5"));

                #endregion

                #region 3

                // A single filter covers every five-character code starting with 47. Both amounts
                // are equal, so both columns receive 104400.
                gid = 26;

                cmdArray.Add(GetUpdateCommandText(gid,
                    104400,
                    104400,
                    "Mid(scode, 1, 2)='47' and Len(scode)=5"));

                #endregion

                #region 4

                // Same single-filter pattern for prefix 46, with 220400 in both columns.
                gid = 25;

                cmdArray.Add(GetUpdateCommandText(gid,
                    220400,
                    220400,
                    "Mid(scode, 1, 2)='46' and Len(scode)=5"));

                #endregion

                #region 5

                // Same single-filter pattern for prefix 48, with 249400 in both columns.
                gid = 27;

                cmdArray.Add(GetUpdateCommandText(gid,
                    249400,
                    249400,
                    "Mid(scode, 1, 2)='48' and Len(scode)=5"));

                #endregion

                #region 6

                // Mid(scode, 4, 2)='00' checks the fourth and fifth characters together. It
                // matches 69100 but not 69110 or 69101.
                gid = 57;

                cmdArray.Add(GetUpdateCommandText(gid,
                    1363000,
                    1363000,
                    "Mid(scode, 1, 2)='69' and Mid(scode, 4, 2)='00' and Len(scode)=5"));

                #endregion

                #region 7

                // Only codes with prefix 51 and fifth character 0 are matched; one pair of amounts
                // covers them all.
                gid = 29;

                cmdArray.Add(GetUpdateCommandText(gid,
                    545200,
                    777200,
                    "Mid(scode, 1, 2)='51' and Mid(scode, 5, 1)='0' and Len(scode)=5"));

                #endregion

                #region 8

                // For each fifth character from 1 to 5 there are three variants, chosen by the
                // fourth character: neither 7 nor 8, exactly 7, or exactly 8. The exclusion in the
                // first block keeps a code such as 50171 from matching two statements. Example:
                // 50273 has fourth character 7 and fifth character 3, so it gets 2702800 and
                // 3671400.
                gid = 28;

                cmdArray.Add(GetUpdateCommandText(gid,
                    1078800,
                    1461600,
                    @"Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='1' and Len(scode)=5 and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    1769000,
                    2389600,
                    @"Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='2' and Len(scode)=5 and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    2528800,
                    3410400,
                    @"Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='3' and Len(scode)=5 and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    3282800,
                    4425400,
                    @"Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='4' and Len(scode)=5 and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    3839600,
                    5150400,
                    @"Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='5' and Len(scode)=5 and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));

                // هشت ریشه
                cmdArray.Add(GetUpdateCommandText(gid,
                    1154200,
                    1571800,
                    @"Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='1' and Len(scode)=5 and Mid(scode, 4, 1)='7'"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    1890800,
                    2569400,
                    @"Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='2' and Len(scode)=5 and Mid(scode, 4, 1)='7'"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    2702800,
                    3671400,
                    @"Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='3' and Len(scode)=5 and Mid(scode, 4, 1)='7'"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    3509000,
                    4761800,
                    @"Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='4' and Len(scode)=5 and Mid(scode, 4, 1)='7'"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    4100600,
                    5539000,
                    @"Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='5' and Len(scode)=5 and Mid(scode, 4, 1)='7'"));

                // دوازده ریشه
                cmdArray.Add(GetUpdateCommandText(gid,
                    1229600,
                    1687800,
                    @"Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='1' and Len(scode)=5 and Mid(scode, 4, 1)='8'"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    2018400,
                    2760800,
                    @"Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='2' and Len(scode)=5 and Mid(scode, 4, 1)='8'"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    2882600,
                    3944000,
                    @"Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='3' and Len(scode)=5 and Mid(scode, 4, 1)='8'"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    3741000,
                    5109800,
                    @"Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='4' and Len(scode)=5 and Mid(scode, 4, 1)='8'"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    4361600,
                    5933400,
                    @"Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='5' and Len(scode)=5 and Mid(scode, 4, 1)='8'"));

                #endregion

                #region 9

                // Same three-variant layout as gid 28, for prefix 55. Example: 55185 has fourth
                // character 8 and fifth character 5, so it gets 5782600 and 7870600.
                gid = 33;

                cmdArray.Add(GetUpdateCommandText(gid,
                    1397800,
                    1844400,
                    @"Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='1' and Len(scode)=5 and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    2343200,
                    3108800,
                    @"Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='2' and Len(scode)=5 and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    3277000,
                    4379000,
                    @"Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='3' and Len(scode)=5 and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    4210800,
                    5649200,
                    @"Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='4' and Len(scode)=5 and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    5086600,
                    6826600,
                    @"Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='5' and Len(scode)=5 and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));

                // هشت ریشه
                cmdArray.Add(GetUpdateCommandText(gid,
                    1490600,
                    1983600,
                    @"Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='1' and Len(scode)=5 and Mid(scode, 4, 1)='7'"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    2499800,
                    3346600,
                    @"Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='2' and Len(scode)=5 and Mid(scode, 4, 1)='7'"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    3497400,
                    4709600,
                    @"Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='3' and Len(scode)=5 and Mid(scode, 4, 1)='7'"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    4500800,
                    6084200,
                    @"Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='4' and Len(scode)=5 and Mid(scode, 4, 1)='7'"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    5434600,
                    7348600,
                    @"Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='5' and Len(scode)=5 and Mid(scode, 4, 1)='7'"));

                // دوازده ریشه
                cmdArray.Add(GetUpdateCommandText(gid,
                    1577600,
                    2117000,
                    @"Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='1' and Len(scode)=5 and Mid(scode, 4, 1)='8'"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    2650600,
                    3572800,
                    @"Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='2' and Len(scode)=5 and Mid(scode, 4, 1)='8'"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    3717800,
                    5040200,
                    @"Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='3' and Len(scode)=5 and Mid(scode, 4, 1)='8'"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    4785000,
                    6507600,
                    @"Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='4' and Len(scode)=5 and Mid(scode, 4, 1)='8'"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    5782600,
                    7870600,
                    @"Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='5' and Len(scode)=5 and Mid(scode, 4, 1)='8'"));

                #endregion

                #region 10

                // Covers prefix 53 with fifth characters 1 to 4. Prefix 53 codes ending in 0 are
                // priced under gid 54 further down.
                gid = 31;

                cmdArray.Add(GetUpdateCommandText(gid,
                    2430200,
                    3393000,
                    @"Mid(scode, 1, 2)='53' and Mid(scode, 5, 1)='1' and Len(scode)=5"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    3085600,
                    4268800,
                    @"Mid(scode, 1, 2)='53' and Mid(scode, 5, 1)='2' and Len(scode)=5"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    3746800,
                    5144600,
                    @"Mid(scode, 1, 2)='53' and Mid(scode, 5, 1)='3' and Len(scode)=5"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    4408000,
                    6014600,
                    @"Mid(scode, 1, 2)='53' and Mid(scode, 5, 1)='4' and Len(scode)=5"));

                #endregion

                #region 11

                // Same layout as gid 31, for prefix 54.
                gid = 32;


                cmdArray.Add(GetUpdateCommandText(gid,
                    2952200,
                    4106400,
                    @"Mid(scode, 1, 2)='54' and Mid(scode, 5, 1)='1' and Len(scode)=5"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    4135400,
                    5689800,
                    @"Mid(scode, 1, 2)='54' and Mid(scode, 5, 1)='2' and Len(scode)=5"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    5318600,
                    7273200,
                    @"Mid(scode, 1, 2)='54' and Mid(scode, 5, 1)='3' and Len(scode)=5"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    6501800,
                    8856600,
                    @"Mid(scode, 1, 2)='54' and Mid(scode, 5, 1)='4' and Len(scode)=5"));

                #endregion

                #region 12

                // Regions 12 and 13 use the same scode filter and amounts under gid 55 and gid 75.
                // The gid test in the WHERE clause keeps the two statements on separate rows.
                gid = 55;

                cmdArray.Add(GetUpdateCommandText(gid,
                    1078800,
                    1426800,
                    @"Mid(scode, 1, 2)='59' and Mid(scode, 5, 1)='0' and Len(scode)=5"));

                #endregion

                #region 13

                gid = 75;

                cmdArray.Add(GetUpdateCommandText(gid,
                    1078800,
                    1426800,
                    @"Mid(scode, 1, 2)='59' and Mid(scode, 5, 1)='0' and Len(scode)=5"));

                #endregion

                #region 14

                // The first amount is 0, so matching rows get pricePrivate97Day set to 0 instead
                // of being left alone; only pricePrivateSpecial97Day carries a price. Region 15
                // repeats the same four statements for gid 76.
                gid = 56;

                cmdArray.Add(GetUpdateCommandText(gid,
                    0,
                    1815400,
                    @"Mid(scode, 1, 2)='56' and Mid(scode, 5, 1)='1' and Len(scode)=5"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    0,
                    3120400,
                    @"Mid(scode, 1, 2)='56' and Mid(scode, 5, 1)='2' and Len(scode)=5"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    0,
                    4425400,
                    @"Mid(scode, 1, 2)='56' and Mid(scode, 5, 1)='3' and Len(scode)=5"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    0,
                    5730400,
                    @"Mid(scode, 1, 2)='56' and Mid(scode, 5, 1)='4' and Len(scode)=5"));

                #endregion

                #region 15

                gid = 76;

                cmdArray.Add(GetUpdateCommandText(gid,
                    0,
                    1815400,
                    @"Mid(scode, 1, 2)='56' and Mid(scode, 5, 1)='1' and Len(scode)=5"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    0,
                    3120400,
                    @"Mid(scode, 1, 2)='56' and Mid(scode, 5, 1)='2' and Len(scode)=5"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    0,
                    4425400,
                    @"Mid(scode, 1, 2)='56' and Mid(scode, 5, 1)='3' and Len(scode)=5"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    0,
                    5730400,
                    @"Mid(scode, 1, 2)='56' and Mid(scode, 5, 1)='4' and Len(scode)=5"));

                #endregion

                #region 16

                // ترمیم های پخش پرس

                gid = 34;

                // Codes are matched exactly here rather than by character position. Code 60000
                // stands alone, and each later pair shares one set of amounts, for example 60100
                // and 60200.
                cmdArray.Add(GetUpdateCommandText(gid,
                    12661400,
                    16721400,
                    @"scode='60000'"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    7650200,
                    10115200,
                    @"(scode='60100' or scode='60200')"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    9274200,
                    11739200,
                    @"(scode='60300' or scode='60400')"));

                // From 60105/60205 through 60110/60210 the amounts rise by a fixed step at each
                // code: the first by 336400 and the second by 411800. For example, 3317600 +
                // 336400 = 3654000 for 60106.
                cmdArray.Add(GetUpdateCommandText(gid,
                    3317600,
                    4332600,
                    @"(scode='60105' or scode='60205')"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    3654000,
                    4744400,
                    @"(scode='60106' or scode='60206')"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    3990400,
                    5156200,
                    @"(scode='60107' or scode='60207')"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    4326800,
                    5568000,
                    @"(scode='60108' or scode='60208')"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    4663200,
                    5979800,
                    @"(scode='60109' or scode='60209')"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    4999600,
                    6391600,
                    @"(scode='60110' or scode='60210')"));

                #endregion

                #region 17

                // Prefix 61 is split by fifth character 0 or 1; for these codes the amounts for 0
                // are higher than for 1.
                gid = 35;

                cmdArray.Add(GetUpdateCommandText(gid,
                    2969600,
                    3839600,
                    @"Mid(scode, 1, 2)='61' and Mid(scode, 5, 1)='0' and Len(scode)=5"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    2621600,
                    3317600,
                    @"Mid(scode, 1, 2)='61' and Mid(scode, 5, 1)='1' and Len(scode)=5"));

                #endregion

                #region 18

                // A single filter for prefix 62 with fifth character 0.
                gid = 36;

                cmdArray.Add(GetUpdateCommandText(gid,
                    5040200,
                    6478600,
                    @"Mid(scode, 1, 2)='62' and Mid(scode, 5, 1)='0' and Len(scode)=5"));

                #endregion

                #region 19

                gid = 38;

                // Regions 19 and 20 both use gid 38. They split its codes into 64100/64200 and
                // 64300/64400, each group with its own amounts.
                cmdArray.Add(GetUpdateCommandText(gid,
                    2343200,
                    2697000,
                    @"(scode='64100' or scode='64200')"));

                #endregion

                #region 20

                gid = 38;

                cmdArray.Add(GetUpdateCommandText(gid,
                    3393000,
                    4164400,
                    @"(scode='64300' or scode='64400')"));

                #endregion

                #region 21

                gid = 39;

                // Prefix 65 with fifth character 0 under gid 39. Region 22 applies the same
                // pattern to prefix 66 under gid 53.
                cmdArray.Add(GetUpdateCommandText(gid,
                    1711000,
                    2146000,
                    @"Mid(scode, 1, 2)='65' and Mid(scode, 5, 1)='0' and Len(scode)=5"));

                #endregion

                #region 22

                gid = 53;

                cmdArray.Add(GetUpdateCommandText(gid,
                    1618200,
                    2146000,
                    @"Mid(scode, 1, 2)='66' and Mid(scode, 5, 1)='0' and Len(scode)=5"));

                #endregion

                #region 23

                gid = 18;

                // Regions 23 and 24 both use gid 18, for the single codes 38100 and 38200.
                cmdArray.Add(GetUpdateCommandText(gid,
                    2006800,
                    2470800,
                    @"scode='38100'"));

                #endregion

                #region 24

                gid = 18;

                cmdArray.Add(GetUpdateCommandText(gid,
                    2238800,
                    2702800,
                    @"scode='38200'"));

                #endregion

                #region 25

                // Prefix 22 codes ending in 0 are split by the fourth character into 1–2, 3–7 and
                // 8. A fourth character of 0 or 9 matches none of the three, so those rows are
                // left unchanged. The line break inside the verbatim string reaches the SQL as
                // whitespace.
                gid = 7;

                cmdArray.Add(GetUpdateCommandText(gid,
                    406000,
                    551000,
                    @"Mid(scode, 1, 2)='22' and Mid(scode, 5, 1)='0' and Len(scode)=5 and 
                    (Mid(scode, 4, 1)='1' or Mid(scode, 4, 1)='2')"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    435000,
                    591600,
                    @"Mid(scode, 1, 2)='22' and Mid(scode, 5, 1)='0' and Len(scode)=5 and 
                    (Mid(scode, 4, 1)='3' or Mid(scode, 4, 1)='4' or Mid(scode, 4, 1)='5' or Mid(scode, 4, 1)='6' or Mid(scode, 4, 1)='7')"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    464000,
                    638000,
                    @"Mid(scode, 1, 2)='22' and Mid(scode, 5, 1)='0' and Len(scode)=5 and 
                    Mid(scode, 4, 1)='8'"));

                #endregion

                #region 26

                gid = 5;

                // Calls run in fifth-character order 1, 3, 2, 4. Because the filters do not
                // overlap, this order changes nothing.
                cmdArray.Add(GetUpdateCommandText(gid,
                    655400,
                    887400,
                    @"Mid(scode, 1, 2)='20' and Mid(scode, 5, 1)='1' and Len(scode)=5"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    562600,
                    748200,
                    @"Mid(scode, 1, 2)='20' and Mid(scode, 5, 1)='3' and Len(scode)=5"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    1908200,
                    2633200,
                    @"Mid(scode, 1, 2)='20' and Mid(scode, 5, 1)='2' and Len(scode)=5"));
                
                cmdArray.Add(GetUpdateCommandText(gid,
                    1618200,
                    2198200,
                    @"Mid(scode, 1, 2)='20' and Mid(scode, 5, 1)='4' and Len(scode)=5"));

                #endregion

                #region 27

                gid = 45;

                // gid 45 appears in regions 27, 28, 30, 33 and 34, each with different codes:
                // 80142, 80131–80134, 80143, 80141, and 80121–80124 plus the 86x00 codes. No
                // statement overwrites another. The first amount here is 0.
                cmdArray.Add(GetUpdateCommandText(gid,
                    0,
                    3201600,
                    @"scode='80142'"));

                #endregion

                #region 28

                gid = 45;

                cmdArray.Add(GetUpdateCommandText(gid,
                    0,
                    2546200,
                    @"(scode='80131' or scode='80132' or scode='80133' or scode='80134')"));

                #endregion

                #region 29

                gid = 49;

                // The first amount is again 0, so pricePrivate97Day becomes 0 for codes 84100
                // through 84400.
                cmdArray.Add(GetUpdateCommandText(gid,
                    0,
                    1525400,
                    @"(scode='84100' or scode='84200' or scode='84300' or scode='84400')"));

                #endregion

                #region 30

                gid = 45;

                cmdArray.Add(GetUpdateCommandText(gid,
                    4106400,
                    5585400,
                    @"scode='80143'"));

                #endregion

                #region 31

                gid = 46;

                // The four codes 81100 to 81400 under gid 46 share one pair of amounts.
                cmdArray.Add(GetUpdateCommandText(gid,
                    365400,
                    452400,
                    @"(scode='81100' or scode='81200' or scode='81300' or scode='81400')"));

                #endregion

                #region 32

                gid = 47;

                cmdArray.Add(GetUpdateCommandText(gid,
                    365400,
                    510400,
                    @"scode='82100'"));

                #endregion

                #region 33

                gid = 45;

                cmdArray.Add(GetUpdateCommandText(gid,
                    962800,
                    1252800,
                    @"scode='80141'"));

                #endregion

                #region 34

                gid = 45;

                // The outer parentheses are needed because this text is appended after "and gid=45
                // and". Without them, the OR branches, including the 86x00 codes, would not be
                // limited by the insurancetype and gid tests.
                cmdArray.Add(GetUpdateCommandText(gid,
                    1537000,
                    2076400,
                    @"(scode='80121' or scode='80122' or scode='80123' or scode='80124' 
                    or (Mid(scode, 1, 2)='86' and Mid(scode, 4, 2)='00' and Len(scode)=5))"));

                #endregion

                #region 35

                gid = 48;

                // Prefix 83 codes ending in 0 get 232000 in both columns.
                cmdArray.Add(GetUpdateCommandText(gid,
                    232000,
                    232000,
                    @"Mid(scode, 1, 2)='83' and Mid(scode, 5, 1)='0' and Len(scode)=5"));

                #endregion

                #region 36

                gid = 11;

                // In this gid 11 group, each second amount is exactly half the first. For example,
                // codes 30111 and 30112 get 185600 and 92800.
                cmdArray.Add(GetUpdateCommandText(gid,
                    185600,
                    92800,
                    @"(scode='30111' or scode='30112')"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    272600,
                    136300,
                    @"(scode='30121' or scode='30122')"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    197200,
                    98600,
                    @"(scode='30211' or scode='30212')"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    655400,
                    327700,
                    @"(scode='30100' or scode='30200')"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    916400,
                    458200,
                    @"scode='30300'"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    1310800,
                    655400,
                    @"scode='30400'"));

                #endregion

                #region 37

                gid = 58;

                // Code 30500 is kept under its own gid, 58, rather than gid 11, and gets 116000 in
                // both columns.
                cmdArray.Add(GetUpdateCommandText(gid,
                    116000,
                    116000,
                    @"scode='30500'"));

                #endregion

                #region 38

                gid = 12;

                // Regions 38 and 39 both use gid 12. They separate the codes ending in 00 from
                // those ending in 01, for the third characters 1 to 4.
                cmdArray.Add(GetUpdateCommandText(gid,
                    2047400,
                    2859400,
                    @"(scode='31100' or scode='31200' or scode='31300' or scode='31400')"));

                #endregion

                #region 39

                gid = 12;

                cmdArray.Add(GetUpdateCommandText(gid,
                    1426800,
                    2006800,
                    @"(scode='31101' or scode='31201' or scode='31301' or scode='31401')"));

                #endregion

                #region 40

                gid = 13;

                cmdArray.Add(GetUpdateCommandText(gid,
                    2163400,
                    3033400,
                    @"scode='32100'"));

                #endregion

                #region 41

                gid = 14;

                // Prefix 34 is split by fifth character 0 or 1.
                cmdArray.Add(GetUpdateCommandText(gid,
                    1496400,
                    2030000,
                    @"Mid(scode, 1, 2)='34' and Mid(scode, 5, 1)='0' and Len(scode)=5"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    1281800,
                    1711000,
                    @"Mid(scode, 1, 2)='34' and Mid(scode, 5, 1)='1' and Len(scode)=5"));

                #endregion

                #region 42

                gid = 40;

                // Codes 70100 and 70200 under gid 40 share one pair; region 43 does the same for
                // 71100 and 71200 under gid 41.
                cmdArray.Add(GetUpdateCommandText(gid,
                    4947400,
                    6948400,
                    @"(scode='70100' or scode='70200')"));

                #endregion

                #region 43

                gid = 41;

                cmdArray.Add(GetUpdateCommandText(gid,
                    11832000,
                    15834000,
                    @"(scode='71100' or scode='71200')"));

                #endregion

                #region 44

                gid = 44;

                cmdArray.Add(GetUpdateCommandText(gid,
                    2523000,
                    3248000,
                    @"scode='74100'"));

                #endregion

                #region 45

                gid = 20;

                // Same fifth-character 1 to 4 layout as gid 19, here for prefix 41.
                cmdArray.Add(GetUpdateCommandText(gid,
                    684400,
                    806200,
                    @"Mid(scode, 1, 2)='41' and Mid(scode, 5, 1)='1' and Len(scode)=5"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    939600,
                    1113600,
                    @"Mid(scode, 1, 2)='41' and Mid(scode, 5, 1)='2' and Len(scode)=5"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    1049800,
                    1252800,
                    @"Mid(scode, 1, 2)='41' and Mid(scode, 5, 1)='3' and Len(scode)=5"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    1183200,
                    1397800,
                    @"Mid(scode, 1, 2)='41' and Mid(scode, 5, 1)='4' and Len(scode)=5"));

                #endregion

                #region 46

                gid = 24;

                // Same layout again, for prefix 45 under gid 24.
                cmdArray.Add(GetUpdateCommandText(gid,
                    759800,
                    899000,
                    @"Mid(scode, 1, 2)='45' and Mid(scode, 5, 1)='1' and Len(scode)=5"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    1015000,
                    1206400,
                    @"Mid(scode, 1, 2)='45' and Mid(scode, 5, 1)='2' and Len(scode)=5"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    1218000,
                    1426800,
                    @"Mid(scode, 1, 2)='45' and Mid(scode, 5, 1)='3' and Len(scode)=5"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    1397800,
                    1635600,
                    @"Mid(scode, 1, 2)='45' and Mid(scode, 5, 1)='4' and Len(scode)=5"));

                #endregion

                #region 47

                gid = 16;

                // Like gid 57, this filter requires the fourth and fifth characters to be 00, here
                // for prefix 36.
                cmdArray.Add(GetUpdateCommandText(gid,
                    290000,
                    290000,
                    @"Mid(scode, 1, 2)='36' and Mid(scode, 4, 2)='00' and Len(scode)=5"));

                #endregion

                #region 48

                gid = 15;

                // Prefix 35 codes ending in 0 get 522000 in both columns.
                cmdArray.Add(GetUpdateCommandText(gid,
                    522000,
                    522000,
                    @"Mid(scode, 1, 2)='35' and Mid(scode, 5, 1)='0' and Len(scode)=5"));

                #endregion

                #region 49

                gid = 30;

                // Prefix 52 uses the same amounts as prefix 51 under gid 29, but under a separate
                // gid, 30.
                cmdArray.Add(GetUpdateCommandText(gid,
                    545200,
                    777200,
                    @"Mid(scode, 1, 2)='52' and Mid(scode, 5, 1)='0' and Len(scode)=5"));

                #endregion

                #region 50

                gid = 54;

                // Prefix 53 codes ending in 0 are split by the fourth character into 1–3 and 4–5.
                // The second assignment of 54 below leaves gid unchanged.
                cmdArray.Add(GetUpdateCommandText(gid,
                    835200,
                    1125200,
                    @"Mid(scode, 1, 2)='53' and Mid(scode, 5, 1)='0' and Len(scode)=5
                    and (Mid(scode, 4, 1)='1' or Mid(scode, 4, 1)='2' or Mid(scode, 4, 1)='3')"));

                gid = 54;

                cmdArray.Add(GetUpdateCommandText(gid,
                    1641400,
                    2221400,
                    @"Mid(scode, 1, 2)='53' and Mid(scode, 5, 1)='0' and Len(scode)=5
                    and (Mid(scode, 4, 1)='4' or Mid(scode, 4, 1)='5')"));

                #endregion

                #region 51

                gid = 50;

                // Prefix 90 with fifth character 0 under gid 50.
                cmdArray.Add(GetUpdateCommandText(gid,
                    1194800,
                    1484800,
                    @"Mid(scode, 1, 2)='90' and Mid(scode, 5, 1)='0' and Len(scode)=5"));

                #endregion

                #region 52

                gid = 8;

                // Prefix 23 codes ending in 0 are split by the fourth character into 1–3 and 4–5,
                // and each group gets equal amounts in both columns.
                cmdArray.Add(GetUpdateCommandText(gid,
                    406000,
                    406000,
                    @"Mid(scode, 1, 2)='23' and Mid(scode, 5, 1)='0' and Len(scode)=5 and 
                    (Mid(scode, 4, 1)='1' or Mid(scode, 4, 1)='2' or Mid(scode, 4, 1)='3')"));

                cmdArray.Add(GetUpdateCommandText(gid,
                    435000,
                    435000,
                    @"Mid(scode, 1, 2)='23' and Mid(scode, 5, 1)='0' and Len(scode)=5 and 
                    (Mid(scode, 4, 1)='4' or Mid(scode, 4, 1)='5')"));

                #endregion

                #region 53

                gid = 43;

                // Regions 53 and 54 both use gid 43, for the code pairs 73100/73200 and
                // 73300/73400.
                cmdArray.Add(GetUpdateCommandText(gid,
                    3074000,
                    4089000,
                    @"(scode='73100' or scode='73200')"));

                #endregion

                #region 54

                gid = 43;

                cmdArray.Add(GetUpdateCommandText(gid,
                    3509000,
                    4669000,
                    @"(scode='73300' or scode='73400')"));

                #endregion

                #region 55

                gid = 42;

                // Codes 72100 and 72200 under gid 42.
                cmdArray.Add(GetUpdateCommandText(gid,
                    2343200,
                    3068200,
                    @"(scode='72100' or scode='72200')"));

                #endregion

                // At this point the list holds one more statement for every call above, in call
                // order.
                return true;
            }
            catch (Exception ex)
            {
                // This handler uses the same code, 840, as the handler in ChangeDatabase, so a
                // logged 840 can come from either method.
                Error.SaveToFile(ex, "Error 840");
                ParizMessage.ShowOkMessage("خطای شماره 840", ParizMessageIcon.Error, "Error 840");
                return false;
            }
        }

        /// <summary>
        /// Builds one UPDATE. pricePublic goes into pricePrivate97Day and priceSpecial into
        /// pricePrivateSpecial97Day. The where text is placed word for word after the fixed tests
        /// insurancetype=104 and gid, joined by "and", so it must be valid SQL by itself and needs
        /// parentheses when it uses OR. Example: gid 38, 2343200, 2697000 and the filter
        /// (scode='64100' or scode='64200') give UPDATE ServiceDetail2 SET
        /// pricePrivate97Day=2343200, pricePrivateSpecial97Day=2697000 WHERE insurancetype=104 and
        /// gid=38 and (scode='64100' or scode='64200').
        /// </summary>
        private static string GetUpdateCommandText(int gid,
            int pricePublic, int priceSpecial, string where)
        {
            return string.Format(@"UPDATE ServiceDetail2 SET pricePrivate97Day={0}, pricePrivateSpecial97Day={1} WHERE insurancetype=104 and gid={2} and {3} ",
                pricePublic, priceSpecial, gid, where);
        }
    }
}
