/*
 * Adds four service rows to ServiceDetail2 and changes the row with scode 8009, but only when the
 * dc value read from the center table starts with C. Version 95 is recorded either way. The center
 * value is read first with ExecuteScalar, and the inserts then take sid numbers counted up from
 * the MaxField result.
 */
using BralaTix;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ObraLix
{
    static class Update95
    {
        public static bool ChangeDatabase()
        {
            #region SQL Commands

            try
            {
                List<string> cmdArray = new List<string>();
                string getCenterValue = @"select dc from center";
                object centerTypeValue;

                if (DordeRa.MedicalVars.DataConnection.ExecuteScalar(getCenterValue, out centerTypeValue) == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                    return false;
                }


                // A NULL result becomes an empty string, which fails the case-sensitive StartsWith
                // test, so no service rows are written.
                string centerType = centerTypeValue == null ? "" : centerTypeValue.ToString();

                if (centerType.StartsWith("C"))
                {
                    long sid = DordeRa.MedicalVars.DataConnection.MaxField("ServiceDetail2", "sid");

                    // sid++ passes the current value and then increments, so the four rows get
                    // sid, sid+1, sid+2 and sid+3 from the value MaxField returned.
                    InsertServiceDeial(ref cmdArray, sid++, "80010", "عینک طبی دوکانونه(جانباز)", 4000000);
                    InsertServiceDeial(ref cmdArray, sid++, "80086", "شیشه عینک عادی(جانباز)", 1500000);
                    InsertServiceDeial(ref cmdArray, sid++, "80087", "شیشه عینک دودید(جانباز)", 3000000);
                    InsertServiceDeial(ref cmdArray, sid++, "96006", "عینک آفتابی(سرپرست جانباز)", 1500000);
                    cmdArray.Add("update servicedetail2 set gid=1, sprice=2000000, janbazTotalCost=3000000 where scode='8009'");

                }
                cmdArray.Add("UPDATE tblVersion SET Version=95");

                if (DordeRa.MedicalVars.DataConnection.ExecuteNonQuery(cmdArray.ToArray()) == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                    return false;
                }

                return true;
            }
            catch (Exception err)
            {
                Error.SaveToFile(err, "Error 578");
                ParizMessage.ShowOkMessage("خطای شماره 578", ParizMessageIcon.Error, "Error 578");
                return false;
            }
            #endregion
        }

        /// <summary>
        /// Appends one ServiceDetail2 insert with insurancetype 104, gid 1 and flag 1. Every other
        /// numeric field is 0 except janbazTotalCost, which takes the given amount. scode and sname
        /// are quoted into the SQL as given.
        /// </summary>
        private static void InsertServiceDeial(ref List<string> cmdArray, long sid, string scode, string sname, int janbazTotalCost)
        {
            cmdArray.Add(string.Format(@"insert into ServiceDetail2(sid,gid,scode,insurancetype,sname,sprice,franshizP,franshizM,flag,isUserCode,baseOnK,star,sharp,plus,IsSurgery,janbazTotalCost,rvu2,rvu3)
                        VALUES({0},1,'{1}',104,'{2}',0,0,0,1,0,0,0,0,0,0,{3},0,0)", sid, scode, sname, janbazTotalCost));
        }
    }
}
