/*
 * Shows a dialog where the user ticks the insurers that apply and enters a contract code for each.
 * There is one checkbox and one code panel per insurer. The constructor fixes two flags, clinic
 * and optometry, and both loading and reading depend on them. On Load the dialog is filled in
 * three steps, each overriding the one before: flagged Insurance2 rows, then the optometry
 * restriction, then the insurer bound to the activation. GetParam reads whatever Load and the user
 * left in the controls, turns it into out values and validates it.
 */
namespace ObraLix
{
    using BralaTix;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using DordeRa;
    using DordeRa.Activation;

    public class frmActivationFranshis : Form
    {
        private CheckBox cbKhadamat;
        private CheckBox cbNiroo;
        private CheckBox cbTamin;
        /// <summary>
        /// Set once in the constructor. When false, the Niroo service code is hidden, never loaded
        /// and never returned, and the clinic-only code rules in GetParam are skipped.
        /// </summary>
        private bool _is_clinic;
        /// <summary>
        /// Set once in the constructor and read only by the Load handler, where it restricts the
        /// choice to the Niroo insurer.
        /// </summary>
        private bool _optometry;
        private IContainer components = null;
        private DigitTextBox dtxt_komitehCode;
        /// <summary>
        /// dtxtB1 holds the Tamin code and dtxtB2 the Khadamat code; GetParam returns them as b1
        /// and b2.
        /// </summary>
        private DigitTextBox dtxtB1;
        private DigitTextBox dtxtB2;
        /// <summary>
        /// Holds the Niroo visit code, returned as b31; dtxtB32 beside it holds the service code,
        /// returned as b32 only for clinics.
        /// </summary>
        private DigitTextBox dtxtB31;
        private DigitTextBox dtxtB32;
        private DigitTextBox dtxtNaftCode;
        private Label label14;
        private Label label4;
        private CheckBox cb_komiteh;
        private CheckBox chkNaft;
        private Label label1;
        private Label label9;
        private Label lbl_niroo_service;
        private Label lbl_niroo_visit;
        private Panel panel1;
        private Panel pnl_komiteh;
        private Panel pnlKhadamat;
        private Panel pnlNaft;
        private Panel pnlNiroo;
        private Panel pnlTamin;

        public frmActivationFranshis(bool is_clinic, bool optometry)
        {
            this.InitializeComponent();
            // Uses the icon of the running executable as the window icon.
            base.Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            // Takes the background color from the shared MedicalVars setting, replacing the
            // designer default.
            this.BackColor = MedicalVars.formBackColor;
            this._is_clinic = is_clinic;
            this._optometry = optometry;
            // Outside clinics, the Niroo service code row is hidden and the panel shrinks to the
            // height of the single-code panels.
            if (!this._is_clinic)
            {
                // The chained assignment hides both the service label and its code box with one
                // false value.
                this.lbl_niroo_service.Visible = this.dtxtB32.Visible = false;
                // InitializeComponent makes pnlTamin 44 high and pnlNiroo 76, so the Niroo panel
                // loses the 32 pixels of the service row.
                this.pnlNiroo.Height = this.pnlTamin.Height;
            }
        }

        /// <summary>
        /// Each checkbox enables or disables the panel holding its code box, so codes can only be
        /// edited for ticked insurers.
        /// </summary>
        private void cb_komiteh_CheckedChanged(object sender, EventArgs e)
        {
            this.pnl_komiteh.Enabled = this.cb_komiteh.Checked;
        }

        private void cbKhadamat_CheckedChanged(object sender, EventArgs e)
        {
            this.pnlKhadamat.Enabled = this.cbKhadamat.Checked;
        }

        private void cbNiroo_CheckedChanged(object sender, EventArgs e)
        {
            this.pnlNiroo.Enabled = this.cbNiroo.Checked;
        }

        private void cbTamin_CheckedChanged(object sender, EventArgs e)
        {
            this.pnlTamin.Enabled = this.cbTamin.Checked;
        }

        /// <summary>
        /// Clamps the value into the range 0 to 100; for example, -5 gives 0 and 250 gives 100.
        /// </summary>
        private double CheckDouble(DoubleTextBox box)
        {
            // Comparisons run in order, so a NaN value fails both and is returned as it is.
            if (box.Value < 0.0)
            {
                return 0.0;
            }
            if (box.Value > 100.0)
            {
                return 100.0;
            }
            return box.Value;
        }

