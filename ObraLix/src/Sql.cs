using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using BralaTix;
using DordeRa;

namespace ObraLix
{
    /// <summary>Runs the new SQL of the added forms with '?' parameters in order, through BralaTix.Database.</summary>
    internal static class Sql
    {
        static OleDbCommand Command(string text, object[] values)
        {
            var cmd = new OleDbCommand(text);
            foreach (var v in values) cmd.Parameters.AddWithValue("?", v ?? DBNull.Value);
            return cmd;
        }

        /// <summary>Runs every (text, values) pair in one transaction; on an error nothing is kept.</summary>
        internal static bool Run(params object[][] commands)
        {
            if (Database.NonQuery(MedicalVars.dataConnectionString, commands.Select(c => (object)Command((string)c[0], c.Skip(1).ToArray())).ToArray())) return true;
            ParizMessage.ShowOkMessage("خطای شماره 901", ParizMessageIcon.Error, "Error 901");
            return false;
        }

        internal static bool Exec(string text, params object[] values) => Run(new object[] { text }.Concat(values).ToArray());

        internal static bool Query(string text, out DataTable table, params object[] values)
        {
            if (Database.Query(MedicalVars.dataConnectionString, Command(text, values), out table)) return true;
            table = new DataTable();
            ParizMessage.ShowOkMessage("خطای شماره 902", ParizMessageIcon.Error, "Error 902");
            return false;
        }

        /// <summary>Persian date box as the YYMMDD text the data file keeps; "" when the date is not valid.</summary>
        internal static string YYMMDD(DateBox box) => box.IsPersianDate(out string s) ? s.Replace("/", "").Substring(2) : "";
    }
}
