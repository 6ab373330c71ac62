using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BralaTix;
using DordeRa;
using DordeRa.Activation;
using Xunit;

namespace Suite.Tests
{
    /// <summary>DordeRa: first-run activation, licence checks, backup, compact, expiry and activation codes.</summary>
    [Collection("MedicalVars")]
    public class DordeRaTests : IDisposable
    {
        const string Folder = "DordeRaTestData";
        readonly string app = Application.StartupPath, data;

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
        }

        public void Dispose()
        {
            Directory.Delete(app + "/" + Folder, true);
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

        static Func<Form, bool> Press(DialogResult answer)
        {
            return f => f.Name == "ParizMessageForm" && (f.DialogResult = answer) == answer;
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
                    },
                    Press(DialogResult.Yes));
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
        public void Backup_ThenRestoresExtractionGivesBackTheDataFile()
        {
            // RestoreBackup's own file dialog cannot be driven under Mono; its extraction step is called directly.
            string backupDir = app + "/" + Folder + "/Backup";
            Directory.CreateDirectory(backupDir);
            MedicalSettings.BackupPath = backupDir;
            Assert.True(Backup.CreateBackup(false, true));
            string backup = Directory.GetFiles(backupDir, "*.dbz").Single();
            Assert.True(MedicalVars.DataConnection.ExecuteNonQuery("UPDATE Center SET PC=5"));
            var args = new object[] { backup, null };
            Assert.True((bool)typeof(Backup).GetMethod("UnzipFile", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args));
            Assert.True(Database.Query(Config.AccessConfig((string)args[1], ""), "SELECT PC FROM Center", out System.Data.DataTable center));
            Assert.Equal(123, Convert.ToInt32(center.Rows[0][0]));
        }

        [Fact]
        public void Compact_KeepsTheData()
        {
            WithAnswers(() => Assert.True((bool)Call(typeof(CompactDatabase), "CompactAccessDB")), Press(DialogResult.OK));
            Assert.False(File.Exists(app + "/" + Folder + "/Data_tempdb.mdb"));
            Assert.True(MedicalVars.DataConnection.ExecuteScalar("SELECT DC FROM Center", out object dc));
            Assert.Equal("P123", dc);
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
