/*
 * Builds the output files for one insurer and date range. StartReportCreation loads matching
 * prescriptions and their detail rows from the Access database over OleDb. It tags each
 * prescription with a group id taken from its first detail row and drops prescriptions that have
 * no detail rows. It then splits the rows by group, by the 2K doctor value and, for Salamat, by
 * eight PT codes, creates an output subdirectory for each split, and passes each slice to the
 * parent form's SaveToOutputFile. dtPrescription, dtPresDetail and groupList are filled by
 * StartReportCreation before the Process methods read them, so those methods only work after it
 * has run.
 */
using BralaTix;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DordeRa;

namespace RadMain
{
    internal class OutputData
    {
        /// <summary>
        /// Form that writes every slice through SaveToOutputFile; a false result from it stops the
        /// whole run.
        /// </summary>
        frmOutputResult parent;
        InsuranceType insuranceCode;
        /// <summary>
        /// datePattern and datePatternTo are inclusive bounds pasted as text into the SQL date
        /// filter; outputPath is the root for the group and K subdirectories.
        /// </summary>
        internal string datePattern, datePatternTo, outputPath;

        internal SortedList<int, string> radTaminSGTag;
        /// <summary>
        /// Group id to directory name, used when output is separated by group; rebuilt on each
        /// StartReportCreation call.
        /// </summary>
        internal SortedList<int, string> groupList;
        /// <summary>
        /// Set true only when a Salamat run finds both 2K values 1 and 2, meaning output was split
        /// into 1K and 2K folders.
        /// </summary>
        internal bool doctorKSeparation = false;

        /// <summary>
        /// dtPrescription gains an extra gid column during StartReportCreation; the Process methods
        /// filter on it.
        /// </summary>
        internal DataTable dtPrescription, dtPresDetail;

        public OutputData(frmOutputResult parent, InsuranceType insuranceCode, string datePattern, string datePatternTo, string outputPath)
        {
            this.parent = parent;
            this.insuranceCode = insuranceCode;
            this.datePattern = datePattern;
            this.datePatternTo = datePatternTo;
            this.outputPath = outputPath;
            this.radTaminSGTag = new SortedList<int, string>();
            // SortedList.Add throws on a duplicate key, so each key may appear once, while values
            // may repeat, as 11 and 23 both map to "03".
            radTaminSGTag.Add(11, "03");radTaminSGTag.Add(12, "04");radTaminSGTag.Add(13, "05");radTaminSGTag.Add(14, "07");
            radTaminSGTag.Add(16, "11");radTaminSGTag.Add(17, "08");radTaminSGTag.Add(18, "06");radTaminSGTag.Add(19, "12");
            radTaminSGTag.Add(20, "01");radTaminSGTag.Add(21, "05");radTaminSGTag.Add(22, "12");radTaminSGTag.Add(23, "03");
            radTaminSGTag.Add(999, "01");
        }

        /// <summary>
        /// Returns a text range filter on four characters of a date column; because the comparison
        /// is on strings, startDate and endDate must use the same four-character format, e.g.
        /// '0305' falls between '0301' and '0331'.
        /// </summary>
        internal static string OutputDateWhere(InsuranceType insurer, string startDate, string endDate)
        {
            string outerWhere;
            // && binds tighter than ||, so the LD branch applies to Physiotherapy with Salamat, or
            // with Niroo only when NirooPhyLastSession is set; every other case filters on RD.
            if (MedicalVars.programType == MedicalVars.ProgramType.Physiotherapy && 
                (insurer == InsuranceType.Salamat || insurer == InsuranceType.Niroo && Parameters.NirooPhyLastSession))
                outerWhere = $" and Mid(LD,3,4)>='{startDate}' and Mid(LD,3,4)<='{endDate}' ";
            else
                outerWhere = $" and Mid(RD,1,4)>='{startDate}' and Mid(RD,1,4)<='{endDate}' ";
            return outerWhere;
        }

