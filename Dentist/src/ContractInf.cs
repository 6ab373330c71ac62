/*
 * Loads the Insurance table into two static lookups keyed by row id: one holds contract codes and
 * the other holds enabled flags. LoadContracts must run before GetContarctCode, which reads only
 * the cached lists and does not touch the database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DordeRa;
using BralaTix;

namespace Dentist
{
    class ContractInf
    { 
        /// <summary>
        /// Filled only by LoadContracts. A NULL contractCode column is stored as "0", not "".
        /// </summary>
        internal static SortedList<int, string> ContractCode = new SortedList<int, string>(); 
        internal static SortedList<int, bool> ContractFlag = new SortedList<int, bool>();

        internal static bool LoadContracts()
        {
            try
            {
                string sql = "select * from Insurance";
                DataTable dt = null;
                if (!Database.Query(MedicalVars.dataConnectionString, sql, out dt))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 114", ParizMessageIcon.error, "Error 114");
                    return false;
                }

                // Both lists are cleared and refilled in the same loop, so they share one key set.
                // A duplicate id makes Add throw, which lands in the catch and returns false.
                ContractCode.Clear(); ContractFlag.Clear();
                foreach (DataRow dr in dt.Rows)
                {
                    int id = Convert.ToInt32(dr["id"]);
                    string contractCode = dr.IsNull("contractCode") ? "0" : (string)dr["contractCode"];
                    bool flag = !dr.IsNull("flag") && Convert.ToBoolean(dr["flag"]);

                    ContractCode.Add(id, contractCode);
                    ContractFlag.Add(id, flag);
                }

                return true;
            }
            catch (Exception es)
            {
                Error.SaveToFile(es, "Error 117");
                ParizMessage.ShowOkMessage("خطای شماره 117", ParizMessageIcon.error, "Error 117");
                return false;
            }
        }

        /// <summary>
        /// An id that is not cached gives "", which falls back to MedicalVars.customerID when the
        /// install is not a clinic. A row whose code was NULL holds "0", which is not "", so it
        /// gets no fallback.
        /// </summary>
        internal static string GetContarctCode(int insuranceCode)
        {
            string contractCode = "";
            if (ContractCode.ContainsKey(insuranceCode))
                contractCode = ContractCode[insuranceCode];
            if (contractCode == "" && !MedicalVars.isClinic)
                contractCode = MedicalVars.customerID;

            return contractCode;
        }
    }
}
