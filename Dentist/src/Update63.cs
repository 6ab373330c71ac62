/*
 * Upgrades the ServiceDetail2 price data and the version row to 63 by building one ordered list of
 * SQL statements and sending it to the database in a single NonQuery call. ChangeDatabase reads
 * the first DCenter row and seeds the list with column additions and a copy of the current prices.
 * It then lets UpdatePrice96 append one UPDATE per tariff rule, each built by
 * GetUpdateCommandText. After that it appends a statement that copies either the public or the
 * private new columns into the live price columns, and finally the version change. Each failure
 * shows a numbered message and returns false, and apart from the initial read no SQL runs before
 * the final NonQuery call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DordeRa;

namespace Dentist
{
    /// <summary>
    /// Holds no state; the only thing passed between its methods is the statement list, which
    /// ChangeDatabase creates and UpdatePrice96 extends.
    /// </summary>
    static class Update63
    {
        /// <summary>
        /// Returns true only when the center row was read and BralaTix.Database.NonQuery accepted
        /// the whole statement list. Every other path shows a numbered message and returns false.
        /// Nothing is written before the NonQuery call near the end, so an early false leaves the
        /// database untouched by this method.
        /// </summary>
        public static bool ChangeDatabase()
        {
            try
            {
                // Only the first DCenter row is read; its CenterTypeForNiroo value later decides
                // which set of new price columns becomes the live prices.
                string qry = "select top 1 * from DCenter";
                DataRow dtrCenter = null;
                // If the read fails, the method stops here with Error 116, before any statement
                // has been built or run.
                if (!BralaTix.Database.Query(MedicalVars.dataConnectionString, qry, out dtrCenter))
                {
                    BralaTix.ParizMessage.ShowOkMessage("خطای شماره 116", default(BralaTix.ParizMessageIcon), "Error 116");
                    return false;
                }

                // Statement order matters here. The columns must be added before the UPDATE at the
                // end of this list fills them. That UPDATE seeds every ServiceDetail2 row with its
                // current prices and flag96=0, so rows not matched later keep their old values.
                // For example, a row with pricePublic=50000, priceSpecial=70000 and no later match
                // ends with pricePublic96=pricePrivate96=50000 and
                // priceSpecial96=pricePrivateSpecial96=70000.
                List<string> nonQueryArray = new List<string>()
                {
                    "ALTER TABLE DCenter ADD NirooIndex96 DOUBLE",
                    "ALTER TABLE DCenter ADD JanbazIndex96 DOUBLE",
                    "ALTER TABLE ServiceDetail2 ADD pricePublic95 INT",
                    "ALTER TABLE ServiceDetail2 ADD priceSpecial95 INT",
                    "ALTER TABLE ServiceDetail2 ADD pricePublic96 INT",
                    "ALTER TABLE ServiceDetail2 ADD priceSpecial96 INT",
                    "ALTER TABLE ServiceDetail2 ADD pricePrivate96 INT",
                    "ALTER TABLE ServiceDetail2 ADD pricePrivateSpecial96 INT",
                    "ALTER TABLE ServiceDetail2 ADD flag96 bit",
                    "UPDATE ServiceDetail2 SET pricePublic95=pricePublic, priceSpecial95=priceSpecial, pricePublic96=pricePublic, priceSpecial96=priceSpecial, pricePrivate96=pricePublic, pricePrivateSpecial96=priceSpecial, flag96=0"
                };

                // Appends the per-group tariff UPDATEs after the seeding statement, so on matched
                // rows their values overwrite the copied ones. A false result means UpdatePrice96
                // has already shown Error 840, so no second message is shown here, and nothing has
                // been executed yet.
                if (!UpdatePrice96(ref nonQueryArray))
                    return false;

                // برای مراکز ارائه دهنده خدمات غیر دولتی و انتفاعی تعرفه های دولتی همان تعرفه خصوصی محسوب می شوند
                bool publicPrice = true;
                // A null CenterTypeForNiroo leaves publicPrice true, so the public columns are
                // used.
                if (!dtrCenter.IsNull("CenterTypeForNiroo"))
                {
                    // Convert.ToInt32 throws on a value that is not numeric, which lands in the
                    // catch below as Error 840.
                    int centerTypeForNiroo = Convert.ToInt32(dtrCenter["CenterTypeForNiroo"]);
                    // Only types 2 and 3 switch to the private columns; any other number, such as
                    // 0 or 1, keeps the public ones.
                    publicPrice = (centerTypeForNiroo != 2 && centerTypeForNiroo != 3);
                }
                // Copies the chosen new columns into the live pricePublic and priceSpecial
                // columns, so it must come after the UpdatePrice96 statements to read their
                // values. For CenterTypeForNiroo=3 the text becomes UPDATE ServiceDetail2 SET
                // pricePublic=pricePrivate96, priceSpecial=pricePrivateSpecial96. For type 1 or
                // null it reads pricePublic96 and priceSpecial96. For rows no tariff rule touched,
                // both choices give back the old prices, because the seeding UPDATE copied
                // pricePublic into pricePrivate96 as well.
                nonQueryArray.Add(string.Format("UPDATE ServiceDetail2 SET pricePublic={0}, priceSpecial={1}",
                    publicPrice ? "pricePublic96" : "pricePrivate96", publicPrice ? "priceSpecial96" : "pricePrivateSpecial96"));
                // The version row is changed as the last statement of the same batch, after all
                // price changes.
                nonQueryArray.Add("UPDATE tblVersion SET Version=63 WHERE ID=1");

                // The list is turned into one array, keeping its order, and handed over in a
                // single call.
                if (!BralaTix.Database.NonQuery(MedicalVars.dataConnectionString, nonQueryArray.ToArray()))
                {
                    // Error 839 is shown for any failure NonQuery reports while running the batch.
                    BralaTix.ParizMessage.ShowOkMessage("خطای شماره 839", default(BralaTix.ParizMessageIcon), "Error 839");
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any exception thrown while reading the row or building the list is logged to
                // file and shown as Error 840. One example is a null dtrCenter reaching IsNull.
                BralaTix.Error.SaveToFile(ex, "Error 840");
                BralaTix.ParizMessage.ShowOkMessage("خطای شماره 840", default(BralaTix.ParizMessageIcon), "Error 840");
                return false;
            }
        }

        /// <summary>
        /// Appends one UPDATE per tariff rule to cmdArray and returns true; it runs no SQL itself.
        /// Each rule gives a gid, four prices in the order public, special, private,
        /// private-special, a ServiceSpecial value and a filter on scode, all passed to
        /// GetUpdateCommandText. The list object is changed in place, so the caller sees the added
        /// statements after the call.
        /// </summary>
        public static bool UpdatePrice96(ref List<string> cmdArray)
        {
            try
            {
                // gid and Special are reassigned per block but carry over until changed. For
                // example, the 44 block below reuses Special="6" from the 40 block, and the 45
                // block reuses "2" from the 41 block.
                int gid;
                string Special;

                #region فصل اول (پروتز جرمی (سرامیک و قالب ریخته شده و رزین)) 40

                gid = 19; Special = "6";
                // Filters use 1-based Mid. The code '40231' passes Mid(scode,1,2)='40',
                // Mid(scode,5,1)='1' and Len(scode)=5, so it gets this row's prices
                // 393900/530400/555500/748000. Within a prefix, the fifth character picks one of
                // the four price rows.
                cmdArray.Add(GetUpdateCommandText(gid, 393900, 530400, 555500, 748000, Special,
                                         @"Mid(scode, 1, 2)='40' and Mid(scode, 5, 1)='1' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 538200, 737100, 759000, 1039500, Special,
                                         @"Mid(scode, 1, 2)='40' and Mid(scode, 5, 1)='2' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 600600, 826800, 847000, 1166000, Special,
                                         @"Mid(scode, 1, 2)='40' and Mid(scode, 5, 1)='3' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 678600, 920400, 957000, 1298000, Special,
                                         @"Mid(scode, 1, 2)='40' and Mid(scode, 5, 1)='4' and Len(scode)=5"));

                #endregion فصل اول 40

                #region فصل اول (پروتز جرمی (متال سرامیک)) 44

                // Only gid changes here; Special is still "6" from the previous block.
                gid = 23;
                cmdArray.Add(GetUpdateCommandText(gid, 436800, 588900, 616000, 830500, Special,
                                         @"Mid(scode, 1, 2)='44' and Mid(scode, 5, 1)='1' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 581100, 791700, 819500, 1116500, Special,
                                         @"Mid(scode, 1, 2)='44' and Mid(scode, 5, 1)='2' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 702000, 939900, 990000, 1325500, Special,
                                         @"Mid(scode, 1, 2)='44' and Mid(scode, 5, 1)='3' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 803400, 1076400, 1133000, 1518000, Special,
                                         @"Mid(scode, 1, 2)='44' and Mid(scode, 5, 1)='4' and Len(scode)=5"));

                #endregion فصل اول 44

                #region فصل اول (پروتز جرمی (آکریلیک)) 41

                // Special switches to "2" and stays so for the 45 block that follows.
                gid = 20; Special = "2";
                cmdArray.Add(GetUpdateCommandText(gid, 448500, 530400, 632500, 748000, Special,
                                         @"Mid(scode, 1, 2)='41' and Mid(scode, 5, 1)='1' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 616200, 737100, 869000, 1039500, Special,
                                         @"Mid(scode, 1, 2)='41' and Mid(scode, 5, 1)='2' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 690300, 826800, 973500, 1166000, Special,
                                         @"Mid(scode, 1, 2)='41' and Mid(scode, 5, 1)='3' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 776100, 920400, 1094500, 1298000, Special,
                                         @"Mid(scode, 1, 2)='41' and Mid(scode, 5, 1)='4' and Len(scode)=5"));

                #endregion فصل اول 41

                #region فصل اول (پروتز متحرک) 45

                // Special remains "2" from the 41 block.
                gid = 24;
                cmdArray.Add(GetUpdateCommandText(gid, 499200, 592800, 704000, 836000, Special,
                                         @"Mid(scode, 1, 2)='45' and Mid(scode, 5, 1)='1' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 666900, 795600, 940500, 1122000, Special,
                                         @"Mid(scode, 1, 2)='45' and Mid(scode, 5, 1)='2' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 795600, 939900, 1122000, 1325500, Special,
                                         @"Mid(scode, 1, 2)='45' and Mid(scode, 5, 1)='3' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 912600, 1076400, 1287000, 1518000, Special,
                                         @"Mid(scode, 1, 2)='45' and Mid(scode, 5, 1)='4' and Len(scode)=5"));

                #endregion فصل اول 45

                #region فصل اول ترمیم مینای دندان 47

                // An empty Special becomes SQL null in GetUpdateCommandText rather than an empty
                // string. In these single-price blocks public equals special and private equals
                // private-special, e.g. 66300/66300 and 93500/93500.
                Special = "";
                gid = 26;
                cmdArray.Add(GetUpdateCommandText(gid, 66300, 66300, 93500, 93500, Special,
                                                    @"Mid(scode, 1, 2)='47' and Len(scode)=5"));

                #endregion فصل اول 47

                #region فصل اول ترمیم آمالگام 46

                Special = "";
                gid = 25;
                cmdArray.Add(GetUpdateCommandText(gid, 144300, 144300, 203500, 203500, Special,
                                                    @"Mid(scode, 1, 2)='46' and Len(scode)=5"));

                #endregion فصل اول 46

                #region فصل اول ترمیم کامپوزیت 48

                Special = "";
                gid = 27;
                cmdArray.Add(GetUpdateCommandText(gid, 163800, 163800, 231000, 231000, Special,
                                                    @"Mid(scode, 1, 2)='48' and Len(scode)=5"));

                #endregion فصل اول 48

                #region 69 فصل اول همه آناتومی های غیر نقش داربرای اقماری

                Special = "";
                gid = 57;
                // Mid(scode,4,2)='00' limits this to codes whose last two characters are 00, so
                // '69100' matches and '69101' does not.
                cmdArray.Add(GetUpdateCommandText(gid, 897000, 897000, 1265000, 1265000, Special,
                                                @"Mid(scode, 1, 2)='69' and Mid(scode, 4, 2)='00' and Len(scode)=5"));

                #endregion فصل اول 69

                #region فصل چهارم قراردادی 36است

                Special = "";
                gid = 16;
                // Uses the same last-two-characters '00' rule as the 69 block, here for prefix 36.
                cmdArray.Add(GetUpdateCommandText(gid, 195000, 195000, 275000, 275000, Special,
                                                @"Mid(scode, 1, 2)='36' and Mid(scode, 4, 2)='00' and Len(scode)=5"));

                #endregion فصل چهارم قراردادی 36است

                #region فصل هفتم آناتومی های باربرای دندان17

                Special = "";
                gid = 15;
                // Only the fifth character must be 0 and the fourth may be anything, so '35100'
                // and '35210' both match.
                cmdArray.Add(GetUpdateCommandText(gid, 351000, 351000, 495000, 495000, Special,
                                                @"Mid(scode, 1, 2)='35' and Mid(scode, 5, 1)='0' and Len(scode)=5"));

                #endregion فصل هفتم آناتومی های باردرای دندان17

                #region فصل هفتم ترمیم

                // Each of the prefixes 51, 52 and 53 below gets its own gid. Of these, only 52 and
                // 53 have different public and special prices.
                Special = "";
                gid = 29;
                cmdArray.Add(GetUpdateCommandText(gid, 362700, 362700, 511500, 511500, Special,
                                @"Mid(scode, 1, 2)='51' and Mid(scode, 5, 1)='0' and Len(scode)=5"));

                Special = "2";
                gid = 30;
                cmdArray.Add(GetUpdateCommandText(gid, 362700, 518700, 511500, 731500, Special,
                                @"Mid(scode, 1, 2)='52' and Mid(scode, 5, 1)='0' and Len(scode)=5"));

                Special = "2-3";
                gid = 54;
                // The fourth character splits prefix-53 codes ending in 0 into two price rows: 1
                // to 3 here, 4 or 5 in the next statement. The or-list is in parentheses so it
                // stays inside the and-chain. A code such as '53600' matches neither row.
                cmdArray.Add(GetUpdateCommandText(gid, 546000, 741000, 770000, 1045000, Special,
                    @"Mid(scode, 1, 2)='53' and Mid(scode, 5, 1)='0' and Len(scode)=5
                    and (Mid(scode, 4, 1)='1' or Mid(scode, 4, 1)='2' or Mid(scode, 4, 1)='3')"));
                cmdArray.Add(GetUpdateCommandText(gid, 1072500, 1462500, 1512500, 2062500, Special,
                    @"Mid(scode, 1, 2)='53' and Mid(scode, 5, 1)='0' and Len(scode)=5
                    and (Mid(scode, 4, 1)='4' or Mid(scode, 4, 1)='5')"));

                #endregion فصل هفتم ترمیم

                #region فصل هفتم اندودنتیک درمان کانال

                // Prefix-50 codes are priced by fifth character 1 to 5 and by three
                // fourth-character groups: not 7 or 8, exactly 7, and exactly 8. The groups do not
                // overlap, so each matching code is set by one statement. For example, '50172' has
                // fourth character 7 and fifth character 2, so it gets
                // 1240200/1696500/1749000/2392500.
                Special = "3";
                gid = 28;
                // The two <> tests keep this first group apart from the 7 and 8 groups that
                // follow.
                cmdArray.Add(GetUpdateCommandText(gid, 705900, 963300, 995500, 1358500, Special,
                    @"Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='1' and Len(scode)=5
                    and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 1158300, 1575600, 1633500, 2222000, Special,
                    @"Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='2' and Len(scode)=5
                    and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 1653600, 2246400, 2332000, 3168000, Special,
                    @"Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='3' and Len(scode)=5
                    and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 2145000, 2913300, 3025000, 4108500, Special,
                    @"Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='4' and Len(scode)=5
                    and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 2507700, 3389100, 3536500, 4779500, Special,
                    @"Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='5' and Len(scode)=5
                    and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));
                // From here to the blank line, the rows cover fourth character 7 only, with higher
                // amounts than the matching rows above.
                cmdArray.Add(GetUpdateCommandText(gid, 756600, 1041300, 1067000, 1468500, Special,
                    @"Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='1' and Len(scode)=5
                    and Mid(scode, 4, 1)='7'"));
                cmdArray.Add(GetUpdateCommandText(gid, 1240200, 1696500, 1749000, 2392500, Special,
                    @"Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='2' and Len(scode)=5
                    and Mid(scode, 4, 1)='7'"));
                cmdArray.Add(GetUpdateCommandText(gid, 1770600, 2421900, 2497000, 3415500, Special,
                    @"Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='3' and Len(scode)=5
                    and Mid(scode, 4, 1)='7'"));
                cmdArray.Add(GetUpdateCommandText(gid, 2297100, 3143400, 3239500, 4433000, Special,
                    @"Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='4' and Len(scode)=5
                    and Mid(scode, 4, 1)='7'"));
                cmdArray.Add(GetUpdateCommandText(gid, 2683200, 3650400, 3784000, 5148000, Special,
                    @"Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='5' and Len(scode)=5
                    and Mid(scode, 4, 1)='7'"));

                // The rows for fourth character 8 follow, again one per fifth character 1 to 5.
                cmdArray.Add(GetUpdateCommandText(gid, 807300, 1115400, 1138500, 1573000, Special,
                    @"Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='1' and Len(scode)=5
                    and Mid(scode, 4, 1)='8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 1326000, 1825200, 1870000, 2574000, Special,
                    @"Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='2' and Len(scode)=5
                    and Mid(scode, 4, 1)='8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 1891500, 2605200, 2667500, 3674000, Special,
                    @"Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='3' and Len(scode)=5
                    and Mid(scode, 4, 1)='8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 2453100, 3377400, 3459500, 4763000, Special,
                    @"Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='4' and Len(scode)=5
                    and Mid(scode, 4, 1)='8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 2858700, 3915600, 4031500, 5522000, Special,
                    @"Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='5' and Len(scode)=5
                    and Mid(scode, 4, 1)='8'"));

                // Prefix 55 repeats the same three-way fourth-character split under gid 33, with
                // Special "3".
                Special = "3";
                gid = 33;
                cmdArray.Add(GetUpdateCommandText(gid, 908700, 1212900, 1281500, 1710500, Special,
                    @"Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='1' and Len(scode)=5
                    and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 1524900, 2043600, 2150500, 2882000, Special,
                    @"Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='2' and Len(scode)=5
                    and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 2137200, 2878200, 3014000, 4059000, Special,
                    @"Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='3' and Len(scode)=5
                    and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 2749500, 3716700, 3877500, 5241500, Special,
                    @"Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='4' and Len(scode)=5
                    and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 3322800, 4492800, 4686000, 6336000, Special,
                    @"Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='5' and Len(scode)=5
                    and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));

                cmdArray.Add(GetUpdateCommandText(gid, 971100, 1306500, 1369500, 1842500, Special,
                    @"Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='1' and Len(scode)=5
                    and Mid(scode, 4, 1)='7'"));
                cmdArray.Add(GetUpdateCommandText(gid, 1630200, 2199600, 2299000, 3102000, Special,
                    @"Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='2' and Len(scode)=5
                    and Mid(scode, 4, 1)='7'"));
                cmdArray.Add(GetUpdateCommandText(gid, 2285400, 3100500, 3223000, 4372500, Special,
                    @"Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='3' and Len(scode)=5
                    and Mid(scode, 4, 1)='7'"));
                cmdArray.Add(GetUpdateCommandText(gid, 2944500, 4009200, 4152500, 5654000, Special,
                    @"Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='4' and Len(scode)=5
                    and Mid(scode, 4, 1)='7'"));
                cmdArray.Add(GetUpdateCommandText(gid, 3556800, 4843800, 5016000, 6831000, Special,
                    @"Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='5' and Len(scode)=5
                    and Mid(scode, 4, 1)='7'"));

                // These are the fourth-character-8 rows of prefix 55, one per fifth character 1 to
                // 5.
                cmdArray.Add(GetUpdateCommandText(gid, 1029600, 1392300, 1452000, 1963500, Special,
                    @"Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='1' and Len(scode)=5
                    and Mid(scode, 4, 1)='8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 1731600, 2351700, 2442000, 3316500, Special,
                    @"Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='2' and Len(scode)=5
                    and Mid(scode, 4, 1)='8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 2433600, 3322800, 3432000, 4686000, Special,
                    @"Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='3' and Len(scode)=5
                    and Mid(scode, 4, 1)='8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 3135600, 4293900, 4422000, 6055500, Special,
                    @"Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='4' and Len(scode)=5
                    and Mid(scode, 4, 1)='8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 3790800, 5194800, 5346000, 7326000, Special,
                    @"Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='5' and Len(scode)=5
                    and Mid(scode, 4, 1)='8'"));


                // Prefix 53 appears again, now with gid 31 and fifth characters 1 to 4. The
                // earlier gid-54 rules matched only fifth character 0, and the gid test in each
                // WHERE also keeps the two sets apart.
                Special = "3-7";
                gid = 31;
                cmdArray.Add(GetUpdateCommandText(gid, 1602900, 2254200, 2260500, 3179000, Special,
                    @"Mid(scode, 1, 2)='53' and Mid(scode, 5, 1)='1' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 2031900, 2827500, 2865500, 3987500, Special,
                    @"Mid(scode, 1, 2)='53' and Mid(scode, 5, 1)='2' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 2460900, 3400800, 3470500, 4796000, Special,
                    @"Mid(scode, 1, 2)='53' and Mid(scode, 5, 1)='3' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 2889900, 3974100, 4075500, 5604500, Special,
                    @"Mid(scode, 1, 2)='53' and Mid(scode, 5, 1)='4' and Len(scode)=5"));

                // Prefix 54 follows the same four-row pattern under gid 32.
                Special = "3-7";
                gid = 32;
                cmdArray.Add(GetUpdateCommandText(gid, 1946100, 2722200, 2744500, 3839000, Special,
                    @"Mid(scode, 1, 2)='54' and Mid(scode, 5, 1)='1' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 2718300, 3763500, 3833500, 5307500, Special,
                    @"Mid(scode, 1, 2)='54' and Mid(scode, 5, 1)='2' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 3490500, 4804800, 4922500, 6776000, Special,
                    @"Mid(scode, 1, 2)='54' and Mid(scode, 5, 1)='3' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 4262700, 5846100, 6011500, 8244500, Special,
                    @"Mid(scode, 1, 2)='54' and Mid(scode, 5, 1)='4' and Len(scode)=5"));

                Special = "2-3";
                gid = 55;
                cmdArray.Add(GetUpdateCommandText(gid, 702000, 936000, 990000, 1320000, Special,
                    @"Mid(scode, 1, 2)='59' and Mid(scode, 5, 1)='0' and Len(scode)=5"));

                // For these gid-56 rows the public and private prices are 0, so only the special
                // and private-special columns get amounts. A zero is written as 0, not null.
                Special = "2-3";
                gid = 56;
                cmdArray.Add(GetUpdateCommandText(gid, 0, 1189500, 0, 1677500, Special,
                    @"Mid(scode, 1, 2)='56' and Mid(scode, 5, 1)='1' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 0, 2067000, 0, 2915000, Special,
                    @"Mid(scode, 1, 2)='56' and Mid(scode, 5, 1)='2' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 0, 2944500, 0, 4152500, Special,
                    @"Mid(scode, 1, 2)='56' and Mid(scode, 5, 1)='3' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 0, 3822000, 0, 5390000, Special,
                    @"Mid(scode, 1, 2)='56' and Mid(scode, 5, 1)='4' and Len(scode)=5"));
                
                #endregion فصل هفتم اندودنتیک درمان کانال

                #region فصل هشتم جراحی

                // Surgery codes are mostly matched by exact scode values. Pairs such as '60100' or
                // '60200' are wrapped in parentheses because GetUpdateCommandText joins the filter
                // after 'and'. Without them the or would escape the insurancetype and gid tests.
                Special = "4";
                gid = 34;
                cmdArray.Add(GetUpdateCommandText(gid, 8236800, 10966800, 11616000, 15466000, Special,
                                                @"scode='60000'"));
                cmdArray.Add(GetUpdateCommandText(gid, 4976400, 6633900, 7018000, 9355500, Special,
                                                @"(scode='60100' or scode='60200')"));
                cmdArray.Add(GetUpdateCommandText(gid, 5970900, 7628400, 8420500, 10758000, Special,
                                                @"(scode='60300' or scode='60400')"));
                cmdArray.Add(GetUpdateCommandText(gid, 2152800, 2835300, 3036000, 3998500, Special,
                                                @"(scode='60105' or scode='60205')"));
                cmdArray.Add(GetUpdateCommandText(gid, 2367300, 3100500, 3338500, 4372500, Special,
                                                @"(scode='60106' or scode='60206')"));
                cmdArray.Add(GetUpdateCommandText(gid, 2581800, 3365700, 3641000, 4746500, Special,
                                                @"(scode='60107' or scode='60207')"));
                cmdArray.Add(GetUpdateCommandText(gid, 2796300, 3630900, 3943500, 5120500, Special,
                                                @"(scode='60108' or scode='60208')"));
                cmdArray.Add(GetUpdateCommandText(gid, 3010800, 3896100, 4246000, 5494500, Special,
                                                @"(scode='60109' or scode='60209')"));
                cmdArray.Add(GetUpdateCommandText(gid, 3225300, 4161300, 4548500, 5868500, Special,
                                                @"(scode='60110' or scode='60210')"));

                // Prefix 61 has two rows, chosen by fifth character 0 or 1.
                Special = "4-6";
                gid = 35;
                cmdArray.Add(GetUpdateCommandText(gid, 1922700, 2507700, 2711500, 3536500, Special,
                                                @"Mid(scode, 1, 2)='61' and Mid(scode, 5, 1)='0' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 1688700, 2156700, 2381500, 3041500, Special,
                                                @"Mid(scode, 1, 2)='61' and Mid(scode, 5, 1)='1' and Len(scode)=5"));


                // Special is still "4-6" from the previous block.
                gid = 36;
                cmdArray.Add(GetUpdateCommandText(gid, 3256500, 4223700, 4592500, 5956500, Special,
                                                @"Mid(scode, 1, 2)='62' and Mid(scode, 5, 1)='0' and Len(scode)=5"));

                // The two gid-38 statements name different scode pairs, so neither overrides the
                // other.
                Special = "4";
                gid = 38;
                cmdArray.Add(GetUpdateCommandText(gid, 1474200, 1716000, 2079000, 2420000, Special,
                                                @"(scode='64100' or scode='64200')"));

                Special = "4";
                gid = 38;
                cmdArray.Add(GetUpdateCommandText(gid, 2168400, 2687100, 3058000, 3789500, Special,
                                                @"(scode='64300' or scode='64400')"));

                Special = "4";
                gid = 39;
                cmdArray.Add(GetUpdateCommandText(gid, 1099800, 1392300, 1551000, 1963500, Special,
                                                @"Mid(scode, 1, 2)='65' and Mid(scode, 5, 1)='0' and Len(scode)=5"));

                // Special changes back to "4-6" for prefix 66 after the three "4" blocks.
                Special = "4-6";
                gid = 53;
                cmdArray.Add(GetUpdateCommandText(gid, 351000, 468000, 495000, 660000, Special,
                                                @"Mid(scode, 1, 2)='66' and Mid(scode, 5, 1)='0' and Len(scode)=5"));

                // As with gid 38, the two gid-18 statements name different single codes, 38100 and
                // 38200.
                Special = "4";
                gid = 18;
                cmdArray.Add(GetUpdateCommandText(gid, 1283100, 1595100, 1809500, 2249500, Special,
                                                @"scode='38100'"));

                Special = "4";
                gid = 18;
                cmdArray.Add(GetUpdateCommandText(gid, 1423500, 1735500, 2007500, 2447500, Special,
                                                @"scode='38200'"));

                #endregion فصل هشتم جراحی

                #region فصل نهم ارتودنسی

                // Prefix-90 codes ending in 0 share one price row under gid 50.
                Special = "2";
                gid = 50;
                cmdArray.Add(GetUpdateCommandText(gid, 764400, 959400, 1078000, 1353000, Special,
                                                @"Mid(scode, 1, 2)='90' and Mid(scode, 5, 1)='0' and Len(scode)=5"));


                #endregion فصل نهم ارتودنسی

                #region فصل دوم آندو هر دندان

                // Prefix-22 codes ending in 0 are priced by fourth character in three bands: 1–2,
                // 3–7 and 8. Other fourth characters, such as 0 or 9, match none of them.
                Special = "";
                gid = 7;
                cmdArray.Add(GetUpdateCommandText(gid, 265200, 265200, 374000, 374000, Special,
                    @"Mid(scode, 1, 2)='22' and Mid(scode, 5, 1)='0' and Len(scode)=5 and 
                    (Mid(scode, 4, 1)='1' or Mid(scode, 4, 1)='2')"));
                cmdArray.Add(GetUpdateCommandText(gid, 284700, 284700, 401500, 401500, Special,
                    @"Mid(scode, 1, 2)='22' and Mid(scode, 5, 1)='0' and Len(scode)=5 and 
                    (Mid(scode, 4, 1)='3' or Mid(scode, 4, 1)='4' or Mid(scode, 4, 1)='5' or Mid(scode, 4, 1)='6' or Mid(scode, 4, 1)='7')"));
                cmdArray.Add(GetUpdateCommandText(gid, 304200, 304200, 429000, 429000, Special,
                    @"Mid(scode, 1, 2)='22' and Mid(scode, 5, 1)='0' and Len(scode)=5 and 
                    Mid(scode, 4, 1)='8'"));


                // Special stays empty from the prefix-22 block. Prefix 23 has two bands, 1–3 and
                // 4–5.
                gid = 8;
                cmdArray.Add(GetUpdateCommandText(gid, 265200, 265200, 374000, 374000, Special,
                    @"Mid(scode, 1, 2)='23' and Mid(scode, 5, 1)='0' and Len(scode)=5 and 
                    (Mid(scode, 4, 1)='1' or Mid(scode, 4, 1)='2' or Mid(scode, 4, 1)='3')"));
                cmdArray.Add(GetUpdateCommandText(gid, 284700, 284700, 401500, 401500, Special,
                    @"Mid(scode, 1, 2)='23' and Mid(scode, 5, 1)='0' and Len(scode)=5 and 
                    (Mid(scode, 4, 1)='4' or Mid(scode, 4, 1)='5')"));


                // Prefixes 21 and 20 share the same public and private amounts for each fifth
                // character, listed in the order 1, 3, 2, 4. Prefix 20 differs only in having a
                // separate special price and Special="7".
                Special = "";
                gid = 6;
                cmdArray.Add(GetUpdateCommandText(gid, 429000, 429000, 605000, 605000, Special,
                    @"Mid(scode, 1, 2)='21' and Mid(scode, 5, 1)='1' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 366600, 366600, 517000, 517000, Special,
                    @"Mid(scode, 1, 2)='21' and Mid(scode, 5, 1)='3' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 1255800, 1255800, 1771000, 1771000, Special,
                    @"Mid(scode, 1, 2)='21' and Mid(scode, 5, 1)='2' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 1060800, 1060800, 1496000, 1496000, Special,
                    @"Mid(scode, 1, 2)='21' and Mid(scode, 5, 1)='4' and Len(scode)=5"));

                Special = "7";
                gid = 5;
                cmdArray.Add(GetUpdateCommandText(gid, 429000, 585000, 605000, 825000, Special,
                    @"Mid(scode, 1, 2)='20' and Mid(scode, 5, 1)='1' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 366600, 491400, 517000, 693000, Special,
                    @"Mid(scode, 1, 2)='20' and Mid(scode, 5, 1)='3' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 1255800, 1743300, 1771000, 2458500, Special,
                    @"Mid(scode, 1, 2)='20' and Mid(scode, 5, 1)='2' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 1060800, 1450800, 1496000, 2046000, Special,
                    @"Mid(scode, 1, 2)='20' and Mid(scode, 5, 1)='4' and Len(scode)=5"));

                #endregion فصل دوم آندو هر دندان

                #region فصل سوم بی حسی موضعی

                // Several rules in this block share gid 45 but name distinct scode values, so
                // their order does not change the result.
                Special = "7";
                gid = 45;
                // Public and private prices are 0 here, so only the special columns carry an
                // amount.
                cmdArray.Add(GetUpdateCommandText(gid, 0, 2125500, 0, 2997500, Special,
                    @"scode='80142'"));

                Special = "7";
                gid = 45;
                cmdArray.Add(GetUpdateCommandText(gid, 0, 1680900, 0, 2370500, Special,
                    @"(scode='80131' or scode='80132' or scode='80133' or scode='80134')"));

                Special = "7";
                gid = 49;
                cmdArray.Add(GetUpdateCommandText(gid, 0, 1002300, 0, 1413500, Special,
                    @"(scode='84100' or scode='84200' or scode='84300' or scode='84400')"));

                Special = "7";
                gid = 45;
                cmdArray.Add(GetUpdateCommandText(gid, 2691000, 3685500, 3795000, 5197500, Special,
                    @"scode='80143'"));

                Special = "7";
                gid = 46;
                cmdArray.Add(GetUpdateCommandText(gid, 234000, 292500, 330000, 412500, Special,
                    @"(scode='81100' or scode='81200' or scode='81300' or scode='81400')"));

                Special = "7";
                gid = 47;
                cmdArray.Add(GetUpdateCommandText(gid, 241800, 339300, 341000, 478500, Special,
                    @"scode='82100'"));

                // This is the one rule in the block with Special "5-7" instead of "7".
                Special = "5-7";
                gid = 45;
                cmdArray.Add(GetUpdateCommandText(gid, 624000, 819000, 880000, 1155000, Special,
                    @"scode='80141'"));

                Special = "7";
                gid = 45;
                // The whole filter is wrapped in outer parentheses, so both the scode list and the
                // prefix-86 test stay under the insurancetype and gid conditions.
                cmdArray.Add(GetUpdateCommandText(gid, 1006200, 1368900, 1419000, 1930500, Special,
                    @"(scode='80121' or scode='80122' or scode='80123' or scode='80124' 
                    or (Mid(scode, 1, 2)='86' and Mid(scode, 4, 2)='00' and Len(scode)=5))"));

                #endregion فصل سوم بی حسی موضعی

                #region فصل اول معاینه تا تایید درمان نقشه تهیه شده و آموزش بهداشت دهاني با تشکیل پرونده

                // A single price row covers prefix-83 codes ending in 0, with Special set to null.
                Special = "";
                gid = 48;
                cmdArray.Add(GetUpdateCommandText(gid, 148200, 148200, 209000, 209000, Special,
                                                @"Mid(scode, 1, 2)='83' and Mid(scode, 5, 1)='0' and Len(scode)=5"));

                #endregion فصل اول معاینه تا تایید درمان نقشه تهیه شده و آموزش بهداشت دهاني با تشکیل پرونده

                #region فصل پیشگيري به جهت هر دندان 2 سطح دندان 3 سطح و 4 سطح محاسبه مي شود.

                // In this gid-11 block each special price is half the public price and each
                // private-special half the private price. For example, 120900/2=60450 and
                // 170500/2=85250.
                Special = "9";
                gid = 11;
                cmdArray.Add(GetUpdateCommandText(gid, 120900, 60450, 170500, 85250, Special,
                    @"(scode='30111' or scode='30112')"));
                cmdArray.Add(GetUpdateCommandText(gid, 179400, 89700, 253000, 126500, Special,
                    @"(scode='30121' or scode='30122')"));
                cmdArray.Add(GetUpdateCommandText(gid, 124800, 62400, 176000, 88000, Special,
                    @"(scode='30211' or scode='30212')"));
                cmdArray.Add(GetUpdateCommandText(gid, 425100, 212550, 599500, 299750, Special,
                    @"(scode='30100' or scode='30200')"));
                cmdArray.Add(GetUpdateCommandText(gid, 600600, 300300, 847000, 423500, Special,
                    @"scode='30300'"));
                cmdArray.Add(GetUpdateCommandText(gid, 850200, 425100, 1199000, 599500, Special,
                    @"scode='30400'"));

                // scode='30500' gets its own gid 58 and a null Special.
                Special = "";
                gid = 58;
                cmdArray.Add(GetUpdateCommandText(gid, 78000, 78000, 110000, 110000, Special,
                    @"scode='30500'"));

                #endregion فصل پیشگيري به جهت هر دندان 2 سطح دندان 3 سطح و 4 سطح محاسبه مي شود.

                #region فصل سوم بیماریهای پاتولوژیک دهان

                // Prefix-31 codes are listed exactly, four per statement. A fifth character of 0
                // or 1 picks the price row.
                Special = "8";
                gid = 12;
                cmdArray.Add(GetUpdateCommandText(gid, 1349400, 1895400, 1903000, 2673000, Special,
                    @"(scode='31100' or scode='31200' or scode='31300' or scode='31400')"));
                cmdArray.Add(GetUpdateCommandText(gid, 943800, 1333800, 1331000, 1881000, Special,
                    @"(scode='31101' or scode='31201' or scode='31301' or scode='31401')"));

                Special = "8";
                gid = 13;
                // Again only the special columns are nonzero, here for scode 32100.
                cmdArray.Add(GetUpdateCommandText(gid, 0, 2012400, 0, 2838000, Special,
                    @"scode='32100'"));

                Special = "8";
                gid = 14;
                cmdArray.Add(GetUpdateCommandText(gid, 978900, 1341600, 1380500, 1892000, Special,
                    @"Mid(scode, 1, 2)='34' and Mid(scode, 5, 1)='0' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 834600, 1123200, 1177000, 1584000, Special,
                    @"Mid(scode, 1, 2)='34' and Mid(scode, 5, 1)='1' and Len(scode)=5"));

                // Special may list several numbers joined by hyphens. It is passed through
                // unchanged as one quoted string.
                Special = "3-7-8";
                gid = 17;
                cmdArray.Add(GetUpdateCommandText(gid, 0, 1427400, 0, 2013000, Special,
                    @"Mid(scode, 1, 2)='37' and Mid(scode, 5, 1)='0' and Len(scode)=5"));

                #endregion فصل سوم بیماریهای پاتولوژیک دهان

                #region فصل هفتم پروتز متحرک

                // Removable-prosthesis codes are matched by exact values, one or two per
                // statement, under gids 40 to 44.
                Special = "1-2";
                gid = 40;
                cmdArray.Add(GetUpdateCommandText(gid, 3268200, 4613700, 4609000, 6506500, Special,
                    @"(scode='70100' or scode='70200')"));

                Special = "1";
                gid = 41;
                cmdArray.Add(GetUpdateCommandText(gid, 7722000, 10413000, 10890000, 14685000, Special,
                    @"(scode='71100' or scode='71200')"));

                Special = "1-2";
                gid = 43;
                cmdArray.Add(GetUpdateCommandText(gid, 2004600, 2687100, 2827000, 3789500, Special,
                    @"(scode='73100' or scode='73200')"));
                cmdArray.Add(GetUpdateCommandText(gid, 2285400, 3065400, 3223000, 4323000, Special,
                    @"(scode='73300' or scode='73400')"));

                Special = "1-2";
                gid = 44;
                cmdArray.Add(GetUpdateCommandText(gid, 1630200, 2117700, 2299000, 2986500, Special,
                    @"scode='74100'"));

                Special = "2";
                gid = 42;
                cmdArray.Add(GetUpdateCommandText(gid, 1521000, 2008500, 2145000, 2832500, Special,
                    @"(scode='72100' or scode='72200')"));

                #endregion فصل هفتم پروتز متحرک

                // Reaching here means every statement was appended; no SQL has run yet.
                return true;
            }
            catch (Exception ex)
            {
                // Shows the same Error 840 text as ChangeDatabase's catch, so only the logged
                // exception tells the two sources apart.
                BralaTix.Error.SaveToFile(ex, "Error 840");
                BralaTix.ParizMessage.ShowOkMessage("خطای شماره 840", default(BralaTix.ParizMessageIcon), "Error 840");
                return false;
            }
        }

        /// <summary>
        /// Builds one UPDATE text for ServiceDetail2. It sets flag=True, flag96=1, the four new
        /// price columns and ServiceSpecial, and limits rows to insurancetype=104, the given gid
        /// and the caller's where text. The where text is inserted as raw SQL after 'and', so a
        /// filter with or needs its own parentheses. For example, gid 26, prices
        /// 66300/66300/93500/93500, Special "" and where Mid(scode, 1, 2)='47' and Len(scode)=5
        /// give ...ServiceSpecial=null, flag96=1 WHERE insurancetype=104 and gid=26 and Mid(scode,
        /// 1, 2)='47' and Len(scode)=5.
        /// </summary>
        private static string GetUpdateCommandText(int gid, int pricePublic, int priceSpecial, int pricePrivate, int pricePrivateSpecial, string ServiceSpecial, string where)
        {
            // A nonempty ServiceSpecial is wrapped in single quotes, so "3-7" becomes '3-7'; an
            // empty one becomes the bare word null. Prices are ints, so they appear without quotes
            // or decimals.
            return string.Format(@"UPDATE ServiceDetail2 SET flag=True, pricePublic96={0}, priceSpecial96={1}, pricePrivate96={2}, pricePrivateSpecial96={3}, ServiceSpecial={4}, flag96=1
                    WHERE insurancetype=104 and gid={5} and {6} ", pricePublic, priceSpecial, pricePrivate, pricePrivateSpecial,
                    ServiceSpecial == "" ? "null" : "'" + ServiceSpecial + "'", gid, where);
        }
    }
}
