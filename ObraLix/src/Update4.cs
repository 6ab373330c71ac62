/*
 * Moves the database to version 4. It adds a flag column to Insurance and visit total, franchise
 * and code columns to Doctor, then gives existing rows starting values. It folds insurance 108
 * into 104, replaces all group-14 service rows with a fixed list of visit services, and sets
 * tblVersion to 4. Commands are collected in execution order in a fixed-size array and sent in one
 * ExecuteNonQuery call, with GetVisitInsertCommandText building each visit INSERT. A failed write
 * shows 458; an exception is logged and shown as 459; both return false.
 */
using System;
using DordeRa;
using BralaTix;

namespace ObraLix
{
    static class Update4
    {
        public static bool ChangeDatabase()
        {
            try
            {
                // The size matches the command count exactly: 14 schema and data statements, 25
                // visit inserts and the version update make 40, so adding a command without
                // enlarging the array throws IndexOutOfRangeException, caught as error 459.
                string[] arrComm = new string[40];
                int i = 0;
                // New columns start as null, so each ALTER is followed by an UPDATE that fills
                // existing rows, and the ALTERs must stay ahead of those UPDATEs in the array.
                arrComm[i++] = "ALTER TABLE Insurance ADD flag Bit";
                arrComm[i++] = string.Format("UPDATE Insurance SET flag = {0}", true);

                arrComm[i++] = "ALTER TABLE Doctor ADD TaminVisitTotal INT";
                arrComm[i++] = "ALTER TABLE Doctor ADD TaminVisitFranshiz INT";

                arrComm[i++] = "ALTER TABLE Doctor ADD KhadamatVisitTotal INT";
                arrComm[i++] = "ALTER TABLE Doctor ADD KhadamatVisitFranshiz INT";

                arrComm[i++] = "ALTER TABLE Doctor ADD NirooVisitTotal INT";
                arrComm[i++] = "ALTER TABLE Doctor ADD NirooVisitFranshiz INT";


                arrComm[i++] = "ALTER TABLE Doctor ADD TaminVisitCode INT";

                arrComm[i++] = @"UPDATE Doctor SET TaminVisitTotal=0, TaminVisitFranshiz=0,
                   KhadamatVisitTotal=0, KhadamatVisitFranshiz=0,
                   NirooVisitTotal=0, NirooVisitFranshiz=0, TaminVisitCode=0";
                
                // Prescriptions with PT 108 are moved to 104 before insurance 108 is deleted, so
                // no prescription is left pointing at the removed type.
                arrComm[i++] = "UPDATE Prescription SET PT=104 WHERE PT=108";
                arrComm[i++] = "UPDATE Insurance SET bname='نیروهای مسلح' WHERE ID=104";
                
                arrComm[i++] = "DELETE FROM Insurance WHERE ID=108";
                // Group-14 rows are removed because every row from GetVisitInsertCommandText is
                // written with gid 14, making the inserts below a full replacement of that group.
                arrComm[i++] = "DELETE FROM ServiceDetail2 WHERE GID=14";

                // MaxField is read here, before any command has run, so the numbering still counts
                // the group-14 rows that the same batch deletes.
                int sid = (int) MedicalVars.DataConnection.MaxField("ServiceDetail2", "SID");

                // Insurance 104 gets one visit; insurance 105 gets five whose codes 000995 to
                // 000999 match the label names on frmAddVisit, with book codes 95 to 99; insurance
                // 103 gets nineteen priced visits with empty book codes.
                arrComm[i++] = GetVisitInsertCommandText(sid++, "90000", 104, "ویزیت", 0, 0, "99");

                arrComm[i++] = GetVisitInsertCommandText(sid++, "000995", 105, "ویزیت خدمت", 0, 0, "95");
                arrComm[i++] = GetVisitInsertCommandText(sid++, "000996", 105, "ویزیت تصویربرداری", 0, 0, "96");
                arrComm[i++] = GetVisitInsertCommandText(sid++, "000997", 105, "ویزیت آزمایش", 0, 0, "97");
                arrComm[i++] = GetVisitInsertCommandText(sid++, "000998", 105, "ویزیت دارو", 0, 0, "98");
                arrComm[i++] = GetVisitInsertCommandText(sid++, "000999", 105, "ویزیت عادی", 0, 0, "99");
                
                arrComm[i++] = GetVisitInsertCommandText(sid++, "0000099196", 103, "ويزيت پزشکان  عمومي", 37000, 0, "");
                arrComm[i++] = GetVisitInsertCommandText(sid++, "0000099197", 103, "ويزيت پزشکان متخصص", 44500, 0, "");
                arrComm[i++] = GetVisitInsertCommandText(sid++, "0000099198", 103, "ويزيت پزشکان فوق تخصص", 54500, 0, "");
                arrComm[i++] = GetVisitInsertCommandText(sid++, "0000099199", 103, "ويزيت استاديار متخصص", 55300, 0, "");
                arrComm[i++] = GetVisitInsertCommandText(sid++, "0000099200", 103, "ويزيت دانشيار متخصص", 58400, 0, "");
                arrComm[i++] = GetVisitInsertCommandText(sid++, "0000099201", 103, "ويزيت استاد متخصص", 63100, 0, "");
                arrComm[i++] = GetVisitInsertCommandText(sid++, "0000099202", 103, "ويزيت استاديار فوق تخصص", 67700, 0, "");
                arrComm[i++] = GetVisitInsertCommandText(sid++, "0000099203", 103, "ويزيت دانشيار  فوق متخصص", 71600, 0, "");
                arrComm[i++] = GetVisitInsertCommandText(sid++, "0000099204", 103, "ويزيت استاد فوق تخصص", 77300, 0, "");
                arrComm[i++] = GetVisitInsertCommandText(sid++, "0000099205", 103, "ويزيت روانپرشکان", 54500, 0, "");
                arrComm[i++] = GetVisitInsertCommandText(sid++, "0000099206", 103, "ويزيت روانپزشکان استاديار", 67700, 0, "");
                arrComm[i++] = GetVisitInsertCommandText(sid++, "0000099207", 103, "ويزيت روانپزشکان دانشيار", 71600, 0, "");
                arrComm[i++] = GetVisitInsertCommandText(sid++, "0000099208", 103, "ويزيت روانپزشک استاد", 77300, 0, "");
                arrComm[i++] = GetVisitInsertCommandText(sid++, "0000099211", 103, "ويزيت پزشک معين", 23500, 0, "");
                arrComm[i++] = GetVisitInsertCommandText(sid++, "0000099212", 103, "ويزيت ماما", 25900, 0, "");
                arrComm[i++] = GetVisitInsertCommandText(sid++, "0000099213", 103, "ويزيت فوق تخصص روانپزشک", 65000, 0, "");
                arrComm[i++] = GetVisitInsertCommandText(sid++, "0000099214", 103, "ويزيت فوق تخصص روانپزشک استاديار", 80900, 0, "");
                arrComm[i++] = GetVisitInsertCommandText(sid++, "0000099215", 103, "ويزيت فوق تخصص روانپزشک دانشيار", 85500, 0, "");
                arrComm[i++] = GetVisitInsertCommandText(sid++, "0000099216", 103, "ويزيت فوق تخصص روانپزشک استاد", 92300, 0, "");
                
                arrComm[i++] = "UPDATE tblVersion SET Version=4 WHERE ID=1";

                if (!MedicalVars.DataConnection.ExecuteNonQuery(arrComm))
                {
                    BralaTix.ParizMessage.ShowOkMessage("خطای شماره 458", ParizMessageIcon.Hand, "Error 458");
                    return false;
                }


                return true;

            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 459");
                BralaTix.ParizMessage.ShowOkMessage("خطای شماره 459", ParizMessageIcon.Hand, "Error 459");
                return false;
            }

        } 



        /// <summary>
        /// Builds a ServiceDetail2 INSERT with gid 14, a fixed comment, franshizP, KD, KJ, KB and
        /// oldSID all 0 and flag true; text arguments are not quote-escaped, so callers must pass
        /// values without single quotes.
        /// </summary>
        private static string GetVisitInsertCommandText(int sid, string scode, int insuranceType, string sname, int price, int franshiz, string bookCode)
        {

            return string.Format(@"Insert INTO ServiceDetail2(sid,gid,scode,insuranceType,sname,
                    scomment,sprice,franshizP,franshizM,KD,
                    KJ,KB,BookCode,oldSID,flag) 
                    VALUES({0},{1},'{2}',{3},'{4}',
                    '{5}',{6},{7},{8},{9},
                    {10},{11},'{12}',{13},{14})",
                                sid,
                                14,
                                scode,
                                insuranceType,
                                sname,
                                "ویزیت",
                                price,
                                0,
                                franshiz,
                                0,
                                0, 0, bookCode, 0,
                                true
                                );

        }
    }
}
