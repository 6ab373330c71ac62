using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.IO;
using ClosedXML.Excel;

namespace BralaTix
{
    public static class Export
    {
        /// <summary>
        /// Writes the rows of data into the first sheet of a copy of the template, from
        /// (startRow, startColumn) on, leaving out the columns named in excludedColumns.
        /// </summary>
        public static bool SaveToExcel(string templateFile, string destinationFile, bool deleteTemplate, DataTable data,
            ArrayList excludedColumns, int startRow, int startColumn, bool openFile)
        {
            using (XLWorkbook book = new XLWorkbook(templateFile))
            {
                IXLWorksheet sheet = book.Worksheet(1);
                for (int r = 0; r < data.Rows.Count; r++)
                {
                    int c = startColumn;
                    foreach (DataColumn col in data.Columns)
                    {
                        if (excludedColumns.Contains(col.ColumnName)) continue;
                        object v = data.Rows[r][col];
                        sheet.Cell(startRow + r, c++).Value = v == DBNull.Value ? "" : Convert.ToString(v);
                    }
                }
                book.SaveAs(destinationFile);
            }
            if (deleteTemplate)
                File.Delete(templateFile);
            if (openFile)
                Process.Start(destinationFile);
            return true;
        }
    }
}