        protected override void Dispose(bool disposing)
        {
            // Only an explicit Dispose call releases the component container; on finalization just
            // the base form is disposed.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Fills the dialog from the stored Insurance2 rows whose flag is non-zero. If the query
        /// fails, only error 111 is shown and the optometry and activation rules are not applied.
        /// </summary>
        private void frmActivationFranshis_Load(object sender, EventArgs e)
        {
            try
            {
                DataTable Data_Table;
                // A false return from ExecuteQuery shows error 111. Any exception thrown in this
                // block, including one from the query, is logged and shown as error 113.
                if (!MedicalVars.DataConnection.ExecuteQuery("SELECT id,ContractCodeVisit,ContractCodeService FROM Insurance2 WHERE flag<>0", out Data_Table))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 111", ParizMessageIcon.Error, "Error 111");
                }
                else
                {
                    foreach (DataRow row in Data_Table.Rows)
                    {
                        // Each known insurer id ticks its checkbox and enables its panel. A stored
                        // code of "0" or NULL counts as no code and leaves the box empty. Ids 106,
                        // 107 and 108, and any unknown id, are skipped.
                        switch (((int) row["id"]))
                        {
                            case 104:
                                // Checked receives the result of setting pnlNiroo.Enabled, so both
                                // become true; if the tick changes, the CheckedChanged handler
                                // enables the panel as well.
                                this.cbNiroo.Checked = this.pnlNiroo.Enabled = true;
                                if (!row.IsNull("ContractCodeVisit") && (row["ContractCodeVisit"].ToString() != "0"))
                                {
                                    // The cast assumes the column holds a string; any other type
                                    // throws and is reported as error 113.
                                    this.dtxtB31._Text = (string)row["ContractCodeVisit"];
                                }
                                // The service code is loaded only for clinics, because the box for
                                // it is hidden otherwise.
                                if (this._is_clinic && ((!row.IsNull("ContractCodeService") && (row["ContractCodeService"].ToString() != "0"))))
                                {
                                    this.dtxtB32._Text = (string)row["ContractCodeService"];
                                }
                                // continue moves on to the next row; every case ends this way
                                // instead of with break.
                                continue;

                            case 109:
                                this.cb_komiteh.Checked = this.pnl_komiteh.Enabled = true;
                                if (!row.IsNull("ContractCodeVisit") && (row["ContractCodeVisit"].ToString() != "0"))
                                {
                                    this.dtxt_komitehCode._Text = (string)row["ContractCodeVisit"];
                                }
                                continue;

                            case 201:
                                this.chkNaft.Checked = this.pnlNaft.Enabled = true;
                                if (!row.IsNull("ContractCodeVisit") && (row["ContractCodeVisit"].ToString() != "0"))
                                {
                                    this.dtxtNaftCode._Text = (string)row["ContractCodeVisit"];
                                }
                                continue;

                            case 106:
                            case 107:
                            case 108:
                                continue;

                            case 103:
                                this.cbTamin.Checked = this.pnlTamin.Enabled = true;
                                if (!row.IsNull("ContractCodeVisit") && (row["ContractCodeVisit"].ToString() != "0"))
                                {
                                    this.dtxtB1._Text = (string)row["ContractCodeVisit"];
                                }
                                continue;

                            case 105:
                                this.cbKhadamat.Checked = this.pnlKhadamat.Enabled = true;
                                if (!row.IsNull("ContractCodeVisit") && (row["ContractCodeVisit"].ToString() != "0"))
                                {
                                    this.dtxtB2._Text = (string)row["ContractCodeVisit"];
                                }
                                continue;
                        }
                    }
                    // For optometry only the Niroo insurer is allowed. The other checkboxes are
                    // unticked and locked here, after the stored rows were applied, so stored
                    // ticks for other insurers are discarded. Setting Checked to false also
                    // disables their panels through the CheckedChanged handlers.
                    if (this._optometry)
                    {
                        // Checked is cleared first, which fires the handler and disables the
                        // panel; then the checkbox itself is disabled so the user cannot tick it
                        // again.
                        this.cb_komiteh.Enabled = this.cb_komiteh.Checked = false;
                        this.cbTamin.Enabled = this.cbTamin.Checked = false;
                        this.cbKhadamat.Enabled = this.cbKhadamat.Checked = false;
                        this.chkNaft.Enabled = this.chkNaft.Checked = false;
                        // Ticking Niroo enables pnlNiroo through its handler, so its code boxes
                        // stay editable while the checkbox itself is locked.
                        this.cbNiroo.Checked = true;
                        this.cbNiroo.Enabled = false;
                        // The Niroo visit label is changed to the plain contract code label used
                        // by the other panels.
                        this.lbl_niroo_visit.Text = "کد قرارداد:";
                    }
                    // This step runs after the optometry block, so the insurer bound to the
                    // activation overrides any stored or optometry state. Its checkbox and code
                    // box are then locked, and the user cannot untick it or change that code.
                    switch (ActivationModule.ActiveInsurer)
                    {
                        case ActivationInsurer.Niroo:
                            this.cbNiroo.Checked = true;
                            // The activation contract code replaces any code loaded from
                            // Insurance2 for the same insurer.
                            this.dtxtB31._Text = ActivationModule.ActivationContractCode;
                            // Only the visit code box is locked; for clinics the Niroo service
                            // code box in the same panel stays editable.
                            this.dtxtB31.Enabled = this.cbNiroo.Enabled = false;
                            break;

                        case ActivationInsurer.Tamin:
                            this.cbTamin.Checked = true;
                            this.dtxtB1._Text = ActivationModule.ActivationContractCode;
                            this.dtxtB1.Enabled = this.cbTamin.Enabled = false;
                            break;

                        case ActivationInsurer.Salamat:
                            // The Salamat activation maps onto the Khadamat checkbox and code box.
                            this.cbKhadamat.Checked = true;
                            this.dtxtB2._Text = ActivationModule.ActivationContractCode;
                            this.dtxtB2.Enabled = this.cbKhadamat.Enabled = false;
                            break;
                    }
                }
            }
            catch (Exception exception)
            {
                // The exception is saved to a file before the message appears, so its details
                // remain after the user closes the message.
                BralaTix.Error.SaveToFile(exception, "Error 113");
                ParizMessage.ShowOkMessage("خطای شماره 113", ParizMessageIcon.Error, "Error 113");
            }
        }

