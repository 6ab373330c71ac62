using System;
using System.Data;

namespace Dentist
{
    /// <summary>
    /// The data sets the report templates read (written from the code that fills them).
    /// </summary>
    static class ReportTables
    {
        /// <summary>
        /// Builds the columns from a comma list of "name" or "name:Type" and returns the same
        /// table, so it can go straight into Tables.Add. A bare name gives a string column, and
        /// "MP:Int64" gives a long column.
        /// </summary>
        internal static DataTable Make(DataTable table, string columns)
        {
            foreach (string column in columns.Split(','))
            {
                string[] part = column.Split(':');
                // The type part must be a type name under System, such as Int32 or Int64.
                table.Columns.Add(part[0], part.Length > 1 ? Type.GetType("System." + part[1]) : typeof(string));
            }
            return table;
        }
    }

    /// <summary>Lines of an insurance list (frmOutputResult).</summary>
    public class ReportDataSet : DataSet
    {
        public ReportDataSet()
        {
            DataSetName = "ReportDataSet";
            Tables.Add(new ReportTableDataTable());
        }

        public class ReportTableDataTable : DataTable
        {
            public ReportTableDataTable() : base("ReportTable")
            {
                // AddReportTableRow passes its values in this column order, so change both
                // together.
                ReportTables.Make(this, "RD,name,SN,services,MP:Int64,code,rowNo:Int32,MS:Int64");
            }

            public void AddReportTableRow(string RD, string name, string SN, string services, long MP, string code, int rowNo, long MS)
            {
                // Rows.Add fills the columns by position, so the argument order must match the
                // column list in the constructor.
                Rows.Add(RD, name, SN, services, MP, code, rowNo, MS);
            }
        }
    }

    /// <summary>Prescription lines of the advanced report (frmReportResult).</summary>
    public class ReportDataSetAdv : DataSet
    {
        public ReportDataSetAdv()
        {
            DataSetName = "ReportDataSetAdv";
            // The report templates read this table and its columns by these names.
            Tables.Add(ReportTables.Make(new DataTable("pres"), "SQ,fullname,SN,MP:Int32,MS:Int32,ND,RD,PF,sname"));
        }
    }

    /// <summary>Prescription counts per doctor and insurer (ReportAdv total list).</summary>
    public class ds_total_list : DataSet
    {
        public ds_total_list()
        {
            DataSetName = "ds_total_list";
            Tables.Add(ReportTables.Make(new DataTable("total_list"), "PC,PF,B103:Int32,B104:Int32,B109:Int32,B1051:Int32,B1052:Int32,B1053:Int32,B1054:Int32,B1055:Int32,B1056:Int32,B1057:Int32,B1058:Int32"));
        }
    }

    /// <summary>Two-column visit list of Salamat (frmReportResult).</summary>
    public class ds_khadamat_visit : DataSet
    {
        public ds_khadamat_visit()
        {
            DataSetName = "ds_khadamat_visit";
            Tables.Add(ReportTables.Make(new DataTable("khadamat_visit"), "sq1,fullname1,nd1,sn1,sq2,fullname2,nd2,sn2"));
        }
    }
}
