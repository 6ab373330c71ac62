/*
 * Sets the InsShare column on twenty TbBaseVisitCost rows picked by ID and then records schema
 * version 89. Every statement goes to the database in one ExecuteNonQuery batch. The method
 * returns true only when that batch reports success. A false result or any exception shows an
 * error message and returns false, and exceptions are also written out through Error.SaveToFile.
 */
using BralaTix;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ObraLix
{
    static class Update89
    {
        public static bool ChangeDatabase()
        {
            #region SQL Commands

            try
            {
                List<string> cmdArray = new List<string>();


                // The template puts {1} before {0}, so the first argument is the ID and the second
                // is the new share; this line becomes UPDATE TbBaseVisitCost SET InsShare=114800
                // WHERE ID=1. The IDs fall into four groups of five (1, 14, 22, 32, 36; then 43;
                // 67; 91 onward), each getting 114800, 246400, 246400, 255500, 255500. Only
                // InsShare changes, so TotalCost and PatientShare on these rows stay as they were.
                cmdArray.Add(string.Format("UPDATE TbBaseVisitCost SET InsShare={1} WHERE ID={0}", 1, 114800));
                cmdArray.Add(string.Format("UPDATE TbBaseVisitCost SET InsShare={1} WHERE ID={0}", 14, 246400));
                cmdArray.Add(string.Format("UPDATE TbBaseVisitCost SET InsShare={1} WHERE ID={0}", 22, 246400));
                cmdArray.Add(string.Format("UPDATE TbBaseVisitCost SET InsShare={1} WHERE ID={0}", 32, 255500));
                cmdArray.Add(string.Format("UPDATE TbBaseVisitCost SET InsShare={1} WHERE ID={0}", 36, 255500));
                cmdArray.Add(string.Format("UPDATE TbBaseVisitCost SET InsShare={1} WHERE ID={0}", 43, 114800));
                cmdArray.Add(string.Format("UPDATE TbBaseVisitCost SET InsShare={1} WHERE ID={0}", 52, 246400));
                cmdArray.Add(string.Format("UPDATE TbBaseVisitCost SET InsShare={1} WHERE ID={0}", 56, 246400));
                cmdArray.Add(string.Format("UPDATE TbBaseVisitCost SET InsShare={1} WHERE ID={0}", 60, 255500));
                cmdArray.Add(string.Format("UPDATE TbBaseVisitCost SET InsShare={1} WHERE ID={0}", 62, 255500));
                cmdArray.Add(string.Format("UPDATE TbBaseVisitCost SET InsShare={1} WHERE ID={0}", 67, 114800));
                cmdArray.Add(string.Format("UPDATE TbBaseVisitCost SET InsShare={1} WHERE ID={0}", 76, 246400));
                cmdArray.Add(string.Format("UPDATE TbBaseVisitCost SET InsShare={1} WHERE ID={0}", 80, 246400));
                cmdArray.Add(string.Format("UPDATE TbBaseVisitCost SET InsShare={1} WHERE ID={0}", 84, 255500));
                cmdArray.Add(string.Format("UPDATE TbBaseVisitCost SET InsShare={1} WHERE ID={0}", 86, 255500));
                cmdArray.Add(string.Format("UPDATE TbBaseVisitCost SET InsShare={1} WHERE ID={0}", 91, 114800));
                cmdArray.Add(string.Format("UPDATE TbBaseVisitCost SET InsShare={1} WHERE ID={0}", 100, 246400));
                cmdArray.Add(string.Format("UPDATE TbBaseVisitCost SET InsShare={1} WHERE ID={0}", 104, 246400));
                cmdArray.Add(string.Format("UPDATE TbBaseVisitCost SET InsShare={1} WHERE ID={0}", 108, 255500));
                cmdArray.Add(string.Format("UPDATE TbBaseVisitCost SET InsShare={1} WHERE ID={0}", 110, 255500));

                // The version bump goes last in the same batch, so it is only sent together with
                // the share changes.
                cmdArray.Add("UPDATE tblVersion SET Version=89");

                if (DordeRa.MedicalVars.DataConnection.ExecuteNonQuery(cmdArray.ToArray()) == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                    return false;
                }

                return true;
            }
            catch (Exception err)
            {
                // Exceptions are logged and reported as 578, while a false batch result is
                // reported as 577, which keeps the two failure paths apart.
                Error.SaveToFile(err, "Error 578");
                ParizMessage.ShowOkMessage("خطای شماره 578", ParizMessageIcon.Error, "Error 578");
                return false;
            }
            #endregion
        }
    }
}
