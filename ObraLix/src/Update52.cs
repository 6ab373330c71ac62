/*
 * Adds service code 1021 to ServiceDetail2 through AddKomitehVisit and sets version 52 in one
 * ExecuteNonQuery batch. The row takes the id MaxField returns, and failures show a numbered error
 * and return false.
 */
using System;
using System.Collections.Generic;
using DordeRa;
using BralaTix;
using ObraLix.RVU;

namespace ObraLix
{
    static class Update52
    {
        #region Version 52
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdList = new List<string>();

                //کد خدمت کمیته
                int serviceID = Convert.ToInt32(MedicalVars.DataConnection.MaxField("servicedetail2", "sid"));
                //ویزیت متخصص ارجاع
                AddKomitehVisit(ref cmdList, serviceID++, "1021", "ویزیت متخصص با فرم ارجاع");

                cmdList.Add("UPDATE tblVersion SET Version=52");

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
        /// Writes the same insert as the helper in Update39: group 14, insurance type 109, zero
        /// prices and coefficients, and flag and codeType set to 1. The code and name are quoted
        /// into the SQL as given.
        /// </summary>
        static void AddKomitehVisit(ref List<string> cmdList, int serviceID, string serviceCode, string serviceName)
        {
            cmdList.Add($@"insert into ServiceDetail2(sid,gid,scode,insurancetype,sname,sprice,franshizP,franshizM,flag,codeType,prfK,tecK,ansK,IsSurgery)
                VALUES({serviceID},14,'{serviceCode}',109,'{serviceName}',0,0,0,1,1,0,0,0,0)");
        }
        #endregion Version 52
    }
}
