/*
 * Handles doctor and service specialty codes, which are stored as dash-separated numbers such as
 * "2-5". Initialize fills the label list and must run before ConvertNumberToString, which indexes
 * into it. IsSpecial and GetDoctorType instead read the Doctor.DoctorSpecial column through
 * Database.ExecuteScalar and accept codes 1 to 9, which matches the nine labels.
 */
using System;
using System.Collections.Generic;
using DordeRa;
using BralaTix;

namespace Dentist
{
    class DoctorSpecial
    {
        /// <summary>
        /// Code n maps to specialList[n - 1], so the list is one-based from the caller's view. It
        /// stays null until Initialize runs.
        /// </summary>
        static private List<string> specialList;

        internal static void Initialize()
        {
            specialList = new List<string>();
            specialList.Add("متخصص ارتودنسی");
            specialList.Add("متخصص اطفال");
            specialList.Add("متخصص اندو");
            specialList.Add("متخصص پروتز");
            specialList.Add("متخصص پریو");
            specialList.Add("متخصص ترمیمی");
            specialList.Add("جراح فک و صورت");
            specialList.Add("جراح لثه");
            specialList.Add("بهداشتکار، پرستار دندانپزشکی");
        }


        /// <summary>
        /// Example: "2-x-12-5" splits into "2", "x", "12" and "5". The token "x" fails to parse and
        /// 12 exceeds Count (9), so both are skipped and the result is label 2 + " - " + label 5.
        /// An empty input or "--" gives "". A null input throws on Split.
        /// </summary>
        internal static string ConvertNumberToString(string special)
        {
            string[] arr = special.Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries);
            string strRet = "";
            foreach (string s in arr)
            {
                int spc;
                if (int.TryParse(s, out spc))
                {
                    if (spc >= 1 && specialList.Count >= spc)
                    {
                        if (strRet != "")
                            strRet += " - ";
                        strRet += specialList[spc - 1];
                    }
                }
            }

            return strRet;
        }

        /// <summary>
        /// Returns true when at least one code from 1 to 9 appears in both the service's list and
        /// the doctor's stored list. For example, service "1-3" and doctor "3-9" share 3, so the
        /// result is true. An empty service string returns before any query runs.
        /// </summary>
        internal static bool IsSpecial(string serviceSpecial, int doctorID)
        {
            if (serviceSpecial == "")
                return false;

            // doctorID is an int, so the formatted SQL can only contain digits and a sign.
            string sql = string.Format("SELECT DoctorSpecial FROM Doctor WHERE PC={0}", doctorID);
            object obj = null;
            if (!Database.ExecuteScalar(MedicalVars.dataConnectionString, sql, out obj))
            {
                ParizMessage.ShowOkMessage("خطای شماره 174", ParizMessageIcon.error, "Error 174");
                return false;
            }

            // null covers a missing doctor row, and DBNull covers a NULL column.
            if (obj == null || obj == Convert.DBNull)
                return false;

            string doctorSpecial = obj.ToString();
            if (doctorSpecial == "")
                return false;

            List<int> serviceSpecialList = new List<int>();
            string[] arr = serviceSpecial.Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string s in arr)
            {
                int spc;
                if (int.TryParse(s, out spc) && spc >= 1 && spc <= 9)
                    serviceSpecialList.Add(spc);
            }


            foreach (string s in doctorSpecial.Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries))
            {
                int spc;
                if (int.TryParse(s, out spc) && spc >= 1 && spc <= 9 && serviceSpecialList.Contains(spc))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// The first token that parses to a code from 1 to 9 decides the result: 1 to 8 gives
        /// SPECIALIST and 9 gives NURSE. Other tokens are skipped and the scan continues. For
        /// example, "12-9-3" skips 12 and returns NURSE at 9, even though 3 follows. A failed
        /// query, a missing row, an empty value or no qualifying token all give GENERAL.
        /// </summary>
        internal static DoctorType GetDoctorType(int doctorID)
        {
            string sql = string.Format("SELECT DoctorSpecial FROM Doctor WHERE PC={0}", doctorID);
            object obj = null;
            if (!Database.ExecuteScalar(MedicalVars.dataConnectionString, sql, out obj))
            {
                ParizMessage.ShowOkMessage("خطای شماره 174", ParizMessageIcon.error, "Error 174");
                return DoctorType.GENERAL;
            }

            if (obj == null || obj == Convert.DBNull)
                return DoctorType.GENERAL;

            string specialString = obj.ToString();
            if (specialString == "")
                return DoctorType.GENERAL;

            foreach (string s in specialString.Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries))
            {
                int spc;
                if (int.TryParse(s, out spc))
                {
                    if (spc >= 1 && spc <= 8)
                        return DoctorType.SPECIALIST;
                    else if (spc == 9)
                        return DoctorType.NURSE;
                }
            }
            
            return DoctorType.GENERAL;
        }
    }
}
