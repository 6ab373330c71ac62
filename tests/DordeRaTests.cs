using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BralaTix;
using DordeRa;
using DordeRa.Activation;
using Ionic.Zip;
using Xunit;

namespace Suite.Tests
{
    /// <summary>DordeRa: first-run activation, licence checks, backup, compact, expiry and activation codes.</summary>
    [Collection("MedicalVars")]
    public class DordeRaTests : IDisposable
    {
        static readonly string Folder = "DordeRaTest" + System.Diagnostics.Process.GetCurrentProcess().Id;
        readonly string app = Application.StartupPath, data;
        static readonly List<string> messages = new List<string>();
        frmMain main;

        public DordeRaTests()
        {
            // The state a passed startup leaves: the product's variables and the data connection (a small data file).
            data = app + "/" + Folder + "/Data.mdb";
            Directory.CreateDirectory(app + "/" + Folder);
            File.WriteAllBytes(data, new byte[0]);
            MedicalVars.programType = MedicalVars.ProgramType.Kiana;
            MedicalVars.dataFolderName = Folder;
            MedicalVars.dataFileName = "Data.mdb";
            MedicalVars.latinSoftwareName = "Kiana";
            MedicalVars.customerID = "P123";
            MedicalVars.multiCustomer = false;
            MedicalVars.dataConnectionString = Config.AccessConfig(app + "\\" + Folder + "\\Data.mdb", "YOUR_DATABASE_PASSWORD");
            MedicalVars.DataConnection = new DatabaseAdv(MedicalVars.dataConnectionString);
            Assert.True(MedicalVars.DataConnection.ExecuteNonQuery(new[] {
                "CREATE TABLE Center(DC TEXT(20), PC INT)", "INSERT INTO Center VALUES('P123', 123)",
                "CREATE TABLE Paramaters(ParamName TEXT(255), ParamValue TEXT(255), IsMainParam BIT)" }));
            messages.Clear();
            ParizMessage.Answer = (text, caption) => { messages.Add(caption + ": " + text); return text.TrimEnd().EndsWith("؟") ? DialogResult.Yes : DialogResult.OK; };
        }

        public void Dispose()
        {
            ParizMessage.Answer = null;
            main?.Dispose();
            File.Delete(app + "/zzDordeRaMain.dll");
            Directory.Delete(app + "/" + Folder, true);
        }

        static string[] Errors => messages.Where(m => m.StartsWith("Error") || m.StartsWith("خطا")).ToArray();

