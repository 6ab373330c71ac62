/*
 * Holds one prescription's service lines in memory in a SortedList keyed by int ids that MaxID
 * hands out, so a freshly loaded or built list uses keys 1, 2, 3 in insertion order.
 * LoadFromDataTable fills it from database rows, AddService, ChangeService and DeleteService edit
 * it, FillDataGrid shows it with totals, and SetCommandText turns it into INSERT statements for
 * PresDetail. VisitCount and UpdateOptometryService read ServiceDetail2 through
 * DordeRa.MedicalVars.DataConnection to check or reprice entries. Every member catches its own
 * exceptions, logs them with Error.SaveToFile under a numbered code, shows a message and falls
 * back to a neutral result such as 0, false or no change.
 */
using BralaTix;
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace ObraLix
{
    public class Prescription_Service
    {
        /// <summary>
        /// Entries stay in ascending key order, which is the order FillDataGrid shows them and
        /// SetCommandText writes them.
        /// </summary>
        SortedList list;
        public Prescription_Service()
        {
            list = new SortedList();
        }

        internal void AddService(Service_Struct service)
        {
            try
            {
                // The key is one more than the current largest key, so a deleted key below the
                // largest is not reused: keys {1, 2, 4} give 5. If MaxID itself fails it returns
                // 1, and Add then throws if key 1 is taken, which lands in the catch.
                list.Add(MaxID(), service);
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 501");
                ParizMessage.ShowOkMessage("خطای شماره 501", ParizMessageIcon.Exclamation, "Error 501");
            }
        }

        internal void ChangeService(int id, Service_Struct service)
        {
            try
            {
                // The SortedList indexer setter adds a new entry when id is absent, so this call
                // both replaces and inserts.
                list[id] = service;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 502");
                ParizMessage.ShowOkMessage("خطای شماره 502", ParizMessageIcon.Exclamation, "Error 502");
            }
        }

        internal void GetServiceByID(int id, ref int sid, ref string code, ref int price, ref int sick_price, ref int insuranceShare, ref int mr, ref int calcPercent)
        {
            try
            {
                // A missing id yields null from the indexer, and the cast or the first field read
                // throws before any ref argument is assigned, so the caller's variables keep their
                // incoming values.
                Service_Struct struct1 = (Service_Struct)list[id];
                sid = struct1.sid;
                code = struct1.code;
                price = struct1.price;
                sick_price = struct1.sick_price;
                insuranceShare = struct1.insuranceShare;
                mr = struct1.mr;
                calcPercent = struct1.calcPercent;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 503");
                ParizMessage.ShowOkMessage("خطای شماره 503", ParizMessageIcon.Exclamation, "Error 503");
            }
        }

        /// <summary>
        /// Scans every key rather than reading the last one; an empty list gives 0 + 1 = 1.
        /// </summary>
        internal int MaxID()
        {
            try
            {
                int num = 0;
                foreach (DictionaryEntry entry in list)
                {
                    int key = (int)entry.Key;
                    if (key > num)
                    {
                        num = key;
                    }
                }
                num++;
                return num;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 504");
                ParizMessage.ShowOkMessage("خطای شماره 504", ParizMessageIcon.Exclamation, "Error 504");
                return 1;
            }
        }

        internal int VisitCount
        {
            get
            {
                try
                {
                    // An empty list returns 0 before any query, so the where clause below always
                    // has at least one sid term.
                    if (list.Count == 0)
                    {
                        return 0;
                    }
                    string str = "";
                    foreach (DictionaryEntry entry in list)
                    {
                        Service_Struct struct1 = (Service_Struct)entry.Value;
                        if (str == "")
                        {
                            // Builds one OR chain over every sid in the list: sids 5 and 7 give "
                            // (sid=5  or sid=7 ) and gid=14".
                            str = str + string.Format(" (sid={0} ", struct1.sid);
                        }
                        else
                        {
                            str = str + string.Format(" or sid={0} ", struct1.sid);
                        }
                    }
                    str = str + ") and gid=" + 14;
                    string cmd = "select sid from ServiceDetail2 where " + str;
                    DataTable dt;
                    if (!DordeRa.MedicalVars.DataConnection.ExecuteQuery(cmd, out dt))
                    {
                        ParizMessage.ShowOkMessage("خطای شماره 505", ParizMessageIcon.Exclamation, "Error 505");
                        return 0;
                    }
                    int num = 0;
                    // Counts list entries, not distinct sids: with sids 5, 7, 5 and only sid 5
                    // returned by the query, the result is 2.
                    foreach (DictionaryEntry entry2 in list)
                    {
                        Service_Struct struct2 = (Service_Struct)entry2.Value;
                        if (dt.Select(string.Format("sid={0}", struct2.sid)).Length != 0)
                        {
                            num++;
                        }
                    }
                    return num;
                }
                catch (Exception ex)
                {
                    Error.SaveToFile(ex, "Error 506");
                    ParizMessage.ShowOkMessage("خطای شماره 506", ParizMessageIcon.Exclamation, "Error 506");
                    return 0;
                }
            }
        }

        internal bool LoadFromDataTable(DataTable dt)
        {
            try
            {
                // Clearing first gives the loaded rows keys 1..n in row order; on an exception the
                // rows added so far stay in the list and the method returns false.
                list.Clear();
                bool flag = false;
                foreach (DataRow row in dt.Rows)
                {
                    // The direct casts need sid, MP, MS and MR to arrive as boxed int and MG and
                    // fullname as string; any other type or a DBNull throws and ends the load.
                    Service_Struct struct1 = new Service_Struct
                    {
                        sid = (int)row["sid"],
                        code = (string)row["MG"],
                        name = (string)row["fullname"],
                        price = (int)row["MP"],
                        sick_price = (int)row["MS"]
                    };
                    // A null MI is computed in memory as MP minus MS, and the stored rows are
                    // patched once through UpdateNullMI; flag stays false if that update fails, so
                    // it is tried again on the next null row.
                    if (row.IsNull("MI"))
                    {
                        if (!flag)
                        {
                            flag = UpdateNullMI();
                        }
                        struct1.insuranceShare = (int)row["MP"] - (int)row["MS"];
                    }
                    else
                    {
                        struct1.insuranceShare = (int)row["MI"];
                    }
                    struct1.mr = (int)row["MR"];
                    // A null CalcPercent becomes 100, the same value SetCommandText writes for a
                    // zero percent.
                    struct1.calcPercent = row.IsNull("CalcPercent") ? 100 : Convert.ToInt32(row["CalcPercent"]);
                    list.Add(MaxID(), struct1);
                }
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 507");
                ParizMessage.ShowOkMessage("خطای شماره 507", ParizMessageIcon.Exclamation, "Error 507");
                return false;
            }
        }

        /// <summary>
        /// Rewrites every PresDetail row whose MI is null, across the whole table, with the same MP
        /// minus MS rule that LoadFromDataTable applies in memory.
        /// </summary>
        private bool UpdateNullMI()
        {
            try
            {
                string cmd = "UPDATE PresDetail SET MI = MP-MS WHERE MI IS NULL";
                if (!DordeRa.MedicalVars.DataConnection.ExecuteNonQuery(cmd))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 127", ParizMessageIcon.Exclamation, "Error 127");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 128");
                ParizMessage.ShowOkMessage("خطای شماره 128", ParizMessageIcon.Exclamation, "Error 128");
                return false;
            }
        }

        internal bool AddOptometryService()
        {
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 507");
                ParizMessage.ShowOkMessage("خطای شماره 507", ParizMessageIcon.Exclamation, "Error 507");
                return false;
            }
        }

        /// <summary>
        /// Returns true only when the entry under list key 1 had its price changed; key 1 is a list
        /// key and is matched against the ServiceDetail2 row with sid 1.
        /// </summary>
        internal bool UpdateOptometryService(bool isJanbaz)
        {
            try
            {
                if (list.Count > 0)
                {
                    DataRow row;
                    string cmd = "select scode,sname,sprice,franshizM,JanbazTotalCost from servicedetail2 where sid=1";
                    bool flag = DordeRa.MedicalVars.DataConnection.ExecuteQuery(cmd, out row);
                    if (!flag)
                    {
                        ParizMessage.ShowOkMessage("خطای شماره 176", ParizMessageIcon.Exclamation, "Error 176");
                        return false;
                    }
                    // A null, zero or negative JanbazTotalCost becomes 0, which the next test
                    // treats as having no separate price.
                    int janbazPrice = (!row.IsNull("JanbazTotalCost") && (Convert.ToInt32(row["JanbazTotalCost"]) > 0)) ? Convert.ToInt32(row["JanbazTotalCost"]) : 0;
                    int normalPrice = Convert.ToInt32(row["sprice"]);
                    // Example: sprice 500000, JanbazTotalCost 700000, isJanbaz false and a current
                    // price of 700000 give price 500000, sick_price franshizM and insuranceShare
                    // 500000 minus franshizM.
                    if ((janbazPrice > 0) && (janbazPrice != normalPrice))
                    {
                        // If key 1 is absent the cast or field read throws and the catch returns
                        // false.
                        Service_Struct struct1 = (Service_Struct)list[1];
                        int currentPrice = struct1.price;
                        int price = isJanbaz ? janbazPrice : normalPrice;
                        if (currentPrice != price)
                        {
                            struct1.price = price;
                            struct1.sick_price = isJanbaz ? 0 : Convert.ToInt32(row["franshizM"]);
                            struct1.insuranceShare = struct1.price - struct1.sick_price;
                            // Writing the entry back through the indexer is what puts the new
                            // values into the list.
                            list[1] = struct1;
                            return true;
                        }
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 507");
                ParizMessage.ShowOkMessage("خطای شماره 507", ParizMessageIcon.Exclamation, "Error 507");
                return false;
            }
        }

        /// <summary>
        /// The three totals are plain sums of price, sick_price and insuranceShare, not multiplied
        /// by mr, and reach the ref arguments only after the loop finishes, so on an exception the
        /// grid may be partly filled while the totals keep their old values.
        /// </summary>
        internal void FillDataGrid(DataGridView dgv, ref long price, ref long sick_price, ref long insurance_price)
        {
            try
            {
                dgv.Rows.Clear();
                long num = 0L;
                long num2 = 0L;
                long num3 = 0L;
                foreach (DictionaryEntry entry in list)
                {
                    Service_Struct struct1 = (Service_Struct)entry.Value;
                    // Values follow the grid's column order: key, code, name, mr, price,
                    // sick_price, insuranceShare; the key shown is the id that ChangeService,
                    // GetServiceByID and DeleteService take.
                    dgv.Rows.Add(new object[] { (int)entry.Key, struct1.code, struct1.name, struct1.mr, struct1.price, struct1.sick_price, struct1.insuranceShare });
                    num += struct1.price;
                    num2 += struct1.sick_price;
                    num3 += struct1.insuranceShare;
                }
                price = num;
                sick_price = num2;
                insurance_price = num3;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 508");
                ParizMessage.ShowOkMessage("خطای شماره 508", ParizMessageIcon.Exclamation, "Error 508");
            }
        }

        /// <summary>
        /// True as soon as any entry has code 1011 or 1021; an empty list gives false.
        /// </summary>
        internal bool ContainReferVisit
        {
            get
            {
                try
                {
                    foreach (DictionaryEntry entry in list)
                    {
                        Service_Struct struct1 = (Service_Struct)entry.Value;
                        if ((struct1.code == "1011") || (struct1.code == "1021"))
                        {
                            return true;
                        }
                    }
                    return false;
                }
                catch (Exception ex)
                {
                    Error.SaveToFile(ex, "Error 508");
                    ParizMessage.ShowOkMessage("خطای شماره 508", ParizMessageIcon.Exclamation, "Error 508");
                    return false;
                }
            }
        }

        internal void DeleteService(int serviceid)
        {
            try
            {
                // SortedList.Remove on an absent key leaves the list unchanged rather than
                // throwing.
                list.Remove(serviceid);
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 509");
                ParizMessage.ShowOkMessage("خطای شماره 509", ParizMessageIcon.Exclamation, "Error 509");
            }
        }

        internal void DeleteService()
        {
            try
            {
                list.Clear();
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 510");
                ParizMessage.ShowOkMessage("خطای شماره 510", ParizMessageIcon.Exclamation, "Error 510");
            }
        }

        internal int ListCount
        {
            get
            {
                try
                {
                    return list.Count;
                }
                catch (Exception ex)
                {
                    Error.SaveToFile(ex, "Error 511");
                    ParizMessage.ShowOkMessage("خطای شماره 511", ParizMessageIcon.Exclamation, "Error 511");
                    return 0;
                }
            }
        }

        /// <summary>
        /// Writes one INSERT per entry into cmdtxt starting at slot i, in key order; i is passed by
        /// value, so the caller advances its own index by ListCount, and the array needs at least i
        /// plus ListCount slots, or the overflow is caught after the earlier slots were written.
        /// </summary>
        internal void SetCommandText(ref string[] cmdtxt, int i, int pres_id)
        {
            try
            {
                foreach (DictionaryEntry entry in list)
                {
                    Service_Struct struct1 = (Service_Struct)entry.Value;
                    // A zero calcPercent is written out as 100 in the statement.
                    if (struct1.calcPercent == 0) struct1.calcPercent = 100;
                    cmdtxt[i++] = string.Format("INSERT INTO PresDetail(pid,SID,MP,MS,MR,MI,CalcPercent) VALUES({0},{1},{2},{3},{4},{5},{6})", new object[] { pres_id, struct1.sid, struct1.price, struct1.sick_price, struct1.mr, struct1.insuranceShare, struct1.calcPercent });
                }
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 512");
                ParizMessage.ShowOkMessage("خطای شماره 512", ParizMessageIcon.Exclamation, "Error 512");
            }
        }

        /// <summary>
        /// True as soon as any entry's code is one of the ten codes listed; an empty list gives
        /// false.
        /// </summary>
        internal bool ContaniRavan
        {
            get
            {
                try
                {
                    foreach (DictionaryEntry entry in list)
                    {
                        Service_Struct struct1 = (Service_Struct)entry.Value;
                        if ((struct1.code == "900050") || (struct1.code == "900051") || (struct1.code == "901650") || (struct1.code == "901655") || (struct1.code == "900140") || (struct1.code == "900145") || (struct1.code == "900150") || (struct1.code == "900153") || (struct1.code == "900155") || (struct1.code == "900160"))
                        {
                            return true;
                        }
                    }
                    return false;
                }
                catch (Exception ex)
                {
                    Error.SaveToFile(ex, "Error 508");
                    ParizMessage.ShowOkMessage("خطای شماره 508", ParizMessageIcon.Exclamation, "Error 508");
                    return false;
                }
            }
        }
    }
}
