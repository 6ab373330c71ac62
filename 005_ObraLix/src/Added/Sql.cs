using System;
using System.Data;
using System.Data.OleDb;
using BralaTix;
using DordeRa;

namespace ObraLix
{
    /// <summary>Runs the new SQL of the added forms with '?' parameters in order, on the data file.</summary>
    internal static class Sql
    {
        /// <summary>Runs every (text, values) pair in one transaction; on an error nothing is kept.</summary>
        internal static bool Run(params object[][] commands)
        {
            using (var con = new OleDbConnection(MedicalVars.dataConnectionString))
            {
                con.Open();
                var tr = con.BeginTransaction();
                try
                {
                    foreach (var c in commands)
                    {
                        var cmd = new OleDbCommand((string)c[0], con, tr);
                        for (int i = 1; i < c.Length; i++) cmd.Parameters.AddWithValue("?", c[i] ?? DBNull.Value);
                        cmd.ExecuteNonQuery();
                    }
                    tr.Commit();
                    return true;
                }
                catch (Exception ex)
                {
                    tr.Rollback();
                    Error.SaveToFile(ex, "Error 901");
                    ParizMessage.ShowOkMessage("خطای شماره 901", ParizMessageIcon.Error, "Error 901");
                    return false;
                }
            }
        }

        internal static bool Exec(string text, params object[] values)
        {
            var c = new object[values.Length + 1];
            c[0] = text; values.CopyTo(c, 1);
            return Run(c);
        }

        internal static bool Query(string text, out DataTable table, params object[] values)
        {
            table = new DataTable();
            try
            {
                using (var con = new OleDbConnection(MedicalVars.dataConnectionString))
                {
                    con.Open();
                    var cmd = new OleDbCommand(text, con);
                    foreach (var v in values) cmd.Parameters.AddWithValue("?", v ?? DBNull.Value);
                    new OleDbDataAdapter(cmd).Fill(table);
                    return true;
                }
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 902");
                ParizMessage.ShowOkMessage("خطای شماره 902", ParizMessageIcon.Error, "Error 902");
                return false;
            }
        }

        /// <summary>Persian date box as the YYMMDD text the data file keeps; "" when the date is not valid.</summary>
        internal static string YYMMDD(DateBox box) => box.IsPersianDate(out string s) ? s.Replace("/", "").Substring(2) : "";
    }
}
