/*
 * Builds the program's main MDI window: a menu strip plus a row of twelve icon tiles, each tile
 * made of a picture and a label that share a number. The constructor decides once, from
 * MedicalVars flags, which menu items are shown or enabled and what the title says, and Load then
 * runs the start-up tasks in a fixed order. Each menu item has its own small handler, and a tile
 * click reaches the same handlers by reading the number at the end of the control's name, so the
 * control names set in InitializeComponent are part of the behaviour. Several handlers and the
 * static image helpers find the window again through Application.OpenForms under the name
 * "frmMain", and a user close always ends up at the frmExit window.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using BralaTix;

namespace DordeRa
{
    /// <summary>
    /// This is the application's main MDI window. The constructor shapes its menus and icon tiles
    /// by program type, clinic mode, optometry and activation state, and the handlers forward most
    /// actions to MedicalEvents.
    /// </summary>
    public class frmMain : ParizForm
    {
        /// <summary>
        /// Every decision below reads MedicalVars, so those values must be loaded before the form
        /// is built. No other code in this class sets these Visible or Enabled flags again, so
        /// later changes to MedicalVars do not reshape the menus of a window that is already open.
        /// </summary>
        public frmMain()
        {
            // This is a static switch, so from this point on it applies to every control in the
            // process, not only to this form.
            Control.CheckForIllegalCrossThreadCalls = false;
            // InitializeComponent creates every menu item and tile, so each property change below
            // has to come after it. Before this call the fields are still null.
            InitializeComponent();
            // The window icon is taken from the icon associated with the running executable, so it
            // matches the program file rather than a form resource.
            Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            // The colour saved by mDesiredColor_Click or mDefaultColor_Click is read back here
            // when the form is created.
            BackColor = MedicalVars.formBackColor;
            // Relational operators bind tighter than &, so this reads activationStatus &
            // (supportStatus < 0), and both sides are always evaluated. For example, an activated
            // install with supportStatus -1 gets the problem background, while an unactivated
            // install with -1, or an activated one with 12, gets the main background.
            if (MedicalVars.activationStatus & MedicalVars.supportStatus < 0)
                BackgroundImage = (Image)MedicalVars.problemBackground;
            else
                BackgroundImage = (Image)MedicalVars.mainBackground;
            // The background picture cannot be changed from the menu, while the colour submenu
            // stays available.
            mChangeBackground.Visible = false;
            mChangeColor.Visible = true;
            // The designer shows the price PDF item, but it is hidden here for every program type
            // and mode.
            mPricePdf.Visible = false;
            // Clinics keep the doctors item as it is. For single practices, Teltazo renames it,
            // Kiana and KianaLab keep it, and every other type hides it.
            if (!MedicalVars.isClinic)
            {
                if (MedicalVars.programType == MedicalVars.ProgramType.Teltazo)
                {
                    mDoctors.Text = "اطلاعات دندانپزشک";
                }

                else if (MedicalVars.programType == MedicalVars.ProgramType.Kiana | MedicalVars.programType == MedicalVars.ProgramType.KianaLab)
                {
                }

                else
                {
                    // A single-practice KianaRad or Physiotherapy install hides the item here, and
                    // the KianaLab/KianaRad/Physiotherapy branch further down renames it whether
                    // or not it was hidden.
                    mDoctors.Visible = false;
                }
            }

            // Multi-customer installs never show the activation item.
            mActivation.Visible = !MedicalVars.multiCustomer;
            // Without a CreateXmlBackup handler, the send and receive items are hidden so neither
            // menu entry can be used.
            if (MedicalEvents.CreateXmlBackup == null)
                mSendToServer.Visible = mGetFromServer.Visible = false;
            // These three items start hidden. The program-type chain below turns some of them back
            // on, so it must run after these lines.
            mUpdatePriceForSavedPres.Visible = false;
            mRestorePrice.Visible = false;
            mPrinterSettings.Visible = false;
            // Only one branch of this chain runs. Kiana with optometry matches none of the
            // branches, so all three items stay hidden for it.
            if (MedicalVars.programType == MedicalVars.ProgramType.Kiana & !MedicalVars.optometry)
            {
                mUpdatePriceForSavedPres.Visible = true;
            }

            else if (MedicalVars.programType == MedicalVars.ProgramType.Teltazo)
            {
                mUpdatePriceForSavedPres.Visible = true;
                // Teltazo is the only type for which the printer settings item is made visible.
                mPrinterSettings.Visible = true;
            }

            else if (MedicalVars.programType == MedicalVars.ProgramType.KianaLab | MedicalVars.programType == MedicalVars.ProgramType.KianaRad | MedicalVars.programType == MedicalVars.ProgramType.Physiotherapy)
            {
                // This rename runs for clinics as well as single practices, and it happens after
                // the Teltazo rename above.
                mDoctors.Text = "لیست مسئولین فنی";
                // For these three types the server transfer items are hidden whatever
                // CreateXmlBackup holds, which overrides the earlier check.
                mSendToServer.Visible = mGetFromServer.Visible = false;
                mUpdatePriceForSavedPres.Visible = true;
            }

            // Optometry under Kiana hides the server transfer items even when a CreateXmlBackup
            // handler exists.
            if (MedicalVars.programType == MedicalVars.ProgramType.Kiana & MedicalVars.optometry)
            {
                mSendToServer.Visible = mGetFromServer.Visible = false;
            }

            // System parameters are shown for every type and mode.
            mSystemParameters.Visible = true;
            // The insurance test output item is visible only for Kiana, with or without optometry.
            mTestOutput.Visible = MedicalVars.programType == MedicalVars.ProgramType.Kiana;
            // Tile 12 stays on screen but is disabled for every type except Teltazo. A disabled
            // control raises no Click or MouseEnter, so the tile's hover effect and menuItem_Click
            // case 12 can be reached only under Teltazo.
            menuLbl12.Enabled = menuPic12.Enabled = MedicalVars.programType == MedicalVars.ProgramType.Teltazo;
            // The same value drives three targets: tile 6 (label and picture) and the service
            // selection menu item. All three are off only for Physiotherapy.
            menuLbl6.Enabled = menuPic6.Enabled = mSelectServices.Visible = MedicalVars.programType != MedicalVars.ProgramType.Physiotherapy;
            // & evaluates all three flags, so the item appears only when the type is Kiana, the
            // install is a clinic, and optometry is off.
            mSalamatContractCode.Visible = MedicalVars.programType == MedicalVars.ProgramType.Kiana & MedicalVars.isClinic & !MedicalVars.optometry;
            // The title is built once here, after the menus are set. SetMainFormText is called
            // nowhere else in this class, so the title keeps the activation and support state that
            // was read at construction.
            SetMainFormText();
            // The second connection string is loaded only for Kiana and Teltazo.
            if (MedicalVars.programType == MedicalVars.ProgramType.Kiana | MedicalVars.programType == MedicalVars.ProgramType.Teltazo)
                MedicalTasks.GetOtherConnectionString();
            // The Salamat limit items appear only for non-optometry Kiana clinics, the same
            // condition as the contract code item. The limit control item stays hidden in every
            // case.
            mSalamatLimitSetting.Visible = mSalamatLimit.Visible = MedicalVars.programType == MedicalVars.ProgramType.Kiana & MedicalVars.isClinic & !MedicalVars.optometry;
            // This assignment runs after the line above, so the control item inside the Salamat
            // limit submenu is hidden even when the submenu itself is shown.
            mSalamatLimitControl.Visible = false;
            // These two items follow the MainFormMenu switches directly and do not depend on
            // program type.
            mSpecialReport.Visible = MedicalVars.MainFormMenu.SpecialReport;
            mLocation.Visible = MedicalVars.MainFormMenu.MultiClinic;
            // Center information can be opened only once the program is activated.
            mCenterInformation.Enabled = MedicalVars.activationStatus;
            // The insurance definition submenu, which holds the insurer and insurer box items,
            // exists only for Kiana.
            mInsurance.Visible = MedicalVars.programType == MedicalVars.ProgramType.Kiana;
        }

        /// <summary>
        /// The meaning of supportStatus follows the messages shown: a positive value is the number
        /// of days of support left, -1 means support has ended, and -2 means the system date is
        /// wrong. A value of 0 or any other negative value shows nothing.
        /// </summary>
        void ShowSupportMessage()
        {
            // The first matching case wins, so a positive day count is checked before the two
            // error codes.
            if (MedicalVars.supportStatus > 0)
            {
                // The day count fills the {0} slot, so a supportStatus of 12 produces the message
                // with 12 days left.
                ParizMessage.ShowOkMessage(string.Format("پزشک گرامی تنها {0} روز تا اتمام پشتیبانی شما باقیمانده است, لطفا با واحد فروش تماس حاصل نمایید!", MedicalVars.supportStatus), ParizMessageIcon.Exclamation, "اتمام پشتیبانی");
            }

            else if (MedicalVars.supportStatus == -2)
            {
                ParizMessage.ShowOkMessage("تاریخ سیستم شما اشتباه است, لطفا آن را تصحیح نموده و برنامه را مجددا اجرا نمایید!", ParizMessageIcon.Error, "خطا");
            }

            else if (MedicalVars.supportStatus == -1)
            {
                ParizMessage.ShowOkMessage("پزشک گرامی پشتیبانی شما به پایان رسیده است, لطفا با واحد فروش تماس حاصل نمایید!", ParizMessageIcon.Error, "اتمام پشتیبانی");
            }
        }

        /// <summary>
        /// The title is built as a base text plus the program type, then the activation or customer
        /// state, then the file version. Types without a case here, such as Physiotherapy, get only
        /// the base text.
        /// </summary>
        void SetMainFormText()
        {
            // The text is assigned here, not appended, so the designer title is dropped and every
            // part below is added to this base text.
            Text = "سيستم جامع ثبت نسخ ";
            switch (MedicalVars.programType)
            {
                case MedicalVars.ProgramType.Kiana:
                    {
                        // Kiana is the only type whose suffix depends on optometry.
                        if (MedicalVars.optometry)
                            Text += "بینایی سنجی";
                        else
                            Text += "پزشکی";
                        break;
                    }

                case MedicalVars.ProgramType.Teltazo:
                    {
                        Text += "دندانپزشکی";
                        break;
                    }

                case MedicalVars.ProgramType.KianaRad:
                    {
                        Text += "رادیولوژی";
                        break;
                    }

                case MedicalVars.ProgramType.KianaLab:
                    {
                        Text += "آزمایشگاه";
                        break;
                    }
            }

            // Multi-customer installs mark the title using lockStatus rather than
            // activationStatus, and they always append the customer name.
            if (MedicalVars.multiCustomer)
            {
                // When lockStatus is false, the inactive mark comes before the customer name. When
                // lockStatus is true, the title gets base text, type suffix, " - " and the name,
                // with no mark.
                if (!MedicalVars.lockStatus)
                    Text += " - وضعیت غیر فعال ";
                Text += " - " + MedicalVars.customerName;
            }

            else
            {
                // An unactivated single-customer install gets the trial mark and no customer name.
                if (!MedicalVars.activationStatus)
                    Text += " - نسخه آزمايشي ";
                else
                {
                    // A customer with support status -1 still gets their name appended after the
                    // no-support mark.
                    if (MedicalVars.supportStatus == -1) ////پشتیبانی سال گذشته منقضی گردیده است
                        Text += " - فاقد پشتیبانی ";

                    // Example: an activated Kiana install without optometry and a supportStatus of
                    // 30 gets base text, the medical suffix, " - ", the customer name, and then
                    // the version part below.
                    Text += " - " + MedicalVars.customerName;
                }
            }

            // Reading or formatting the version is optional: if anything fails, the title is kept
            // without the version part.
            try
            {
                // The version is read from the file named mainFileName in the startup folder, not
                // from the running assembly. If that file is missing, GetVersionInfo throws, and
                // the catch below keeps the title without a version.
                string fV = FileVersionInfo.GetVersionInfo(Application.StartupPath + @"\" + MedicalVars.mainFileName).FileVersion;
                // The raw FileVersion string goes through ParizFileVersion.ProcessFileVersion
                // before it is shown, so that method decides the displayed format.
                fV = ParizFileVersion.ProcessFileVersion(fV);
                Text += " - نسخه " + fV;
            }

            catch
            {
            }
        }

        void mOutputFile_Click(object sender, System.EventArgs e)
        {
            // Tile 4 also reaches this handler through menuItem_Click.
            MedicalEvents.OutputFile();
        }

        void mReport_Click(object sender, System.EventArgs e)
        {
        }

        void mDesiredColor_Click(object sender, System.EventArgs e)
        {
            // The colour is passed by ref and applied only when ChangeColor returns true. It is
            // also stored in MedicalVars so that the next frmMain starts with it.
            Color cl = new Color();
            // cl starts as an empty Color and is used only when ChangeColor returns true.
            if (FormColor.ChangeColor(ref cl))
            {
                this.BackColor = cl;
                MedicalVars.formBackColor = this.BackColor;
            }
        }

        void mDefaultColor_Click(object sender, System.EventArgs e)
        {
            // When SetDefault returns false, neither the form colour nor the stored colour
            // changes.
            if (FormColor.SetDefault())
            {
                // The default colour is SystemColors.Control, and it is stored the same way as a
                // chosen colour.
                this.BackColor = SystemColors.Control;
                MedicalVars.formBackColor = this.BackColor;
            }
        }

        void mChangeBackground_Click(object sender, System.EventArgs e)
        {
        }

        void mActivation_Click(object sender, System.EventArgs e)
        {
            Activation.ActivationModule.ActivationFromMainForm();
        }

        void mSendError_Click(object sender, System.EventArgs e)
        {
            // Multi-customer installs identify themselves with generalCustomerID instead of
            // senderName. mContactUs_Click follows the same rule.
            string customerName = MedicalVars.senderName;
            if (MedicalVars.multiCustomer)
            {
                customerName = MedicalVars.generalCustomerID;
            }

            // A parent form name is passed only in nested-window mode. Otherwise an empty string
            // is passed.
            string parentForm = MedicalVars.useNestedWindow ? typeof(frmMain).Name : "";

            // The data folder path is built the same way as the version path in SetMainFormText,
            // with a backslash after the startup folder.
            string folderName = Application.StartupPath + "\\" + MedicalVars.dataFolderName;

            Error.SendAllError(customerName, "RalbelioSoftware", MedicalVars.mainFileName, true, parentForm, folderName);
        }

        void mContactUs_Click(object sender, System.EventArgs e)
        {
            string customerName = MedicalVars.senderName;
            if (MedicalVars.multiCustomer)
            {
                customerName = MedicalVars.generalCustomerID;
            }

            string parentForm = MedicalVars.useNestedWindow ? typeof(frmMain).Name : "";

            // Contact gets the same customer identity and parent form as the error report, but no
            // data folder.
            Contact.ShowForm(customerName, "RalbelioSoftware", MedicalVars.mainFileName, parentForm);
        }

        void mAboutMe_Click(object sender, System.EventArgs e)
        {
            // In nested-window mode the form opens as a non-modal MDI child, and only one copy is
            // allowed. Otherwise it opens as a modal dialog each time. The backup and printer
            // settings handlers follow the same pattern.
            if (MedicalVars.useNestedWindow)
            {
                // When the check returns true, the handler returns without creating a second About
                // form.
                if (MedicalTasks.CheckOpenForms(typeof(frmAboutUs)))
                    return;
                frmAboutUs frmAboutUs1 = new frmAboutUs();
                // The MDI parent is found by form name, so this depends on the main window's Name
                // staying "frmMain".
                frmAboutUs1.MdiParent = Application.OpenForms[typeof(frmMain).Name];
                frmAboutUs1.Show();
            }

            //معمولی
            else
            {
                frmAboutUs frmAboutUs1 = new frmAboutUs();
                // A new instance is created on each click, and ShowDialog blocks until it closes.
                frmAboutUs1.ShowDialog();
            }
        }

        void mUpdate_Click(object sender, System.EventArgs e)
        {
            // mChanges_Click opens the same form with false. In both cases the update runs only
            // when the dialog returns OK.
            frmPreUpdate frm = new frmPreUpdate(true);
            DialogResult dr = frm.ShowDialog();
            // Any result other than OK, such as Cancel, returns without calling Update.
            if (dr == DialogResult.OK)
                MedicalVars.myUpdate.Update(false);
        }

        void mNewPrescription_Click(object sender, System.EventArgs e)
        {
            // Tile 1 also reaches this handler through menuItem_Click.
            MedicalEvents.NewPrescription();
        }

        void mEditPrescription_Click(object sender, System.EventArgs e)
        {
            // Tile 2 also reaches this handler through menuItem_Click.
            MedicalEvents.ViewPrescription();
        }

        void mChangePrice_Click(object sender, System.EventArgs e)
        {
            // Tile 7 also reaches this handler through menuItem_Click.
            MedicalEvents.PriceList();
        }

        void mSelectService_Click(object sender, System.EventArgs e)
        {
            // Tile 6 also reaches this handler. For Physiotherapy both the tile and this menu item
            // are turned off in the constructor.
            MedicalEvents.ServiceSelection();
        }

        void mExit_Click(object sender, System.EventArgs e)
        {
            // Form.Close raises FormClosing with UserClosing as the reason, so the exit menu item
            // and tile 11 both pass through frmMain_FormClosing, which cancels the close and opens
            // frmExit.
            Close();
        }

        /// <summary>
        /// The picture and the label both sit in tableLayoutPanel1, so Parent.Controls can find the
        /// partner of whichever control raised the event.
        /// </summary>
        void ChangeMenuItem(object sender, System.Drawing.Size customSize, System.Drawing.Font customFont, Color customColor)
        {
            // Tile controls are named "menuPic" or "menuLbl" plus a number, and both prefixes are
            // 7 characters long, so Substring(7) leaves the number (for example "menuLbl12" gives
            // "12"). The picture and the label that share a number are resized and recoloured
            // together. A control wired to these handlers with any other name pattern fails the
            // lookup here.
            string num = ((Control)sender).Name.Substring(7);
            ((Control)sender).Parent.Controls["menuPic" + num].Size = customSize;
            ((Control)sender).Parent.Controls["menuLbl" + num].Font = customFont;
            ((Control)sender).Parent.Controls["menuLbl" + num].ForeColor = customColor;
        }

        void menuItem_MouseEnter(object sender, System.EventArgs e)
        {
            // On hover, the tile grows from 35 to 39 pixels and its label turns bold and red.
            // menuItem_MouseLeave restores 35 pixels, regular weight and black. A new Font is
            // created on every mouse event.
            Size sz = new Size(39, 39);
            Font fnt = new Font("Tahoma", 8f, FontStyle.Bold);

            // The same red is used for the label text on every tile.
            ChangeMenuItem(sender, sz, fnt, Color.Red);
        }

        void menuItem_MouseLeave(object sender, System.EventArgs e)
        {
            // 35 by 35 is the designer size of every tile picture, so leaving a tile restores its
            // original size.
            Size sz = new Size(35, 35);

            // The label goes back to 8 points regular, not the 8.25-point font the designer gives
            // it.
            Font fnt = new Font("Tahoma", 8f, FontStyle.Regular);

            ChangeMenuItem(sender, sz, fnt, Color.Black);
        }

        void menuItem_Click(object sender, System.EventArgs e)
        {
            // The tile number comes from the same 7-character prefix rule as ChangeMenuItem. A
            // suffix that is not numeric makes short.Parse throw, and a number with no case below
            // does nothing. The numbers follow the handlers, not the columns: tile 12 sits in
            // column 5, between the report tile and the service selection tile.
            int index = short.Parse(((Control)sender).Name.Substring(7));

            // Example: a click on menuLbl7 gives "7", case 7 calls mChangePrice_Click, and that
            // opens the price list through MedicalEvents.PriceList. The handlers receive a null
            // sender and null arguments, and none of the called handlers reads them.
            switch (index)
            {
                case 1:
                    {
                        mNewPrescription_Click(null, null);
                        break;
                    }

                case 2:
                    {
                        mEditPrescription_Click(null, null);
                        break;
                    }

                case 3:
                    {
                        mSearch_Click(null, null);
                        break;
                    }

                case 4:
                    {
                        mOutputFile_Click(null, null);
                        break;
                    }

                case 5:
                    {
                        mPrintPresList_Click(null, null);
                        break;
                    }

                case 6:
                    {
                        mSelectService_Click(null, null);
                        break;
                    }

                case 7:
                    {
                        mChangePrice_Click(null, null);
                        break;
                    }

                case 8:
                    {
                        mUpdate_Click(null, null);
                        break;
                    }

                case 9:
                    {
                        // The sender and arguments are ignored by mOnlineCharge_Click, so any
                        // values can be passed here.
                        mOnlineCharge_Click(EventArgs.Empty, EventArgs.Empty);
                        break;
                    }

                case 10:
                    {
                        mAboutMe_Click(null, null);
                        break;
                    }

                case 11:
                    {
                        // Tile 11 goes through mExit_Click and Close, so it reaches the same exit
                        // window as the title bar close button.
                        mExit_Click(null, null);
                        break;
                    }

                case 12:
                    {
                        mReportAdv_Click(null, null);
                        break;
                    }
            }
        }

        void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // Every user close is cancelled so that quitting always goes through frmExit.
                // Closes for other reasons, such as Windows shutdown or a programmatic exit, are
                // not cancelled here.
                e.Cancel = true;

                //پنجره های تو در تو
                if (MedicalVars.useNestedWindow)
                {
                    // When the check returns true, no second exit window is created.
                    if (MedicalTasks.CheckOpenForms(typeof(frmExit)))
                        return;

                    frmExit frm = new frmExit();
                    // The parent is found by form name. This relies on this form keeping the Name
                    // "frmMain" that InitializeComponent sets.
                    frm.MdiParent = Application.OpenForms[typeof(frmMain).Name];
                    // Show returns at once. Because the close was cancelled, the main window stays
                    // open while frmExit is showing.
                    frm.Show();
                }

                //پنجره معمولی
                else
                {
                    frmExit frm = new frmExit();
                    // e.Cancel is already true, so returning from this dialog does not by itself
                    // close the main window.
                    frm.ShowDialog();
                }
            }
        }

        void mReportAdv_Click(object sender, System.EventArgs e)
        {
            // Tile 12 is the only caller in this class, since no menu item is wired to this
            // handler in InitializeComponent.
            MedicalEvents.ShowReportAdv();
        }

        void mHelp_Click(object sender, System.EventArgs e)
        {
            // Teltazo gets the Dandon help, and every other type, clinics included, gets the
            // prescription help.
            MedicalResource.HelpType helpTypePar = MedicalVars.programType == MedicalVars.ProgramType.Teltazo ? MedicalResource.HelpType.Dandon : MedicalResource.HelpType.Prescription;
            MedicalResource.Help.OpenHelp(helpTypePar);
        }

        void mSearch_Click(object sender, System.EventArgs e)
        {
            MedicalEvents.SearchPrescription();
        }

        void frmMain_Load(object sender, System.EventArgs e)
        {
            // The language is set first, before any of the start-up tasks below run.
            Language.SetLanguage(LanguageType.Farsi);
            // Update initialisation runs before the price state is read and before MainFormLoad.
            MedicalTasks.InitializeUpdate();

            // The restore-price item gets its text only when a GetPriceState handler exists.
            // Otherwise it keeps the designer text.
            if (MedicalEvents.GetPriceState != null)
                mRestorePrice.Text = MedicalEvents.GetPriceState();
            // Update initialisation and the price state run before MainFormLoad, and statistics,
            // upload and the unallowed-use check run after it.
            MedicalEvents.MainFormLoad();
            CustomerStatistics.SendStatistics();
            UploadDatabase.CheckAndUpload();
            UnallowedUse.CheckUnallowedUse();
        }

        void mDoctors_Click(object sender, System.EventArgs e)
        {
            // The constructor changes this item's text by type, but a click always goes to
            // DoctorsList.
            MedicalEvents.DoctorsList();
        }

        void mCenterInformation_Click(object sender, System.EventArgs e)
        {
            // The constructor disables this item unless activationStatus was true when the form
            // was built.
            MedicalEvents.BasicInf();
        }

        void mReportCover_Click(object sender, System.EventArgs e)
        {
            MedicalEvents.ReportCover();
        }

        void mCoverSetting_Click(object sender, System.EventArgs e)
        {
            MedicalEvents.ReportCoverSetting();
        }

        void mPrintPresList_Click(object sender, System.EventArgs e)
        {
            MedicalEvents.AdvReport();
        }

        void mBackupDB_Click(object sender, System.EventArgs e)
        {
            Backup.CreateBackup(true, false, false);
        }

        void mSendToServer_Click(object sender, System.EventArgs e)
        {
            // The constructor hides this item when CreateXmlBackup is null, and that is what keeps
            // the menu from calling a null delegate here.
            MedicalEvents.CreateXmlBackup();
        }

        void mRestoreDB_Click(object sender, System.EventArgs e)
        {
            Backup.RestoreBackup();
        }

        void mGetFromServer_Click(object sender, System.EventArgs e)
        {
            // In the constructor, this item's visibility depends on CreateXmlBackup, not on
            // RestoreXmlBackup.
            MedicalEvents.RestoreXmlBackup();
        }

        void mChecker_Click(object sender, System.EventArgs e)
        {
        }

        void mCheckerHelp_Click(object sender, System.EventArgs e)
        {
        }

        void mFontSetup_Click(object sender, System.EventArgs e)
        {
            MedicalFont.FontSetup.InstallFont();
        }

        internal static void ChangeUpdateLogo(Image updateLogo)
        {
            // These static helpers do nothing when no open form is named "frmMain", so they can be
            // called before the main window exists or after it has closed.
            if (Application.OpenForms[typeof(frmMain).Name] != null)
                ((frmMain)Application.OpenForms[typeof(frmMain).Name]).menuPic8.Image = updateLogo;
        }

        /// <summary>
        /// menuPic9 is the online renewal tile, and the guard here matches the one in
        /// ChangeUpdateLogo.
        /// </summary>
        internal static void ChangeOnlinePaymentLogo(Image logo)
        {
            if (Application.OpenForms[typeof(frmMain).Name] != null)
                ((frmMain)Application.OpenForms[typeof(frmMain).Name]).menuPic9.Image = logo;
        }

        internal static void ChangeMainBackground(Image mainBackground)
        {
            if (Application.OpenForms[typeof(frmMain).Name] != null)
            {
                // The image is reassigned and the form repainted only when the image changes, so
                // repeated calls with the same image cost nothing.
                if (((frmMain)Application.OpenForms[typeof(frmMain).Name]).BackgroundImage != mainBackground)
                {
                    ((frmMain)Application.OpenForms[typeof(frmMain).Name]).BackgroundImage = mainBackground;
                    ((frmMain)Application.OpenForms[typeof(frmMain).Name]).Refresh();
                }
            }
        }

        void mUpdatePriceForSavedPres_Click(object sender, System.EventArgs e)
        {
            // The constructor shows this item for Kiana without optometry and for Teltazo,
            // KianaLab, KianaRad and Physiotherapy.
            MedicalEvents.UpdatePriceForSavedPres();
        }

        void mBackupPath_Click(object sender, System.EventArgs e)
        {
            if (MedicalVars.useNestedWindow)
            {
                if (MedicalTasks.CheckOpenForms(typeof(frmBackupSetting)))
                    return;
                var frmBackupSetting1 = new frmBackupSetting();
                frmBackupSetting1.MdiParent = Application.OpenForms[typeof(frmMain).Name];
                frmBackupSetting1.Show();
            }

            //معمولی
            else
            {
                frmBackupSetting frmBackupSetting1 = new frmBackupSetting();
                frmBackupSetting1.ShowDialog();
            }
        }

        /// <summary>
        /// The background image is stretched, so the form is repainted after a resize to redraw it
        /// at the new size.
        /// </summary>
        void frmMain_ResizeEnd(object sender, System.EventArgs e)
        {
            Refresh();
        }

        /// <summary>
        /// SizeChanged also fires on maximize and restore, which do not raise ResizeEnd, so this
        /// handler covers them. During a drag it repaints on each size step, and ResizeEnd repaints
        /// once more at the end.
        /// </summary>
        void frmMain_SizeChanged(object sender, System.EventArgs e)
        {
            Refresh();
        }

        void mPrinterSettings_Click(object sender, System.EventArgs e)
        {
            if (MedicalVars.useNestedWindow)
            {
                if (MedicalTasks.CheckOpenForms(typeof(frmPrinterSetting)))
                    return;
                frmPrinterSetting frmPrinterSetting1 = new frmPrinterSetting();
                frmPrinterSetting1.MdiParent = Application.OpenForms[typeof(frmMain).Name];
                frmPrinterSetting1.Show();
            }

            //معمولی
            else
            {
                frmPrinterSetting frmPrinterSetting1 = new frmPrinterSetting();
                frmPrinterSetting1.ShowDialog();
            }
        }

        void mRestorePrice_Click(object sender, System.EventArgs e)
        {
            // After restoring, the item text is read again so that it shows the new price state.
            MedicalEvents.RestorePriceStatus();
            mRestorePrice.Text = MedicalEvents.GetPriceState();
        }

        void mPricePdf_Click(object sender, System.EventArgs e)
        {
            MedicalEvents.ShowPricePdf();
        }

        void mChanges_Click(object sender, System.EventArgs e)
        {
            frmPreUpdate frm = new frmPreUpdate(false);
            DialogResult dr = frm.ShowDialog();
            if (dr == DialogResult.OK)
                MedicalVars.myUpdate.Update(false);
        }

        void mNewBookServices_Click(object sender, System.EventArgs e)
        {
            DialogResult dr = ParizMessage.ShowYesNoMessage("با فعال کردن این گزینه، تنها خدمات کتاب ارزش نسبی نمایش داده می شوند. آیا ادامه می دهید؟", ParizMessageIcon.Question, "تغییر کد و تعرفه");
            if (dr != System.Windows.Forms.DialogResult.Yes)
                return;
            // The statement has no WHERE clause, so every row of Center gets the new flag.
            string cm = "update Center set newBook=1";
            // A false result shows error 527 and returns without exiting, so the previous setting
            // stays in effect and the program keeps running.
            bool res = MedicalVars.DataConnection.ExecuteNonQuery(cm);
            if (!res)
            {
                ParizMessage.ShowOkMessage("خطای شماره 527", ParizMessageIcon.Error, "Error 527");
                return;
            }

            ParizMessage.ShowOkMessage("سیستم نمایش کدها و تعرفه ها تغییر پیدا کرد، لطفا مجددا برنامه را اجرا نمایید.", ParizMessageIcon.Information, "تغییر کد و تعرفه");
            // Environment.Exit ends the process directly, so the exit confirmation in
            // frmMain_FormClosing is not shown. The message asks the user to restart so the new
            // service display takes effect.
            Environment.Exit(0);
        }

        void mOldServices_Click(object sender, System.EventArgs e)
        {
            DialogResult dr = ParizMessage.ShowYesNoMessage("با فعال کردن این گزینه، خدمات کتاب ارزش نسبی نمایش داده نمی شوند. آیا ادامه می دهید؟", ParizMessageIcon.Question, "تغییر کد و تعرفه");
            if (dr != System.Windows.Forms.DialogResult.Yes)
                return;
            // This mirrors mNewBookServices_Click with newBook set to 0. It also updates all rows
            // and ends the process the same way.
            string cm = "update Center set newBook=0";
            bool res = MedicalVars.DataConnection.ExecuteNonQuery(cm);
            if (!res)
            {
                ParizMessage.ShowOkMessage("خطای شماره 527", ParizMessageIcon.Error, "Error 527");
                return;
            }

            ParizMessage.ShowOkMessage("سیستم نمایش کدها و تعرفه ها تغییر پیدا کرد، لطفا مجددا برنامه را اجرا نمایید.", ParizMessageIcon.Information, "تغییر کد و تعرفه");
            Environment.Exit(0);
        }

        void mSystemParameters_Click(object sender, System.EventArgs e)
        {
            MedicalEvents.LoadSystemParameters();
        }

        void mTestOutput_Click(object sender, System.EventArgs e)
        {
            // The constructor shows this item only for Kiana.
            MedicalEvents.ShowOutputTest();
        }

        void mCompactDatabase_Click(object sender, System.EventArgs e)
        {
            CompactDatabase.RepairDB();
        }

        void mSalamatContractCode_Click(object sender, System.EventArgs e)
        {
            // The constructor shows this item only for Kiana clinics without optometry.
            MedicalEvents.EditSalamatContractCode();
        }

        void mOnlineCharge_Click(object sender, System.EventArgs e)
        {
            // Online renewal needs an activated program. Without activation, only a notice is
            // shown.
            if (!MedicalVars.activationStatus)
            {
                // This notice uses the plain MessageBox, not ParizMessage.
                System.Windows.Forms.MessageBox.Show("لطفا ابتدا برنامه را فعال نمایید", "تمدیدآنلاین", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // The payment page is keyed by customerID, not by senderName.
            OnlineCharge.ShowPaymentWebPage(MedicalVars.customerID);
        }

        void mSalamatLimitSetting_Click(object sender, System.EventArgs e)
        {
            // This item is reachable only through the Salamat limit submenu, which the constructor
            // shows only for Kiana clinics without optometry.
            MedicalEvents.ShowSalamatLimitSetting();
        }

        void mSalamatLimitControl_Click(object sender, System.EventArgs e)
        {
            MedicalEvents.ShowSalamatLimitControl();
        }

        void mSpecialReport_Click(object sender, System.EventArgs e)
        {
            MedicalEvents.ShowSpecialReport();
        }

        void mAnyDesk_Click(object sender, System.EventArgs e)
        {
            // AnyDesk is started only when the customer status check passes.
            if (CustomerStatus.CheckStatusForAnyDesk())
                AnyDesk.AnyDeskApp.ExecuteApp();
        }

        void mChangeSalamatFileName_Click(object sender, System.EventArgs e)
        {
            // This form always opens as a modal dialog. Unlike the backup and printer settings
            // forms, it has no nested-window branch.
            frmSalamatFileName frm = new frmSalamatFileName();
            frm.ShowDialog();
        }

        void mLocation_Click(object sender, System.EventArgs e)
        {
            MedicalEvents.ShowLocationDefinition();
        }

        void btnNewAccount_Click(object sender, System.EventArgs e)
        {
            NewAccount.CreateNewAccount();
        }

        void mInsurer_Click(object sender, System.EventArgs e)
        {
            // Both insurance items sit in the submenu that the constructor shows only for Kiana.
            MedicalEvents.Insurer();
        }

        void mInsurerBox_Click(object sender, System.EventArgs e)
        {
            MedicalEvents.InsurerBox();
        }

        /// <summary>
        /// InitializeComponent gives this menu strip right-to-left layout and seven top-level
        /// menus.
        /// </summary>
        private MenuStrip mnMain;
        private ToolStripMenuItem mPrescription;
        private ToolStripMenuItem mTools;
        private ToolStripMenuItem mNewPrescription;
        private ToolStripMenuItem mEditPrescription;
        private ToolStripMenuItem mCreateFile;
        private ToolStripMenuItem mReport;
        private ToolStripMenuItem mPrice;
        private ToolStripMenuItem mSelectServices;
        private ToolStripMenuItem mDBTools;
        private ToolStripMenuItem mBackup;
        private ToolStripMenuItem mRestore;
        private ToolStripMenuItem mSetting;
        private ToolStripMenuItem mChangeBackground;
        private ToolStripMenuItem mChangeColor;
        private ToolStripMenuItem mDesiredColor;
        private ToolStripMenuItem mDefaultColor;
        private ToolStripMenuItem mServices;
        private ToolStripMenuItem mUpdate;
        private ToolStripMenuItem mActivation;
        private ToolStripMenuItem mContactUs;
        private ToolStripMenuItem mSendError;
        private ToolStripMenuItem mAboutMe;
        private ToolStripMenuItem mExit;
        /// <summary>
        /// The panel is docked at the top under the menu strip and holds the tile grid.
        /// </summary>
        private Panel pnlIcon;
        /// <summary>
        /// A grid of 12 columns and 2 rows. Each cell holds one tile picture or one tile label.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel1;
        private PictureBox menuPic7;
        private PictureBox menuPic6;
        private PictureBox menuPic5;
        private PictureBox menuPic4;
        private PictureBox menuPic2;
        private Label menuLbl8;
        private Label menuLbl7;
        private Label menuLbl6;
        private Label menuLbl5;
        private Label menuLbl4;
        private Label menuLbl2;
        private Label menuLbl1;
        private PictureBox menuPic1;
        private PictureBox menuPic11;
        private Label menuLbl11;
        private ToolStripMenuItem mHelp;
        private Label menuLbl3;
        private Label menuLbl9;
        private PictureBox menuPic3;
        private PictureBox menuPic9;
        private ToolStripMenuItem mSearch;
        private ToolStripMenuItem mDoctors;
        private ToolStripMenuItem mCenterInformation;
        private ToolStripMenuItem mPrintPresList;
        private ToolStripMenuItem mReportCover;
        private ToolStripMenuItem mCoverSetting;
        private ToolStripMenuItem mBackupDB;
        private ToolStripMenuItem mSendToServer;
        private ToolStripMenuItem mRestoreDB;
        private ToolStripMenuItem mGetFromServer;
        private ToolStripMenuItem mTest;
        private ToolStripMenuItem mChecker;
        private ToolStripMenuItem mCheckerHelp;
        private PictureBox menuPic10;
        private Label menuLbl10;
        private ToolStripMenuItem mFontSetup;
        /// <summary>
        /// Tile 8's picture is internal while the other tile pictures are private, and
        /// ChangeUpdateLogo swaps its image.
        /// </summary>
        internal PictureBox menuPic8;
        private ToolStripMenuItem mBackupPath;
        private ToolStripMenuItem mPrinterSettings;
        private ToolStripMenuItem mChangePrice;
        private ToolStripMenuItem mUpdatePriceForSavedPres;
        private ToolStripMenuItem mRestorePrice;
        private ToolStripMenuItem mPricePdf;
        private ToolStripMenuItem mChanges;
        private ToolStripMenuItem mSystemParameters;
        private ToolStripMenuItem mOutputFile;
        private ToolStripMenuItem mTestOutput;
        private PictureBox menuPic12;
        private Label menuLbl12;
        private ToolStripMenuItem mCompactDatabase;
        private ToolStripMenuItem mSalamatContractCode;
        private ToolStripMenuItem mOnlineCharge;
        private ToolStripMenuItem mSalamatLimit;
        private ToolStripMenuItem mSalamatLimitSetting;
        private ToolStripMenuItem mSalamatLimitControl;
        private ToolStripMenuItem mSpecialReport;
        private ToolStripMenuItem mAnyDesk;
        private ToolStripMenuItem mChangeSalamatFileName;
        private ToolStripMenuItem mLocation;
        private ToolStripMenuItem btnNewAccount;
        private ToolStripMenuItem mInsurance;
        private ToolStripMenuItem mInsurer;
        private ToolStripMenuItem mInsurerBox;
        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose skips it.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// The designer components container is disposed only on an explicit dispose, and the base
        /// form is always disposed after it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the menu tree and the tile grid. The grid has 12 equal columns of 8.333 percent
        /// and two rows: a 45-pixel picture row and a label row. With right-to-left layout, column
        /// 0 is on the right. Tiles 1 to 5 take columns 0 to 4, tile 12 takes column 5, and tiles 6
        /// to 11 take columns 6 to 11. Every tile picture and label is wired to the same three
        /// handlers, so a new tile needs the menuPic/menuLbl naming and a case in menuItem_Click.
        /// The form Name "frmMain" set here is the key for the Application.OpenForms lookups.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmMain));
            mnMain = new MenuStrip();
            mPrescription = new ToolStripMenuItem();
            mNewPrescription = new ToolStripMenuItem();
            mEditPrescription = new ToolStripMenuItem();
            mSearch = new ToolStripMenuItem();
            mTools = new ToolStripMenuItem();
            mCreateFile = new ToolStripMenuItem();
            mOutputFile = new ToolStripMenuItem();
            mTestOutput = new ToolStripMenuItem();
            mSalamatContractCode = new ToolStripMenuItem();
            mTest = new ToolStripMenuItem();
            mChecker = new ToolStripMenuItem();
            mCheckerHelp = new ToolStripMenuItem();
            mReport = new ToolStripMenuItem();
            mPrintPresList = new ToolStripMenuItem();
            mSpecialReport = new ToolStripMenuItem();
            mReportCover = new ToolStripMenuItem();
            mCoverSetting = new ToolStripMenuItem();
            mPrinterSettings = new ToolStripMenuItem();
            mPrice = new ToolStripMenuItem();
            mChangePrice = new ToolStripMenuItem();
            mUpdatePriceForSavedPres = new ToolStripMenuItem();
            mRestorePrice = new ToolStripMenuItem();
            mPricePdf = new ToolStripMenuItem();
            mSelectServices = new ToolStripMenuItem();
            mDoctors = new ToolStripMenuItem();
            mCenterInformation = new ToolStripMenuItem();
            mFontSetup = new ToolStripMenuItem();
            mSalamatLimit = new ToolStripMenuItem();
            mSalamatLimitSetting = new ToolStripMenuItem();
            mSalamatLimitControl = new ToolStripMenuItem();
            mLocation = new ToolStripMenuItem();
            mDBTools = new ToolStripMenuItem();
            mBackup = new ToolStripMenuItem();
            mBackupDB = new ToolStripMenuItem();
            mSendToServer = new ToolStripMenuItem();
            mRestore = new ToolStripMenuItem();
            mRestoreDB = new ToolStripMenuItem();
            mGetFromServer = new ToolStripMenuItem();
            mBackupPath = new ToolStripMenuItem();
            mCompactDatabase = new ToolStripMenuItem();
            mSetting = new ToolStripMenuItem();
            mChangeBackground = new ToolStripMenuItem();
            mChangeColor = new ToolStripMenuItem();
            mDesiredColor = new ToolStripMenuItem();
            mDefaultColor = new ToolStripMenuItem();
            mSystemParameters = new ToolStripMenuItem();
            mChangeSalamatFileName = new ToolStripMenuItem();
            mServices = new ToolStripMenuItem();
            mChanges = new ToolStripMenuItem();
            mUpdate = new ToolStripMenuItem();
            mOnlineCharge = new ToolStripMenuItem();
            mActivation = new ToolStripMenuItem();
            mContactUs = new ToolStripMenuItem();
            mSendError = new ToolStripMenuItem();
            mAnyDesk = new ToolStripMenuItem();
            btnNewAccount = new ToolStripMenuItem();
            mAboutMe = new ToolStripMenuItem();
            mHelp = new ToolStripMenuItem();
            mExit = new ToolStripMenuItem();
            pnlIcon = new Panel();
            tableLayoutPanel1 = new TableLayoutPanel();
            menuPic8 = new PictureBox();
            menuPic7 = new PictureBox();
            menuPic6 = new PictureBox();
            menuPic5 = new PictureBox();
            menuPic4 = new PictureBox();
            menuPic2 = new PictureBox();
            menuLbl8 = new Label();
            menuLbl7 = new Label();
            menuLbl6 = new Label();
            menuLbl5 = new Label();
            menuLbl4 = new Label();
            menuLbl2 = new Label();
            menuLbl1 = new Label();
            menuPic1 = new PictureBox();
            menuPic11 = new PictureBox();
            menuLbl11 = new Label();
            menuLbl3 = new Label();
            menuLbl9 = new Label();
            menuPic3 = new PictureBox();
            menuPic9 = new PictureBox();
            menuPic10 = new PictureBox();
            menuLbl10 = new Label();
            menuPic12 = new PictureBox();
            menuLbl12 = new Label();
            mInsurance = new ToolStripMenuItem();
            mInsurer = new ToolStripMenuItem();
            mInsurerBox = new ToolStripMenuItem();
            mnMain.SuspendLayout();
            pnlIcon.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)menuPic8).BeginInit();
            ((ISupportInitialize)menuPic7).BeginInit();
            ((ISupportInitialize)menuPic6).BeginInit();
            ((ISupportInitialize)menuPic5).BeginInit();
            ((ISupportInitialize)menuPic4).BeginInit();
            ((ISupportInitialize)menuPic2).BeginInit();
            ((ISupportInitialize)menuPic1).BeginInit();
            ((ISupportInitialize)menuPic11).BeginInit();
            ((ISupportInitialize)menuPic3).BeginInit();
            ((ISupportInitialize)menuPic9).BeginInit();
            ((ISupportInitialize)menuPic10).BeginInit();
            ((ISupportInitialize)menuPic12).BeginInit();
            SuspendLayout();
            // 
            // mnMain
            // 
            mnMain.ImageScalingSize = new Size(20, 20);
            mnMain.Items.AddRange(new ToolStripItem[] { mPrescription, mTools, mDBTools, mSetting, mServices, mHelp, mExit });
            mnMain.LayoutStyle = ToolStripLayoutStyle.Flow;
            mnMain.Location = new Point(0, 0);
            mnMain.Name = "mnMain";
            mnMain.Padding = new Padding(5);
            mnMain.RenderMode = ToolStripRenderMode.System;
            mnMain.RightToLeft = RightToLeft.Yes;
            mnMain.ShowItemToolTips = true;
            mnMain.Size = new Size(993, 29);
            mnMain.TabIndex = 2;
            mnMain.Text = "menuStrip1";
            // 
            // mPrescription
            // 
            mPrescription.DropDownItems.AddRange(new ToolStripItem[] { mNewPrescription, mEditPrescription, mSearch });
            mPrescription.Name = "mPrescription";
            mPrescription.Size = new Size(40, 19);
            mPrescription.Text = "نسخ";
            // 
            // mNewPrescription
            // 
            mNewPrescription.Name = "mNewPrescription";
            mNewPrescription.Size = new Size(152, 22);
            mNewPrescription.Text = "ورود نسخ";
            mNewPrescription.Click += new EventHandler(mNewPrescription_Click);
            // 
            // mEditPrescription
            // 
            mEditPrescription.Name = "mEditPrescription";
            mEditPrescription.Size = new Size(152, 22);
            mEditPrescription.Text = "مشاهده نسخ";
            mEditPrescription.Click += new EventHandler(mEditPrescription_Click);
            // 
            // mSearch
            // 
            mSearch.Name = "mSearch";
            mSearch.Size = new Size(152, 22);
            mSearch.Text = "جستجو";
            mSearch.Click += new EventHandler(mSearch_Click);
            // 
            // mTools
            // 
            mTools.DropDownItems.AddRange(new ToolStripItem[] { mCreateFile, mTest, mReport, mPrice, mSelectServices, mDoctors, mCenterInformation, mFontSetup, mSalamatLimit, mLocation, mInsurance });
            mTools.Name = "mTools";
            mTools.Size = new Size(56, 19);
            mTools.Text = "امكانات";
            // 
            // mCreateFile
            // 
            mCreateFile.DropDownItems.AddRange(new ToolStripItem[] { mOutputFile, mTestOutput, mSalamatContractCode });
            mCreateFile.Name = "mCreateFile";
            mCreateFile.Size = new Size(184, 22);
            mCreateFile.Text = "خروجی و گزارش بیمه";
            // 
            // mOutputFile
            // 
            mOutputFile.Name = "mOutputFile";
            mOutputFile.Size = new Size(224, 22);
            mOutputFile.Text = "ایجاد خروجی و گزارش بیمه";
            mOutputFile.Click += new EventHandler(mOutputFile_Click);
            // 
            // mTestOutput
            // 
            mTestOutput.Name = "mTestOutput";
            mTestOutput.Size = new Size(224, 22);
            mTestOutput.Text = "تست خروجی بیمه سلامت";
            mTestOutput.Click += new EventHandler(mTestOutput_Click);
            // 
            // mSalamatContractCode
            // 
            mSalamatContractCode.Name = "mSalamatContractCode";
            mSalamatContractCode.Size = new Size(224, 22);
            mSalamatContractCode.Text = "تنظیم کد سازمانی بیمه سلامت";
            mSalamatContractCode.Visible = false;
            mSalamatContractCode.Click += new EventHandler(mSalamatContractCode_Click);
            // 
            // mTest
            // 
            mTest.DropDownItems.AddRange(new ToolStripItem[] { mChecker, mCheckerHelp });
            mTest.Name = "mTest";
            mTest.Size = new Size(184, 22);
            mTest.Text = "تست فایل بیمه";
            mTest.Visible = false;
            // 
            // mChecker
            // 
            mChecker.Name = "mChecker";
            mChecker.Size = new Size(182, 22);
            mChecker.Text = "اجرای نرم افزار تست";
            mChecker.Click += new EventHandler(mChecker_Click);
            // 
            // mCheckerHelp
            // 
            mCheckerHelp.Name = "mCheckerHelp";
            mCheckerHelp.Size = new Size(182, 22);
            mCheckerHelp.Text = "راهنمای نرم افزار تست";
            mCheckerHelp.Click += new EventHandler(mCheckerHelp_Click);
            // 
            // mReport
            // 
            mReport.DropDownItems.AddRange(new ToolStripItem[] { mPrintPresList, mSpecialReport, mReportCover, mCoverSetting, mPrinterSettings });
            mReport.Name = "mReport";
            mReport.Size = new Size(184, 22);
            mReport.Text = "چاپ گزارش";
            mReport.Click += new EventHandler(mReport_Click);
            // 
            // mPrintPresList
            // 
            mPrintPresList.Name = "mPrintPresList";
            mPrintPresList.Size = new Size(193, 22);
            mPrintPresList.Text = "گزارش پیشرفته";
            mPrintPresList.Click += new EventHandler(mPrintPresList_Click);
            // 
            // mSpecialReport
            // 
            mSpecialReport.Name = "mSpecialReport";
            mSpecialReport.Size = new Size(193, 22);
            mSpecialReport.Text = "گزارش اختصاصی";
            mSpecialReport.Click += new EventHandler(mSpecialReport_Click);
            // 
            // mReportCover
            // 
            mReportCover.Name = "mReportCover";
            mReportCover.Size = new Size(193, 22);
            mReportCover.Text = "چاپ جلد";
            mReportCover.Visible = false;
            mReportCover.Click += new EventHandler(mReportCover_Click);
            // 
            // mCoverSetting
            // 
            mCoverSetting.Name = "mCoverSetting";
            mCoverSetting.Size = new Size(193, 22);
            mCoverSetting.Text = "تنظیمات جلد";
            mCoverSetting.Click += new EventHandler(mCoverSetting_Click);
            // 
            // mPrinterSettings
            // 
            mPrinterSettings.Name = "mPrinterSettings";
            mPrinterSettings.Size = new Size(193, 22);
            mPrinterSettings.Text = "تنظیمات چاپ روی نسخه";
            mPrinterSettings.Click += new EventHandler(mPrinterSettings_Click);
            // 
            // mPrice
            // 
            mPrice.DropDownItems.AddRange(new ToolStripItem[] { mChangePrice, mUpdatePriceForSavedPres, mRestorePrice, mPricePdf });
            mPrice.Name = "mPrice";
            mPrice.Size = new Size(184, 22);
            mPrice.Text = "تعرفه خدمات";
            // 
            // mChangePrice
            // 
            mChangePrice.Name = "mChangePrice";
            mChangePrice.Size = new Size(200, 22);
            mChangePrice.Text = "تغییر تعرفه";
            mChangePrice.Click += new EventHandler(mChangePrice_Click);
            // 
            // mUpdatePriceForSavedPres
            // 
            mUpdatePriceForSavedPres.Name = "mUpdatePriceForSavedPres";
            mUpdatePriceForSavedPres.Size = new Size(200, 22);
            mUpdatePriceForSavedPres.Text = "تغییر قیمت نسخ ثبت شده";
            mUpdatePriceForSavedPres.Visible = false;
            mUpdatePriceForSavedPres.Click += new EventHandler(mUpdatePriceForSavedPres_Click);
            // 
            // mRestorePrice
            // 
            mRestorePrice.Name = "mRestorePrice";
            mRestorePrice.Size = new Size(200, 22);
            mRestorePrice.Text = "اصلاح قیمت ها";
            mRestorePrice.Visible = false;
            mRestorePrice.Click += new EventHandler(mRestorePrice_Click);
            // 
            // mPricePdf
            // 
            mPricePdf.Name = "mPricePdf";
            mPricePdf.Size = new Size(200, 22);
            mPricePdf.Text = "تعرفه و ضوابط سال 93";
            mPricePdf.Click += new EventHandler(mPricePdf_Click);
            // 
            // mSelectServices
            // 
            mSelectServices.Name = "mSelectServices";
            mSelectServices.Size = new Size(184, 22);
            mSelectServices.Text = "انتخاب خدمات";
            mSelectServices.Click += new EventHandler(mSelectService_Click);
            // 
            // mDoctors
            // 
            mDoctors.Name = "mDoctors";
            mDoctors.Size = new Size(184, 22);
            mDoctors.Text = "لیست پزشکان";
            mDoctors.Click += new EventHandler(mDoctors_Click);
            // 
            // mCenterInformation
            // 
            mCenterInformation.Name = "mCenterInformation";
            mCenterInformation.Size = new Size(184, 22);
            mCenterInformation.Text = "اطلاعات اولیه";
            mCenterInformation.Click += new EventHandler(mCenterInformation_Click);
            // 
            // mFontSetup
            // 
            mFontSetup.Name = "mFontSetup";
            mFontSetup.Size = new Size(184, 22);
            mFontSetup.Text = "نصب فونت";
            mFontSetup.Click += new EventHandler(mFontSetup_Click);
            // 
            // mSalamatLimit
            // 
            mSalamatLimit.DropDownItems.AddRange(new ToolStripItem[] { mSalamatLimitSetting, mSalamatLimitControl });
            mSalamatLimit.Name = "mSalamatLimit";
            mSalamatLimit.Size = new Size(184, 22);
            mSalamatLimit.Text = "سقف بیمه سلامت";
            // 
            // mSalamatLimitSetting
            // 
            mSalamatLimitSetting.Name = "mSalamatLimitSetting";
            mSalamatLimitSetting.Size = new Size(210, 22);
            mSalamatLimitSetting.Text = "تنظیمات سقف بیمه سلامت";
            mSalamatLimitSetting.Click += new EventHandler(mSalamatLimitSetting_Click);
            // 
            // mSalamatLimitControl
            // 
            mSalamatLimitControl.Name = "mSalamatLimitControl";
            mSalamatLimitControl.Size = new Size(210, 22);
            mSalamatLimitControl.Text = "کنترل سقف بیمه سلامت";
            mSalamatLimitControl.Click += new EventHandler(mSalamatLimitControl_Click);
            // 
            // mLocation
            // 
            mLocation.Name = "mLocation";
            mLocation.Size = new Size(184, 22);
            mLocation.Text = "تعریف ساختار درمانگاه";
            mLocation.Click += new EventHandler(mLocation_Click);
            // 
            // mDBTools
            // 
            mDBTools.DropDownItems.AddRange(new ToolStripItem[] { mBackup, mRestore, mBackupPath, mCompactDatabase });
            mDBTools.Name = "mDBTools";
            mDBTools.Size = new Size(106, 19);
            mDBTools.Text = "پشتيباني اطلاعات";
            // 
            // mBackup
            // 
            mBackup.DropDownItems.AddRange(new ToolStripItem[] { mBackupDB, mSendToServer });
            mBackup.Name = "mBackup";
            mBackup.Size = new Size(229, 22);
            mBackup.Text = "تهيه پشتيبان";
            // 
            // mBackupDB
            // 
            mBackupDB.Name = "mBackupDB";
            mBackupDB.Size = new Size(276, 22);
            mBackupDB.Text = "پشتیبان بانک اطلاعاتی (Backup)";
            mBackupDB.Click += new EventHandler(mBackupDB_Click);
            // 
            // mSendToServer
            // 
            mSendToServer.Name = "mSendToServer";
            mSendToServer.Size = new Size(276, 22);
            mSendToServer.Text = "انتقال اطلاعات به کامپیوتر اصلی (Server)";
            mSendToServer.Click += new EventHandler(mSendToServer_Click);
            // 
            // mRestore
            // 
            mRestore.DropDownItems.AddRange(new ToolStripItem[] { mRestoreDB, mGetFromServer });
            mRestore.Name = "mRestore";
            mRestore.Size = new Size(229, 22);
            mRestore.Text = "بازيابي پشتيبان";
            // 
            // mRestoreDB
            // 
            mRestoreDB.Name = "mRestoreDB";
            mRestoreDB.Size = new Size(228, 22);
            mRestoreDB.Text = "بازیابی بانک اطلاعاتی";
            mRestoreDB.Click += new EventHandler(mRestoreDB_Click);
            // 
            // mGetFromServer
            // 
            mGetFromServer.Name = "mGetFromServer";
            mGetFromServer.Size = new Size(228, 22);
            mGetFromServer.Text = "افزودن اطلاعات از کامپیوتر دیگر";
            mGetFromServer.Click += new EventHandler(mGetFromServer_Click);
            // 
            // mBackupPath
            // 
            mBackupPath.Name = "mBackupPath";
            mBackupPath.Size = new Size(229, 22);
            mBackupPath.Text = "تنظیمات پشتیبان بانک اطلاعاتی";
            mBackupPath.Click += new EventHandler(mBackupPath_Click);
            // 
            // mCompactDatabase
            // 
            mCompactDatabase.Name = "mCompactDatabase";
            mCompactDatabase.Size = new Size(229, 22);
            mCompactDatabase.Text = "بهینه سازی بانک اطلاعاتی";
            mCompactDatabase.Click += new EventHandler(mCompactDatabase_Click);
            // 
            // mSetting
            // 
            mSetting.DropDownItems.AddRange(new ToolStripItem[] { mChangeBackground, mChangeColor, mSystemParameters, mChangeSalamatFileName });
            mSetting.Name = "mSetting";
            mSetting.Size = new Size(62, 19);
            mSetting.Text = "تنظيمات";
            // 
            // mChangeBackground
            // 
            mChangeBackground.Name = "mChangeBackground";
            mChangeBackground.Size = new Size(238, 22);
            mChangeBackground.Text = "تغيير تصوير پس زمينه";
            mChangeBackground.Click += new EventHandler(mChangeBackground_Click);
            // 
            // mChangeColor
            // 
            mChangeColor.DropDownItems.AddRange(new ToolStripItem[] { mDesiredColor, mDefaultColor });
            mChangeColor.Name = "mChangeColor";
            mChangeColor.Size = new Size(238, 22);
            mChangeColor.Text = "تغيير رنگ پس زمينه";
            // 
            // mDesiredColor
            // 
            mDesiredColor.Name = "mDesiredColor";
            mDesiredColor.Size = new Size(147, 22);
            mDesiredColor.Text = "رنگ دلخواه";
            mDesiredColor.Click += new EventHandler(mDesiredColor_Click);
            // 
            // mDefaultColor
            // 
            mDefaultColor.Name = "mDefaultColor";
            mDefaultColor.Size = new Size(147, 22);
            mDefaultColor.Text = "رنگ پيش فرض";
            mDefaultColor.Click += new EventHandler(mDefaultColor_Click);
            // 
            // mSystemParameters
            // 
            mSystemParameters.Name = "mSystemParameters";
            mSystemParameters.Size = new Size(238, 22);
            mSystemParameters.Text = "پارامترهای سیستم";
            mSystemParameters.Click += new EventHandler(mSystemParameters_Click);
            // 
            // mChangeSalamatFileName
            // 
            mChangeSalamatFileName.Name = "mChangeSalamatFileName";
            mChangeSalamatFileName.Size = new Size(238, 22);
            mChangeSalamatFileName.Text = "تغییر نام فایل خروجی بیمه سلامت";
            mChangeSalamatFileName.Click += new EventHandler(mChangeSalamatFileName_Click);
            // 
            // mServices
            // 
            mServices.DropDownItems.AddRange(new ToolStripItem[] { mChanges, mUpdate, mOnlineCharge, mActivation, mContactUs, mSendError, mAnyDesk, btnNewAccount, mAboutMe });
            mServices.Name = "mServices";
            mServices.Size = new Size(53, 19);
            mServices.Text = "خدمات";
            // 
            // mChanges
            // 
            mChanges.Name = "mChanges";
            mChanges.Size = new Size(413, 22);
            mChanges.Text = "لیست آخرین تغییرات";
            mChanges.Click += new EventHandler(mChanges_Click);
            // 
            // mUpdate
            // 
            mUpdate.Name = "mUpdate";
            mUpdate.Size = new Size(413, 22);
            mUpdate.Text = "به روز رساني";
            mUpdate.Click += new EventHandler(mUpdate_Click);
            // 
            // mOnlineCharge
            // 
            mOnlineCharge.Name = "mOnlineCharge";
            mOnlineCharge.Size = new Size(413, 22);
            mOnlineCharge.Text = "تمدید آنلاین";
            mOnlineCharge.Click += new EventHandler(mOnlineCharge_Click);
            // 
            // mActivation
            // 
            mActivation.Name = "mActivation";
            mActivation.Size = new Size(413, 22);
            mActivation.Text = "فعال سازي";
            mActivation.Click += new EventHandler(mActivation_Click);
            // 
            // mContactUs
            // 
            mContactUs.Name = "mContactUs";
            mContactUs.Size = new Size(413, 22);
            mContactUs.Text = "تماس با ما";
            mContactUs.Click += new EventHandler(mContactUs_Click);
            // 
            // mSendError
            // 
            mSendError.Name = "mSendError";
            mSendError.Size = new Size(413, 22);
            mSendError.Text = "ارسال خطا";
            mSendError.Click += new EventHandler(mSendError_Click);
            // 
            // mAnyDesk
            // 
            mAnyDesk.Name = "mAnyDesk";
            mAnyDesk.Size = new Size(413, 22);
            mAnyDesk.Text = "نرم افزار AnyDesk";
            mAnyDesk.Click += new EventHandler(mAnyDesk_Click);
            // 
            // btnNewAccount
            // 
            btnNewAccount.Image = (Image)resources.GetObject("btnNewAccount.Image");
            btnNewAccount.Name = "btnNewAccount";
            btnNewAccount.Size = new Size(413, 22);
            btnNewAccount.Text = "نصب یک نرم افزار دیگر روی همین ویندوز (برای پزشک یا درمانگاه جدید)";
            btnNewAccount.Click += new EventHandler(btnNewAccount_Click);
            // 
            // mAboutMe
            // 
            mAboutMe.Name = "mAboutMe";
            mAboutMe.Size = new Size(413, 22);
            mAboutMe.Text = "درباره ما";
            mAboutMe.Click += new EventHandler(mAboutMe_Click);
            // 
            // mHelp
            // 
            mHelp.Name = "mHelp";
            mHelp.Size = new Size(48, 19);
            mHelp.Text = "راهنما";
            mHelp.Click += new EventHandler(mHelp_Click);
            // 
            // mExit
            // 
            mExit.Name = "mExit";
            mExit.Size = new Size(44, 19);
            mExit.Text = "خروج";
            mExit.Click += new EventHandler(mExit_Click);
            // 
            // pnlIcon
            // 
            pnlIcon.BackColor = SystemColors.GradientInactiveCaption;
            pnlIcon.BorderStyle = BorderStyle.Fixed3D;
            pnlIcon.Controls.Add(tableLayoutPanel1);
            pnlIcon.Dock = DockStyle.Top;
            pnlIcon.Location = new Point(0, 29);
            pnlIcon.Name = "pnlIcon";
            pnlIcon.Size = new Size(993, 67);
            pnlIcon.TabIndex = 7;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.Anchor = AnchorStyles.Top;
            tableLayoutPanel1.BackColor = SystemColors.GradientInactiveCaption;
            tableLayoutPanel1.ColumnCount = 12;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.333333F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.333333F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.333333F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.333333F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.333333F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.333333F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.333333F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.333333F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.333333F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.333333F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.333333F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.333333F));
            tableLayoutPanel1.Controls.Add(menuPic8, 8, 0);
            tableLayoutPanel1.Controls.Add(menuPic7, 7, 0);
            tableLayoutPanel1.Controls.Add(menuPic6, 6, 0);
            tableLayoutPanel1.Controls.Add(menuPic5, 4, 0);
            tableLayoutPanel1.Controls.Add(menuPic4, 3, 0);
            tableLayoutPanel1.Controls.Add(menuPic2, 1, 0);
            tableLayoutPanel1.Controls.Add(menuLbl8, 8, 1);
            tableLayoutPanel1.Controls.Add(menuLbl7, 7, 1);
            tableLayoutPanel1.Controls.Add(menuLbl6, 6, 1);
            tableLayoutPanel1.Controls.Add(menuLbl5, 4, 1);
            tableLayoutPanel1.Controls.Add(menuLbl4, 3, 1);
            tableLayoutPanel1.Controls.Add(menuLbl2, 1, 1);
            tableLayoutPanel1.Controls.Add(menuLbl1, 0, 1);
            tableLayoutPanel1.Controls.Add(menuPic1, 0, 0);
            tableLayoutPanel1.Controls.Add(menuPic11, 11, 0);
            tableLayoutPanel1.Controls.Add(menuLbl11, 11, 1);
            tableLayoutPanel1.Controls.Add(menuLbl3, 2, 1);
            tableLayoutPanel1.Controls.Add(menuLbl9, 9, 1);
            tableLayoutPanel1.Controls.Add(menuPic3, 2, 0);
            tableLayoutPanel1.Controls.Add(menuPic9, 9, 0);
            tableLayoutPanel1.Controls.Add(menuPic10, 10, 0);
            tableLayoutPanel1.Controls.Add(menuLbl10, 10, 1);
            tableLayoutPanel1.Controls.Add(menuPic12, 5, 0);
            tableLayoutPanel1.Controls.Add(menuLbl12, 5, 1);
            tableLayoutPanel1.Location = new Point(-1, -2);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RightToLeft = RightToLeft.Yes;
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 45F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new Size(991, 67);
            tableLayoutPanel1.TabIndex = 3;
            // 
            // menuPic8
            // 
            menuPic8.Anchor = AnchorStyles.None;
            menuPic8.Cursor = Cursors.Hand;
            menuPic8.Image = (Image)resources.GetObject("menuPic8.Image");
            menuPic8.Location = new Point(277, 5);
            menuPic8.Name = "menuPic8";
            menuPic8.Size = new Size(35, 35);
            menuPic8.SizeMode = PictureBoxSizeMode.Zoom;
            menuPic8.TabIndex = 21;
            menuPic8.TabStop = false;
            menuPic8.Click += new EventHandler(menuItem_Click);
            menuPic8.MouseEnter += new EventHandler(menuItem_MouseEnter);
            menuPic8.MouseLeave += new EventHandler(menuItem_MouseLeave);
            // 
            // menuPic7
            // 
            menuPic7.Anchor = AnchorStyles.None;
            menuPic7.Cursor = Cursors.Hand;
            menuPic7.Image = (Image)resources.GetObject("menuPic7.Image");
            menuPic7.Location = new Point(359, 5);
            menuPic7.Name = "menuPic7";
            menuPic7.Size = new Size(35, 35);
            menuPic7.SizeMode = PictureBoxSizeMode.Zoom;
            menuPic7.TabIndex = 20;
            menuPic7.TabStop = false;
            menuPic7.Click += new EventHandler(menuItem_Click);
            menuPic7.MouseEnter += new EventHandler(menuItem_MouseEnter);
            menuPic7.MouseLeave += new EventHandler(menuItem_MouseLeave);
            // 
            // menuPic6
            // 
            menuPic6.Anchor = AnchorStyles.None;
            menuPic6.Cursor = Cursors.Hand;
            menuPic6.Image = (Image)resources.GetObject("menuPic6.Image");
            menuPic6.Location = new Point(441, 5);
            menuPic6.Name = "menuPic6";
            menuPic6.Size = new Size(35, 35);
            menuPic6.SizeMode = PictureBoxSizeMode.Zoom;
            menuPic6.TabIndex = 19;
            menuPic6.TabStop = false;
            menuPic6.Click += new EventHandler(menuItem_Click);
            menuPic6.MouseEnter += new EventHandler(menuItem_MouseEnter);
            menuPic6.MouseLeave += new EventHandler(menuItem_MouseLeave);
            // 
            // menuPic5
            // 
            menuPic5.Anchor = AnchorStyles.None;
            menuPic5.Cursor = Cursors.Hand;
            menuPic5.Image = (Image)resources.GetObject("menuPic5.Image");
            menuPic5.Location = new Point(605, 5);
            menuPic5.Name = "menuPic5";
            menuPic5.Size = new Size(35, 35);
            menuPic5.SizeMode = PictureBoxSizeMode.Zoom;
            menuPic5.TabIndex = 18;
            menuPic5.TabStop = false;
            menuPic5.Click += new EventHandler(menuItem_Click);
            menuPic5.MouseEnter += new EventHandler(menuItem_MouseEnter);
            menuPic5.MouseLeave += new EventHandler(menuItem_MouseLeave);
            // 
            // menuPic4
            // 
            menuPic4.Anchor = AnchorStyles.None;
            menuPic4.Cursor = Cursors.Hand;
            menuPic4.Image = (Image)resources.GetObject("menuPic4.Image");
            menuPic4.Location = new Point(687, 5);
            menuPic4.Name = "menuPic4";
            menuPic4.Size = new Size(35, 35);
            menuPic4.SizeMode = PictureBoxSizeMode.Zoom;
            menuPic4.TabIndex = 17;
            menuPic4.TabStop = false;
            menuPic4.Click += new EventHandler(menuItem_Click);
            menuPic4.MouseEnter += new EventHandler(menuItem_MouseEnter);
            menuPic4.MouseLeave += new EventHandler(menuItem_MouseLeave);
            // 
            // menuPic2
            // 
            menuPic2.Anchor = AnchorStyles.None;
            menuPic2.Cursor = Cursors.Hand;
            menuPic2.Image = (Image)resources.GetObject("menuPic2.Image");
            menuPic2.Location = new Point(851, 5);
            menuPic2.Name = "menuPic2";
            menuPic2.Size = new Size(35, 35);
            menuPic2.SizeMode = PictureBoxSizeMode.Zoom;
            menuPic2.TabIndex = 16;
            menuPic2.TabStop = false;
            menuPic2.Click += new EventHandler(menuItem_Click);
            menuPic2.MouseEnter += new EventHandler(menuItem_MouseEnter);
            menuPic2.MouseLeave += new EventHandler(menuItem_MouseLeave);
            // 
            // menuLbl8
            // 
            menuLbl8.AutoSize = true;
            menuLbl8.Cursor = Cursors.Hand;
            menuLbl8.Dock = DockStyle.Top;
            menuLbl8.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            menuLbl8.Location = new Point(253, 45);
            menuLbl8.Margin = new Padding(0);
            menuLbl8.Name = "menuLbl8";
            menuLbl8.Size = new Size(82, 13);
            menuLbl8.TabIndex = 14;
            menuLbl8.Text = "به روز رساني";
            menuLbl8.TextAlign = ContentAlignment.MiddleCenter;
            menuLbl8.Click += new EventHandler(menuItem_Click);
            menuLbl8.MouseEnter += new EventHandler(menuItem_MouseEnter);
            menuLbl8.MouseLeave += new EventHandler(menuItem_MouseLeave);
            // 
            // menuLbl7
            // 
            menuLbl7.AutoSize = true;
            menuLbl7.Cursor = Cursors.Hand;
            menuLbl7.Dock = DockStyle.Top;
            menuLbl7.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            menuLbl7.Location = new Point(335, 45);
            menuLbl7.Margin = new Padding(0);
            menuLbl7.Name = "menuLbl7";
            menuLbl7.Size = new Size(82, 13);
            menuLbl7.TabIndex = 13;
            menuLbl7.Text = "تغيير تعرفه";
            menuLbl7.TextAlign = ContentAlignment.TopCenter;
            menuLbl7.Click += new EventHandler(menuItem_Click);
            menuLbl7.MouseEnter += new EventHandler(menuItem_MouseEnter);
            menuLbl7.MouseLeave += new EventHandler(menuItem_MouseLeave);
            // 
            // menuLbl6
            // 
            menuLbl6.AutoSize = true;
            menuLbl6.Cursor = Cursors.Hand;
            menuLbl6.Dock = DockStyle.Top;
            menuLbl6.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            menuLbl6.Location = new Point(417, 45);
            menuLbl6.Margin = new Padding(0);
            menuLbl6.Name = "menuLbl6";
            menuLbl6.Size = new Size(82, 13);
            menuLbl6.TabIndex = 12;
            menuLbl6.Text = "انتخاب خدمات";
            menuLbl6.TextAlign = ContentAlignment.TopCenter;
            menuLbl6.Click += new EventHandler(menuItem_Click);
            menuLbl6.MouseEnter += new EventHandler(menuItem_MouseEnter);
            menuLbl6.MouseLeave += new EventHandler(menuItem_MouseLeave);
            // 
            // menuLbl5
            // 
            menuLbl5.AutoSize = true;
            menuLbl5.Cursor = Cursors.Hand;
            menuLbl5.Dock = DockStyle.Top;
            menuLbl5.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            menuLbl5.Location = new Point(581, 45);
            menuLbl5.Margin = new Padding(0);
            menuLbl5.Name = "menuLbl5";
            menuLbl5.Size = new Size(82, 13);
            menuLbl5.TabIndex = 11;
            menuLbl5.Text = "گزارش";
            menuLbl5.TextAlign = ContentAlignment.TopCenter;
            menuLbl5.Click += new EventHandler(menuItem_Click);
            menuLbl5.MouseEnter += new EventHandler(menuItem_MouseEnter);
            menuLbl5.MouseLeave += new EventHandler(menuItem_MouseLeave);
            // 
            // menuLbl4
            // 
            menuLbl4.AutoSize = true;
            menuLbl4.Cursor = Cursors.Hand;
            menuLbl4.Dock = DockStyle.Top;
            menuLbl4.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            menuLbl4.Location = new Point(663, 45);
            menuLbl4.Margin = new Padding(0);
            menuLbl4.Name = "menuLbl4";
            menuLbl4.Size = new Size(82, 13);
            menuLbl4.TabIndex = 10;
            menuLbl4.Text = "خروجی بیمه";
            menuLbl4.TextAlign = ContentAlignment.TopCenter;
            menuLbl4.Click += new EventHandler(menuItem_Click);
            menuLbl4.MouseEnter += new EventHandler(menuItem_MouseEnter);
            menuLbl4.MouseLeave += new EventHandler(menuItem_MouseLeave);
            // 
            // menuLbl2
            // 
            menuLbl2.Cursor = Cursors.Hand;
            menuLbl2.Dock = DockStyle.Top;
            menuLbl2.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            menuLbl2.Location = new Point(827, 45);
            menuLbl2.Margin = new Padding(0);
            menuLbl2.Name = "menuLbl2";
            menuLbl2.Size = new Size(82, 13);
            menuLbl2.TabIndex = 9;
            menuLbl2.Text = "مشاهده نسخ";
            menuLbl2.TextAlign = ContentAlignment.TopCenter;
            menuLbl2.Click += new EventHandler(menuItem_Click);
            menuLbl2.MouseEnter += new EventHandler(menuItem_MouseEnter);
            menuLbl2.MouseLeave += new EventHandler(menuItem_MouseLeave);
            // 
            // menuLbl1
            // 
            menuLbl1.AutoSize = true;
            menuLbl1.Cursor = Cursors.Hand;
            menuLbl1.Dock = DockStyle.Top;
            menuLbl1.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            menuLbl1.Location = new Point(909, 45);
            menuLbl1.Margin = new Padding(0);
            menuLbl1.Name = "menuLbl1";
            menuLbl1.Size = new Size(82, 13);
            menuLbl1.TabIndex = 0;
            menuLbl1.Text = "ورود نسخ";
            menuLbl1.TextAlign = ContentAlignment.TopCenter;
            menuLbl1.Click += new EventHandler(menuItem_Click);
            menuLbl1.MouseEnter += new EventHandler(menuItem_MouseEnter);
            menuLbl1.MouseLeave += new EventHandler(menuItem_MouseLeave);
            // 
            // menuPic1
            // 
            menuPic1.Anchor = AnchorStyles.None;
            menuPic1.Cursor = Cursors.Hand;
            menuPic1.Image = (Image)resources.GetObject("menuPic1.Image");
            menuPic1.Location = new Point(933, 5);
            menuPic1.Name = "menuPic1";
            menuPic1.Size = new Size(35, 35);
            menuPic1.SizeMode = PictureBoxSizeMode.Zoom;
            menuPic1.TabIndex = 15;
            menuPic1.TabStop = false;
            menuPic1.Click += new EventHandler(menuItem_Click);
            menuPic1.MouseEnter += new EventHandler(menuItem_MouseEnter);
            menuPic1.MouseLeave += new EventHandler(menuItem_MouseLeave);
            // 
            // menuPic11
            // 
            menuPic11.Anchor = AnchorStyles.None;
            menuPic11.Cursor = Cursors.Hand;
            menuPic11.Image = (Image)resources.GetObject("menuPic11.Image");
            menuPic11.Location = new Point(27, 5);
            menuPic11.Name = "menuPic11";
            menuPic11.Size = new Size(35, 35);
            menuPic11.SizeMode = PictureBoxSizeMode.Zoom;
            menuPic11.TabIndex = 22;
            menuPic11.TabStop = false;
            menuPic11.Click += new EventHandler(menuItem_Click);
            menuPic11.MouseEnter += new EventHandler(menuItem_MouseEnter);
            menuPic11.MouseLeave += new EventHandler(menuItem_MouseLeave);
            // 
            // menuLbl11
            // 
            menuLbl11.AutoSize = true;
            menuLbl11.Cursor = Cursors.Hand;
            menuLbl11.Dock = DockStyle.Top;
            menuLbl11.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            menuLbl11.Location = new Point(0, 45);
            menuLbl11.Margin = new Padding(0);
            menuLbl11.Name = "menuLbl11";
            menuLbl11.Size = new Size(89, 13);
            menuLbl11.TabIndex = 23;
            menuLbl11.Text = "خروج";
            menuLbl11.TextAlign = ContentAlignment.MiddleCenter;
            menuLbl11.Click += new EventHandler(menuItem_Click);
            menuLbl11.MouseEnter += new EventHandler(menuItem_MouseEnter);
            menuLbl11.MouseLeave += new EventHandler(menuItem_MouseLeave);
            // 
            // menuLbl3
            // 
            menuLbl3.Cursor = Cursors.Hand;
            menuLbl3.Dock = DockStyle.Top;
            menuLbl3.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            menuLbl3.Location = new Point(745, 45);
            menuLbl3.Margin = new Padding(0);
            menuLbl3.Name = "menuLbl3";
            menuLbl3.Size = new Size(82, 13);
            menuLbl3.TabIndex = 9;
            menuLbl3.Text = "جستجو";
            menuLbl3.TextAlign = ContentAlignment.TopCenter;
            menuLbl3.Click += new EventHandler(menuItem_Click);
            menuLbl3.MouseEnter += new EventHandler(menuItem_MouseEnter);
            menuLbl3.MouseLeave += new EventHandler(menuItem_MouseLeave);
            // 
            // menuLbl9
            // 
            menuLbl9.AutoSize = true;
            menuLbl9.Cursor = Cursors.Hand;
            menuLbl9.Dock = DockStyle.Top;
            menuLbl9.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            menuLbl9.Location = new Point(171, 45);
            menuLbl9.Margin = new Padding(0);
            menuLbl9.Name = "menuLbl9";
            menuLbl9.Size = new Size(82, 13);
            menuLbl9.TabIndex = 9;
            menuLbl9.Text = "تمدید آنلاین";
            menuLbl9.TextAlign = ContentAlignment.TopCenter;
            menuLbl9.Click += new EventHandler(menuItem_Click);
            menuLbl9.MouseEnter += new EventHandler(menuItem_MouseEnter);
            menuLbl9.MouseLeave += new EventHandler(menuItem_MouseLeave);
            // 
            // menuPic3
            // 
            menuPic3.Anchor = AnchorStyles.None;
            menuPic3.Cursor = Cursors.Hand;
            menuPic3.Image = (Image)resources.GetObject("menuPic3.Image");
            menuPic3.Location = new Point(769, 5);
            menuPic3.Name = "menuPic3";
            menuPic3.Size = new Size(35, 35);
            menuPic3.SizeMode = PictureBoxSizeMode.Zoom;
            menuPic3.TabIndex = 24;
            menuPic3.TabStop = false;
            menuPic3.Click += new EventHandler(menuItem_Click);
            menuPic3.MouseEnter += new EventHandler(menuItem_MouseEnter);
            menuPic3.MouseLeave += new EventHandler(menuItem_MouseLeave);
            // 
            // menuPic9
            // 
            menuPic9.Anchor = AnchorStyles.None;
            menuPic9.Cursor = Cursors.Hand;
            menuPic9.Image = Properties.Resources.onlinepayment1;
            menuPic9.Location = new Point(195, 5);
            menuPic9.Name = "menuPic9";
            menuPic9.Size = new Size(35, 35);
            menuPic9.SizeMode = PictureBoxSizeMode.Zoom;
            menuPic9.TabIndex = 24;
            menuPic9.TabStop = false;
            menuPic9.Click += new EventHandler(menuItem_Click);
            menuPic9.MouseEnter += new EventHandler(menuItem_MouseEnter);
            menuPic9.MouseLeave += new EventHandler(menuItem_MouseLeave);
            // 
            // menuPic10
            // 
            menuPic10.Anchor = AnchorStyles.None;
            menuPic10.Cursor = Cursors.Hand;
            menuPic10.Image = (Image)resources.GetObject("menuPic10.Image");
            menuPic10.Location = new Point(113, 5);
            menuPic10.Name = "menuPic10";
            menuPic10.Size = new Size(35, 35);
            menuPic10.SizeMode = PictureBoxSizeMode.Zoom;
            menuPic10.TabIndex = 22;
            menuPic10.TabStop = false;
            menuPic10.Click += new EventHandler(menuItem_Click);
            menuPic10.MouseEnter += new EventHandler(menuItem_MouseEnter);
            menuPic10.MouseLeave += new EventHandler(menuItem_MouseLeave);
            // 
            // menuLbl10
            // 
            menuLbl10.AutoSize = true;
            menuLbl10.Cursor = Cursors.Hand;
            menuLbl10.Dock = DockStyle.Top;
            menuLbl10.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            menuLbl10.Location = new Point(89, 45);
            menuLbl10.Margin = new Padding(0);
            menuLbl10.Name = "menuLbl10";
            menuLbl10.Size = new Size(82, 13);
            menuLbl10.TabIndex = 23;
            menuLbl10.Text = "درباره ما";
            menuLbl10.TextAlign = ContentAlignment.MiddleCenter;
            menuLbl10.Click += new EventHandler(menuItem_Click);
            menuLbl10.MouseEnter += new EventHandler(menuItem_MouseEnter);
            menuLbl10.MouseLeave += new EventHandler(menuItem_MouseLeave);
            // 
            // menuPic12
            // 
            menuPic12.Anchor = AnchorStyles.None;
            menuPic12.Cursor = Cursors.Hand;
            menuPic12.Image = (Image)resources.GetObject("menuPic12.Image");
            menuPic12.Location = new Point(523, 5);
            menuPic12.Name = "menuPic12";
            menuPic12.Size = new Size(35, 35);
            menuPic12.SizeMode = PictureBoxSizeMode.Zoom;
            menuPic12.TabIndex = 18;
            menuPic12.TabStop = false;
            menuPic12.Click += new EventHandler(menuItem_Click);
            menuPic12.MouseEnter += new EventHandler(menuItem_MouseEnter);
            menuPic12.MouseLeave += new EventHandler(menuItem_MouseLeave);
            // 
            // menuLbl12
            // 
            menuLbl12.AutoSize = true;
            menuLbl12.Cursor = Cursors.Hand;
            menuLbl12.Dock = DockStyle.Top;
            menuLbl12.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            menuLbl12.Location = new Point(499, 45);
            menuLbl12.Margin = new Padding(0);
            menuLbl12.Name = "menuLbl12";
            menuLbl12.Size = new Size(82, 13);
            menuLbl12.TabIndex = 11;
            menuLbl12.Text = "گزارش آماری";
            menuLbl12.TextAlign = ContentAlignment.TopCenter;
            menuLbl12.Click += new EventHandler(menuItem_Click);
            menuLbl12.MouseEnter += new EventHandler(menuItem_MouseEnter);
            menuLbl12.MouseLeave += new EventHandler(menuItem_MouseLeave);
            // 
            // mInsurance
            // 
            mInsurance.DropDownItems.AddRange(new ToolStripItem[] { mInsurer, mInsurerBox });
            mInsurance.Name = "mInsurance";
            mInsurance.Size = new Size(184, 22);
            mInsurance.Text = "تعریف بیمه";
            // 
            // mInsurer
            // 
            mInsurer.Name = "mInsurer";
            mInsurer.Size = new Size(183, 22);
            mInsurer.Text = "تعریف سازمان بیمه گر";
            mInsurer.Click += new EventHandler(mInsurer_Click);
            // 
            // mInsurerBox
            // 
            mInsurerBox.Name = "mInsurerBox";
            mInsurerBox.Size = new Size(183, 22);
            mInsurerBox.Text = "تعریف صندوق بیمه";
            mInsurerBox.Click += new EventHandler(mInsurerBox_Click);
            // 
            // frmMain
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new Size(993, 491);
            Controls.Add(pnlIcon);
            Controls.Add(mnMain);
            DoubleBuffered = true;
            IsMdiContainer = true;
            MainMenuStrip = mnMain;
            MinimumSize = new Size(1009, 530);
            Name = "frmMain";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "سيستم جامع ثبت نسخ بیمه";
            WindowState = FormWindowState.Maximized;
            FormClosing += new FormClosingEventHandler(frmMain_FormClosing);
            Load += new EventHandler(frmMain_Load);
            ResizeEnd += new EventHandler(frmMain_ResizeEnd);
            SizeChanged += new EventHandler(frmMain_SizeChanged);
            mnMain.ResumeLayout(false);
            mnMain.PerformLayout();
            pnlIcon.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)menuPic8).EndInit();
            ((ISupportInitialize)menuPic7).EndInit();
            ((ISupportInitialize)menuPic6).EndInit();
            ((ISupportInitialize)menuPic5).EndInit();
            ((ISupportInitialize)menuPic4).EndInit();
            ((ISupportInitialize)menuPic2).EndInit();
            ((ISupportInitialize)menuPic1).EndInit();
            ((ISupportInitialize)menuPic11).EndInit();
            ((ISupportInitialize)menuPic3).EndInit();
            ((ISupportInitialize)menuPic9).EndInit();
            ((ISupportInitialize)menuPic10).EndInit();
            ((ISupportInitialize)menuPic12).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
