/*
 * Runs a four-page export wizard inside one fixed-size MDI container. Each GoTo method first
 * closes one other open page through Prepare_FormShow, builds the next page from the wizard's
 * fields, shows it and sets the two navigation buttons for that stage. btnNext_Click reads the
 * current page's values back into the fields before moving on, and btnBack_Click rebuilds the
 * earlier page from those same fields. Insurer, sort keys, path and sort-selection mode are loaded
 * from GlobalSettings once when the form loads and saved when the path page is accepted. The
 * result page receives every collected value and opens only when the program is activated.
 */
using BralaTix;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RadMain
{
    /// <summary>
    /// Four-stage wizard whose pages open as MDI children; _current_stage runs 1 to 4 and selects
    /// what Next and Back do.
    /// </summary>
    public class frmOutput : Form
    {
        /// <summary>
        /// Pages are rebuilt on every move, so the wizard's values live in these fields and are
        /// handed to each new page's constructor.
        /// </summary>
        private InsuranceType _bid = InsuranceType.Niroo;
        private int _year;
        private int _month = 1;
        private int _monthTo = 1;
        /// <summary>
        /// These sort defaults matter only until LoadParameter replaces them in Load.
        /// </summary>
        private int _sort1 = 1, _sort2 = 2, _sort3, _current_stage = 1;
        private string _path = "";
        /// <summary>
        /// Its runtime type must match _current_stage, because the click handlers cast it by stage
        /// and a mismatch throws InvalidCastException.
        /// </summary>
        private Form _current_form;
        private bool _sort_selection_mode;
        private bool forwardDirection = false;

        private System.ComponentModel.IContainer components;
        private BralaTix.ParizButton btnBack;
        private BralaTix.ParizButton btnNext;
        private System.Windows.Forms.Panel pnlDown;


        public frmOutput()
        {
            InitializeComponent();
            Icon = System.Drawing.Icon.ExtractAssociatedIcon(Application.ExecutablePath);

            // Replaces the text InitializeComponent gave btnNext, so both buttons start with their
            // stage labels.
            btnBack.Text = "مرحله قبل";
            btnNext.Text = "مرحله بعد";
        }
        private void LoadParameter()
        {
            // SaveParameter writes back exactly this set, storing the enum as its integer value.
            _bid = (InsuranceType)GlobalSettings.output_bid;
            _sort1 = GlobalSettings.output_sort1;
            _sort2 = GlobalSettings.output_sort2;
            _sort3 = GlobalSettings.output_sort3;
            _path = GlobalSettings.output_path;
            _sort_selection_mode = GlobalSettings.output_sort_selection_mode;
        }
        private void SaveParameter()
        {
            GlobalSettings.output_bid = (int)_bid;
            GlobalSettings.output_sort1 = _sort1;
            GlobalSettings.output_sort2 = _sort2;
            GlobalSettings.output_sort3 = _sort3;
            GlobalSettings.output_path = _path;
            GlobalSettings.output_sort_selection_mode = _sort_selection_mode;
        }
        private void frmOutput_Load(object sender, EventArgs e)
        {
            // Settings load before the start page is built, so it opens with the saved insurer;
            // _year stays 0 and both months stay 1.
            LoadParameter();
            GoToStartPage();
        }
        /// <summary>
        /// Returns false when a page of the requested type is already open, so the caller leaves
        /// the current page as it is.
        /// </summary>
        private bool Prepare_FormShow(Type form_type)
        {
            // With only one form open there is nothing to check or close.
            if (Application.OpenForms.Count > 1)
            {
                // Matches the exact runtime type, so a subclass of form_type would not count as
                // already open.
                foreach (var w in Application.OpenForms)
                {
                    if (((Form)w).GetType() == form_type)
                    {
                        return false;
                    }
                }
                // Closes the first open form other than frmStart, the main form and this wizard,
                // then stops, so at most one form is closed per call.
                foreach (var f in Application.OpenForms)
                {
                    // frmStart is matched by Name and the other two by type. With several pages
                    // open, which one closes depends on the order of OpenForms.
                    if ((((Form)f).Name != "frmStart") && (((Form)f).GetType() != typeof(DordeRa.frmMain)) && (((Form)f).GetType() != typeof(frmOutput)))
                    {
                        ((Form)f).Close();
                        return true;
                    }
                }
            }
            return true;
        }
        private void CloseAllForm()
        {
            // Runs backwards because closing a form removes it from OpenForms and shifts the later
            // indexes.
            for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
            {
                // Keeps only the main form and the wizard, so unlike Prepare_FormShow this also
                // closes frmStart.
                if ((Application.OpenForms[i].GetType() != typeof(DordeRa.frmMain)) && (Application.OpenForms[i].GetType() != typeof(frmOutput)))
                {
                    Application.OpenForms[i].Close();
                }
            }
        }
        private void FormShow(Form new_form)
        {
            // Needs IsMdiContainer set on this form, which InitializeComponent does.
            new_form.MdiParent = this;
            // Borderless and filled, the page covers the MDI client area left above the
            // bottom-docked pnlDown.
            new_form.FormBorderStyle = FormBorderStyle.None;
            new_form.Dock = DockStyle.Fill;
            new_form.Show();
        }
        private void GoToStartPage()
        {
            if (!Prepare_FormShow(typeof(frmOutputStart)))
            {
                return;
            }
            // Passes the fields as they stand, so coming Back to this page refills it with the
            // choices made earlier.
            _current_form = new frmOutputStart(_bid, _year, _month, _monthTo, true);
            _current_stage = 1;
            FormShow(_current_form);
            btnBack.Visible = false;
            btnNext.Visible = true;
        }

        private void GoToSettingPage()
        {
            if (!Prepare_FormShow(typeof(frmOutputSetting)))
            {
                return;
            }
            // Only the insurer is passed in. Changes made on this page are applied by its own
            // SetParam in btnNext_Click, not through the wizard's fields.
            _current_form = new frmOutputSetting(_bid);
            _current_stage = 2;
            FormShow(_current_form);
            btnBack.Visible = true;
            btnNext.Visible = true;
            // Resets the mode and text that the result page changes, since Back returns here from
            // stage 4.
            btnNext.ButtonMode = ParizButton.Mode.NavNext_Left;
            btnNext.Text = "مرحله بعد";

        }
        private void GoToPathPage()
        {
            if (!Prepare_FormShow(typeof(frmOutputPath)))
            {
                return;
            }
            // Receives the saved path, or the one accepted on an earlier visit to this page.
            _current_form = new frmOutputPath(_path);
            _current_stage = 3;
            FormShow(_current_form);
            btnBack.Visible = true;
            btnNext.Visible = true;
            btnNext.ButtonMode = ParizButton.Mode.NavNext_Left;
            btnNext.Text = "مرحله بعد";
        }

        private void GoToResultPage()
        {
            // Checked before any page is closed, so without activation the path page stays open.
            if (!DordeRa.MedicalVars.activationStatus)
            {
                ParizMessage.ShowOkMessage("برای استفاده از امکانات خروجی فایل، ابتدا نرم افزار خود را فعال نمایید!", ParizMessageIcon.Warning, "نسخه آزمایشی");
                return;
            }
            if (!Prepare_FormShow(typeof(frmOutputResult)))
            {
                return;
            }
            // The sort keys passed here are the values loaded in frmOutput_Load, since no step in
            // this class assigns them afterwards.
            _current_form = new frmOutputResult(_bid, _year, _month, _monthTo, _sort1, _sort2, _sort3, _path);
            _current_stage = 4;
            FormShow(_current_form);
            btnBack.Visible = true;
            btnNext.Visible = true;
            // RedX mode with the finish label marks stage 4, where Next closes the wizard instead
            // of advancing.
            btnNext.ButtonMode = ParizButton.Mode.RedX;
            btnNext.Text = "پایان";
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            forwardDirection = true;
            // Each case casts _current_form to its stage's page type. A false from GetParam or
            // GetPath keeps the user on the page with the stage unchanged.
            switch (_current_stage)
            {
                case 1:
                    // The out arguments are written straight into the fields, and C# makes the
                    // callee assign them even when it returns false.
                    if (!((frmOutputStart)_current_form).GetParam(out _bid, out _year, out _month, out _monthTo))
                    {
                        return;
                    }
                    // Outside Niroo in the Esfahan build the settings page is skipped; Back from
                    // stage 3 must take the same branch.
                    if (_bid != InsuranceType.Niroo && DordeRa.MedicalVars.programType == DordeRa.MedicalVars.ProgramType.Unknown)
                        GoToPathPage();
                    else
                        GoToSettingPage();
                    break;
                case 2:
                    ((frmOutputSetting)_current_form).SetParam();
                    GoToPathPage();
                    break;
                case 3:
                    if (!((frmOutputPath)_current_form).GetPath(out _path))
                    {
                        return;
                    }
                    // Saved before the activation check, so the choices persist even when the
                    // result page is refused. Year and months are never saved.
                    SaveParameter();
                    GoToResultPage();
                    break;
                case 4:
                    // Closing the MDI parent also closes the page shown inside it.
                    Close();
                    break;
                default:
                    break;
            }
        }
        private void btnBack_Click(object sender, EventArgs e)
        {
            forwardDirection = false;
            switch (_current_stage)
            {

                case 1:
                    // Back is hidden on stage 1, so there is nothing to do.
                    break;
                case 2:
                    GoToStartPage();
                    break;
                case 3:
                    // Reads the current _bid, which only stage 1 of btnNext_Click changes, so Back
                    // lands on the page that Next came from.
                    if (_bid != InsuranceType.Niroo && DordeRa.MedicalVars.programType == DordeRa.MedicalVars.ProgramType.Unknown)
                        GoToStartPage();
                    else
                        GoToSettingPage();
                    break;
                case 4:
                    // Returns without saving again; Next from the path page saves and builds a
                    // fresh result page.
                    GoToPathPage();
                    break;
                default:
                    break;
            }
        }


        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container before the base form disposes itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a window fixed at 460 by 388, since MinimumSize equals MaximumSize. Both buttons
        /// sit in pnlDown, which is docked at the bottom and shrinks the MDI client area the pages
        /// fill.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOutput));
            this.btnBack = new BralaTix.ParizButton();
            this.btnNext = new BralaTix.ParizButton();
            this.pnlDown = new System.Windows.Forms.Panel();
            this.pnlDown.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnback
            // 
            this.btnBack.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnBack.ButtonMode = BralaTix.ParizButton.Mode.NavBack_Right;
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBack.Location = new System.Drawing.Point(36, 13);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(81, 29);
            this.btnBack.TabIndex = 0;
            this.btnBack.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnNext
            // 
            this.btnNext.Text = "قبل";
            this.btnNext.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnNext.ButtonMode = BralaTix.ParizButton.Mode.NavNext_Left;
            this.btnNext.Image = ((System.Drawing.Image)(resources.GetObject("btnNext.Image")));
            this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNext.Location = new System.Drawing.Point(326, 13);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(81, 29);
            this.btnNext.TabIndex = 1;
            this.btnNext.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // pnlDown
            // 
            this.pnlDown.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDown.Controls.Add(this.btnNext);
            this.pnlDown.Controls.Add(this.btnBack);
            this.pnlDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDown.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.pnlDown.Location = new System.Drawing.Point(0, 293);
            this.pnlDown.Name = "pnlDown";
            this.pnlDown.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.pnlDown.Size = new System.Drawing.Size(444, 57);
            this.pnlDown.TabIndex = 0;
            // 
            // frmOutput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 350);
            this.Controls.Add(this.pnlDown);
            this.IsMdiContainer = true;
            this.MaximumSize = new System.Drawing.Size(460, 388);
            this.MinimumSize = new System.Drawing.Size(460, 388);
            this.Name = "frmOutput";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "خروجی بیمه";
            this.Load += new System.EventHandler(this.frmOutput_Load);
            this.pnlDown.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
