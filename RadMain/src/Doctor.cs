using BralaTix;
using DordeRa;
using System;
using System.Collections.Generic;
using System.Data;

namespace RadMain
{
    /// <summary>
    /// Cache of the referring doctors (code, name, mama flag) written on saved prescriptions.
    /// </summary>
    internal static class Doctor
    {
        internal static bool loaded = false;
        private static readonly SortedList<int, KeyValuePair<string, bool>> doctors = new SortedList<int, KeyValuePair<string, bool>>();

        internal static void Initialize()
        {
            try
            {
                doctors.Clear();
                DataTable dt;
                // Rows come in PID order and later rows overwrite earlier ones, so the most
                // recently saved name and flag win for a code.
                if (!Database.Query(MedicalVars.dataConnectionString, "SELECT doctorCode, doctorName, mama FROM Prescription WHERE doctorCode > 0 ORDER BY PID", out dt))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 801", ParizMessageIcon.Error, "Error 801");
                    return;
                }
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr.IsNull("doctorName"))
                        continue;
                    UpdateDoctorData(Convert.ToInt32(dr["doctorCode"]), dr["doctorName"].ToString(), !dr.IsNull("mama") && Convert.ToBoolean(dr["mama"]));
                }
                // Stays false if the query fails or an exception is thrown.
                loaded = true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 802");
            }
        }

        internal static IEnumerable<string> GetDoctorNames()
        {
            foreach (var d in doctors.Values)
                yield return d.Key;
        }

        internal static void UpdateDoctorData(int code, string name, bool mama)
        {
            // Codes of 0 or less and blank names are ignored; names are stored trimmed.
            if (code <= 0 || name.Trim() == "")
                return;
            doctors[code] = new KeyValuePair<string, bool>(name.Trim(), mama);
        }

        internal static bool GetDoctorNameByCode(int code, out string name, out bool mama)
        {
            name = ""; mama = false;
            KeyValuePair<string, bool> d;
            if (!doctors.TryGetValue(code, out d))
                return false;
            name = d.Key; mama = d.Value;
            return true;
        }

        /// <summary>
        /// Linear scan in code order: the lowest code with that trimmed name wins, and the code is
        /// returned as text.
        /// </summary>
        internal static bool GetDoctorCodeByName(string name, out string code, out bool mama)
        {
            code = ""; mama = false;
            foreach (var d in doctors)
            {
                if (d.Value.Key == name.Trim())
                {
                    code = d.Key.ToString(); mama = d.Value.Value;
                    return true;
                }
            }
            return false;
        }
    }
}