        private void chkNaft_CheckedChanged(object sender, EventArgs e)
        {
            this.pnlNaft.Enabled = this.chkNaft.Checked;
        }

        /// <summary>
        /// Reads the dialog into out values and returns false, after warning the user, when the
        /// choice is invalid. Every code starts as "" and every flag starts as false, so an
        /// unticked insurer always yields an empty code and a false flag. The codes of ticked
        /// insurers may still be empty.
        /// </summary>
        internal bool GetParam(out string b1, out string b2, out string b31, out string b32, out string komitehCode, out string naftCode, out bool b1_flag, out bool b2_flag, out bool b3_flag, out bool komiteh_flag, out bool naftFlag)
        {
            // The chained assignment gives all six string outputs the same empty string.
            b1 = b2 = b31 = b32 = (naftCode = (komitehCode = ""));
            b1_flag = b2_flag = b3_flag = komiteh_flag = naftFlag = false;
            // Every out parameter must be assigned before any return, and the two lines above do
            // this for both early false returns.
            if (this.cbTamin.Checked)
            {
                b1 = this.dtxtB1._Text;
                b1_flag = true;
            }
            if (this.cbKhadamat.Checked)
            {
                b2 = this.dtxtB2._Text;
                b2_flag = true;
            }
            if (this.cbNiroo.Checked)
            {
                b31 = this.dtxtB31._Text;
                b3_flag = true;
                // The service code is read only for clinics, so non-clinics always get an empty
                // b32.
                if (this._is_clinic)
                {
                    b32 = this.dtxtB32._Text;
                }
            }
            if (this.cb_komiteh.Checked)
            {
                komitehCode = this.dtxt_komitehCode._Text;
                komiteh_flag = true;
            }
            if (this.chkNaft.Checked)
            {
                naftCode = this.dtxtNaftCode._Text;
                naftFlag = true;
            }
            // At least one insurer must be ticked, otherwise the dialog is rejected.
            if ((!b1_flag && !b2_flag) && (!b3_flag && !komiteh_flag) && !naftFlag)
            {
                ParizMessage.ShowOkMessage("حداقل یک مورد از انواع بیمه را انتخاب نمایید!", ParizMessageIcon.Warning, "خطا");
                // Focus moves to the first insurer checkbox so the user can tick one.
                this.cbTamin.Focus();
                return false;
            }
            // Clinics must give at least one contract code among Tamin, Khadamat and the Niroo
            // visit code. Komiteh and Naft codes do not count toward this rule, so a clinic with
            // only those ticked is rejected whenever the other three are empty.
            if ((this._is_clinic && (b1 == "")) && ((b2 == "") && (b31 == "")))
            {
                ParizMessage.ShowOkMessage("حداقل یکی از کدهای قرارداد بیمه را وارد نمایید!", ParizMessageIcon.Warning, "خطا");
                this.dtxtB31.Focus();
                return false;
            }
            // When a clinic gives a Niroo visit code but leaves the service code empty, the visit
            // code is reused as the service code. For example, b31 = "123" and b32 = "" gives b32
            // = "123". This runs after validation, so it never affects whether the dialog is
            // accepted.
            if (this._is_clinic && (b31 != "") && (b32 == ""))
            {
                b32 = b31;
            }
            // Returning true means the out values are ready to use; on a false return they still
            // hold whatever was read before the failing check.
            return true;
        }

