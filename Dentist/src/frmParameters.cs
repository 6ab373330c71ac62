/*
 * Settings form that loads stored system parameters into checkboxes, a sort-priority list and a
 * default-visit combo, lets the user edit them, and writes them back on save. The constructor
 * binds the visit combo before loading parameters, because loading assigns the combo's
 * SelectedValue. Saving builds a batch of SQL statements that deletes every non-main parameter
 * row, reinserts one row per setting, and updates servicedetail2 rows. On success it reloads
 * Parameters and closes the form. The sort list is reordered by drag and drop, and its checked
 * items, in displayed order, become a comma-separated key string.
 */
using System;
using System.Windows.Forms;
using BralaTix;
using DordeRa;
using System.Collections.Generic;
using System.Data;
using Dentist.OutputForms;
using System.Drawing;

namespace Dentist
{
    public partial class frmParameters : Form
    {


        public frmParameters()
        {

            InitializeComponent();

            Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            BackColor = MedicalVars.formBackColor;
            CancelButton = btnCancel;
            // Without AllowDrop the list box never raises DragOver or DragDrop, so reordering by
            // mouse would not work.
            checkedListBoxSort.AllowDrop = true;
            // Must run before LoadSystemParameters: the salamatDefaultVisit setter assigns
            // SelectedValue, which can only match a code once the data source is bound.
            LoadSalamatVisits();
            LoadSystemParameters();

        }



        /// <summary>
        /// Copies each stored value into its control. If an exception occurs, it is logged and
        /// shown as error 578, and controls after the failing line keep their designer defaults.
        /// </summary>
        private void LoadSystemParameters()
        {
            try
            {
                chkNJanbazFirstInOutput.Checked = Parameters.JanbazFirstInOutput;


                // The cover method is an enum, so the checkbox is checked only for
                // VisitAndServiceToOnlyService, and any other value leaves it unchecked.
                chkSalamtCoverCalculateMethod.Checked = Parameters.SalamtCoverCalcMethod == CoverCalculateMethod.VisitAndServiceToOnlyService;

                chkSalamatVisits.Checked = Parameters.SalamatVisits;

                chkSalamatVisitFirstInOutput.Checked = Parameters.SalamatVisitFirstInOutput;

                chkShowBirthDateInDataEntryForm.Checked = Parameters.ShowBirthDateInDataEntryForm;
                chkShowMessageOnEmptyPatientName.Checked = Parameters.ShowMessageOnEmptyPatientName;
                chkAdvReportServiceByForm09FM0300.Checked = Parameters.AdvReportServiceByForm09FM0300;



                chkNirooCoverCalculateMethod.Checked = Parameters.NirooCoverCalcMethod == CoverCalculateMethod.VisitAndServiceToOnlyService;
                chkNirooConfirmPresInSeparateList.Checked = Parameters.NirooConfirmPresInSeparateList;
                chkNirooRowNumberAlwaysStartFrom1.Checked = Parameters.NirooRowNumberAlwaysStartFrom1;
                chkNirooPresDateForExpDate.Checked = Parameters.NirooPresDateForExpDate;

                chkTaminRoundAfterCalcQuantity.Checked = Parameters.TaminRoundAfterCalcQuantity;

                // RefreshSortModeList reads OutputSort.lstOuputSort, so OutputSort is initialized
                // first.
                OutputSort.Initialize();
                RefreshSortModeList();

                // An empty string clears the default-visit checkbox; any other value checks it and
                // selects that code in the combo.
                salamatDefaultVisit = Parameters.SalamatDefaultVisit;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 578");
                ParizMessage.ShowOkMessage("خطای شماره 578", ParizMessageIcon.Error, "Error 578");
            }


        }

        /// <summary>
        /// Inserts a placeholder row with code "0" at index 0 by column position, so the table's
        /// first two columns are filled as code and description.
        /// chkSalamatDefaultVisit_CheckedChanged falls back to this row when the box is unchecked.
        /// </summary>
        private void LoadSalamatVisits()
        {
            try
            {
                DataTable dt = Visits.SalamatVisits;


                DataRow dr = dt.NewRow();
                dr[0] = "0";
                dr[1] = "انتخاب کنید...";
                dt.Rows.InsertAt(dr, 0);

                cmbSalamatDefaultVisit.DataSource = dt;
                cmbSalamatDefaultVisit.ValueMember = "Code";
                cmbSalamatDefaultVisit.DisplayMember = "Description";
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 578");
                ParizMessage.ShowOkMessage("خطای شماره 578", ParizMessageIcon.Error, "Error 578");
            }


        }



