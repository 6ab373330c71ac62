/*
 * Drives the program's activation, licence checks, expiry arithmetic and main-window menu jobs
 * through xUnit facts that share static state in MedicalVars, MedicalSettings and
 * ActivationModule, which is why the class joins the MedicalVars collection. The constructor gives
 * each test a per-process data folder holding a small data file with the tables the checks read,
 * and Dispose removes that folder, the copied main file and any shown main window. Main replays a
 * passed start against a template-filled data file and shows frmMain. WithAnswers runs an action
 * while a timer answers the modal forms it opens, in order, and StopAt turns a chosen message into
 * an exception so jobs that would end the process hand control back to the test.
 */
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
using static Suite.Tests.FormDriver;

namespace Suite.Tests
{
    /// <summary>DordeRa: first-run activation, licence checks, expiry, activation codes, and the main window's own jobs.</summary>
    [Collection("MedicalVars")]
    public class DordeRaTests : IDisposable
    {
        /// <summary>
        /// The process id keeps two test runs sharing one bin folder from writing into the same
        /// data folder.
        /// </summary>
        static readonly string Folder = "DordeRaTest" + System.Diagnostics.Process.GetCurrentProcess().Id;
        /// <summary>
        /// app is the startup path, where the program looks for its main file, lock file and
        /// act.prz; data is set per test in the constructor.
        /// </summary>
        readonly string app = Application.StartupPath, data;
        /// <summary>
        /// Kept so Dispose can dispose the window that Main showed, if any.
        /// </summary>
        frmMain main;

        public DordeRaTests()
        {
            // The state a passed startup leaves: the product's variables and the data connection (a small data file).
            data = app + "/" + Folder + "/Data.mdb";
            Directory.CreateDirectory(app + "/" + Folder);
            // A zero-byte file is written so the path exists before the connection string is built
            // on it.
            File.WriteAllBytes(data, new byte[0]);
            MedicalVars.programType = MedicalVars.ProgramType.Kiana;
            MedicalVars.dataFolderName = Folder;
            MedicalVars.dataFileName = "Data.mdb";
            MedicalVars.latinSoftwareName = "Kiana";
            MedicalVars.customerID = "P123";
            MedicalVars.multiCustomer = false;
            MedicalVars.dataConnectionString = Config.AccessConfig(app + "\\" + Folder + "\\Data.mdb", "YOUR_DATABASE_PASSWORD");
            MedicalVars.DataConnection = new DatabaseAdv(MedicalVars.dataConnectionString);
            // The Center row's DC matches customerID, which the licence test relies on for its
            // starting state; the test fails at construction if the batch returns false.
            Assert.True(MedicalVars.DataConnection.ExecuteNonQuery(new[] {
                "CREATE TABLE Center(DC TEXT(20), PC INT)", "INSERT INTO Center VALUES('P123', 123)",
                "CREATE TABLE Paramaters(ParamName TEXT(255), ParamValue TEXT(255), IsMainParam BIT)" }));
            // Called after the variables are set; tests later check FormDriver's Errors and
            // messages.
            Listen();
        }

        public void Dispose()
        {
            // Cleared so a StopAt answerer from one test cannot throw inside the next test's
            // messages.
            ParizMessage.Answer = null;
            main?.Dispose();
            // File.Delete does not throw when the file is missing, so tests that never copied the
            // main file still clean up; the folder goes recursively.
            File.Delete(app + "/zzDordeRaMain.dll");
            Directory.Delete(app + "/" + Folder, true);
        }

