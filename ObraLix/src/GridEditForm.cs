using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BralaTix;
using DordeRa;

namespace ObraLix
{
    /// <summary>
    /// A table shown in a grid: the rows of one SELECT, edited in place and written back on Save with
    /// one INSERT/UPDATE/DELETE per changed row. The forms that edit a plain table derive from it.
    /// </summary>
    public partial class GridEditForm : Form
    {
        protected DataTable table;
        readonly string tableName, keyColumn, selectText;
        string[] editColumns;
        protected object[] selectArgs = new object[0];
        readonly bool keyIsCounter;

        protected GridEditForm() { InitializeComponent(); }

        protected GridEditForm(string title, string tableName, string selectText, string keyColumn, bool keyIsCounter, bool allowAddDelete, params string[] editColumns)
        {
            InitializeComponent();
            Text = title;
            BackColor = MedicalVars.formBackColor;
            this.tableName = tableName; this.selectText = selectText; this.keyColumn = keyColumn;
            this.keyIsCounter = keyIsCounter; this.editColumns = editColumns;
            grid.AllowUserToAddRows = grid.AllowUserToDeleteRows = allowAddDelete;
            // A select with ? placeholders is not loaded here. The derived constructor sets
            // selectArgs and then calls LoadTable itself.
            if (!selectText.Contains("?")) LoadTable();
        }

        protected void LoadTable()
        {
            if (!Sql.Query(selectText, out table, selectArgs)) return;
            // When no edit columns were passed, the first load makes every column but the key
            // editable.
            if (editColumns.Length == 0)
                editColumns = table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).Where(c => c != keyColumn).ToArray();
            grid.DataSource = table;
            foreach (DataGridViewColumn c in grid.Columns)
                c.ReadOnly = !editColumns.Contains(c.DataPropertyName) && !(c.DataPropertyName == keyColumn && !keyIsCounter);
        }

        /// <summary>Checks a row before it is written; derived forms refuse rows here with a message.</summary>
        protected virtual bool CheckRow(DataRow row) => true;

        protected internal bool SaveTable()
        {
            grid.EndEdit();
            // Both cases count as a successful save: GetChanges returns null when nothing changed,
            // and table is null when the load failed.
            DataTable changes = table?.GetChanges();
            if (changes == null) return true;
            var cmds = new List<object[]>();
            foreach (DataRow r in changes.Rows)
            {
                if (r.RowState == DataRowState.Deleted)
                {
                    // A deleted row can only be read through its Original version.
                    cmds.Add(new object[] { $"DELETE FROM {tableName} WHERE {keyColumn}=?", r[keyColumn, DataRowVersion.Original] });
                    continue;
                }
                // One refused row ends the save before any command runs, and every change stays
                // pending.
                if (!CheckRow(r)) return false;
                var cols = editColumns.ToList();
                // A non-counter key must be written on insert; a counter key is left for the
                // database to assign.
                if (r.RowState == DataRowState.Added && !keyIsCounter) cols.Insert(0, keyColumn);
                var cmd = new List<object>();
                if (r.RowState == DataRowState.Added)
                    cmd.Add($"INSERT INTO {tableName}({string.Join(",", cols)}) VALUES({string.Join(",", cols.Select(c => "?"))})");
                else
                    cmd.Add($"UPDATE {tableName} SET {string.Join(",", cols.Select(c => c + "=?"))} WHERE {keyColumn}=?");
                cmd.AddRange(cols.Select(c => r[c]));
                // The WHERE uses the original key, so the UPDATE still finds the row after the
                // user edits a non-counter key.
                if (r.RowState != DataRowState.Added) cmd.Add(r[keyColumn, DataRowVersion.Original]);
                cmds.Add(cmd.ToArray());
            }
            if (!Sql.Run(cmds.ToArray())) return false;
            // Changes are accepted only after every command succeeded, so a failed save keeps them
            // for another try.
            table.AcceptChanges();
            return true;
        }

        protected virtual void btnSave_Click(object sender, EventArgs e)
        {
            if (SaveTable())
            {
                ParizMessage.ShowOkMessage("اطلاعات با موفقیت ذخیره شد", ParizMessageIcon.Information, Text);
                LoadTable();
            }
        }

        private void btnClose_Click(object sender, EventArgs e) => Close();
    }
}
