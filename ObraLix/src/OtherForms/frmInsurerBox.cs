/*
 * Lists insurance funds together with their parent insurance records, and lets the user add, edit
 * or delete one, reloading the grid after each change. FillGrid queries the rows whose
 * InsuranceMethod.inscode is at least 401 and binds the result table to the grid, whose columns
 * pick their fields by DataPropertyName. A click in the delete or edit image column reads the
 * hidden SubInsCode and other cells of the selected row. A delete is refused while any
 * Prescription row has PT equal to that code. Otherwise the Insurance and InsuranceMethod rows are
 * removed in one ExecuteNonQuery call. New and edit both open frmNewInsurerBox and refresh only
 * when it returns OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace ObraLix.OtherForms
{
    public partial class frmInsurerBox : Form
    {
        public frmInsurerBox()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the grid exists; the bool result is ignored here
            // because FillGrid has already shown its own message.
            FillGrid();
        }

        /// <summary>
        /// Returns true once the table is bound; on a failed query or an exception it shows an
        /// error and leaves the previous DataSource unchanged.
        /// </summary>
        private bool FillGrid()
        {
            try
            {
                const string select = @"SELECT InsuranceMethod.SubInsCode,InsuranceMethod.InsCode, InsuranceMethod.InsName, InsuranceMethod.SubInsName, Insurance.flag
                    FROM Insurance INNER JOIN InsuranceMethod ON Insurance.ID = InsuranceMethod.SubInsCode where InsuranceMethod.inscode>=401 order by InsuranceMethod.SubInsCode";

                DataTable dataTable;
                // Success comes back as the return value and the rows through the out parameter.
                bool res = BralaTix.Database.Query(DordeRa.MedicalVars.dataConnectionString, select, out dataTable);
                if (!res)
                {
                    BralaTix.ParizMessage.ShowOkMessage("خطای شماره 270", BralaTix.ParizMessageIcon.Info, "Error 270");
                    return false;
                }

                // Replaces the whole data source; the designer columns bind by DataPropertyName,
                // so clActive shows the flag field.
                gridInsurer.DataSource = dataTable;
                return true;
            }
            catch (Exception ex)
            {
                BralaTix.Error.SaveToFile(ex, "Error 271");
                BralaTix.ParizMessage.ShowOkMessage("خطای شماره 271", BralaTix.ParizMessageIcon.Info, "Error 271");
                return false;
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            if (new frmNewInsurerBox().ShowDialog() == DialogResult.OK)
            {
                FillGrid();
            }
        }

        private void btnReturn_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void gridInsurer_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header cells report RowIndex -1, so header clicks do nothing.
                if (e.RowIndex < 0)
                    return;

                if (e.ColumnIndex == clDelete.Index)
                {
                    // Reads from SelectedRows[0] rather than e.RowIndex, relying on full-row
                    // selection with MultiSelect off to make the clicked row the only selected
                    // one.
                    int id = (int)gridInsurer.SelectedRows[0].Cells[clSubInsCode.Name].Value;

                    string sPre = $@"select count(*) from Prescription where PT={id}";
                    object objPre;
                    bool resPre = BralaTix.Database.ExecuteScalar(DordeRa.MedicalVars.dataConnectionString, sPre, out objPre);
                    if (!resPre)
                    {
                        BralaTix.ParizMessage.ShowOkMessage("خطای شماره 270", BralaTix.ParizMessageIcon.Info, "Error 270");
                        return;
                    }

                    // Any count above zero means prescriptions refer to this fund, so the user is
                    // pointed to editing it as inactive instead.
                    if ((int)objPre > 0)
                    {
                        BralaTix.ParizMessage.ShowOkMessage("با توجه به ثبت نسخه برای صندوق بیمه مورد نظر،امکان حذف آن وجود ندارد. از طریق آیتم ویرایش، میتوانید صندوق بیمه را غیرفعال نمایید.", BralaTix.ParizMessageIcon.Warning, "حذف سازمان بیمه گر");
                        return;
                    }

                    string name = (string)gridInsurer.SelectedRows[0].Cells[clSubInsName.Name].Value;
                    if (BralaTix.ParizMessage.ShowYesNoMessage("صندوق بیمه انتخاب شده حذف گردد؟", BralaTix.ParizMessageIcon.Question, name) == DialogResult.Yes)
                    {
                        List<string> lstQ = new List<string>();
                        // The same id is both Insurance.ID and InsuranceMethod.SubInsCode, the two
                        // keys that FillGrid's join matches.
                        lstQ.Add($"delete from insurance where ID={id}");
                        lstQ.Add($"delete from insuranceMethod where subinscode={id}");

                        if (!DordeRa.MedicalVars.DataConnection.ExecuteNonQuery(lstQ.ToArray()))
                        {
                            BralaTix.ParizMessage.ShowOkMessage($"خطای شماره 253", BralaTix.ParizMessageIcon.Info, "Error 253");
                            return;
                        }

                        FillGrid();
                    }
                }

                if (e.ColumnIndex == clEdit.Index)
                {
                    int id = (int)gridInsurer.SelectedRows[0].Cells[clSubInsCode.Name].Value;
                    string name = (string)gridInsurer.SelectedRows[0].Cells[clSubInsName.Name].Value;
                    // A DBNull in flag would make this cast throw, which leads to error 271 in the
                    // catch block.
                    bool has = (bool)gridInsurer.SelectedRows[0].Cells[clActive.Name].Value;
                    int insCode = (int)gridInsurer.SelectedRows[0].Cells[clInsCode.Name].Value;
                    if (new frmNewInsurerBox(id, insCode, name, has).ShowDialog() == DialogResult.OK)
                    {
                        FillGrid();
                    }
                }
            }
            catch (Exception ex)
            {
                BralaTix.Error.SaveToFile(ex, "Error 271");
                BralaTix.ParizMessage.ShowOkMessage("خطای شماره 271", BralaTix.ParizMessageIcon.Info, "Error 271");
            }
        }
    }
}