        // The state a passed start of Teltazo leaves (its data file from the template, activated by the record frmActivation
        // makes, TeltazoTasks' vars and events), then its main window, shown as MedicalTasks.Initialize shows it (Load runs).
        frmMain Main()
        {
            // The two private static initializers run by reflection, product variables first and
            // then tasks and events, as a real start runs them.
            foreach (string m in new[] { "InitializeMedicalVars", "InitializeMedicalTasks" })
                typeof(Dentist.TeltazoTasks).GetMethod(m, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            // Set after the initializers so the test folder replaces whatever folder they chose.
            MedicalVars.dataFolderName = Folder;
            MedicalVars.mainFileName = "zzDordeRaMain.dll";
            // The test assembly itself is copied under the main file's name, so checks that open
            // the main file find a real assembly.
            File.Copy(typeof(MedicalTasks).Assembly.Location, app + "/zzDordeRaMain.dll", true);
            File.WriteAllBytes(app + "/" + Folder + "/Den_Data.mdb", new byte[0]);
            MedicalVars.dataConnectionString = Config.AccessConfig(app + "\\" + Folder + "\\Den_Data.mdb", "YOUR_DATABASE_PASSWORD");
            MedicalVars.DataConnection = new DatabaseAdv(MedicalVars.dataConnectionString);
            // After the template SQL, DC and PC are set to the customer code that the activation
            // result below carries, so the data file and the activation agree.
            Assert.True(MedicalVars.DataConnection.ExecuteNonQuery(Template("Teltazo").Concat(new[] { "UPDATE DCenter SET DC='51234'", "UPDATE Doctor SET PC=51234" }).ToArray()));
            // An offline, non-trial activation expiring 90 days from today, as frmActivation would
            // record it.
            ActivationModule.LastResult = new ActivationResult(MedicalVars.programType, false, "51234", "رضایی", "", null, DateTime.Today.AddDays(90), null, false, ActivationMethod.Offline);
            MedicalVars.activationStatus = true;
            // Loads the center record the window's title and about box read; the test stops here
            // if it returns false.
            Assert.True(MedicalEvents.LoadCenterData());
            main = new frmMain();
            main.Show();
            // Showing runs Load; any error it raised fails the test before the window is returned.
            Assert.Empty(Errors);
            return main;
        }

        /// <summary>
        /// Reads the private menu field by name; a wrong name gives a null FieldInfo and a
        /// NullReferenceException rather than a failed assertion.
        /// </summary>
        static ToolStripMenuItem Item(frmMain main, string item) => (ToolStripMenuItem)typeof(frmMain).GetField(item, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);

        /// <summary>
        /// PerformClick runs the item's handler synchronously, so the job has finished, or thrown,
        /// when Menu returns.
        /// </summary>
        static void Menu(frmMain main, string item) => Item(main, item).PerformClick();

        /// <summary>
        /// Single throws if the form is not open or is open twice, which catches leftovers from
        /// earlier steps.
        /// </summary>
        static T Open<T>() => Application.OpenForms.OfType<T>().Single();

        // Stops a job at its message containing text, the one it shows just before it ends the process.
        static void StopAt(string text) => ParizMessage.Answer = (t, c) =>
            t.Contains(text) ? throw new OperationCanceledException(t) : t.TrimEnd().EndsWith("؟") ? DialogResult.Yes : DialogResult.OK;

        /// <summary>
        /// Searches child controls too; a missing name makes the [0] index throw.
        /// </summary>
        static T Get<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true)[0];

        // Answers Mono's file, folder or colour dialog: types the file (if given) in the file name box and presses Open/Save/OK.
        static Func<Form, bool> Dialog(string file = null) => f =>
        {
            // Mono's dialog forms share this class name; every other form is left to the next
            // tick.
            if (f.GetType().Name != "DialogForm") return false;
            // Only a control whose exact type is ComboBox counts, and the last one is the file
            // name box.
            if (file != null) f.Controls.OfType<ComboBox>().Last(c => c.GetType() == typeof(ComboBox)).Text = file;
            // The click is posted so it runs after the tick handler returns, since it may close
            // this modal form or open another.
            f.BeginInvoke((Action)f.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save" || b.Text == "OK").PerformClick);
            return true;
        };

        /// <summary>
        /// Invokes a private static method and returns its boxed result, so callers cast bools and
        /// compare ints.
        /// </summary>
        static object Call(Type type, string method, params object[] args) => type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);

