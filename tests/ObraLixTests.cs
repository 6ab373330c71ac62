using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BralaTix;
using DordeRa;
using ObraLix;
using Xunit;

namespace Suite.Tests
{
    /// <summary>Sets the state a passed licence check leaves: the Kiana data file (from its template) as the connection.</summary>
    public class ObraLixData : IDisposable
    {
        public static readonly List<string> Messages = new List<string>();

        public ObraLixData()
        {
            ParizMessage.Answer = (text, caption) => { Messages.Add(caption + ": " + text); return text.TrimEnd().EndsWith("؟") ? DialogResult.Yes : DialogResult.OK; };
            string dir = Path.Combine(Path.GetTempPath(), "obralix_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            using (var zip = File.Create(dir + "/t.zip")) DordeRa.Activation.ActivationModule.CopyStream(MedicalDatabase.AppStream.Kiana, zip);
            Assert.True(ParizZip.UnzipFile(dir + "/t.zip", dir, "ZIP_PASSWORD"));
            string db = Path.Combine(dir, "Data.mdb");
            MedicalVars.dataConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + db;
            MedicalVars.DataConnection = new DatabaseAdv(db, "");
            MedicalVars.activationStatus = true;
            DordeRa.Activation.ActivationModule.LastResult = new DordeRa.Activation.ActivationResult { ProgramType = MedicalVars.programType, IsClinic = true, CustomerCode = "M1234", CustomerName = "درمانگاه نمونه" };
            // Report footers read the version of StartupPath\Kiana1.dll; under dotnet test StartupPath is the test host's folder.
            File.Copy(typeof(KianaTasks).Assembly.Location, Application.StartupPath + "/Kiana1.dll", true);
            foreach (string m in new[] { "InitializeMedicalVars", "InitializeMedicalTasks" })
                typeof(KianaTasks).GetMethod(m, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            Assert.True(GlobalTasks.LoadCenterData());
        }

        public void Dispose() => File.Delete(Application.StartupPath + "/Kiana1.dll");

        /// <summary>One prescription (RD = ND) with one service line.</summary>
        internal static void AddPres(int pid, int pt, string nd, string sn, int sid, int mp, int ms, int pc = 0)
        {
            MedicalVars.DataConnection.ExecuteNonQuery($"INSERT INTO Prescription(PID,ND,RD,VD,PT,CK,SN,NN,GR,PC,fname,lname,janbaz,AfterLimit) VALUES({pid},'{nd}','{nd}','{nd}',{pt},1,'{sn}',1,'1',{pc},'علی','رضایی',False,False)");
            MedicalVars.DataConnection.ExecuteNonQuery($"INSERT INTO PresDetail(PID,SID,MP,MS,MR,CalcPercent,MI) VALUES({pid},{sid},{mp},{ms},1,100,{mp - ms})");
        }

        internal static T Field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(o);

        internal static void Click(object o, string button) => Field<Button>(o, button).PerformClick();

        internal static void Call(object o, string handler, EventArgs e) =>
            o.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, e });

        /// <summary>
        /// Runs a menu job; each step waits for the top form to be of its type and works on it (posted to the
        /// form's loop, so a step may open modal dialogs); after the last step every open form is closed,
        /// newest first. A watchdog closes everything after 90 s.
        /// </summary>
        internal static (Type type, Func<Form, bool> ready, Action<Form> act) On<T>(Action<T> act, Func<T, bool> ready = null) where T : Form =>
            (typeof(T), f => ready == null || ready((T)f), f => act((T)f));

