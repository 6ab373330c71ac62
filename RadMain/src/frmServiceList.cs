/*
 * Edits per-insurer tariff settings and browses the service price list for one insurer at a time.
 * The constructor binds the group and insurer combo boxes. The Load handler copies
 * GlobalVars.franshiz and GlobalVars.priceStatus into the first tab's boxes and radio buttons, and
 * the save handler writes four Insurance2 rows and then reloads that shared data through
 * GlobalTasks.LoadCenterData. On the service tab, a combo change, tab switch, search, add,
 * successful edit or delete all end in FillServiceGrid. That method builds a filtered query, reads
 * the price column named by the insurer's status and computes both shares for each row, and the
 * grid handlers take the service key from the hidden SID column.
 */
using BralaTix;
using DordeRa;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace RadMain
{
    /// <summary>
    /// Tariff settings form with two tabs. The first tab holds the co-payment percentage and
    /// pricing basis for insurers 103, 104, 105 and 109. The second tab lists services for one
    /// insurer and group, with the patient and insurer shares computed on the client.
    /// </summary>
    public class frmServiceList : Form
    {
        private System.ComponentModel.IContainer components;
        private Panel panel3;
        private Panel panel1;
        private ComboBox cbServiceGroup;
        private Label label2;
        private ParizButton btnAdd;
        private ParizButton btnServiceClose;
        private DataGridView gridServices;
        private DataGridViewImageColumn dataGridViewImageColumn1;
        /// <summary>
        /// Hidden column bound to SID. Both grid click handlers look it up by name to get the
        /// service key, so it must stay in the column set even while invisible.
        /// </summary>
        private DataGridViewTextBoxColumn cl_SID;
        private ComboBox cbInsuranceType;
        private Label label16;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage3;
        private GroupBox groupBox1;
        private ParizButton btnSearch;
        private TextBox txtServiceName;
        private Label label10;
        private DigitTextBox dtxtServiceCode;
        private Label label7;
        private DataGridViewTextBoxColumn clGroupName;
        private DataGridViewTextBoxColumn clServiceCode;
        private DataGridViewTextBoxColumn clServiceName;
        private DataGridViewTextBoxColumn clPrice;
        /// <summary>
        /// Bound to franshizM, the patient share that FillServiceGrid computes after the query
        /// returns.
        /// </summary>
        private DataGridViewTextBoxColumn clSickPrice;
        private DataGridViewTextBoxColumn clInsurancePrice;
        private DataGridViewButtonColumn clEdit;
        /// <summary>
        /// CellClick compares the clicked column with this column's Index to trigger a delete, and
        /// CellDoubleClick compares it the same way to avoid opening the editor.
        /// </summary>
        private DataGridViewImageColumn clDelete;
        private ParizButton btnSaveFranshiz;
        private ParizButton btnCancelFranshiz;
        /// <summary>
        /// The four percentage boxes accept at most three characters and start at long.MinValue,
        /// which the save handler stores as 0.
        /// </summary>
        private MoneyTextBox mtxtKomitehFranshiz;
        private MoneyTextBox mtxtTaminFranshiz;
        private MoneyTextBox mtxtSalamatFranshiz;
        private MoneyTextBox mtxtNirooFranshiz;
        private Label label1;
        /// <summary>
        /// panel7 holds the Komiteh radio buttons. Each of the four panels hosts one insurer's
        /// three buttons, so checking one clears the other two in that panel only.
        /// </summary>
        private Panel panel7;
        private RadioButton rbNirooPriceND;
        private RadioButton rbNirooPriceKH;
        private RadioButton rbNirooPriceD;
        private Panel panel5;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label8;
        private Label label9;
        private Label label11;
        private Label label6;
        private Label label5;
        private Label label4;
        private Panel panel6;
        private RadioButton rbSalamatPriceND;
        private RadioButton rbSalamatPriceKH;
        private RadioButton rbSalamatPriceD;
        private Panel panel4;
        private RadioButton rbTaminPriceND;
        private RadioButton rbTaminPriceKH;
        private RadioButton rbTaminPriceD;
        /// <summary>
        /// panel2 holds the Niroo buttons, not the Komiteh buttons declared next to it. panel4
        /// holds Salamat and panel6 holds Tamin.
        /// </summary>
        private Panel panel2;
        private RadioButton rbKomitehPriceND;
        private RadioButton rbKomitehPriceKH;
        private RadioButton rbKomitehPriceD;

        public frmServiceList()
        {
            // InitializeComponent subscribes the SelectedValueChanged handlers, so the combo
            // binding below already calls FillServiceGrid. Those calls do nothing, because the
            // selected tab index is still 0.
            this.InitializeComponent();
            // The window icon is taken from the running executable's associated icon.
            this.Icon = System.Drawing.Icon.ExtractAssociatedIcon(System.Windows.Forms.Application.ExecutablePath);
            this.BackColor = MedicalVars.formBackColor;
            this.gridServices.AlternatingRowsDefaultCellStyle.BackColor = MedicalVars.formBackColor;
            // Only the designer columns are shown. cl_SID binds to SID, which the click handlers
            // read as the service key.
            this.gridServices.AutoGenerateColumns = false;
            // The return values are ignored. If a query fails, its message is shown and that combo
            // stays unbound, which later makes FillServiceGrid's conversion fail silently.
            this.FillServiceBox();
            this.FillInsuranceTypeBox();
            // The tariff tab is the one showing at start, so Escape first maps to its cancel
            // button. The tab handler swaps this later.
            this.CancelButton = this.btnCancelFranshiz;
        }
        
        private void frmServiceList_Load(object sender, EventArgs e)
        {
            // This warning appears on every open, before the saved values are loaded into the
            // controls.
            ParizMessage.ShowOkMessage("لطفا در تغییرات مبالغ خدمات پزشکی دقت نمایید. تغییرات ایجاد شده فقط به نسخی اعمال می گردد که از این پس ثبت شوند!", ParizMessageIcon.Information, "تغییر تعرفه");
            // Each insurer box is read from the same key that the save handler uses as the
            // Insurance2 row ID: 109 Komiteh, 103 Tamin, 105 Salamat and 104 Niroo.
            mtxtKomitehFranshiz.Value = GlobalVars.franshiz[109];
            mtxtTaminFranshiz.Value = GlobalVars.franshiz[103];
            mtxtSalamatFranshiz.Value = GlobalVars.franshiz[105];
            mtxtNirooFranshiz.Value = GlobalVars.franshiz[104];
            // A status of 0 selects D and priceND selects ND. Any other value selects KH, so an
            // unexpected stored value shows as private.
            if ((int)GlobalVars.priceStatus[104] == 0) rbNirooPriceD.Checked = true;
            else if (GlobalVars.priceStatus[104] == priceStatuses.priceND) rbNirooPriceND.Checked = true;
            else rbNirooPriceKH.Checked = true;

            if ((int)GlobalVars.priceStatus[109] == 0) rbKomitehPriceD.Checked = true;
            else if (GlobalVars.priceStatus[109] == priceStatuses.priceND) rbKomitehPriceND.Checked = true;
            else rbKomitehPriceKH.Checked = true;

            if ((int)GlobalVars.priceStatus[105] == 0) rbSalamatPriceD.Checked = true;
            else if (GlobalVars.priceStatus[105] == priceStatuses.priceND) rbSalamatPriceND.Checked = true;
            else rbSalamatPriceKH.Checked = true;

            if ((int)GlobalVars.priceStatus[103] == 0) rbTaminPriceD.Checked = true;
            else if (GlobalVars.priceStatus[103] == priceStatuses.priceND) rbTaminPriceND.Checked = true;
            else rbTaminPriceKH.Checked = true;
        }

        private void btnCancelFranshiz_Click(object sender, EventArgs e)
        {
            // The form closes with no save, so unsaved edits on this tab are dropped and
            // GlobalVars keeps its values.
            this.Close();
        }

        private void btnSaveFranshiz_Click(object sender, EventArgs e)
        {
            try
            {
                // The four updates are collected and passed to Database.NonQuery in one call, and
                // a single false result covers the whole batch.
                List<string> queryList = new List<string>();
                // If no radio button is checked, the status falls back to "d". The Load handler
                // maps a stored status of 0 back to the D button.
                string taminPriceST = "d", nirooPriceST = "d", salamatPriceST = "d", komitehPriceST = "d";
                // KH is tested before ND for each insurer. With the panel making the buttons
                // exclusive, only one of the two can be true.
                if (rbNirooPriceKH.Checked) nirooPriceST = "kh";
                else if (rbNirooPriceND.Checked) nirooPriceST = "nd";
                if (rbTaminPriceKH.Checked) taminPriceST = "kh";
                else if (rbTaminPriceND.Checked) taminPriceST = "nd";
                if (rbSalamatPriceKH.Checked) salamatPriceST = "kh";
                else if (rbSalamatPriceND.Checked) salamatPriceST = "nd";
                if (rbKomitehPriceKH.Checked) komitehPriceST = "kh";
                else if (rbKomitehPriceND.Checked) komitehPriceST = "nd";

                // An empty box (long.MinValue) or a negative value is stored as 0. The row IDs
                // must match the franshiz and priceStatus keys read in the Load handler.
                queryList.Add(string.Format("update Insurance2 set franshiz={0}, priceStatus='{1}' WHERE ID={2}", mtxtTaminFranshiz.Value > 0 ? mtxtTaminFranshiz.Value : 0, taminPriceST, 103));
                queryList.Add(string.Format("update Insurance2 set franshiz={0}, priceStatus='{1}' WHERE ID={2}", mtxtNirooFranshiz.Value > 0 ? mtxtNirooFranshiz.Value : 0, nirooPriceST, 104));
                queryList.Add(string.Format("update Insurance2 set franshiz={0}, priceStatus='{1}' WHERE ID={2}", mtxtSalamatFranshiz.Value > 0 ? mtxtSalamatFranshiz.Value : 0, salamatPriceST, 105));
                queryList.Add(string.Format("update Insurance2 set franshiz={0}, priceStatus='{1}' WHERE ID={2}", mtxtKomitehFranshiz.Value > 0 ? mtxtKomitehFranshiz.Value : 0, komitehPriceST, 109));
                // On failure the method returns before LoadCenterData, so GlobalVars keeps the old
                // values while the boxes still show the edited ones.
                if (Database.NonQuery(MedicalVars.dataConnectionString, queryList.ToArray()) == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 264", ParizMessageIcon.Error, "Error 264");
                    return;
                }

                // The shared tariff data is reloaded so later grid fills and prescriptions use the
                // values just saved.
                GlobalTasks.LoadCenterData();

                // The success message is shown only after the reload, so the service tab's next
                // refill already uses the new percentages and statuses.
                ParizMessage.ShowOkMessage("تغییرات تعرفه با موفقیت ثبت گردید!", ParizMessageIcon.Information, "تغییرات تعرفه");
            }
            catch (Exception ex)
            {
                // Any exception skips the reload and leaves GlobalVars as it was. The error code
                // is logged and then shown.
                ex.SaveToFile("Error 265");
                ParizMessage.ShowOkMessage("خطای شماره 265", ParizMessageIcon.Error, "Error 265");
            }
        }
        
        private bool FillServiceBox()
        {
            string query;
            DataTable dt = null;
            try
            {
                // The query has no placeholders, so string.Format with an empty argument array
                // returns the text unchanged. Only groups flagged True with groupStatus of 1 or
                // less are listed, in name order.
                query = string.Format("select gid,gname from " + MedicalVars.dbPrefix
                    + "Service where flag = True and groupStatus<=1 order by gname", new object[0]);
                // On failure the combo keeps no data source and the method reports false without
                // throwing.
                if (Database.Query(MedicalVars.dataConnectionString, query, out dt) == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 266", ParizMessageIcon.Error, "Error 266");
                    return false;
                }
                
                // This adds a synthetic "all" entry at index 0 with gid 0, which FillServiceGrid
                // reads as "no group filter". The Insert must come before binding so it becomes
                // the default selection.
                DataRow row = dt.NewRow();
                row["gid"] = 0;
                row["gname"] = "همه موارد";
                dt.Rows.InsertAt(row, 0);

                // DataSource is assigned before DisplayMember and ValueMember, which is why
                // SelectedValue can briefly be a DataRowView during binding.
                cbServiceGroup.DataSource = dt;
                cbServiceGroup.DisplayMember = "gname";
                cbServiceGroup.ValueMember = "gid";
                return true;
            }
            catch (Exception ex)
            {
                ex.SaveToFile("Error 267");
                ParizMessage.ShowOkMessage("خطای شماره 267", ParizMessageIcon.Error, "Error 267");
                return false;
            }
        }

        private bool FillInsuranceTypeBox()
        {
            string query;
            DataTable dt = null;
            try
            {
                // Ids come back in ascending order, so the lowest flagged id is selected by
                // default. FillServiceGrid uses each id listed here directly as a key into
                // GlobalVars.priceStatus and GlobalVars.franshiz.
                query = string.Format("select id,bname from insurance2 where flag = True order by id", new object[0]);
                if (Database.Query(MedicalVars.dataConnectionString, query, out dt) == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 268", ParizMessageIcon.Error, "Error 268");
                    return false;
                }
                
                // Binding this combo fires cbInsuranceType_SelectedValueChanged, which is filtered
                // out by FillServiceGrid's tab check while the form is being built.
                cbInsuranceType.DataSource = dt;
                cbInsuranceType.DisplayMember = "bname";
                cbInsuranceType.ValueMember = "id";
                return true;
            }
            catch (Exception ex)
            {
                ex.SaveToFile("Error 269");
                ParizMessage.ShowOkMessage("خطای شماره 269", ParizMessageIcon.Error, "Error 269");
                return false;
            }
        }
        
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (this.tabControl1.SelectedIndex)
            {
                case 0:
                    // Escape is mapped to the close button of whichever tab is showing.
                    this.CancelButton = btnCancelFranshiz;
                    break;

                case 1:
                    this.CancelButton = btnServiceClose;
                    // Entering the tab resets the search boxes and shows the unfiltered list.
                    txtServiceName.Clear();
                    dtxtServiceCode.Clear();
                    // This refill reads GlobalVars, so percentages saved on the other tab appear
                    // in the share columns as soon as this tab is opened again. Edits that were
                    // not saved have no effect here.
                    FillServiceGrid("", "");
                    break;
            }
        }

        /// <summary>
        /// A null input returns null, and an empty string is returned unchanged.
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Each single quote is doubled, so a'b becomes a''b, and text without quotes comes
            // back as it was.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns true only when the service tab is showing, both selections convert and the query
        /// succeeds. Every caller ignores the result. Empty scode or sname means no search
        /// condition for that field.
        /// </summary>
        private bool FillServiceGrid(string scode = "", string sname = "")
        {
            try
            {
                // The combo boxes raise SelectedValueChanged while they are being bound in the
                // constructor. This guard skips the query unless the service list tab is showing.
                // Index 1 is tabPage1, because tabPage3 is added to the tab control first.
                if (tabControl1.SelectedIndex == 1)
                {
                    int selGroup, selInsuranceType;
                    try
                    {
                        // During binding SelectedValue can be null or a DataRowView before
                        // ValueMember is set. The conversion then throws, and the refresh is
                        // skipped without a message.
                        selGroup = Convert.ToInt32(cbServiceGroup.SelectedValue);
                        selInsuranceType = Convert.ToInt32(cbInsuranceType.SelectedValue);
                    }
                    catch
                    {
                        return false;
                    }

                    // codeType = 0 and the insurer id are always in the filter. The id is an int
                    // from Convert.ToInt32, so it is added to the text as digits.
                    string filter = " WHERE " + MedicalVars.dbPrefix + "ServiceDetail.codeType = 0 AND "
                        + MedicalVars.dbPrefix + "ServiceDetail.insuranceType = " + selInsuranceType + "";

                    // gid 0 is the "all" row added in FillServiceBox. It means no group filter,
                    // with only flagged groups shown instead.
                    if (selGroup != 0)
                    {
                        filter += " AND " + MedicalVars.dbPrefix + "ServiceDetail.GID = " + selGroup + " ";
                    }
                    else
                    {
                        filter += " AND " + MedicalVars.dbPrefix + "Service.flag = True ";
                    }
                    // Both the group branch and the "all" branch also require the detail row
                    // itself to be flagged.
                    filter += " AND " + MedicalVars.dbPrefix + "ServiceDetail.flag = True ";

                    if (scode != "")
                    {
                        // The pattern is built by concatenating '%' with the term in SQL. Single
                        // quotes in the term are doubled by EscapeSql so they stay inside the
                        // literal.
                        filter += string.Format(" AND " + MedicalVars.dbPrefix + "ServiceDetail.scode LIKE '%'+'{0}'+'%' ", EscapeSql(scode));
                    }
                    // For a term with no yeh, the filter gains " AND (sname LIKE ... OR scomment
                    // LIKE ... ) ". The parenthesis is closed further down, after the optional
                    // alternate spelling.
                    if (sname != "")
                    {
                        filter += string.Format(" AND (" + MedicalVars.dbPrefix + "ServiceDetail.sname LIKE '%'+'{0}'+'%'\r\n                        OR " + MedicalVars.dbPrefix + "ServiceDetail.scomment LIKE '%'+'{0}'+'%' ", EscapeSql(sname));

                        // Persian and Arabic yeh look the same but are different characters. The
                        // name is searched again with the other form so stored text matches either
                        // spelling. Only the first form found is swapped, so a name that mixes
                        // both forms gets one alternate spelling.
                        string replacedKha = "";
                        if (sname.Contains("ی"))
                            replacedKha = sname.Replace('ی', 'ي');
                        else if (sname.Contains("ي"))
                            replacedKha = sname.Replace('ي', 'ی');
                        if (replacedKha != "")
                        {
                            // The alternate spelling adds two more OR terms inside the same
                            // parenthesis, so a row matches if any of the four LIKE tests hits.
                            filter += string.Format(" OR " + MedicalVars.dbPrefix + "ServiceDetail.sname LIKE '%'+'{0}'+'%'\r\n                        OR " + MedicalVars.dbPrefix + "ServiceDetail.scomment LIKE '%'+'{0}'+'%' ", EscapeSql(replacedKha));
                        }
                        // This closes the parenthesis opened at the sname condition, so the OR
                        // terms stay grouped under the AND.
                        filter += " ) ";
                    }

                    // The price column is chosen by name from the priceStatus enum's ToString, so
                    // each enum member name must match a ServiceDetail column. Insurer 104 with
                    // group 999 always reads the priceKH column, whatever its saved status, and
                    // insurer 104 also selects the janbaz column. franshizM and InsurancePrice
                    // come back as 0 placeholders that the loop below fills in.
                    string query = string.Format("SELECT " + MedicalVars.dbPrefix + "ServiceDetail.sid, " + MedicalVars.dbPrefix + "Service.gname, " + MedicalVars.dbPrefix + "ServiceDetail.scode, " + MedicalVars.dbPrefix + "ServiceDetail.sname, \r\n                    {0} AS sprice, 0 AS franshizM, 0 AS InsurancePrice {1}                    \r\n                    FROM " + MedicalVars.dbPrefix + "Service INNER JOIN " + MedicalVars.dbPrefix + "ServiceDetail ON " + MedicalVars.dbPrefix + "Service.GID = " + MedicalVars.dbPrefix + "ServiceDetail.gid\r\n                    {2} ORDER BY " + MedicalVars.dbPrefix + "ServiceDetail.scode", selInsuranceType == 104 && selGroup == 999 ? priceStatuses.priceKH.ToString() : GlobalVars.priceStatus[selInsuranceType].ToString(),
                        selInsuranceType == 104 ? " ,janbaz " : "", filter);
                    
                    // If the query fails, dt is not used. The method returns before the loop, and
                    // the grid keeps its previous data source.
                    DataTable dt = null;
                    if (Database.Query(MedicalVars.dataConnectionString, query, out dt) == false)
                    {
                        ParizMessage.ShowOkMessage("خطای شماره 270", ParizMessageIcon.Error, "Error 270");
                        return false;
                    }
                    // Each share is recomputed from the percentage in GlobalVars. For example,
                    // sprice 1,000,000 at 30% gives franshizM 300,000 and InsurancePrice 700,000.
                    // Math.Round rounds halves to even, so 12,345 at 25% (3,086.25) becomes 3,086.
                    // sprice must come back as an int, or the cast throws and is reported as error
                    // 271.
                    foreach (DataRow row in dt.Rows)
                    {
                        // For insurer 104 with group 999 the patient pays nothing, so the insurer
                        // share equals the full price.
                        if (selInsuranceType == 104 && selGroup == 999)
                            row["franshizM"] = 0;
                        else
                            row["franshizM"] = (int)Math.Round((int)row["sprice"] * 0.01 * GlobalVars.franshiz[selInsuranceType]);
                        // The insurer share is the price minus the rounded patient share, so the
                        // two always add up to sprice. In the 12,345 at 25% case the shares are
                        // 3,086 and 9,259, and a 0% franshiz gives the insurer the whole price.
                        row["InsurancePrice"] = (int)row["sprice"] - (int)row["franshizM"];
                    }

                    // Rebinding replaces the whole table, which resets selection and scroll. The
                    // delete and edit handlers restore both afterwards.
                    this.gridServices.DataSource = dt;

                    // When one group is selected every row belongs to it, so the group column is
                    // hidden.
                    if (selGroup != 0) clGroupName.Visible = false;
                    else clGroupName.Visible = true;

                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                ex.SaveToFile("Error 271");
                ParizMessage.ShowOkMessage("خطای شماره 271", ParizMessageIcon.Error, "Error 271");
                return false;
            }
        }

        /// <summary>
        /// Both search terms are passed as empty, so changing the insurer drops any active search.
        /// </summary>
        private void cbInsuranceType_SelectedValueChanged(object sender, EventArgs e)
        {
            FillServiceGrid("", "");
        }

        /// <summary>
        /// The search boxes keep their typed text, but it is no longer applied until Search is
        /// pressed again.
        /// </summary>
        private void cbServiceGroup_SelectedValueChanged(object sender, EventArgs e)
        {
            FillServiceGrid("", "");
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The service name is trimmed before searching, but the code is passed as typed.
            FillServiceGrid(dtxtServiceCode._Text, txtServiceName.Text.Trim());
        }
        
        private void btnServiceClose_Click(object sender, EventArgs e)
        {
            // The form closes from the service tab in the same way as the tariff tab's cancel
            // button.
            this.Close();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            int selInsuranceType, selServiceGroup;
            try
            {
                // With the "all" row selected, the dialog receives group 0.
                selServiceGroup = Convert.ToInt32(cbServiceGroup.SelectedValue);
                selInsuranceType = Convert.ToInt32(cbInsuranceType.SelectedValue);
            }
            catch
            {
                // If either selection does not convert, the dialog is not opened at all.
                return;
            }

            // The grid is refreshed whatever the dialog returns, so an added service shows up at
            // once. This also clears any active search.
            new frmNewBookService(selInsuranceType, selServiceGroup).ShowDialog();
            FillServiceGrid("", "");
        }

        private void gridServices_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the column header row arrive with RowIndex -1 and are ignored.
            if (e.RowIndex < 0) return;
            try
            {
                if (gridServices.Rows.Count < 1) return;
                // The row is read from SelectedRows, not from e.RowIndex. FullRowSelect with
                // MultiSelect off keeps exactly one row selected after a click.
                int sid = (int)gridServices.SelectedRows[0].Cells[cl_SID.Name].Value;
                // Only the delete column acts on a single click. The edit button column is hidden,
                // and editing is opened by double click.
                if (e.ColumnIndex == clDelete.Index)
                {
                    if (ParizMessage.ShowYesNoMessage("آیا خدمت انتخاب شده حذف گردد؟", ParizMessageIcon.Question, "حذف") == DialogResult.Yes)
                    {
                        // The scroll position is captured before the refill, because rebinding
                        // resets it. After the refill the same index is reselected, clamped to the
                        // new last row. The result is -1 when the list becomes empty, and then
                        // nothing is selected.
                        int firstDisp = gridServices.FirstDisplayedScrollingRowIndex;
                        // DeleteService shows its own error message on failure, so this branch
                        // reports only success.
                        if (DeleteService(sid))
                        {
                            // The refill is unfiltered, so after deleting from a search result the
                            // full list is shown and the same index may point to another service.
                            FillServiceGrid("", "");
                            int rowNum = e.RowIndex;
                            // For example, deleting the last of 10 rows (index 9) leaves 9 rows,
                            // and the index is clamped to 8.
                            if (rowNum >= gridServices.Rows.Count) rowNum = gridServices.Rows.Count - 1;
                            gridServices.ClearSelection();
                            if (rowNum >= 0)
                            {
                                gridServices.Rows[rowNum].Selected = true;
                                gridServices.FirstDisplayedScrollingRowIndex = firstDisp;
                            }
                            ParizMessage.ShowOkMessage("خدمت مورد نظر حذف گردید!", ParizMessageIcon.Information, "حذف خدمت");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.SaveToFile("Error 272");
                ParizMessage.ShowOkMessage("خطای شماره 272", ParizMessageIcon.Error, "Error 272");
            }
        }

        private bool DeleteService(int sid)
        {
            try
            {
                // Only the ServiceDetail row is removed; the Service group row stays.
                string query = string.Format("Delete From " + MedicalVars.dbPrefix + "ServiceDetail Where SID = {0}", sid);
                // Callers refresh the grid only when this returns true.
                if (Database.NonQuery(MedicalVars.dataConnectionString, query) == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 273", ParizMessageIcon.Error, "Error 273");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                ex.SaveToFile("Error 274");
                ParizMessage.ShowOkMessage("خطای شماره 274", ParizMessageIcon.Error, "Error 274");
                return false;
            }
        }
        
        private void gridServices_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            try
            {
                if (gridServices.Rows.Count < 1) return;
                // The key is read before the column check, so a row whose SID is not an int fails
                // here and is reported as error 275.
                int sid = (int)gridServices.SelectedRows[0].Cells[cl_SID.Name].Value;
                // A double click on the delete column is ignored so it does not also open the
                // editor. The grid is reloaded only when the editor returns OK.
                if (e.ColumnIndex != clDelete.Index && new frmNewBookService(sid).ShowDialog() == DialogResult.OK)
                {
                    // This is the same restore as after a delete: save the scroll position, refill
                    // unfiltered, then reselect the clicked index, clamped to the new last row.
                    int firstDisp = gridServices.FirstDisplayedScrollingRowIndex;
                    FillServiceGrid("", "");
                    int rowNum = e.RowIndex;
                    if (rowNum >= gridServices.Rows.Count) rowNum = gridServices.Rows.Count - 1;
                    gridServices.ClearSelection();
                    if (rowNum >= 0)
                    {
                        gridServices.Rows[rowNum].Selected = true;
                        gridServices.FirstDisplayedScrollingRowIndex = firstDisp;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.SaveToFile("Error 275");
                ParizMessage.ShowOkMessage("خطای شماره 275", ParizMessageIcon.Error, "Error 275");
            }
        }
        
        protected override void Dispose(bool disposing)
        {
            // Only the container's components are disposed here. The base call disposes the form
            // itself.
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Builds the control tree with layout suspended, then sets properties, wires the handlers
        /// and resumes layout. tabPage3 is added before tabPage1, so index 0 is the tariff tab. The
        /// grid is read-only, FullRowSelect and single-select, which the click handlers rely on
        /// when they read SelectedRows[0]. The percentage boxes get MaxLength 3 and an empty value
        /// of long.MinValue.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmServiceList));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            this.panel3 = new Panel();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.panel1 = new Panel();
            this.groupBox1 = new GroupBox();
            this.btnSearch = new ParizButton();
            this.txtServiceName = new TextBox();
            this.label10 = new Label();
            this.dtxtServiceCode = new DigitTextBox();
            this.label7 = new Label();
            this.cbInsuranceType = new ComboBox();
            this.cbServiceGroup = new ComboBox();
            this.label16 = new Label();
            this.label2 = new Label();
            this.gridServices = new DataGridView();
            this.cl_SID = new DataGridViewTextBoxColumn();
            this.clGroupName = new DataGridViewTextBoxColumn();
            this.clServiceCode = new DataGridViewTextBoxColumn();
            this.clServiceName = new DataGridViewTextBoxColumn();
            this.clPrice = new DataGridViewTextBoxColumn();
            this.clSickPrice = new DataGridViewTextBoxColumn();
            this.clInsurancePrice = new DataGridViewTextBoxColumn();
            this.clEdit = new DataGridViewButtonColumn();
            this.clDelete = new DataGridViewImageColumn();
            this.btnAdd = new ParizButton();
            this.btnServiceClose = new ParizButton();
            this.tabPage3 = new TabPage();
            this.panel5 = new Panel();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.label1 = new Label();
            this.mtxtKomitehFranshiz = new MoneyTextBox();
            this.panel2 = new Panel();
            this.rbNirooPriceND = new RadioButton();
            this.rbNirooPriceKH = new RadioButton();
            this.rbNirooPriceD = new RadioButton();
            this.mtxtTaminFranshiz = new MoneyTextBox();
            this.mtxtSalamatFranshiz = new MoneyTextBox();
            this.label8 = new Label();
            this.label9 = new Label();
            this.label11 = new Label();
            this.label6 = new Label();
            this.label5 = new Label();
            this.label4 = new Label();
            this.mtxtNirooFranshiz = new MoneyTextBox();
            this.panel4 = new Panel();
            this.rbSalamatPriceND = new RadioButton();
            this.rbSalamatPriceKH = new RadioButton();
            this.rbSalamatPriceD = new RadioButton();
            this.panel6 = new Panel();
            this.rbTaminPriceND = new RadioButton();
            this.rbTaminPriceKH = new RadioButton();
            this.rbTaminPriceD = new RadioButton();
            this.panel7 = new Panel();
            this.rbKomitehPriceND = new RadioButton();
            this.rbKomitehPriceKH = new RadioButton();
            this.rbKomitehPriceD = new RadioButton();
            this.btnSaveFranshiz = new ParizButton();
            this.btnCancelFranshiz = new ParizButton();
            this.dataGridViewImageColumn1 = new DataGridViewImageColumn();
            this.panel3.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.gridServices).BeginInit();
            this.tabPage3.SuspendLayout();
            this.panel5.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.SuspendLayout();
            this.panel3.BorderStyle = BorderStyle.FixedSingle;
            this.panel3.Controls.Add((Control)this.tabControl1);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)178);
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.RightToLeft = RightToLeft.Yes;
            this.panel3.Size = new System.Drawing.Size(916, 523);
            this.panel3.TabIndex = 0;
            this.tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            this.tabControl1.SelectedIndexChanged += (EventHandler)this.tabControl1_SelectedIndexChanged;
            this.tabControl1.Controls.Add((Control)this.tabPage3);
            this.tabControl1.Controls.Add((Control)this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.RightToLeftLayout = true;
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(890, 497);
            this.tabControl1.TabIndex = 0;
           
            this.tabPage1.Controls.Add((Control)this.panel1);
            this.tabPage1.Location = new System.Drawing.Point(4, 23);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(882, 470);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "لیست خدمات";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add((Control)this.groupBox1);
            this.panel1.Controls.Add((Control)this.cbInsuranceType);
            this.panel1.Controls.Add((Control)this.cbServiceGroup);
            this.panel1.Controls.Add((Control)this.label16);
            this.panel1.Controls.Add((Control)this.label2);
            this.panel1.Controls.Add((Control)this.gridServices);
            this.panel1.Controls.Add((Control)this.btnAdd);
            this.panel1.Controls.Add((Control)this.btnServiceClose);
            this.panel1.Location = new System.Drawing.Point(6, 7);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(870, 455);
            this.panel1.TabIndex = 0;
            this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox1.Controls.Add((Control)this.btnSearch);
            this.groupBox1.Controls.Add((Control)this.txtServiceName);
            this.groupBox1.Controls.Add((Control)this.label10);
            this.groupBox1.Controls.Add((Control)this.dtxtServiceCode);
            this.groupBox1.Controls.Add((Control)this.label7);
            this.groupBox1.ForeColor = System.Drawing.Color.Blue;
            this.groupBox1.Location = new System.Drawing.Point(11, 48);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(846, 60);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "جستجو";
            this.btnSearch.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSearch.ButtonMode = ParizButton.Mode.Find;
            this.btnSearch.ForeColor = System.Drawing.Color.Black;
            this.btnSearch.Image = (System.Drawing.Image)resources.GetObject("btnSearch.Image");
            this.btnSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSearch.Location = new System.Drawing.Point(69, 18);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(76, 31);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "جستجو";
            this.btnSearch.TextAdv = "";
            this.btnSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.btnSearch.Click += new EventHandler(btnSearch_Click);
            this.txtServiceName.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.txtServiceName.ForeColor = System.Drawing.Color.Black;
            this.txtServiceName.Location = new System.Drawing.Point(214, 22);
            this.txtServiceName.MaxLength = 255;
            this.txtServiceName.Name = "txtServiceName";
            this.txtServiceName.Size = new System.Drawing.Size(223, 22);
            this.txtServiceName.TabIndex = 1;
            this.label10.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(443, 26);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(71, 14);
            this.label10.TabIndex = 5;
            this.label10.Text = "شرح خدمت:";
            this.dtxtServiceCode._BackColor = System.Drawing.SystemColors.Window;
            this.dtxtServiceCode._ForeColor = System.Drawing.SystemColors.WindowText;
            this.dtxtServiceCode._RightToLeft = RightToLeft.Yes;
            this.dtxtServiceCode._Text = "";
            this.dtxtServiceCode.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.dtxtServiceCode.BackColor = System.Drawing.SystemColors.Control;
            this.dtxtServiceCode.ForeColor = System.Drawing.Color.Black;
            this.dtxtServiceCode.HorizontalAlignment = HorizontalAlignment.Right;
            this.dtxtServiceCode.Location = new System.Drawing.Point(577, 22);
            this.dtxtServiceCode.MaxLength = 10;
            this.dtxtServiceCode.Name = "dtxtServiceCode";
            this.dtxtServiceCode.ReadOnly = false;
            this.dtxtServiceCode.Size = new System.Drawing.Size(155, 22);
            this.dtxtServiceCode.TabIndex = 0;
            this.label7.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(738, 26);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(60, 14);
            this.label7.TabIndex = 4;
            this.label7.Text = "کد خدمت:";
            this.cbInsuranceType.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cbInsuranceType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbInsuranceType.FormattingEnabled = true;
            this.cbInsuranceType.Location = new System.Drawing.Point(588, 13);
            this.cbInsuranceType.Name = "cbInsuranceType";
            this.cbInsuranceType.Size = new System.Drawing.Size(155, 22);
            this.cbInsuranceType.TabIndex = 0;
            this.cbInsuranceType.TabStop = false;

            this.cbInsuranceType.SelectedValueChanged += (EventHandler)this.cbInsuranceType_SelectedValueChanged;
            this.cbServiceGroup.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cbServiceGroup.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbServiceGroup.FormattingEnabled = true;
            this.cbServiceGroup.Location = new System.Drawing.Point(225, 13);
            this.cbServiceGroup.Name = "cbServiceGroup";
            this.cbServiceGroup.Size = new System.Drawing.Size(227, 22);
            this.cbServiceGroup.TabIndex = 1;
            this.cbServiceGroup.TabStop = false;

            this.cbServiceGroup.SelectedValueChanged += (EventHandler)this.cbServiceGroup_SelectedValueChanged;
            this.label16.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(749, 17);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(32, 14);
            this.label16.TabIndex = 1;
            this.label16.Text = "بیمه:";
            this.label2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(458, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 14);
            this.label2.TabIndex = 1;
            this.label2.Text = "گروه خدمتی:";
            this.gridServices.AllowUserToAddRows = false;
            this.gridServices.AllowUserToDeleteRows = false;
            this.gridServices.AllowUserToResizeColumns = false;
            this.gridServices.AllowUserToResizeRows = false;
            this.gridServices.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridServices.BackgroundColor = System.Drawing.Color.White;
            this.gridServices.BorderStyle = BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)178);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.gridServices.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridServices.ColumnHeadersHeight = 30;
            this.gridServices.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

            this.gridServices.CellClick += (DataGridViewCellEventHandler)this.gridServices_CellClick;

            this.gridServices.CellDoubleClick += (DataGridViewCellEventHandler)this.gridServices_CellDoubleClick;
            this.gridServices.Columns.AddRange((DataGridViewColumn)this.cl_SID,(DataGridViewColumn)this.clGroupName,(DataGridViewColumn) this.clServiceCode,(DataGridViewColumn) this.clServiceName,(DataGridViewColumn) this.clPrice,(DataGridViewColumn) this.clSickPrice,(DataGridViewColumn) this.clInsurancePrice, (DataGridViewColumn)this.clEdit, (DataGridViewColumn)this.clDelete);
            this.gridServices.EditMode = DataGridViewEditMode.EditOnEnter;
            this.gridServices.Location = new System.Drawing.Point(11, 114);
            this.gridServices.MultiSelect = false;
            this.gridServices.Name = "gridServices";
            this.gridServices.ReadOnly = true;
            this.gridServices.RowHeadersVisible = false;
            this.gridServices.RowTemplate.Height = 25;
            this.gridServices.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gridServices.Size = new System.Drawing.Size(846, 291);
            this.gridServices.TabIndex = 3;
            this.cl_SID.DataPropertyName = "SID";
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.cl_SID.DefaultCellStyle = dataGridViewCellStyle2;
            this.cl_SID.HeaderText = "cl_SID";
            this.cl_SID.Name = "cl_SID";
            this.cl_SID.ReadOnly = true;
            this.cl_SID.Visible = false;
            this.clGroupName.DataPropertyName = "gname";
            this.clGroupName.FillWeight = 120f;
            this.clGroupName.HeaderText = "گروه خدمت";
            this.clGroupName.Name = "clGroupName";
            this.clGroupName.ReadOnly = true;
            this.clGroupName.Width = 130;
            this.clServiceCode.DataPropertyName = "scode";
            this.clServiceCode.HeaderText = "کد خدمت";
            this.clServiceCode.Name = "clServiceCode";
            this.clServiceCode.ReadOnly = true;
            this.clServiceCode.Width = 86;
            this.clServiceName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.clServiceName.DataPropertyName = "sname";
            this.clServiceName.HeaderText = "شرح خدمت";
            this.clServiceName.Name = "clServiceName";
            this.clServiceName.ReadOnly = true;
            this.clPrice.DataPropertyName = "sprice";
            dataGridViewCellStyle3.Format = "N0";
            this.clPrice.DefaultCellStyle = dataGridViewCellStyle3;
            this.clPrice.FillWeight = 120f;
            this.clPrice.HeaderText = "تعرفه";
            this.clPrice.Name = "clPrice";
            this.clPrice.ReadOnly = true;
            this.clPrice.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.clPrice.Width = 82;
            this.clSickPrice.DataPropertyName = "franshizM";
            dataGridViewCellStyle4.Format = "N0";
            this.clSickPrice.DefaultCellStyle = dataGridViewCellStyle4;
            this.clSickPrice.FillWeight = 120f;
            this.clSickPrice.HeaderText = "سهم بیمار";
            this.clSickPrice.Name = "clSickPrice";
            this.clSickPrice.ReadOnly = true;
            this.clSickPrice.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.clSickPrice.Width = 82;
            this.clInsurancePrice.DataPropertyName = "InsurancePrice";
            dataGridViewCellStyle5.Format = "N0";
            this.clInsurancePrice.DefaultCellStyle = dataGridViewCellStyle5;
            this.clInsurancePrice.FillWeight = 120f;
            this.clInsurancePrice.HeaderText = "سهم سازمان";
            this.clInsurancePrice.Name = "clInsurancePrice";
            this.clInsurancePrice.ReadOnly = true;
            this.clInsurancePrice.Width = 82;
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)178);
            this.clEdit.DefaultCellStyle = dataGridViewCellStyle6;
            this.clEdit.HeaderText = "";
            this.clEdit.Name = "clEdit";
            this.clEdit.ReadOnly = true;
            this.clEdit.Text = "ویرایش";
            this.clEdit.UseColumnTextForButtonValue = true;
            this.clEdit.Visible = false;
            this.clEdit.Width = 50;
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)178);
            dataGridViewCellStyle7.NullValue = (object)resources.GetObject("dataGridViewCellStyle7.NullValue");
            this.clDelete.DefaultCellStyle = dataGridViewCellStyle7;
            this.clDelete.HeaderText = "";
            this.clDelete.Image = (System.Drawing.Image)RadMain.Properties.Resources.GridDelete;
            this.clDelete.Name = "clDelete";
            this.clDelete.ReadOnly = true;
            this.clDelete.Resizable = DataGridViewTriState.True;
            this.clDelete.Width = 30;
            this.btnAdd.Anchor = AnchorStyles.Bottom;
            this.btnAdd.ButtonMode = ParizButton.Mode.Add;
            this.btnAdd.Image = (System.Drawing.Image)resources.GetObject("btnAdd.Image");
            this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAdd.Location = new System.Drawing.Point(436, 414);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(66, 29);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Text = "افزودن";
            this.btnAdd.TextAdv = "";
            this.btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnServiceClose.Anchor = AnchorStyles.Bottom;
            this.btnServiceClose.ButtonMode = ParizButton.Mode.Cancel;
            this.btnServiceClose.Image = (System.Drawing.Image)resources.GetObject("btnServiceClose.Image");
            this.btnServiceClose.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnServiceClose.Location = new System.Drawing.Point(367, 414);
            this.btnServiceClose.Name = "btnServiceClose";
            this.btnServiceClose.Size = new System.Drawing.Size(66, 29);
            this.btnServiceClose.TabIndex = 5;
            this.btnServiceClose.Text = "بستن";
            this.btnServiceClose.TextAdv = "";
            this.btnServiceClose.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.btnServiceClose.Click += new EventHandler(this.btnServiceClose_Click);
            this.tabPage3.Controls.Add((Control)this.panel5);
            this.tabPage3.Location = new System.Drawing.Point(4, 23);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(882, 470);
            this.tabPage3.TabIndex = 3;
            this.tabPage3.Text = "نحوه محاسبه تعرفه و فرانشیز";
            this.tabPage3.UseVisualStyleBackColor = true;
            this.panel5.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel5.BackColor = System.Drawing.SystemColors.Control;
            this.panel5.BorderStyle = BorderStyle.FixedSingle;
            this.panel5.Controls.Add((Control)this.tableLayoutPanel1);
            this.panel5.Controls.Add((Control)this.btnSaveFranshiz);
            this.panel5.Controls.Add((Control)this.btnCancelFranshiz);
            this.panel5.Location = new System.Drawing.Point(6, 7);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(872, 457);
            this.panel5.TabIndex = 0;
            this.tableLayoutPanel1.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 133f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 170f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel1.Controls.Add((Control)this.label1, 2, 0);
            this.tableLayoutPanel1.Controls.Add((Control)this.mtxtKomitehFranshiz, 1, 4);
            this.tableLayoutPanel1.Controls.Add((Control)this.panel2, 2, 1);
            this.tableLayoutPanel1.Controls.Add((Control)this.mtxtTaminFranshiz, 1, 3);
            this.tableLayoutPanel1.Controls.Add((Control)this.mtxtSalamatFranshiz, 1, 2);
            this.tableLayoutPanel1.Controls.Add((Control)this.label8, 0, 4);
            this.tableLayoutPanel1.Controls.Add((Control)this.label9, 0, 0);
            this.tableLayoutPanel1.Controls.Add((Control)this.label11, 1, 0);
            this.tableLayoutPanel1.Controls.Add((Control)this.label6, 0, 1);
            this.tableLayoutPanel1.Controls.Add((Control)this.label5, 0, 2);
            this.tableLayoutPanel1.Controls.Add((Control)this.label4, 0, 3);
            this.tableLayoutPanel1.Controls.Add((Control)this.mtxtNirooFranshiz, 1, 1);
            this.tableLayoutPanel1.Controls.Add((Control)this.panel4, 2, 2);
            this.tableLayoutPanel1.Controls.Add((Control)this.panel6, 2, 3);
            this.tableLayoutPanel1.Controls.Add((Control)this.panel7, 2, 4);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(77, 97);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20f));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(717, 147);
            this.tableLayoutPanel1.TabIndex = 0;
            this.label1.Dock = DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(4, 1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(404, 28);
            this.label1.TabIndex = 8;
            this.label1.Text = "نحوه محاسبه تعرفه";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.mtxtKomitehFranshiz._BackColor = System.Drawing.SystemColors.Window;
            this.mtxtKomitehFranshiz._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtKomitehFranshiz._RightToLeft = RightToLeft.Yes;
            this.mtxtKomitehFranshiz.AutoSize = true;
            this.mtxtKomitehFranshiz.Dock = DockStyle.Fill;
            this.mtxtKomitehFranshiz.HorizontalAlignment = HorizontalAlignment.Center;
            this.mtxtKomitehFranshiz.Location = new System.Drawing.Point(415, 120);
            this.mtxtKomitehFranshiz.MaxLength = 3;
            this.mtxtKomitehFranshiz.Name = "mtxtKomitehFranshiz";
            this.mtxtKomitehFranshiz.ReadOnly = false;
            this.mtxtKomitehFranshiz.Size = new System.Drawing.Size(164, 22);
            this.mtxtKomitehFranshiz.TabIndex = 6;
            this.mtxtKomitehFranshiz.Value = long.MinValue;
            this.panel2.Controls.Add((Control)this.rbNirooPriceND);
            this.panel2.Controls.Add((Control)this.rbNirooPriceKH);
            this.panel2.Controls.Add((Control)this.rbNirooPriceD);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(1, 30);
            this.panel2.Margin = new Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(410, 28);
            this.panel2.TabIndex = 1;
            this.rbNirooPriceND.AutoSize = true;
            this.rbNirooPriceND.Location = new System.Drawing.Point(14, 5);
            this.rbNirooPriceND.Name = "rbNirooPriceND";
            this.rbNirooPriceND.Size = new System.Drawing.Size(146, 18);
            this.rbNirooPriceND.TabIndex = 2;
            this.rbNirooPriceND.TabStop = true;
            this.rbNirooPriceND.Text = "مراکز غیردولتی و نظامی";
            this.rbNirooPriceND.UseVisualStyleBackColor = true;
            this.rbNirooPriceKH.AutoSize = true;
            this.rbNirooPriceKH.Location = new System.Drawing.Point(296, 5);
            this.rbNirooPriceKH.Name = "rbNirooPriceKH";
            this.rbNirooPriceKH.Size = new System.Drawing.Size(97, 18);
            this.rbNirooPriceKH.TabIndex = 0;
            this.rbNirooPriceKH.TabStop = true;
            this.rbNirooPriceKH.Text = "مراکز خصوصی";
            this.rbNirooPriceKH.UseVisualStyleBackColor = true;
            this.rbNirooPriceD.AutoSize = true;
            this.rbNirooPriceD.Location = new System.Drawing.Point(186, 5);
            this.rbNirooPriceD.Name = "rbNirooPriceD";
            this.rbNirooPriceD.Size = new System.Drawing.Size(84, 18);
            this.rbNirooPriceD.TabIndex = 1;
            this.rbNirooPriceD.TabStop = true;
            this.rbNirooPriceD.Text = "مراکز دولتی";
            this.rbNirooPriceD.UseVisualStyleBackColor = true;
            this.mtxtTaminFranshiz._BackColor = System.Drawing.SystemColors.Window;
            this.mtxtTaminFranshiz._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtTaminFranshiz._RightToLeft = RightToLeft.Yes;
            this.mtxtTaminFranshiz.AutoSize = true;
            this.mtxtTaminFranshiz.Dock = DockStyle.Fill;
            this.mtxtTaminFranshiz.HorizontalAlignment = HorizontalAlignment.Center;
            this.mtxtTaminFranshiz.Location = new System.Drawing.Point(415, 91);
            this.mtxtTaminFranshiz.MaxLength = 3;
            this.mtxtTaminFranshiz.Name = "mtxtTaminFranshiz";
            this.mtxtTaminFranshiz.ReadOnly = false;
            this.mtxtTaminFranshiz.Size = new System.Drawing.Size(164, 22);
            this.mtxtTaminFranshiz.TabIndex = 4;
            this.mtxtTaminFranshiz.Value = long.MinValue;
            this.mtxtSalamatFranshiz._BackColor = System.Drawing.SystemColors.Window;
            this.mtxtSalamatFranshiz._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtSalamatFranshiz._RightToLeft = RightToLeft.Yes;
            this.mtxtSalamatFranshiz.AutoSize = true;
            this.mtxtSalamatFranshiz.Dock = DockStyle.Fill;
            this.mtxtSalamatFranshiz.HorizontalAlignment = HorizontalAlignment.Center;
            this.mtxtSalamatFranshiz.Location = new System.Drawing.Point(415, 62);
            this.mtxtSalamatFranshiz.MaxLength = 3;
            this.mtxtSalamatFranshiz.Name = "mtxtSalamatFranshiz";
            this.mtxtSalamatFranshiz.ReadOnly = false;
            this.mtxtSalamatFranshiz.Size = new System.Drawing.Size(164, 22);
            this.mtxtSalamatFranshiz.TabIndex = 2;
            this.mtxtSalamatFranshiz.Value = long.MinValue;
            this.label8.Dock = DockStyle.Fill;
            this.label8.Location = new System.Drawing.Point(586, 117);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(127, 29);
            this.label8.TabIndex = 0;
            this.label8.Text = "کمیته امداد امام خمینی";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label9.Dock = DockStyle.Fill;
            this.label9.Location = new System.Drawing.Point(586, 1);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(127, 28);
            this.label9.TabIndex = 0;
            this.label9.Text = "نوع بیمه";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label11.Dock = DockStyle.Fill;
            this.label11.Location = new System.Drawing.Point(415, 1);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(164, 28);
            this.label11.TabIndex = 0;
            this.label11.Text = "فرانشیز (سهم بیمه شده) %";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label6.Dock = DockStyle.Fill;
            this.label6.Location = new System.Drawing.Point(586, 30);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(127, 28);
            this.label6.TabIndex = 0;
            this.label6.Text = "نیروهای مسلح";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label5.Dock = DockStyle.Fill;
            this.label5.Location = new System.Drawing.Point(586, 59);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(127, 28);
            this.label5.TabIndex = 0;
            this.label5.Text = "سلامت";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label4.Dock = DockStyle.Fill;
            this.label4.Location = new System.Drawing.Point(586, 88);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(127, 28);
            this.label4.TabIndex = 0;
            this.label4.Text = "تامین اجتماعی";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.mtxtNirooFranshiz._BackColor = System.Drawing.SystemColors.Window;
            this.mtxtNirooFranshiz._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtNirooFranshiz._RightToLeft = RightToLeft.Yes;
            this.mtxtNirooFranshiz.AutoSize = true;
            this.mtxtNirooFranshiz.Dock = DockStyle.Fill;
            this.mtxtNirooFranshiz.HorizontalAlignment = HorizontalAlignment.Center;
            this.mtxtNirooFranshiz.Location = new System.Drawing.Point(415, 33);
            this.mtxtNirooFranshiz.MaxLength = 3;
            this.mtxtNirooFranshiz.Name = "mtxtNirooFranshiz";
            this.mtxtNirooFranshiz.ReadOnly = false;
            this.mtxtNirooFranshiz.Size = new System.Drawing.Size(164, 22);
            this.mtxtNirooFranshiz.TabIndex = 0;
            this.mtxtNirooFranshiz.Value = long.MinValue;
            this.panel4.Controls.Add((Control)this.rbSalamatPriceND);
            this.panel4.Controls.Add((Control)this.rbSalamatPriceKH);
            this.panel4.Controls.Add((Control)this.rbSalamatPriceD);
            this.panel4.Dock = DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(1, 59);
            this.panel4.Margin = new Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(410, 28);
            this.panel4.TabIndex = 3;
            this.rbSalamatPriceND.AutoSize = true;
            this.rbSalamatPriceND.Location = new System.Drawing.Point(14, 5);
            this.rbSalamatPriceND.Name = "rbSalamatPriceND";
            this.rbSalamatPriceND.Size = new System.Drawing.Size(146, 18);
            this.rbSalamatPriceND.TabIndex = 2;
            this.rbSalamatPriceND.TabStop = true;
            this.rbSalamatPriceND.Text = "مراکز غیردولتی و نظامی";
            this.rbSalamatPriceND.UseVisualStyleBackColor = true;
            this.rbSalamatPriceKH.AutoSize = true;
            this.rbSalamatPriceKH.Location = new System.Drawing.Point(296, 5);
            this.rbSalamatPriceKH.Name = "rbSalamatPriceKH";
            this.rbSalamatPriceKH.Size = new System.Drawing.Size(97, 18);
            this.rbSalamatPriceKH.TabIndex = 0;
            this.rbSalamatPriceKH.TabStop = true;
            this.rbSalamatPriceKH.Text = "مراکز خصوصی";
            this.rbSalamatPriceKH.UseVisualStyleBackColor = true;
            this.rbSalamatPriceD.AutoSize = true;
            this.rbSalamatPriceD.Location = new System.Drawing.Point(186, 5);
            this.rbSalamatPriceD.Name = "rbSalamatPriceD";
            this.rbSalamatPriceD.Size = new System.Drawing.Size(84, 18);
            this.rbSalamatPriceD.TabIndex = 1;
            this.rbSalamatPriceD.TabStop = true;
            this.rbSalamatPriceD.Text = "مراکز دولتی";
            this.rbSalamatPriceD.UseVisualStyleBackColor = true;
            this.panel6.Controls.Add((Control)this.rbTaminPriceND);
            this.panel6.Controls.Add((Control)this.rbTaminPriceKH);
            this.panel6.Controls.Add((Control)this.rbTaminPriceD);
            this.panel6.Dock = DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(1, 88);
            this.panel6.Margin = new Padding(0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(410, 28);
            this.panel6.TabIndex = 5;
            this.rbTaminPriceND.AutoSize = true;
            this.rbTaminPriceND.Location = new System.Drawing.Point(14, 5);
            this.rbTaminPriceND.Name = "rbTaminPriceND";
            this.rbTaminPriceND.Size = new System.Drawing.Size(146, 18);
            this.rbTaminPriceND.TabIndex = 2;
            this.rbTaminPriceND.TabStop = true;
            this.rbTaminPriceND.Text = "مراکز غیردولتی و نظامی";
            this.rbTaminPriceND.UseVisualStyleBackColor = true;
            this.rbTaminPriceKH.AutoSize = true;
            this.rbTaminPriceKH.Location = new System.Drawing.Point(296, 5);
            this.rbTaminPriceKH.Name = "rbTaminPriceKH";
            this.rbTaminPriceKH.Size = new System.Drawing.Size(97, 18);
            this.rbTaminPriceKH.TabIndex = 0;
            this.rbTaminPriceKH.TabStop = true;
            this.rbTaminPriceKH.Text = "مراکز خصوصی";
            this.rbTaminPriceKH.UseVisualStyleBackColor = true;
            this.rbTaminPriceD.AutoSize = true;
            this.rbTaminPriceD.Location = new System.Drawing.Point(186, 5);
            this.rbTaminPriceD.Name = "rbTaminPriceD";
            this.rbTaminPriceD.Size = new System.Drawing.Size(84, 18);
            this.rbTaminPriceD.TabIndex = 1;
            this.rbTaminPriceD.TabStop = true;
            this.rbTaminPriceD.Text = "مراکز دولتی";
            this.rbTaminPriceD.UseVisualStyleBackColor = true;
            this.panel7.Controls.Add((Control)this.rbKomitehPriceND);
            this.panel7.Controls.Add((Control)this.rbKomitehPriceKH);
            this.panel7.Controls.Add((Control)this.rbKomitehPriceD);
            this.panel7.Dock = DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(1, 117);
            this.panel7.Margin = new Padding(0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(410, 29);
            this.panel7.TabIndex = 7;
            this.rbKomitehPriceND.AutoSize = true;
            this.rbKomitehPriceND.Location = new System.Drawing.Point(14, 5);
            this.rbKomitehPriceND.Name = "rbKomitehPriceND";
            this.rbKomitehPriceND.Size = new System.Drawing.Size(146, 18);
            this.rbKomitehPriceND.TabIndex = 2;
            this.rbKomitehPriceND.TabStop = true;
            this.rbKomitehPriceND.Text = "مراکز غیردولتی و نظامی";
            this.rbKomitehPriceND.UseVisualStyleBackColor = true;
            this.rbKomitehPriceKH.AutoSize = true;
            this.rbKomitehPriceKH.Location = new System.Drawing.Point(296, 5);
            this.rbKomitehPriceKH.Name = "rbKomitehPriceKH";
            this.rbKomitehPriceKH.Size = new System.Drawing.Size(97, 18);
            this.rbKomitehPriceKH.TabIndex = 0;
            this.rbKomitehPriceKH.TabStop = true;
            this.rbKomitehPriceKH.Text = "مراکز خصوصی";
            this.rbKomitehPriceKH.UseVisualStyleBackColor = true;
            this.rbKomitehPriceD.AutoSize = true;
            this.rbKomitehPriceD.Location = new System.Drawing.Point(186, 5);
            this.rbKomitehPriceD.Name = "rbKomitehPriceD";
            this.rbKomitehPriceD.Size = new System.Drawing.Size(84, 18);
            this.rbKomitehPriceD.TabIndex = 1;
            this.rbKomitehPriceD.TabStop = true;
            this.rbKomitehPriceD.Text = "مراکز دولتی";
            this.rbKomitehPriceD.UseVisualStyleBackColor = true;
            this.btnSaveFranshiz.Anchor = AnchorStyles.Top;
            this.btnSaveFranshiz.ButtonMode = ParizButton.Mode.Record;
            this.btnSaveFranshiz.Image = (System.Drawing.Image)resources.GetObject("btnSaveFranshiz.Image");
            this.btnSaveFranshiz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSaveFranshiz.Location = new System.Drawing.Point(438, 270);
            this.btnSaveFranshiz.Name = "btnSaveFranshiz";
            this.btnSaveFranshiz.Size = new System.Drawing.Size(66, 29);
            this.btnSaveFranshiz.TabIndex = 1;
            this.btnSaveFranshiz.Text = "ثبت";
            this.btnSaveFranshiz.TextAdv = "";
            this.btnSaveFranshiz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.btnSaveFranshiz.Click += new EventHandler(this.btnSaveFranshiz_Click);
            this.btnCancelFranshiz.Anchor = AnchorStyles.Top;
            this.btnCancelFranshiz.ButtonMode = ParizButton.Mode.Clear;
            this.btnCancelFranshiz.Image = (System.Drawing.Image)resources.GetObject("btnCancelFranshiz.Image");
            this.btnCancelFranshiz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancelFranshiz.Location = new System.Drawing.Point(366, 270);
            this.btnCancelFranshiz.Name = "btnCancelFranshiz";
            this.btnCancelFranshiz.Size = new System.Drawing.Size(66, 29);
            this.btnCancelFranshiz.TabIndex = 2;
            this.btnCancelFranshiz.Text = "انصراف";
            this.btnCancelFranshiz.TextAdv = "";
            this.btnCancelFranshiz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.btnCancelFranshiz.Click += new EventHandler(this.btnCancelFranshiz_Click);
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)178);
            dataGridViewCellStyle8.NullValue = (object)resources.GetObject("dataGridViewCellStyle8.NullValue");
            this.dataGridViewImageColumn1.DefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewImageColumn1.HeaderText = "";
            this.dataGridViewImageColumn1.Image = global::RadMain.Properties.Resources.GridDelete;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.Resizable = DataGridViewTriState.True;
            this.dataGridViewImageColumn1.Width = 30;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(916, 523);
            this.Controls.Add((Control)this.panel3);
            this.MinimumSize = new System.Drawing.Size(932, 561);
            this.Name = "frmServiceList";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "تغییر تعرفه";

            this.Load += new EventHandler(this.frmServiceList_Load);
            this.panel3.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.gridServices).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
