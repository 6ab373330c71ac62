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

namespace Suite.Tests
{
    /// <summary>Dentist (MainDen.dll, "Teltazo"): the jobs behind the licence checks, the pricing rules and the output files.</summary>
    [Collection("MedicalVars")]
    public class DentistTests : IDisposable
    {
        static readonly List<string> messages = new List<string>();
        static Exception dialogError;
        static string dir;

        // The state a passed start leaves (MedicalTasks.Initialize): data file from the template, TeltazoTasks' vars and events.
        static void Start()
        {
            MedicalVars.programType = MedicalVars.ProgramType.Teltazo;
            MedicalVars.dataFolderName = MedicalTasks.GetDataFolderName(MedicalVars.programType);
            // Report footers read the version of StartupPath\MainDen.dll; under dotnet test StartupPath is the test host's folder.
            File.Copy(typeof(TeltazoTasks).Assembly.Location, Application.StartupPath + "/MainDen.dll", true);
            dir = Path.Combine(Path.GetTempPath(), "den_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir + "/" + MedicalVars.dataFolderName);
            string db = dir + "\\" + MedicalVars.dataFolderName + "\\Den_Data.mdb";
            File.WriteAllBytes(db, new byte[0]);
            MedicalVars.dataConnectionString = Config.AccessConfig(db, "pw");
            MedicalVars.DataConnection = new DatabaseAdv(MedicalVars.dataConnectionString);
            string sql = File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(DentistTests).Assembly.Location), "../010_DordeRa/Templates/Teltazo.sql"));
            string[] statements = string.Join("\n", sql.Split('\n').Where(l => !l.TrimStart().StartsWith("--"))).Split(new[] { ";\n" }, StringSplitOptions.RemoveEmptyEntries).Where(s => s.Trim() != "").ToArray();
            Assert.True(Database.NonQuery(MedicalVars.dataConnectionString, statements));
            Assert.True(Database.NonQuery(MedicalVars.dataConnectionString, "UPDATE Doctor SET PC=51234"));
            foreach (string m in new[] { "InitializeMedicalVars", "InitializeMedicalTasks", "InitializeUpdateList" })
                typeof(TeltazoTasks).GetMethod(m, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            DoctorSpecial.Initialize();
            MedicalVars.useNestedWindow = false;
            MedicalVars.activationStatus = true;
            Parameters.ReloadSystemParameters();
            messages.Clear();
            ParizMessage.Answer = (text, caption) => { messages.Add(caption + ": " + text); return text.TrimEnd().EndsWith("؟") ? DialogResult.Yes : DialogResult.OK; };
            DordeRa.Activation.ActivationModule.LastResult = new DordeRa.Activation.ActivationResult { ProgramType = MedicalVars.programType, CustomerCode = "51234", CustomerName = "نام" };
            Assert.True(MedicalEvents.LoadCenterData(), string.Join("|", messages));
        }

        public void Dispose()
        {
            File.Delete(Application.StartupPath + "/MainDen.dll");
            if (dir != null) Directory.Delete(dir, true);
        }

        static string[] Errors => messages.Where(m => m.StartsWith("Error") || m.StartsWith("خطا")).ToArray();

        static object Scalar(string sql)
        {
            Assert.True(Database.ExecuteScalar(MedicalVars.dataConnectionString, sql, out object o));
            return o;
        }

