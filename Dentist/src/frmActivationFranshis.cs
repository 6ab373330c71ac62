/*
 * Lets the user choose which of four insurers are active, Tamin, Khadamat, Niroo and Naft, and
 * enter a contract code for each. On load it checks the insurers that the Insurance table flags
 * and fills in their saved codes, then forces on and locks the insurer named by ActivationModule.
 * Each checkbox's CheckedChanged handler enables or disables that insurer's panel, so only checked
 * insurers can be edited. The caller reads the result through GetParam, which validates the choice
 * and reports the Khadamat box as the salamat insurer. The is_clinic flag decides whether a
 * contract code is also required.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DordeRa.Activation;
using DordeRa;
using BralaTix;
namespace Dentist
{
    public class frmActivationFranshis : Form
    {
        /// <summary>
        /// Set once in the constructor. When true, GetParam also demands a contract code, and when
        /// false, the Niroo panel is resized.
        /// </summary>
        private bool _is_clinic;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlTamin;
        /// <summary>
        /// The four DoubleTextBox fields are created hidden and disabled with Value 30, and
        /// GetParam does not read them.
        /// </summary>
        private BralaTix.DoubleTextBox ftxtF1;
        /// <summary>
        /// The contract code boxes are dtxtB1 for Tamin, dtxtB2 for Khadamat, dtxtB31 for Niroo and
        /// dtxtNaftContractCode for Naft, and the designer limits each one to 19 characters.
        /// </summary>
        private BralaTix.DigitTextBox dtxtB1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.CheckBox cbTamin;
        private System.Windows.Forms.Panel pnlKhadamat;
        private System.Windows.Forms.Label label1;
        private BralaTix.DoubleTextBox ftxtF2;
        private BralaTix.DigitTextBox dtxtB2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// GetParam returns its state as the salamat flag, and the Salamat activation insurer locks
        /// it.
        /// </summary>
        private System.Windows.Forms.CheckBox cbKhadamat;
        private System.Windows.Forms.Panel pnlNiroo;
        private System.Windows.Forms.Label label3;
        private BralaTix.DoubleTextBox ftxtF3;
        private BralaTix.DigitTextBox dtxtB31;
        private System.Windows.Forms.Label lbl_niroo_visit;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox cbNiroo;
        private System.Windows.Forms.CheckBox cbNaft;
        private System.Windows.Forms.Panel pnlNaft;
        private BralaTix.DoubleTextBox doubleTextBox1;
        private BralaTix.DigitTextBox dtxtNaftContractCode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;

        public frmActivationFranshis(bool is_clinic)
        {
            InitializeComponent();
            // The window icon is the one Windows associates with the running executable.
            this.Icon = System.Drawing.Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            this.BackColor = DordeRa.MedicalVars.formBackColor;
            _is_clinic = is_clinic;
            // Outside clinic mode the Niroo panel takes the Tamin panel's height.
            if (!_is_clinic)
                pnlNiroo.Height = pnlTamin.Height;
        }

        /// <summary>
        /// Returns false and shows a warning when validation fails, otherwise true. Every out value
        /// is reset first, so an unchecked insurer always comes back with an empty code and a false
        /// flag, even if text was typed in its box.
        /// </summary>
        internal bool GetParam(out string _taminContractCode, out string _salamatContractCode, out string _nirooContractCode , out string _naftContractCode, out bool _flagTamin, out bool _flagSalamat, out bool _flagNiroo , out bool _flagNaft)
        {
            _taminContractCode = _salamatContractCode = _nirooContractCode = _naftContractCode = "";
            _flagTamin = _flagSalamat = _flagNiroo = _flagNaft = false;
            if (cbTamin.Checked)
            {
                // The code is taken as typed, so a checked insurer may still return an empty code.
                _taminContractCode = dtxtB1._Text;
                _flagTamin = true;
            }

            if (cbKhadamat.Checked)
            {
                _salamatContractCode = dtxtB2._Text;
                _flagSalamat = true;
            }

            if (cbNiroo.Checked)
            {
                _nirooContractCode = dtxtB31._Text;
                _flagNiroo = true;
            }

            if (cbNaft.Checked)
            {
                _naftContractCode = dtxtNaftContractCode._Text;
                _flagNaft = true;
            }

            // At least one insurer must be checked. Focus goes to the first checkbox so the user
            // can pick one.
            if (!_flagNiroo && !_flagTamin && !_flagSalamat && !_flagNaft)
            {
                BralaTix.ParizMessage.ShowOkMessage("حداقل یک مورد از انواع بیمه را انتخاب نمایید!", BralaTix.ParizMessageIcon.Warning, "خطا");
                cbTamin.Focus();
                return false;
            }
            else if (_is_clinic && (_taminContractCode == "" && _salamatContractCode == "" && _nirooContractCode == "" && _naftContractCode == ""))
            {
                BralaTix.ParizMessage.ShowOkMessage("حداقل یکی از کدهای قرارداد بیمه را وارد نمایید!", BralaTix.ParizMessageIcon.Warning, "خطا");
                // Focus goes to the Niroo code box no matter which insurers are checked.
                dtxtB31.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Clamps a box value to the range 0 to 100, for example -5 gives 0, 130 gives 100 and 30
        /// stays 30.
        /// </summary>
        private double CheckDouble(DoubleTextBox box)
        {
            // Value is read up to three times, and a value of exactly 0 or 100 is returned
            // unchanged.
            if (box.Value < 0)
                return 0;
            if (box.Value > 100)
                return 100;
            return box.Value;
        }

        /// <summary>
        /// Saved insurers are applied first and the activation insurer second, so the activation
        /// code overwrites any saved code for the same insurer. If the query fails, the form stays
        /// with every insurer unchecked.
        /// </summary>
        private void frmActivationFranshis_Load(object sender, EventArgs e)
        {
            try
            {
                DataTable dt;
                // Only rows whose flag is true are read, so an insurer without the flag keeps its
                // unchecked default.
                string sql = "SELECT id,ContractCode FROM Insurance WHERE flag=true";
                // A false result stops loading before any checkbox is set, while an exception goes
                // to the catch and reports error 145 instead.
                if (Database.Query(MedicalVars.dataConnectionString, sql, out dt) == false)
                {
                    BralaTix.ParizMessage.ShowOkMessage("خطای شماره 143", BralaTix.ParizMessageIcon.Error, "Error 143");
                    return;
                }

                
                // Rows with an id outside the four handled here are ignored. A duplicate id
                // overwrites the earlier row's values.
                foreach (DataRow dr in dt.Rows)
                {
                    // A non-numeric id throws, which skips the remaining rows and jumps to the
                    // catch.
                    switch (Convert.ToInt32(dr["id"]))
                    {
                        case 103: // Tamin Ejtemaee
                            // Checking the box also fires CheckedChanged, which enables the panel.
                            // The panel is enabled here as well.
                            cbTamin.Checked = pnlTamin.Enabled = true; // enable
                            // A null code or the value "0" means no code, so the box keeps its
                            // current text. The cast expects the column to hold a string.
                            if (!dr.IsNull("ContractCode") && dr["ContractCode"].ToString() != "0")
                                dtxtB1._Text = (string)dr["ContractCode"];
                            break;

                        case 105: // Behdashte Departemany
                            cbKhadamat.Checked = pnlKhadamat.Enabled = true; // enable
                            if (!dr.IsNull("ContractCode") && dr["ContractCode"].ToString() != "0")
                                dtxtB2._Text = (string)dr["ContractCode"];
                            break;
                        case 104: // niroo
                            cbNiroo.Checked = pnlNiroo.Enabled = true; // enable
                            if (!dr.IsNull("ContractCode") && dr["ContractCode"].ToString() != "0")
                                dtxtB31._Text = (string)dr["ContractCode"];
                            break;
                        case 106: // naft
                            cbNaft.Checked = pnlNaft.Enabled = true; // enable
                            if (!dr.IsNull("ContractCode") && dr["ContractCode"].ToString() != "0")
                                dtxtNaftContractCode._Text = (string)dr["ContractCode"];
                            break;
                    }
                }

                // The activation insurer is forced on, and both its checkbox and its code box are
                // locked so the user cannot change them. Its panel stays enabled through
                // CheckedChanged. Naft has no case here, so it is never locked.
                if (ActivationModule.ActiveInsurer != null)
                {
                    // A value other than the three cases below changes nothing.
                    switch ((ActivationInsurer)ActivationModule.ActiveInsurer)
                    {
                        case ActivationInsurer.Niroo:
                            cbNiroo.Checked = true;
                            dtxtB31._Text = ActivationModule.ActivationContractCode; 
                            // The code box is disabled but its panel is not, and the checkbox can
                            // no longer be unchecked, so GetParam always returns this insurer as
                            // chosen, with the activation code.
                            cbNiroo.Enabled = dtxtB31.Enabled = false;
                            break;
                        case ActivationInsurer.Tamin:
                            cbTamin.Checked = true;
                            dtxtB1._Text = ActivationModule.ActivationContractCode;
                            cbTamin.Enabled = dtxtB1.Enabled = false;
                            break;
                        case ActivationInsurer.Salamat:
                            cbKhadamat.Checked = true;
                            dtxtB2._Text = ActivationModule.ActivationContractCode;
                            cbKhadamat.Enabled = dtxtB2.Enabled = false;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any settings applied before the exception stay on the form.
                BralaTix.Error.SaveToFile(ex, "Error 145");
                BralaTix.ParizMessage.ShowOkMessage("خطای شماره 145", BralaTix.ParizMessageIcon.Error, "Error 145");
            }
        }

        /// <summary>
        /// Each panel follows its checkbox, so an unchecked insurer's contract code cannot be
        /// edited.
        /// </summary>
        private void cbTamin_CheckedChanged(object sender, EventArgs e)
        {
            pnlTamin.Enabled = cbTamin.Checked;
        }

        private void cbKhadamat_CheckedChanged(object sender, EventArgs e)
        {
            pnlKhadamat.Enabled = cbKhadamat.Checked;
        }

        private void cbNiroo_CheckedChanged(object sender, EventArgs e)
        {
            pnlNiroo.Enabled = cbNiroo.Checked;
        }

        private void cbNaft_CheckedChanged(object sender, EventArgs e)
        {
            pnlNaft.Enabled = cbNaft.Checked;
        }

        /// <summary>
        /// Disposes the components container when disposing, then lets the base Form dispose the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every insurer panel starts disabled here, so only Load or a click on its checkbox
        /// enables it. The CheckedChanged and Load handlers are also wired here, which is why
        /// checking a box in Load enables its panel too.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlNiroo = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.ftxtF3 = new BralaTix.DoubleTextBox();
            this.dtxtB31 = new BralaTix.DigitTextBox();
            this.lbl_niroo_visit = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.cbNiroo = new System.Windows.Forms.CheckBox();
            this.pnlKhadamat = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.ftxtF2 = new BralaTix.DoubleTextBox();
            this.dtxtB2 = new BralaTix.DigitTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cbKhadamat = new System.Windows.Forms.CheckBox();
            this.pnlTamin = new System.Windows.Forms.Panel();
            this.ftxtF1 = new BralaTix.DoubleTextBox();
            this.dtxtB1 = new BralaTix.DigitTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.cbNaft = new System.Windows.Forms.CheckBox();
            this.cbTamin = new System.Windows.Forms.CheckBox();
            this.pnlNaft = new System.Windows.Forms.Panel();
            this.doubleTextBox1 = new BralaTix.DoubleTextBox();
            this.dtxtNaftContractCode = new BralaTix.DigitTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.pnlNiroo.SuspendLayout();
            this.pnlKhadamat.SuspendLayout();
            this.pnlTamin.SuspendLayout();
            this.pnlNaft.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.pnlNaft);
            this.panel1.Controls.Add(this.pnlNiroo);
            this.panel1.Controls.Add(this.cbNiroo);
            this.panel1.Controls.Add(this.pnlKhadamat);
            this.panel1.Controls.Add(this.cbKhadamat);
            this.panel1.Controls.Add(this.pnlTamin);
            this.panel1.Controls.Add(this.cbNaft);
            this.panel1.Controls.Add(this.cbTamin);
            this.panel1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.panel1.Size = new System.Drawing.Size(490, 278);
            this.panel1.TabIndex = 0;
            // 
            // pnlNiroo
            // 
            this.pnlNiroo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlNiroo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlNiroo.Controls.Add(this.label3);
            this.pnlNiroo.Controls.Add(this.ftxtF3);
            this.pnlNiroo.Controls.Add(this.dtxtB31);
            this.pnlNiroo.Controls.Add(this.lbl_niroo_visit);
            this.pnlNiroo.Controls.Add(this.label10);
            this.pnlNiroo.Enabled = false;
            this.pnlNiroo.Location = new System.Drawing.Point(17, 25);
            this.pnlNiroo.Name = "pnlNiroo";
            this.pnlNiroo.Size = new System.Drawing.Size(454, 44);
            this.pnlNiroo.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(100, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(112, 14);
            this.label3.TabIndex = 7;
            this.label3.Text = "فرانشیز(سهم بیمار):";
            this.label3.Visible = false;
            // 
            // ftxtF3
            // 
            this.ftxtF3.Align = System.Windows.Forms.HorizontalAlignment.Left;
            this.ftxtF3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ftxtF3.BColor = System.Drawing.SystemColors.Window;
            this.ftxtF3.Enabled = false;
            this.ftxtF3.ForeColor = System.Drawing.Color.Black;
            this.ftxtF3.Location = new System.Drawing.Point(61, 10);
            this.ftxtF3.MaxLength = 5;
            this.ftxtF3.Name = "ftxtF3";
            this.ftxtF3.ReadOnly = false;
            this.ftxtF3.Right2Left = System.Windows.Forms.RightToLeft.Yes;
            this.ftxtF3.Size = new System.Drawing.Size(36, 22);
            this.ftxtF3.TabIndex = 2;
            this.ftxtF3.TextColor = System.Drawing.SystemColors.WindowText;
            this.ftxtF3.Value = 30D;
            this.ftxtF3.Visible = false;
            // 
            // dtxtB31
            // 
            this.dtxtB31._BackColor = System.Drawing.Color.White;
            this.dtxtB31._ForeColor = System.Drawing.SystemColors.WindowText;
            this.dtxtB31._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dtxtB31._Text = "";
            this.dtxtB31.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.dtxtB31.BackColor = System.Drawing.SystemColors.Control;
            this.dtxtB31.ForeColor = System.Drawing.Color.Black;
            this.dtxtB31.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.dtxtB31.Location = new System.Drawing.Point(238, 10);
            this.dtxtB31.MaxLength = 19;
            this.dtxtB31.Name = "dtxtB31";
            this.dtxtB31.ReadOnly = false;
            this.dtxtB31.Size = new System.Drawing.Size(106, 22);
            this.dtxtB31.TabIndex = 0;
            // 
            // lbl_niroo_visit
            // 
            this.lbl_niroo_visit.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lbl_niroo_visit.AutoSize = true;
            this.lbl_niroo_visit.ForeColor = System.Drawing.Color.Black;
            this.lbl_niroo_visit.Location = new System.Drawing.Point(347, 14);
            this.lbl_niroo_visit.Name = "lbl_niroo_visit";
            this.lbl_niroo_visit.Size = new System.Drawing.Size(60, 14);
            this.lbl_niroo_visit.TabIndex = 1;
            this.lbl_niroo_visit.Text = "کد قرارداد:";
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(42, 14);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(19, 14);
            this.label10.TabIndex = 1;
            this.label10.Text = "%";
            this.label10.Visible = false;
            // 
            // cbNiroo
            // 
            this.cbNiroo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbNiroo.AutoSize = true;
            this.cbNiroo.ForeColor = System.Drawing.Color.MediumBlue;
            this.cbNiroo.Location = new System.Drawing.Point(342, 4);
            this.cbNiroo.Name = "cbNiroo";
            this.cbNiroo.Size = new System.Drawing.Size(125, 18);
            this.cbNiroo.TabIndex = 2;
            this.cbNiroo.Text = "بیمه نیروهای مسلح";
            this.cbNiroo.UseVisualStyleBackColor = true;
            this.cbNiroo.CheckedChanged += new System.EventHandler(this.cbNiroo_CheckedChanged);
            // 
            // pnlKhadamat
            // 
            this.pnlKhadamat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlKhadamat.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlKhadamat.Controls.Add(this.label1);
            this.pnlKhadamat.Controls.Add(this.ftxtF2);
            this.pnlKhadamat.Controls.Add(this.dtxtB2);
            this.pnlKhadamat.Controls.Add(this.label9);
            this.pnlKhadamat.Controls.Add(this.label8);
            this.pnlKhadamat.Enabled = false;
            this.pnlKhadamat.Location = new System.Drawing.Point(17, 93);
            this.pnlKhadamat.Name = "pnlKhadamat";
            this.pnlKhadamat.Size = new System.Drawing.Size(454, 44);
            this.pnlKhadamat.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(100, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 14);
            this.label1.TabIndex = 6;
            this.label1.Text = "فرانشیز(سهم بیمار):";
            this.label1.Visible = false;
            // 
            // ftxtF2
            // 
            this.ftxtF2.Align = System.Windows.Forms.HorizontalAlignment.Left;
            this.ftxtF2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ftxtF2.BColor = System.Drawing.SystemColors.Window;
            this.ftxtF2.Enabled = false;
            this.ftxtF2.ForeColor = System.Drawing.Color.Black;
            this.ftxtF2.Location = new System.Drawing.Point(61, 9);
            this.ftxtF2.MaxLength = 5;
            this.ftxtF2.Name = "ftxtF2";
            this.ftxtF2.ReadOnly = false;
            this.ftxtF2.Right2Left = System.Windows.Forms.RightToLeft.Yes;
            this.ftxtF2.Size = new System.Drawing.Size(36, 22);
            this.ftxtF2.TabIndex = 1;
            this.ftxtF2.TextColor = System.Drawing.SystemColors.WindowText;
            this.ftxtF2.Value = 30D;
            this.ftxtF2.Visible = false;
            // 
            // dtxtB2
            // 
            this.dtxtB2._BackColor = System.Drawing.Color.White;
            this.dtxtB2._ForeColor = System.Drawing.SystemColors.WindowText;
            this.dtxtB2._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dtxtB2._Text = "";
            this.dtxtB2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.dtxtB2.BackColor = System.Drawing.SystemColors.Control;
            this.dtxtB2.ForeColor = System.Drawing.Color.Black;
            this.dtxtB2.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.dtxtB2.Location = new System.Drawing.Point(238, 9);
            this.dtxtB2.MaxLength = 19;
            this.dtxtB2.Name = "dtxtB2";
            this.dtxtB2.ReadOnly = false;
            this.dtxtB2.Size = new System.Drawing.Size(106, 22);
            this.dtxtB2.TabIndex = 0;
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(347, 13);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(60, 14);
            this.label9.TabIndex = 1;
            this.label9.Text = "کد قرارداد:";
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(42, 13);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(19, 14);
            this.label8.TabIndex = 1;
            this.label8.Text = "%";
            this.label8.Visible = false;
            // 
            // cbKhadamat
            // 
            this.cbKhadamat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbKhadamat.AutoSize = true;
            this.cbKhadamat.ForeColor = System.Drawing.Color.MediumBlue;
            this.cbKhadamat.Location = new System.Drawing.Point(342, 72);
            this.cbKhadamat.Name = "cbKhadamat";
            this.cbKhadamat.Size = new System.Drawing.Size(125, 18);
            this.cbKhadamat.TabIndex = 1;
            this.cbKhadamat.Text = "بیمه خدمات درمانی";
            this.cbKhadamat.UseVisualStyleBackColor = true;
            this.cbKhadamat.CheckedChanged += new System.EventHandler(this.cbKhadamat_CheckedChanged);
            // 
            // pnlTamin
            // 
            this.pnlTamin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTamin.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlTamin.Controls.Add(this.ftxtF1);
            this.pnlTamin.Controls.Add(this.dtxtB1);
            this.pnlTamin.Controls.Add(this.label7);
            this.pnlTamin.Controls.Add(this.label13);
            this.pnlTamin.Controls.Add(this.label14);
            this.pnlTamin.Enabled = false;
            this.pnlTamin.Location = new System.Drawing.Point(17, 161);
            this.pnlTamin.Name = "pnlTamin";
            this.pnlTamin.Size = new System.Drawing.Size(454, 44);
            this.pnlTamin.TabIndex = 3;
            // 
            // ftxtF1
            // 
            this.ftxtF1.Align = System.Windows.Forms.HorizontalAlignment.Left;
            this.ftxtF1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ftxtF1.BColor = System.Drawing.SystemColors.Window;
            this.ftxtF1.Enabled = false;
            this.ftxtF1.ForeColor = System.Drawing.Color.Black;
            this.ftxtF1.Location = new System.Drawing.Point(61, 9);
            this.ftxtF1.MaxLength = 5;
            this.ftxtF1.Name = "ftxtF1";
            this.ftxtF1.ReadOnly = false;
            this.ftxtF1.Right2Left = System.Windows.Forms.RightToLeft.Yes;
            this.ftxtF1.Size = new System.Drawing.Size(36, 22);
            this.ftxtF1.TabIndex = 1;
            this.ftxtF1.TextColor = System.Drawing.SystemColors.WindowText;
            this.ftxtF1.Value = 30D;
            this.ftxtF1.Visible = false;
            // 
            // dtxtB1
            // 
            this.dtxtB1._BackColor = System.Drawing.Color.White;
            this.dtxtB1._ForeColor = System.Drawing.SystemColors.WindowText;
            this.dtxtB1._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dtxtB1._Text = "";
            this.dtxtB1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.dtxtB1.BackColor = System.Drawing.SystemColors.Control;
            this.dtxtB1.ForeColor = System.Drawing.Color.Black;
            this.dtxtB1.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.dtxtB1.Location = new System.Drawing.Point(238, 9);
            this.dtxtB1.MaxLength = 19;
            this.dtxtB1.Name = "dtxtB1";
            this.dtxtB1.ReadOnly = false;
            this.dtxtB1.Size = new System.Drawing.Size(106, 22);
            this.dtxtB1.TabIndex = 0;
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(42, 13);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(19, 14);
            this.label7.TabIndex = 1;
            this.label7.Text = "%";
            this.label7.Visible = false;
            // 
            // label13
            // 
            this.label13.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Location = new System.Drawing.Point(100, 13);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(112, 14);
            this.label13.TabIndex = 1;
            this.label13.Text = "فرانشیز(سهم بیمار):";
            this.label13.Visible = false;
            // 
            // label14
            // 
            this.label14.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(347, 13);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(60, 14);
            this.label14.TabIndex = 1;
            this.label14.Text = "کد قرارداد:";
            // 
            // cbNaft
            // 
            this.cbNaft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbNaft.AutoSize = true;
            this.cbNaft.ForeColor = System.Drawing.Color.MediumBlue;
            this.cbNaft.Location = new System.Drawing.Point(358, 208);
            this.cbNaft.Name = "cbNaft";
            this.cbNaft.Size = new System.Drawing.Size(109, 18);
            this.cbNaft.TabIndex = 0;
            this.cbNaft.Text = "بیمه شرکت نفت";
            this.cbNaft.UseVisualStyleBackColor = true;
            this.cbNaft.CheckedChanged += new System.EventHandler(this.cbNaft_CheckedChanged);
            // 
            // cbTamin
            // 
            this.cbTamin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbTamin.AutoSize = true;
            this.cbTamin.ForeColor = System.Drawing.Color.MediumBlue;
            this.cbTamin.Location = new System.Drawing.Point(341, 140);
            this.cbTamin.Name = "cbTamin";
            this.cbTamin.Size = new System.Drawing.Size(126, 18);
            this.cbTamin.TabIndex = 0;
            this.cbTamin.Text = "بیمه تأمین اجتماعی";
            this.cbTamin.UseVisualStyleBackColor = true;
            this.cbTamin.CheckedChanged += new System.EventHandler(this.cbTamin_CheckedChanged);
            // 
            // pnlNaft
            // 
            this.pnlNaft.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlNaft.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlNaft.Controls.Add(this.doubleTextBox1);
            this.pnlNaft.Controls.Add(this.dtxtNaftContractCode);
            this.pnlNaft.Controls.Add(this.label2);
            this.pnlNaft.Controls.Add(this.label4);
            this.pnlNaft.Controls.Add(this.label5);
            this.pnlNaft.Enabled = false;
            this.pnlNaft.Location = new System.Drawing.Point(17, 229);
            this.pnlNaft.Name = "pnlNaft";
            this.pnlNaft.Size = new System.Drawing.Size(454, 44);
            this.pnlNaft.TabIndex = 6;
            // 
            // doubleTextBox1
            // 
            this.doubleTextBox1.Align = System.Windows.Forms.HorizontalAlignment.Left;
            this.doubleTextBox1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.doubleTextBox1.BColor = System.Drawing.SystemColors.Window;
            this.doubleTextBox1.Enabled = false;
            this.doubleTextBox1.ForeColor = System.Drawing.Color.Black;
            this.doubleTextBox1.Location = new System.Drawing.Point(61, 9);
            this.doubleTextBox1.MaxLength = 5;
            this.doubleTextBox1.Name = "doubleTextBox1";
            this.doubleTextBox1.ReadOnly = false;
            this.doubleTextBox1.Right2Left = System.Windows.Forms.RightToLeft.Yes;
            this.doubleTextBox1.Size = new System.Drawing.Size(36, 22);
            this.doubleTextBox1.TabIndex = 1;
            this.doubleTextBox1.TextColor = System.Drawing.SystemColors.WindowText;
            this.doubleTextBox1.Value = 30D;
            this.doubleTextBox1.Visible = false;
            // 
            // dtxtNaftContractCode
            // 
            this.dtxtNaftContractCode._BackColor = System.Drawing.Color.White;
            this.dtxtNaftContractCode._ForeColor = System.Drawing.SystemColors.WindowText;
            this.dtxtNaftContractCode._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dtxtNaftContractCode._Text = "";
            this.dtxtNaftContractCode.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.dtxtNaftContractCode.BackColor = System.Drawing.SystemColors.Control;
            this.dtxtNaftContractCode.ForeColor = System.Drawing.Color.Black;
            this.dtxtNaftContractCode.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.dtxtNaftContractCode.Location = new System.Drawing.Point(238, 9);
            this.dtxtNaftContractCode.MaxLength = 19;
            this.dtxtNaftContractCode.Name = "dtxtNaftContractCode";
            this.dtxtNaftContractCode.ReadOnly = false;
            this.dtxtNaftContractCode.Size = new System.Drawing.Size(106, 22);
            this.dtxtNaftContractCode.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(42, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(19, 14);
            this.label2.TabIndex = 1;
            this.label2.Text = "%";
            this.label2.Visible = false;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(100, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(112, 14);
            this.label4.TabIndex = 1;
            this.label4.Text = "فرانشیز(سهم بیمار):";
            this.label4.Visible = false;
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(347, 13);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 14);
            this.label5.TabIndex = 1;
            this.label5.Text = "کد قرارداد:";
            // 
            // frmActivationFranshis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(514, 302);
            this.Controls.Add(this.panel1);
            this.Name = "frmActivationFranshis";
            this.Text = "frmActivationFranshis";
            this.Load += new System.EventHandler(this.frmActivationFranshis_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlNiroo.ResumeLayout(false);
            this.pnlNiroo.PerformLayout();
            this.pnlKhadamat.ResumeLayout(false);
            this.pnlKhadamat.PerformLayout();
            this.pnlTamin.ResumeLayout(false);
            this.pnlTamin.PerformLayout();
            this.pnlNaft.ResumeLayout(false);
            this.pnlNaft.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