        // Runs action while a timer answers its modal forms in turn (each answer returns false until its form shows).
        static void WithAnswers(Action action, params Func<Form, bool>[] answers)
        {
            // next indexes the answer still awaited; waited counts ticks spent without that answer
            // succeeding.
            int next = 0, waited = 0;
            string unexpected = "";
            // A Windows Forms timer ticks on the UI thread and keeps ticking inside the modal
            // loops the action enters; 30 ticks at 300 ms give the 9 s limit.
            var timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                // The last visible modal form is the topmost one, the one waiting for input.
                var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                if (form == null) return;
                try
                {
                    // With one answer, the tick that sees its form and gets true moves next to 1;
                    // a later modal form then meets next == answers.Length and is closed as
                    // unexpected.
                    if (next < answers.Length && answers[next](form)) { next++; waited = 0; }
                    else if (next == answers.Length || ++waited > 30)
                    {
                        // A form nobody expected (or still unanswered after 9 s) is closed, so the test fails instead of hanging.
                        unexpected += form.Text + ": " + string.Join(" ", form.Controls.Cast<Control>().Select(c => c.Text)) + form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form) + "\n";
                        // Setting DialogResult on a modal form closes it and returns from its
                        // ShowDialog.
                        form.DialogResult = DialogResult.Cancel;
                        waited = 0;
                    }
                }
                catch (Exception ex) { unexpected += ex + "\n"; next = answers.Length; }
            };
            timer.Start();
            // The timer is disposed even when the action throws, as it does under StopAt; the
            // assertions below then do not run, and Assert.Throws sees the action's exception.
            try { action(); }
            finally { timer.Dispose(); }
            Assert.Equal("", unexpected);
            Assert.Equal(answers.Length, next);
        }

        // Clicked after the timer's tick returns: a modal form opened inside a tick would never be answered.
        static bool Click(Form form, string button) => form.BeginInvoke((Action)Get<Button>(form, button).PerformClick) != null;

        [Fact]
        public void FirstRun_TrialInstallsTheDataFolderAndATrialActPrz()
        {
            // This program type installs into DataP beside act.prz in the bin folder, both deleted
            // in the finally block.
            MedicalVars.programType = MedicalVars.ProgramType.Physiotherapy;
            string act = app + "/act.prz", folder = app + "/DataP";
            // Guards against deleting a real install that was there before the test.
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
                        // The trial button completes the first run; ShowNewActivationForm's result
                        // is asserted next.
                        return Click(f, "btnTrial");
                    });
                Assert.True(installed);
                Assert.True(ActivationModule.ReadActivationDataFromFile());
                Assert.True(ActivationModule.LastResult.IsTrial);
                // The customer code is the typed code with a P prefix.
                Assert.Equal("P4567", ActivationModule.LastResult.CustomerCode);
                // The new data file opens with an empty password, and its Doctor row holds the
                // typed code as PC.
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
            // The lock file's bytes are kept so the finally block can put the machine's own file
            // back.
            byte[] saved = File.Exists(lockFile) ? File.ReadAllBytes(lockFile) : null;
            try
            {
                // With no lock file, no version is recorded for any main file.
                File.Delete(lockFile);
                MedicalVars.mainFileName = "zzDordeRaMain.dll";
                File.Copy(typeof(MedicalTasks).Assembly.Location, app + "/zzDordeRaMain.dll", true);
                Assert.False((bool)Call(typeof(MedicalTasks), "CheckFileList"));   // no version recorded for the main file
                MedicalVars.mainFileName = "NoSuchMain.dll";
                Assert.True((bool)Call(typeof(MedicalTasks), "CheckFileList"));
                Assert.Equal(0, Call(typeof(MedicalTasks), "CheckCustomerAccount"));   // the product's not-activated placeholder
                // Writes a different customer into the center file while the data file's Center
                // row still holds the constructor's customer.
                var centerFile = new CenterFileManagement();
                Assert.True(centerFile.LoadFromFile());
                Assert.True(centerFile.UpdateCustomerData("P999", "x", false));
                Assert.Equal(-1, Call(typeof(MedicalTasks), "CheckCustomerAccount"));   // another customer's data file
                // The data file now agrees with the center file, which gives 1.
                Assert.True(MedicalVars.DataConnection.ExecuteNonQuery("UPDATE Center SET DC='P999'"));
                Assert.Equal(1, Call(typeof(MedicalTasks), "CheckCustomerAccount"));
                // An empty Center table gives -2.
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
            // The title carries the activated name, and the printer settings item is available in
            // this build.
            Assert.True(main.Visible && main.Text.Contains("رضایی") && Item(main, "mPrinterSettings").Available);
        }

        [Fact]
        public void Start_UploadsTheZippedDataFileToTheMaker_ButATrialSendsNothing()
        {
            // The shared vendor test server drops each received upload and mail into this folder.
            string box = Path.Combine(VendorServerTests.server.Folder, "mail");
            // Files already there are excluded so only this start's mail is found.
            string[] old = Directory.GetFiles(box);
            Main();
            // The upload runs on its own thread; its mail, sent after the file, names the file.
            string mail = null;
            // Polls up to 100 times at 100 ms, about 10 s; the sleep sits in the loop's increment
            // so it runs after each empty look.
            for (int i = 0; i < 100 && mail == null; i++, System.Threading.Thread.Sleep(100))
                mail = Directory.GetFiles(box, "*.txt").Except(old).Select(File.ReadAllText).FirstOrDefault(t => t.StartsWith("Database: "));
            // The upload is the file whose name the mail contains; Single fails on none or on
            // several.
            string upload = Directory.GetFiles(box, "*-Teltazo51234_*.dbz").Single(f => mail.Contains(Path.GetFileName(f)));
            using (var zip = ZipFile.Read(upload))
                Assert.True(zip["Den_Data.mdb"].UsesEncryption);
            // A trial start, with no upload recorded, sends nothing.
            MedicalVars.activationStatus = false;
            // With no upload time recorded and activationStatus false, only the trial status
            // decides whether to upload.
            MedicalSettings.SetSetting("LastUploadTime", "", true);
            old = Directory.GetFiles(box);
            // Two seconds give an upload thread time to start before the folder is compared.
            using (var trial = new frmMain()) { trial.Show(); System.Threading.Thread.Sleep(2000); }
            // Equal name arrays mean no file was added.
            Assert.Equal(old, Directory.GetFiles(box));
        }

        [Fact]
        public void Backup_FromTheMenuIsAZipWithPasswordAndComment_AndRestoreGivesItBack()
        {
            var main = Main();
            // Dialog() presses Save without typing a name, accepting the name the backup job
            // proposes in this folder.
            MedicalSettings.BackupPath = app + "/" + Folder;
            WithAnswers(() => Menu(main, "mBackupDB"), Dialog());
            string backup = Directory.GetFiles(app + "/" + Folder, "Teltazo51234_*.dbz").Single();
            using (var zip = ZipFile.Read(backup))
                Assert.True(zip.Comment == "www.vendor.example" && zip["Den_Data.mdb"].UsesEncryption);
            // Changed after the backup, so a zero read back after restore proves the restored file
            // replaced it.
            Assert.True(MedicalVars.DataConnection.ExecuteNonQuery("UPDATE DCenter SET KI=5"));
            StopAt("بازیابی پشتیبان بانک اطلاعاتی با موفقیت انجام شد");
            // The job shows this message on success just before it would end the process; the
            // exception returns control here.
            Assert.Throws<OperationCanceledException>(() => WithAnswers(() => Menu(main, "mRestoreDB"), Dialog(backup)));
            Assert.True(MedicalVars.DataConnection.ExecuteScalar("SELECT KI FROM DCenter", out object ki) && Convert.ToInt32(ki) == 0);
            Assert.Empty(Errors);
        }

        [Fact]
        public void MultiCustomerBackup_IntoAFolderItCannotWrite_FailsAndRecordsNoBackup()
        {
            MedicalVars.multiCustomer = true;
            try
            {
                DateTime last = new DateTime(2020, 1, 1);
                // The value set here must survive a failed backup.
                MedicalSettings.LastBackupTime = last;
                MedicalSettings.BackupPath = "/proc";   // exists, but no one (root included) can write a file in it
                // Returns false because the archive cannot be written, and the recorded time stays
                // as it was.
                Assert.False(Backup.CreateBackup(false, true));
                Assert.Equal(last, MedicalSettings.LastBackupTime);
            }
            finally { MedicalVars.multiCustomer = false; }
        }

        [Fact]
        public void MultiCustomerRestore_InTheDentalBuild_PutsBackThePerCustomerFiles()
        {
            MedicalVars.multiCustomer = true;
            // The constructor sets dataFileName again for the next test; only multiCustomer needs
            // resetting here.
            MedicalVars.dataFileName = "Den_Data.mdb";
            try
            {
                MedicalSettings.BackupPath = app + "/" + Folder;
                string backup = app + "/" + Folder + "/multi.dbz";
                // The archive is built in the test with its own password, which restore must open.
                using (var zip = new ZipFile { Password = "ZIP_PASSWORD_PLACEHOLDER" })
                {
                    zip.AddEntry("Den_Data.mdb", new byte[] { 1 });
                    // A per-customer entry beside the main data file; the assertion checks it
                    // lands in the data folder byte for byte.
                    zip.AddEntry("Den_Data7", new byte[] { 7 });
                    zip.Save(backup);
                }
                StopAt("بازیابی پشتیبان بانک اطلاعاتی با موفقیت انجام شد");
                Assert.Throws<OperationCanceledException>(() => WithAnswers(() => Backup.RestoreBackup(), Dialog(backup)));
                Assert.Equal(new byte[] { 7 }, File.ReadAllBytes(app + "/" + Folder + "/Den_Data7"));
            }
            finally { MedicalVars.multiCustomer = false; }
        }

        [Fact]
        public void Compact_FromTheMenuBacksUpFirstAndKeepsTheData()
        {
            var main = Main();
            MedicalSettings.BackupPath = app + "/" + Folder;
            // Compacting first asks where to back up; Dialog() accepts the default.
            WithAnswers(() => Menu(main, "mCompactDatabase"), Dialog());
            Assert.Single(Directory.GetFiles(app + "/" + Folder, "*.dbz"));
            // The temporary compacted copy must be gone afterwards, and the customer row must
            // still read back.
            Assert.False(File.Exists(app + "/" + Folder + "/Den_Data_tempdb.mdb"));
            Assert.True(MedicalVars.DataConnection.ExecuteScalar("SELECT DC FROM DCenter", out object dc) && (string)dc == "51234");
            Assert.Contains(messages, m => m.Contains("بهینه سازی بانک اطلاعاتی با موفقیت انجام شد"));
        }

        [Fact]
        public void BackupSettings_DecideTheF12Backup_AndClosingAsksThroughExit()
        {
            var main = Main();
            string dir = app + "/" + Folder;
            Menu(main, "mBackupPath");
            // The settings form is shown non-modally, so it is found open after the menu click
            // returns.
            var setting = Open<frmBackupSetting>();
            Get<TextBox>(setting, "txtBackupPath").Text = dir;
            // Browse opens a folder dialog, answered with OK over the path already typed.
            WithAnswers(Get<Button>(setting, "btnBrowse").PerformClick, Dialog());
            Get<CheckBox>(setting, "chkF12").Checked = false;
            Get<CheckBox>(setting, "chkBackupWithExit").Checked = true;
            Get<Button>(setting, "btnSave").PerformClick();
            // A disposed form shows Save closed it after storing both settings.
            Assert.True(setting.IsDisposed && MedicalSettings.CreateBackupWithExit && MedicalSettings.BackupPath == dir);
            // This call is the F12 backup from a prescription form, refused while F12 backup is
            // off.
            Assert.False(Backup.CreateBackup(true, true, true));   // F12 in a prescription form, switched off
            MedicalSettings.BackupByPressF12Key = true;
            // With F12 on, the backup goes straight into the saved folder, adding one archive.
            Assert.True(Backup.CreateBackup(true, true, true));    // no dialog: straight into the folder
            Assert.Single(Directory.GetFiles(dir, "*.dbz"));
            // Closing asks through frmExit, whose "yes" backs up as set and ends the process; "no" keeps the program.
            Menu(main, "mExit");
            var exit = Open<frmExit>();
            // No closes frmExit and leaves the main window shown; Yes would back up and end the
            // process.
            Get<Button>(exit, "btnNo").PerformClick();
            Assert.True(exit.IsDisposed && main.Visible);
            Assert.Empty(Errors);
        }

        [Fact]
        public void FormColour_IsChosenThenSetBackToTheDefault()
        {
            var main = Main();
            WithAnswers(() => Menu(main, "mDesiredColor"), f =>
            {
                if (f.GetType().Name != "DialogForm") return false;
                Control white = f.Controls.Cast<Control>().First(c => c.GetType().Name == "BaseColorControl").Controls[10];
                // OnClick is protected, so it is invoked by reflection to select the swatch as a
                // mouse click would.
                white.GetType().GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(white, new object[] { EventArgs.Empty });
                // After picking the colour, the same form is answered with OK.
                return Dialog()(f);
            });
            // Compared by ARGB value, because a named Color and an unnamed one with the same value
            // are not equal under ==.
            Assert.True(main.BackColor.ToArgb() == Color.White.ToArgb() && FormColor.GetColor().ToArgb() == Color.White.ToArgb());
            Menu(main, "mDefaultColor");
            Assert.True(main.BackColor == SystemColors.Control && FormColor.GetColor() == SystemColors.Control);
        }

        [Fact]
        public void PrinterPositions_AreReadAndSaved()
        {
            var main = Main();
            Menu(main, "mPrinterSettings");
            var form = Open<frmPrinterSetting>();
            Assert.Equal(82, Get<NumericUpDown>(form, "numServicesLeft").Value);   // where the last update step (Update22) puts it
            // Saved into PrinterSetting.sum_top, which is read back after Save closes the form.
            Get<NumericUpDown>(form, "numSumTop").Value = 120;
            Get<Button>(form, "btnSave").PerformClick();
            Assert.True(form.IsDisposed && MedicalVars.DataConnection.ExecuteScalar("SELECT sum_top FROM PrinterSetting", out object top) && Convert.ToInt32(top) == 120);
        }

        [Fact]
        public void SalamatOutputFile_IsRenamed()
        {
            var main = Main();
            string file = app + "/" + Folder + "/SALAMAT.txt";
            File.WriteAllText(file, "x");
            // The file is put in the box as its browse button would (Mono's file dialog stops at a missing ~/Desktop here).
            WithAnswers(() => Menu(main, "mChangeSalamatFileName"), f =>
            {
                if (f.Name != "frmSalamatFileName") return false;
                f.Controls["txtFile"].Text = file;
                // The file keeps its .txt extension under the new name, and the old file is gone.
                f.Controls["txtNewName"].Text = "S14030101";
                return Click(f, "btnRename");
            });
            Assert.True(File.Exists(app + "/" + Folder + "/S14030101.txt") && !File.Exists(file));
        }

        [Fact]
        public void Activation_FromTheMainWindow_AsksAnActivatedCopyForANewCode_AndDeletesATrial()
        {
            var main = Main();
            WithAnswers(() => Menu(main, "mActivation"), f =>
            {
                // Waits for the form of an activated copy, where the trial button is hidden.
                if (f.Name != "frmActivation" || f.Controls["btnTrial"].Visible) return false;
                f.Controls["txtCode"].Text = "51234";
                // A wrong activation code, refused with the message asserted below.
                f.Controls["txtName"].Text = f.Controls["txtActivationCode"].Text = "123";
                return Click(f, "btnActivate");
            }, f => f.Name == "frmActivation" && (f.DialogResult = DialogResult.Cancel) == DialogResult.Cancel);
            Assert.Contains(messages, m => m.Contains("کد فعالسازی صحیح نیست"));
            // A trial install: its act.prz is deleted, then the program ends (stopped at the message before).
            ActivationModule.LastResult.IsTrial = true;
            MedicalVars.activationStatus = false;
            try
            {
                // Writes act.prz so there is a trial file for the menu job to delete.
                Assert.True(ActivationModule.SaveActivationDataToFile(ActivationModule.LastResult, false));
                StopAt("اطلاعات نسخه آزمایشی حذف شد");
                // No modal form comes before the message, so the menu click runs without
                // WithAnswers.
                Assert.Throws<OperationCanceledException>(() => Menu(main, "mActivation"));
                Assert.False(File.Exists(app + "/act.prz"));
            }
            finally { File.Delete(app + "/act.prz"); }
        }

        [Fact]
        public void AboutBox_ShowsTheActivation_AndOpensTheAccountNumbers()
        {
            var main = Main();
            Menu(main, "mAboutMe");
            var about = Open<frmAboutUs>();
            Assert.Equal("فعال شده توسط رضایی", Get<Label>(about, "lblRegister").Text);
            Assert.StartsWith("تاریخ اتمام پشتیبانی: ", Get<Label>(about, "lblSupport").Text);
            // The account form is closed with OK as soon as it shows.
            WithAnswers(Get<Button>(about, "btnAccount").PerformClick, f => f.Name == "frmAccount" && (f.DialogResult = DialogResult.OK) == DialogResult.OK);
            about.Close();
            Assert.Empty(Errors);
        }

        [Fact]
        public void AccountDate_CheckDateCountsTheDaysLeft()
        {
            // With last run today, an expiry 7 days away gives 7.
            ActivationModule.LastResult = new ActivationResult { ExpirationDate = DateTime.Today.AddDays(7), LastRunDate = DateTime.Today };
            Assert.Equal(7, AccountDate.CheckDate());
            ActivationModule.LastResult.ExpirationDate = DateTime.Today.AddDays(40);
            // An expiry 40 days away gives 0.
            Assert.Equal(0, AccountDate.CheckDate());
            ActivationModule.LastResult.ExpirationDate = DateTime.Today;
            // An expiry of today gives -1.
            Assert.Equal(-1, AccountDate.CheckDate());
            ActivationModule.LastResult.LastRunDate = DateTime.Today.AddDays(1);
            // A last run date after today gives -2, whatever the expiry.
            Assert.Equal(-2, AccountDate.CheckDate());
        }

        [Fact]
        public void CheckPassword_RefusesAWrongCode()
        {
            // The setup date is set first, since CheckPassword is given a date along with the
            // code.
            MedicalVars.setupCreateDate = DateTime.Today;
            // A code that does not check out returns -3.
            Assert.Equal(-3, MedicalTasks.CheckPassword("P123", 1399, 12, 29, "not-a-code", "YOUR_STARTUP_KEY"));
        }
    }
}
