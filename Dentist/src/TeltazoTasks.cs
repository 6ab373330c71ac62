/*
 * Wires the Teltazo dental program into the shared DordeRa medical framework at startup and
 * supplies the handlers that framework exposes as menu actions. Initialize first checks the
 * software code and exits the process if that check fails. It then fills the shared MedicalVars
 * settings, assigns a static handler to each MedicalEvents slot and registers the numbered
 * database update steps. Last, it hands control to DoctorSpecial and DordeRa's own Initialize.
 * Most handlers read the shared useNestedWindow flag: when it is set they reuse an already open
 * form or open a new non-modal one, usually as an MDI child of frmMain, and otherwise they show
 * the form as a modal dialog. Handlers return a boxed bool, which is false only on the doctor
 * lookup's failure paths.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BralaTix;
using MedicalResource;
using DordeRa;

namespace Dentist
{
    /// <summary>
    /// Holds only static members and keeps no state of its own; every result lands in DordeRa's
    /// shared static MedicalVars and MedicalEvents or in GlobalVars.
    /// </summary>
    class TeltazoTasks
    {
        /// <summary>
        /// Sets up the program. ps is stored in GlobalVars before anything else and is passed again
        /// to DordeRa.MedicalTasks.Initialize at the very end. MedicalVars, MedicalEvents and the
        /// update list are all assigned before DordeRa's Initialize runs, so anything it reads from
        /// them is already filled in.
        /// </summary>
        internal static void Initialize(string ps)
        {
            GlobalVars.ps = ps;
            // The software-code check runs before any shared setting is filled. A false result
            // ends the process at once with exit code 0, so none of the later steps run and the
            // exit code does not signal a failure.
            if (!DordeRa.MedicalTasks.InitSoftwareCode(DordeRa.MedicalVars.ProgramType.Teltazo))
            {
                Environment.Exit(0);
            }

            InitializeMedicalVars();
            InitializeMedicalTasks();
            InitializeUpdateList();
            DoctorSpecial.Initialize();
            DordeRa.MedicalTasks.Initialize(ps);
        }

        /// <summary>
        /// Builds a new SortedList keyed by update number, replacing any list already held in
        /// MedicalVars; each entry points at a static ChangeDatabase method returning bool.
        /// SortedList keeps its keys in ascending order whatever order they are added in, and Add
        /// throws ArgumentException on a duplicate key, so a new update needs an unused number.
        /// </summary>
        private static void InitializeUpdateList()
        {
            DordeRa.MedicalVars.dbUpdateList = new SortedList<int, Func<bool>>();
            DordeRa.MedicalVars.dbUpdateList.Add( 1, new Func<bool>(Update1.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add( 2, new Func<bool>(Update2.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add( 3, new Func<bool>(Update3.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add( 4, new Func<bool>(Update4.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add( 5, new Func<bool>(Update5.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add( 6, new Func<bool>(Update6.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add( 7, new Func<bool>(Update7.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add( 8, new Func<bool>(Update8.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add( 9, new Func<bool>(Update9.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(10, new Func<bool>(Update10.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(11, new Func<bool>(Update11.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(12, new Func<bool>(Update12.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(13, new Func<bool>(Update13.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(14, new Func<bool>(Update14.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(15, new Func<bool>(Update15.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(16, new Func<bool>(Update16.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(17, new Func<bool>(Update17.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(18, new Func<bool>(Update18.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(19, new Func<bool>(Update19.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(20, new Func<bool>(Update20.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(21, new Func<bool>(Update21.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(22, new Func<bool>(Update22.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(23, new Func<bool>(Update23.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(24, new Func<bool>(Update24.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(25, new Func<bool>(Update25.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(26, new Func<bool>(Update26.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(27, new Func<bool>(Update27.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(28, new Func<bool>(Update28.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(29, new Func<bool>(Update29.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(30, new Func<bool>(Update30.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(31, new Func<bool>(Update31.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(32, new Func<bool>(Update32.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(33, new Func<bool>(Update33.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(34, new Func<bool>(Update34.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(35, new Func<bool>(Update35.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(36, new Func<bool>(Update36.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(37, new Func<bool>(Update37.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(38, new Func<bool>(Update38.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(39, new Func<bool>(Update39.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(40, new Func<bool>(Update40.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(41, new Func<bool>(Update41.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(42, new Func<bool>(Update42.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(43, new Func<bool>(Update43.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(44, new Func<bool>(Update44.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(45, new Func<bool>(Update45.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(46, new Func<bool>(Update46.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(47, new Func<bool>(Update47.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(48, new Func<bool>(Update48.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(49, new Func<bool>(Update49.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(50, new Func<bool>(Update50.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(51, new Func<bool>(Update51.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(52, new Func<bool>(Update52.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(53, new Func<bool>(Update53.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(54, new Func<bool>(Update54.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(55, new Func<bool>(Update55.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(56, new Func<bool>(Update56.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(57, new Func<bool>(Update57.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(58, new Func<bool>(Update58.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(59, new Func<bool>(Update59.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(60, new Func<bool>(Update60.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(61, new Func<bool>(Update61.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(62, new Func<bool>(Update62.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(63, new Func<bool>(Update63.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(64, new Func<bool>(Update64.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(65, new Func<bool>(Update65.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(66, new Func<bool>(Update66.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(67, new Func<bool>(Update67.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(68, new Func<bool>(Update68.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(69, new Func<bool>(Update69.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(70, new Func<bool>(Update70.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(71, new Func<bool>(Update71.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(72, new Func<bool>(Update72.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(73, new Func<bool>(Update73.ChangeDatabase));
            // Keys 74 and 75 have no entry and the numbering resumes at 76, so the list holds 112
            // entries: 73 for keys 1 to 73 plus 39 for keys 76 to 114.
            DordeRa.MedicalVars.dbUpdateList.Add(76, new Func<bool>(Update76.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(77, new Func<bool>(Update77.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(78, new Func<bool>(Update78.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(79, new Func<bool>(Update79.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(80, new Func<bool>(Update80.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(81, new Func<bool>(Update81.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(82, new Func<bool>(Update82.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(83, new Func<bool>(Update83.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(84, new Func<bool>(Update84.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(85, new Func<bool>(Update85.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(86, new Func<bool>(Update86.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(87, new Func<bool>(Update87.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(88, new Func<bool>(Update88.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(89, new Func<bool>(Update89.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(90, new Func<bool>(Update90.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(91, new Func<bool>(Update91.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(92, new Func<bool>(Update92.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(93, new Func<bool>(Update93.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(94, new Func<bool>(Update94.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(95, new Func<bool>(Update95.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(96, new Func<bool>(Update96.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(97, new Func<bool>(Update97.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(98, new Func<bool>(Update98.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(99, new Func<bool>(Update99.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(100, new Func<bool>(Update100.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(101, new Func<bool>(Update101.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(102, new Func<bool>(Update102.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(103, new Func<bool>(Update103.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(104, new Func<bool>(Update104.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(105, new Func<bool>(Update105.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(106, new Func<bool>(Update106.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(107, new Func<bool>(Update107.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(108, new Func<bool>(Update108.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(109, new Func<bool>(Update109.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(110, new Func<bool>(Update110.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(111, new Func<bool>(Update111.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(112, new Func<bool>(Update112.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(113, new Func<bool>(Update113.ChangeDatabase));
            DordeRa.MedicalVars.dbUpdateList.Add(114, new Func<bool>(Update114.ChangeDatabase));
        }

        /// <summary>
        /// Sets the values DordeRa reads from shared static fields to identify this program: its
        /// names, the main and data file names, the two software codes, the three background images
        /// and the window mode.
        /// </summary>
        private static void InitializeMedicalVars()
        {
            // Fill MedicalVars
            DordeRa.MedicalVars.programType = DordeRa.MedicalVars.ProgramType.Teltazo;
            DordeRa.MedicalVars.setupCreateDate = new DateTime(2022, 06, 14);
            DordeRa.MedicalVars.latinSoftwareName = "Teltazo";
            DordeRa.MedicalVars.persianSoftwareName = "کیمیا";
            DordeRa.MedicalVars.mainFileName = "MainDen.dll";
            DordeRa.MedicalVars.softwareCode1 = 1;
            DordeRa.MedicalVars.softwareCode2 = 4;
            DordeRa.MedicalVars.dataFileName = "Den_Data.mdb";
            // The three backgrounds come from the Teltazo member of each Background resource
            // group: the active home image, the disabled-home image used as the problem
            // background, and the about-us image.
            DordeRa.MedicalVars.mainBackground = Background.ActiveHomeBackground.Teltazo;
            DordeRa.MedicalVars.problemBackground = Background.DisableHomeBackground.Teltazo;
            DordeRa.MedicalVars.aboutUsBackground = Background.AboutUsBackground.Teltazo;
            // Every handler that tests useNestedWindow sees true after this assignment. Forms
            // therefore open non-modally, mostly as MDI children of frmMain, unless the flag is
            // changed later.
            DordeRa.MedicalVars.useNestedWindow = true;
        }

        /// <summary>
        /// Plugs the methods below into the MedicalEvents delegate slots; each slot takes a
        /// parameterless method that returns object.
        /// </summary>
        private static void InitializeMedicalTasks()
        {
            // Fill MedicalTasks
            DordeRa.MedicalEvents.NewPrescription = NewPrescription;
            DordeRa.MedicalEvents.ViewPrescription = ViewPrescription;
            DordeRa.MedicalEvents.SearchPrescription = SearchPrescription;
            DordeRa.MedicalEvents.OutputFile = OutputFile;
            DordeRa.MedicalEvents.AdvReport = AdvReport;
            DordeRa.MedicalEvents.ReportCover = ReportCover;
            DordeRa.MedicalEvents.ReportCoverSetting = ReportCoverSetting;
            DordeRa.MedicalEvents.PriceList = PriceList;
            DordeRa.MedicalEvents.UpdatePriceForSavedPres = UpdatePriceForSavedPres;
            DordeRa.MedicalEvents.ServiceSelection = ServiceSelection;
            DordeRa.MedicalEvents.DoctorsList = DoctorsList;
            DordeRa.MedicalEvents.BasicInf = BasicInf;
            DordeRa.MedicalEvents.MainFormLoad = MainFormLoad;
            // LoadCenterData is the only slot not served by a method of this class; it is routed
            // to GlobalTasks.
            DordeRa.MedicalEvents.LoadCenterData = GlobalTasks.LoadCenterData;
            DordeRa.MedicalEvents.ShowActivationWizardForFirstRun = ShowActivationWizardForFirstRun;
            DordeRa.MedicalEvents.LoadSystemParameters = LoadSystemParameters;

            DordeRa.MedicalEvents.ShowReportAdv = ShowReportAdv;
        }


        /// <summary>
        /// Opens the advanced report parameter form. In nested mode the method returns as soon as
        /// CheckOpenForms reports an open frmReportAdvParameter, so this path creates at most one,
        /// and no report form is opened here in that mode.
        /// </summary>
        private static object ShowReportAdv()
        {
            if (DordeRa.MedicalVars.useNestedWindow)
            {
                if (DordeRa.MedicalTasks.CheckOpenForms(typeof(frmReportAdvParameter)))
                    return true;

                // MdiParent is found in Application.OpenForms by frmMain's type name. The string
                // indexer yields null when no open form has that name, and the child then opens as
                // an ordinary top-level window.
                new frmReportAdvParameter() { MdiParent = Application.OpenForms[typeof(DordeRa.frmMain).Name] }.Show();
                return true;
            }
            else
            {
                frmReportAdvParameter frm = new frmReportAdvParameter();
                // In dialog mode the report form is built only when the user confirms with OK,
                // using the DataTable held by the parameter form's StatisticsReport. Cancelling or
                // closing the dialog shows nothing, and the method still returns true.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    frmRptAdv frmX = new frmRptAdv(frm.StatisticsReport.ReportDataTable);
                    frmX.ShowDialog();
                }

                return true;
            }
        }

        /// <summary>
        /// Opens the system parameters form, at most one instance in nested mode.
        /// </summary>
        private static object LoadSystemParameters()
        {
            if (DordeRa.MedicalVars.useNestedWindow)
            {
                if (DordeRa.MedicalTasks.CheckOpenForms(typeof(frmParameters)))
                    return true;

                new frmParameters() { MdiParent = Application.OpenForms[typeof(DordeRa.frmMain).Name] }.Show();
                return true;
            }
            else
            {
                new frmParameters().ShowDialog();
                return true;
            }
        }

        /// <summary>
        /// Opens a prescription form. In nested mode an open one is reused only if its PresID is 0.
        /// </summary>
        private static object NewPrescription()
        {
            if (DordeRa.MedicalVars.useNestedWindow)
            {
                foreach (Form frmX in Application.OpenForms)
                {
                    if (frmX.GetType() == typeof(frmPrescription))
                    {
                        // Forms with a nonzero PresID are skipped, so they stay open and a new
                        // form opens alongside them. If several forms have PresID 0, the first one
                        // in Application.OpenForms order is the one activated.
                        if (((frmPrescription)frmX).PresID == 0)
                        {
                            // The form is restored to Normal before Activate so that it comes back
                            // at its normal size rather than staying minimized.
                            if (frmX.WindowState == FormWindowState.Minimized)
                                frmX.WindowState = FormWindowState.Normal;

                            frmX.Activate();
                            // Returning from inside the foreach ends the walk over
                            // Application.OpenForms before any new form is shown, so the
                            // collection is not changed while it is being enumerated.
                            return true;
                        }
                    }
                }
                new frmPrescription() { MdiParent = Application.OpenForms[typeof(DordeRa.frmMain).Name] }.Show();
                return true;
            }
            else
            {
                // Dialog mode needs no reuse check, because ShowDialog blocks the caller until the
                // form closes.
                new frmPrescription().ShowDialog();
                return true;
            }
        }

        /// <summary>
        /// Opens frmSelectParam with the same single-instance rule as the parameter forms.
        /// </summary>
        private static object ViewPrescription()
        {
            if (DordeRa.MedicalVars.useNestedWindow)
            {
                if (DordeRa.MedicalTasks.CheckOpenForms(typeof(frmSelectParam)))
                    return true;

                new frmSelectParam() { MdiParent = Application.OpenForms[typeof(DordeRa.frmMain).Name] }.Show();
                return true;
            }
            else
            {
                new frmSelectParam().ShowDialog();
                return true;
            }
        }

        /// <summary>
        /// Works like NewPrescription, but the reuse test is searchMode. Only an open frmSearch
        /// with searchMode true is restored and activated; one with searchMode false is left alone
        /// and a new frmSearch is opened.
        /// </summary>
        private static object SearchPrescription()
        {
            if (DordeRa.MedicalVars.useNestedWindow)
            {
                foreach (Form frmX in Application.OpenForms)
                {
                    if (frmX.GetType() == typeof(frmSearch))
                    {
                        if (((frmSearch)frmX).searchMode)
                        {
                            if (frmX.WindowState == FormWindowState.Minimized)
                                frmX.WindowState = FormWindowState.Normal;

                            frmX.Activate();
                            return true;
                        }
                    }
                }
                new frmSearch() { MdiParent = Application.OpenForms[typeof(DordeRa.frmMain).Name] }.Show();
                return true;
            }
            else
            {
                new frmSearch().ShowDialog();
                return true;
            }
        }


        /// <summary>
        /// Unlike most nested-mode handlers, this one shows the wizard with Show and sets no
        /// MdiParent. The wizard therefore appears as a separate non-modal window outside frmMain,
        /// still limited to one instance by CheckOpenForms.
        /// </summary>
        private static object OutputFile()
        {
            if (DordeRa.MedicalVars.useNestedWindow)
            {
                if (DordeRa.MedicalTasks.CheckOpenForms(typeof(frmOutputWizard)))
                    return true;

                frmOutputWizard frm = new frmOutputWizard();
                frm.Show();
                return true;
            }
            else
            {
                new frmOutputWizard().ShowDialog();
                return true;
            }
        }

        /// <summary>
        /// Follows the same pattern as OutputFile: frmReportWizard opens non-modally without an
        /// MdiParent, and at most one is open in nested mode.
        /// </summary>
        private static object AdvReport()
        {
            if (DordeRa.MedicalVars.useNestedWindow)
            {
                if (DordeRa.MedicalTasks.CheckOpenForms(typeof(frmReportWizard)))
                    return true;

                frmReportWizard frm = new frmReportWizard();
                frm.Show();
                return true;
            }
            else
            {
                new frmReportWizard().ShowDialog();
                return true;
            }
        }

        private static object ReportCover()
        {
            return true;
        }

        /// <summary>
        /// Opens frmCover, with the usual single-instance check in nested mode and a modal dialog
        /// otherwise.
        /// </summary>
        private static object ReportCoverSetting()
        {
            if (DordeRa.MedicalVars.useNestedWindow)
            {
                if (DordeRa.MedicalTasks.CheckOpenForms(typeof(frmCover)))
                    return true;

                new frmCover() { MdiParent = Application.OpenForms[typeof(DordeRa.frmMain).Name] }.Show();
                return true;
            }
            else
            {
                new frmCover().ShowDialog();
                return true;
            }
        }

        /// <summary>
        /// Opens frmServiceList. MainFormLoad also calls this at startup, so the same
        /// single-instance check applies there.
        /// </summary>
        private static object PriceList()
        {
            if (DordeRa.MedicalVars.useNestedWindow)
            {
                if (DordeRa.MedicalTasks.CheckOpenForms(typeof(frmServiceList)))
                    return true;

                new frmServiceList() { MdiParent = Application.OpenForms[typeof(DordeRa.frmMain).Name] }.Show();
                return true;
            }
            else
            {
                new frmServiceList().ShowDialog();
                return true;
            }
        }

        /// <summary>
        /// Opens the form for updating prices on saved prescriptions, at most one instance in
        /// nested mode.
        /// </summary>
        private static object UpdatePriceForSavedPres()
        {
            if (DordeRa.MedicalVars.useNestedWindow)
            {
                if (DordeRa.MedicalTasks.CheckOpenForms(typeof(OtherForms.frmUpdatePresPrice)))
                    return true;

                new OtherForms.frmUpdatePresPrice() { MdiParent = Application.OpenForms[typeof(DordeRa.frmMain).Name] }.Show();
                return true;
            }
            else
            {
                new OtherForms.frmUpdatePresPrice().ShowDialog();
                return true;
            }
        }

        /// <summary>
        /// Opens frmSelectGroup under the same window-mode rules as the other handlers.
        /// </summary>
        private static object ServiceSelection()
        {
            if (DordeRa.MedicalVars.useNestedWindow)
            {
                if (DordeRa.MedicalTasks.CheckOpenForms(typeof(frmSelectGroup)))
                    return true;

                new frmSelectGroup() { MdiParent = Application.OpenForms[typeof(DordeRa.frmMain).Name] }.Show();
                return true;
            }
            else
            {
                new frmSelectGroup().ShowDialog();
                return true;
            }
        }

        /// <summary>
        /// Chooses the form by isClinic. A clinic gets the frmDoctorsList list; otherwise
        /// frmNewDoctor is opened, and its constructor takes the PC value read from the Doctor
        /// table.
        /// </summary>
        private static object DoctorsList()
        {
            if (DordeRa.MedicalVars.isClinic)
            {
                if (DordeRa.MedicalVars.useNestedWindow)
                {
                    if (DordeRa.MedicalTasks.CheckOpenForms(typeof(frmDoctorsList)))
                        return true;

                    new frmDoctorsList() { MdiParent = Application.OpenForms[typeof(DordeRa.frmMain).Name] }.Show();
                    return true;
                }
                else
                {
                    new frmDoctorsList().ShowDialog();
                    return true;
                }
            }

            else
            {
                // In nested mode an already open frmNewDoctor ends the call before the database is
                // touched. In dialog mode this check is skipped and the query always runs.
                if (DordeRa.MedicalVars.useNestedWindow)
                {
                    if (DordeRa.MedicalTasks.CheckOpenForms(typeof(frmNewDoctor)))
                        return true;
                }

                string sql = "";
                object pc = null;
                // The query has no WHERE clause, so the PC used is whatever single value
                // Database.ExecuteScalar hands back for the whole Doctor table.
                sql = $"SELECT PC FROM Doctor";

                // A failed query shows a numbered error message and returns false without opening
                // any form.
                if (!Database.ExecuteScalar(DordeRa.MedicalVars.dataConnectionString, sql, out pc))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 174", ParizMessageIcon.Error, "Error 174");
                    return false;
                }

                // A null or DBNull result also returns false, but silently, with no message.
                // Otherwise the value goes through Convert.ToInt32, which throws for a value it
                // cannot convert.
                if (pc == null || pc == Convert.DBNull)
                    return false;

                if (DordeRa.MedicalVars.useNestedWindow)
                {
                    new frmNewDoctor(Convert.ToInt32(pc)) { MdiParent = Application.OpenForms[typeof(DordeRa.frmMain).Name] }.Show();
                    return true;
                }
                else
                {
                    new frmNewDoctor(Convert.ToInt32(pc)).ShowDialog();
                    return true;
                }
            }
        }

        /// <summary>
        /// Always opens the activation wizard modally, whatever the window mode, and returns early
        /// if one is already open. The enter type depends on activationStatus: EDIT_MODE once
        /// activated, SET_PASSWORD otherwise.
        /// </summary>
        private static object BasicInf()
        {
            if (DordeRa.MedicalTasks.CheckOpenForms(typeof(frmActivationWizard)))
                return true;

            frmActivationWizard frm;

            if (DordeRa.MedicalVars.activationStatus)
                frm = new frmActivationWizard(ActivationForm_EnterType.EDIT_MODE);
            else
                frm = new frmActivationWizard(ActivationForm_EnterType.SET_PASSWORD);

            frm.ShowDialog();
            return true;
        }

        /// <summary>
        /// If Parameters.ShowPriceFormForStartup is set, opens the price list through PriceList and
        /// ignores that call's result; it reports true in every case.
        /// </summary>
        private static object MainFormLoad()
        {
            if (Parameters.ShowPriceFormForStartup)
            {
                PriceList();
            }
            return true;
        }

        /// <summary>
        /// Always shows the wizard in FIRST_RUN mode, modally, and without the open-form check that
        /// BasicInf makes; the dialog result is ignored.
        /// </summary>
        private static object ShowActivationWizardForFirstRun()
        {
            frmActivationWizard frm = new frmActivationWizard(ActivationForm_EnterType.FIRST_RUN);
            frm.ShowDialog();
            return true;
        }
    }
}
