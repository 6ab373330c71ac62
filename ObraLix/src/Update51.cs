/*
 * Reads Center's dc value. When it begins with C, the code reduces the service catalog to group 1
 * and code 8009 and turns off insurance 201 in both Insurance and Insurance2. Every run then
 * renumbers two service groups and sets version 51. Everything goes in one ExecuteNonQuery batch,
 * and failures show a numbered error and return false.
 */
using System;
using System.Collections.Generic;
using DordeRa;
using BralaTix;
using ObraLix.RVU;

namespace ObraLix
{
    static class Update51
    {
        #region Version 51
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdList = new List<string>();

                string cmdText = "select dc from center";
                object dcResult;
                if (!MedicalVars.DataConnection.ExecuteScalar(cmdText, out dcResult))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                    return false;
                }

                // A null result becomes an empty string, which does not start with C, so the
                // reduction below is skipped.
                string dc = dcResult == null ? "" : dcResult.ToString();

                if (dc.StartsWith("C"))
                {
                    cmdList.Add("delete from service where gid<>1");
                    cmdList.Add("update service set groupStatus=0 where gid=1");
                    cmdList.Add("delete from servicedetail2 where scode<>'8009'");
                    cmdList.Add("update servicedetail2 set codeType=1, RVU2=1, RVU3=1 where scode='8009'");
                    cmdList.Add("update insurance set flag=0 where id=201");
                    cmdList.Add("update insurance2 set flag=0 where id=201");
                }

                // The order matters. 2845 moves to 2846 before 2844 moves to 2845. In the reverse
                // order, the rows from 2844 would also end up in 2846.
                cmdList.Add("update Service set GID=2846 where gid=2845");
                cmdList.Add("update Service set GID=2845 where gid=2844");
                cmdList.Add("UPDATE tblVersion SET Version=51");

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
        #endregion Version 51
    }
}
