/*
 * Reads insurance 201. Only when that row exists, it adds a sub-insurance with ID 2013 under
 * insurer code 201, its InsuranceMethod entry and, if code 901650 is not yet stored, two service
 * codes for four insurance types. The version is set to 97 in either case, and all queued
 * statements run in one ExecuteNonQuery call. A failed query shows error 164 and a failed batch
 * error 577. An exception is logged and shown as error 578, and each of these returns false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using DordeRa;
using System.Data.OleDb;
using Ionic.Zip;
using BralaTix;


namespace ObraLix
{
    static class Update97
    {
        public static bool ChangeDatabase()
        {
            try
            {

                List<string> cmdList = new List<string>();
                string query = "select * from insurance where ID=201";
                DataRow dr;
                // A false return means the query failed; a null dr afterwards means insurance 201
                // was not found, and then only the version update is queued.
                if (!MedicalVars.DataConnection.ExecuteQuery(query, out dr))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 164", ParizMessageIcon.Error, "Error 164");
                    return false;
                }

                if (dr != null)
                {
                    // The new insurance copies its flag from insurance 201 as 1 or 0 and is
                    // written with SortIndex 6.
                    query = string.Format(
                    @"insert into Insurance(ID,bname,fordoctor,flag,InsurerCode,SubInsurerName,PatientPercent,K2InsurerPercent,SortIndex,FileName)
                    values(2013,'{0}',1,{1},201,'{2}',{3},{4},6,'')",
                     "صنعت نفت - جانباز",
                     Convert.ToBoolean(dr["flag"]) ? 1 : 0,
                    "جانباز",
                    0,
                    100);
                    // Queued before the insert so existing rows at sort index 6 or above move down
                    // one while the new row keeps 6; indexes 6 and 7 become 7 and 8.
                    cmdList.Add("UPDATE Insurance set sortindex=sortindex+1 where sortindex>5");
                    cmdList.Add(query);
                    cmdList.Add( string.Format(
                        "INSERT INTO InsuranceMethod(SubInsCode,InsCode,InsName,SubInsName,FullName) VALUES({0},{1},'{2}','{3}','{4}')",
                        2013,201,"صنعت نفت","جانباز","صنعت نفت جانباز")
                        );


                    query = "select count(*) from servicedetail2 where scode='901650'";
                    DataRow drService ;
                    if (!MedicalVars.DataConnection.ExecuteQuery(query, out drService))
                    {
                        ParizMessage.ShowOkMessage("خطای شماره 164", ParizMessageIcon.Error, "Error 164");
                        return false;
                    }
                    // Only 901650 is counted, yet this result decides whether both 901650 and
                    // 901655 are added; any count of one or more skips both.
                    if (Convert.ToInt32(drService[0]) <1)
                    {
                        // Two post-incremented sids per insurance type give eight rows, starting
                        // at the value MaxField returns.
                        int sid = System.Convert.ToInt32(MedicalVars.DataConnection.MaxField("servicedetail2","sid"));
                        int[] insTypes = new int[] { 103, 104, 105, 109 };
                        foreach (int insType in insTypes)
                        {
                            AddService(ref cmdList, sid++, "901650",
                                "به کارگيري روش ها و تکنيک هاي کاردرماني شامل استفاده از يک يا چند مورد از فعاليت هاي کاردرماني براي يک جلسه حداقل 30 دقيقه اي",
                                19, insType, 1.7, 0.5);
                            AddService(ref cmdList, sid++, "901655",
                                "به کارگيري روش‌ها و تکنيک‌هاي کاردرماني شامل استفاده از يک يا چند مورد از فعاليت‌هاي کاردرماني براي يک جلسه حداقل 60 دقيقه‌‌اي",
                                19, insType, 2.0, 0.8);
                        }
                    }
                    // Queued after the inserts and outside the count check, so both new rows,
                    // inserted with RVU3 false, and any existing rows with these codes end with
                    // RVU3=1.
                    cmdList.Add("UPDATE servicedetail2 SET RVU3=1 where scode in ('901650','901655')");
 

                }

                cmdList.Add("UPDATE tblVersion SET Version=97");
                if (!MedicalVars.DataConnection.ExecuteNonQuery(cmdList.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 578");
                ParizMessage.ShowOkMessage("خطای شماره 578", ParizMessageIcon.Error, "Error 578");
                return false;
            }

        }

        /// <summary>
        /// Builds one ServiceDetail2 insert with sprice and both franshiz fields fixed at 0, so
        /// only sid, group, code, name, insurance type, prfK and tecK vary per call. The invariant
        /// culture keeps 1.7 written as 1.7 in the SQL on any machine culture.
        /// </summary>
        private static void AddService(ref List<string> cmdList, int serviceID, string serviceCode,string serviceName, int gid, int insuranceCode, double prfk, double tecK)
        {
            cmdList.Add(string.Format(System.Globalization.CultureInfo.InvariantCulture,
@"insert into ServiceDetail2(sid,gid,scode,insurancetype,sname,sprice,franshizP,franshizM,flag,codeType,prfK,tecK,ansK,IsSurgery,RVU3)
                VALUES({0},{1},'{2}',{3},'{4}',0,0,0,1,1,{5},{6},0,0,false)",
                serviceID,
                gid,
                serviceCode,
                insuranceCode,
                serviceName,
                prfk,
                tecK
                ));
        }
 
    }
}
