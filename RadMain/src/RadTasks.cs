/*
 * Configures the shared MedicalVars and MedicalEvents state for the current program type and then
 * hands control to MedicalTasks.Initialize. Initialize validates the software code, then fills in
 * names, file names and backgrounds, binds each MedicalEvents hook to a handler, and builds the
 * numbered database update list. MedicalVars.programType is only read here, never set, so it must
 * already hold its value; the name, background and update choices all branch on it. Most handlers
 * open a form modally and return true once it closes, while a few return true with no other
 * action.
 */
using MedicalResource;
using static MedicalResource.Background;
using BralaTix;
using DordeRa;
using RadMain.OtherForms;
using System;

namespace RadMain
{
    class RadTasks
    {
        /// <summary>
        /// The software code is checked first, and a false result ends the process with exit code 0
        /// before any MedicalVars setup runs. The three setup steps then complete before
        /// MedicalTasks.Initialize(ps), so the variables, hooks and update list are all populated
        /// when control passes on.
        /// </summary>
        static internal void Initialize(string ps, int softwareCode)
        {
            GlobalVars.ps = ps;
            if (!DordeRa.MedicalTasks.InitSoftwareCode(softwareCode))
            {
                Environment.Exit(0);
            }
            InitializeMedicalVars();
            InitializeMedicalTasks();
            InitializeUpdateList();
            MedicalTasks.Initialize(ps);
        }

