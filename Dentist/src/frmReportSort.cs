/*
 * Lets the user keep the default report ordering or pick three sort priorities, and rejects a
 * choice that repeats a priority. Priorities one and two are stored as the combo index plus one,
 * giving 1 to 3. Priority three is the raw index, where 0 is the leading placeholder entry meaning
 * no third key. The constructor maps the stored values onto the combos, the radio handler enables
 * or resets them, and GetParam maps them back and validates them.
 */
namespace Dentist
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmReportSort : Form
    {
        private IContainer components;
        private Panel panel1;
        private Label label9;
        private Label label7;
        private ComboBox cbSort2;
        /// <summary>
        /// Has one more item than the other two combos, because its first entry stands for no third
        /// key.
        /// </summary>
        private ComboBox cbSort3;
        private ComboBox cbSort1;
        private Label label8;
        private Label label1;
        private Panel pnlSort;
        private RadioButton rbSelection;
        private RadioButton rbDefault;

        /// <summary>
        /// Expects sort1 and sort2 in the range 1 to 3 and sort3 in the range 0 to 3, matching the
        /// item lists, because larger values make the SelectedIndex assignments throw.
        /// </summary>
        public frmReportSort(bool selection_mode, int sort1, int sort2, int sort3)
        {
            this.InitializeComponent();
            base.Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            base.BackColor = DordeRa.MedicalVars.formBackColor;
            if (selection_mode)
            {
                this.rbSelection.Checked = true;
                this.cbSort1.SelectedIndex = sort1 - 1;
                this.cbSort2.SelectedIndex = sort2 - 1;
                this.cbSort3.SelectedIndex = sort3;
            }
            else
            {
                this.rbDefault.Checked = true;
                this.cbSort1.SelectedIndex = 0;
                this.cbSort2.SelectedIndex = 1;
                this.cbSort3.SelectedIndex = 0;
            }
            // This line matters in the default branch: rbDefault is already checked by the
            // designer, so no CheckedChanged fires and nothing else disables the panel.
            this.pnlSort.Enabled = this.rbSelection.Checked;
        }

        internal bool GetParam(out bool _selection_mode, out int _sort1, out int _sort2, out int _sort3)
        {
            _selection_mode = this.rbSelection.Checked;
            if (this.rbSelection.Checked)
            {
                _sort1 = this.cbSort1.SelectedIndex + 1;
                _sort2 = this.cbSort2.SelectedIndex + 1;
                _sort3 = this.cbSort3.SelectedIndex;
            }
            else
            {
                _sort1 = 1;
                _sort2 = 2;
                _sort3 = 0;
            }
            // A third key of 0 never equals the first two, which are at least 1, so only a
            // repeated real key fails. For example, 2, 2, 0 or 1, 3, 1 shows the error and returns
            // false, which keeps the wizard on this page.
            if ((_sort1 == _sort2) || ((_sort1 == _sort3) || (_sort2 == _sort3)))
            {
                BralaTix.ParizMessage.ShowOkMessage("اولویت های مرتب سازی نسخ صحیح نیست!", BralaTix.ParizMessageIcon.Error, "خطا");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Attached to both radio buttons, it reads rbSelection rather than the sender. Switching
        /// to the default resets the combos to the 1, 2 and none ordering.
        /// </summary>
        private void rbDefault_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbSelection.Checked)
            {
                this.pnlSort.Enabled = true;
            }
            else
            {
                this.pnlSort.Enabled = false;
                this.cbSort1.SelectedIndex = 0;
                this.cbSort2.SelectedIndex = 1;
                this.cbSort3.SelectedIndex = 0;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.pnlSort = new Panel();
            this.label9 = new Label();
            this.label7 = new Label();
            this.cbSort3 = new ComboBox();
            this.cbSort2 = new ComboBox();
            this.label8 = new Label();
            this.cbSort1 = new ComboBox();
            this.rbSelection = new RadioButton();
            this.rbDefault = new RadioButton();
            this.label1 = new Label();
            this.panel1.SuspendLayout();
            this.pnlSort.SuspendLayout();
            base.SuspendLayout();
            this.panel1.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
            this.panel1.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.pnlSort);
            this.panel1.Controls.Add(this.rbSelection);
            this.panel1.Controls.Add(this.rbDefault);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0xb2);
            this.panel1.Location = new Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.RightToLeft = RightToLeft.Yes;
            this.panel1.Size = new Size(420, 248);
            this.panel1.TabIndex = 0;
            this.pnlSort.BorderStyle = BorderStyle.Fixed3D;
            this.pnlSort.Controls.Add(this.label9);
            this.pnlSort.Controls.Add(this.label7);
            this.pnlSort.Controls.Add(this.cbSort3);
            this.pnlSort.Controls.Add(this.cbSort2);
            this.pnlSort.Controls.Add(this.label8);
            this.pnlSort.Controls.Add(this.cbSort1);
            this.pnlSort.Location = new Point(0x36, 0x69);
            this.pnlSort.Name = "pnlSort";
            this.pnlSort.Size = new Size(0x137, 0x76);
            this.pnlSort.TabIndex = 12;
            this.label9.Anchor = AnchorStyles.None;
            this.label9.AutoSize = true;
            this.label9.Location = new Point(0xcf, 0x56);
            this.label9.Name = "label9";
            this.label9.Size = new Size(0x45, 14);
            this.label9.TabIndex = 10;
            this.label9.Text = "اولویت سوم:";
            this.label7.Anchor = AnchorStyles.None;
            this.label7.AutoSize = true;
            this.label7.Location = new Point(0xcf, 50);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0x3f, 14);
            this.label7.TabIndex = 10;
            this.label7.Text = "اولویت دوم:";
            this.cbSort3.Anchor = AnchorStyles.None;
            this.cbSort3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSort3.FormattingEnabled = true;
            this.cbSort3.Items.AddRange(new object[] { "-----------", "تاریخ مراجعه", "پزشک معالج", "خدمت پزشکی" });
            this.cbSort3.Location = new Point(0x1f, 0x52);
            this.cbSort3.Name = "cbSort3";
            this.cbSort3.Size = new Size(0xac, 0x16);
            this.cbSort3.TabIndex = 2;
            this.cbSort2.Anchor = AnchorStyles.None;
            this.cbSort2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSort2.FormattingEnabled = true;
            this.cbSort2.Items.AddRange(new object[] { "تاریخ مراجعه", "پزشک معالج", "خدمت پزشکی" });
            this.cbSort2.Location = new Point(0x1f, 0x2e);
            this.cbSort2.Name = "cbSort2";
            this.cbSort2.Size = new Size(0xac, 0x16);
            this.cbSort2.TabIndex = 1;
            this.label8.Anchor = AnchorStyles.None;
            this.label8.AutoSize = true;
            this.label8.Location = new Point(0xcf, 14);
            this.label8.Name = "label8";
            this.label8.Size = new Size(0x3d, 14);
            this.label8.TabIndex = 10;
            this.label8.Text = "اولویت اول:";
            this.cbSort1.Anchor = AnchorStyles.None;
            this.cbSort1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSort1.FormattingEnabled = true;
            this.cbSort1.Items.AddRange(new object[] { "تاریخ مراجعه", "پزشک معالج", "خدمت پزشکی" });
            this.cbSort1.Location = new Point(0x1f, 10);
            this.cbSort1.Name = "cbSort1";
            this.cbSort1.Size = new Size(0xac, 0x16);
            this.cbSort1.TabIndex = 0;
            this.rbSelection.AutoSize = true;
            this.rbSelection.Location = new Point(0xd3, 0x53);
            this.rbSelection.Name = "rbSelection";
            this.rbSelection.Size = new Size(0x9a, 0x12);
            this.rbSelection.TabIndex = 11;
            this.rbSelection.Text = "انتخاب اولویت مرتب سازی";
            this.rbSelection.UseVisualStyleBackColor = true;
            this.rbSelection.CheckedChanged += new EventHandler(this.rbDefault_CheckedChanged);
            this.rbDefault.AutoSize = true;
            this.rbDefault.Checked = true;
            this.rbDefault.Location = new Point(0x103, 0x32);
            this.rbDefault.Name = "rbDefault";
            this.rbDefault.Size = new Size(0x6a, 0x12);
            this.rbDefault.TabIndex = 11;
            this.rbDefault.TabStop = true;
            this.rbDefault.Text = "حالت پیش فرض";
            this.rbDefault.UseVisualStyleBackColor = true;
            this.rbDefault.CheckedChanged += new EventHandler(this.rbDefault_CheckedChanged);
            this.label1.Anchor = AnchorStyles.None;
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.FromArgb(0, 0, 0xc0);
            this.label1.Location = new Point(0x92, 0x19);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x5c, 14);
            this.label1.TabIndex = 10;
            this.label1.Text = "نحوه مرتب سازی";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x1bc, 0x110);
            base.Controls.Add(this.panel1);
            base.Name = "frmOutputSort";
            this.Text = "frmReportSort";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlSort.ResumeLayout(false);
            this.pnlSort.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
