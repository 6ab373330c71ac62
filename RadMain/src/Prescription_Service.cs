/*
 * Holds the services of one prescription being edited, in memory, in a SortedList keyed by integer
 * IDs that this class assigns itself. Services come in through AddService or LoadFromDataTable.
 * Both key each entry at one more than the current largest key, and entries can then be changed,
 * read back or removed by that key. FillDataGrid shows the services with totals, and
 * SetCommandText turns them into PresDetail INSERT statements; both walk the entries in ascending
 * key order. Every method catches its own exceptions, logs them with Error.SaveToFile, shows a
 * numbered error message and returns a fallback value instead of rethrowing.
 */
using System;
using System.Collections.Generic;
using BralaTix;
using System.Collections;
using System.Windows.Forms;
using System.Data;

namespace RadMain
{
    public class Prescription_Service
    {
        /// <summary>
        /// Keys are ints from MaxID and values are boxed Service_Struct entries. SortedList keeps
        /// the keys ascending, so every enumeration below visits services in key order.
        /// </summary>
        SortedList list;

        public Prescription_Service()
        {
            list = new SortedList();
        }

        internal void AddService(Service_Struct Service)
        {
            try
            {
                // The new key is MaxID(). With keys 1, 2 and 5 present the service gets 6, and on
                // an empty list it gets 1.
                list.Add(MaxID(), Service);
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 101");
                ParizMessage.ShowOkMessage("خطای شماره 101", ParizMessageIcon.ERROR, "Error 101");
            }
        }

        internal void ChangeService(int id, Service_Struct Service)
        {
            try
            {
                // The SortedList indexer setter replaces the value at an existing key and adds a
                // new entry when the key is absent.
                list[id] = Service;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 102");
                ParizMessage.ShowOkMessage("خطای شماره 102", ParizMessageIcon.ERROR, "Error 102");
            }
        }

        internal void GetServiceByID(int id, ref int sid, ref string code, ref int price, ref int sick_price,
            ref int insuranceShare, ref int mr, ref int organID, ref int organCount, ref string testResult)
        {
            try
            {
                // A missing id makes list[id] return null, and the cast or the first field read
                // then throws. The ref arguments therefore keep the values the caller passed in.
                // The name field is never copied out.
                Service_Struct Service = (Service_Struct)list[id];
                sid = Service.sid;
                code = Service.code;
                price = Service.price;
                sick_price = Service.sick_price;
                insuranceShare = Service.insuranceShare;
                mr = Service.mr;
                organCount = Service.organCount;
                organID = Service.organID;
                testResult = Service.testResult;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 103");
                ParizMessage.ShowOkMessage("خطای شماره 103", ParizMessageIcon.ERROR, "Error 103");
            }
        }

        internal int MaxID()
        {
            try
            {
                // Every key is scanned, and starting from 0 makes an empty list yield 1. A removed
                // key is reused only when it was the largest.
                int mx = 0;
                foreach (DictionaryEntry de in list)
                {
                    int key = (int)de.Key;
                    if (key > mx)
                        mx = key;
                }
                mx++;

                return mx;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 104");
                ParizMessage.ShowOkMessage("خطای شماره 104", ParizMessageIcon.ERROR, "Error 104");

                // Reached when a key cannot be cast to int; 1 is returned so the caller still gets
                // a key.
                return 1;
            }
        }

        internal bool LoadFromDataTable(DataTable dt)
        {
            try
            {
                // Clearing first makes the keys run from 1 to the row count in row order, because
                // each MaxID call returns the current count plus one. If a row fails, the rows
                // before it stay loaded and false is returned.
                list.Clear();
                Service_Struct str;
                foreach (DataRow r in dt.Rows)
                {
                    str = new Service_Struct();
                    // sid, MG, fullname, MP, MS, MI and MR are cast directly, so a DBNull in any
                    // of them throws. Only the three columns below fall back, to 0 or the empty
                    // string.
                    str.sid = (int)r["sid"];
                    str.code = (string)r["MG"];
                    str.name = (string)r["fullname"];
                    str.price = (int)r["MP"];
                    str.sick_price = (int)r["MS"];
                    str.insuranceShare = (int)r["MI"];
                    str.mr = (int)r["MR"];
                    str.organID = r.IsNull("OrganID") ? 0 : (int)r["OrganID"];
                    str.organCount = r.IsNull("OrganCount") ? 0 : (int)r["OrganCount"];
                    str.testResult = r.IsNull("TestResult") ? "" : (string)r["TestResult"];
                    list.Add(MaxID(), str);
                }
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 107");
                ParizMessage.ShowOkMessage("خطای شماره 107", ParizMessageIcon.ERROR, "Error 107");
                return false;
            }
        }

