/*
 * Runs a multi-step report wizard that docks one page form at a time inside itself as an MDI child
 * and keeps every answer in its own fields. Each GoTo method closes the current child, builds the
 * next page from the saved fields, and records that page with its stage number. btnNext casts the
 * page to the type its stage implies, reads the values back, and picks the next stage from _bid
 * and MedicalVars.isClinic, while btnBack repeats that branching in reverse. After the path page,
 * the result page receives every collected value, and Next there closes the wizard.
 */
namespace Dentist
{
    using BralaTix;
    using DordeRa;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmReportWizard : ParizForm
    {
        /// <summary>
        /// The page that is currently docked. btnNext_Click casts it to the type that
        /// _current_stage implies, so the two are always set together.
        /// </summary>
        private Form _current_form;
        /// <summary>
        /// Stage numbers are 1 start, 2 insurance, 3 doctor, 4 service, 5 sort, 6 path, 7 result
        /// and 8 soldier, and the navigation order does not follow this numbering.
        /// </summary>
        private int _current_stage = 1;
        /// <summary>
        /// Chooses the branch after the start page: 0x69 leads to the insurance page, 0x68 leads to
        /// the soldier page, and any other value goes straight on.
        /// </summary>
        private int _bid = 104;
        private int _year;
        private int _month = 1;
        /// <summary>
        /// These starting values of 1, 2 and 0 match the sort page's default priorities.
        /// </summary>
        private int _sort1 = 1;
        private int _sort2 = 2;
        private int _sort3;
        private bool _sort_selection_mode;
        private int _bid_khadamat;
        private bool _separation_bid;
        private string _path = "";
        private int _pc;
        private bool _separation_pc;
        private int _serviceid;
        private bool _separation_service;
        private int _soldierid;
        private bool _separation_soldier;
        private IContainer components;
        private ParizButton btnBack;
        private ParizButton btnNext;
        private Panel pnlDown;

        public frmReportWizard()
        {
            this.InitializeComponent();
            base.Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            base.BackColor = MedicalVars.formBackColor;
            base.ShowInTaskbar = false;
            this.btnBack.Text = "مرحله قبل";
            this.btnNext.Text = "مرحله بعد";
        }

        /// <summary>
        /// Mirrors btnNext_Click. Stages 3 and 4 go back to whichever page led to them, worked out
        /// again from _bid and, for stage 4, from MedicalVars.isClinic. For example, a non-clinic
        /// run with _bid 0x68 steps back from the service page to the soldier page.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            switch (this._current_stage)
            {
                case 2:
                    this.GoToStartPage();
                    break;

                case 3:
                    if (this._bid != 0x69)
                    {
                        if (this._bid != 0x68)
                        {
                            this.GoToStartPage();
                        }
                        else
                        {
                            this.GoToSoldierPage();
                        }
                    }
                    else
                    {
                        this.GoToInsuranceTypePage();
                    }
                    break;

                // The doctor page is entered only in clinic mode, so in clinic mode the service
                // page goes back to it.
                case 4:
                    if (!MedicalVars.isClinic)
                    {
                        if (this._bid != 0x69)
                        {
                            if (this._bid != 0x68)
                            {
                                this.GoToStartPage();
                            }
                            else
                            {
                                this.GoToSoldierPage();
                            }
                            break;
                        }
                        this.GoToInsuranceTypePage();
                        return;
                    }
                    this.GoToDoctorPage();
                    break;

                case 5:
                    this.GoToServicePage();
                    break;

                case 6:
                    this.GoToSortPage();
                    break;

                case 7:
                    this.GoToPathPage();
                    break;

                case 8:
                    this.GoToStartPage();
                    break;
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            switch (this._current_stage)
            {
                case 1:
                    // Stays on the start page when GetParam returns false. Otherwise the new _bid
                    // picks the next page: in a non-clinic run, any value other than 0x69 or 0x68
                    // skips straight to the service page.
                    if (((frmOutputStart)this._current_form).GetParam(out this._bid, out this._year, out this._month))
                    {
                        if (this._bid == 0x69)
                        {
                            this.GoToInsuranceTypePage();
                        }
                        else if (this._bid == 0x68)
                        {
                            this.GoToSoldierPage();
                        }
                        else if (MedicalVars.isClinic)
                        {
                            this.GoToDoctorPage();
                        }
                        else
                        {
                            this.GoToServicePage();
                        }
                    }
                    return;

                // The insurance and soldier pages both continue to the doctor page in clinic mode
                // and to the service page otherwise.
                case 2:
                    ((frmReportInsurance)this._current_form).GetParam(out this._bid_khadamat, out this._separation_bid);
                    if (MedicalVars.isClinic)
                    {
                        this.GoToDoctorPage();
                    }
                    else
                    {
                        this.GoToServicePage();
                    }
                    return;

                case 3:
                    ((frmReportDoctor)this._current_form).GetParam(out this._pc, out this._separation_pc);
                    this.GoToServicePage();
                    return;

                case 4:
                    ((frmReportService)this._current_form).GetParam(out this._serviceid, out this._separation_service);
                    this.GoToSortPage();
                    return;

                case 5:
                    if (((frmReportSort)this._current_form).GetParam(out this._sort_selection_mode, out this._sort1, out this._sort2, out this._sort3))
                    {
                        this.GoToPathPage();
                    }
                    return;

                case 6:
                    // Only a path accepted by GetPath moves on, and the parameters are saved
                    // before the result page is built.
                    if (((frmOutputPath)this._current_form).GetPath(out this._path))
                    {
                        this.SaveParameter();
                        this.GoToResultPage();
                    }
                    return;

                case 7:
                    // Next on the result page closes the wizard, which also closes its docked
                    // page.
                    base.Close();
                    return;

                case 8:
                    ((frmReportSoldier)this._current_form).GetParam(out this._soldierid, out this._separation_soldier);
                    if (MedicalVars.isClinic)
                    {
                        this.GoToDoctorPage();
                    }
                    else
                    {
                        this.GoToServicePage();
                    }
                    return;
            }
        }

        private void CloseAllForm()
        {
            // Closes every open form except the main form and the wizard. It walks backwards
            // because each Close removes a form from OpenForms and shifts the later indexes.
            for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
            {
                if ((Application.OpenForms[i].GetType() != typeof(DordeRa.frmMain)) && (Application.OpenForms[i].GetType() != typeof(frmReportWizard)))
                {
                    Application.OpenForms[i].Close();
                }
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

        private void FormShow(Form new_form)
        {
            // Relies on IsMdiContainer, which InitializeComponent sets. The page is shown without
            // a border and fills the MDI area above the button panel.
            new_form.MdiParent = this;
            new_form.FormBorderStyle = FormBorderStyle.None;
            new_form.MaximumSize = new Size(0, 0);
            new_form.StartPosition = FormStartPosition.CenterScreen;
            new_form.Dock = DockStyle.Fill;
            // The handle is made first, so the result page's Load (its worker Invokes onto the page) runs after it exists.
            _ = new_form.Handle;
            new_form.Show();
        }

        private void frmOutput_Load(object sender, EventArgs e)
        {
            this.LoadParameter();
            this.GoToStartPage();
        }

        private void GoToDoctorPage()
        {
            if (this.Prepare_FormShow(typeof(frmReportDoctor)))
            {
                this._current_form = new frmReportDoctor(this._bid, this._bid_khadamat, this._year, this._month, this._pc, this._separation_pc);
                this._current_stage = 3;
                this.FormShow(this._current_form);
                this.btnBack.Visible = true;
                this.btnNext.Visible = true;
            }
        }

        private void GoToInsuranceTypePage()
        {
            if (this.Prepare_FormShow(typeof(frmReportInsurance)))
            {
                this._current_form = new frmReportInsurance(this._year, this._month, this._bid_khadamat, this._separation_bid);
                this._current_stage = 2;
                this.FormShow(this._current_form);
                this.btnBack.Visible = true;
                this.btnNext.Visible = true;
            }
        }

        private void GoToPathPage()
        {
            if (this.Prepare_FormShow(typeof(frmOutputPath)))
            {
                this._current_form = new frmOutputPath(this._path);
                this._current_stage = 6;
                this.FormShow(this._current_form);
                this.btnBack.Visible = true;
                this.btnNext.Visible = true;
                // Restores the Next mode and caption that the result page switches to Finish, so
                // stepping back from the result page shows Next again.
                this.btnNext.ButtonMode = ParizButton.Mode.NextButton;
                this.btnNext.Text = "مرحله بعد";
            }
        }

        private void GoToResultPage()
        {
            // Without activation only a message is shown, and the wizard stays at stage 6 on the
            // path page.
            if (!MedicalVars.activationStatus)
            {
                ParizMessage.ShowOkMessage("برای استفاده از امکانات گزارش گیری، ابتدا نرم افزار خود را فعال نمایید!", ParizMessageIcon.Information, "نسخه آزمایشی");
            }
            else if (this.Prepare_FormShow(typeof(frmReportResult)))
            {
                // Passes every field, including those for pages this run skipped, which keep their
                // earlier or initial values.
                this._current_form = new frmReportResult(this._bid, this._bid_khadamat, this._separation_bid, this._year, this._month, this._sort1, this._sort2, this._sort3, this._path, this._pc, this._separation_pc, this._serviceid, this._separation_service, this._soldierid, this._separation_soldier);
                this._current_stage = 7;
                this.FormShow(this._current_form);
                this.btnBack.Visible = true;
                this.btnNext.Visible = true;
                this.btnNext.ButtonMode = ParizButton.Mode.FinishButton;
                this.btnNext.Text = "پایان";
            }
        }

        private void GoToServicePage()
        {
            if (this.Prepare_FormShow(typeof(frmReportService)))
            {
                this._current_form = new frmReportService(this._bid, this._bid_khadamat, this._year, this._month, this._pc, this._serviceid, this._separation_service);
                this._current_stage = 4;
                this.FormShow(this._current_form);
                this.btnBack.Visible = true;
                this.btnNext.Visible = true;
            }
        }

        private void GoToSoldierPage()
        {
            if (this.Prepare_FormShow(typeof(frmReportSoldier)))
            {
                this._current_form = new frmReportSoldier(this._soldierid, this._separation_soldier);
                this._current_stage = 8;
                this.FormShow(this._current_form);
                this.btnBack.Visible = true;
                this.btnNext.Visible = true;
                // Also restores the Next mode and caption, like the path page.
                this.btnNext.ButtonMode = ParizButton.Mode.NextButton;
                this.btnNext.Text = "مرحله بعد";
            }
        }

        private void GoToSortPage()
        {
            if (this.Prepare_FormShow(typeof(frmReportSort)))
            {
                this._current_form = new frmReportSort(this._sort_selection_mode, this._sort1, this._sort2, this._sort3);
                this._current_stage = 5;
                this.FormShow(this._current_form);
                this.btnBack.Visible = true;
                this.btnNext.Visible = true;
            }
        }

        private void GoToStartPage()
        {
            if (this.Prepare_FormShow(typeof(frmOutputStart)))
            {
                // Back is hidden because this is the first stage.
                this._current_form = new frmOutputStart(this._bid, this._year, this._month, false);
                this._current_stage = 1;
                this.FormShow(this._current_form);
                this.btnBack.Visible = false;
                this.btnNext.Visible = true;
            }
        }

        /// <summary>
        /// Makes the wizard an MDI container with a fixed size, since the minimum and maximum sizes
        /// are equal, and attaches Load, which opens the first page.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(frmReportWizard));
            this.btnBack = new ParizButton();
            this.btnNext = new ParizButton();
            this.pnlDown = new Panel();
            this.pnlDown.SuspendLayout();
            base.SuspendLayout();
            this.btnBack.Text = "بعد";
            this.btnBack.Anchor = AnchorStyles.Right;
            this.btnBack.ButtonMode = ParizButton.Mode.BackButton;
            this.btnBack.Image = global::Dentist.Properties.Resources.blank;
            this.btnBack.ImageAlign = ContentAlignment.MiddleRight;
            this.btnBack.Location = new Point(0x24, 13);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new Size(0x51, 0x1d);
            this.btnBack.TabIndex = 0;
            this.btnBack.TextAlign = ContentAlignment.MiddleLeft;
            this.btnBack.Click += new EventHandler(this.btnBack_Click);
            this.btnNext.Text = "قبل";
            this.btnNext.Anchor = AnchorStyles.Left;
            this.btnNext.ButtonMode = ParizButton.Mode.NextButton;
            this.btnNext.Image = global::Dentist.Properties.Resources.blank;
            this.btnNext.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnNext.Location = new Point(0x146, 13);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(0x51, 0x1d);
            this.btnNext.TabIndex = 1;
            this.btnNext.TextAlign = ContentAlignment.MiddleRight;
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            this.pnlDown.BorderStyle = BorderStyle.FixedSingle;
            this.pnlDown.Controls.Add(this.btnNext);
            this.pnlDown.Controls.Add(this.btnBack);
            this.pnlDown.Dock = DockStyle.Bottom;
            this.pnlDown.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0xb2);
            this.pnlDown.Location = new Point(0, 0x125);
            this.pnlDown.Name = "pnlDown";
            this.pnlDown.RightToLeft = RightToLeft.Yes;
            this.pnlDown.Size = new Size(0x1bc, 0x39);
            this.pnlDown.TabIndex = 0;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x1bc, 350);
            base.Controls.Add(this.pnlDown);
            base.IsMdiContainer = true;
            this.MaximumSize = new Size(460, 0x184);
            this.MinimumSize = new Size(460, 0x184);
            base.Name = "frmReportWizard";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "گزارش پیشرفته";
            base.Load += new EventHandler(this.frmOutput_Load);
            this.pnlDown.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        private void LoadParameter()
        {
        }

        private bool Prepare_FormShow(Type form_type)
        {
            // Finds the wizard by name in OpenForms and closes its docked children from last to
            // first before a new page is shown. It returns true on every path that completes, so
            // the callers' checks always pass.
            if (Application.OpenForms["frmReportWizard"] != null)
            {
                Form[] mdiChildren = Application.OpenForms["frmReportWizard"].MdiChildren;
                for (int i = mdiChildren.Length - 1; i >= 0; i--)
                {
                    mdiChildren[i].Close();
                }
            }
            return true;
        }

        private void SaveParameter()
        {
        }
    }
}
