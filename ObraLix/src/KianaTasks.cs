/*
 * Sets up the shared medical framework as the Kiana program and ties its menu actions to local
 * forms. Initialize stores ps, checks the software code for the Kiana program type and ends the
 * process if that check fails. It then fills MedicalVars, binds each MedicalEvents slot to a
 * handler here, and builds the ordered table of database update steps, all before
 * MedicalTasks.Initialize runs. Most handlers first ask ClinicSelection.GetClinic for a center
 * number and open a modal form only when that call returns true; every handler returns true. State
 * is shared through the static GlobalVars and MedicalVars fields.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static MedicalResource.Background;
using ObraLix.OutputForms;
using DordeRa;
using BralaTix;
using ObraLix.SpecialReport;
using ObraLix.OtherForms;
using ObraLix.MultiClinic;
using ObraLix.SalamatLimit;

namespace ObraLix
{
    /// <summary>
    /// Holds only static members, so nothing here keeps per-instance state; all effects go into the
    /// static MedicalVars, MedicalEvents and GlobalVars fields.
    /// </summary>
    class KianaTasks
    {
        /// <summary>
        /// The order of steps matters: the code check must pass before anything else is set.
        /// Variables, event bindings and the update table are filled first, so they are already in
        /// place when MedicalTasks.Initialize runs with the same ps.
        /// </summary>
        internal static void Initialize(string ps)
        {
            // Stored before the software-code check, so ps is set even on the path that ends in
            // Environment.Exit.
            GlobalVars.ps = ps;
            // The program type passed here is the same one later written to
            // MedicalVars.programType in InitializeMedicalVars.
            if (!MedicalTasks.InitSoftwareCode(MedicalVars.ProgramType.Kiana))
            {
                // Environment.Exit ends the whole process at once with exit code 0 and does not
                // throw, so none of the setup below runs and no caller sees a failure.
                System.Environment.Exit(0);
            }
            InitializeMedicalVars();
            InitializeMedicalTasks();

            InitializeUpdateList();
            MedicalTasks.Initialize(ps);
        }

        private static void InitializeUpdateList()
        {
            // A new SortedList replaces any earlier table. It keeps its int keys in ascending
            // order whatever the insertion order, and Add throws ArgumentException on a repeated
            // key, so each update number may appear only once. Each value is the parameterless,
            // bool-returning ChangeDatabase method of the matching UpdateN class, bound as a
            // Func<bool> without being called here.
            MedicalVars.dbUpdateList = new SortedList<int, Func<bool>>();
            MedicalVars.dbUpdateList.Add(2, Update2.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(3, Update3.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(4, Update4.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(5, Update5.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(6, Update6.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(7, Update7.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(8, Update8.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(9, Update9.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(10, Update10.ChangeDatabase);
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
            MedicalVars.dbUpdateList.Add(48, Update48.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(49, Update49.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(50, Update50.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(51, Update51.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(52, Update52.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(53, Update53.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(54, Update54.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(55, Update55.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(56, Update56.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(57, Update57.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(58, Update58.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(59, Update59.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(60, Update60.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(61, Update61.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(62, Update62.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(63, Update63.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(64, Update64.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(65, Update65.ChangeDatabase);

            MedicalVars.dbUpdateList.Add(67, Update67.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(68, Update68.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(69, Update69.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(70, Update70.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(71, Update71.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(72, Update72.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(73, Update73.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(74, Update74.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(75, Update75.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(76, Update76.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(77, Update77.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(78, Update78.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(79, Update79.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(80, Update80.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(81, Update81.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(82, Update82.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(83, Update83.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(84, Update84.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(85, Update85.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(86, Update86.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(87, Update87.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(88, Update88.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(89, Update89.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(90, Update90.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(91, Update91.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(92, Update92.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(93, Update93.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(94, Update94.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(95, Update95.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(96, Update96.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(97, Update97.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(98, Update98.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(99, Update99.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(100, Update100.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(101, Update101.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(102, Update102.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(103, Update103.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(104, Update104.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(105, Update105.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(106, Update106.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(107, Update107.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(108, Update108.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(109, Update109.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(110, Update110.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(111, Update111.ChangeDatabase);
            MedicalVars.dbUpdateList.Add(112, Update112.ChangeDatabase);
            // Currently the highest key. A new database step is added as one more line with the
            // next number and its own UpdateN.ChangeDatabase method.
            MedicalVars.dbUpdateList.Add(113, Update113.ChangeDatabase);
        }

        /// <summary>
        /// Fixed identity and display settings for this program. Only assignments happen here;
        /// nothing is read or checked.
        /// </summary>
        private static void InitializeMedicalVars()
        {
            // Matches the program type used for the software-code check in Initialize.
            MedicalVars.programType = MedicalVars.ProgramType.Kiana;


            MedicalVars.setupCreateDate = new DateTime(2023, 08, 5);
            MedicalVars.latinSoftwareName = "Kiana";
            MedicalVars.persianSoftwareName = "کیانا";
            MedicalVars.mainFileName = "Kiana1.dll";
            MedicalVars.softwareCode1 = 5;
            MedicalVars.softwareCode2 = 6;
            MedicalVars.dataFileName = "Data.mdb";
            // The normal home screen uses the Visit background, and the optometry home screen at
            // the end of this method uses Opt. Both About screens use the Kiana background.
            MedicalVars.mainBackground = ActiveHomeBackground.Visit;
            MedicalVars.aboutUsBackground = AboutUsBackground.Kiana;
            MedicalVars.problemBackground = DisableHomeBackground.Kiana;
            MedicalVars.optometryMainBackground = ActiveHomeBackground.Opt;
            MedicalVars.optometryAboutUsBackground = AboutUsBackground.Kiana;
        }

        /// <summary>
        /// Each MedicalEvents slot gets a method group. All the local handlers take no arguments
        /// and return object. LoadCenterData is the one slot bound to a method outside this class.
        /// Some slot names differ from their handlers, for example ShowLocationDefinition is bound
        /// to LocationDefinition, and LoadSystemParameters is bound to a handler that opens the
        /// parameters form.
        /// </summary>
        private static void InitializeMedicalTasks()
        {
            MedicalEvents.NewPrescription = NewPrescription;
            MedicalEvents.ViewPrescription = ViewPrescription;
            MedicalEvents.SearchPrescription = SearchPrescription;
            MedicalEvents.OutputFile = OutputFile;
            MedicalEvents.AdvReport = AdvReport;
            MedicalEvents.ReportCoverSetting = ReportCoverSetting;
            MedicalEvents.PriceList = PriceList;
            MedicalEvents.UpdatePriceForSavedPres = UpdatePriceForSavedPres;
            MedicalEvents.ServiceSelection = ServiceSelection;
            MedicalEvents.DoctorsList = DoctorsList;
            MedicalEvents.BasicInf = BasicInf;
            MedicalEvents.CreateXmlBackup = CreateXmlBackup;
            MedicalEvents.RestoreXmlBackup = RestoreXmlBackup;
            MedicalEvents.MainFormLoad = MainFormLoad;
            MedicalEvents.LoadCenterData = GlobalTasks.LoadCenterData;
            MedicalEvents.ShowActivationWizardForFirstRun = ShowActivationWizardForFirstRun;           
            MedicalEvents.LoadSystemParameters = LoadSystemParameters;          
            MedicalEvents.ShowOutputTest = ShowOutputTest;
            MedicalEvents.EditSalamatContractCode = EditSalamatContractCode;
            MedicalEvents.ShowSalamatLimitControl = ShowSalamatLimitControl;
            MedicalEvents.ShowSalamatLimitSetting = ShowSalamatLimitSetting;
            MedicalEvents.ShowSpecialReport = ShowSpecialReport;
            MedicalEvents.ShowLocationDefinition = LocationDefinition;
            MedicalEvents.Insurer = Insurer;
            MedicalEvents.InsurerBox = InsurerBox;
        }
                
        /// <summary>
        /// Opens the insurer form modally; the dialog result is ignored and true is returned after
        /// it closes.
        /// </summary>
        private static object Insurer()
        {
            frmInsurer form = new frmInsurer();
            form.ShowDialog();
            return true;
        }
        
        /// <summary>
        /// Same pattern as Insurer, but for the insurer box form.
        /// </summary>
        private static object InsurerBox()
        {
            frmInsurerBox form = new frmInsurerBox();
            form.ShowDialog();
            return true;
        }

        /// <summary>
        /// Opens the multi-clinic form modally. The type is written with its namespace prefix even
        /// though ObraLix.MultiClinic is imported.
        /// </summary>
        private static object LocationDefinition()
        {
            MultiClinic.frmMultiClinic form = new MultiClinic.frmMultiClinic();
            form.ShowDialog();
            return true;
        }
                
        /// <summary>
        /// The center number from GetClinic goes straight into the report form as an int?. If
        /// GetClinic returns false, no form opens and the handler still returns true.
        /// </summary>
        private static object ShowSpecialReport()
        {
            int? centerNumber;
            if (ClinicSelection.GetClinic(true, out centerNumber))
            {
                frmSpecialReport form = new frmSpecialReport(centerNumber);
                form.ShowDialog();
            }

            return true;
        }

        private static object ShowSalamatLimitControl()
        {            
            return true;
        }

        /// <summary>
        /// Opens the Salamat limit settings form modally and ignores how it was closed.
        /// </summary>
        private static object ShowSalamatLimitSetting()
        {
            frmSalamatLimitSetting formLimit = new frmSalamatLimitSetting();
            formLimit.ShowDialog();
            return true;
        }
        
        /// <summary>
        /// Despite the slot name, this opens the general insurance contract form from OtherForms.
        /// </summary>
        private static object EditSalamatContractCode()
        {           
            OtherForms.frmInsuranceContract formEditSalamatContractCode = new OtherForms.frmInsuranceContract();
            formEditSalamatContractCode.ShowDialog();
            return true;
        }

        /// <summary>
        /// Guarded by activation: an unactivated copy gets an information message and returns
        /// before the test form is created.
        /// </summary>
        private static object ShowOutputTest()
        {
            if (!MedicalVars.activationStatus)
            {
                ParizMessage.ShowOkMessage("در نسخه فعال نشده، تست خروجی بیمه سلامت، قابل استفاده نیست!", ParizMessageIcon.Information, "تست خروجی بیمه سلامت");
                return true;
            }

            frmOutputTest frm = new frmOutputTest();
            frm.ShowDialog();
            return true;
        }

        /// <summary>
        /// Opens the parameters form; nothing is loaded here directly.
        /// </summary>
        private static object LoadSystemParameters()
        {
            frmParameters form = new frmParameters();
            form.ShowDialog();
            return true;
        }

        /// <summary>
        /// This is the one clinic-based handler here that calls GetClinic with false; the others
        /// pass true.
        /// </summary>
        private static object NewPrescription()
        {
            int? centerNumber;
            if (ClinicSelection.GetClinic(false, out centerNumber))
            {
                frmPrescription newForm = new frmPrescription(centerNumber);
                DialogResult res = newForm.ShowDialog();

                // ResultPresID is read only after the dialog has closed, so it reflects what the
                // form set during its run.
                int id = newForm.ResultPresID;
                // Each time a prescription form closes with Retry, a new form is built from the
                // previous form's ResultPresID and shown. The loop ends on any other result. For
                // example, if the first form closes with Retry and ResultPresID 42, a form built
                // with 42 opens; if that one closes with OK, the loop stops.
                while (res == DialogResult.Retry)
                {
                    newForm = new frmPrescription(id);
                    res = newForm.ShowDialog();
                    id = newForm.ResultPresID;
                }
            }

            return true;
        }

        /// <summary>
        /// Opens the parameter selection form with the MontlyPreview reason for the chosen center,
        /// rather than a viewer form directly.
        /// </summary>
        private static object ViewPrescription()
        {
            int? centerNumber;
            if (ClinicSelection.GetClinic(true, out centerNumber))
            {
                frmSelectParam selectForm = new frmSelectParam(centerNumber, ParamSelectionReason.MontlyPreview);
                selectForm.ShowDialog();
            }

            return true;
        }

        /// <summary>
        /// Same clinic-then-form pattern, opening the search form for the selected center.
        /// </summary>
        private static object SearchPrescription()
        {
            int? centerNumber;
            if (ClinicSelection.GetClinic(true, out centerNumber))
            {
                frmSearch frm = new frmSearch(centerNumber);
                frm.ShowDialog();
            }
            return true;
        }

        /// <summary>
        /// Same clinic-then-form pattern, opening the output form for the selected center.
        /// </summary>
        private static object OutputFile()
        {
            int? centerNumber;
            if (ClinicSelection.GetClinic(true, out centerNumber))
            {
                frmOutput outputForm = new frmOutput(centerNumber);
                outputForm.ShowDialog();
            }
            return true;
        }

        private static object AdvReport()
        {
            // In optometry mode the advanced report is blocked with an information message before
            // any clinic selection happens.
            if (MedicalVars.optometry)
            {
                ParizMessage.ShowOkMessage("این قسمت برای بینایی سنجی فعال نیست!", ParizMessageIcon.Information, "گزارش پیشرفته");
                return true;
            }

            int? centerNumber;
            if (ClinicSelection.GetClinic(true, out centerNumber))
            {
                frmReportWizard reportForm = new frmReportWizard(centerNumber);
                reportForm.ShowDialog();
            }

            return true;
        }

        /// <summary>
        /// Opens the report cover settings form; no clinic is selected first.
        /// </summary>
        private static object ReportCoverSetting()
        {
            frmCover setCoverForm = new frmCover();
            setCoverForm.ShowDialog();
            return true;
        }

        /// <summary>
        /// Optometry mode opens a separate price form and returns early. Otherwise the service book
        /// list form opens, so exactly one of the two forms is shown.
        /// </summary>
        private static object PriceList()
        {
            if(MedicalVars.optometry)
            {
                MedicalForms.frmOptomeryPrice optomeryPrice = new MedicalForms.frmOptomeryPrice();
                optomeryPrice.ShowDialog();

                return true;
            }
            frmNewBookServiceList serviceForm = new frmNewBookServiceList();
            serviceForm.ShowDialog();
            return true;
        }

        /// <summary>
        /// Clinic-based like the others; the selected center number goes into the form that updates
        /// prices of saved prescriptions.
        /// </summary>
        private static object UpdatePriceForSavedPres()
        {
            int? centerNumber;
            if (ClinicSelection.GetClinic(true, out centerNumber))
            {
                frmUpdatePresPrice updateForm = new frmUpdatePresPrice(centerNumber);
                updateForm.ShowDialog();
            }

            return true;
        }

        /// <summary>
        /// Opens the group selection form, with no clinic selection and no use of its result.
        /// </summary>
        private static object ServiceSelection()
        {
            frmSelectGroup selectGroupForm = new frmSelectGroup();
            selectGroupForm.ShowDialog();
            return true;
        }

        private static object DoctorsList()
        {            
            frmDoctorsList form = new frmDoctorsList();
            form.ShowDialog();            
            return true;
        }
       
        /// <summary>
        /// The wizard mode depends on activation: an activated copy opens in EDIT_MODE, otherwise
        /// in SET_PASSWORD.
        /// </summary>
        private static object BasicInf()
        {
            ActivationForm_EnterType enterType;

            if (MedicalVars.activationStatus)
            {
                enterType = ActivationForm_EnterType.EDIT_MODE;
            }
            else
            {
                enterType = ActivationForm_EnterType.SET_PASSWORD;
            }

            frmActivationWizard formActWizard = new frmActivationWizard(enterType);
            // Only an OK result acts. Application.ExitThread ends the message loop of the current
            // thread and closes its forms. The method still returns true afterwards, because
            // ExitThread does not stop this code from running.
            if (formActWizard.ShowDialog() == DialogResult.OK)
            {
                Application.ExitThread();
            }
            return true;
        }

        /// <summary>
        /// Despite the slot name, this only opens the prescription send form; the form does the
        /// rest.
        /// </summary>
        private static object CreateXmlBackup()
        {
            frmPresSend formSend = new frmPresSend();
            formSend.ShowDialog();
            return true;
        }

        /// <summary>
        /// No form is created here; the work is handed to a new GetPresFromFile instance through
        /// its Run method.
        /// </summary>
        private static object RestoreXmlBackup()
        {
            GetPresFromFile task = new GetPresFromFile();
            task.Run();
            return true;
        }

        private static object MainFormLoad()
        {
            return true;
        }

        /// <summary>
        /// Unlike BasicInf, the wizard always opens in FIRST_RUN mode and its dialog result is
        /// ignored, so the process keeps running whatever the user chose.
        /// </summary>
        private static object ShowActivationWizardForFirstRun()
        {
            frmActivationWizard wizardForm = new frmActivationWizard(ActivationForm_EnterType.FIRST_RUN);
            wizardForm.ShowDialog();
            return true;
        }
    }
}
