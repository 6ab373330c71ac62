/*
 * Lets the user pick an Excel workbook in a file dialog and reads its Sheet1 into a DataTable
 * through OLE DB. LoadFromExcel runs the dialog and passes the chosen path to FillDataTable.
 * FillDataTable picks a Jet or ACE provider from the file extension and fills the table. Each
 * method reports an exception through ParizMessage with its own code and returns what that call
 * returns.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.IO;

namespace BralaTix
{
    public static class BrireriaImport
    {
        public static bool LoadFromExcel(out DataTable dt)
        {
            dt = null;

            try
            {
                OpenFileDialog fd = new OpenFileDialog();
                fd.Filter = "Excel Files(*.xls,*.xlsx)|*.xls;*.xlsx";
                fd.FilterIndex = 1;
                fd.Title = "انتخاب فايل اكسل";

                // Cancelling the dialog returns false with dt still null, and no message is shown.
                if (fd.ShowDialog() != DialogResult.OK) return false;

                return FillDataTable(fd.FileName, out dt);
            }
            catch (Exception ex)
            {
                return ParizMessage.ShowErrorMessage(ex, 10050);
            }

        }

        private static bool FillDataTable(string fileName, out DataTable dt)
        {
            dt = null;

            try
            {
                OleDbConnectionStringBuilder connectionStringBuilder = new OleDbConnectionStringBuilder();
                connectionStringBuilder.DataSource = fileName;

                FileInfo fi = new FileInfo(fileName);
                // The comparison is exact, so only a lowercase ".xls" takes the Jet 4.0 path;
                // every other extension, ".xlsx" included, uses ACE 12.0.
                if (fi.Extension == ".xls")
                {
                    connectionStringBuilder.Provider = "Microsoft.Jet.OLEDB.4.0";
                    connectionStringBuilder.Add("Extended Properties", "Excel 5.0");
                }
                else
                {
                    connectionStringBuilder.Provider = "Microsoft.ACE.OLEDB.12.0";
                    connectionStringBuilder.Add("Extended Properties", "Excel 12.0");
                }

                OleDbConnection conn = new OleDbConnection(connectionStringBuilder.ConnectionString);
                // Only the sheet named Sheet1 is read; a workbook without it makes Fill throw,
                // which ends in the catch with code 10051.
                OleDbCommand cmd = new OleDbCommand("SELECT * FROM [Sheet1$]", conn);

                dt = new DataTable();
                new OleDbDataAdapter(cmd).Fill(dt);

                return true;
            }
            catch (Exception ex)
            {
                return ParizMessage.ShowErrorMessage(ex, 10051);
            }

        }
    }
}
