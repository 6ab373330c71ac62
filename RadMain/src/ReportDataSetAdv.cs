using System;
using System.Data;

namespace RadMain
{
    /// <summary>
    /// Data set of the insurer prescription list (one row per prescription).
    /// </summary>
    public class ReportDataSetAdv : DataSet
    {
        public ReportDataSetAdv()
        {
            DataSetName = "ReportDataSetAdv";
            Tables.Add(new ReportDataTableAdvDataTable());
        }

        public class ReportDataTableAdvDataTable : DataTable
        {
            public ReportDataTableAdvDataTable() : base("ReportDataTableAdv")
            {
                // Columns are positional: AddReportDataTableAdvRow passes values in exactly this
                // order, so adding or reordering columns must change both.
                foreach (string c in new[] { "row", "patient", "SN" })
                    Columns.Add(c, typeof(string));
                foreach (string c in new[] { "total", "patientShare", "insurerShare" })
                    Columns.Add(c, typeof(int));
                foreach (string c in new[] { "ND", "doctor", "services" })
                    Columns.Add(c, typeof(string));
                Columns.Add("NN", typeof(int));
            }

            /// <summary>
            /// Parameter order matches the columns, with NN last; total and both shares are int.
            /// </summary>
            public void AddReportDataTableAdvRow(string row, string patient, string SN, int total, int patientShare, int insurerShare,
                string ND, string doctor, string services, int NN)
            {
                Rows.Add(row, patient, SN, total, patientShare, insurerShare, ND, doctor, services, NN);
            }
        }
    }
}