        /// <summary>
        /// Booleans are stored as 0 or 1 through Convert.ToInt32, so a checked box is written as
        /// '1' and an unchecked one as '0'.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                const string insertParameter = "Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',0)";

                List<string> sql = new List<string>();

                // Deleting first keeps the inserts below from duplicating rows, and rows with
                // IsMainParam other than 0 are left untouched.
                sql.Add("DELETE FROM Paramaters WHERE IsMainParam=0");


                sql.Add(string.Format(insertParameter, "JanbazFirstInOutput", Convert.ToInt32(chkNJanbazFirstInOutput.Checked)));
                sql.Add(string.Format(insertParameter, "SalamtCoverCalculateMethod", Convert.ToInt32(chkSalamtCoverCalculateMethod.Checked)));
                sql.Add(string.Format(insertParameter, "SalamatVisits", Convert.ToInt32(chkSalamatVisits.Checked)));
                sql.Add(string.Format(insertParameter, "SalamatVisitFirstInOutput", Convert.ToInt32(chkSalamatVisitFirstInOutput.Checked)));

                // When checked, the flag is set on every insuranceType 105, gid 51 row. When
                // unchecked, it is cleared on all of them except scode 000995. In both cases
                // 000995 receives the matching name.
                if (chkSalamatVisits.Checked)
                {
                    sql.Add("update servicedetail2 set flag=True where insuranceType=105 and gid=51");
                    sql.Add(string.Format("update servicedetail2 set sname='{0}' where insuranceType=105 and gid=51 and scode='000995'", "ویزیت خدمت"));

                }
                else
                {

                    sql.Add("update servicedetail2 set flag=False where insuranceType=105 and gid=51 and scode<>'000995'");
                    sql.Add(string.Format("update servicedetail2 set sname='{0}' where insuranceType=105 and gid=51 and scode='000995'", "ویزیت دندانپزشک"));

                }

                // Single quotes are doubled because the value is placed inside a quoted SQL
                // literal; the same is done for SalamatDefaultVisit.
                sql.Add(string.Format(insertParameter, "OutputSortMode", newSortMode.Replace("'", "''")));

                sql.Add(string.Format(insertParameter, "ShowBirthDateInDataEntryForm", Convert.ToInt32(chkShowBirthDateInDataEntryForm.Checked)));
                sql.Add(string.Format(insertParameter, "ShowMessageOnEmptyPatientName", Convert.ToInt32(chkShowMessageOnEmptyPatientName.Checked)));
                sql.Add(string.Format(insertParameter, "AdvReportServiceByForm09FM0300", Convert.ToInt32(chkAdvReportServiceByForm09FM0300.Checked)));

                sql.Add(string.Format(insertParameter, "NirooCoverCalculateMethod", Convert.ToInt32(chkNirooCoverCalculateMethod.Checked)));
                sql.Add(string.Format(insertParameter, "NirooConfirmPresInSeparateList", Convert.ToInt32(chkNirooConfirmPresInSeparateList.Checked)));
                sql.Add(string.Format(insertParameter, "NirooRowNumberAlwaysStartFrom1", Convert.ToInt32(chkNirooRowNumberAlwaysStartFrom1.Checked)));
                sql.Add(string.Format(insertParameter, "SalamatDefaultVisit", salamatDefaultVisit.Replace("'", "''")));
                sql.Add(string.Format(insertParameter, "NirooPresDateForExpDate", Convert.ToInt32(chkNirooPresDateForExpDate.Checked)));

                sql.Add(string.Format(insertParameter, "TaminRoundAfterCalcQuantity", Convert.ToInt32(chkTaminRoundAfterCalcQuantity.Checked)));

                // On failure the form stays open with error 577. On success Parameters is reloaded
                // so later reads see the new values, and then the form closes.
                if (!Database.NonQuery(MedicalVars.dataConnectionString, sql.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                    return;
                }

                ParizMessage.ShowOkMessage("تنظیمات با موفقیت ذخیره گردید", ParizMessageIcon.Information, "پارامترهای سیستم");
                Parameters.ReloadSystemParameters();
                this.Close();


            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 578");
                ParizMessage.ShowOkMessage("خطای شماره 578", ParizMessageIcon.Error, "Error 578");
            }
        }




        private void frmParameters_Load(object sender, EventArgs e)
        {

        }//end frmParameters_Load


        #region [ Sort ]

