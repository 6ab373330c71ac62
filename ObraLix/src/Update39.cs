/*
 * Adds four visit services to ServiceDetail2 when code 1023 is not yet there, then moves the
 * database to version 39. A count query decides the case. When it finds no row, AddKomitehVisit
 * appends one insert per code to cmdList. The version update is appended last, and the whole list
 * goes to the database in one ExecuteNonQuery call. A failed query, a failed batch or an exception
 * shows a numbered error and returns false.
 */
using System;
using System.Collections.Generic;
using DordeRa;
using BralaTix;
using ObraLix.RVU;

namespace ObraLix
{
    static class Update39
    {
        #region Version 39

        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdList = new List<string>();

                string cmdText = "select count(1) from ServiceDetail2 where scode='1023'";
                object serviceFound;
                if (!MedicalVars.DataConnection.ExecuteScalar(cmdText, out serviceFound))
                {
                    BralaTix.ParizMessage.ShowOkMessage("خطای شماره 532", ParizMessageIcon.Error, "Error 532");
                    return false;
                }
                // Only code 1023 is checked. A nonzero count skips all four inserts, and the
                // version update still runs.
                if (Convert.ToInt32(serviceFound) == 0)
                {
                    // Each call gets the counter's current value before it is incremented. If
                    // MaxField yields 500, the four rows get sids 500, 501, 502 and 503.
                    int sID = Convert.ToInt32(MedicalVars.DataConnection.MaxField("servicedetail2", "sid"));
                    //ویزیت داروئی پزشک متخصص
                    AddKomitehVisit(ref cmdList, sID++, "1023", "ویزیت داروئی پزشک متخصص");
                    //ویزیت آزمایشگاهی پزشک متخصص
                    AddKomitehVisit(ref cmdList, sID++, "1024", "ویزیت آزمایشگاهی پزشک متخصص");
                    //ویزیت رادیولوژی پزشک متخصص
                    AddKomitehVisit(ref cmdList, sID++, "1025", "ویزیت رادیولوژی پزشک متخصص");
                    //ویزیت پزشک فوق تخصص
                    AddKomitehVisit(ref cmdList, sID++, "1040", "ویزیت پزشک فوق تخصص");
                }

                cmdList.Add("UPDATE tblVersion SET Version=39");

                if (!MedicalVars.DataConnection.ExecuteNonQuery(cmdList.ToArray()))
                {
                    BralaTix.ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                BralaTix.Error.SaveToFile(ex, "Error 578");

                BralaTix.ParizMessage.ShowOkMessage("خطای شماره 578", ParizMessageIcon.Error, "Error 578");
                return false;
            }
        }

        /// <summary>
        /// Builds the insert by string interpolation with group 14, insurance type 109, zero prices
        /// and coefficients, and flag and codeType set to 1. The code and name are placed between
        /// single quotes exactly as given.
        /// </summary>
        private static void AddKomitehVisit(ref List<string> cmdList, int serviceID, string serviceCode, string serviceName)
        {
            cmdList.Add($@"insert into ServiceDetail2(sid,gid,scode,insurancetype,sname,sprice,franshizP,franshizM,flag,codeType,prfK,tecK,ansK,IsSurgery)
                VALUES({serviceID},14,'{serviceCode}',109,'{serviceName}',0,0,0,1,1,0,0,0,0)");
        }
        #endregion Version 39
    }
}