        /// <summary>
        /// Kept on the instance and shown by the finally block whenever errorMessage is non-empty.
        /// </summary>
        string errorTitle = "", errorMessage = "";
        internal bool StartReportCreation()
        {
            OleDbConnection con = null;
            // Cleared on each call because the Salamat path below sets it only when both 2K values
            // occur.
            this.doctorKSeparation = false;

            try
            {
                con = new OleDbConnection(MedicalVars.dataConnectionString);
                con.Open();

                // The same where text is used by both queries, so detail rows cover exactly the
                // prescriptions fetched; it reads like "where Insurance.InsurerCode=N and
                // Mid(RD,1,4)>=...".
                string where = "where";
                where += $" Insurance.InsurerCode={(int)insuranceCode} ";
                where += OutputDateWhere(insuranceCode, datePattern, datePatternTo);
                // The specialty value is interpolated straight into the SQL and compared against
                // the null-to-0 form of DoctorSpecialty, matching the select list.
                if (insuranceCode == InsuranceType.Salamat && GlobalSettings.specialtySelectionForSalamatOutput != null)
                {
                    where += $" AND IIF(ISNULL(Prescription.DoctorSpecialty),0,Prescription.DoctorSpecialty)={GlobalSettings.specialtySelectionForSalamatOutput} ";
                }

                // The LEFT JOIN keeps prescriptions without a Doctor row, and IIF turns a missing
                // 2K into 1, so those prescriptions count as 1K.
                string query = $@"SELECT Prescription.PID, Prescription.PT, Prescription.ND, Prescription.RD, Prescription.LD, Prescription.VD, 
                    Prescription.SN, Prescription.NN, Prescription.PC, Prescription.KD, Prescription.CK, Prescription.GR, Prescription.RP, 
                    Prescription.fname, Prescription.lname, Prescription.paraClinicFlag, Prescription.janbaz,
                    doctorName, doctorCode, Prescription.mama, IIF(ISNULL(Doctor.[2K]),1,Doctor.[2K]) AS [2K], Doctor.PhysType, Prescription.Diagnosis, 
                    IIF(ISNULL(Prescription.DoctorSpecialty),0,Prescription.DoctorSpecialty) AS DoctorSpecialty,
                    IIF(ISNULL(Doctor.LabSciences),0,Doctor.LabSciences) AS LabSciences,
                    IIF(ISNULL(Doctor.A_InLabCode),0,Doctor.A_InLabCode) AS A_InLabCode
                    FROM (Prescription 
                        INNER JOIN Insurance ON Insurance.ID=Prescription.PT)
                        LEFT JOIN Doctor ON Prescription.PC = Doctor.PC {where} order by Prescription.PID";
                if (!AccessDatabase.Query(con, query, out dtPrescription))
                {
                    errorTitle = "Error 376";
                    errorMessage = "خطای شماره 376";
                    return false;
                }

                // Physiotherapy joins phyServiceDetail and orders by pid; other types join the
                // prefixed service tables and order by presDetail.id, which decides which detail
                // row comes first per prescription.
                if (MedicalVars.programType == MedicalVars.ProgramType.Physiotherapy)
                {
                    query = $@"SELECT presDetail.pid, PresDetail.MR, PresDetail.MP, PresDetail.MS, PresDetail.MI, PresDetail.OrganCount, PresDetail.OrganID,
                    phyServiceDetail.sid, phyServiceDetail.gid, phyServiceDetail.scode AS MG, phyServiceDetail.sname AS FullName, PresDetail.TestResult
                    FROM ((PresDetail INNER JOIN Prescription ON PresDetail.PID = Prescription.PID) INNER JOIN phyServiceDetail ON PresDetail.SID = phyServiceDetail.sid)
                        INNER JOIN Insurance ON Prescription.PT=Insurance.ID {where} order by presDetail.pid";
                }
                else
                {
                    query = $@"SELECT presDetail.pid, PresDetail.MR, PresDetail.MP, PresDetail.MS, PresDetail.MI, 
                    {MedicalVars.dbPrefix}ServiceDetail.sid, {MedicalVars.dbPrefix}ServiceDetail.gid, {MedicalVars.dbPrefix}ServiceDetail.scode AS MG, {MedicalVars.dbPrefix}ServiceDetail.sname AS FullName
                    , PresDetail.TestResult
                    FROM (((PresDetail INNER JOIN Prescription ON PresDetail.PID = Prescription.PID) INNER JOIN {MedicalVars.dbPrefix}ServiceDetail ON PresDetail.SID = {MedicalVars.dbPrefix}ServiceDetail.sid) 
                        INNER JOIN {MedicalVars.dbPrefix}Service ON {MedicalVars.dbPrefix}ServiceDetail.gid = {MedicalVars.dbPrefix}Service.GID
                        ) INNER JOIN Insurance ON Prescription.PT=Insurance.ID
                        {where} order by presDetail.id";
                }
                if (!AccessDatabase.Query(con, query, out dtPresDetail))
                {
                    errorTitle = "Error 376";
                    errorMessage = "خطای شماره 376";
                    return false;
                }

                // Counted over all fetched rows, before the loop below removes prescriptions
                // without detail rows.
                bool doctor1K = false, doctor2K = false;
                doctor1K = dtPrescription.Select("[2k]=1").Length != 0;
                doctor2K = dtPrescription.Select("[2k]=2").Length != 0;


                groupList = new SortedList<int, string>();
                int pid, gid;
                string filter, groupName;
                DataRow[] drTemp;
                dtPrescription.Columns.Add("gid", typeof(int));
                // Walks backwards so RemoveAt does not shift the indexes of rows not yet visited.
                for (int i = dtPrescription.Rows.Count - 1; i >= 0; i--)
                {
                    pid = Convert.ToInt32(dtPrescription.Rows[i]["pid"]);
                    filter = $"pid={pid}";
                    drTemp = dtPresDetail.Select(filter);
                    if (drTemp.Length != 0)
                    {
                        // The prescription's group is the gid of its first detail row in query
                        // order.
                        gid = Convert.ToInt32(drTemp[0]["gid"]);
                        if (MedicalVars.programType == MedicalVars.ProgramType.KianaLab)
                        {
                            // For KianaLab, group 21 is merged into group 13.
                            if (gid == 21)
                            {
                                gid = 13;
                            }
                        }
                        else if (MedicalVars.programType == MedicalVars.ProgramType.Unknown)
                        {
                            // For Unknown, the groups listed in patalogyGroups collapse to 2 and
                            // everything else to 1, e.g. gid 178 becomes 2 and gid 40 becomes 1.
                            if (patalogyGroups.Contains(gid))
                            {
                                gid = 2;
                            }
                            else
                            {
                                gid = 1;
                            }
                        }
                        else if (MedicalVars.programType == MedicalVars.ProgramType.Physiotherapy)
                        {
                            // Physiotherapy always uses the single group 1.
                            gid = 1;
                        }
                        dtPrescription.Rows[i]["gid"] = gid;

                        // A name is added once per new gid; for program types outside the three
                        // branches the gid is still stored but groupList gets no entry.
                        if (!this.groupList.ContainsKey(gid))
                        {
                            if (MedicalVars.programType == MedicalVars.ProgramType.KianaLab)
                            {
                                // Looks the name up in the service table, so group directories use
                                // the stored group name.
                                groupList.Add(gid, GetGroupName(con, gid));
                            }
                            else if (MedicalVars.programType == MedicalVars.ProgramType.Unknown)
                            {
                                groupName = gid == 1 ? "آزمایش" : "پاتولوژی";
                                groupList.Add(gid, groupName);
                            }
                            else if (MedicalVars.programType == MedicalVars.ProgramType.Physiotherapy)
                            {
                                groupName = "فیزیوتراپی";
                                groupList.Add(gid, groupName);
                            }
                        }
                    }
                    else
                    {
                        // Prescriptions with no detail rows are dropped and never reach an output
                        // file.
                        dtPrescription.Rows.RemoveAt(i);
                    }
                }
                if (insuranceCode == InsuranceType.Salamat)
                {
                    // If only one 2K value occurs, output is not split by K; this also covers the
                    // case where neither occurs.
                    if (!doctor1K || !doctor2K)
                    {
                        if (GlobalSettings.groupSeparationForSalamatOutput && MedicalVars.programType != MedicalVars.ProgramType.Physiotherapy)
                        {
                            foreach (KeyValuePair<int, string> kvp in groupList)
                            {
                                // One directory per group name; CreateDirectory does nothing if it
                                // already exists.
                                Directory.CreateDirectory(outputPath + "\\" + kvp.Value);
                                if (!ProcessSalamatPrescription(con, kvp.Key, 0))
                                {
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            if (!ProcessSalamatPrescription(con, 0, 0))
                            {
                                return false;
                            }
                        }
                    }
                    else
                    {
                        // Both 1K and 2K doctors occur, so each K value gets its own folder, with
                        // group folders nested inside when group separation is on.
                        doctorKSeparation = true;
                        for (int doctorK = 1; doctorK <= 2; doctorK++)
                        {
                            Directory.CreateDirectory(outputPath + "\\" + doctorK.ToString() + "K");
                            if (GlobalSettings.groupSeparationForSalamatOutput && MedicalVars.programType != MedicalVars.ProgramType.Physiotherapy)
                            {
                                foreach (KeyValuePair<int, string> kvp in groupList)
                                {
                                    // Skips group and K combinations with no rows, so no empty
                                    // folder is created for them.
                                    if (dtPrescription.Select($"gid={kvp.Key} and [2k]={doctorK}").Length == 0)
                                        continue;
                                    Directory.CreateDirectory(outputPath + "\\" + doctorK.ToString() + "K\\" + kvp.Value);
                                    if (!ProcessSalamatPrescription(con, kvp.Key, doctorK))
                                    {
                                        return false;
                                    }
                                }
                            }
                            else
                            {
                                if (!ProcessSalamatPrescription(con, 0, doctorK))
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Non-Salamat insurers split by group only, controlled by the Komiteh setting;
                    // Physiotherapy never splits.
                    if (MedicalVars.programType != MedicalVars.ProgramType.Physiotherapy && GlobalSettings.groupSeparationForKomitehOutput)
                    {

                        foreach (KeyValuePair<int, string> kvp in groupList)
                        {
                            Directory.CreateDirectory(outputPath + "\\" + kvp.Value);
                            if (!ProcessPrescription(con, kvp.Key, 0))
                            {
                                return false;
                            }
                        }
                    }
                    else
                    {
                        if (!ProcessPrescription(con, 0, 0))
                        {
                            return false;
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any exception is logged and turned into the same error message as the failed
                // queries.
                Error.SaveToFile(ex, "Error 376");
                errorTitle = "Error 376";
                errorMessage = "خطای شماره 376";
                return false;
            }
            finally
            {
                // con is still null if the constructor threw; the swallowed exception covers that
                // as well as close failures.
                try { con.Close(); }
                catch { }
                // Shows the message once, after cleanup, for both the query failures and the
                // caught exceptions.
                if (errorMessage != "")
                {
                    ParizMessage.ShowOkMessage(errorMessage, ParizMessageIcon.Error, errorTitle);
                }
            }
        }

        /// <summary>
        /// Writes one file per PT code from 1051 to 1058 that has rows, passing the loop index 1 to
        /// 8 to SaveToOutputFile; gid 0 and doctorK 0 mean no filter on those columns.
        /// </summary>
        bool ProcessSalamatPrescription(OleDbConnection con, int gid, int doctorK)
        {
            string filter;
            int pt;

            for (int i = 1; i <= 8; i++)
            {
                filter = "";
                if (gid != 0)
                {
                    filter = $"gid={gid} and ";
                }
                // Example: gid 3, doctorK 2 and i 1 give the filter "gid=3 and pt=1051 and
                // [2k]=2".
                pt = 1050 + i;
                filter += $"pt={pt}";
                if (doctorK != 0)
                {
                    filter += " and [2k]=" + doctorK;
                }
                DataRow[] drs = dtPrescription.Select(filter);
                if (drs.Length != 0)
                {
                    // CopyToDataTable is called only when rows exist, because it throws on an
                    // empty sequence.
                    DataTable tempTable = drs.CopyToDataTable();
                    if (!parent.SaveToOutputFile(con, tempTable, outputPath, insuranceCode, i, gid, doctorK))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Writes all rows of the chosen group as one file, passing 0 as the index; gid 0 leaves
        /// the filter empty, and Select with an empty filter returns every row.
        /// </summary>
        bool ProcessPrescription(OleDbConnection con, int gid, int doctorK)
        {
            string filter = "";
            if (gid != 0)
            {
                filter = $"gid={gid} ";
            }
            DataRow[] drs = dtPrescription.Select(filter);
            if (drs.Length != 0)
            {
                DataTable tempTable = drs.CopyToDataTable();
                if (!parent.SaveToOutputFile(con, tempTable, outputPath, insuranceCode, 0, gid, doctorK))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns the stored group name, or a label made of a fixed prefix and the gid when the
        /// query fails, returns null or throws, so a directory name is always produced.
        /// </summary>
        string GetGroupName(OleDbConnection con, int gid)
        {
            string query;
            object val = default(object);
            try
            {
                query = $"select gname from {MedicalVars.dbPrefix}Service where gid=" + gid;
                if (AccessDatabase.ExecuteScalar(con, query, out val) && val != null)
                {
                    return val.ToString();
                }
                else
                {
                    return "گروه " + gid;
                }
            }
            catch
            {
                return "گروه " + gid;
            }
        }

        /// <summary>
        /// Group ids that the Unknown program type maps to group 2; checked with a linear Contains
        /// for each prescription.
        /// </summary>
        static List<int> patalogyGroups = new List<int>() { 172, 178, 179, 180, 181, 182, 183, 184, 173, 163 };
    }
}
