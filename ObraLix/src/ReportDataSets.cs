using System;
using System.Data;

namespace ObraLix
{
    /// <summary>Data set of the insurer lists: one row per prescription or service line.</summary>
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
                // Column order is fixed: AddReportDataTableAdvRow fills the columns by position.
                foreach (string c in new[] { "SQ", "fullname", "SN" }) Columns.Add(c, typeof(string));
                foreach (string c in new[] { "MP", "MS", "MI" }) Columns.Add(c, typeof(int));
                foreach (string c in new[] { "ND", "PF", "sname" }) Columns.Add(c, typeof(string));
                Columns.Add("NN", typeof(int));
                foreach (string c in new[] { "ServiceCode", "cardIndex", "scode" }) Columns.Add(c, typeof(string));
                Columns.Add("gid", typeof(int));
            }

            /// <summary>
            /// Both overrides are needed so that new rows of this table are ReportDataTableAdvRow
            /// instances.
            /// </summary>
            protected override Type GetRowType() => typeof(ReportDataTableAdvRow);

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ReportDataTableAdvRow(builder);

            public void AddReportDataTableAdvRow(string sq, string fullname, string SN, int MP, int MS, int MI,
                string ND, string doctor, string services, int NN, string serviceCode, string cardIndex)
            {
                // The doctor and services arguments land in PF and sname by position. Twelve
                // values fill thirteen columns, so gid stays DBNull.
                Rows.Add(sq, fullname, SN, MP, MS, MI, ND, doctor, services, NN, serviceCode, cardIndex);
            }
        }

        public class ReportDataTableAdvRow : DataRow
        {
            internal ReportDataTableAdvRow(DataRowBuilder builder) : base(builder) { }
        }
    }

    /// <summary>Visit list laid out in two columns (Tamin doctor visits, Komiteh visits).</summary>
    public class ds_khadamat_visit : DataSet
    {
        public ds_khadamat_visit()
        {
            DataSetName = "ds_khadamat_visit";
            var t = Tables.Add("Table0");
            // Each row holds two entries: columns ending in 1 are the first, those ending in 2 the
            // second.
            foreach (string c in new[] { "sq1", "fullname1", "nd1", "sn1", "sq2", "fullname2", "nd2", "sn2" }) t.Columns.Add(c, typeof(string));
        }
    }

    /// <summary>Prescription counts per doctor and insurer for the total list.</summary>
    public class ds_total_list : DataSet
    {
        public ds_total_list()
        {
            DataSetName = "ds_total_list";
            var t = Tables.Add("Table0");
            t.Columns.Add("PC", typeof(int));
            t.Columns.Add("PF", typeof(string));
            foreach (string c in new[] { "B103", "B104", "B1051", "B1052", "B1053", "B1054", "B1055", "B1056", "B1057", "B1058", "B109", "B201" })
                t.Columns.Add(c, typeof(int)).DefaultValue = 0;
        }
    }
}