        internal void FillDataGrid(DataGridView dgv, ref long price, ref long sick_price, ref long insurance_price)
        {
            try
            {
                dgv.Rows.Clear();
                // Sums are kept in long and written to the ref arguments only after the loop, so a
                // failure leaves the caller's totals unchanged.
                long pr = 0;
                long sp = 0;
                long ip = 0;
                foreach (DictionaryEntry de in list)
                {
                    Service_Struct ser = (Service_Struct)de.Value;
                    // Each grid row receives the key, code, name, mr, price, sick_price and
                    // insuranceShare, in that order.
                    dgv.Rows.Add((int)de.Key, ser.code, ser.name, ser.mr, ser.price, ser.sick_price, ser.insuranceShare);

                    pr += ser.price;
                    sp += ser.sick_price;
                    ip += ser.insuranceShare;
                }
                price = pr;
                sick_price = sp;
                insurance_price = ip;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 108");
                ParizMessage.ShowOkMessage("خطای شماره 108", ParizMessageIcon.ERROR, "Error 108");
            }
        }

        internal void DeleteService(int serviceid)
        {
            try
            {
                // SortedList.Remove does nothing when the key is absent, so deleting an unknown ID
                // raises no error.
                list.Remove(serviceid);
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 109");
                ParizMessage.ShowOkMessage("خطای شماره 109", ParizMessageIcon.ERROR, "Error 109");
            }
        }

        internal void DeleteService()
        {
            try
            {
                // After clearing, the next added service starts again at key 1.
                list.Clear();
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 110");
                ParizMessage.ShowOkMessage("خطای شماره 110", ParizMessageIcon.ERROR, "Error 110");
            }
        }

        internal int ListCount()
        {
            try
            {
                return list.Count;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 111");
                ParizMessage.ShowOkMessage("خطای شماره 111", ParizMessageIcon.ERROR, "Error 111");
                return 0;
            }
        }

        internal void SetCommandText(ref string[] cmdtxt, int i, int pres_id)
        {
            try
            {
                // Statements go into consecutive slots starting at i, one per service in key
                // order, so cmdtxt needs room for i plus ListCount() entries. Running past the end
                // throws, is reported as error 112, and leaves the earlier slots filled.
                int index = i;
                foreach (DictionaryEntry de in list)
                {
                    Service_Struct ser = (Service_Struct)de.Value;
                    // Numbers are formatted straight into the SQL text. An empty testResult
                    // becomes the literal null, and any other value is wrapped in single quotes
                    // with embedded quotes doubled, so ab'c becomes 'ab''c'. A null testResult is
                    // not equal to "" and so becomes ''.
                    cmdtxt[index++] = string.Format("INSERT INTO PresDetail(pid,SID,MP,MS,MR,MI,OrganID,OrganCount,TestResult) VALUES({0},{1},{2},{3},{4},{5},{6},{7},{8})",
                        pres_id, ser.sid, ser.price, ser.sick_price, ser.mr, ser.insuranceShare, ser.organID, ser.organCount, ser.testResult == "" ? "null" : String.Format("'{0}'", (ser.testResult ?? "").Replace("'", "''")));
                }
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 112");
                ParizMessage.ShowOkMessage("خطای شماره 112", ParizMessageIcon.ERROR, "Error 112");
            }
        }

        internal bool Contains(string serviceCode)
        {
            try
            {
                // A linear scan with ordinal string equality on the code, returning at the first
                // match.
                foreach (DictionaryEntry de in list)
                    if (((Service_Struct)de.Value).code == serviceCode)
                        return true;
                return false;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 112");
                ParizMessage.ShowOkMessage("خطای شماره 112", ParizMessageIcon.ERROR, "Error 112");
                return false;
            }
        }
    }
}
