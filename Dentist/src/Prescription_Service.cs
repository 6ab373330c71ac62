/*
 * Keeps the services of one prescription in memory in a SortedList keyed by integer ids from
 * MaxID, so every loop visits them in ascending id order. Services come in through AddService or
 * LoadFromDataTable and can be changed or removed by id. They go out to a DataGridView with
 * running totals, to a list of INSERT statements, or to checks against the database and service
 * codes. Each member catches its own exceptions, writes them to a file with a numbered code and
 * shows that code in a message box instead of rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DordeRa;
using BralaTix;

namespace Dentist
{
    public class Prescription_Service
    {
        /// <summary>
        /// Maps an int id to a boxed Service_Struct; ids are never renumbered, so deletions leave
        /// gaps.
        /// </summary>
        private System.Collections.SortedList list;
        #region Constructors and Destructors
        public Prescription_Service()
        {
            list = new System.Collections.SortedList();
        }
        #endregion
        #region ".  Public Method"

        /// <summary>
        /// The new entry gets the next id after the current highest; SortedList.Add throws on a
        /// duplicate key, which the catch turns into error 129.
        /// </summary>
        internal void AddService(Service_Struct service)
        {
            try
            {
                list.Add(MaxID(), service);

            }
            catch (Exception exc)
            {
                Error.SaveToFile(exc, "Error 129");
                ParizMessage.ShowOkMessage("خطای شماره 129", ParizMessageIcon.Error, "Error 129");

            }
        }
        /// <summary>
        /// The SortedList indexer replaces the entry when id exists and adds a new one when it does
        /// not, so this can also grow the list.
        /// </summary>
        internal void ChangeService(int id, Service_Struct service)
        {
            try
            {
                list[id] = service;

            }
            catch (Exception exc)
            {
                Error.SaveToFile(exc, "Error 130");
                ParizMessage.ShowOkMessage("خطای شماره 130", ParizMessageIcon.Error, "Error 130");

            }
        }


        /// <summary>
        /// Copies one stored service into the caller's ref variables; mr receives service_count.
        /// </summary>
        internal void GetServiceByID(int id, ref int sid, ref string code, ref int price, ref int sick_price, ref int mr)
        {
            try
            {
                // A missing id gives null here, which throws before any ref value is written, so
                // the caller's variables keep the values they came in with.
                Service_Struct service = (Service_Struct)(list[id]);
                sid = service.sid;
                code = service.code;
                price = service.price;
                sick_price = service.sick_price;
                mr = service.service_count;

            }
            catch (Exception exc)
            {
                Error.SaveToFile(exc, "Error 131");
                ParizMessage.ShowOkMessage("خطای شماره 131", ParizMessageIcon.Error, "Error 131");

            }
        }


        /// <summary>
        /// Scans all keys for the highest one and adds 1: keys 1, 2 and 5 give 6, and an empty list
        /// gives 1.
        /// </summary>
        internal int MaxID()
        {
            try
            {
                int max = 0;
                foreach (System.Collections.DictionaryEntry entry in list)
                {
                    int i1 = (int)entry.Key;
                    if (i1 > max)
                    {
                        max = i1;
                    }
                }
                max += 1;
                return max;

            }
            catch (Exception exc)
            {
                Error.SaveToFile(exc, "Error 132");
                ParizMessage.ShowOkMessage("خطای شماره 132", ParizMessageIcon.Error, "Error 132");
                return 1;

            }
        }





        /// <summary>
        /// Sums, over all services, the number of ServiceDetail2 rows with that service's sid and
        /// gid 51.
        /// </summary>
        internal int ContainVisitCode()
        {

            try
            {
                if (list.Count == 0)
                    return 0;

                int counter = 0;
                foreach (System.Collections.DictionaryEntry entry in list)
                {

                    Service_Struct service = (Service_Struct)entry.Value;
                    string strcom = string.Format("select count(*) from ServiceDetail2 where sid={0} and gid={1}", service.sid, 51);
                    object r = null;
                    // Stops at the first failed query and returns 0, so a failure looks the same
                    // to the caller as finding no matches.
                    if (!Database.ExecuteScalar(MedicalVars.dataConnectionString, strcom, out r))
                    {
                        ParizMessage.ShowOkMessage("خطای شماره 133", ParizMessageIcon.Error, "Error 133");
                        return 0;
                    }
                    counter += Convert.ToInt32(r);
                }

                return counter;
            }
            catch (Exception exc)
            {
                Error.SaveToFile(exc, "Error 134");
                ParizMessage.ShowOkMessage("خطای شماره 134", ParizMessageIcon.Error, "Error 134");
                return 0;

            }
        }




        /// <summary>
        /// Replaces the whole list with the table's rows and returns false if any row cannot be
        /// read.
        /// </summary>
        internal bool LoadFromDataTable(DataTable dt)
        {
            try
            {

                // Clearing first makes MaxID start again at 1, so the rows get ids 1, 2, 3, and so
                // on in row order.
                list.Clear();
                foreach (DataRow dr in dt.Rows)
                {
                    Service_Struct service = new Service_Struct();
                    // The direct casts need the columns to hold exactly int or string; a DBNull or
                    // a different numeric type throws, and the rows already added stay in the
                    // list.
                    service.sid = (int)dr["sid"];
                    service.code = (string)dr["MG"];
                    service.name = (string)dr["fullname"];
                    service.price = (int)dr["MP"];
                    service.sick_price = (int)dr["MS"];

                    // A null MR counts as one service.
                    if (!dr.IsNull("MR"))
                        service.service_count = Convert.ToInt32(dr["MR"]);
                    else
                        service.service_count = 1;


                    list.Add(MaxID(), service);
                }
                return true;

            }
            catch (Exception exc)
            {
                Error.SaveToFile(exc, "Error 135");
                ParizMessage.ShowOkMessage("خطای شماره 135", ParizMessageIcon.Error, "Error 135");

                return false;
            }
        }





        /// <summary>
        /// Rebuilds the grid from the list and returns three totals through the ref arguments.
        /// </summary>
        internal void FillDataGrid(System.Windows.Forms.DataGridView dgv, ref long price, ref long sick_price, ref long insurance_price)
        {
            try
            {

                dgv.Rows.Clear();

                long total_price = 0;
                long total_sick_price = 0;
                long total_insurance_price = 0;
                foreach (System.Collections.DictionaryEntry entry in list)
                {
                    Service_Struct service = (Service_Struct)entry.Value;
                    // Columns are id, code, name, count, price, sick price and the insurer's
                    // share; a price of 1000 with a sick price of 300 shows 700.
                    dgv.Rows.Add((int)entry.Key, service.code, service.name, service.service_count, service.price, service.sick_price, service.price - service.sick_price);
                    // Each row adds its price once, whatever its service_count; the long totals
                    // keep many rows from overflowing int.
                    total_price += service.price;
                    total_sick_price += service.sick_price;
                    total_insurance_price += (service.price - service.sick_price);

                }
                // Totals are written only after every row is added, so an exception leaves the
                // caller's values unchanged.
                price = total_price;
                sick_price = total_sick_price;
                insurance_price = total_insurance_price;

            }
            catch (Exception exc)
            {
                Error.SaveToFile(exc, "Error 136");
                ParizMessage.ShowOkMessage("خطای شماره 136", ParizMessageIcon.Error, "Error 136");

            }
        }


        internal void DeleteService(int serviceid)
        {
            try
            {
                // Removing an id that is not present does nothing; the other ids keep their
                // values.
                list.Remove(serviceid);
            }
            catch (Exception exc)
            {
                Error.SaveToFile(exc, "Error 137");
                ParizMessage.ShowOkMessage("خطای شماره 137", ParizMessageIcon.Error, "Error 137");

            }
        }


        /// <summary>
        /// Empties the list, so the next MaxID call returns 1.
        /// </summary>
        internal void DeleteService()
        {
            try
            {
                list.Clear();
            }
            catch (Exception exc)
            {
                Error.SaveToFile(exc, "Error 138");
                ParizMessage.ShowOkMessage("خطای شماره 138", ParizMessageIcon.Error, "Error 138");

            }
        }


        #endregion


        internal int ListCount
        {
            get
            {
                try
                {
                    return list.Count;
                }
                catch (Exception exc)
                {
                    Error.SaveToFile(exc, "Error 139");
                    ParizMessage.ShowOkMessage("خطای شماره 139", ParizMessageIcon.Error, "Error 139");
                    return 0;

                }

            }
        }

        /// <summary>
        /// Appends one INSERT per service, in id order, all with pres_id as the PresDetail id;
        /// values are put straight into the SQL text, and the caller must run the list.
        /// </summary>
        internal void SetCommandText(ref List<string> cmdtxt, int i, int pres_id)
        {
            try
            {
                foreach (System.Collections.DictionaryEntry entry in list)
                {
                    Service_Struct service = (Service_Struct)entry.Value;
                    cmdtxt.Add(string.Format("INSERT INTO PresDetail(id,SID,MP,MS,MR) VALUES({0},{1},{2},{3},{4})",
                        pres_id, service.sid, service.price, service.sick_price, service.service_count));
                }

            }
            catch (Exception exc)
            {
                Error.SaveToFile(exc, "Error 140");
                ParizMessage.ShowOkMessage("خطای شماره 140", ParizMessageIcon.Error, "Error 140");

            }
        }
        internal bool ContainConfirmService(int insurerCode)
        {
            try
            {
                // Any insurer code other than 104 returns false without looking at the services.
                if (insurerCode != 104)
                    return false;
                foreach (System.Collections.DictionaryEntry entry in list)
                {
                    Service_Struct service = (Service_Struct)entry.Value;
                    if (service.code == "90500" || service.code == "90501")
                        return true;
                }
                return false;
            }
            catch (Exception exc)
            {
                Error.SaveToFile(exc, "Error 140");
                ParizMessage.ShowOkMessage("خطای شماره 140", ParizMessageIcon.Error, "Error 140");
                return false;
            }
        }
    }
}