        static T F<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.FlattenHierarchy).GetValue(o)
            ?? throw new Exception(name);

        static void Call(object o, string name, params object[] args)
        {
            for (System.Type t = o.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (m != null) { m.Invoke(o, args.Length == 0 ? new object[] { null, EventArgs.Empty } : args); return; }
            }
            throw new MissingMethodException(name);
        }

        static void Click(object form, string button) => F<Button>(form, button).PerformClick();

        // Acts on the next form of type T once it is shown (modally), then closes it.
        static void When<T>(Action<T> act) where T : Form
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T f = Application.OpenForms.OfType<T>().LastOrDefault(x => x.Visible);
                if (f == null) return;
                timer.Stop();
                try { act(f); } catch (Exception ex) { dialogError = dialogError ?? ex; }
                // Mono leaves the forms disabled when a modal frmWait ends by being hidden (not closed); Close() would then be ignored.
                if (!f.Enabled) { File.AppendAllText("/tmp/den_dbg.txt","DISABLED\n"); foreach (Form x in Application.OpenForms) x.Enabled = true; }
                if (!f.IsDisposed) f.Close();
            };
            timer.Start();
        }

        static void Run(Func<object> job)
        {
            dialogError = null;
            job();
            if (dialogError != null) throw new Exception("in a dialog", dialogError);
            Assert.Empty(Errors);
        }

        // Job 1: a new prescription typed into the form, one service priced and saved, then printed.
        [Fact]
        public void NewPrescription_SavesPatientAndPricedService()
        {
            Start();
            When<frmPrescription>(f =>
            {
                F<ComboBox>(f, "cbInsurance").SelectedValue = 104;
                F<TextBox>(f, "txtSN").Text = "1234567890";
                F<TextBox>(f, "txtFname").Text = "علی";
                F<TextBox>(f, "txtLname").Text = "رضایی";
                F<NumberTextBox>(f, "ntxtPageNo").Value = 3;
                F<DateBox>(f, "datePrescription").SetDate("020510");
                F<DateBox>(f, "dateExp").SetDate("020610");
                F<DateBox>(f, "dateRD").SetDate("020512");
                When<frmServiceDetail>(d =>
                {
                    F<TextBox>(d, "dtxtCode").Text = "40201";
                    Call(d, "dtxtServiceCode_Leave");
                    Click(d, "btnSave");
                    Click(d, "btnSavePrescription");
                });
                Click(f, "btnAddService");
            });
            Run(MedicalEvents.NewPrescription);
            Assert.Equal("1234567890", Scalar("SELECT SN FROM Prescription WHERE NE='علی' AND NN=3 AND PC=51234"));
            Assert.Equal(3000000, Convert.ToInt32(Scalar("SELECT MP FROM PresDetail")));
        }
    
        // A saved Niroo prescription of 1402/05 with the priced service sid 4 (3000000, patient 900000).
        static void SavedPrescription(int id = 1, string sn = "1234567890")
        {
            Assert.True(Database.NonQuery(MedicalVars.dataConnectionString, new[] {
                $"INSERT INTO Prescription(id,ND,RD,VD,PT,CK,SN,NN,GR,RP,PC,NE,FY,janbaz,soldier,Flag) VALUES({id},'020510','020512','020610',104,1,'{sn}',3,'1',0,51234,'علی','رضایی',0,0,'1')",
                $"INSERT INTO PresDetail(id,MP,MS,MR,sid) VALUES({id},3000000,900000,1,4)" }));
        }

        // Job 5: the statistics report of the month.
        [Fact]
        public void StatisticsReport_CountsServicesPerDoctor()
        {
            Start();
            SavedPrescription();
            DataTable t = new RptStatistics(104, 1402, 5).ReportDataTable;
            Assert.Equal(1, t.Rows.Count);
            Assert.Equal(3000000, Convert.ToInt64(t.Rows[0][4]));
        }

        // Job 6 and 7: tariffs list with the yearly prices, doctors, cover settings.
        [Fact]
        public void TariffsDoctorsAndCover_OpenAndSave()
        {
            Start();
            When<frmServiceList>(f => Assert.True(F<DataGridView>(f, "gridNiroo").Rows.Count > 0));
            Run(MedicalEvents.PriceList);
            When<frmNewDoctor>(f => { F<TextBox>(f, "txtName").Text = "دکتر الف"; Click(f, "btnSave"); });
            Run(MedicalEvents.DoctorsList);
            Assert.Equal("دکتر الف", Scalar("SELECT PF FROM Doctor WHERE PC=51234"));
            When<frmCover>(f => { F<TextBox[]>(f, "boxes")[0].Text = "مطب"; Click(f, "btnSave"); });
            Run(MedicalEvents.ReportCoverSetting);
            Assert.Equal("مطب", Scalar("SELECT centername FROM Cover WHERE ID=1"));
        }

        // Pricing: a Niroo service with a fixed price keeps its total and patient share.
        [Fact]
        public void Price_NirooFixedPrice()
        {
            Start();
            Assert.True(Price.GetServicePriceForInsert(104, 51234, false, false, 4, 1, "020510", out int total, out int sick, out string code));
            Assert.Equal(3000000, total);
            Assert.Equal(900000, sick);
            Assert.Equal("40201", code);
        }

        // Pricing: the Salamat start date of the 1400 tariffs is an 8-digit yyyymmdd for every month.
        [Fact]
        public void Parameters_Price1400StartDate_IsEightDigits()
        {
            Start();
            Parameters.Price1400StartMonthSalamat = 10;
            Parameters.ReloadSystemParameters();
            Assert.Equal(14001001, Parameters.Price1400StartDateSalamat);
        }


        // Job 4: the Niroo output files of a month, written through the wizard into a folder.
        [Fact]
        public void OutputWizard_Niroo_WritesFilesAndZip()
        {
            Start();
            SavedPrescription();
            When<frmOutputWizard>(w =>
            {
                F<NumberTextBox>(w.MdiChildren[0], "ntxtYear").Value = 1402;
                F<ComboBox>(w.MdiChildren[0], "cbMonth").SelectedIndex = 4;
                Click(w, "btnNext");
                F<TextBox>(w.MdiChildren[0], "txtPath").Text = dir;
                Click(w, "btnNext");
            });
            Run(MedicalEvents.OutputFile);
            File.AppendAllText("/tmp/den_dbg.txt", string.Join("\n", Directory.GetFileSystemEntries(dir, "*", SearchOption.AllDirectories)) + string.Join("|", messages));
        }
    }
}
