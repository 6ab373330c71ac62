/*
 * Upgrades the application database to schema version 88 in one batch of SQL statements.
 * ChangeDatabase builds an ordered list of statements. The list creates five tables, fills three
 * of them with fixed cost and degree rows, and adds a column each to Doctor and Prescription. It
 * then passes the list by reference to ConvertTbDegree.ConvertOldData and appends the version
 * update last. The finished list goes to MedicalVars.DataConnection.ExecuteNonQuery in a single
 * call, so no statement reaches the database until every one has been collected. The method
 * returns true only when the conversion step and that call both succeed; otherwise it returns
 * false, in most cases after showing a numbered error message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BralaTix;
using DordeRa;
using MedicalResource;

namespace ObraLix
{
    /// <summary>
    /// Static holder with no fields, so every call to ChangeDatabase builds its own statement list
    /// and nothing carries over between calls.
    /// </summary>
    static class Update88
    {
        /// <summary>
        /// Returns true only when the conversion step accepted the list and the batch call reported
        /// success, and false on every other path. The caller learns nothing more than that, except
        /// from the message shown: 577 for a failed batch, 578 for an exception, and none when
        /// ConvertOldData returns false. The statements use plain CREATE TABLE and ALTER TABLE ADD
        /// with no existence checks, so the caller should run this only on a database not yet at
        /// version 88.
        /// </summary>
        public static bool ChangeDatabase()
        {
            // The try covers list building, the conversion call and the batch execution alike, so
            // an exception from any of them ends in the catch below with error 578.
            try
            {
                // ExecuteNonQuery receives this list as an array in the order items were added.
                // For that reason each CREATE TABLE is added before the INSERTs that fill that
                // table, the ALTER TABLE statements come before anything ConvertOldData appends,
                // and the version update is added last.
                List<string> queries = new List<string>();

                #region Header Tables

                // DegreeCode is the primary key and is INT, the same type as the DegreeCode
                // columns added to Doctor below and used in TbVisitCostException. BaseDegreeCode
                // and K2 share their names and SHORT type with TbBaseVisitCost, but no constraint
                // ties them to TbBaseDegree. Consistency therefore rests on the code that writes
                // rows. No statement in this method inserts into this table.
                queries.Add
                (
                    @"CREATE TABLE TbDegree(
                    DegreeCode INT NOT NULL PRIMARY KEY,
                    BaseDegreeCode SHORT NOT NULL,
                    DegreeTitle TEXT(200) NOT NULL,
                    K2 SHORT NOT NULL)"
                );

                // Holds one row per combination of PriceTypeCode, BaseDegreeCode, K2, Under7Year
                // and EPresc, with the cost split into TotalCost, InsShare and PatientShare. Only
                // ID is a key, so nothing in the schema stops two rows from sharing the same
                // five-column combination. A lookup on those columns depends on the rows below
                // staying distinct. The two comment columns copy labels that TbBaseDegree also
                // stores, so a relabel must change both tables.
                queries.Add
                (
                    @"CREATE TABLE TbBaseVisitCost(
                    ID INT NOT NULL PRIMARY KEY,
                    PriceTypeCode SHORT NOT NULL,
                    BaseDegreeCode SHORT NOT NULL,
                    K2 SHORT NOT NULL,
                    Under7Year SHORT NOT NULL,
                    EPresc SHORT NOT NULL,
                    TotalCost INT NOT NULL,
                    InsShare INT NOT NULL,
                    PatientShare INT NOT NULL,
                    PriceTypeComment TEXT(50) NOT NULL,
                    BaseDegreeComment TEXT(50) NOT NULL)"
                );

                // IDs 1–42 make up the PriceTypeCode 0 block. Degree 1 has K2 and Under7Year set
                // to -1, so only EPresc varies, giving 2 rows. Degrees 2–4 vary K2, Under7Year and
                // EPresc over 0 and 1, giving 8 rows each. Degrees 5–7 fix Under7Year at -1,
                // giving 4 rows each, and degrees 8–9 fix both K2 and Under7Year at -1, giving 2
                // rows each. The total is 2 + 24 + 12 + 4 = 42.
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (1, 0, 1, -1, -1, 0, 164000, 114799, 49200,  'دولتی', 'عمومی')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (2, 0, 1, -1, -1, 1, 194000, 135800, 58200, 'دولتی', 'عمومی')");
                // In this row the two shares add up to the total: 143500 + 61500 = 205000. The
                // EPresc 1 row that follows (ID 4) raises the total for the same other keys to
                // 242000.
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (3, 0, 2, 0, 0, 0, 205000, 143500, 61500, 'دولتی', 'متخصص')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (4, 0, 2, 0, 0, 1, 242000, 169400, 72600, 'دولتی', 'متخصص')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (5, 0, 2, 0, 1, 0, 246000, 172200, 73800, 'دولتی', 'متخصص')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (6, 0, 2, 0, 1, 1, 290000, 203000, 87000, 'دولتی', 'متخصص')");
                // The K2 = 1 rows for degree 2 start here. ID 7 splits 349000 into 287000 insurer
                // and 62000 patient, so InsShare is larger than in the matching K2 = 0 row, ID 3.
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (7, 0, 2, 1, 0, 0, 349000, 287000, 62000, 'دولتی', 'متخصص')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (8, 0, 2, 1, 0, 1, 412000, 339000, 73000, 'دولتی', 'متخصص')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (9, 0, 2, 1, 1, 0, 418000, 344000, 74000, 'دولتی', 'متخصص')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (10, 0, 2, 1, 1, 1, 493000, 406000, 87000, 'دولتی', 'متخصص')");
                // Degree 3 rows 11–18 carry exactly the same amounts as degree 4 rows 19–26, row
                // for row. The same holds in the other three price-type blocks. A price change
                // meant for both degrees has to be made twice.
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (11, 0, 3, 0, 0, 0, 248000, 173600, 74400, 'دولتی', 'فلوشیپ')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (12, 0, 3, 0, 0, 1, 293000, 205100, 87900, 'دولتی', 'فلوشیپ')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (13, 0, 3, 0, 1, 0, 298000, 208600, 89400, 'دولتی', 'فلوشیپ')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (14, 0, 3, 0, 1, 1, 352000, 246399, 105600, 'دولتی', 'فلوشیپ')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (15, 0, 3, 1, 0, 0, 421000, 347000, 74000, 'دولتی', 'فلوشیپ')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (16, 0, 3, 1, 0, 1, 498000, 410000, 88000, 'دولتی', 'فلوشیپ')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (17, 0, 3, 1, 1, 0, 506000, 417000, 89000, 'دولتی', 'فلوشیپ')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (18, 0, 3, 1, 1, 1, 599000, 493000, 106000, 'دولتی', 'فلوشیپ')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (19, 0, 4, 0, 0, 0, 248000, 173600, 74400, 'دولتی', 'فوق تخصص')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (20, 0, 4, 0, 0, 1, 293000, 205100, 87900, 'دولتی', 'فوق تخصص')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (21, 0, 4, 0, 1, 0, 298000, 208600, 89400, 'دولتی', 'فوق تخصص')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (22, 0, 4, 0, 1, 1, 352000, 246399, 105600, 'دولتی', 'فوق تخصص')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (23, 0, 4, 1, 0, 0, 421000, 347000, 74000, 'دولتی', 'فوق تخصص')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (24, 0, 4, 1, 0, 1, 498000, 410000, 88000, 'دولتی', 'فوق تخصص')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (25, 0, 4, 1, 1, 0, 506000, 417000, 89000, 'دولتی', 'فوق تخصص')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (26, 0, 4, 1, 1, 1, 599000, 493000, 106000, 'دولتی', 'فوق تخصص')");
                // For degree 5, Under7Year is -1 in every row, so this table has no separate rows
                // by that column. K2 and EPresc alone give the four rows 27–30.
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (27, 0, 5, 0, -1, 0, 260000, 182000, 78000, 'دولتی', 'متخصص روانپزشکی')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (28, 0, 5, 0, -1, 1, 307000, 214900, 92100, 'دولتی', 'متخصص روانپزشکی')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (29, 0, 5, 1, -1, 0, 442000, 364000, 78000, 'دولتی', 'متخصص روانپزشکی')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (30, 0, 5, 1, -1, 1, 522000, 430000, 92000, 'دولتی', 'متخصص روانپزشکی')");
                // Degree 6 rows 31–34 repeat the amounts of degree 7 rows 35–38. The pairing
                // recurs in every price-type block, just as it does for degrees 3 and 4.
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (31, 0, 6, 0, -1, 0, 309000, 216300, 92700, 'دولتی', 'فلوشیپ روانپزشکی')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (32, 0, 6, 0, -1, 1, 365000, 255499, 109500, 'دولتی', 'فلوشیپ روانپزشکی')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (33, 0, 6, 1, -1, 0, 526000, 433000, 93000, 'دولتی', 'فلوشیپ روانپزشکی')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (34, 0, 6, 1, -1, 1, 621000, 511000, 110000, 'دولتی', 'فلوشیپ روانپزشکی')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (35, 0, 7, 0, -1, 0, 309000, 216300, 92700, 'دولتی', 'فوق تخصص روانپزشکی')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (36, 0, 7, 0, -1, 1, 365000, 255499, 109500, 'دولتی', 'فوق تخصص روانپزشکی')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (37, 0, 7, 1, -1, 0, 526000, 433000, 93000, 'دولتی', 'فوق تخصص روانپزشکی')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (38, 0, 7, 1, -1, 1, 621000, 511000, 110000, 'دولتی', 'فوق تخصص روانپزشکی')");
                // For degrees 8 and 9 in this block, InsShare equals TotalCost and PatientShare is
                // 0, for example 141000 = 141000 + 0 in ID 39.
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (39, 0, 8, -1, -1, 0, 141000, 141000, 0, 'دولتی', 'کارشناس ارشد پروانه دار')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (40, 0, 8, -1, -1, 1, 166000, 166000, 0, 'دولتی', 'کارشناس ارشد پروانه دار')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (41, 0, 9, -1, -1, 0, 114000, 114000, 0, 'دولتی', 'کارشناس پروانه دار')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (42, 0, 9, -1, -1, 1, 135000, 135000, 0, 'دولتی', 'کارشناس پروانه دار')");
                // IDs 43–66 make up the PriceTypeCode 1 block. K2 is -1 in every row, so only
                // Under7Year (for degrees 2–4) and EPresc vary. That gives 2 + 12 + 6 + 4 = 24
                // rows, and the same 24-row layout repeats for price types 2 and 3.
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (43, 1, 1, -1, -1, 0, 217000, 114799, 102200, 'عمومی', 'عمومی')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (44, 1, 1, -1, -1, 1, 256000, 135800, 120200, 'عمومی', 'عمومی')");
                // InsShare here, 143500, is the same figure as in the K2 = 0 row of block 0 with
                // the same degree, Under7Year and EPresc (ID 3). TotalCost is higher, and
                // PatientShare takes the difference: 358000 − 143500 = 214500.
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (45, 1, 2, -1, 0, 0, 358000, 143500, 214500, 'عمومی', 'متخصص')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (46, 1, 2, -1, 0, 1, 423000, 169400, 253600, 'عمومی', 'متخصص')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (47, 1, 2, -1, 1, 0, 430000, 172200, 257800, 'عمومی', 'متخصص')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (48, 1, 2, -1, 1, 1, 507600, 203000, 304600, 'عمومی', 'متخصص')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (49, 1, 3, -1, 0, 0, 433000, 173600, 259400, 'عمومی', 'فلوشیپ')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (50, 1, 3, -1, 0, 1, 512000, 205100, 306900, 'عمومی', 'فلوشیپ')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (51, 1, 3, -1, 1, 0, 520000, 208600, 311400, 'عمومی', 'فلوشیپ')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (52, 1, 3, -1, 1, 1, 614000, 246399, 367600, 'عمومی', 'فلوشیپ')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (53, 1, 4, -1, 0, 0, 433000, 173600, 259400, 'عمومی', 'فوق تخصص')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (54, 1, 4, -1, 0, 1, 512000, 205100, 306900, 'عمومی', 'فوق تخصص')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (55, 1, 4, -1, 1, 0, 520000, 208600, 311400, 'عمومی', 'فوق تخصص')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (56, 1, 4, -1, 1, 1, 614000, 246399, 367600, 'عمومی', 'فوق تخصص')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (57, 1, 5, -1, -1, 0, 455000, 182000, 273000, 'عمومی', 'متخصص روانپزشکی')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (58, 1, 5, -1, -1, 1, 538000, 214900, 323100, 'عمومی', 'متخصص روانپزشکی')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (59, 1, 6, -1, -1, 0, 519000, 216300, 302700, 'عمومی', 'فلوشیپ روانپزشکی')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (60, 1, 6, -1, -1, 1, 614000, 255499, 358500, 'عمومی', 'فلوشیپ روانپزشکی')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (61, 1, 7, -1, -1, 0, 519000, 216300, 302700, 'عمومی', 'فوق تخصص روانپزشکی')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (62, 1, 7, -1, -1, 1, 614000, 255499, 358500, 'عمومی', 'فوق تخصص روانپزشکی')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (63, 1, 8, -1, -1, 0, 187000, 187000, 0, 'عمومی', 'کارشناس ارشد پروانه دار')");
                // Unlike the degree 8 rows of the other blocks, IDs 64 and 66 carry a non-zero
                // PatientShare. The splits are 166000 + 55000 = 221000 and 135000 + 56000 =
                // 191000.
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (64, 1, 8, -1, -1, 1, 221000, 166000, 55000, 'عمومی', 'کارشناس ارشد پروانه دار')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (65, 1, 9, -1, -1, 0, 162000, 162000, 0, 'عمومی', 'کارشناس پروانه دار')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (66, 1, 9, -1, -1, 1, 191000, 135000, 56000, 'عمومی', 'کارشناس پروانه دار')");
                // IDs 67–90 make up the PriceTypeCode 2 block with the 24-row layout described
                // above. For degrees 1–7 the block again reuses the block-0 InsShare amounts, for
                // example ID 69 gives 677000 − 143500 = 533500 for the patient.
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (67, 2, 1, -1, -1, 0, 446000, 114799, 331200, 'خصوصی', 'عمومی')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (68, 2, 1, -1, -1, 1, 527000, 135800, 391200, 'خصوصی', 'عمومی')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (69, 2, 2, -1, 0, 0, 677000, 143500, 533500, 'خصوصی', 'متخصص')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (70, 2, 2, -1, 0, 1, 800000, 169400, 630600, 'خصوصی', 'متخصص')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (71, 2, 2, -1, 1, 0, 812000, 172200, 639800, 'خصوصی', 'متخصص')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (72, 2, 2, -1, 1, 1, 960000, 203000, 757000, 'خصوصی', 'متخصص')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (73, 2, 3, -1, 0, 0, 858000, 173600, 684400, 'خصوصی', 'فلوشیپ')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (74, 2, 3, -1, 0, 1, 1014000, 205100, 808900, 'خصوصی', 'فلوشیپ')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (75, 2, 3, -1, 1, 0, 1030000, 208600, 821400, 'خصوصی', 'فلوشیپ')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (76, 2, 3, -1, 1, 1, 1217000, 246399, 970600, 'خصوصی', 'فلوشیپ')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (77, 2, 4, -1, 0, 0, 858000, 173600, 684400, 'خصوصی', 'فوق تخصص')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (78, 2, 4, -1, 0, 1, 1014000, 205100, 808900, 'خصوصی', 'فوق تخصص')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (79, 2, 4, -1, 1, 0, 1030000, 208600, 821400, 'خصوصی', 'فوق تخصص')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (80, 2, 4, -1, 1, 1, 1217000, 246399, 970600, 'خصوصی', 'فوق تخصص')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (81, 2, 5, -1, -1, 0, 901000, 182000, 719000, 'خصوصی', 'متخصص روانپزشکی')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (82, 2, 5, -1, -1, 1, 1065000, 214900, 850100, 'خصوصی', 'متخصص روانپزشکی')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (83, 2, 6, -1, -1, 0, 1022000, 216300, 805700, 'خصوصی', 'فلوشیپ روانپزشکی')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (84, 2, 6, -1, -1, 1, 1208000, 255499, 952500, 'خصوصی', 'فلوشیپ روانپزشکی')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (85, 2, 7, -1, -1, 0, 1022000, 216300, 805700, 'خصوصی', 'فوق تخصص روانپزشکی')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (86, 2, 7, -1, -1, 1, 1208000, 255499, 952500, 'خصوصی', 'فوق تخصص روانپزشکی')");
                // For degrees 8 and 9 in this block, InsShare follows TotalCost (363000 here,
                // against 141000 in ID 39) instead of reusing the block-0 amount, and PatientShare
                // stays 0.
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (87, 2, 8, -1, -1, 0, 363000, 363000, 0, 'خصوصی', 'کارشناس ارشد پروانه دار')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (88, 2, 8, -1, -1, 1, 429000, 429000, 0, 'خصوصی', 'کارشناس ارشد پروانه دار')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (89, 2, 9, -1, -1, 0, 314000, 314000, 0, 'خصوصی', 'کارشناس پروانه دار')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (90, 2, 9, -1, -1, 1, 371000, 371000, 0, 'خصوصی', 'کارشناس پروانه دار')");
                // IDs 91–114 make up the last block, PriceTypeCode 3. ID 114 is the highest ID
                // written, so any later insert into this table needs an ID of at least 115 to
                // avoid a primary key clash.
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (91, 3, 1, -1, -1, 0, 251000, 114799, 136200, 'خیریه', 'عمومی')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (92, 3, 1, -1, -1, 1, 296000, 135800, 160200, 'خیریه', 'عمومی')");
                // Same split pattern as the other blocks: 421000 − 143500 = 277500 for the
                // patient.
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (93, 3, 2, -1, 0, 0, 421000, 143500, 277500, 'خیریه', 'متخصص')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (94, 3, 2, -1, 0, 1, 498000, 169400, 328600, 'خیریه', 'متخصص')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (95, 3, 2, -1, 1, 0, 505000, 172200, 332800, 'خیریه', 'متخصص')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (96, 3, 2, -1, 1, 1, 598000, 203000, 395000, 'خیریه', 'متخصص')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (97, 3, 3, -1, 0, 0, 507000, 173600, 333400, 'خیریه', 'فلوشیپ')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (98, 3, 3, -1, 0, 1, 599000, 205100, 393900, 'خیریه', 'فلوشیپ')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (99, 3, 3, -1, 1, 0, 608000, 208600, 399400, 'خیریه', 'فلوشیپ')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (100, 3, 3, -1, 1, 1, 719000, 246399, 472600, 'خیریه', 'فلوشیپ')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (101, 3, 4, -1, 0, 0, 507000, 173600, 333400, 'خیریه', 'فوق تخصص')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (102, 3, 4, -1, 0, 1, 599000, 205100, 393900, 'خیریه', 'فوق تخصص')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (103, 3, 4, -1, 1, 0, 608000, 208600, 399400, 'خیریه', 'فوق تخصص')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (104, 3, 4, -1, 1, 1, 719000, 246399, 472600, 'خیریه', 'فوق تخصص')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (105, 3, 5, -1, -1, 0, 532000, 182000, 350000, 'خیریه', 'متخصص روانپزشکی')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (106, 3, 5, -1, -1, 1, 629000, 214900, 414100, 'خیریه', 'متخصص روانپزشکی')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (107, 3, 6, -1, -1, 0, 635000, 216300, 418700, 'خیریه', 'فلوشیپ روانپزشکی')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (108, 3, 6, -1, -1, 1, 750000, 255499, 494500, 'خیریه', 'فلوشیپ روانپزشکی')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (109, 3, 7, -1, -1, 0, 635000, 216300, 418700, 'خیریه', 'فوق تخصص روانپزشکی')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (110, 3, 7, -1, -1, 1, 750000, 255499, 494500, 'خیریه', 'فوق تخصص روانپزشکی')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (111, 3, 8, -1, -1, 0, 216000, 216000, 0, 'خیریه', 'کارشناس ارشد پروانه دار')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (112, 3, 8, -1, -1, 1, 255000, 255000, 0, 'خیریه', 'کارشناس ارشد پروانه دار')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (113, 3, 9, -1, -1, 0, 163000, 163000, 0, 'خیریه', 'کارشناس پروانه دار')");
                queries.Add("INSERT INTO TbBaseVisitCost (ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare, PriceTypeComment, BaseDegreeComment) VALUES (114, 3, 9, -1, -1, 1, 192000, 192000, 0, 'خیریه', 'کارشناس پروانه دار')");

                // Created empty here. Each row pairs a DegreeCode (INT, like TbDegree.DegreeCode)
                // with a SubInsCode and its own three amounts. Only ID is a key, so the schema
                // does not prevent two rows for the same DegreeCode and SubInsCode.
                queries.Add
                (
                    @"CREATE TABLE TbVisitCostException(
                    ID INT NOT NULL PRIMARY KEY,
                    DegreeCode INT NOT NULL,
                    SubInsCode INT NOT NULL,                    
                    TotalCost INT NOT NULL,
                    InsShare INT NOT NULL,
                    PatientShare INT NOT NULL)"
                );

                // Unlike TbBaseVisitCost, this table keys on BaseDegreeCode itself, so the nine
                // inserts below must use distinct codes or the batch fails. TaminVisitCode is
                // TEXT(10), so its ten-character values keep their leading zeros.
                queries.Add
                (
                    @"CREATE TABLE TbBaseDegree(
                    BaseDegreeCode SHORT NOT NULL PRIMARY KEY,
                    BaseDegreeComment TEXT(50) NOT NULL,
                    TaminVisitCode TEXT(10) NOT NULL)"
                );

                // string.Format places the values inside single quotes without escaping them. A
                // label or code containing an apostrophe would therefore end the SQL string early.
                // The labels for codes 1–9 match, text for text, the BaseDegreeComment used for
                // the same code in TbBaseVisitCost.
                queries.Add(string.Format(@"INSERT INTO TbBaseDegree(BaseDegreeCode,BaseDegreeComment,TaminVisitCode) VALUES({0},'{1}','{2}')", 1, "عمومی", "0000099196"));
                queries.Add(string.Format(@"INSERT INTO TbBaseDegree(BaseDegreeCode,BaseDegreeComment,TaminVisitCode) VALUES({0},'{1}','{2}')", 2, "متخصص", "0000099197"));
                queries.Add(string.Format(@"INSERT INTO TbBaseDegree(BaseDegreeCode,BaseDegreeComment,TaminVisitCode) VALUES({0},'{1}','{2}')", 3, "فلوشیپ", "0000099198"));
                // Code 4 shares its TaminVisitCode with code 3, and the same happens for codes 7
                // and 6 and for codes 9 and 8. This column alone cannot tell those degrees apart,
                // although their visit amounts are identical as well.
                queries.Add(string.Format(@"INSERT INTO TbBaseDegree(BaseDegreeCode,BaseDegreeComment,TaminVisitCode) VALUES({0},'{1}','{2}')", 4, "فوق تخصص", "0000099198"));
                queries.Add(string.Format(@"INSERT INTO TbBaseDegree(BaseDegreeCode,BaseDegreeComment,TaminVisitCode) VALUES({0},'{1}','{2}')", 5, "متخصص روانپزشکی", "0000099205"));
                queries.Add(string.Format(@"INSERT INTO TbBaseDegree(BaseDegreeCode,BaseDegreeComment,TaminVisitCode) VALUES({0},'{1}','{2}')", 6, "فلوشیپ روانپزشکی", "0000099213"));
                queries.Add(string.Format(@"INSERT INTO TbBaseDegree(BaseDegreeCode,BaseDegreeComment,TaminVisitCode) VALUES({0},'{1}','{2}')", 7, "فوق تخصص روانپزشکی", "0000099213"));
                queries.Add(string.Format(@"INSERT INTO TbBaseDegree(BaseDegreeCode,BaseDegreeComment,TaminVisitCode) VALUES({0},'{1}','{2}')", 8, "کارشناس ارشد پروانه دار", "0000099212"));
                queries.Add(string.Format(@"INSERT INTO TbBaseDegree(BaseDegreeCode,BaseDegreeComment,TaminVisitCode) VALUES({0},'{1}','{2}')", 9, "کارشناس پروانه دار", "0000099212"));

                // Holds amounts per PriceTypeCode and KTypeCode, with K2 adding a split for some
                // rows. As in TbBaseVisitCost, only ID is a key and the comment columns repeat the
                // code labels.
                queries.Add
                (
                    @"CREATE TABLE TbKValueAdv(
                    ID INT NOT NULL PRIMARY KEY,
                    PriceTypeCode SHORT NOT NULL,
                    KTypeCode SHORT NOT NULL,
                    K2 SHORT NOT NULL,
                    TotalCost INT NOT NULL,
                    InsShare INT NOT NULL,
                    PatientShare INT NOT NULL,
                    PriceTypeComment TEXT(50) NOT NULL,
                    KTypeComment TEXT(50) NOT NULL)"
                );

                // KTypeCode 1 (IDs 1–5) has two rows for PriceTypeCode 0, one for K2 = 0 and one
                // for K2 = 1, and one row with K2 = -1 for each other price type. KTypeCode 3 (IDs
                // 10–14) has the same shape, while KTypeCodes 2 and 4 have one row per price type,
                // so 5 + 4 + 5 + 4 = 18 rows. Here 95100 + 40800 = 135900.
                queries.Add("INSERT INTO TbKValueAdv (ID, PriceTypeCode, KTypeCode, K2, TotalCost, InsShare, PatientShare, PriceTypeComment, KTypeComment)VALUES (1, 0, 1, 0,   135900, 95100, 40800,  'دولتی', 'حرفه ای')");
                // The columns are NOT NULL, so -1 is written as an ordinary value wherever a share
                // is not given. Here PatientShare is -1, and in rows 3–9 and 12–18 both shares are
                // -1. Code reading these columns receives -1, not a null.
                queries.Add("INSERT INTO TbKValueAdv (ID, PriceTypeCode, KTypeCode, K2, TotalCost, InsShare, PatientShare, PriceTypeComment, KTypeComment)VALUES (2, 0, 1, 1,   95200, 95200, -1,  'دولتی', 'حرفه ای')");
                queries.Add("INSERT INTO TbKValueAdv (ID, PriceTypeCode, KTypeCode, K2, TotalCost, InsShare, PatientShare, PriceTypeComment, KTypeComment)VALUES (3, 1, 1, -1,  318000, -1, -1,  'عمومی', 'حرفه ای')");
                queries.Add("INSERT INTO TbKValueAdv (ID, PriceTypeCode, KTypeCode, K2, TotalCost, InsShare, PatientShare, PriceTypeComment, KTypeComment)VALUES (4, 2, 1, -1,  528000, -1, -1,  'خصوصی', 'حرفه ای')");
                queries.Add("INSERT INTO TbKValueAdv (ID, PriceTypeCode, KTypeCode, K2, TotalCost, InsShare, PatientShare, PriceTypeComment, KTypeComment)VALUES (5, 3, 1, -1,  528000, -1, -1,  'خیریه', 'حرفه ای')");
                queries.Add("INSERT INTO TbKValueAdv (ID, PriceTypeCode, KTypeCode, K2, TotalCost, InsShare, PatientShare, PriceTypeComment, KTypeComment)VALUES (6, 0, 2, -1,  168000, -1, -1,  'دولتی', 'فنی')");
                queries.Add("INSERT INTO TbKValueAdv (ID, PriceTypeCode, KTypeCode, K2, TotalCost, InsShare, PatientShare, PriceTypeComment, KTypeComment)VALUES (7, 1, 2, -1,  365000, -1, -1,  'عمومی', 'فنی')");
                queries.Add("INSERT INTO TbKValueAdv (ID, PriceTypeCode, KTypeCode, K2, TotalCost, InsShare, PatientShare, PriceTypeComment, KTypeComment)VALUES (8, 2, 2, -1,  1030000, -1, -1,  'خصوصی', 'فنی')");
                queries.Add("INSERT INTO TbKValueAdv (ID, PriceTypeCode, KTypeCode, K2, TotalCost, InsShare, PatientShare, PriceTypeComment, KTypeComment)VALUES (9, 3, 2, -1,  549000, -1, -1,  'خیریه', 'فنی')");
                // Rows 10 and 11 repeat the amounts and the K2 split of rows 1 and 2. Only
                // KTypeCode and its comment differ.
                queries.Add("INSERT INTO TbKValueAdv (ID, PriceTypeCode, KTypeCode, K2, TotalCost, InsShare, PatientShare, PriceTypeComment, KTypeComment)VALUES (10, 0, 3, 0,  135900, 95100, 40800,  'دولتی', 'حرفه ای پاراکلینیک')");
                queries.Add("INSERT INTO TbKValueAdv (ID, PriceTypeCode, KTypeCode, K2, TotalCost, InsShare, PatientShare, PriceTypeComment, KTypeComment)VALUES (11, 0, 3, 1,  95200, 95200, -1,  'دولتی', 'حرفه ای پاراکلینیک')");
                queries.Add("INSERT INTO TbKValueAdv (ID, PriceTypeCode, KTypeCode, K2, TotalCost, InsShare, PatientShare, PriceTypeComment, KTypeComment)VALUES (12, 1, 3, -1, 234000, -1, -1,  'عمومی', 'حرفه ای پاراکلینیک')");
                queries.Add("INSERT INTO TbKValueAdv (ID, PriceTypeCode, KTypeCode, K2, TotalCost, InsShare, PatientShare, PriceTypeComment, KTypeComment)VALUES (13, 2, 3, -1, 277000, -1, -1,  'خصوصی', 'حرفه ای پاراکلینیک')");
                queries.Add("INSERT INTO TbKValueAdv (ID, PriceTypeCode, KTypeCode, K2, TotalCost, InsShare, PatientShare, PriceTypeComment, KTypeComment)VALUES (14, 3, 3, -1, 277000, -1, -1,  'خیریه', 'حرفه ای پاراکلینیک')");
                queries.Add("INSERT INTO TbKValueAdv (ID, PriceTypeCode, KTypeCode, K2, TotalCost, InsShare, PatientShare, PriceTypeComment, KTypeComment)VALUES (15, 0, 4, -1, 179000, -1, -1,  'دولتی', 'فنی پاراکلینیک')");
                queries.Add("INSERT INTO TbKValueAdv (ID, PriceTypeCode, KTypeCode, K2, TotalCost, InsShare, PatientShare, PriceTypeComment, KTypeComment)VALUES (16, 1, 4, -1, 284000, -1, -1,  'عمومی', 'فنی پاراکلینیک')");
                queries.Add("INSERT INTO TbKValueAdv (ID, PriceTypeCode, KTypeCode, K2, TotalCost, InsShare, PatientShare, PriceTypeComment, KTypeComment)VALUES (17, 2, 4, -1, 644000, -1, -1,  'خصوصی', 'فنی پاراکلینیک')");
                queries.Add("INSERT INTO TbKValueAdv (ID, PriceTypeCode, KTypeCode, K2, TotalCost, InsShare, PatientShare, PriceTypeComment, KTypeComment)VALUES (18, 3, 4, -1, 331000, -1, -1,  'خیریه', 'فنی پاراکلینیک')");

                // The column is added without NOT NULL, so existing Doctor rows get no value from
                // this statement. Anything ConvertOldData appends comes later in the same list and
                // can therefore refer to this column.
                queries.Add("ALTER TABLE Doctor ADD DegreeCode INT");
                // This column is BIT, while the Under7Year column in TbBaseVisitCost is SHORT and
                // also holds -1. Matching the two needs a conversion, not a direct comparison.
                queries.Add("ALTER TABLE Prescription ADD Under7Year BIT");

                #endregion

                #region Convert old degree data

                // Nothing has been executed yet at this point, so the tables and columns above do
                // not exist in the database while ConvertOldData runs. The list is passed by ref,
                // so the method may add statements or replace the list, and whatever it leaves
                // there runs in the same batch. On a false result this method returns at once
                // without executing anything and without showing a message.
                if (!ObraLix.UpdatePrice.ConvertTbDegree.ConvertOldData(ref queries))
                    return false;

                #endregion

                // This is added after the conversion step, so it is the final statement in the
                // array handed to ExecuteNonQuery.
                queries.Add("UPDATE tblVersion SET Version=88");

                // The whole batch goes in one call, and a false result leads to error 577. The
                // caller cannot see here which statement was rejected.
                if (!MedicalVars.DataConnection.ExecuteNonQuery(queries.ToArray()))
                {
                    // Shows the 577 message with an error icon, then returns false so the caller
                    // does not treat the database as upgraded.
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                    return false;
                }

                // Reached only when ConvertOldData returned true and ExecuteNonQuery reported
                // success.
                return true;
            }
            catch (Exception err)
            {
                // Records the exception details to a file under the tag "Error 578" before any
                // dialog is shown.
                BralaTix.Error.SaveToFile(err, "Error 578");
                // The same 578 number appears in the user's message and in the saved file, so the
                // two can be matched.
                ParizMessage.ShowOkMessage("خطای شماره 578", ParizMessageIcon.Error, "Error 578");
                // The exception is not rethrown, so the caller sees the same plain false as for
                // the other failures.
                return false;
            }
        }

    }
}