        /// <summary>
        /// Builds a fresh SortedList mapping an update number to its database change function. A
        /// SortedList keeps entries ordered by key whatever order they are added in, and Add throws
        /// ArgumentException if the same number is added twice.
        /// </summary>
        static private void InitializeUpdateList()
        {
            MedicalVars.dbUpdateList = new System.Collections.Generic.SortedList<int, Func<bool>>();
            // Rad builds get numbers 1, 2 and 4 through 10, with no entry 3. Numbers 5 to 9 use
            // the same shared functions as the Lab branch.
            if (DordeRa.MedicalVars.programType == MedicalVars.ProgramType.KianaRad)
            {
                MedicalVars.dbUpdateList.Add(1, UpdateRad1.ChangeDatabase);
                MedicalVars.dbUpdateList.Add(2, UpdateRad2.ChangeDatabase);
                MedicalVars.dbUpdateList.Add(4, UpdateRad4.ChangeDatabase);
                MedicalVars.dbUpdateList.Add(5, Update5.ChangeDatabase);
                MedicalVars.dbUpdateList.Add(6, Update6.ChangeDatabase);
                MedicalVars.dbUpdateList.Add(7, Update7.ChangeDatabase);
                MedicalVars.dbUpdateList.Add(8, Update8.ChangeDatabase);
                MedicalVars.dbUpdateList.Add(9, Update9.ChangeDatabase);
                MedicalVars.dbUpdateList.Add(10, UpdateRad10.ChangeDatabase);
            }
            else if (DordeRa.MedicalVars.programType == MedicalVars.ProgramType.KianaLab)
            {
                // Lab builds get numbers 1 through 9 and no entry 10. Any other program type, such
                // as Physiotherapy, skips both branches and gets only the shared entries from 11
                // onward.
                MedicalVars.dbUpdateList.Add(1, UpdateLab1.ChangeDatabase);
                MedicalVars.dbUpdateList.Add(2, UpdateLab2.ChangeDatabase);
                MedicalVars.dbUpdateList.Add(3, UpdateLab3.ChangeDatabase);
                MedicalVars.dbUpdateList.Add(4, UpdateLab4.ChangeDatabase);
                MedicalVars.dbUpdateList.Add(5, Update5.ChangeDatabase);
                MedicalVars.dbUpdateList.Add(6, Update6.ChangeDatabase);
                MedicalVars.dbUpdateList.Add(7, Update7.ChangeDatabase);
                MedicalVars.dbUpdateList.Add(8, Update8.ChangeDatabase);
                MedicalVars.dbUpdateList.Add(9, Update9.ChangeDatabase);
            }
            // Numbers 11 through 47 are added for every program type, so the next free key after
            // these is 48.
            MedicalVars.dbUpdateList.Add(11, Update11.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(12, Update12.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(13, Update13.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(14, Update14.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(15, Update15.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(16, Update16.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(17, Update17.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(18, Update18.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(19, Update19.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(20, Update20.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(21, Update21.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(22, Update22.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(23, Update23.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(24, Update24.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(25, Update25.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(26, Update26.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(27, Update27.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(28, Update28.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(29, Update29.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(30, Update30.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(31, Update31.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(32, Update32.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(33, Update33.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(34, Update34.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(35, Update35.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(36, Update36.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(37, Update37.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(38, Update38.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(39, Update39.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(40, Update40.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(41, Update41.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(42, Update42.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(43, Update43.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(44, Update44.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(45, Update45.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(46, Update46.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(47, Update47.ChangeDatabase);
        }

        static private void InitializeMedicalVars()
        {
            MedicalVars.setupCreateDate = new DateTime(2023, 5, 11);
            MedicalVars.latinSoftwareName = "SolmeroRad";
            // The base name keeps a trailing space so the program-type suffix appended below is
            // separated from it. The switch has no default, so an unlisted type keeps just the
            // base name.
            MedicalVars.persianSoftwareName = "کیانا ";
            switch (MedicalVars.programType)
            {
                case DordeRa.MedicalVars.ProgramType.KianaRad:
                    MedicalVars.persianSoftwareName += "رادیولوژی";
                    break;
                case DordeRa.MedicalVars.ProgramType.KianaLab:
                    MedicalVars.persianSoftwareName += "آزمایشگاه";
                    break;
                case DordeRa.MedicalVars.ProgramType.Physiotherapy:
                    MedicalVars.persianSoftwareName += "فیزیوتراپی";
                    break;
            }
            MedicalVars.mainFileName = "ElmeRix.dll";
            // These are fixed values, separate from the softwareCode argument checked in
            // Initialize.
            MedicalVars.softwareCode1 = 11;
            MedicalVars.softwareCode2 = 12;
            MedicalVars.dataFileName = "Data.mdb";
            MedicalVars.problemBackground = DisableHomeBackground.Solmero;
            MedicalVars.aboutUsBackground = AboutUsBackground.Solmero;
            // There is no default case here either, so for an unlisted program type mainBackground
            // keeps whatever value it held before this call.
            switch (MedicalVars.programType)
            {
                case MedicalVars.ProgramType.KianaLab:
                    MedicalVars.mainBackground = ActiveHomeBackground.Lab;
                    break;
                case MedicalVars.ProgramType.KianaRad:
                    MedicalVars.mainBackground = ActiveHomeBackground.Rad;
                    break;
                case MedicalVars.ProgramType.Physiotherapy:
                    MedicalVars.mainBackground = ActiveHomeBackground.Phy;
                    break;
            }
        }

        /// <summary>
        /// Binds each MedicalEvents hook to a handler in this class, except LoadCenterData, a
        /// Func&lt;bool&gt; bound directly to GlobalTasks.LoadCenterData. The other hooks are
        /// Func&lt;object&gt;, and each local handler returns true boxed as object.
        /// </summary>
        static private void InitializeMedicalTasks()
        {
            // Assigning replaces any delegate already stored rather than adding to it, so the last
            // assignment to a hook is the one that stays.
            MedicalEvents.NewPrescription = new Func<object>(NewPrescription);
            MedicalEvents.ViewPrescription = new Func<object>(ViewPrescription);
            MedicalEvents.SearchPrescription = new Func<object>(SearchPrescription);
            MedicalEvents.OutputFile = new Func<object>(OutputFile);
            MedicalEvents.AdvReport = new Func<object>(AdvReport);
            MedicalEvents.ReportCover = new Func<object>(ReportCover);
            MedicalEvents.ReportCoverSetting = new Func<object>(ReportCoverSetting);
            MedicalEvents.PriceList = new Func<object>(PriceList);
            MedicalEvents.UpdatePriceForSavedPres = new Func<object>(UpdatePriceForSavedPres);
            MedicalEvents.ServiceSelection = new Func<object>(ServiceSelection);
            MedicalEvents.DoctorsList = new Func<object>(DoctorsList);
            MedicalEvents.BasicInf = new Func<object>(BasicInf);
            MedicalEvents.CreateXmlBackup = new Func<object>(CreateXmlBackup);
            MedicalEvents.RestoreXmlBackup = new Func<object>(RestoreXmlBackup);
            MedicalEvents.ActiveProgram = new Func<object>(ActiveProgram);
            MedicalEvents.MainFormLoad = new Func<object>(MainFormLoad);
            MedicalEvents.LoadCenterData = new Func<bool>(GlobalTasks.LoadCenterData);
            MedicalEvents.ShowActivationWizardForFirstRun = new Func<object>(ShowActivationWizardForFirstRun);
            MedicalEvents.ReportCoverSetting = new Func<object>(ReportCoverSetting);
            MedicalEvents.ShowReportAdv = new Func<object>(ShowReportAdv);
            MedicalEvents.LoadSystemParameters = new Func<object>(LoadSystemParameters);
        }

        /// <summary>
        /// Returns true without opening any form.
        /// </summary>
        static private object ShowReportAdv()
        {
            return true;
        }

        static private object NewPrescription()
        {
            // Physiotherapy has its own prescription form, and every other program type uses
            // frmPrescription. ShowDialog is modal, so the method returns only after the form
            // closes.
            if (DordeRa.MedicalVars.programType == MedicalVars.ProgramType.Physiotherapy)
            {
                new frmPrescriptionPhy().ShowDialog();
            }
            else
            {
                new frmPrescription().ShowDialog();
            }
            return true;
        }

        static private object ViewPrescription()
        {
            new frmSelectParam(ParamSelectionReason.MontlyPreview).ShowDialog();
            return true;
        }

        static private object SearchPrescription()
        {
            new frmSearch().ShowDialog();
            return true;
        }

        static private object OutputFile()
        {
            new frmOutput().ShowDialog();
            return true;
        }

        static private object AdvReport()
        {
            // Shows an informational OK message box under the advanced-report title instead of
            // opening a report form.
            ParizMessage.ShowOkMessage("این قسمت در حال به روزرسانی است!", ParizMessageIcon.Info, "گزارش پیشرفته");
            return true;
        }

        /// <summary>
        /// Returns true with no other action.
        /// </summary>
        static private object ReportCover()
        {
            return true;
        }
        static private object PriceList()
        {            
            // Opens the service price list form modally and returns true once it is closed.
            new frmNewBookServiceList().ShowDialog();
            return true;
        }

        static private object UpdatePriceForSavedPres()
        {
            new frmUpdatePresPrice().ShowDialog();
            return true;
        }

        static private object ServiceSelection()
        {
            new frmSelectGroup().ShowDialog();
            return true;
        }

        static private object DoctorsList()
        {
            // Lab installations that are not clinics open a single doctor form for the customer's
            // own number. Clinics and all other program types open the full doctors list.
            if ((MedicalVars.programType == MedicalVars.ProgramType.KianaLab)
                && (!MedicalVars.isClinic))
            {
                // The number is everything after the first character of customerID, so "C123"
                // gives 123. Int32.Parse throws FormatException if the rest is empty or not
                // digits, and Substring(1) throws on an empty customerID.
                new frmNewDoctor(Int32.Parse(MedicalVars.customerID.Substring(1))).ShowDialog();
            }
            else
            {
                new frmDoctorsList().ShowDialog();
            }
            return true;
        }

        static private object BasicInf()
        {
            // An activated program opens the wizard in edit mode; otherwise it opens in
            // set-password mode.
            frmActivationWizard frm;
            if (MedicalVars.activationStatus)
            { 
                frm = new frmActivationWizard(ActivationForm_EnterType.EDIT_MODE); 
            }
            else 
            {
                frm = new frmActivationWizard(ActivationForm_EnterType.SET_PASSWORD); 
            }
            // Confirming the wizard with OK calls Application.ExitThread, which ends the current
            // thread's message loop and closes its forms. Any other result leaves the program
            // running.
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                System.Windows.Forms.Application.ExitThread();
            }
            return true;
        }

        /// <summary>
        /// Both the backup creation and restore hooks return true with no other action.
        /// </summary>
        static private object CreateXmlBackup()
        {
            return true;
        }

        static private object RestoreXmlBackup()
        {
            return true;
        }

        static private object ActiveProgram()
        { 
            // Switches the interface language to LanguageType.FA when this hook runs.
            Language.SetLanguage(LanguageType.FA);
            return true;
        }

        static private object MainFormLoad()
        {
            return true;
        }

        /// <summary>
        /// Opens the activation wizard in first-run mode. Its dialog result is not checked, so the
        /// method returns true however the wizard closes.
        /// </summary>
        static private object ShowActivationWizardForFirstRun()
        {
            frmActivationWizard frm = new frmActivationWizard(ActivationForm_EnterType.FIRST_RUN);
            frm.ShowDialog();
            return true;
        }

        static private object ReportCoverSetting()
        {
            // Opens the report cover settings form modally. This is the handler stored for
            // MedicalEvents.ReportCoverSetting.
            new frmCover().ShowDialog();
            return true;
        }

        static private object LoadSystemParameters()
        {
            // Opens the system parameters form modally and returns true after it closes.
            new frmParameters().ShowDialog();
            return true;
        }
    }
}
