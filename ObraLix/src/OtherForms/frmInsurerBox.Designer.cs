using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObraLix.OtherForms
{
    partial class frmInsurerBox
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle imageColumn1Style = new DataGridViewCellStyle();
            DataGridViewCellStyle imageColumn2Style = new DataGridViewCellStyle();
            DataGridViewCellStyle subInsCodeStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle editStyle = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmInsurerBox));
            DataGridViewCellStyle deleteStyle = new DataGridViewCellStyle();
            this.panel4 = new Panel();
            this.gridInsurer = new DataGridView();
            this.dataGridViewImageColumn1 = new DataGridViewImageColumn();
            this.dataGridViewImageColumn2 = new DataGridViewImageColumn();
            this.btnNew = new BralaTix.ParizButton();
            this.btnReturn = new BralaTix.ParizButton();
            this.clSubInsCode = new DataGridViewTextBoxColumn();
            this.clInsCode = new DataGridViewTextBoxColumn();
            this.clInsName = new DataGridViewTextBoxColumn();
            this.clSubInsName = new DataGridViewTextBoxColumn();
            this.clActive = new DataGridViewCheckBoxColumn();
            this.clEdit = new DataGridViewImageColumn();
            this.clDelete = new DataGridViewImageColumn();
            this.panel4.SuspendLayout();
            ((ISupportInitialize)(this.gridInsurer)).BeginInit();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel4.BackColor = SystemColors.Control;
            this.panel4.BorderStyle = BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.gridInsurer);
            this.panel4.Controls.Add(this.btnNew);
            this.panel4.Controls.Add(this.btnReturn);
            this.panel4.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.panel4.Location = new Point(12, 12);
            this.panel4.Name = "panel4";
            this.panel4.RightToLeft = RightToLeft.Yes;
            this.panel4.Size = new Size(777, 528);
            this.panel4.TabIndex = 2;
            // 
            // gridInsurer
            // 
            this.gridInsurer.AllowUserToAddRows = false;
            this.gridInsurer.AllowUserToDeleteRows = false;
            this.gridInsurer.AllowUserToResizeColumns = false;
            this.gridInsurer.AllowUserToResizeRows = false;
            this.gridInsurer.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridInsurer.BackgroundColor = Color.White;
            this.gridInsurer.BorderStyle = BorderStyle.Fixed3D;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = SystemColors.Control;
            headerStyle.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.gridInsurer.ColumnHeadersDefaultCellStyle = headerStyle;
            this.gridInsurer.ColumnHeadersHeight = 30;
            this.gridInsurer.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridInsurer.Columns.AddRange(new DataGridViewColumn[] {
                this.clSubInsCode,
                this.clInsCode,
                this.clInsName,
                this.clSubInsName,
                this.clActive,
                this.clEdit,
                this.clDelete});
            this.gridInsurer.EditMode = DataGridViewEditMode.EditOnEnter;
            this.gridInsurer.Location = new Point(3, 3);
            this.gridInsurer.MultiSelect = false;
            this.gridInsurer.Name = "gridInsurer";
            this.gridInsurer.ReadOnly = true;
            this.gridInsurer.RowHeadersVisible = false;
            this.gridInsurer.RowTemplate.Height = 25;
            this.gridInsurer.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gridInsurer.Size = new Size(769, 478);
            this.gridInsurer.TabIndex = 5;
            this.gridInsurer.CellClick += new DataGridViewCellEventHandler(this.gridInsurer_CellClick);
            // 
            // dataGridViewImageColumn1
            // 
            imageColumn1Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            imageColumn1Style.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            imageColumn1Style.NullValue = resources.GetObject("dataGridViewCellStyle11.NullValue");
            this.dataGridViewImageColumn1.DefaultCellStyle = imageColumn1Style;
            this.dataGridViewImageColumn1.HeaderText = "ویرایش";
            this.dataGridViewImageColumn1.Image = ObraLix.Properties.Resources.gridEdit;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.ReadOnly = true;
            this.dataGridViewImageColumn1.Resizable = DataGridViewTriState.True;
            this.dataGridViewImageColumn1.Width = 50;
            // 
            // dataGridViewImageColumn2
            // 
            imageColumn2Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            imageColumn2Style.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            imageColumn2Style.NullValue = resources.GetObject("dataGridViewCellStyle12.NullValue");
            this.dataGridViewImageColumn2.DefaultCellStyle = imageColumn2Style;
            this.dataGridViewImageColumn2.HeaderText = "حذف";
            this.dataGridViewImageColumn2.Image = ObraLix.Properties.Resources.GridDelete;
            this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            this.dataGridViewImageColumn2.ReadOnly = true;
            this.dataGridViewImageColumn2.Resizable = DataGridViewTriState.True;
            this.dataGridViewImageColumn2.Width = 50;
            // 
            // btnNew
            // 
            this.btnNew.Anchor = AnchorStyles.Bottom;
            this.btnNew.ButtonMode = BralaTix.ParizButton.Mode.New;
            this.btnNew.Image = ((Image)(resources.GetObject("btnNew.Image")));
            this.btnNew.ImageAlign = ContentAlignment.MiddleRight;
            this.btnNew.Location = new Point(379, 487);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new Size(101, 29);
            this.btnNew.TabIndex = 3;
            this.btnNew.Text = "صندوق جدید";
            this.btnNew.TextAdv = "صندوق جدید";
            this.btnNew.TextAlign = ContentAlignment.MiddleLeft;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnReturn
            // 
            this.btnReturn.Anchor = AnchorStyles.Bottom;
            this.btnReturn.ButtonMode = BralaTix.ParizButton.Mode.Return;
            this.btnReturn.Image = ((Image)(resources.GetObject("btnReturn.Image")));
            this.btnReturn.ImageAlign = ContentAlignment.MiddleRight;
            this.btnReturn.Location = new Point(294, 487);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new Size(79, 29);
            this.btnReturn.TabIndex = 4;
            this.btnReturn.Text = "بازگشت";
            this.btnReturn.TextAdv = "";
            this.btnReturn.TextAlign = ContentAlignment.MiddleLeft;
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // clSubInsCode
            // 
            this.clSubInsCode.DataPropertyName = "SubInsCode";
            subInsCodeStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.clSubInsCode.DefaultCellStyle = subInsCodeStyle;
            this.clSubInsCode.HeaderText = "SubInsCode";
            this.clSubInsCode.Name = "clSubInsCode";
            this.clSubInsCode.ReadOnly = true;
            this.clSubInsCode.Visible = false;
            // 
            // clInsCode
            // 
            this.clInsCode.DataPropertyName = "InsCode";
            this.clInsCode.HeaderText = "InsCode";
            this.clInsCode.Name = "clInsCode";
            this.clInsCode.ReadOnly = true;
            this.clInsCode.Visible = false;
            // 
            // clInsName
            // 
            this.clInsName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.clInsName.DataPropertyName = "InsName";
            this.clInsName.FillWeight = 120F;
            this.clInsName.HeaderText = "نام سازمان بیمه گر";
            this.clInsName.Name = "clInsName";
            this.clInsName.ReadOnly = true;
            // 
            // clSubInsName
            // 
            this.clSubInsName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.clSubInsName.DataPropertyName = "SubInsName";
            this.clSubInsName.FillWeight = 120F;
            this.clSubInsName.HeaderText = "نام صندوق بیمه";
            this.clSubInsName.Name = "clSubInsName";
            this.clSubInsName.ReadOnly = true;
            // 
            // clActive
            // 
            this.clActive.DataPropertyName = "flag";
            this.clActive.HeaderText = "فعال";
            this.clActive.Name = "clActive";
            this.clActive.ReadOnly = true;
            this.clActive.Resizable = DataGridViewTriState.True;
            this.clActive.SortMode = DataGridViewColumnSortMode.Automatic;
            this.clActive.Width = 86;
            // 
            // clEdit
            // 
            editStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            editStyle.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            editStyle.NullValue = resources.GetObject("dataGridViewCellStyle9.NullValue");
            this.clEdit.DefaultCellStyle = editStyle;
            this.clEdit.HeaderText = "ویرایش";
            this.clEdit.Image = ObraLix.Properties.Resources.gridEdit;
            this.clEdit.Name = "clEdit";
            this.clEdit.ReadOnly = true;
            this.clEdit.Resizable = DataGridViewTriState.True;
            this.clEdit.Width = 50;
            // 
            // clDelete
            // 
            deleteStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            deleteStyle.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            deleteStyle.NullValue = resources.GetObject("dataGridViewCellStyle10.NullValue");
            this.clDelete.DefaultCellStyle = deleteStyle;
            this.clDelete.HeaderText = "حذف";
            this.clDelete.Image = ObraLix.Properties.Resources.GridDelete;
            this.clDelete.Name = "clDelete";
            this.clDelete.ReadOnly = true;
            this.clDelete.Resizable = DataGridViewTriState.True;
            this.clDelete.Width = 50;
            // 
            // frmInsurerBox
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(801, 552);
            this.Controls.Add(this.panel4);
            this.Name = "frmInsurerBox";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "تعریف صندوق بیمه";
            this.panel4.ResumeLayout(false);
            ((ISupportInitialize)(this.gridInsurer)).EndInit();
            this.ResumeLayout(false);
        }

        private Panel panel4;
        private DataGridView gridInsurer;
        private BralaTix.ParizButton btnNew;
        private BralaTix.ParizButton btnReturn;
        private DataGridViewImageColumn dataGridViewImageColumn1;
        private DataGridViewImageColumn dataGridViewImageColumn2;
        private DataGridViewTextBoxColumn clSubInsCode;
        private DataGridViewTextBoxColumn clInsCode;
        private DataGridViewTextBoxColumn clInsName;
        private DataGridViewTextBoxColumn clSubInsName;
        private DataGridViewCheckBoxColumn clActive;
        private DataGridViewImageColumn clEdit;
        private DataGridViewImageColumn clDelete;
    }
}
