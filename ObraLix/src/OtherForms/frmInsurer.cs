/*
 * Lists insurer rows from insurance2 in a grid and lets the user add, edit or delete them. The
 * grid is reloaded after the add or edit dialog returns OK, and after a successful delete. A
 * delete is refused if any prescription already refers to the insurer; otherwise, once the user
 * confirms, the insurer's rows in three tables are removed. Failures show a numbered error
 * message, and caught exceptions are also saved to file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BralaTix;
using DordeRa;


namespace ObraLix.OtherForms
{
    public partial class frmInsurer : Form
    {
        public frmInsurer()
        {
            InitializeComponent();
            // FillGrid must come after InitializeComponent because it binds to gridInsurer, whose
            // columns map ID, bname and flag from the query.
            FillGrid();
        }
        private void btnNew_Click(object sender, EventArgs e)
        {
            if (new frmNewInsurer().ShowDialog() == DialogResult.OK)
            {
                FillGrid();
            }
        }
        private bool FillGrid()
        {
            try
            {
                // Only rows with id 401 or above are listed, in id order.
                string query = "select id,bname,flag from insurance2 where id>=401 order by id";
                Boolean Rslt = BralaTix.Database.Query(MedicalVars.dataConnectionString, query, out DataTable dt);
                if (!Rslt)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 270", ParizMessageIcon.Error, "Error 270");
                    return false;
                }
                // On success the previous DataSource is replaced by the new table.
                gridInsurer.DataSource = dt;
                return true;
            }
            catch (Exception ex)
            {
                BralaTix.Error.SaveToFile(ex, "Error 271");
                ParizMessage.ShowOkMessage("خطای شماره 271", ParizMessageIcon.Error, "Error 271");
                return false;
            }
        }
        private void gridInsurer_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Clicks on the column header arrive with RowIndex -1 and are ignored.
                if (e.RowIndex < 0)
                {
                    return;
                }
                if (e.ColumnIndex == clDelete.Index)
                {
                    // The clicked row is read through SelectedRows[0], which relies on
                    // FullRowSelect with MultiSelect off.
                    int ID = (int)gridInsurer.SelectedRows[0].Cells[clID.Name].Value;
                    // An insurer counts as used when a prescription's PT starts with its id; for
                    // example, id 401 matches a PT of "401..." but not "4015".
                    string CheckUsedSql = string.Format("select count(*) from Prescription where LEFT(PT,3)='{0}'", ID);
                    bool Rslt = Database.ExecuteScalar(MedicalVars.dataConnectionString,CheckUsedSql, out object cnt);
                    if (!Rslt)
                    {
                        ParizMessage.ShowOkMessage("خطای شماره 270", ParizMessageIcon.Error, "Error 270");
                        return;
                    }
                    if ((int)cnt > 0)
                    {
                        ParizMessage.ShowOkMessage("با توجه به ثبت نسخه برای سازمان بیمه گر مورد نظر،امکان حذف آن وجود ندارد. از طریق آیتم ویرایش، میتوانید سازمان بیمه گر را غیرفعال نمایید.", ParizMessageIcon.Warning, "حذف سازمان بیمه گر");
                        return;
                    }
                    string insurerName = (string)gridInsurer.SelectedRows[0].Cells[clName.Name].Value;
                    if (ParizMessage.ShowYesNoMessage("سازمان بیمه گر انتخاب شده حذف گردد؟", ParizMessageIcon.Question, insurerName) == DialogResult.Yes)
                    {
                        List<string> Sql = new List<string>();
                        // All three deletes are built first and passed together in one
                        // ExecuteNonQuery call: the insurer row, then its insurance rows by
                        // insurercode, then its insuranceMethod rows by inscode.
                        Sql.Add(string.Format("delete from insurance2 where id={0}", ID));
                        Sql.Add(string.Format("delete from insurance where insurercode={0}", ID));
                        Sql.Add(string.Format("delete from insuranceMethod where inscode={0}", ID));
                        if (!MedicalVars.DataConnection.ExecuteNonQuery(Sql.ToArray()))
                        {
                            ParizMessage.ShowOkMessage("خطای شماره 253", ParizMessageIcon.Error, "Error 253");
                            return;
                        }
                        FillGrid();
                    }
                }
                // The current id, name and active flag are passed to the dialog, and the grid is
                // reloaded only when it returns OK.
                if (e.ColumnIndex == clEdit.Index)
                {
                    int ID = (int)gridInsurer.SelectedRows[0].Cells[clID.Name].Value;
                    string insurerName = (string)gridInsurer.SelectedRows[0].Cells[clName.Name].Value;
                    bool Active = (bool)gridInsurer.SelectedRows[0].Cells[clActive.Name].Value;
                    if (new frmNewInsurer(ID, insurerName, Active).ShowDialog() == DialogResult.OK)
                    {
                        FillGrid();
                    }
                }
            }
            catch (Exception ex)
            {
                BralaTix.Error.SaveToFile(ex, "Error 271");
                ParizMessage.ShowOkMessage("خطای شماره 271", ParizMessageIcon.Error, "Error 271");
            }
        }
        private void btnReturn_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
