/*
 * Stores named settings as text rows in the Paramaters table through MedicalVars.DataConnection
 * and exposes the backup options as typed properties over that store. Booleans are kept as "1"/"0"
 * and the last backup time as the decimal text of DateTime.ToBinary. A database failure shows the
 * Error 393 message, so reading or writing any property can open a dialog.
 */
using BralaTix;
using System;

namespace DordeRa
{
    public class MedicalSettings
    {
        /// <summary>
        /// Deletes every row for the key before inserting one new row, so the key is left with a
        /// single row; both statements go to ExecuteNonQuery as one array.
        /// </summary>
        public static bool SetSetting(string key, string value, bool isMainParam)
        {
            var s1 = string.Format("DELETE FROM Paramaters WHERE ParamName='{0}'", EscapeText(key));
            var s2 = string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',{2})", EscapeText(key), EscapeText(value), isMainParam ? 1 : 0);
            var s = new string[2];
            s[0] = s1;
            s[1] = s2;
            var result = MedicalVars.DataConnection.ExecuteNonQuery(s);
            if (!result)
            {
                ParizMessage.ShowOkMessage("خطای شماره 393", ParizMessageIcon.Error, "Error 393");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Gives "" when the query fails, when no row matches, or when more than one row matches,
        /// so a missing key looks like an empty value.
        /// </summary>
        public static string GetSetting(string key)
        {
            var str = string.Format("SELECT ParamValue FROM Paramaters WHERE ParamName='{0}'", EscapeText(key));
            System.Data.DataTable dataTable;
            var result = MedicalVars.DataConnection.ExecuteQuery(str, out dataTable);
            if (!result)
            {
                ParizMessage.ShowOkMessage("خطای شماره 393", ParizMessageIcon.Error, "Error 393");
                return "";
            }
            if (dataTable.Rows.Count != 1)
                return "";
            return dataTable.Rows[0][0].ToString();
        }

        private static string EscapeText(string text)
        {
            return text == null ? null : text.Replace("'", "''");
        }

        #region BackupSettings

        internal static bool CreateBackupWithExit
        {
            get
            {
                return GetSetting("CreateBackupWithExit") == "1";
            }
            set
            {
                SetSetting("CreateBackupWithExit", value ? "1" : "0", true);
            }
        }

        internal static string BackupPath
        {
            get
            {
                return GetSetting("BackupPath");
            }
            set
            {
                SetSetting("BackupPath", value, true);
            }
        }

        internal static DateTime LastBackupTime
        {
            get
            {
                try
                {
                    // A missing key reads as "", which long.Parse rejects, so the fallback of ten
                    // days before now applies.
                    return DateTime.FromBinary(long.Parse(GetSetting("LastBackupTime")));
                }
                catch
                {
                    return DateTime.Now.AddDays(-10);
                }
            }
            set
            {
                SetSetting("LastBackupTime", value.ToBinary().ToString(), true);
            }
        }

        internal static bool BackupByPressF12Key
        {
            get
            {
                // This defaults to true: only a stored "0" turns it off.
                return GetSetting("BackupByPressF12Key") != "0";
            }
            set
            {
                SetSetting("BackupByPressF12Key", value ? "1" : "0", true);
            }
        }
        #endregion

    }
}
