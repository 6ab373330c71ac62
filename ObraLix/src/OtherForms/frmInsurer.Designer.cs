namespace ObraLix.OtherForms
{
    partial class frmInsurer
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle idStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle editStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInsurer));
            System.Windows.Forms.DataGridViewCellStyle deleteStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel4 = new System.Windows.Forms.Panel();
            this.gridInsurer = new System.Windows.Forms.DataGridView();
            this.clID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clActive = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.clEdit = new System.Windows.Forms.DataGridViewImageColumn();
            this.clDelete = new System.Windows.Forms.DataGridViewImageColumn();
            this.btnNew = new BralaTix.ParizButton();
            this.btnReturn = new BralaTix.ParizButton();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridInsurer)).BeginInit();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.BackColor = System.Drawing.SystemColors.Control;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.gridInsurer);
            this.panel4.Controls.Add(this.btnNew);
            this.panel4.Controls.Add(this.btnReturn);
            this.panel4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.panel4.Location = new System.Drawing.Point(12, 12);
            this.panel4.Name = "panel4";
            this.panel4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.panel4.Size = new System.Drawing.Size(599, 511);
            this.panel4.TabIndex = 1;
            // 
            // gridInsurer
            // 
            this.gridInsurer.AllowUserToAddRows = false;
            this.gridInsurer.AllowUserToDeleteRows = false;
            this.gridInsurer.AllowUserToResizeColumns = false;
            this.gridInsurer.AllowUserToResizeRows = false;
            this.gridInsurer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridInsurer.BackgroundColor = System.Drawing.Color.White;
            this.gridInsurer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = System.Drawing.SystemColors.Control;
            headerStyle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridInsurer.ColumnHeadersDefaultCellStyle = headerStyle;
            this.gridInsurer.ColumnHeadersHeight = 30;
            this.gridInsurer.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridInsurer.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clID,
            this.clName,
            this.clActive,
            this.clEdit,
            this.clDelete});
            this.gridInsurer.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gridInsurer.Location = new System.Drawing.Point(3, 3);
            this.gridInsurer.MultiSelect = false;
            this.gridInsurer.Name = "gridInsurer";
            this.gridInsurer.ReadOnly = true;
            this.gridInsurer.RowHeadersVisible = false;
            this.gridInsurer.RowTemplate.Height = 25;
            this.gridInsurer.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridInsurer.Size = new System.Drawing.Size(591, 461);
            this.gridInsurer.TabIndex = 5;
            this.gridInsurer.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridInsurer_CellClick);
            // 
            // clID
            // 
            this.clID.DataPropertyName = "ID";
            idStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.clID.DefaultCellStyle = idStyle;
            this.clID.HeaderText = "ID";
            this.clID.Name = "clID";
            this.clID.ReadOnly = true;
            this.clID.Visible = false;
            // 
            // clName
            // 
            this.clName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clName.DataPropertyName = "bname";
            this.clName.FillWeight = 120F;
            this.clName.HeaderText = "نام سازمان بیمه گر";
            this.clName.Name = "clName";
            this.clName.ReadOnly = true;
            // 
            // clActive
            // 
            this.clActive.DataPropertyName = "flag";
            this.clActive.HeaderText = "فعال";
            this.clActive.Name = "clActive";
            this.clActive.ReadOnly = true;
            this.clActive.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clActive.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.clActive.Width = 86;
            // 
            // clEdit
            // 
            editStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            editStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            editStyle.NullValue = resources.GetObject("dataGridViewCellStyle3.NullValue");
            this.clEdit.DefaultCellStyle = editStyle;
            this.clEdit.HeaderText = "ویرایش";
            this.clEdit.Image = global::ObraLix.Properties.Resources.gridEdit;
            this.clEdit.Name = "clEdit";
            this.clEdit.ReadOnly = true;
            this.clEdit.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clEdit.Width = 50;
            // 
            // clDelete
            // 
            deleteStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            deleteStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            deleteStyle.NullValue = resources.GetObject("dataGridViewCellStyle4.NullValue");
            this.clDelete.DefaultCellStyle = deleteStyle;
            this.clDelete.HeaderText = "حذف";
            this.clDelete.Image = global::ObraLix.Properties.Resources.GridDelete;
            this.clDelete.Name = "clDelete";
            this.clDelete.ReadOnly = true;
            this.clDelete.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clDelete.Width = 50;
            // 
            // btnNew
            // 
            this.btnNew.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnNew.ButtonMode = BralaTix.ParizButton.Mode.New;
            this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
            this.btnNew.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNew.Location = new System.Drawing.Point(298, 470);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(86, 29);
            this.btnNew.TabIndex = 3;
            this.btnNew.Text = "بیمه جدید";
            this.btnNew.TextAdv = "بیمه جدید";
            this.btnNew.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnReturn
            // 
            this.btnReturn.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnReturn.ButtonMode = BralaTix.ParizButton.Mode.Return;
            this.btnReturn.Image = ((System.Drawing.Image)(resources.GetObject("btnReturn.Image")));
            this.btnReturn.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnReturn.Location = new System.Drawing.Point(213, 470);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(79, 29);
            this.btnReturn.TabIndex = 4;
            this.btnReturn.Text = "بازگشت";
            this.btnReturn.TextAdv = "";
            this.btnReturn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // frmInsurer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(623, 535);
            this.Controls.Add(this.panel4);
            this.MinimumSize = new System.Drawing.Size(639, 574);
            this.Name = "frmInsurer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "تعریف سازمان بیمه گر";
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridInsurer)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel4;
        private BralaTix.ParizButton btnNew;
        private BralaTix.ParizButton btnReturn;
        private System.Windows.Forms.DataGridView gridInsurer;
        private System.Windows.Forms.DataGridViewTextBoxColumn clID;
        private System.Windows.Forms.DataGridViewTextBoxColumn clName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn clActive;
        private System.Windows.Forms.DataGridViewImageColumn clEdit;
        private System.Windows.Forms.DataGridViewImageColumn clDelete;
    }
}