        internal static void Job(Func<object> job, params (Type type, Func<Form, bool> ready, Action<Form> act)[] steps)
        {
            int next = 0, done = 0; var posted = Stopwatch.StartNew(); var errors = new List<Exception>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var open = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList();
                if (posted.Elapsed.TotalSeconds > 20) { errors.Add(new TimeoutException(string.Join(",", open.Select(f => f.GetType().Name).Concat(Messages)))); open.LastOrDefault()?.Close(); return; }
                if (open.LastOrDefault() is frmWait) return;
                if (next < steps.Length && errors.Count == 0)
                {
                    var form = open.LastOrDefault(f => steps[next].type.IsInstanceOfType(f) && (f == open.Last(t => t.TopLevel) || !f.TopLevel));
                    if (form == null || !steps[next].ready(form)) return;
                    var act = steps[next++].act; posted.Restart();
                    form.BeginInvoke((Action)(() => { try { act(form); } catch (Exception ex) { errors.Add(ex); } finally { done++; } }));
                }
                else if (done == steps.Length || posted.Elapsed.TotalSeconds > 2) { open.Last().DialogResult = DialogResult.Cancel; open.Last().Close(); }
            };
            timer.Start();
            try { job(); } finally { timer.Dispose(); }
            if (errors.Count > 0) throw new AggregateException(errors);
        }
    }

    public class ObraLixTests : IClassFixture<ObraLixData>
    {
        static DataTable Query(string sql) { MedicalVars.DataConnection.ExecuteQuery(sql, out DataTable t); return t; }

        public ObraLixTests() => ObraLixData.Messages.Clear();

        static string NewDir() { string d = Path.Combine(Path.GetTempPath(), "kout" + Guid.NewGuid().ToString("N")); Directory.CreateDirectory(d); return d; }

        /// <summary>Runs the output job (frmOutput, frmOutputStart, frmOutputResult) for one insurer and month of 1403, then makes the zip.</summary>
        static string Output(int insurer, int month)
        {
            string dir = NewDir();
            ObraLixData.Job(MedicalEvents.OutputFile,
                ObraLixData.On<frmOutputStart>(f => { ObraLixData.Field<NumberTextBox>(f, "ntxtYear").Value = 1403; ObraLixData.Field<ComboBox>(f, "cbInsurance").SelectedValue = insurer; ObraLixData.Field<ComboBox>(f, "cbMonth").SelectedIndex = month - 1; }),
                ObraLixData.On<ObraLix.OutputForms.frmOutput>(f => { ObraLixData.Click(f, "btnNext"); ObraLixData.Field<TextBox>(f, "txtPath").Text = dir; ObraLixData.Click(f, "btnNext"); }),
                ObraLixData.On<frmOutputResult>(f => ObraLixData.Field<OutputReports>(f, "reports").ShowReport(f.listView1.Items.Count - 1), f => f.btnOpenFolder.Visible));
            return dir;
        }

        // Job 9 and the Salamat file format: with visits and services split (system parameters), each file's PP = PS + IS = its lines.
        [Fact]
        public void KianaParameters_SalamatSplitFilesAddUp()
        {
            MedicalVars.DataConnection.ExecuteNonQuery("INSERT INTO ServiceDetail2(sid,gid,scode,insuranceType,sname,sprice,flag) VALUES(100,14,'970001',105,'ویزیت',303000,True)");
            ObraLixData.AddPres(9500, 1052, "031110", "5555555555", 5, 110000, 33000);
            MedicalVars.DataConnection.ExecuteNonQuery("INSERT INTO PresDetail(PID,SID,MP,MS,MR,CalcPercent,MI) VALUES(9500,100,303000,90900,1,100,212100)");
            ObraLixData.Job(MedicalEvents.LoadSystemParameters, ObraLixData.On<frmParameters>(f => { ObraLixData.Field<CheckBox>(f, "chkSalamatSeparateVisSer").Checked = true; ObraLixData.Click(f, "btnSave"); }));
            try
            {
                Assert.True(Parameters.SalamatSeparateVisSer);
                string dir = Output(105, 11);
                foreach (string part in new[] { "Visit", "Service" })
                    Assert.Equal("1 نسخه بدون خطا", frmOutputTest.CheckFile(File.ReadAllText(dir + "/SALAMAT_1403_11/" + part + "/NOS15.TXT")).Single());
            }
            finally
            {
                MedicalVars.DataConnection.ExecuteNonQuery("UPDATE Paramaters SET ParamValue='0' WHERE ParamName='SalamatSeparateVisSer'");
                Parameters.ReloadSystemParameters();
            }
        }

        // Job 4: one month's output of each insurer: its files in the output folder, the lists and covers, the zip.
        [Theory]
        [InlineData(103, 103, 1, "TAMIN_EJTEMAEI_1403_07/OP.TXT")]
        [InlineData(105, 1051, 5, "SALAMAT_1403_07/NOS1.TXT")]
        [InlineData(104, 104, 4, "NIROOHAYE_MOSALLAH_1403_07/ser1.txt")]
        [InlineData(109, 109, 6, "KOMITEH_1403_07/VISIT/NOS1.txt")]
        [InlineData(301, 3010, 1, "SHAHRDARI_1403_07/OP0.TXT")]
        public void KianaOutput_WritesInsurerFiles(int insurer, int pt, int sid, string file)
        {
            ObraLixData.AddPres(9000 + pt, pt, "030710", "1111111111", sid, 110000, 33000);
            string dir = Output(insurer, 7);
            Assert.Empty(ObraLixData.Messages);
            Assert.Contains("<PP>110000</PP><PS>33000</PS><IS>77000</IS>", File.ReadAllText(Path.Combine(dir, file)));
            Assert.True(File.Exists(Path.Combine(dir, file.Split('/')[0] + ".zip")));
        }

        // Job 5: the advanced report of one month: lists and covers in the report folder.
        [Fact]
        public void KianaAdvReport_WritesReports()
        {
            ObraLixData.AddPres(9200, 103, "030810", "2222222222", 1, 110000, 33000);
            string dir = NewDir();
            ObraLixData.Job(MedicalEvents.AdvReport,
                ObraLixData.On<frmOutputStart>(f => { ObraLixData.Field<NumberTextBox>(f, "ntxtYear").Value = 1403; ObraLixData.Field<ComboBox>(f, "cbInsurance").SelectedValue = 103; ObraLixData.Field<ComboBox>(f, "cbMonth").SelectedIndex = 7; }),
                ObraLixData.On<frmReportWizard>(f => { for (int i = 0; i < 4; i++) ObraLixData.Click(f, "btnNext"); ObraLixData.Field<TextBox>(f, "txtPath").Text = dir; ObraLixData.Click(f, "btnNext"); }),
                ObraLixData.On<frmReportResult>(f => { }, f => ObraLixData.Field<Control>(f, "btnOpenFolder").Visible));
            Assert.Empty(ObraLixData.Messages);
            Assert.True(File.Exists(dir + "/Report_TaminEjtemaei_1403_08/report.pdf") && File.Exists(dir + "/Report_TaminEjtemaei_1403_08/cover.pdf"));
        }

        // Job 2: a month's prescriptions (frmSelectParam, frmSearch); one is opened and saved with a new name.
        [Fact]
        public void KianaViewMonth_EditsPrescription()
        {
            ObraLixData.AddPres(9300, 104, "030910", "3333333333", 4, 50000, 15000);
            ObraLixData.Job(MedicalEvents.ViewPrescription,
                ObraLixData.On<frmSelectParam>(f => { ObraLixData.Field<NumberTextBox>(f, "ntxtYear").Value = 1403; ObraLixData.Field<ComboBox>(f, "cbInsurance").SelectedValue = 104; ObraLixData.Field<ComboBox>(f, "cbMonth").SelectedIndex = 8; ObraLixData.Click(f, "btnOk"); }),
                ObraLixData.On<frmSearch>(f => { ObraLixData.Field<DataGridView>(f, "gridPrescription").Rows[0].Selected = true; ObraLixData.Call(f, "gridPrescription_CellDoubleClick", new DataGridViewCellEventArgs(1, 0)); }),
                ObraLixData.On<frmPrescription>(f => { ObraLixData.Field<TextBox>(f, "txtFname").Text = "حسن"; ObraLixData.Call(f, "btnSave_Click", EventArgs.Empty); }));
            Assert.Equal("حسن", Query("select fname from Prescription where PID=9300").Rows[0][0]);
        }

        // Job 3: search by insurance number; the prescription found is deleted.
        [Fact]
        public void KianaSearch_FindsByNumberAndDeletes()
        {
            ObraLixData.AddPres(9400, 103, "031010", "4444444444", 1, 50000, 15000);
            ObraLixData.Job(MedicalEvents.SearchPrescription, ObraLixData.On<frmSearch>(f =>
            {
                ObraLixData.Field<RadioButton>(f, "rbInsuranceCode").Checked = true;
                ObraLixData.Field<TextBox>(f, "txtSN").Text = "4444444444";
                ObraLixData.Click(f, "btnSearch");
                var grid = ObraLixData.Field<DataGridView>(f, "gridPrescription");
                Assert.Single(grid.Rows);
                grid.Rows[0].Selected = true;
                ObraLixData.Call(f, "gridPrescription_CellClick", new DataGridViewCellEventArgs(ObraLixData.Field<DataGridViewColumn>(f, "cl_pres_delete").Index, 0));
            }));
            Assert.Empty(Query("select PID from Prescription where PID=9400").Rows);
        }

        // Job 9: a new insurer (frmInsurer, frmNewInsurer), then a box of it (frmInsurerBox, frmNewInsurerBox).
        [Fact]
        public void KianaInsurers_AddInsurerAndBox()
        {
            ObraLixData.Job(MedicalEvents.Insurer, ObraLixData.On<ObraLix.OtherForms.frmInsurer>(f => ObraLixData.Click(f, "btnNew")),
                ObraLixData.On<frmNewInsurer>(f => { ObraLixData.Field<TextBox>(f, "txtName").Text = "بیمه آزمون"; ObraLixData.Click(f, "btnOk"); }));
            ObraLixData.Job(MedicalEvents.InsurerBox, ObraLixData.On<ObraLix.OtherForms.frmInsurerBox>(f => ObraLixData.Click(f, "btnNew")),
                ObraLixData.On<frmNewInsurerBox>(f => { ObraLixData.Field<ComboBox>(f, "cbInsurer").SelectedValue = 401; ObraLixData.Field<TextBox>(f, "txtName").Text = "عادی"; ObraLixData.Click(f, "btnOk"); }));
            Assert.Equal("بیمه آزمون", Query("select bname from insurance2 where id=401").Rows[0][0]);
            Assert.Equal("عادی", Query("select SubInsName from InsuranceMethod where SubInsCode=4011").Rows[0][0]);
        }

        // Jobs 5, 7, 9: the table forms (cover settings, service groups, contract codes, K values, doctors) save an edited cell.
        [Theory]
        [InlineData("ReportCoverSetting", "Cover", "centername", "درمانگاه شفا")]
        [InlineData("ServiceSelection", "Service", "flag", false)]
        [InlineData("EditSalamatContractCode", "insurance2", "ContractCodeVisit", "12345")]
        [InlineData("DoctorsList", "Doctor", "PF", "دکتر رضا")]
        public void KianaTableForms_SaveEdit(string job, string table, string column, object value)
        {
            ObraLixData.Job((Func<object>)typeof(MedicalEvents).GetField(job).GetValue(null), ObraLixData.On<GridEditForm>(f =>
            {
                ObraLixData.Field<DataTable>(f, "table").Rows[0][column] = value;
                ObraLixData.Click(f, "btnSave");
            }));
            Assert.Equal(value, Query($"select {column} from {table}").Rows[0][0]);
        }

        // Job 7: a doctor added from the doctors list (frmNewDoctor).
        [Fact]
        public void KianaDoctors_AddDoctor()
        {
            ObraLixData.Job(MedicalEvents.DoctorsList, ObraLixData.On<frmDoctorsList>(f => ObraLixData.Field<Panel>(f, "pnlDown").Controls.OfType<ParizButton>().Last().PerformClick()),
                ObraLixData.On<frmNewDoctor>(f => { ObraLixData.Field<NumberTextBox>(f, "ntxtCode").Value = 12345; ObraLixData.Field<TextBox>(f, "txtName").Text = "علی احمدی"; ObraLixData.Click(f, "btnOk"); }));
            Assert.Single(Query("select PF from Doctor where PC=12345").Rows);
        }

        // Job 6 and the pricing rules: the patient percent saved in the price list's insurer grid prices a K-based service from the K values.
        [Fact]
        public void KianaPriceList_PatientPercentPricesKService()
        {
            void SetPercent(string percent) => ObraLixData.Job(MedicalEvents.PriceList, ObraLixData.On<frmNewBookServiceList>(f =>
            {
                foreach (DataGridViewRow r in ObraLixData.Field<DataGridView>(f, "dgvInsurerData").Rows)
                    if (Convert.ToInt32(r.Cells["celSubInsurerCode"].Value) == 103) r.Cells["celPatientPercent"].Value = percent;
                ObraLixData.Click(f, "btnSaveK");
            }));
            SetPercent("40");
            try
            {
                Assert.True(Price.GetServicePriceForInsert(103, 0, new List<EPriceCondition>(), 3, out int total, out int patient, out int insurer, out string code, "030101", 100));
                Assert.Equal((3849000, 1539600, 2309400), (total, patient, insurer));
            }
            finally { SetPercent("30"); }
        }

        // Job 6: a service's price edited from the price list (frmNewBookService); yearly visit prices (frmUpdatePriceIndex, frmUpdatePresPrice).
        [Fact]
        public void KianaPriceList_EditServiceAndVisitPrices()
        {
            var year = KValue.CalcYear;
            try
            {
                ObraLixData.Job(MedicalEvents.PriceList,
                    ObraLixData.On<frmNewBookServiceList>(f => { ObraLixData.Field<TabControl>(f, "tabControl1").SelectedIndex = 0; ObraLixData.Field<DataGridView>(f, "gridServices").Rows[0].Selected = true; ObraLixData.Call(f, "gridServices_CellDoubleClick", new DataGridViewCellEventArgs(1, 0)); }),
                    ObraLixData.On<frmNewBookService>(f => { ObraLixData.Field<RadioButton>(f, "rbCustomePrice").Checked = true; ObraLixData.Field<MoneyTextBox>(f, "mtxtPrice").Value = 123000; ObraLixData.Click(f, "btnSave"); }),
                    ObraLixData.On<frmNewBookServiceList>(f => ObraLixData.Call(f, "btnUpdatePrice99_Click", EventArgs.Empty)),
                    ObraLixData.On<frmUpdatePriceIndex>(f => ObraLixData.Click(f, "btnOk")),
                    ObraLixData.On<frmUpdatePresPrice>(f => ObraLixData.Click(f, "btnOk")));
                Assert.Single(Query("select sid from ServiceDetail2 where sprice=123000").Rows);
                Assert.NotEqual(303000, Convert.ToInt32(Query("select TaminVisitTotal from VisitGroup where ID=1").Rows[0][0]));
                Assert.Equal(ObraLix.UpdatePrice.CalculateYear.Year99, KValue.CalcYear);
            }
            finally { KValue.CalcYear = year; }
        }

        // Job 6: a visit group, the prosthesis codes and the 1402 visit price list from the price list.
        [Fact]
        public void KianaPriceList_VisitGroupProsthesisPriceList1402()
        {
            ObraLixData.Job(MedicalEvents.PriceList,
                ObraLixData.On<frmNewBookServiceList>(f => ObraLixData.Call(f, "btnAddVisitGroup_Click", EventArgs.Empty)),
                ObraLixData.On<frmVisitGroup>(f => { ObraLixData.Field<TextBox>(f, "txtGroupName").Text = "گروه آزمون"; ObraLixData.Field<ComboBox>(f, "cbVisit").SelectedIndex = 0; ObraLixData.Click(f, "btnSave"); }),
                ObraLixData.On<frmNewBookServiceList>(f => ObraLixData.Call(f, "btnProsthesis_Click", EventArgs.Empty)),
                ObraLixData.On<Form>(f => f.DialogResult = DialogResult.Yes, f => f.GetType().Name.Contains("MessageBox")),
                ObraLixData.On<frmNewBookServiceList>(f => ObraLixData.Call(f, "btnPrice1402_Click", EventArgs.Empty)),
                ObraLixData.On<ObraLix.OtherForms.frmPriceListAdv>(f => { ObraLixData.Field<DataTable>(f, "table").Rows[0]["TotalCost"] = 310000; ObraLixData.Click(f, "btnSave"); }));
            foreach (string sql in new[] { "select * from VisitGroup where groupname='گروه آزمون'", "select * from Service where gid=2841", "select * from TbBaseVisitCost where TotalCost=310000" })
                Assert.Single(Query(sql).Rows);
        }

        // Job 10: the first-run wizard with the trial choice saves the insurers chosen on its pages.
        [Fact]
        public void KianaFirstRunWizard_TrialSavesInsurers()
        {
            ObraLixData.Job(MedicalEvents.ShowActivationWizardForFirstRun, ObraLixData.On<frmActivationWizard>(f =>
            {
                ObraLixData.Click(f, "btnNext");
                var page = ObraLixData.Field<Form>(f, "_current_form");
                ObraLixData.Field<CheckBox>(page, "cbTamin").Checked = true;
                ObraLixData.Field<DigitTextBox>(page, "dtxtB1")._Text = "1234";
                ObraLixData.Click(f, "btnNext");
                ObraLixData.Field<RadioButton>(ObraLixData.Field<Form>(f, "_current_form"), "rbTrail").Checked = true;
                ObraLixData.Click(f, "btnNext");
                ObraLixData.Click(f, "btnNext");
                Assert.Equal(DialogResult.OK, f.DialogResult);
            }));
            Assert.Contains(ObraLixData.Messages, m => m.Contains("نسخه آزمایشی"));
            Assert.Equal("1234", Query("select ContractCodeVisit from Insurance2 where ID=103").Rows[0][0]);
        }

        // Job 7: basic information opens the wizard in edit mode; with the customer's own contract code it asks no password.
        [Fact]
        public void KianaBasicInf_EditModeShowsSummary()
        {
            MedicalVars.DataConnection.ExecuteNonQuery("UPDATE Insurance2 SET flag=True, ContractCodeVisit='1234' WHERE ID=104");
            ObraLixData.Job(MedicalEvents.BasicInf, ObraLixData.On<frmActivationWizard>(f =>
            {
                Assert.Equal(ActivationForm_EnterType.EDIT_MODE, ObraLixData.Field<ActivationForm_EnterType>(f, "_enter_type"));
                for (int i = 0; i < 2; i++) ObraLixData.Click(f, "btnNext");
                Assert.IsType<frmActivationFinish>(ObraLixData.Field<Form>(f, "_current_form"));
            }));
        }

        // Job 9: a multi-clinic customer defines a location, then a job asks which clinic it works on.
        [Fact]
        public void KianaLocations_DefineAndChooseClinic()
        {
            string id = MedicalVars.customerID;
            MedicalVars.customerID = "M40971";
            try
            {
                ObraLixData.Job(MedicalEvents.ShowLocationDefinition, ObraLixData.On<ObraLix.MultiClinic.frmMultiClinic>(f =>
                {
                    ObraLixData.Field<DataTable>(f, "table").Rows.Add(null, "شعبه مرکزی");
                    ObraLixData.Click(f, "btnSave");
                }));
                int? clinic = 0;
                ObraLixData.Job(MedicalEvents.SearchPrescription,
                    ObraLixData.On<Form>(f => { f.Controls.OfType<ComboBox>().Single().SelectedIndex = 1; f.Controls.OfType<Button>().Single().PerformClick(); }, f => f.Text == "انتخاب مرکز"),
                    ObraLixData.On<frmSearch>(f => clinic = ObraLixData.Field<int?>(f, "ClinicCode")));
                Assert.Equal(1, clinic);
            }
            finally { MedicalVars.customerID = id; }
        }

        // Job 9: the special report of a month's Tamin visits opens in the report viewer.
        [Fact]
        public void KianaSpecialReport_ShowsVisitList()
        {
            ObraLixData.AddPres(9600, 103, "031210", "6666666666", 9, 303000, 90900);
            string title = null;
            ObraLixData.Job(MedicalEvents.ShowSpecialReport,
                ObraLixData.On<ObraLix.SpecialReport.frmSpecialReport>(f =>
                {
                    ObraLixData.Field<ComboBox>(f, "cbInsurance").SelectedValue = 103;
                    ObraLixData.Field<NumberTextBox>(f, "ntxtYear").Value = 1403;
                    ObraLixData.Field<ComboBox>(f, "cbMonth").SelectedIndex = 11;
                    ObraLixData.Field<ComboBox>(f, "cmbReportType").SelectedIndex = 0;
                    ObraLixData.Click(f, "btnShowReport");
                }),
                ObraLixData.On<Form>(f => title = f.Text, f => f.GetType().Name == "frm_stiReport_viewer"));
            Assert.Equal("فرم صورت خلاصه نسخ ویزیت", title);
        }

        // Job 8: prescriptions sent to an XML file (frmPresSend) are read back by frmPresGet after they were deleted.
        [Fact]
        public void KianaXml_SendAndGetBack()
        {
            ObraLixData.AddPres(9700, 104, "040210", "7777700000", 4, 50000, 15000);
            string dir = NewDir();
            ObraLixData.Job(MedicalEvents.CreateXmlBackup, ObraLixData.On<frmPresSend>(f =>
            {
                ObraLixData.Field<NumberTextBox>(f, "ntxtYear").Value = 1404;
                ObraLixData.Field<ComboBox>(f, "cbMonth1").SelectedIndex = ObraLixData.Field<ComboBox>(f, "cbMonth2").SelectedIndex = 1;
                ObraLixData.Field<TextBox>(f, "txtPath").Text = dir;
                ObraLixData.Click(f, "btnSend");
            }));
            MedicalVars.DataConnection.ExecuteNonQuery(new[] { "DELETE FROM PresDetail WHERE PID=9700", "DELETE FROM Prescription WHERE PID=9700" });
            ObraLixData.Job(() => new frmPresGet(dir + "/Kiana_04_02_02.xml").ShowDialog(), ObraLixData.On<frmPresGet>(f => ObraLixData.Click(f, "btnOk")));
            var pres = Query("select PID from Prescription where SN='7777700000'");
            Assert.Single(pres.Rows);
            Assert.Equal(35000, Convert.ToInt32(Query("select MI from PresDetail where PID=" + pres.Rows[0][0]).Rows[0][0]));
        }

        // Job 6 in optometry mode: the price list is the optometry price, and the advanced report is refused.
        [Fact]
        public void KianaOptometry_PriceListAndRefusedReport()
        {
            MedicalVars.isClinic = false;
            MedicalVars.DataConnection.ExecuteNonQuery("INSERT INTO Doctor(PC,PF,PG,flag,VisitGroup) VALUES(777,'بینایی سنج',5,True,0)");
            try
            {
                ObraLixData.Job(MedicalEvents.PriceList, ObraLixData.On<ObraLix.MedicalForms.frmOptomeryPrice>(f =>
                {
                    ObraLixData.Field<DataTable>(f, "table").Rows[0]["sprice"] = 450000;
                    ObraLixData.Click(f, "btnSave");
                }));
                MedicalEvents.AdvReport();
                Assert.Equal(450000, Query("select sprice from ServiceDetail2 where sid=1").Rows[0][0]);
                Assert.Contains(ObraLixData.Messages, m => m.Contains("بینایی سنجی فعال نیست"));
            }
            finally
            {
                MedicalVars.DataConnection.ExecuteNonQuery("DELETE FROM Doctor WHERE PC=777");
                MedicalVars.isClinic = true;
            }
        }

        // Job 1: a new prescription is saved with its services.
        [Fact]
        public void NewPrescription_SaveWritesPrescriptionAndServices()
        {
            var form = new frmPrescription((int?)null);
            var f = typeof(frmPrescription);
            T Get<T>(string n) => (T)f.GetField(n, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
            Get<System.Windows.Forms.ComboBox>("cbInsurance").SelectedValue = 104;
            Get<System.Windows.Forms.TextBox>("txtSN").Text = "7777777";
            Get<System.Windows.Forms.TextBox>("txtFname").Text = "علی";
            form.PS.AddService(new Service_Struct { sid = 1, code = "1", name = "خدمت", price = 1000, sick_price = 300, insuranceShare = 700, mr = 1 });
            f.GetMethod("btnSave_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
            var pres = Query("select * from Prescription where SN='7777777'");
            Assert.Equal(System.Windows.Forms.DialogResult.Yes, form.DialogResult);
            Assert.Single(pres.Rows);
            Assert.Equal(700, Convert.ToInt32(Query("select MI from PresDetail where PID=" + pres.Rows[0]["PID"]).Rows[0][0]));
        }

        // Job 8: prescriptions read back from the XML file; a second read adds nothing.
        [Fact]
        public void PresGet_ImportsOnceAndSkipsDuplicates()
        {
            var ds = new DataSet("Kiana_1_113");
            var p = ds.Tables.Add("Prescription");
            foreach (var c in new[] { "PID", "ND", "VD", "PT", "PC", "SN", "NN", "fname" }) p.Columns.Add(c);
            p.Rows.Add("5", "03/01/15", "1403/02/01", "104", "0", "12345", "0", "رضا");
            var d = ds.Tables.Add("PresDetail");
            foreach (var c in new[] { "PID", "SID", "MP", "MS", "MR", "MI" }) d.Columns.Add(c);
            d.Rows.Add("5", "1", "500", "150", "1", "350");
            Assert.True(frmPresGet.Import(ds));
            Assert.True(frmPresGet.Import(ds));
            var rows = Query("select ND, VD from Prescription where SN='12345'");
            Assert.Single(rows.Rows);
            Assert.Equal("030115", rows.Rows[0]["ND"]);
            Assert.Equal("030201", rows.Rows[0]["VD"]);
        }

        // Job 6: re-pricing keeps MP = MS + MI on every saved line.
        [Fact]
        public void UpdatePresPrice_KeepsLineSums()
        {
            Assert.True(frmUpdatePresPrice.UpdatePrices(null, "000101"));
            foreach (DataRow r in Query("select MP, MS, MI from PresDetail").Rows)
                Assert.Equal(Convert.ToInt32(r["MP"]), Convert.ToInt32(r["MS"]) + Convert.ToInt32(r["MI"]));
        }

        // Job 9: the Salamat limits are saved and read back.
        [Fact]
        public void SalamatLimit_SaveAndLoad()
        {
            Assert.True(ObraLix.SalamatLimit.SalamatLimitation.SaveLimitationData(true, ObraLix.SalamatLimit.SalamatLimitMethod.SelectionInsurerBox, 9, 1, 2, 3, 4, 5, 7));
            Assert.True(ObraLix.SalamatLimit.SalamatLimitation.IsActiveLimitation);
            Assert.Equal(7, ObraLix.SalamatLimit.SalamatLimitation.LimitSalamtBox7Cost);
        }

        [Fact]
        public void MappedInsurer_OnlyNirooSalamatKomitehKeepTheirCode()
        {
            Assert.Equal(105, ObraLix.Insurer.GetMappedInsurer(105));
            Assert.Equal(103, ObraLix.Insurer.GetMappedInsurer(201));
        }

        [Fact]
        public void ClinicWhere_IsEmptyForAllAndPrefixForOne()
        {
            Assert.Equal("", ObraLix.MultiClinic.ClinicSelection.GetSelectionWhere(null));
            Assert.Equal("Prescription.ClinicCode=2 AND ", ObraLix.MultiClinic.ClinicSelection.GetSelectionWhere(2));
        }

        // Output-file format: the Salamat test flags a prescription whose lines don't add up.
        [Fact]
        public void OutputTest_FindsWrongSums()
        {
            string ok = "<X>\n<PH>\n<SQ>1</SQ><PP>100</PP><PS>30</PS><IS>70</IS>\n</PH>\n<BY>\n<MH><MP>100</MP><MI>70</MI><MS>30</MS></MH>\n</BY>\n</X>";
            Assert.Equal("1 نسخه بدون خطا", frmOutputTest.CheckFile(ok).Single());
            Assert.Contains("ردیف 1", frmOutputTest.CheckFile(ok.Replace("<MI>70", "<MI>60")).Single());
        }

        [Fact]
        public void SalamatPageCount_AddsPerDoctorType()
        {
            SalamatPageCount.Reset();
            SalamatPageCount.Add(new DoctorType(ESpecialty.General, EDoctorTime.PartTime), 2);
            SalamatPageCount.Add(new DoctorType(ESpecialty.General, EDoctorTime.PartTime), 3);
            Assert.Equal(5, SalamatPageCount.GetPageCount(new DoctorType(ESpecialty.General, EDoctorTime.PartTime)));
            Assert.Equal(0, SalamatPageCount.GetPageCount(new DoctorType(ESpecialty.Specialist, EDoctorTime.PartTime)));
        }

        [Fact]
        public void RVU_TerminologyChangesOnTheStartDay()
        {
            Assert.Equal(ObraLix.RVU.RVUTerminology.RVU2, ObraLix.RVU.RVU.GetRVUTerminology("960608"));
            Assert.Equal(" RVU3 = true ", ObraLix.RVU.RVU.GetServiceWhere("960609"));
        }
    }
}
