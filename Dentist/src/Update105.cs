/*
 * Applies the database changes for version 105 as one ordered batch of SQL statements. First it
 * corrects four cost rows of cost version 41. Next it adds two DOUBLE columns to priceGroup and
 * fills KMat for pairs of group IDs, where each 14xx ID is paired with the matching 15xx ID. Then
 * it inserts four rows into TbKValueAdv through a formatting helper. The version stamp is written
 * last. The batch runs through a single Database.NonQuery call, with the same numbered error
 * messages and logging as the previous update step.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using BralaTix;
using DordeRa;

namespace Dentist
{
    internal static class Update105
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> lstCommand = new List<string>();

                // In each of these four rows, SpecialCost is half of PublicCost, rounded down. For
                // example, 3077273 / 2 = 1538636.5, which is stored as 1538636.
                lstCommand.Add("update TbNirooCostGroup set PublicCost=2098546,SpecialCost=1049273 where CostGroupCode=92 and CostVersion=41");
                lstCommand.Add("update TbNirooCostGroup set PublicCost=3077273,SpecialCost=1538636 where CostGroupCode=93 and CostVersion=41");
                lstCommand.Add("update TbNirooCostGroup set PublicCost=477273,SpecialCost=238636 where CostGroupCode=94 and CostVersion=41");
                lstCommand.Add("update TbNirooCostGroup set PublicCost=3662273,SpecialCost=1831136 where CostGroupCode=95 and CostVersion=41");

                // The ALTER statements must come before the UPDATEs below. Those UPDATEs assign to
                // KMat and KTec_For_Mat, which do not exist until these statements run.
                lstCommand.Add("ALTER TABLE priceGroup ADD KMat DOUBLE");
                lstCommand.Add("ALTER TABLE priceGroup ADD KTec_For_Mat DOUBLE");

                // InvariantCulture makes the double print with a period, giving KMat=2.63 in every
                // locale. A culture that uses a comma as the decimal separator would otherwise
                // produce 2,63 inside the SQL.
                lstCommand.Add(string.Format(CultureInfo.InvariantCulture, "UPDATE priceGroup SET KMat={2} WHERE gid in ({0},{1})", 1401, 1501, 2.63));

                // The value is the integer 3, so the text contains no decimal separator and the
                // culture does not affect it.
                lstCommand.Add(string.Format("UPDATE priceGroup SET KMat={2} WHERE gid in ({0},{1})", 1402, 1502, 3));

                lstCommand.Add(string.Format("UPDATE priceGroup SET KMat={2} WHERE gid in ({0},{1})", 1403, 1503, 3));

                lstCommand.Add(string.Format(CultureInfo.InvariantCulture, "UPDATE priceGroup SET KMat={2} WHERE gid in ({0},{1})", 1404, 1504, 2.45));

                lstCommand.Add(string.Format(CultureInfo.InvariantCulture, "UPDATE priceGroup SET KMat={2} WHERE gid in ({0},{1})", 1405, 1505, 6.69));

                // Groups 1406 and 1506 are the only ones here that also get a value for
                // KTec_For_Mat.
                lstCommand.Add(string.Format(CultureInfo.InvariantCulture, "UPDATE priceGroup SET KMat={2}, KTec_For_Mat={3} WHERE gid in ({0},{1})", 1406, 1506, 4.6, 5));

                lstCommand.Add(string.Format(CultureInfo.InvariantCulture, "UPDATE priceGroup SET KMat={2} WHERE gid in ({0},{1})", 1407, 1507, 4.55));

                lstCommand.Add(string.Format(CultureInfo.InvariantCulture, "UPDATE priceGroup SET KMat={2} WHERE gid in ({0},{1})", 1408, 1508, 5.74));

                lstCommand.Add(string.Format(CultureInfo.InvariantCulture, "UPDATE priceGroup SET KMat={2} WHERE gid in ({0},{1})", 1409, 1509, 8.02));

                lstCommand.Add(string.Format(CultureInfo.InvariantCulture, "UPDATE priceGroup SET KMat={2} WHERE gid in ({0},{1})", 1410, 1510, 6.69));

                lstCommand.Add(string.Format(CultureInfo.InvariantCulture, "UPDATE priceGroup SET KMat={2} WHERE gid in ({0},{1})", 1411, 1511, 8.11));

                lstCommand.Add(string.Format(CultureInfo.InvariantCulture, "UPDATE priceGroup SET KMat={2} WHERE gid in ({0},{1})", 1412, 1512, 9.13));

                lstCommand.Add(string.Format(CultureInfo.InvariantCulture, "UPDATE priceGroup SET KMat={2} WHERE gid in ({0},{1})", 1413, 1513, 6.69));

                lstCommand.Add(string.Format(CultureInfo.InvariantCulture, "UPDATE priceGroup SET KMat={2} WHERE gid in ({0},{1})", 1414, 1514, 8.11));

                lstCommand.Add(string.Format(CultureInfo.InvariantCulture, "UPDATE priceGroup SET KMat={2} WHERE gid in ({0},{1})", 1415, 1515, 9.13));

                lstCommand.Add(string.Format(CultureInfo.InvariantCulture, "UPDATE priceGroup SET KMat={2} WHERE gid in ({0},{1})", 1416, 1516, 1.99));

                // Groups 1417 and 1517 now have KMat as well, next to the KPrf and KTec values set
                // in Update104.
                lstCommand.Add(string.Format(CultureInfo.InvariantCulture, "UPDATE priceGroup SET KMat={2} WHERE gid in ({0},{1})", 1417, 1517, 5.81));

                // The four rows share KTypeCode 7, TotalCost 181000 and -1 for K2, InsShare and
                // PatientShare. Only the ID (27 to 30), the price type code (0 to 3) and the price
                // type text differ.
                lstCommand.Add(GetCommandTextForServiceDetail(27, 0, 7, -1, 181000, -1, -1, "دولتی", "موادولوازم مصرفی دندانپزشکی"));
                lstCommand.Add(GetCommandTextForServiceDetail(28, 1, 7, -1, 181000, -1, -1, "عمومی", "موادولوازم مصرفی دندانپزشکی"));
                lstCommand.Add(GetCommandTextForServiceDetail(29, 2, 7, -1, 181000, -1, -1, "خصوصی", "موادولوازم مصرفی دندانپزشکی"));
                lstCommand.Add(GetCommandTextForServiceDetail(30, 3, 7, -1, 181000, -1, -1, "خیریه", "موادولوازم مصرفی دندانپزشکی"));

                // The version number is written only as the last statement in the batch.
                lstCommand.Add("UPDATE tblVersion SET Version=105");

                if (!Database.NonQuery(MedicalVars.dataConnectionString, lstCommand.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                // The exception is logged to a file before the message box is shown.
                Error.SaveToFile(ex, "Error 840");
                ParizMessage.ShowOkMessage("خطای شماره 840", ParizMessageIcon.Error, "Error 840");
                return false;
            }
        }

        /// <summary>
        /// The method builds an insert into TbKValueAdv. Only the two text arguments are wrapped in
        /// single quotes; all others are written as bare numbers. For example, the call with ID 27
        /// yields VALUES (27, 0, 7, -1, 181000, -1, -1, followed by the two quoted texts.
        /// </summary>
        private static string GetCommandTextForServiceDetail(int id, int priceTypeCode, int kTypeCode, int k2,
            int totalCost, int insShare, int patientShare,
            string priceTypeComment, string kTypeComment)
        {
            return string.Format(@"INSERT INTO TbKValueAdv (ID, PriceTypeCode, KTypeCode, K2, TotalCost, InsShare, PatientShare, PriceTypeComment, KTypeComment)
                VALUES ({0}, {1}, {2}, {3}, {4}, {5}, {6},  '{7}', '{8}')"
                , id, priceTypeCode, kTypeCode, k2, totalCost, insShare, patientShare, priceTypeComment, kTypeComment);
        }
    }
}
