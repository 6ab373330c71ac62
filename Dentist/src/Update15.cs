/*
 * Migrates the database to version 15 by rebuilding the Cover table and extending Prescription. It
 * first reads the existing Cover row into local strings. It then queues a DROP, a CREATE with the
 * new column layout and an INSERT that moves the saved values into row 1, followed by a new
 * soldier column, a Service rename and the version bump. The statements collect in one list and go
 * to Database.NonQuery in a single call, so nothing is sent until every string is built. A failed
 * call or any exception shows an error message and returns false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BralaTix;
using DordeRa;
using System.Data;

namespace Dentist
{
    static class Update15
    {
        /// <summary>
        /// Returns true only when Database.NonQuery reports success for the whole list; a false
        /// result shows message 361, and an exception is logged and shown as 362.
        /// </summary>
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> commandText = new List<string>();

                // The columns read below include bankname and accountno, which the new layout
                // replaces with three account/bank column pairs, so their values must be captured
                // before the drop.
                string getCenterVals = "select * from cover";
                // Empty-string defaults are used when the row can't be read or a column is null,
                // so the INSERT always receives five values.
                string centerName = "";
                string centerAddr = "";
                string centerBank = "";
                string centerNo = "";
                string centerTel = "";
                
                DataRow dr = null;
                // dr is read and the DROP is queued only when the query succeeds; otherwise dr
                // stays null and the CREATE runs without a prior drop.
                if (Database.Query(MedicalVars.dataConnectionString, getCenterVals, out dr))
                {
                    // IsNull guards each cast, because casting DBNull to string throws and would
                    // end in the catch with message 362.
                    if (!dr.IsNull("CenterName"))
                    {
                        centerName = (string)dr["CenterName"];
                    }
                    if (!dr.IsNull("Address"))
                    {
                        centerAddr = (string)dr["Address"];
                    }
                    if (!dr.IsNull("bankname"))
                    {
                        centerBank = (string)dr["bankname"];
                    }
                    if (!dr.IsNull("accountno"))
                    {
                        centerNo = (string)dr["accountno"];
                    }
                    if (!dr.IsNull("tel"))
                    {
                        centerTel = (string)dr["tel"];
                        // The new tel column is TEXT(12), so a longer value keeps only its first
                        // 12 characters; a 15-character value loses its last 3.
                        if (centerTel.Length > 12)
                        {
                            centerTel = centerTel.Substring(0,12);
                        }
                    }
                    // The drop is queued ahead of the CREATE so the table name is free when the
                    // table is created again.
                    commandText.Add("DROP TABLE Cover");
                }
                
                commandText.Add("CREATE TABLE Cover(ID Integer CONSTRAINT cover_id_pk PRIMARY KEY,\r\n"+
                    "                    centername TEXT(50),\r\n"+
                    "                    address TEXT(250),\r\n"+
                    "                    tel TEXT(12),\r\n"+
                    "                    mobile TEXT(11),\r\n"+
                    "                    statename TEXT(50),\r\n" +

                    "                    niroo_accountNo TEXT(50),\r\n" +
                    "                    niroo_bankname TEXT(50),\r\n" +
                    "                    khadamat_accountNo TEXT(50),\r\n" +
                    "                    khadamat_bankname TEXT(50),\r\n" +
                    "                    tamin_accountNo TEXT(50),\r\n" +
                    "                    tamin_bankname TEXT(50)\r\n" +
                    "                    )");
                
                // Placeholders {3} and {4} are reused, so the one saved account number and bank
                // name fill all three account/bank pairs, while mobile and statename stay null.
                // Each value has its single quotes doubled, so ab'c becomes 'ab''c' inside the SQL
                // literal.
                commandText.Add(string.Format("insert into cover(id,centername,address,tel,niroo_accountNo,niroo_bankname,\r\n" +
                    "                    khadamat_accountNo,khadamat_bankname,tamin_accountNo,tamin_bankname) \r\n" +
                    "                    values(1,'{0}','{1}','{2}','{3}','{4}',\r\n" +
                    "                    '{3}','{4}','{3}','{4}')",
                    centerName.Replace("'", "''"), centerAddr.Replace("'", "''"), centerTel.Replace("'", "''"),
                    centerNo.Replace("'", "''"), centerBank.Replace("'", "''")));

                commandText.Add("ALTER TABLE Prescription ADD soldier bit");
                // The newly added soldier column is empty on existing rows, so this update sets
                // every row to 0.
                commandText.Add("update Prescription set soldier=0");

                // Update19 files its consumable detail rows under gid 52, the id renamed here.
                commandText.Add("update Service set name='لوازم مصرفی' where id=52");

                // The version bump is queued last, after every schema and data statement in the
                // list.
                commandText.Add("UPDATE tblVersion SET Version=15 WHERE ID=1");

                if (!Database.NonQuery(MedicalVars.dataConnectionString, commandText.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 361", ParizMessageIcon.Error,
                           "Error 361");

                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                // The exception is written to file under tag 362 before the dialog appears, so its
                // details are kept once the message is dismissed.
                Error.SaveToFile(ex, "Error 362");
                ParizMessage.ShowOkMessage("خطای شماره 362", ParizMessageIcon.Error
                        , "Error 362");
                return false;
            }
        }
    }
}
