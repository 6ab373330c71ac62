/*
 * Wraps a DataGridView in a right-to-left user control with three fixed columns: a check box
 * column, then edit and delete image columns. Clicks in those three columns go to the handlers the
 * host assigns through RowSelect, RowEdit and RowDelete. The host adds its own data columns with
 * AddTextBoxColumn and AddCheckBoxColumn, which place them ahead of the edit and delete columns.
 * The edit and delete icons show only on the current row: RowEnter fills them in and RowLeave sets
 * them back to null.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BralaTix {
    public class BrireriaGrid : UserControl {
        /// <summary>
        /// These are plain delegate fields, not events. Each holds one handler, which is replaced
        /// whenever the matching property is assigned, and each is called only from
        /// grid1_CellClick.
        /// </summary>
        private DataGridViewCellEventHandler rowDelete;
        private DataGridViewCellEventHandler rowEdit;
        private DataGridViewCellEventHandler rowSelect;
        private IContainer components;
        public DataGridView Grid;
        private DataGridViewCheckBoxColumn clSelect;
        private DataGridViewImageColumn clEdit;
        private DataGridViewImageColumn clDelete;

        public BrireriaGrid() {
            InitializeComponent();
            // With NullValue set to null, image cells that hold null draw nothing instead of the
            // column's default placeholder image, so rows other than the current one show empty
            // edit and delete cells.
            clDelete.DefaultCellStyle.NullValue = null;
            clEdit.DefaultCellStyle.NullValue = null;
        }

        private void grid1_CellClick(object sender, DataGridViewCellEventArgs e) {
            // RowIndex is -1 for a header click, so header clicks never reach the handlers.
            // Columns are matched by IndexOf rather than a fixed number because the Add methods
            // shift the edit and delete columns to the right. Each handler receives the inner Grid
            // as sender.
            if(e.RowIndex >= 0) {
                if(e.ColumnIndex == Grid.Columns.IndexOf(clDelete)) {
                    // مربوط نمودن به کد کاربر
                    rowDelete.DynamicInvoke(new object[] { Grid, e });
                }
                else if(e.ColumnIndex == Grid.Columns.IndexOf(clEdit)) {
                    // مربوط نمودن به کد کاربر
                    rowEdit.DynamicInvoke(new object[] { Grid, e });
                }
                else if(e.ColumnIndex == Grid.Columns.IndexOf(clSelect)) {
                    // مربوط نمودن به کد کاربر
                    rowSelect.DynamicInvoke(new object[] { Grid, e });
                }
            }
        }

        public DataGridViewCellEventHandler RowDelete {
            get {
                return rowDelete;
            }
            set {
                rowDelete = value;
            }
        }

        public DataGridViewCellEventHandler RowEdit {
            get {
                return rowEdit;
            }
            set {
                rowEdit = value;
            }
        }

        public DataGridViewCellEventHandler RowSelect {
            get {
                return rowSelect;
            }
            set {
                rowSelect = value;
            }
        }

        private void grid1_RowEnter(object sender, DataGridViewCellEventArgs e) {
            // The icons are placed by column name, so the names "clDelete" and "clEdit" given in
            // InitializeComponent have to stay as they are.
            Grid.Rows[e.RowIndex].Cells["clDelete"].Value = global::BralaTix.Properties.Resources.GridDelete;
            Grid.Rows[e.RowIndex].Cells["clEdit"].Value = global::BralaTix.Properties.Resources.gridEdit;
        }

        private void grid1_RowLeave(object sender, DataGridViewCellEventArgs e) {
            Grid.Rows[e.RowIndex].Cells["clDelete"].Value = null;
            Grid.Rows[e.RowIndex].Cells["clEdit"].Value = null;
        }

        public void AddTextBoxColumn(string columnName, string headerText, DataGridViewContentAlignment alignment, DataGridViewAutoSizeColumnMode sizeMode, float fillWeight, int width, string format, bool readOnly, bool visible, string dataPropertyName) {
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.HeaderText = headerText;
            column.Name = columnName;
            // Inserting at Count - 2 keeps the edit and delete columns last. With only the three
            // built-in columns, Count is 3, so the first added column goes to index 1, right after
            // the select column. The next one, with Count 4, goes to index 2, after it.
            Grid.Columns.Insert(Grid.Columns.Count - 2, column);
            Grid.Columns[columnName].DefaultCellStyle.Alignment = alignment;
            // A width of 0 turns on auto-sizing with sizeMode and fillWeight. Any other width is
            // fixed, and those two arguments are then ignored.
            if(width == 0) {
                Grid.Columns[columnName].AutoSizeMode = sizeMode;
                Grid.Columns[columnName].FillWeight = fillWeight;
            }
            else
                Grid.Columns[columnName].Width = width;
            if(format != "")
                Grid.Columns[columnName].DefaultCellStyle.Format = format;
            Grid.Columns[columnName].ReadOnly = readOnly;
            Grid.Columns[columnName].Visible = visible;
            if(dataPropertyName != "")
                Grid.Columns[columnName].DataPropertyName = dataPropertyName;
        }
        public void AddCheckBoxColumn(string columnName, string headerText, bool readOnly, bool visible, string dataPropertyName) {
            DataGridViewCheckBoxColumn column = new DataGridViewCheckBoxColumn();
            column.HeaderText = headerText;
            column.Name = columnName;
            Grid.Columns.Insert(Grid.Columns.Count - 2, column);
            Grid.Columns[columnName].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            Grid.Columns[columnName].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            Grid.Columns[columnName].ReadOnly = readOnly;
            Grid.Columns[columnName].Visible = visible;
            if(dataPropertyName != "")
                Grid.Columns[columnName].DataPropertyName = dataPropertyName;
        }

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AutoGenerateColumns is off, so a bound DataSource shows only the columns whose
        /// DataPropertyName names one of its fields. The grid is read-only with single full-row
        /// selection, and CellClick, RowEnter and RowLeave are wired here.
        /// </summary>
        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Grid = new System.Windows.Forms.DataGridView();
            this.clSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.clEdit = new System.Windows.Forms.DataGridViewImageColumn();
            this.clDelete = new System.Windows.Forms.DataGridViewImageColumn();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            this.SuspendLayout();
            // Grid
            this.Grid.AllowUserToAddRows = false;
            this.Grid.AllowUserToDeleteRows = false;
            this.Grid.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Beige;
            this.Grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.Grid.AutoGenerateColumns = false;
            this.Grid.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.Grid.ColumnHeadersHeight = 25;
            this.Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clSelect,
            this.clEdit,
            this.clDelete});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.Grid.DefaultCellStyle = dataGridViewCellStyle3;
            this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.Grid.GridColor = System.Drawing.SystemColors.Control;
            this.Grid.Location = new System.Drawing.Point(0, 0);
            this.Grid.MultiSelect = false;
            this.Grid.Name = "Grid";
            this.Grid.ReadOnly = true;
            this.Grid.RowHeadersVisible = false;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.Grid.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.Grid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.Grid.RowTemplate.Height = 24;
            this.Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Grid.Size = new System.Drawing.Size(236, 124);
            this.Grid.TabIndex = 0;
            this.Grid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid1_CellClick);
            this.Grid.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid1_RowEnter);
            this.Grid.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid1_RowLeave);
            // clSelect
            this.clSelect.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.clSelect.HeaderText = "انصراف";
            this.clSelect.Name = "clSelect";
            this.clSelect.ReadOnly = true;
            this.clSelect.ToolTipText = "انصراف";
            this.clSelect.Width = 46;
            // clEdit
            this.clEdit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.clEdit.HeaderText = "تصحيح";
            this.clEdit.Name = "clEdit";
            this.clEdit.ReadOnly = true;
            this.clEdit.ToolTipText = "تصحيح";
            this.clEdit.Width = 45;
            // clDelete
            this.clDelete.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.clDelete.HeaderText = "حذف";
            this.clDelete.Name = "clDelete";
            this.clDelete.ReadOnly = true;
            this.clDelete.ToolTipText = "حذف";
            this.clDelete.Width = 38;
            // BrireriaGrid
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Grid);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.Name = "BrireriaGrid";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Size = new System.Drawing.Size(236, 124);
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
