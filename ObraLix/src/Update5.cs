/*
 * Moves every prescription detail from old service ids to ServiceDetail2 ids for the
 * prescription's insurance type, then sets the version to 5. One joined read lists all details,
 * and a lookup per row finds the new id. Each outcome is queued as a statement: an update when a
 * match exists, otherwise a delete of the detail and, when it was the prescription's last one, of
 * the prescription. Reads run first, and all queued writes plus the version update go out in one
 * final ExecuteNonQuery call. Any failure shows a numbered error and returns false.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using BralaTix;
using DordeRa;
using System.Collections;

namespace ObraLix
{
    internal static class Update5
    {
        public static bool ChangeDatabase()
        {
            try
            {
                // The LEFT JOIN keeps details whose SID has no ServiceDetail row; their GID is
                // null, so gid stays 0 and they take the oldsid lookup.
                String sql = @"SELECT PresDetail.PID, PresDetail.SID, ServiceDetail.B1, ServiceDetail.B2, 
                    ServiceDetail.B3, ServiceDetail.GID, Prescription.PT
                    FROM (PresDetail LEFT JOIN ServiceDetail ON PresDetail.SID = ServiceDetail.SID) 
                    INNER JOIN Prescription ON PresDetail.PID = Prescription.PID";
                DataTable dt = new DataTable();
                if (!MedicalVars.DataConnection.ExecuteQuery(sql, out dt))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 460", ParizMessageIcon.Error, "Error 460");
                    return false;
                }

                ArrayList txtSQL = new ArrayList();
                foreach (DataRow dr in dt.Rows)
                {
                    int sid = (Int32)dr["sid"];
                    int pid = (Int32)dr["pid"];
                    int pt = (Int32)dr["pt"];
                    int type; //Insurance type
                    int gid = 0;
                    // The insurance type is the first three digits of PT, e.g. PT 1053 gives 105
                    // and PT 103 gives 103; a PT shorter than three digits makes Substring throw,
                    // which ends in error 464.
                    type = Int32.Parse(pt.ToString().Substring(0, 3));
                    if (!dr.IsNull("gid"))
                        gid = (Int32)dr["gid"];

                    String sql222 = "";
                    // Group 14 rows are matched by service code instead of by old id.
                    if (gid != 14)
                    {
                        sql222 = String.Format(
                            @"SELECT sid FROM Servicedetail2 WHERE oldsid={0} AND insurancetype={1}", sid, type);
                    }
                    else
                    {
                        String sCode = "";
                        // The code column depends on insurance: 103 reads B1, 104 reads B3, 105
                        // reads B2; other types or a null column leave sCode empty, so the lookup
                        // searches for scode=''.
                        switch (type)
                        {
                            case 103:
                                if (!dr.IsNull("b1"))
                                    sCode = (string)dr["b1"];
                                break;
                            case 104:
                                if (!dr.IsNull("b3"))
                                    sCode = (string)dr["b3"];
                                break;
                            case 105:
                                if (!dr.IsNull("b2"))
                                    sCode = (string)dr["b2"];
                                break;
                        }
                        // Single quotes in the code are doubled so the value stays inside the SQL
                        // string literal.
                        sql222 = String.Format(
                            @"SELECT sid FROM Servicedetail2 
                            WHERE gid=14 AND scode='{0}' AND insurancetype={1}", sCode.Replace("'", "''"), type);
                    }
                    Object o;
                    if (!MedicalVars.DataConnection.ExecuteScalar(sql222, out o))
                    {
                        ParizMessage.ShowOkMessage("خطای شماره 461", ParizMessageIcon.Error, "Error 461");
                        return false;
                    }
                    // A null result means the lookup found no ServiceDetail2 row.
                    if (o != null)
                    {
                        int newSid = (Int32)o;
                        txtSQL.Add(String.Format("update presdetail set sid={0} where pid={1} and sid={2}",
                            newSid, pid, sid));
                    }
                    else
                    {
                        txtSQL.Add(String.Format("delete from presdetail where pid={0} and sid={1}",
                            pid, sid));
                        Object n;
                        if (!MedicalVars.DataConnection.ExecuteScalar(
                            String.Format("select count(*) from presdetail where pid={0}",
                            pid), out n))
                        {
                            ParizMessage.ShowOkMessage("خطای شماره 462", ParizMessageIcon.Error, "Error 462");
                            return false;
                        }
                        // The count reads the table before any queued delete runs, so a count of 1
                        // means this detail is the prescription's only one and the prescription is
                        // removed too.
                        if ((int)n == 1)
                            txtSQL.Add(String.Format("delete from prescription where pid={0}",
                                pid));
                    }
                }
                // One extra slot holds the version update, which always goes last.
                String[] dbtxtSQL = new String[txtSQL.Count + 1];
                int index = 0;
                foreach (String s in txtSQL)
                    dbtxtSQL[index++] = s;
                dbtxtSQL[index++] = "UPDATE tblVersion SET Version=5 WHERE ID=1";
                // Nothing has been written before this point; every earlier call only reads.
                if (!MedicalVars.DataConnection.ExecuteNonQuery(dbtxtSQL))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 463", ParizMessageIcon.Error,
                        "Error 463");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            { 
                // Also catches cast errors, e.g. a pid, sid or pt value that is not an Int32.
                Error.SaveToFile(ex,"Error 464");
                ParizMessage.ShowOkMessage("خطای شماره 464", ParizMessageIcon.Error, "Error 464");
                return false;
            }
        }
    }
}
