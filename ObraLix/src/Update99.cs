/*
 * Adds service code 701510 in group 7 for five insurance types, sets sharp=1 on three existing
 * codes and sets the version to 99. All of these statements go in one ExecuteNonQuery call. A
 * false result shows error 577, and an exception is logged and shown as error 578. Both cases
 * return false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DordeRa;
using System.Data.OleDb;
using Ionic.Zip;
using BralaTix;


namespace ObraLix
{
    static class Update99
    {
        public static bool ChangeDatabase()
        {
            try
            {

                List<string> cmdList = new List<string>();
                 // خدمات جديد
                int sid = System.Convert.ToInt32(MedicalVars.DataConnection.MaxField("servicedetail2", "sid"));
                int[] insTypes = new int[] { 103, 104, 105, 109, 201 };
                foreach (int insType in insTypes)
                {
                    // Each row gets prfK 1.3 and tecK 0.7 and differs only in sid and insurance
                    // type.
                    AddService(ref cmdList, sid++, "701510", "Scan A Quantitative به تنهائي", 7, insType, 1.3, 0.7);
                }
                // Touches only rows already stored under these three codes; the new 701510 rows
                // get sharp=1 from AddService instead.
                cmdList.Add("update ServiceDetail2 set sharp=1 where scode='706000' or scode='706005' or scode='706035'");
                cmdList.Add("UPDATE tblVersion SET Version=99");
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
        /// Unlike the helper in Update97, this insert also sets sharp to 1 and writes RVU3 as true;
        /// sprice and the franshiz fields stay 0 and only sid, group, code, name, insurance type,
        /// prfK and tecK vary per call.
        /// </summary>
        private static void AddService(ref List<string> cmdList, int serviceID, string serviceCode, string serviceName, int gid, int insuranceCode, double prfk, double tecK)
        {
            // The coefficients are formatted with the invariant culture, so the VALUES list always
            // uses a period as the decimal separator.
            cmdList.Add(string.Format(System.Globalization.CultureInfo.InvariantCulture,
@"insert into ServiceDetail2(sid,gid,scode,insurancetype,sname,sprice,franshizP,franshizM,flag,codeType,prfK,tecK,ansK,IsSurgery,RVU3,sharp)
                VALUES({0},{1},'{2}',{3},'{4}',0,0,0,1,1,{5},{6},0,0,true,1)",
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