        /// <summary>
        /// Builds one outer right-to-left panel holding five checkbox and code panel pairs, and
        /// wires each checkbox to its CheckedChanged handler and Load to the load handler. Every
        /// code panel starts disabled, so no code can be typed until its box is ticked, and every
        /// code box accepts at most 19 characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlNaft = new System.Windows.Forms.Panel();
            this.dtxtNaftCode = new BralaTix.DigitTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chkNaft = new System.Windows.Forms.CheckBox();
            this.pnlNiroo = new System.Windows.Forms.Panel();
            this.dtxtB32 = new BralaTix.DigitTextBox();
            this.lbl_niroo_service = new System.Windows.Forms.Label();
            this.dtxtB31 = new BralaTix.DigitTextBox();
            this.lbl_niroo_visit = new System.Windows.Forms.Label();
            this.cbNiroo = new System.Windows.Forms.CheckBox();
            this.pnl_komiteh = new System.Windows.Forms.Panel();
            this.dtxt_komitehCode = new BralaTix.DigitTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cb_komiteh = new System.Windows.Forms.CheckBox();
            this.pnlKhadamat = new System.Windows.Forms.Panel();
            this.dtxtB2 = new BralaTix.DigitTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cbKhadamat = new System.Windows.Forms.CheckBox();
            this.pnlTamin = new System.Windows.Forms.Panel();
            this.dtxtB1 = new BralaTix.DigitTextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cbTamin = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.pnlNaft.SuspendLayout();
            this.pnlNiroo.SuspendLayout();
            this.pnl_komiteh.SuspendLayout();
            this.pnlKhadamat.SuspendLayout();
            this.pnlTamin.SuspendLayout();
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
            this.panel1.Controls.Add(this.chkNaft);
            this.panel1.Controls.Add(this.pnlNiroo);
            this.panel1.Controls.Add(this.cbNiroo);
            this.panel1.Controls.Add(this.pnl_komiteh);
            this.panel1.Controls.Add(this.cb_komiteh);
            this.panel1.Controls.Add(this.pnlKhadamat);
            this.panel1.Controls.Add(this.cbKhadamat);
            this.panel1.Controls.Add(this.pnlTamin);
            this.panel1.Controls.Add(this.cbTamin);
            this.panel1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.panel1.Size = new System.Drawing.Size(490, 341);
            this.panel1.TabIndex = 0;
            // 
            // pnlNaft
            // 
            this.pnlNaft.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlNaft.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlNaft.Controls.Add(this.dtxtNaftCode);
            this.pnlNaft.Controls.Add(this.label1);
            this.pnlNaft.Enabled = false;
            this.pnlNaft.Location = new System.Drawing.Point(17, 165);
            this.pnlNaft.Name = "pnlNaft";
            this.pnlNaft.Size = new System.Drawing.Size(273, 44);
            this.pnlNaft.TabIndex = 8;
            // 
            // dtxtNaftCode
            // 
            this.dtxtNaftCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dtxtNaftCode.BackColor = System.Drawing.SystemColors.Control;
            this.dtxtNaftCode.ForeColor = System.Drawing.Color.Black;
            this.dtxtNaftCode.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.dtxtNaftCode.Location = new System.Drawing.Point(57, 9);
            this.dtxtNaftCode.MaxLength = 19;
            this.dtxtNaftCode.Name = "dtxtNaftCode";
            this.dtxtNaftCode.ReadOnly = false;
            this.dtxtNaftCode.Size = new System.Drawing.Size(106, 22);
            this.dtxtNaftCode.TabIndex = 0;
            this.dtxtNaftCode._BackColor = System.Drawing.Color.White;
            this.dtxtNaftCode._ForeColor = System.Drawing.SystemColors.WindowText;
            this.dtxtNaftCode._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dtxtNaftCode._Text = "";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(166, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 14);
            this.label1.TabIndex = 1;
            this.label1.Text = "کد قرارداد:";
            // 
            // chkNaft
            // 
            this.chkNaft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkNaft.AutoSize = true;
            this.chkNaft.ForeColor = System.Drawing.Color.MediumBlue;
            this.chkNaft.Location = new System.Drawing.Point(387, 178);
            this.chkNaft.Name = "chkNaft";
            this.chkNaft.Size = new System.Drawing.Size(80, 18);
            this.chkNaft.TabIndex = 3;
            this.chkNaft.Text = "صنعت نفت";
            this.chkNaft.UseVisualStyleBackColor = true;
            this.chkNaft.CheckedChanged += new System.EventHandler(this.chkNaft_CheckedChanged);
            // 
            // pnlNiroo
            // 
            this.pnlNiroo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlNiroo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlNiroo.Controls.Add(this.dtxtB32);
            this.pnlNiroo.Controls.Add(this.lbl_niroo_service);
            this.pnlNiroo.Controls.Add(this.dtxtB31);
            this.pnlNiroo.Controls.Add(this.lbl_niroo_visit);
            this.pnlNiroo.Enabled = false;
            this.pnlNiroo.Location = new System.Drawing.Point(17, 215);
            this.pnlNiroo.Name = "pnlNiroo";
            this.pnlNiroo.Size = new System.Drawing.Size(273, 76);
            this.pnlNiroo.TabIndex = 9;
            // 
            // dtxtB32
            // 
            this.dtxtB32.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dtxtB32.BackColor = System.Drawing.SystemColors.Control;
            this.dtxtB32.ForeColor = System.Drawing.Color.Black;
            this.dtxtB32.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.dtxtB32.Location = new System.Drawing.Point(57, 41);
            this.dtxtB32.MaxLength = 19;
            this.dtxtB32.Name = "dtxtB32";
            this.dtxtB32.ReadOnly = false;
            this.dtxtB32.Size = new System.Drawing.Size(106, 22);
            this.dtxtB32.TabIndex = 1;
            this.dtxtB32._BackColor = System.Drawing.Color.White;
            this.dtxtB32._ForeColor = System.Drawing.SystemColors.WindowText;
            this.dtxtB32._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dtxtB32._Text = "";
            // 
            // lbl_niroo_service
            // 
            this.lbl_niroo_service.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_niroo_service.AutoSize = true;
            this.lbl_niroo_service.ForeColor = System.Drawing.Color.Black;
            this.lbl_niroo_service.Location = new System.Drawing.Point(166, 45);
            this.lbl_niroo_service.Name = "lbl_niroo_service";
            this.lbl_niroo_service.Size = new System.Drawing.Size(96, 14);
            this.lbl_niroo_service.TabIndex = 1;
            this.lbl_niroo_service.Text = "کد قرارداد خدمت:";
            // 
            // dtxtB31
            // 
            this.dtxtB31.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dtxtB31.BackColor = System.Drawing.SystemColors.Control;
            this.dtxtB31.ForeColor = System.Drawing.Color.Black;
            this.dtxtB31.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.dtxtB31.Location = new System.Drawing.Point(57, 10);
            this.dtxtB31.MaxLength = 19;
            this.dtxtB31.Name = "dtxtB31";
            this.dtxtB31.ReadOnly = false;
            this.dtxtB31.Size = new System.Drawing.Size(106, 22);
            this.dtxtB31.TabIndex = 0;
            this.dtxtB31._BackColor = System.Drawing.Color.White;
            this.dtxtB31._ForeColor = System.Drawing.SystemColors.WindowText;
            this.dtxtB31._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dtxtB31._Text = "";
            // 
            // lbl_niroo_visit
            // 
            this.lbl_niroo_visit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_niroo_visit.AutoSize = true;
            this.lbl_niroo_visit.ForeColor = System.Drawing.Color.Black;
            this.lbl_niroo_visit.Location = new System.Drawing.Point(166, 14);
            this.lbl_niroo_visit.Name = "lbl_niroo_visit";
            this.lbl_niroo_visit.Size = new System.Drawing.Size(91, 14);
            this.lbl_niroo_visit.TabIndex = 1;
            this.lbl_niroo_visit.Text = "کد قرارداد ویزیت:";
            // 
            // cbNiroo
            // 
            this.cbNiroo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbNiroo.AutoSize = true;
            this.cbNiroo.ForeColor = System.Drawing.Color.MediumBlue;
            this.cbNiroo.Location = new System.Drawing.Point(342, 244);
            this.cbNiroo.Name = "cbNiroo";
            this.cbNiroo.Size = new System.Drawing.Size(125, 18);
            this.cbNiroo.TabIndex = 4;
            this.cbNiroo.Text = "بیمه نیروهای مسلح";
            this.cbNiroo.UseVisualStyleBackColor = true;
            this.cbNiroo.CheckedChanged += new System.EventHandler(this.cbNiroo_CheckedChanged);
            // 
            // pnl_komiteh
            // 
            this.pnl_komiteh.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnl_komiteh.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnl_komiteh.Controls.Add(this.dtxt_komitehCode);
            this.pnl_komiteh.Controls.Add(this.label4);
            this.pnl_komiteh.Enabled = false;
            this.pnl_komiteh.Location = new System.Drawing.Point(17, 115);
            this.pnl_komiteh.Name = "pnl_komiteh";
            this.pnl_komiteh.Size = new System.Drawing.Size(273, 44);
            this.pnl_komiteh.TabIndex = 7;
            // 
            // dtxt_komitehCode
            // 
            this.dtxt_komitehCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dtxt_komitehCode.BackColor = System.Drawing.SystemColors.Control;
            this.dtxt_komitehCode.ForeColor = System.Drawing.Color.Black;
            this.dtxt_komitehCode.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.dtxt_komitehCode.Location = new System.Drawing.Point(57, 9);
            this.dtxt_komitehCode.MaxLength = 19;
            this.dtxt_komitehCode.Name = "dtxt_komitehCode";
            this.dtxt_komitehCode.ReadOnly = false;
            this.dtxt_komitehCode.Size = new System.Drawing.Size(106, 22);
            this.dtxt_komitehCode.TabIndex = 0;
            this.dtxt_komitehCode._BackColor = System.Drawing.Color.White;
            this.dtxt_komitehCode._ForeColor = System.Drawing.SystemColors.WindowText;
            this.dtxt_komitehCode._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dtxt_komitehCode._Text = "";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(166, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 14);
            this.label4.TabIndex = 1;
            this.label4.Text = "کد قرارداد:";
            // 
            // cb_komiteh
            // 
            this.cb_komiteh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_komiteh.AutoSize = true;
            this.cb_komiteh.ForeColor = System.Drawing.Color.MediumBlue;
            this.cb_komiteh.Location = new System.Drawing.Point(296, 128);
            this.cb_komiteh.Name = "cb_komiteh";
            this.cb_komiteh.Size = new System.Drawing.Size(171, 18);
            this.cb_komiteh.TabIndex = 2;
            this.cb_komiteh.Text = "بیمه کمیته امداد امام خمینی";
            this.cb_komiteh.UseVisualStyleBackColor = true;
            this.cb_komiteh.CheckedChanged += new System.EventHandler(this.cb_komiteh_CheckedChanged);
            // 
            // pnlKhadamat
            // 
            this.pnlKhadamat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlKhadamat.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlKhadamat.Controls.Add(this.dtxtB2);
            this.pnlKhadamat.Controls.Add(this.label9);
            this.pnlKhadamat.Enabled = false;
            this.pnlKhadamat.Location = new System.Drawing.Point(17, 65);
            this.pnlKhadamat.Name = "pnlKhadamat";
            this.pnlKhadamat.Size = new System.Drawing.Size(273, 44);
            this.pnlKhadamat.TabIndex = 6;
            // 
            // dtxtB2
            // 
            this.dtxtB2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dtxtB2.BackColor = System.Drawing.SystemColors.Control;
            this.dtxtB2.ForeColor = System.Drawing.Color.Black;
            this.dtxtB2.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.dtxtB2.Location = new System.Drawing.Point(57, 9);
            this.dtxtB2.MaxLength = 19;
            this.dtxtB2.Name = "dtxtB2";
            this.dtxtB2.ReadOnly = false;
            this.dtxtB2.Size = new System.Drawing.Size(106, 22);
            this.dtxtB2.TabIndex = 0;
            this.dtxtB2._BackColor = System.Drawing.Color.White;
            this.dtxtB2._ForeColor = System.Drawing.SystemColors.WindowText;
            this.dtxtB2._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dtxtB2._Text = "";
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(166, 13);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(60, 14);
            this.label9.TabIndex = 1;
            this.label9.Text = "کد قرارداد:";
            // 
            // cbKhadamat
            // 
            this.cbKhadamat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbKhadamat.AutoSize = true;
            this.cbKhadamat.ForeColor = System.Drawing.Color.MediumBlue;
            this.cbKhadamat.Location = new System.Drawing.Point(378, 78);
            this.cbKhadamat.Name = "cbKhadamat";
            this.cbKhadamat.Size = new System.Drawing.Size(89, 18);
            this.cbKhadamat.TabIndex = 1;
            this.cbKhadamat.Text = "بیمه سلامت";
            this.cbKhadamat.UseVisualStyleBackColor = true;
            this.cbKhadamat.CheckedChanged += new System.EventHandler(this.cbKhadamat_CheckedChanged);
            // 
            // pnlTamin
            // 
            this.pnlTamin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTamin.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlTamin.Controls.Add(this.dtxtB1);
            this.pnlTamin.Controls.Add(this.label14);
            this.pnlTamin.Enabled = false;
            this.pnlTamin.Location = new System.Drawing.Point(17, 15);
            this.pnlTamin.Name = "pnlTamin";
            this.pnlTamin.Size = new System.Drawing.Size(273, 44);
            this.pnlTamin.TabIndex = 5;
            // 
            // dtxtB1
            // 
            this.dtxtB1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dtxtB1.BackColor = System.Drawing.SystemColors.Control;
            this.dtxtB1.ForeColor = System.Drawing.Color.Black;
            this.dtxtB1.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.dtxtB1.Location = new System.Drawing.Point(57, 9);
            this.dtxtB1.MaxLength = 19;
            this.dtxtB1.Name = "dtxtB1";
            this.dtxtB1.ReadOnly = false;
            this.dtxtB1.Size = new System.Drawing.Size(106, 22);
            this.dtxtB1.TabIndex = 0;
            this.dtxtB1._BackColor = System.Drawing.Color.White;
            this.dtxtB1._ForeColor = System.Drawing.SystemColors.WindowText;
            this.dtxtB1._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dtxtB1._Text = "";
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(166, 13);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(60, 14);
            this.label14.TabIndex = 1;
            this.label14.Text = "کد قرارداد:";
            // 
            // cbTamin
            // 
            this.cbTamin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbTamin.AutoSize = true;
            this.cbTamin.ForeColor = System.Drawing.Color.MediumBlue;
            this.cbTamin.Location = new System.Drawing.Point(341, 28);
            this.cbTamin.Name = "cbTamin";
            this.cbTamin.Size = new System.Drawing.Size(126, 18);
            this.cbTamin.TabIndex = 0;
            this.cbTamin.Text = "بیمه تأمین اجتماعی";
            this.cbTamin.UseVisualStyleBackColor = true;
            this.cbTamin.CheckedChanged += new System.EventHandler(this.cbTamin_CheckedChanged);
            // 
            // frmActivationFranshis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(514, 365);
            this.Controls.Add(this.panel1);
            this.Name = "frmActivationFranshis";
            this.Text = "frmActivationFranshis";
            this.Load += new System.EventHandler(this.frmActivationFranshis_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlNaft.ResumeLayout(false);
            this.pnlNaft.PerformLayout();
            this.pnlNiroo.ResumeLayout(false);
            this.pnlNiroo.PerformLayout();
            this.pnl_komiteh.ResumeLayout(false);
            this.pnl_komiteh.PerformLayout();
            this.pnlKhadamat.ResumeLayout(false);
            this.pnlKhadamat.PerformLayout();
            this.pnlTamin.ResumeLayout(false);
            this.pnlTamin.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
