/*
 * Rebuilds the TbDegree table from the existing VisitGroup and Doctor data, and queues statements
 * that assign every doctor a DegreeCode. First, each visit group used by a doctor becomes a degree
 * that keeps its group ID. Next, each distinct specialty and full-time pair among ungrouped
 * doctors gets a new degree if none matches. Finally, it queues the TbDegree rewrite and the
 * per-doctor updates. Statements are only appended to the caller's list; nothing is executed here.
 */
using System;
using System.Collections.Generic;
using BralaTix;
using System.Data;
using DordeRa;

namespace ObraLix.UpdatePrice
{
    class ConvertTbDegree
    {
        /// <summary>
        /// Returns false after showing error 577 if any read fails; when the third read fails,
        /// cmdArray already holds the DELETE and INSERT statements.
        /// </summary>
        internal static bool ConvertOldData(ref List<string> cmdArray)
        {
            // The join limits this to groups that at least one doctor references; unreferenced
            // groups get no degree.
            string sql = "SELECT DISTINCT ID,groupname, VisitGroup.specialty, VisitGroup.FullTime FROM VisitGroup INNER JOIN Doctor ON VisitGroup.ID = Doctor.VisitGroup";
            DataTable tbl;
            if (!MedicalVars.DataConnection.ExecuteQuery(sql, out tbl))
            {
                ParizMessage.ShowOkMessage("خطای شماره 577", error: "Error 577");
                return false;
            }
            List<Degree> lstDegree = new List<Degree>();
            int groupID; string groupName; bool K2;
            int baseDegreeCode;
            Degree degree;
            foreach (DataRow row in tbl.Rows)
            {
                groupID = Convert.ToInt32(row["ID"]);
                groupName = row.IsNull("groupname") ? "" : Convert.ToString(row["groupname"]);
                // A row counts as full-time only when FullTime is non-null and greater than 0.
                K2 = (!row.IsNull("FullTime") && Convert.ToInt32(row["FullTime"]) > 0);
                baseDegreeCode = row.IsNull("specialty") ? 0 : Convert.ToInt32(row["specialty"]);
                baseDegreeCode = Convert_Specialty_To_BaseDegreeCode(baseDegreeCode);
                // The old and new codes are both the group ID, so grouped doctors keep their group
                // number as their degree code.
                degree = new Degree(baseDegreeCode, groupName, K2, groupID, groupID);
                lstDegree.Add(degree);
            }
            // attention: if pc equal visitgroup of doctors
            sql = "SELECT DISTINCT Doctor.FullTime, Doctor.specialty FROM Doctor WHERE(((Doctor.[VisitGroup]) = 0 Or(Doctor.[VisitGroup]) Is Null))";
            if (!MedicalVars.DataConnection.ExecuteQuery(sql, out tbl))
            {
                ParizMessage.ShowOkMessage("خطای شماره 577", error: "Error 577");
                return false;
            }
            foreach (DataRow row in tbl.Rows)
            {
                baseDegreeCode = row.IsNull("specialty") ? 0 : Convert.ToInt32(row["specialty"]);
                baseDegreeCode = Convert_Specialty_To_BaseDegreeCode(baseDegreeCode);
                bool k2 = (!row.IsNull("FullTime") && Convert.ToInt32(row["FullTime"]) > 0);
                // The check also sees degrees added earlier in this loop, so two specialties that
                // map to the same base code with the same K2 yield only one degree.
                bool exists = false;
                foreach (var item in lstDegree)
                {
                    if (item.BaseDegreeCode == baseDegreeCode && item.K2 == k2)
                    {
                        exists = true;
                    }
                }
                if (!exists)
                {
                    // The new code is one above the highest code so far; e.g. with groups 1 and 3
                    // it is 4, and the next one is 5.
                    int newDegreeCode = 1;
                    foreach (var item in lstDegree)
                    {
                        if (item.NewDegreeCode >= newDegreeCode)
                        {
                            newDegreeCode = item.NewDegreeCode + 1;
                        }
                    }
                    degree = new Degree(baseDegreeCode, DegreeTitle: "", K2: k2, OldDegreeCode: null, NewDegreeCode: newDegreeCode);
                    lstDegree.Add(degree);
                }

            }
            // The table is cleared before the inserts so the rewrite replaces every row; single
            // quotes in titles are doubled, and K2 is stored as 1 or 0.
            cmdArray.Add("DELETE FROM TbDegree");
            foreach (var item in lstDegree)
            {
                cmdArray.Add(string.Format("INSERT INTO TbDegree(DegreeCode,BaseDegreeCode,DegreeTitle,K2) VALUES({0},{1},'{2}',{3})", item.NewDegreeCode, item.BaseDegreeCode, item.DegreeTitle.Replace("'", "''"), (item.K2) ? 1 : 0));
            }
            // attention: if pc equal visitgroup of doctors
            sql = "SELECT Doctor.PC, Doctor.FullTime, Doctor.specialty, Doctor.VisitGroup FROM Doctor";
            if (!MedicalVars.DataConnection.ExecuteQuery(sql, out tbl))
            {
                ParizMessage.ShowOkMessage("خطای شماره 577", error: "Error 577");
                return false;
            }
            foreach (DataRow row in tbl.Rows)
            {
                var pc = Convert.ToInt32(row["PC"]);
                var oldVisitGroup = row.IsNull("VisitGroup") ? 0 : Convert.ToInt32(row["VisitGroup"]);
                // A doctor that matches no degree gets DegreeCode 0.
                int degreeCode = 0;
                if (oldVisitGroup == 0)
                {
                    baseDegreeCode = row.IsNull("specialty") ? 0 : Convert.ToInt32(row["specialty"]);
                    baseDegreeCode = Convert_Specialty_To_BaseDegreeCode(baseDegreeCode);
                    bool k2 = (!row.IsNull("FullTime") && Convert.ToInt32(row["FullTime"]) > 0);
                    foreach (var item in lstDegree)
                    {
                        // Ungrouped doctors match on base code and K2; the step above guarantees a
                        // matching degree was created.
                        if (item.BaseDegreeCode == baseDegreeCode && item.K2 == k2)
                        {
                            degreeCode = item.NewDegreeCode;
                        }
                    }
                }
                else
                {
                    foreach (var item in lstDegree)
                    {
                        // Degrees created for ungrouped doctors have a null OldDegreeCode and
                        // never match here.
                        if (item.OldDegreeCode == oldVisitGroup)
                        {
                            degreeCode = item.NewDegreeCode;
                        }
                    }
                }
                cmdArray.Add(string.Format("UPDATE Doctor SET DegreeCode={0} WHERE PC={1}", degreeCode, pc));
            }
            // With a clinic and only one degree, the queued update turns off the full-time flag on
            // that degree after the inserts.
            if (MedicalVars.isClinic && lstDegree.Count == 1)
            {
                // صفر كردن ضريب تمام وقت 
                cmdArray.Add(string.Format("UPDATE TbDegree SET K2=0"));
            }
            return true;
        }

