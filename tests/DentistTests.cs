using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BralaTix;
using Dentist;
using DordeRa;
using Xunit;
using static Suite.Tests.FormDriver;

namespace Suite.Tests
{
    /// <summary>Dentist (MainDen.dll, "Teltazo"): the work behind the licence checks, the pricing rules and the output files.</summary>
    [Collection("MedicalVars")]
    public class DentistTests : IDisposable
    {
        static Exception dialogError;
        static string dir;

        // The state a passed start leaves (MedicalTasks.Initialize): data file from the template, TeltazoTasks' vars and events.
        static void Start()
        {
            MedicalVars.programType = MedicalVars.ProgramType.Teltazo;
            MedicalVars.dataFolderName = MedicalTasks.GetDataFolderName(MedicalVars.programType);
            // Report footers read the version of StartupPath\MainDen.dll; under dotnet test StartupPath is the test host's folder.
            File.Copy(typeof(TeltazoTasks).Assembly.Location, Application.StartupPath + "/MainDen.dll", true);
            // In the program folder, so that a backup can reach the data file through MedicalVars.dataFolderName.
            dir = Path.Combine(Application.StartupPath, "den_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir + "/" + MedicalVars.dataFolderName);
            string db = dir + "\\" + MedicalVars.dataFolderName + "\\Den_Data.mdb";
            File.WriteAllBytes(db, new byte[0]);
            MedicalVars.dataConnectionString = Config.AccessConfig(db, "pw");
            MedicalVars.DataConnection = new DatabaseAdv(MedicalVars.dataConnectionString);
            Assert.True(Database.NonQuery(MedicalVars.dataConnectionString, Template("Teltazo")));
            Assert.True(Database.NonQuery(MedicalVars.dataConnectionString, "UPDATE Doctor SET PC=51234"));
            foreach (string m in new[] { "InitializeMedicalVars", "InitializeMedicalTasks", "InitializeUpdateList" })
                typeof(TeltazoTasks).GetMethod(m, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            DoctorSpecial.Initialize();
            MedicalVars.useNestedWindow = false;
            MedicalVars.activationStatus = true;
            Parameters.ReloadSystemParameters();
            Listen();
            DordeRa.Activation.ActivationModule.LastResult = new DordeRa.Activation.ActivationResult { ProgramType = MedicalVars.programType, CustomerCode = "51234", CustomerName = "نام" };
            Assert.True(MedicalEvents.LoadCenterData(), string.Join("|", messages));
        }

        public void Dispose()
        {
            File.Delete(Application.StartupPath + "/MainDen.dll");
            if (dir != null) Directory.Delete(dir, true);
        }

        static readonly List<Timer> timers = new List<Timer>();

        // Acts on each form of type T once it is shown (modally) during the next Run, then closes it.
        static void When<T>(Action<T> act) where T : Form
        {
            var seen = new HashSet<Form>();
            var timer = new Timer { Interval = 50 };
            timers.Add(timer);
            timer.Tick += (s, e) =>
            {
                T f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible && !seen.Contains(x));
                if (f == null) return;
                seen.Add(f);
                try { act(f); } catch (Exception ex) { dialogError = dialogError ?? ex; }
                // Mono leaves the forms disabled when a modal frmWait ends by being hidden (not closed); Close() would then be ignored.
                if (!f.Enabled) { dialogError = dialogError ?? new Exception(f.Name + " left disabled by frmWait"); foreach (Form x in Application.OpenForms) x.Enabled = true; }
                if (!f.IsDisposed) f.Close();
            };
            timer.Start();
        }

        static void Run(Func<object> job)
        {
            dialogError = null;
            // Watchdog: a dialog still open after 30 s fails the test and is closed rather than hanging the run.
            var dog = new Timer { Interval = 30000 };
            dog.Tick += (s, e) =>
            {
                dog.Stop();
                dialogError = dialogError ?? new TimeoutException(string.Join(",", Application.OpenForms.Cast<Form>().Select(x => x.Name)));
                foreach (Form x in Application.OpenForms.Cast<Form>().Reverse().ToList()) { x.Enabled = true; x.Close(); }
            };
            dog.Start();
            try { job(); } finally { dog.Dispose(); timers.ForEach(t => t.Dispose()); timers.Clear(); }
            if (dialogError != null) throw new Exception("in a dialog", dialogError);
            Assert.Empty(Errors);
        }

        static void Patient(frmPrescription f, int insurer, string serial)
        {
            F<ComboBox>(f, "cbInsurance").SelectedValue = insurer;
            F<TextBox>(f, "txtSN").Text = serial;
            F<TextBox>(f, "txtFname").Text = "علی";
            F<TextBox>(f, "txtLname").Text = "رضایی";
            F<NumberTextBox>(f, "ntxtPageNo").Value = 3;
            F<DateBox>(f, "datePrescription").SetDate("020510");
            F<DateBox>(f, "dateExp").SetDate("020610");
            F<DateBox>(f, "dateRD").SetDate("020512");
        }

        // A new prescription of the insurer typed into the form, its services typed into frmServiceDetail, priced and saved.
        static void TypePrescription(int insurer, params string[] codes)
        {
            Start();
            When<frmPrescription>(f =>
            {
                Patient(f, insurer, "1234567890");
                When<frmServiceDetail>(d =>
                {
                    foreach (string code in codes)
                    {
                        F<TextBox>(d, "dtxtCode").Text = code;
                        Call(d, "dtxtServiceCode_Leave");
                        Click(d, "btnSave");
                    }
                    Click(d, "btnSavePrescription");
                });
                Click(f, "btnAddService");
            });
            Run(MedicalEvents.NewPrescription);
        }

        // A new prescription typed into the form, one service priced and saved, then printed.
        [Fact]
        public void NewPrescription_SavesPatientAndPricedService()
        {
            TypePrescription(104, "40201");
            Assert.Equal("1234567890", Scalar("SELECT SN FROM Prescription WHERE NE='علی' AND NN=3 AND PC=51234"));
            Assert.Equal(3000000, Convert.ToInt32(Scalar("SELECT MP FROM PresDetail")));
        }

        // A Naft (106) prescription with Update59's visit 90000 and amalgam 229826, priced by their price groups.
        [Fact]
        public void NewPrescription_Naft_SavesVisitAndAmalgam()
        {
            TypePrescription(106, "90000", "229826");
            Assert.True(Database.Query(MedicalVars.dataConnectionString, "SELECT CStr(P.PT) + ' ' + S.scode + ' ' + CStr(D.MP) + ' ' + CStr(D.MS) " +
                "FROM (Prescription P INNER JOIN PresDetail D ON P.id = D.id) INNER JOIN ServiceDetail2 S ON D.sid = S.sid ORDER BY S.sid", out DataTable t));
            Assert.Equal("106 90000 220000 0|106 229826 680000 0", string.Join("|", t.Rows.Cast<DataRow>().Select(r => r[0])));
        }

        // The prescription form with its parameters on: the birth date box on the data-entry page, and the default
        // Salamat visit put on a new Salamat prescription before its first service.
        [Fact]
        public void NewPrescription_ParametersOn_BirthDateBoxAndDefaultSalamatVisit()
        {
            Start();
            Assert.True(Database.NonQuery(MedicalVars.dataConnectionString, new[] {
                "INSERT INTO Paramaters VALUES('ShowBirthDateInDataEntryForm', '1', False)", "INSERT INTO Paramaters VALUES('SalamatDefaultVisit', '000995', False)" }));
            Parameters.ReloadSystemParameters();
            When<frmPrescription>(f =>
            {
                Assert.True(F<Panel>(f, "pnlBirthDate").Visible);
                Patient(f, 1051, "123");
                F<DateBox>(f, "dateBirthEntry").SetDate("13800101");
                When<frmServiceDetail>(d => Click(d, "btnSavePrescription"));
                Click(f, "btnAddService");
            });
            Run(MedicalEvents.NewPrescription);
            Assert.Equal("13800101 000995 233000", Scalar("SELECT P.birthDate + ' ' + S.scode + ' ' + CStr(D.MP) FROM (Prescription P INNER JOIN PresDetail D ON P.id = D.id) INNER JOIN ServiceDetail2 S ON D.sid = S.sid"));
        }

        // A saved Niroo prescription of 1402/05 with the priced service sid 4 (3000000, patient 900000).
        static void SavedPrescription(int id = 1, string sn = "1234567890", int pt = 104, int sid = 4)
        {
            Assert.True(Database.NonQuery(MedicalVars.dataConnectionString, new[] {
                $"INSERT INTO Prescription(id,ND,RD,VD,PT,CK,SN,NN,GR,RP,PC,NE,FY,janbaz,soldier,Flag) VALUES({id},'020510','020512','020610',{pt},1,'{sn}',3,'1',0,51234,'علی','رضایی',0,0,'1')",
                $"INSERT INTO PresDetail(id,MP,MS,MR,sid) VALUES({id},3000000,900000,1,{sid})" }));
        }

        // The statistics report of the month.
        [Fact]
        public void StatisticsReport_CountsServicesPerDoctor()
        {
            Start();
            SavedPrescription();
            DataTable t = new RptStatistics(104, 1402, 5).ReportDataTable;
            Assert.Equal(1, t.Rows.Count);
            Assert.Equal(3000000, Convert.ToInt64(t.Rows[0][4]));
        }

        // Tariffs list with the yearly prices, doctors, cover settings.
        [Fact]
        public void TariffsDoctorsAndCover_OpenAndSave()
        {
            Start();
            // The Niroo tab's service opens for editing with its code, name and prices, and saves.
            When<frmServiceList>(f =>
            {
                F<TabControl>(f, "tabControl1").SelectedIndex = 1;
                F<DataGridView>(f, "gridNiroo").Rows[0].Selected = true;
                When<frmNewService>(s =>
                {
                    Assert.Equal("40201 ترمیم آمالگام یک سطحی", F<DigitTextBox>(s, "dtxtServiceCode")._Text + " " + F<TextBox>(s, "txtServiceName").Text);
                    Assert.Equal(3000000, F<MoneyTextBox>(s, "dtxtPriceTotal").Value);
                    Assert.True(F<MoneyTextBox>(s, "dtxtPricePublic").Value > 0);
                    F<MoneyTextBox>(s, "dtxtPriceSick").Value = 800000;
                    Click(s, "btnSave");
                });
                Click(f, "btnEdit");
            });
            Run(MedicalEvents.PriceList);
            Assert.Equal(800000, Convert.ToInt32(Scalar("SELECT priceSick FROM ServiceDetail2 WHERE sid=4")));
            When<frmNewDoctor>(f => { F<TextBox>(f, "txtName").Text = "دکتر الف"; Click(f, "btnSave"); });
            Run(MedicalEvents.DoctorsList);
            Assert.Equal("دکتر الف", Scalar("SELECT PF FROM Doctor WHERE PC=51234"));
            When<frmCover>(f => { F<TextBox[]>(f, "boxes")[0].Text = "مطب"; Click(f, "btnSave"); });
            Run(MedicalEvents.ReportCoverSetting);
            Assert.Equal("مطب", Scalar("SELECT centername FROM Cover WHERE ID=1"));
        }

        // The Niroo output of a month through the wizard: Den1.txt in the month's folder, the list and cover, the zip.
        // The service is the periapical graphy 700065, whose old code 0070300 belongs to months up to 1393/08 only.
        [Fact]
        public void OutputWizard_Niroo_WritesFilesAndZip()
        {
            Start();
            Assert.True(Database.NonQuery(MedicalVars.dataConnectionString, "INSERT INTO ServiceDetail2(sid, gid, scode, insuranceType, sname, flag) VALUES(9, 1, '700065', 104, 'پري اپيكال يابايت وينگ', True)"));
            SavedPrescription(sid: 9);
            Wizard<frmOutputWizard>(MedicalEvents.OutputFile, 104);
            string[] den = File.ReadAllLines(dir + "/NIROOHAYE_MOSALLAH_1402_05/Den1.txt");
            Assert.Contains("<SQ>1</SQ><ND>14020510</ND><RD>14020512</RD><VD>14020610</VD><PT>104</PT><SN>1234567890</SN><GR>1</GR><RN>3</RN><PG>2</PG><PC>51234</PC><DD>1</DD><PP>3000000</PP><IS>2100000</IS><PS>900000</PS>", den);
            Assert.Contains("<MH><MG>700065</MG><MD>1</MD><MR>1</MR><MP>3000000</MP><MI>2100000</MI><MS>900000</MS></MH>", den);
            Assert.True(File.Exists(dir + "/NIROOHAYE_MOSALLAH_1402_05/cover.pdf"));
            Assert.True(File.Exists(dir + "/NIROOHAYE_MOSALLAH_1402_05.zip"));
        }

        // The Tamin output only makes the month's folder; the wait form must still close.
        [Fact]
        public void OutputWizard_Tamin_MakesFolderAndReturns()
        {
            Start();
            SavedPrescription(pt: 103);
            Wizard<frmOutputWizard>(MedicalEvents.OutputFile, 103);
            Assert.True(Directory.Exists(dir + "/TAMIN_EJTEMAEI_1402_05"));
        }

        // The Salamat output of a month: the tagged file of the sub-box (its name from InsuranceDetail.FileName) and the cover.
        [Fact]
        public void OutputWizard_Salamat_WritesBoxFile()
        {
            Start();
            SavedPrescription(pt: 1051, sid: 2);
            Wizard<frmOutputWizard>(MedicalEvents.OutputFile, 105);
            string[] nos = File.ReadAllLines(dir + "/KHADAMAT_1402_05/NOS1.TXT");
            Assert.Contains("<SQ>1</SQ><ND>14020510</ND><RD>14020512</RD><PT>105</PT><SN>1234567890</SN><GR>1</GR><CK>1</CK><VD>14020610</VD><PC>51234</PC><PG>2</PG><RN>3</RN><PP>3000000</PP><PS>900000</PS><IS>2100000</IS>", nos);
            Assert.Contains("<MH><SG>22</SG><MG>40201</MG><MD>1</MD><MR>1</MR><MP>3000000</MP><MI>2100000</MI><MS>900000</MS></MH>", nos);
            Assert.True(File.Exists(dir + "/KHADAMAT_1402_05/cover.pdf"));
        }

        // Goes through a wizard's pages (start page: the insurer, 1402/05; service page: the service choice; folder page:
        // the test folder) to the result page, then clicks the result's last item (the zip).
        static void Wizard<T>(Func<object> job, int bid, int service = 0) where T : Form
        {
            When<T>(w =>
            {
                for (int i = 0; i < 10 && !(w.MdiChildren.Last() is frmOutputResult || w.MdiChildren.Last() is frmReportResult); i++)
                {
                    Form page = w.MdiChildren.Last();
                    if (page is frmOutputStart)
                    {
                        F<ComboBox>(page, "cbInsurance").SelectedValue = bid;
                        F<NumberTextBox>(page, "ntxtYear").Value = 1402;
                        F<ComboBox>(page, "cbMonth").SelectedIndex = 4;
                    }
                    if (page is frmReportService) F<ComboBox>(page, "cbService").SelectedIndex = service;
                    if (page is frmOutputPath) F<TextBox>(page, "txtPath").Text = dir;
                    Click(w, "btnNext");
                }
                ListView list = F<ListView>(w.MdiChildren.Last(), "listView1");
                if (list.Items.Count == 0) return;
                list.Items[list.Items.Count - 1].Selected = true;
                Call(w.MdiChildren.Last(), "listView1_Click");
            });
            Run(job);
        }

        // The month's prescriptions (frmSelectParam -> frmSearch), one edited in frmPrescription.
        [Fact]
        public void ViewMonth_ListsAndEditsPrescription()
        {
            Start();
            SavedPrescription();
            Nested(main =>
            {
                MedicalEvents.ViewPrescription();
                Form p = main.MdiChildren.OfType<frmSelectParam>().Single();
                F<ComboBox>(p, "cbInsurance").SelectedValue = 104;
                F<NumberTextBox>(p, "ntxtYear").Value = 1402;
                F<ComboBox>(p, "cbMonth").SelectedIndex = 4;
                Click(p, "btnOk");
                GridClick(main.MdiChildren.OfType<frmSearch>().Single(), "cl_pres_edit");
                Form f = main.MdiChildren.OfType<frmPrescription>().Single();
                F<TextBox>(f, "txtLname").Text = "کریمی";
                Click(f, "btnSave");
            });
            Assert.Equal("کریمی", Scalar("SELECT FY FROM Prescription WHERE id=1"));
        }

        // Search by patient (frmFindSick), print and delete the prescription found.
        [Fact]
        public void Search_FindsPatientPrintsAndDeletes()
        {
            Start();
            SavedPrescription();
            SavedPrescription(2, "999");
            Nested(main =>
            {
                MedicalEvents.SearchPrescription();
                Form s = main.MdiChildren.OfType<frmSearch>().Single();
                When<frmFindSick>(f => { F<TextBox>(f, "txtName").Text = "علی"; Click(f, "btnSearch"); F<DataGridView>(f, "gridSick").Rows[0].Selected = true; Click(f, "btnOk"); });
                F<RadioButton>(s, "rbSickName").Checked = true;
                GridClick(s, "cl_print");
                GridClick(s, "cl_pres_delete");
            });
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM Prescription")));
            Assert.Equal("999", Scalar("SELECT SN FROM Prescription"));
        }

        // Re-pricing saved prescriptions: the data file is backed up first (its save dialog answered),
        // then a stale price of a saved Niroo prescription is priced again.
        [Fact]
        public void UpdatePresPrice_RepricesSavedPrescription()
        {
            Start();
            SavedPrescription();
            Assert.True(Database.NonQuery(MedicalVars.dataConnectionString, "UPDATE PresDetail SET MP=1, MS=1"));
            MedicalVars.dataFolderName = Path.GetFileName(dir) + "\\" + MedicalVars.dataFolderName;
            MedicalSettings.BackupPath = dir;
            var save = new Timer { Interval = 50 };
            timers.Add(save);
            save.Tick += (s, e) =>
            {
                Form d = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType().Name == "DialogForm" && x.Visible);
                if (d == null) return;
                save.Stop();
                d.BeginInvoke((Action)d.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick);
            };
            save.Start();
            Nested(main =>
            {
                MedicalEvents.UpdatePriceForSavedPres();
                Form f = main.MdiChildren.Single();
                F<DateBox>(f, "dateBoxSatrt").SetDate("1402/05/01");
                F<DateBox>(f, "dateBoxEnd").SetDate("1402/06/01");
                F<CheckBox>(f, "cbNirooMosalah").Checked = true;
                Click(f, "btnSave");
                for (int i = 0; i < 300 && (messages.Count < 4 || !F<Button>(f, "btnSave").Enabled); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
            });
            Assert.Single(Directory.GetFiles(dir, "Teltazo*.dbz"));
            Assert.Equal("3000000 900000", Scalar("SELECT CStr(MP) + ' ' + CStr(MS) FROM PresDetail"));
        }

        // Service selection, system parameters, and the basic information (activation wizard in edit mode).
        [Fact]
        public void ServiceSelectionParametersAndBasicInformation_Save()
        {
            Start();
            When<frmSelectGroup>(f => { F<CheckedListBox>(f, "clbGroups").SetItemChecked(0, false); Click(f, "btnSave"); });
            Run(MedicalEvents.ServiceSelection);
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM Service WHERE Flag='0'")));
            // An output order saved under a clinic setup (with the treating doctor, PC) still loads in an office.
            Assert.True(Database.NonQuery(MedicalVars.dataConnectionString, "INSERT INTO Paramaters VALUES('OutputSortMode', 'RD,PC,ID', False)"));
            Parameters.ReloadSystemParameters();
            When<frmParameters>(f => { F<CheckBox>(f, "chkNirooRowNumberAlwaysStartFrom1").Checked = true; Click(f, "btnSave"); });
            Run(MedicalEvents.LoadSystemParameters);
            Assert.True(Parameters.NirooRowNumberAlwaysStartFrom1);
            When<frmActivationWizard>(w =>
            {
                F<TextBox>(w.MdiChildren.Last(), "txtDoctorName").Text = "دکتر ب";
                Click(w, "btnNext");
                F<CheckBox>(w.MdiChildren.Last(), "cbTamin").Checked = false;
                F<CheckBox>(w.MdiChildren.Last(), "cbNiroo").Checked = true;
                F<DigitTextBox>(w.MdiChildren.Last(), "dtxtB31")._Text = "777";
                Click(w, "btnNext");
                Click(w, "btnNext");
            });
            Run(MedicalEvents.BasicInf);
            Assert.Equal("دکتر ب", Scalar("SELECT PF FROM Doctor"));
            Assert.Equal("777", Scalar("SELECT ContractCode FROM Insurance WHERE id=104"));
            Assert.False((bool)Scalar("SELECT flag FROM Insurance WHERE id=103"));
        }

        // The first-run wizard with the trial choice: the basic information is saved without an activation.
        [Fact]
        public void FirstRunWizard_TrialChoice_SavesBasicInformation()
        {
            Start();
            When<frmActivationWizard>(w =>
            {
                F<RadioButton>(w.MdiChildren.Last(), "rbDoctorOffice").Checked = true;
                Click(w, "btnNext");
                F<TextBox>(w.MdiChildren.Last(), "txtDoctorName").Text = "دکتر ج";
                F<NumberTextBox>(w.MdiChildren.Last(), "ntxtDoctorID").Value = 51234;
                Click(w, "btnNext");
                F<CheckBox>(w.MdiChildren.Last(), "cbNiroo").Checked = true;
                Click(w, "btnNext");
                F<RadioButton>(w.MdiChildren.Last(), "rbTrail").Checked = true;
                Click(w, "btnNext");
                Click(w, "btnNext");
            });
            Run(MedicalEvents.ShowActivationWizardForFirstRun);
            Assert.Contains(messages, m => m.Contains("نسخه آزمایشی"));
            Assert.Equal("دکتر ج", Scalar("SELECT PF FROM Doctor"));
        }

        // The update steps at startup: step 114 opens the yearly prices of both insurer groups, then the re-pricing.
        [Fact]
        public void StartupUpdate_Step114_OpensYearPrices()
        {
            Start();
            Assert.True(Database.NonQuery(MedicalVars.dataConnectionString, new[] { "DELETE FROM TbKValueAdv WHERE ID>30", "ALTER TABLE TbKValueAdv DROP COLUMN CalcYear", "UPDATE tblVersion SET Version=113" }));
            int shown = 0;
            When<frmYearPrice>(f => { shown++; Click(f, "btnSave"); });
            When<Dentist.OtherForms.frmUpdatePresPrice>(f => shown += 10);
            Run(() => typeof(MedicalTasks).GetMethod("DBUpdate", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null));
            Assert.Equal(12, shown);
            Assert.Equal(114, Convert.ToInt32(Scalar("SELECT Version FROM tblVersion")));
        }

        // An update step on a Persian machine (decimal separator "/"): step 108's K coefficients still reach the SQL with a dot.
        [Fact]
        public void StartupUpdate_Step108_PersianCultureStoresCoefficients()
        {
            Start();
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("fa-IR");
            try { Assert.True((bool)typeof(TeltazoTasks).Assembly.GetType("Dentist.Update108").GetMethod("ChangeDatabase").Invoke(null, null)); }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
            Assert.Equal("1.85 2.42", Scalar("SELECT CStr(KTec) + ' ' + CStr(KMat) FROM priceGroup WHERE gid=1518"));
        }

        // The nested windows of the real start: forms open as MDI children of a main window named frmMain.
        static void Nested(Action<Form> act)
        {
            MedicalVars.useNestedWindow = true;
            var main = new Form { Name = "frmMain", IsMdiContainer = true, Size = new System.Drawing.Size(1000, 700) };
            main.Shown += (s, e) => { try { act(main); } catch (Exception ex) { dialogError = ex; } main.Close(); };
            Run(() => main.ShowDialog());
        }

        // Clicks a column of the first (only) row of frmSearch's grid.
        static void GridClick(Form s, string column)
        {
            DataGridView grid = F<DataGridView>(s, "gridPrescription");
            Assert.Equal(1, grid.Rows.Count);
            grid.Rows[0].Selected = true;
            Call(s, "gridPrescription_CellClick", grid, new DataGridViewCellEventArgs(F<DataGridViewColumn>(s, column).Index, 0));
        }

        // The advanced report wizard through all its pages to the result: the Tamin PDFs, NOS.xlsx and the zip.
        [Fact]
        public void ReportWizard_Tamin_WritesReportsAndExcel()
        {
            Start();
            SavedPrescription(pt: 103);
            Wizard<frmReportWizard>(MedicalEvents.AdvReport, 103);
            foreach (string f in new[] { "/cover.pdf", "/TaminReport.pdf", "/NOS.xlsx", ".zip" })
                Assert.True(File.Exists(dir + "/Report_TaminEjtemaei_1402_05" + f), f);
            using (var book = new ClosedXML.Excel.XLWorkbook(dir + "/Report_TaminEjtemaei_1402_05/NOS.xlsx"))
                Assert.Equal("1234567890|14020512|1|000040201|1|0|03", string.Join("|", book.Worksheet(1).Row(2).Cells(1, 7).Select(c => c.GetString())));
        }

        // The Tamin visit report (service 1) when the cover table cannot be read: Error 579, and the wait dialog still ends.
        [Fact]
        public void ReportResult_TaminVisit_CoverQueryFails_EndsWait()
        {
            Start();
            SavedPrescription(pt: 103, sid: 6);
            Assert.True(Database.NonQuery(MedicalVars.dataConnectionString, "DROP TABLE Cover"));
            Wizard<frmReportWizard>(() =>
            {
                MedicalEvents.AdvReport();
                Assert.Contains(messages, m => m.StartsWith("Error 579"));
                messages.Clear();
                return null;
            }, 103, 1);
        }

        // The Salamat service report in form 09FM0300 (the default) of a prescription whose doctor code has no Doctor row.
        [Fact]
        public void ReportResult_SalamatServiceForm_DoctorWithoutRow()
        {
            Start();
            SavedPrescription(pt: 1051, sid: 2);
            Assert.True(Database.NonQuery(MedicalVars.dataConnectionString, "UPDATE Prescription SET PC=777"));
            Wizard<frmReportWizard>(MedicalEvents.AdvReport, 105, 2);
            Assert.True(File.Exists(dir + "/Report_Khadamat_1402_05/report.pdf"));
        }

        // The 1401 graphi prices of the yearly price form: for each payer both tabs show the price that Update113
        // stored for the periapical graphy (cost group 129) under that payer's cost version.
        [Fact]
        public void YearPrice_1401Graphi_MatchesStoredCostVersions()
        {
            Start();
            Assert.True((bool)typeof(TeltazoTasks).Assembly.GetType("Dentist.Update113").GetMethod("ChangeDatabase").Invoke(null, null));
            var f = new frmYearPrice(Dentist.UpdatePrice.EnterModeOfPriceForm.AllInsurer, Dentist.UpdatePrice.DefaultTabForPriceForm.Niroo, Dentist.UpdatePrice.CalculateYear.Year1401, false);
            foreach (int type in new[] { 1, 2, 3 })
            {
                F<ComboBox>(f, "cbNirooType").SelectedIndex = type;
                F<ComboBox>(f, "cbOtherType").SelectedIndex = type;
                object stored = Scalar("SELECT PublicCost FROM TbNirooCostGroup WHERE CostGroupCode=129 AND CostVersion=" + new[] { 50, 52, 51, 53 }[type]);
                foreach (string grid in new[] { "gridNirooGraphi", "gridOtherGraphi" })
                    Assert.Equal(stored, ((DataTable)F<DataGridView>(f, grid).DataSource).Rows[0]["Cost"]);
            }
            f.Dispose();
        }

        // Update71's charity prices of the group 23 crowns 44xx1 to 44xx4: the special price rises with the tier.
        [Fact]
        public void StartupUpdate_Step71_CharitySpecialPricesRiseWithTier()
        {
            Start();
            Assert.True(Database.NonQuery(MedicalVars.dataConnectionString, new[] { "ALTER TABLE DCenter DROP COLUMN CharityForNiroo",
                "INSERT INTO ServiceDetail2(sid, gid, scode, insuranceType, flag) VALUES(21, 23, '44101', 104, True)",
                "INSERT INTO ServiceDetail2(sid, gid, scode, insuranceType, flag) VALUES(22, 23, '44102', 104, True)",
                "INSERT INTO ServiceDetail2(sid, gid, scode, insuranceType, flag) VALUES(23, 23, '44103', 104, True)",
                "INSERT INTO ServiceDetail2(sid, gid, scode, insuranceType, flag) VALUES(24, 23, '44104', 104, True)" }));
            Assert.True((bool)typeof(TeltazoTasks).Assembly.GetType("Dentist.Update71").GetMethod("ChangeDatabase").Invoke(null, null));
            Assert.True(Database.Query(MedicalVars.dataConnectionString, "SELECT priceCharityPublic97, priceCharitySpecial97 FROM ServiceDetail2 WHERE gid=23 ORDER BY scode", out DataTable t));
            Assert.Equal(4, t.Rows.Count);
            for (int i = 0; i < 4; i++)
            {
                Assert.True(Convert.ToInt32(t.Rows[i][1]) >= Convert.ToInt32(t.Rows[i][0]), "tier " + (i + 1));
                if (i > 0) Assert.True(Convert.ToInt32(t.Rows[i][1]) > Convert.ToInt32(t.Rows[i - 1][1]), "tier " + (i + 1));
            }
        }
    }
}