        /// <summary>
        /// Reloads the sort list through LoadOuputSortList(true) and redisplays it, discarding any
        /// unsaved reordering in the list box.
        /// </summary>
        private void btnDefaultSort_Click(object sender, EventArgs e)
        {
            OutputSort.LoadOuputSortList(true);
            RefreshSortModeList();
        }


        /// <summary>
        /// Refills the list in the enumeration order of lstOuputSort, checking each entry according
        /// to its selected flag.
        /// </summary>
        private void RefreshSortModeList()
        {
            checkedListBoxSort.Items.Clear();



            foreach (KeyValuePair<string, OutputSort> sort in OutputSort.lstOuputSort)
            {
                checkedListBoxSort.Items.Add(sort.Value.text, sort.Value.selected);

            }




        }

        private void checkedListBoxSort_MouseDown(object sender, MouseEventArgs e)
        {
            // Nothing is dragged when no item is selected.
            if (checkedListBoxSort.SelectedItem == null) return;

            checkedListBoxSort.DoDragDrop(checkedListBoxSort.SelectedItem, DragDropEffects.All);
        }

        private void checkedListBoxSort_DragOver(object sender, DragEventArgs e)
        {
            // Reports Move for every position, so a drop is accepted anywhere over the list.
            e.Effect = DragDropEffects.Move;

        }

        private void checkedListBoxSort_DragDrop(object sender, DragEventArgs e)
        {


            // Converts screen coordinates to list coordinates. IndexFromPoint returns -1 below the
            // last item, so such a drop moves the item to the end; with 4 items the index becomes
            // 3.
            Point point = checkedListBoxSort.PointToClient(new Point(e.X, e.Y));
            int index = this.checkedListBoxSort.IndexFromPoint(point);
            if (index < 0) index = this.checkedListBoxSort.Items.Count - 1;


            object data = e.Data.GetData(typeof(System.String));

            // Removing an item loses its checked state, so the state is found by reference
            // comparison first and restored after reinsertion.
            bool checkedItem = false;
            foreach (object item in checkedListBoxSort.CheckedItems)
            {
                if (item == data)
                {
                    checkedItem = true;
                    break;
                }
            }
            checkedListBoxSort.Items.Remove(data);
            checkedListBoxSort.Items.Insert(index, data);
            checkedListBoxSort.SetItemChecked(index, checkedItem);





        }

        /// <summary>
        /// Joins the keys of checked items in displayed order and trims the trailing comma. For
        /// example, checked items A then B give "keyA,keyB", and no checked items give "".
        /// </summary>
        private string newSortMode
        {
            get
            {
                string mode = "";
                foreach (object item in checkedListBoxSort.CheckedItems)
                {
                    mode += OutputSort.GetKeyByValue(item.ToString()) + ",";
                }

                if (mode.EndsWith(",")) mode = mode.Substring(0, mode.Length - 1);
                return mode;
            }
        }

        #endregion

        #region [ Salamat ]
        /// <summary>
        /// Returns "" unless the box is checked and an item is selected. With the box checked and
        /// the placeholder selected, it returns "0".
        /// </summary>
        private string salamatDefaultVisit
        {
            get
            {
                if (chkSalamatDefaultVisit.Checked && cmbSalamatDefaultVisit.SelectedIndex >= 0)
                {
                    return cmbSalamatDefaultVisit.SelectedValue.ToString();
                }
                return "";
            }
            set
            {
                if (value == "")
                {
                    chkSalamatDefaultVisit.Checked = false;
                    // The handler is called directly so the combo's enabled state and reset are
                    // applied even when Checked did not change and no event fired.
                    chkSalamatDefaultVisit_CheckedChanged(EventArgs.Empty, EventArgs.Empty);
                    return;
                }

                chkSalamatDefaultVisit.Checked = true;
                chkSalamatDefaultVisit_CheckedChanged(EventArgs.Empty, EventArgs.Empty);
                // The value is assigned after the handler has enabled the combo.
                cmbSalamatDefaultVisit.SelectedValue = value;
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Closes without saving. The constructor also registers btnCancel as CancelButton, so
        /// pressing Esc triggers it.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void chkSalamatDefaultVisit_CheckedChanged(object sender, EventArgs e)
        {
            cmbSalamatDefaultVisit.Enabled = chkSalamatDefaultVisit.Checked;
            // Unchecking always returns the combo to the placeholder at index 0, so a cleared
            // setting saves as "".
            if (!chkSalamatDefaultVisit.Checked) cmbSalamatDefaultVisit.SelectedIndex = 0;
        }
    }///end class
}///end namespace
