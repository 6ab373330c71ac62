/*
 * Upgrades the database to version 103 by building one ordered list of SQL statements and running
 * them in a single NonQuery call, then recalculating visit prices. ChangeDatabase drives the work:
 * each AddTo* helper appends INSERT text from a matching GetCommandText* formatter, first for
 * Service, then priceGroup, then ServiceDetail2, then the new TbKValueAdv table. Price groups and
 * service details are written once for insurer code 105 and once for 103. The 103 copies shift
 * every group code up by 100 in both tables, so each detail row points at its own insurer's group.
 * Column additions come before the inserts that fill those columns, and the version row is written
 * last in the batch.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
namespace Dentist
{
    /// <summary>
    /// Holds no state: the helpers only append to a list or return command text, and only
    /// ChangeDatabase touches the database or shows messages.
    /// </summary>
    static class Update103
    {
        /// <summary>
        /// Returns true once the schema batch has run, even if the later price recalculation
        /// throws. Returns false when NonQuery reports failure, or when anything before the
        /// recalculation throws, such as reading the current maximum sid.
        /// </summary>
        public static bool ChangeDatabase()
        {
            try
            {
                // List order matters: each ALTER TABLE sits ahead of the statements that name its
                // new column, and the tblVersion update comes last.
                List<string> cmdArray = new List<string>();
                cmdArray.Add("ALTER TABLE Service ADD TaminSalamat1400 BIT");
                // Adds Service rows 79 to 84, which are the gid values the new ServiceDetail2 rows
                // point to; each of them is written with TaminSalamat1400=1.
                AddToService(ref cmdArray);
                // Besides the six new rows, existing services 1 and 51 also get the flag set;
                // other existing rows are left as the ALTER leaves them.
                cmdArray.Add("UPDATE Service SET TaminSalamat1400=1 WHERE id in(1,51)");

                cmdArray.Add("ALTER TABLE priceGroup ADD Version1400 BIT");
                // Runs before the new group rows are inserted, so only groups that already existed
                // are marked 0; the inserted groups set Version1400=1 themselves.
                cmdArray.Add("UPDATE priceGroup SET Version1400=0");
                // KPrf and KTec are added before any insert that fills them, since
                // GetCommandTextForPriceGroup writes both columns.
                cmdArray.Add("ALTER TABLE priceGroup ADD KPrf DOUBLE");
                cmdArray.Add("ALTER TABLE priceGroup ADD KTec DOUBLE");
                // Both calls add gids 1401 to 1417; for 103 GetCommandTextForPriceGroup lifts them
                // to 1501 to 1517, so the two sets do not collide.
                AddToPriceGroup(ref cmdArray, 105);  //تامین سلامت
                AddToPriceGroup(ref cmdArray, 103);  //نیرو مسلح

                cmdArray.Add("ALTER TABLE ServiceDetail2 ADD Version1400 BIT");
                // Same pattern as priceGroup: existing detail rows become 0 before the new rows,
                // which carry 1, are inserted.
                cmdArray.Add("UPDATE ServiceDetail2 SET Version1400=0");

                // Read now, before any statement in the list has run, so it reflects only rows
                // that existed before this update. The value is passed by reference through both
                // AddToServiceDetail calls.
                int sidMax = (int)BralaTix.Database.MaxField(DordeRa.MedicalVars.dataConnectionString, "ServiceDetail2", "sid");
                // Each call uses 97 consecutive sids and leaves sidMax just past them. Example: if
                // MaxField gives 5000, the 105 rows take 5000 to 5096, the 103 rows take 5097 to
                // 5193, and sidMax ends at 5194.
                AddToServiceDetail(ref cmdArray, 105, ref sidMax);  //تامین سلامت
                // Starts where the first call left sidMax, so the 103 rows follow straight after
                // the 105 rows with no gap.
                AddToServiceDetail(ref cmdArray, 103, ref sidMax);  //نیرو مسلح

                // New table filled by AddToTbKValueAdv; ID is the only key, so the fixed IDs 1 to
                // 26 must stay distinct.
                cmdArray.Add(
                @"CREATE TABLE TbKValueAdv(
                    ID INT NOT NULL PRIMARY KEY,
                    PriceTypeCode SHORT NOT NULL,
                    KTypeCode SHORT NOT NULL,
                    K2 SHORT NOT NULL,
                    TotalCost INT NOT NULL,
                    InsShare INT NOT NULL,
                    PatientShare INT NOT NULL,
                    PriceTypeComment TEXT(50) NOT NULL,
                    KTypeComment TEXT(50) NOT NULL)");

                // Must follow the CREATE TABLE text just above it, because every insert it adds
                // targets the new table.
                AddToTbKValueAdv(ref cmdArray);

                // Last in the list, after every schema and data statement that version 103 stands
                // for.
                cmdArray.Add("UPDATE tblVersion SET Version=103");

                // NonQuery receives the whole batch at once and reports success as a bool; on
                // false the method shows error 577 and stops before any price recalculation.
                if (!BralaTix.Database.NonQuery(DordeRa.MedicalVars.dataConnectionString, cmdArray.ToArray()))
                {
                    // Error 577 marks a failed batch, separate from 840, which both catch blocks
                    // use for thrown exceptions.
                    BralaTix.ParizMessage.ShowOkMessage("خطای شماره 577", default(BralaTix.ParizMessageIcon), "Error 577");
                    return false;
                }


                // Runs only after the schema batch succeeded. Failures here are logged and shown
                // as error 840 but do not turn the result to false, because the database changes
                // are already in place.
                try
                {
                    // Reloaded before either UpdateAllInsurerVisit call below runs.
                    Parameters.ReloadSystemParameters();
                    // Runs for the OtherInsurer mode, then for Niroo, both for Year1400; each
                    // returned flag says whether that call changed anything.
                    bool isSocialSecurityChanced = UpdatePrice.UpdateYearPrice.UpdateAllInsurerVisit(UpdatePrice.EnterModeOfPriceForm.OtherInsurer,
                      UpdatePrice.DefaultTabForPriceForm.OtherInsurer, UpdatePrice.CalculateYear.Year1400, false, true);
                    bool isNirooChanced = UpdatePrice.UpdateYearPrice.UpdateAllInsurerVisit(UpdatePrice.EnterModeOfPriceForm.Niroo,
                        UpdatePrice.DefaultTabForPriceForm.Niroo, UpdatePrice.CalculateYear.Year1400, false, true);

                    // A single refresh covers both insurers, so ShowRefreshPrice runs at most once
                    // even when both calls report a change.
                    if (isSocialSecurityChanced || isNirooChanced)
                    {
                        UpdatePrice.UpdateYearPrice.ShowRefreshPrice(UpdatePrice.CalculateYear.Year1400);
                    }
                }
                catch (Exception ex)
                {
                    // Same code 840 as the outer catch, so the saved log text alone does not show
                    // which phase failed; the return value does, true here and false there.
                    BralaTix.Error.SaveToFile(ex, "Error 840");
                    BralaTix.ParizMessage.ShowOkMessage("خطای شماره 840", default(BralaTix.ParizMessageIcon), "Error 840");
                }

                return true;
            }
            catch (Exception ex)
            {
                // Reached when an exception escapes the batch-building or NonQuery step, for
                // example while reading MaxField; the method then logs and shows 840 and returns
                // false.
                BralaTix.Error.SaveToFile(ex, "Error 840");
                BralaTix.ParizMessage.ShowOkMessage("خطای شماره 840", default(BralaTix.ParizMessageIcon), "Error 840");
                return false;
            }
        }

        /// <summary>
        /// Appends 26 rows with IDs 1 to 26: six KTypeCode groups (1 to 6), each with PriceTypeCode
        /// 0 to 3. KTypeCode 1 and 3 have two PriceTypeCode 0 rows told apart by K2 0 and 1, giving
        /// those groups 5 rows and the others 4. Where InsShare and PatientShare are both given
        /// they add up to TotalCost, e.g. ID 1: 95100 + 40800 = 135900; ID 2 puts the whole 95200
        /// in InsShare; values not given are passed as -1.
        /// </summary>
        private static void AddToTbKValueAdv(ref List<string> cmdArray)
        {
            // Uses the nine-argument overload, which writes to TbKValueAdv in spite of its name;
            // the six-argument overload writes to ServiceDetail2.
            cmdArray.Add(GetCommandTextForServiceDetail(1, 0, 1, 0, 135900, 95100, 40800, "دولتی", "حرفه ای"));
            cmdArray.Add(GetCommandTextForServiceDetail(2, 0, 1, 1, 95200, 95200, -1, "دولتی", "حرفه ای"));
            cmdArray.Add(GetCommandTextForServiceDetail(3, 1, 1, -1, 318000, -1, -1, "عمومی", "حرفه ای"));
            cmdArray.Add(GetCommandTextForServiceDetail(4, 2, 1, -1, 528000, -1, -1, "خصوصی", "حرفه ای"));
            cmdArray.Add(GetCommandTextForServiceDetail(5, 3, 1, -1, 528000, -1, -1, "خیریه", "حرفه ای"));

            // From here on, and for the PriceTypeCode 1 to 3 rows above, K2 is -1; only the
            // PriceTypeCode 0 rows of KTypeCode 1 and 3 use K2 0 or 1.
            cmdArray.Add(GetCommandTextForServiceDetail(6, 0, 2, -1, 168000, -1, -1, "دولتی", "فنی"));
            cmdArray.Add(GetCommandTextForServiceDetail(7, 1, 2, -1, 365000, -1, -1, "عمومی", "فنی"));
            cmdArray.Add(GetCommandTextForServiceDetail(8, 2, 2, -1, 1030000, -1, -1, "خصوصی", "فنی"));
            cmdArray.Add(GetCommandTextForServiceDetail(9, 3, 2, -1, 549000, -1, -1, "خیریه", "فنی"));

            cmdArray.Add(GetCommandTextForServiceDetail(10, 0, 3, 0, 135900, 95100, 40800, "دولتی", "حرفه ای پاراکلینیک"));
            cmdArray.Add(GetCommandTextForServiceDetail(11, 0, 3, 1, 95200, 95200, -1, "دولتی", "حرفه ای پاراکلینیک"));
            cmdArray.Add(GetCommandTextForServiceDetail(12, 1, 3, -1, 234000, -1, -1, "عمومی", "حرفه ای پاراکلینیک"));
            cmdArray.Add(GetCommandTextForServiceDetail(13, 2, 3, -1, 277000, -1, -1, "خصوصی", "حرفه ای پاراکلینیک"));
            cmdArray.Add(GetCommandTextForServiceDetail(14, 3, 3, -1, 277000, -1, -1, "خیریه", "حرفه ای پاراکلینیک"));

            cmdArray.Add(GetCommandTextForServiceDetail(15, 0, 4, -1, 179000, -1, -1, "دولتی", "فنی پاراکلینیک"));
            cmdArray.Add(GetCommandTextForServiceDetail(16, 1, 4, -1, 284000, -1, -1, "عمومی", "فنی پاراکلینیک"));
            cmdArray.Add(GetCommandTextForServiceDetail(17, 2, 4, -1, 644000, -1, -1, "خصوصی", "فنی پاراکلینیک"));
            cmdArray.Add(GetCommandTextForServiceDetail(18, 3, 4, -1, 331000, -1, -1, "خیریه", "فنی پاراکلینیک"));

            cmdArray.Add(GetCommandTextForServiceDetail(19, 0, 5, -1, 164500, -1, -1, "دولتی", "حرفه ای دندانپزشکی"));
            cmdArray.Add(GetCommandTextForServiceDetail(20, 1, 5, -1, 164500, -1, -1, "عمومی", "حرفه ای دندانپزشکی"));
            cmdArray.Add(GetCommandTextForServiceDetail(21, 2, 5, -1, 329000, -1, -1, "خصوصی", "حرفه ای دندانپزشکی"));
            cmdArray.Add(GetCommandTextForServiceDetail(22, 3, 5, -1, 329000, -1, -1, "خیریه", "حرفه ای دندانپزشکی"));

            cmdArray.Add(GetCommandTextForServiceDetail(23, 0, 6, -1, 179000, -1, -1, "دولتی", "فنی دندانپزشکی"));
            cmdArray.Add(GetCommandTextForServiceDetail(24, 1, 6, -1, 339000, -1, -1, "عمومی", "فنی دندانپزشکی"));
            cmdArray.Add(GetCommandTextForServiceDetail(25, 2, 6, -1, 455000, -1, -1, "خصوصی", "فنی دندانپزشکی"));
            cmdArray.Add(GetCommandTextForServiceDetail(26, 3, 6, -1, 339000, -1, -1, "خیریه", "فنی دندانپزشکی"));

        }

        /// <summary>
        /// Formats one TbKValueAdv INSERT with the arguments in column order. The integers go in
        /// unquoted, including -1, and the two comments go between single quotes as given, so they
        /// must not contain a single quote.
        /// </summary>
        private static string GetCommandTextForServiceDetail(int id, int priceTypeCode, int kTypeCode, int k2,
     int totalCost, int insShare, int patientShare, string priceTypeComment, string kTypeComment)
        {

            return string.Format(
                @"INSERT INTO TbKValueAdv (ID, PriceTypeCode, KTypeCode, K2, TotalCost, InsShare, PatientShare, PriceTypeComment, KTypeComment)
                VALUES ({0}, {1}, {2}, {3}, {4}, {5}, {6},  '{7}', '{8}')",
                id, priceTypeCode, kTypeCode, k2, totalCost, insShare, patientShare, priceTypeComment, kTypeComment);
        }

        //Niro Security: 103
        //Tamin Salamat: 105

        private static void AddToServiceDetail(ref List<string> cmdArray, int insurerCode, ref int sid)
        {
            // Each line passes sid and then advances the caller's counter, so rows get consecutive
            // sids in the order listed; reordering lines changes which sid each scode gets. The
            // third argument is the Service id (79 to 84) and the fourth the base price group
            // (1401 to 1417).
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 79, 1401, "D1120", "پروفيلاكسي-كودك"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 79, 1402, "D1206", "کاربرد موضعی وارنیش فلوراید"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 79, 1403, "D1208", "کاربرد موضعی فلوراید به جز  وارنیش "));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 79, 1404, "D1330", "دستورات بهداشت دهان "));

            //105	سيلانت-(Sealant) به ازاء هر دندان فیشورسیلنت کودکان 6 تا 14 سال ;مکانیکی یا بیوژنریک .
            //D135101 6 بالا راست 
            //D135102 6 بالا چپ 
            //D135103 6 پایین راست
            //D135104 6 پایین چپ 

            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 80, 1405, "D135101", "6 بالا راست"));
            // The four sealant rows share price group 1405 under Service 80 and differ only in
            // scode and tooth label.
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 80, 1405, "D135102", "6 بالا چپ"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 80, 1405, "D135103", "6 پایین راست"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 80, 1405, "D135104", "6 پایین چپ"));

            // Group 1406 has one whole-mouth row rather than four per-tooth rows, filed under
            // Service 79 with groups 1401 to 1404.
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 79, 1406, "D4346", "جرم گیری در حضور التهاب متوسط یا شدید عمومی_ تمام دهان پس از بررسی دهانی "));


            //107_S1	آمالگام- یک سطحی دندان های شیری یا دائمی کودکان 6 تا 14 سال
            //D214001 6 بالا راست 1 سطحی
            //D214002 6 بالا چپ 1 سطحی
            //D214003 6 پایین راست 1 سطحی
            //D214004 6 پایین چپ 1 سطحی

            //108_S2	آمالگام- دو سطحی دندان های شیری یا دائمی کودکان 6 تا 14 سال
            //D215001 6 بالا راست 2 سطحی
            //D215002 6 بالا چپ 2 سطحی
            //D215003 6 پایین راست 2 سطحی
            //D215004 6 پایین چپ 2 سطحی

            //109_S3	آمالگام- سه سطحی دندان های شیری یا دائمی کودکان 6 تا 14 سال
            //D216001 6 بالا راست 3 سطحی
            //D216002 6 بالا چپ 3 سطحی
            //D216003 6 پایین راست 3 سطحی
            //D216004 6 پایین چپ 3 سطحی

            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 81, 1407, "D214001", "6 بالا راست 1 سطحی"));
            // Amalgam rows use groups 1407, 1408 and 1409 for one, two and three surfaces, with
            // four tooth positions each, all under Service 81.
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 81, 1407, "D214002", "6 بالا چپ 1 سطحی"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 81, 1407, "D214003", "6 پایین راست 1 سطحی"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 81, 1407, "D214004", "6 پایین چپ 1 سطحی"));

            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 81, 1408, "D215001", "6 بالا راست 2 سطحی"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 81, 1408, "D215002", "6 بالا چپ 2 سطحی"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 81, 1408, "D215003", "6 پایین راست 2 سطحی"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 81, 1408, "D215004", "6 پایین چپ 2 سطحی"));

            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 81, 1409, "D216001", "6 بالا راست 3 سطحی"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 81, 1409, "D216002", "6 بالا چپ 3 سطحی"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 81, 1409, "D216003", "6 پایین راست 3 سطحی"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 81, 1409, "D216004", "6 پایین چپ 3 سطحی"));

            //D233001 6 بالا راست 1 سطحی قدامی	
            //D233002 6 بالا چپ 1 سطحی قدامی	
            //D233003 6 پایین راست 1 سطحی قدامی	
            //D233004 6 پایین چپ 1 سطحی قدامی	

            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 82, 1410, "D233001", "6 بالا راست 1 سطحی قدامی"));
            // Composite rows under Service 82 use groups 1410 to 1412 for the anterior rows and
            // 1413 to 1415 for the posterior rows, four rows per group.
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 82, 1410, "D233002", "6 بالا چپ 1 سطحی قدامی"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 82, 1410, "D233003", "6 پایین راست 1 سطحی قدامی"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 82, 1410, "D233004", "6 پایین چپ 1 سطحی قدامی"));

            //D233101 6 بالا راست 2 سطحی قدامی	
            //D233102 6 بالا چپ 2 سطحی قدامی	
            //D233103 6 پایین راست 2 سطحی قدامی	
            //D233104 6 پایین چپ 2 سطحی قدامی	

            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 82, 1411, "D233101", "6 بالا راست 2 سطحی قدامی"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 82, 1411, "D233102", "6 بالا چپ 2 سطحی قدامی"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 82, 1411, "D233103", "6 پایین راست 2 سطحی قدامی"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 82, 1411, "D233104", "6 پایین چپ 2 سطحی قدامی"));
            
            //D233201 6 بالا راست 3  سطحی قدامی	
            //D233202 6 بالا چپ 3 سطحی قدامی	
            //D233203 6 پایین راست 3 سطحی قدامی	
            //D233204 6 پایین چپ 3 سطحی قدامی
            
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 82, 1412, "D233201", "6 بالا راست 3 سطحی قدامی"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 82, 1412, "D233202", "6 بالا چپ 3 سطحی قدامی"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 82, 1412, "D233203", "6 پایین راست 3 سطحی قدامی"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 82, 1412, "D233204", "6 پایین چپ 3 سطحی قدامی"));

            //D239101 6 بالا راست 1 سطحی خلفی
            //D239102 6 بالا چپ 1 سطحی خلفی
            //D239103 6 پایین راست 1 سطحی خلفی
            //D239104 6 پایین چپ 1 سطحی خلفی

            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 82, 1413, "D239101", "6 بالا راست 1 سطحی خلفی"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 82, 1413, "D239102", "6 بالا چپ 1 سطحی خلفی"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 82, 1413, "D239103", "6 پایین راست 1 سطحی خلفی"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 82, 1413, "D239104", "6 پایین چپ 1 سطحی خلفی"));

            //D239201 6 بالا راست 2 سطحی خلفی
            //D239202 6 بالا چپ 2 سطحی خلفی
            //D239203 6 پایین راست 2 سطحی خلفی
            //D239204 6 پایین چپ 2 سطحی خلفی

            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 82, 1414, "D239201", "6 بالا راست 2 سطحی خلفی"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 82, 1414, "D239202", "6 بالا چپ 2 سطحی خلفی"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 82, 1414, "D239203", "6 پایین راست 2 سطحی خلفی"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 82, 1414, "D239204", "6 پایین چپ 2 سطحی خلفی"));

            //D239301 6 بالا راست 3 سطحی خلفی
            //D239302 6 بالا چپ 3 سطحی خلفی
            //D239303 6 پایین راست 3 سطحی خلفی
            //D239304 6 پایین چپ 3 سطحی خلفی

            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 82, 1415, "D239301", "6 بالا راست 3 سطحی خلفی"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 82, 1415, "D239302", "6 بالا چپ 3 سطحی خلفی"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 82, 1415, "D239303", "6 پایین راست 3 سطحی خلفی"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 82, 1415, "D239304", "6 پایین چپ 3 سطحی خلفی"));

            // Group 1416 under Service 83 has 48 rows: teeth 1 to 7 and A to E, each in four
            // positions, with scodes D714001 to D714048 in the same order.
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 83, 1416, "D714001", "1 بالا راست"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 83, 1416, "D714002", "1 بالا چپ"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 83, 1416, "D714003", "1 پایین راست"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 83, 1416, "D714004", "1 پایین چپ"));

            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 83, 1416, "D714005", "2 بالا راست"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 83, 1416, "D714006", "2 بالا چپ"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 83, 1416, "D714007", "2 پایین راست"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 83, 1416, "D714008", "2 پایین چپ"));

            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 83, 1416, "D714009", "3 بالا راست"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 83, 1416, "D714010", "3 بالا چپ"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 83, 1416, "D714011", "3 پایین راست"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 83, 1416, "D714012", "3 پایین چپ"));

            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 83, 1416, "D714013", "4 بالا راست"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 83, 1416, "D714014", "4 بالا چپ"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 83, 1416, "D714015", "4 پایین راست"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 83, 1416, "D714016", "4 پایین چپ"));

            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 83, 1416, "D714017", "5 بالا راست"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 83, 1416, "D714018", "5 بالا چپ"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 83, 1416, "D714019", "5 پایین راست"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 83, 1416, "D714020", "5 پایین چپ"));

            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 83, 1416, "D714021", "6 بالا راست"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 83, 1416, "D714022", "6 بالا چپ"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 83, 1416, "D714023", "6 پایین راست"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 83, 1416, "D714024", "6 پایین چپ"));

            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 83, 1416, "D714025", "7 بالا راست"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 83, 1416, "D714026", "7 بالا چپ"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 83, 1416, "D714027", "7 پایین راست"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 83, 1416, "D714028", "7 پایین چپ"));





            // The lower-right labels for A to E end with a trailing space, which is stored as part
            // of sname.
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 83, 1416, "D714029", "A بالا راست"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 83, 1416, "D714030", "A بالا چپ"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 83, 1416, "D714031", "A پایین راست "));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 83, 1416, "D714032", "A پایین چپ"));

            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 83, 1416, "D714033", "B بالا راست"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 83, 1416, "D714034", "B بالا چپ"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 83, 1416, "D714035", "B پایین راست "));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 83, 1416, "D714036", "B پایین چپ"));

            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 83, 1416, "D714037", "C بالا راست"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 83, 1416, "D714038", "C بالا چپ"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 83, 1416, "D714039", "C پایین راست "));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 83, 1416, "D714040", "C پایین چپ"));

            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 83, 1416, "D714041", "D بالا راست"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 83, 1416, "D714042", "D بالا چپ"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 83, 1416, "D714043", "D پایین راست "));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 83, 1416, "D714044", "D پایین چپ"));

            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 83, 1416, "D714045", "E بالا راست"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 83, 1416, "D714046", "E بالا چپ"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 83, 1416, "D714047", "E پایین راست "));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 83, 1416, "D714048", "E پایین چپ"));

            // Group 1417 under Service 84 closes the list; with it each insurer gets 97 rows in
            // total (4+4+1+12+24+48+4), which is how far sid moves per call.
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 84, 1417, "D721001", "بالا راست"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 84, 1417, "D721002", "بالا چپ"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 84, 1417, "D721003", "پایین راست"));
            cmdArray.Add(GetCommandTextForServiceDetail(sid++, insurerCode, 84, 1417, "D721004", "پایین چپ"));
        }

        /// <summary>
        /// Formats one ServiceDetail2 INSERT. The sid++ inside changes only this method's own copy
        /// of sid, so the counter advances solely through the caller's sid++. For insurer 103,
        /// fk_groupPrice becomes priceGroup + 100 to match the gid shift in
        /// GetCommandTextForPriceGroup: 1416 stays 1416 for 105 and becomes 1516 for 103.
        /// insuranceType stores the insurer code; flag is fixed at 1, Version1400 at 1, and
        /// janbazService, Soldier, AddIn9904 and DeleteIn9904 at 0.
        /// </summary>
        private static string GetCommandTextForServiceDetail(int sid, int insurerCode, int gid, int priceGroup, string scode, string sname)
        {
            return string.Format(
                @"INSERT INTO ServiceDetail2(sid,gid,scode,insuranceType,sname,flag,janbazService,fk_groupPrice,Soldier,AddIn9904,DeleteIn9904,Version1400)
                VALUES({0},{1},'{2}',{3},'{4}',1,0,{5},0,0,0,1)", sid++, gid, scode, insurerCode, sname, (insurerCode == 103 ? priceGroup + 100 : priceGroup));
        }

        /// <summary>
        /// Appends 17 groups, gids 1401 to 1417, each with a KPrf and KTec pair. Both insurers get
        /// the same names, comments and K values; only the stored gid differs.
        /// </summary>
        private static void AddToPriceGroup(ref List<string> cmdArray, int insurerCode)
        {
            cmdArray.Add(GetCommandTextForPriceGroup(1401, insurerCode, "پروفيلاكسي-كودك", "کودکان زیر 10 سال", 1, 2.32));
            cmdArray.Add(GetCommandTextForPriceGroup(1402, insurerCode, "کاربرد موضعی وارنیش فلوراید", "کودکان زیر 10 سال", 0.6, 2.32));
            cmdArray.Add(GetCommandTextForPriceGroup(1403, insurerCode, "کاربرد موضعی فلوراید به جز  وارنیش ", "کودکان زیر سال", 0.5, 2.32));
            cmdArray.Add(GetCommandTextForPriceGroup(1404, insurerCode, "دستورات بهداشت دهان", "", 0.7, 1.16));

            cmdArray.Add(GetCommandTextForPriceGroup(1405, insurerCode, "سيلانت-(Sealant) به ازاء هر دندان فیشورسیلنت", "کودکان 6 تا 14 سال", 0.8, 1.58));
            cmdArray.Add(GetCommandTextForPriceGroup(1406, insurerCode, "جرم گیری در حضور التهاب متوسط یا شدید عمومی_ تمام دهان پس از بررسی دهانی", "سن بالای 6 سال", 9, 12.6));
            cmdArray.Add(GetCommandTextForPriceGroup(1407, insurerCode, "آمالگام-یک سطحی دندان\u200Cهای شیری یا دائمی", "کودکان 6 تا 14 سال", 2, 2.98));
            cmdArray.Add(GetCommandTextForPriceGroup(1408, insurerCode, "آمالگام-دو سطحی دندان\u200Cهای شیری یا دائمی", "کودکان 6 تا 14 سال", 2.2, 3.89));
            cmdArray.Add(GetCommandTextForPriceGroup(1409, insurerCode, "آمالگام-سه سطحی دندان\u200Cهای شیری یا دائمی", "کودکان 6 تا 14 سال", 2.7, 4.97));
            cmdArray.Add(GetCommandTextForPriceGroup(1410, insurerCode, "کامپوزیت رزینی-یک سطحی قدامي", "کودکان 6 تا 14 سال", 2, 3.23));
            cmdArray.Add(GetCommandTextForPriceGroup(1411, insurerCode, "کامپوزیت رزینی-دو سطحی قدامي", "کودکان 6 تا 14 سال", 3, 4.14));
            cmdArray.Add(GetCommandTextForPriceGroup(1412, insurerCode, "کامپوزیت رزینی-سه سطحی قدامي", "کودکان 6 تا 14 سال", 3.5, 5.47));
            cmdArray.Add(GetCommandTextForPriceGroup(1413, insurerCode, "کامپوزیت رزینی-یک سطحی خلفي", "کودکان 6 تا 14 سال", 2, 3.23));
            cmdArray.Add(GetCommandTextForPriceGroup(1414, insurerCode, "کامپوزیت رزینی-دو سطحی خلفي", "کودکان 6 تا 14 سال", 4, 4.14));
            cmdArray.Add(GetCommandTextForPriceGroup(1415, insurerCode, "کامپوزیت رزینی-سه سطحی خلفي", "کودکان 6 تا 14 سال", 5.4, 5.47));

            // Like 1404, groups 1416 and 1417 pass an empty gcomment, written as an empty quoted
            // text value.
            cmdArray.Add(GetCommandTextForPriceGroup(1416, insurerCode, "کشیدن دندان رویش یافته یا ریشه آشکار (با الواتور خارج کردن با فورسپس)", "", 2.2, 2.1));
            cmdArray.Add(GetCommandTextForPriceGroup(1417, insurerCode, "درآوردن دندان رویش یافته  با جراحی که نیازمند كنارزدن فلپ موكوپريوستئال برداشتن استخوان و/یا سكشن دندان است", "", 4.73, 4));
        }

        /// <summary>
        /// Formats one priceGroup INSERT. gid is shifted by 100 only for insurer 103 (1401 becomes
        /// 1501), while insurerCode is stored unchanged. InvariantCulture makes kPrf and kTec print
        /// with a period, e.g. 2.32 and 12.6, whatever the machine's culture. k, governmentPrice
        /// and privatePrice are fixed at 0, and basedOnK, flag and Version1400 at 1.
        /// </summary>
        private static string GetCommandTextForPriceGroup(int gid, int insurerCode, string gname, string gcomment, double kPrf, double kTec)
        {
            return string.Format(CultureInfo.InvariantCulture,
                @"INSERT INTO priceGroup(gid,insurerCode,gname,gcomment,k,governmentPrice,privatePrice,basedOnK,flag,Version1400,KPrf,KTec) 
                VALUES({0},{1},'{2}','{3}',0,0,0,1,1,1,{4},{5})", gid + (insurerCode == 103 ? 100 : 0), insurerCode, gname, gcomment, kPrf, kTec);
        }

        /// <summary>
        /// Appends the six Service rows 79 to 84 that the ServiceDetail2 inserts reference through
        /// gid; the ids are fixed rather than read from the table.
        /// </summary>
        private static void AddToService(ref List<string> cmdArray)
        {
            cmdArray.Add(GetCommandTextForService(79, "سایر اقدامات"));
            cmdArray.Add(GetCommandTextForService(80, "سیلانت"));
            cmdArray.Add(GetCommandTextForService(81, "آمالگام"));
            cmdArray.Add(GetCommandTextForService(82, "کامپوزیت رزینی"));
            cmdArray.Add(GetCommandTextForService(83, "کشیدن دندان رویش یافته یا ریشه آشکار"));
            cmdArray.Add(GetCommandTextForService(84, "درآوردن دندان رویش یافته با جراحی"));

        }




        /// <summary>
        /// Formats one Service INSERT with b104, b105, b103 and b106 all 0 and TaminSalamat1400 1;
        /// the name goes between single quotes as given, so it must not contain a single quote.
        /// </summary>
        private static string GetCommandTextForService(int id, string name)
        {
            return string.Format(
                "INSERT INTO Service(id,name,flag,b104,b105,b103,b106,TaminSalamat1400) VALUES({0},'{1}',1,0,0,0,0,1)", id, name);
        }

    }
}