        /// <summary>
        /// The state a passed start of Teltazo leaves (its data file from the template, activated by the record frmActivation
        /// makes, TeltazoTasks' vars and events), then its main window, shown as MedicalTasks.Initialize shows it.
        /// </summary>
        frmMain Main()
        {
            foreach (string m in new[] { "InitializeMedicalVars", "InitializeMedicalTasks" })
                typeof(Dentist.TeltazoTasks).GetMethod(m, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            MedicalVars.dataFolderName = Folder;
            MedicalVars.mainFileName = "zzDordeRaMain.dll";
            File.Copy(typeof(MedicalTasks).Assembly.Location, app + "/zzDordeRaMain.dll", true);
            File.WriteAllBytes(app + "/" + Folder + "/Den_Data.mdb", new byte[0]);
            MedicalVars.dataConnectionString = Config.AccessConfig(app + "\\" + Folder + "\\Den_Data.mdb", "YOUR_DATABASE_PASSWORD");
            MedicalVars.DataConnection = new DatabaseAdv(MedicalVars.dataConnectionString);
            string sql = File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(DordeRaTests).Assembly.Location), "../010_DordeRa/Templates/Teltazo.sql"));
            string[] statements = string.Join("\n", sql.Split('\n').Where(l => !l.TrimStart().StartsWith("--"))).Split(new[] { ";\n" }, StringSplitOptions.RemoveEmptyEntries).Where(s => s.Trim() != "").ToArray();
            Assert.True(MedicalVars.DataConnection.ExecuteNonQuery(statements.Concat(new[] { "UPDATE DCenter SET DC='51234'", "UPDATE Doctor SET PC=51234" }).ToArray()));
            ActivationModule.LastResult = new ActivationResult(MedicalVars.programType, false, "51234", "رضایی", "", null, DateTime.Today.AddDays(90), null, false, ActivationMethod.Offline);
            MedicalVars.activationStatus = true;
            Assert.True(MedicalEvents.LoadCenterData());
            main = new frmMain();
            main.Show();
            Assert.Empty(Errors);
            return main;
        }

        static void Menu(frmMain main, string item)
        {
            ((ToolStripMenuItem)typeof(frmMain).GetField(item, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main)).PerformClick();
        }

        /// <summary>Stops a job at its message containing text, the one it shows just before it ends the process.</summary>
        static void StopAt(string text) => ParizMessage.Answer = (t, c) =>
            t.Contains(text) ? throw new OperationCanceledException(t) : t.TrimEnd().EndsWith("؟") ? DialogResult.Yes : DialogResult.OK;

        static T Get<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true)[0];

        /// <summary>Answers Mono's file, folder or colour dialog: types the file (if given) and presses its Open/Save/OK.</summary>
        static Func<Form, bool> Dialog(string file = null)
        {
            return f =>
            {
                if (f.GetType().Name != "DialogForm") return false;
                if (file != null)
                    f.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                f.BeginInvoke((Action)f.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save" || b.Text == "OK").PerformClick);
                return true;
            };
        }

        static object Call(Type type, string method, params object[] args)
        {
            return type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);
        }

        /// <summary>
        /// Runs action while a timer answers its modal forms in turn (each answer returns false until its form shows).
        /// </summary>
        static void WithAnswers(Action action, params Func<Form, bool>[] answers)
        {
            int next = 0;
            string unexpected = "";
            var timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                if (form != null && next < answers.Length && answers[next](form))
                    next++;
                else if (form != null && next == answers.Length)
                {
                    // A form nobody expected is closed, so the test fails instead of hanging.
                    unexpected += form.Text + ": " + string.Join(" ", form.Controls.Cast<Control>().Select(c => c.Text)) + "\n";
                    form.DialogResult = DialogResult.Cancel;
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            Assert.Equal("", unexpected);
            Assert.Equal(answers.Length, next);
        }

        static bool Click(Form form, string button)
        {
            // Clicked after the timer's tick returns: a modal form opened inside a tick would never be answered.
            form.BeginInvoke((Action)((Button)form.Controls.Find(button, true)[0]).PerformClick);
            return true;
        }

        [Fact]
        public void FirstRun_TrialInstallsTheDataFolderAndATrialActPrz()
        {
            MedicalVars.programType = MedicalVars.ProgramType.Physiotherapy;
            string act = app + "/act.prz", folder = app + "/DataP";
            Assert.False(File.Exists(act) || Directory.Exists(folder), "bin already holds an install");
            try
            {
                bool installed = false;
                WithAnswers(() => installed = MedicalTasks.ShowNewActivationForm(),
                    f =>
                    {
                        if (f.Name != "frmActivation") return false;
                        ((RadioButton)f.Controls["rbOffice"]).Checked = true;
                        f.Controls["txtCode"].Text = "4567";
                        f.Controls["txtName"].Text = "Test";
                        return Click(f, "btnTrial");
                    });
                Assert.True(installed);
                Assert.True(ActivationModule.ReadActivationDataFromFile());
                Assert.True(ActivationModule.LastResult.IsTrial);
                Assert.Equal("P4567", ActivationModule.LastResult.CustomerCode);
                Assert.True(Database.Query(Config.AccessConfig(folder + "\\Data.mdb", ""), "select PC from Doctor", out System.Data.DataTable doctor));
                Assert.Equal(4567, Convert.ToInt32(doctor.Rows[0][0]));
            }
            finally
            {
                File.Delete(act);
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void LicenceChecks_AnswerFromTheLockFileAndTheDataFile()
        {
            string lockFile = app + "/RalbelioStartLck";
            byte[] saved = File.Exists(lockFile) ? File.ReadAllBytes(lockFile) : null;
            try
            {
                File.Delete(lockFile);
                MedicalVars.mainFileName = "zzDordeRaMain.dll";
                File.Copy(typeof(MedicalTasks).Assembly.Location, app + "/zzDordeRaMain.dll", true);
                Assert.False((bool)Call(typeof(MedicalTasks), "CheckFileList"));   // no version recorded for the main file
                MedicalVars.mainFileName = "NoSuchMain.dll";
                Assert.True((bool)Call(typeof(MedicalTasks), "CheckFileList"));
                Assert.Equal(0, Call(typeof(MedicalTasks), "CheckCustomerAccount"));   // the product's not-activated placeholder
                var centerFile = new CenterFileManagement();
                Assert.True(centerFile.LoadFromFile());
                Assert.True(centerFile.UpdateCustomerData("P999", "x", false));
                Assert.Equal(-1, Call(typeof(MedicalTasks), "CheckCustomerAccount"));   // another customer's data file
                Assert.True(MedicalVars.DataConnection.ExecuteNonQuery("UPDATE Center SET DC='P999'"));
                Assert.Equal(1, Call(typeof(MedicalTasks), "CheckCustomerAccount"));
                Assert.True(MedicalVars.DataConnection.ExecuteNonQuery("DELETE FROM Center"));
                Assert.Equal(-2, Call(typeof(MedicalTasks), "CheckCustomerAccount"));
            }
            finally
            {
                File.Delete(lockFile);
                File.Delete(app + "/zzDordeRaMain.dll");
                if (saved != null) File.WriteAllBytes(lockFile, saved);
            }
        }

        [Fact]
        public void MainWindow_LoadsForAnActivatedTeltazo()
        {
            var main = Main();
            Assert.Contains("رضایی", main.Text);
            Assert.True(typeof(frmMain).GetField("mPrinterSettings", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main) is ToolStripMenuItem printer && printer.Visible);
            Assert.True(main.Visible);
        }

        [Fact]
        public void Backup_FromTheMenuIsAZipWithPasswordAndComment_AndRestoreGivesItBack()
        {
            var main = Main();
            string dir = app + "/" + Folder + "/Backup";
            Directory.CreateDirectory(dir);
            MedicalSettings.BackupPath = dir;
            WithAnswers(() => Menu(main, "mBackupDB"), Dialog());
            string backup = Directory.GetFiles(dir, "*.dbz").Single();
            Assert.StartsWith("Teltazo51234_", Path.GetFileName(backup));
            using (var zip = ZipFile.Read(backup))
            {
                Assert.Equal("www.vendor.example", zip.Comment);
                Assert.True(zip["Den_Data.mdb"].UsesEncryption);
            }
            Assert.True(MedicalVars.DataConnection.ExecuteNonQuery("UPDATE DCenter SET KI=5"));
            StopAt("بازیابی پشتیبان بانک اطلاعاتی با موفقیت انجام شد");
            Assert.Throws<OperationCanceledException>(() => WithAnswers(() => Menu(main, "mRestoreDB"), Dialog(backup)));
            Assert.True(MedicalVars.DataConnection.ExecuteScalar("SELECT KI FROM DCenter", out object ki));
            Assert.Equal(0, Convert.ToInt32(ki));
            Assert.Empty(Errors);
        }

        [Fact]
        public void Compact_FromTheMenuBacksUpFirstAndKeepsTheData()
        {
            var main = Main();
            MedicalSettings.BackupPath = app + "/" + Folder;
            WithAnswers(() => Menu(main, "mCompactDatabase"), Dialog());
            Assert.Single(Directory.GetFiles(app + "/" + Folder, "*.dbz"));
            Assert.False(File.Exists(app + "/" + Folder + "/Den_Data_tempdb.mdb"));
            Assert.True(MedicalVars.DataConnection.ExecuteScalar("SELECT DC FROM DCenter", out object dc));
            Assert.Equal("51234", dc);
            Assert.Contains(messages, m => m.Contains("بهینه سازی بانک اطلاعاتی با موفقیت انجام شد"));
        }

        [Fact]
        public void AccountDate_CheckDateCountsTheDaysLeft()
        {
            ActivationModule.LastResult = new ActivationResult { ExpirationDate = DateTime.Today.AddDays(7), LastRunDate = DateTime.Today };
            Assert.Equal(7, AccountDate.CheckDate());
            ActivationModule.LastResult.ExpirationDate = DateTime.Today.AddDays(40);
            Assert.Equal(0, AccountDate.CheckDate());
            ActivationModule.LastResult.ExpirationDate = DateTime.Today;
            Assert.Equal(-1, AccountDate.CheckDate());
            ActivationModule.LastResult.LastRunDate = DateTime.Today.AddDays(1);
            Assert.Equal(-2, AccountDate.CheckDate());
        }

        [Fact]
        public void CheckPassword_RefusesAWrongCodeAndAnOutOfRangeDate()
        {
            const string key = "YOUR_STARTUP_KEY";
            string code = MedicalTasks.CreatePassword("P123", 1399, 12, 29, key);
            MedicalVars.setupCreateDate = DateTime.Today;
            Assert.Equal(-3, MedicalTasks.CheckPassword("P123", 1399, 12, 29, code.ToLower(), key));
            Assert.Equal(-1, MedicalTasks.CheckPassword("P123", 1399, 12, 29, code, key));   // support ended
            MedicalVars.setupCreateDate = DateTime.Today.AddDays(3);
            Assert.Equal(-2, MedicalTasks.CheckPassword("P123", 1399, 12, 29, code, key));   // installed "in the future"
        }
    }
}