        /// <summary>
        /// Maps a stored specialty value to a base degree code; 0 (also used for a null specialty)
        /// and any unlisted value map to 1.
        /// </summary>
        private static int Convert_Specialty_To_BaseDegreeCode(int specialty)
        {
            switch (specialty)      //92-01-05 هر پزشک فوق تخصص كلينيك در نرم افزار به صورت متخصص تعريف شده بود
            {
                case 4: //الس متخصص و فوق
                    return 2;
                case 3: //روانپزشک
                    return 4;
                case 5: //امتحانی
                    return 3;
                case 6: //دندانپزشک
                    return 5;
                default:
                    return 1;
            }
        }
    }
    /// <summary>
    /// One TbDegree row: its base code, title, full-time flag K2, the visit group it came from
    /// (null if none) and its new DegreeCode.
    /// </summary>
    class Degree
    {
        public int BaseDegreeCode;
        public string DegreeTitle;
        public bool K2;
        public int? OldDegreeCode;
        public int NewDegreeCode;

        public Degree(int BaseDegreeCode, string DegreeTitle, bool K2, int? OldDegreeCode, int NewDegreeCode)
        {
            this.BaseDegreeCode = BaseDegreeCode;
            this.K2 = K2;
            this.OldDegreeCode = OldDegreeCode;
            this.NewDegreeCode = NewDegreeCode;
            // An empty title is replaced by one built from BaseDegreeCode and K2, which must
            // already be set at this point.
            this.DegreeTitle = (DegreeTitle == "") ? Title : DegreeTitle;
        }
        /// <summary>
        /// Returns an empty title for an unlisted base code; a K2 degree gets a suffix appended,
        /// even when the base title is empty.
        /// </summary>
        private string Title
        {
            get
            {
                string title = "";
                switch (BaseDegreeCode)
                {
                    case 1:
                        title = "عمومی";
                        break;
                    case 2:
                        title = "متخصص";
                        break;
                    case 3:
                        title = "فلوشیپ";
                        break;
                    case 4:
                        title = "فوق تخصص";
                        break;
                    case 5:
                        title = "روانپزشک";
                        break;
                    default:
                        break;
                }
                if (K2)
                {
                    title += " تمام وقت";
                }
                return title;
            }
        }
    }
}
