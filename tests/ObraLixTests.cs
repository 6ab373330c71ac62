/*
 * Drives the program's WinForms menu jobs end to end against a fresh copy of the Kiana data file,
 * then checks the database rows, output files and recorded messages they leave. ObraLixData is one
 * class fixture shared by every test in ObraLixTests. It unpacks the data file into its own temp
 * folder, points MedicalVars at it and runs the program's private initializers, so all tests work
 * on one database. Job starts a menu entry point, and a 100 ms UI timer hands each form that
 * appears to the next step built by On<T>, in the order given, then closes whatever stays open.
 * Tests use their own prescription ids and put back in finally blocks any parameter or global they
 * change.
 */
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
using static Suite.Tests.ObraLixData;
using static Suite.Tests.FormDriver;

namespace Suite.Tests
{
    /// <summary>Sets the state a passed licence check leaves: the Kiana data file (from its template) as the connection.</summary>
    public class ObraLixData : IDisposable
    {
        /// <summary>
        /// The order matters: the connection string and DataConnection must point at the unpacked
        /// Data.mdb before the initializers and LoadCenterData run, because those read the
        /// database.
        /// </summary>
        public ObraLixData()
        {
            Listen();
            // A new GUID-named folder per fixture keeps runs from sharing or overwriting one
            // another's data file.
            string dir = Path.Combine(Path.GetTempPath(), "obralix_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            using (var zip = File.Create(dir + "/t.zip")) DordeRa.Activation.ActivationModule.CopyStream(MedicalDatabase.AppStream.Kiana, zip);
            // Asserting the unzip stops the fixture at once when the template cannot be unpacked,
            // instead of failing every test later on a missing database.
            Assert.True(ParizZip.UnzipFile(dir + "/t.zip", dir, "ZIP_PASSWORD"));
            string db = Path.Combine(dir, "Data.mdb");
            MedicalVars.dataConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + db;
            MedicalVars.DataConnection = new DatabaseAdv(db, "");
            // Setting activationStatus to true and filling LastResult stands in for a passed
            // licence check. KianaTrial_OutputAndReportRefused turns activationStatus off only
            // inside its own try block.
            MedicalVars.activationStatus = true;
            DordeRa.Activation.ActivationModule.LastResult = new DordeRa.Activation.ActivationResult { ProgramType = MedicalVars.programType, IsClinic = true, CustomerCode = "M1234", CustomerName = "درمانگاه نمونه" };
            // Report footers read the version of StartupPath\Kiana1.dll; under dotnet test StartupPath is the test host's folder.
            File.Copy(typeof(KianaTasks).Assembly.Location, Application.StartupPath + "/Kiana1.dll", true);
            // Both initializers are private statics, so reflection calls them, with no instance
            // and no arguments, in the listed order.
            foreach (string m in new[] { "InitializeMedicalVars", "InitializeMedicalTasks" })
                typeof(KianaTasks).GetMethod(m, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            // Centre data must load here. KianaSalamatLimit_SaveFromForm calls it again to reread
            // values it has just saved.
            Assert.True(GlobalTasks.LoadCenterData());
        }

        /// <summary>
        /// Removes the copied Kiana1.dll from the test host folder and clears ParizMessage.Answer,
        /// so later test classes start without either.
        /// </summary>
        public void Dispose() { File.Delete(Application.StartupPath + "/Kiana1.dll"); ParizMessage.Answer = null; }

        /// <summary>One prescription (RD = ND) with one service line.</summary>
        internal static void AddPres(int pid, int pt, string nd, string sn, int sid, int mp, int ms)
        {
            // RD and VD take the same value as ND. ND is two-digit year, month and day: "030710"
            // falls in month 7 of 1403, which is the month the output tests then run.
            Exec($"INSERT INTO Prescription(PID,ND,RD,VD,PT,CK,SN,NN,GR,PC,fname,lname,janbaz,AfterLimit) VALUES({pid},'{nd}','{nd}','{nd}',{pt},1,'{sn}',1,'1',0,'علی','رضایی',False,False)");
            // MI is the insurer's share, MP minus MS. With the usual 110000 and 33000 it is 77000,
            // the <IS> value that KianaOutput_WritesInsurerFiles looks for.
            Exec($"INSERT INTO PresDetail(PID,SID,MP,MS,MR,CalcPercent,MI) VALUES({pid},{sid},{mp},{ms},1,100,{mp - ms})");
        }

        /// <summary>
        /// Each statement runs through the program's own connection. A false result fails the test
        /// at once, so a broken setup or cleanup statement is never silent.
        /// </summary>
        internal static void Exec(params string[] sql) => Assert.True(MedicalVars.DataConnection.ExecuteNonQuery(sql));

        /// <summary>One step of Job: the form type it waits for, when that form is ready, and what it does with it.</summary>
        internal static (Type type, Func<Form, bool> ready, Action<Form> act) On<T>(Action<T> act, Func<T, bool> ready = null) where T : Form =>
            (typeof(T), f => ready == null || ready((T)f), f => act((T)f));

        /// <summary>Runs a menu job; each step waits for the top form of its type and works on it (posted, so it may open modal
        /// dialogs); then the open forms are closed, newest first. A watchdog closes the top form after 20 s without progress.</summary>
        internal static void Job(Func<object> job, params (Type type, Func<Form, bool> ready, Action<Form> act)[] steps)
        {
            // next is the index of the step waiting for its form, and done counts steps whose
            // action has finished. posted times the gap since the last step was posted; it is the
            // watchdog clock. errors collects step exceptions and timeouts for the end of the job.
            int next = 0, done = 0; var posted = Stopwatch.StartNew(); var errors = new List<Exception>();
            // A Windows Forms timer ticks on the UI thread's message loop. That loop keeps running
            // inside the modal ShowDialog that job() blocks in, so the ticks can drive forms while
            // the job waits.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Hidden forms are left out, so a dialog that has been closed but not yet disposed
                // is never matched or closed again.
                var open = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList();
                // OpenForms lists forms in the order they opened, so the last top-level visible
                // one is taken as the front form.
                var top = open.LastOrDefault(f => f.TopLevel);
                // The timeout message lists the open form types followed by the recorded messages,
                // to show where the job stopped. posted is not restarted here, so later ticks keep
                // adding timeouts and closing one front form per tick until the job returns.
                if (posted.Elapsed.TotalSeconds > 20) { errors.Add(new TimeoutException(string.Join(",", open.Select(f => f.GetType().Name).Concat(messages)))); top?.Close(); return; }
                // While a wait form is in front, nothing is driven or closed, though the 20 s
                // watchdog keeps counting.
                if (top is frmWait) return;
                // Once every step has been posted, or any step has failed, the else branch closes
                // the front form with Cancel. It does so at once when every step has finished.
                // Otherwise it waits 2 s after the last post, which closes a dialog left open by a
                // step still running. One form closes per tick, unwinding the ShowDialog calls
                // until job() returns.
                if (next < steps.Length && errors.Count == 0)
                {
                    // A form hosted inside another one (TopLevel false), such as a wizard page,
                    // may match even when it is not the front form. A top-level form matches only
                    // when it is the front form.
                    var form = open.LastOrDefault(f => steps[next].type.IsInstanceOfType(f) && (f == top || !f.TopLevel));
                    // An unready form is checked again on the next tick, 100 ms later. An optional
                    // ready test waits, for example, until frmOutputResult shows btnOpenFolder.
                    if (form == null || !steps[next].ready(form)) return;
                    // next moves on before the action runs, so the following ticks already look
                    // for the next step's form. Restarting posted resets the watchdog.
                    var act = steps[next++].act; posted.Restart();
                    // BeginInvoke queues the action and lets the tick return. An action that opens
                    // a modal dialog keeps running inside it, while later ticks drive that dialog
                    // as the next step. done rises in finally, so a failed step still counts as
                    // finished.
                    form.BeginInvoke((Action)(() => { try { act(form); } catch (Exception ex) { errors.Add(ex); } finally { done++; } }));
                }
                else if (top != null && (done == steps.Length || posted.Elapsed.TotalSeconds > 2)) { top.DialogResult = DialogResult.Cancel; top.Close(); }
            };
            timer.Start();
            // The timer is disposed even when job throws, so it cannot keep ticking into the next
            // test.
            try { job(); } finally { timer.Dispose(); }
            // Step failures, including failed Asserts inside actions, and timeouts are raised only
            // after the job has returned, all at once.
            if (errors.Count > 0) throw new AggregateException(errors);
        }
    }

    /// <summary>
    /// xUnit builds one ObraLixData for the whole class and a new ObraLixTests for each test. The
    /// database and static settings therefore carry over from test to test.
    /// </summary>
    public class ObraLixTests : IClassFixture<ObraLixData>
    {
        /// <summary>
        /// The result table comes back through an out parameter. The query's success flag is not
        /// checked, so a failed query shows up only through the returned table.
        /// </summary>
        static DataTable Query(string sql) { MedicalVars.DataConnection.ExecuteQuery(sql, out DataTable t); return t; }

        /// <summary>
        /// messages is cleared in every test's constructor, so Assert.Empty(messages) and the
        /// message checks see only what this test produced.
        /// </summary>
        public ObraLixTests() => messages.Clear();

        /// <summary>
        /// A fresh GUID-named folder per call keeps output and report files from meeting earlier
        /// ones.
        /// </summary>
        static string NewDir() { string d = Path.Combine(Path.GetTempPath(), "kout" + Guid.NewGuid().ToString("N")); Directory.CreateDirectory(d); return d; }

        /// <summary>Runs the output job (frmOutput, frmOutputStart, frmOutputResult) for one insurer and month of 1403, then makes the zip.</summary>
        static string Output(int insurer, int month, bool staffMedicalPlan = false, int year = 1403)
        {
            // Output folders are named by insurer, year and month under dir, for example
            // SALAMAT_1403_11. Callers build file paths from that name.
            string dir = NewDir();
            // cbMonth is zero-based, so month 7 selects index 6. On frmOutput, btnNext is clicked
            // once to reach the path page and again after the path is set.
            Job(MedicalEvents.OutputFile,
                On<frmOutputStart>(f => { F<NumberTextBox>(f, "ntxtYear").Value = year; F<ComboBox>(f, "cbInsurance").SelectedValue = insurer; F<ComboBox>(f, "cbMonth").SelectedIndex = month - 1; F<CheckBox>(f, "chkStaffMedicalPlan").Checked = staffMedicalPlan; }),
                On<ObraLix.OutputForms.frmOutput>(f => { Click(f, "btnNext"); F<TextBox>(f, "txtPath").Text = dir; Click(f, "btnNext"); }),
                On<frmOutputResult>(f => F<OutputReports>(f, "reports").ShowReport(f.listView1.Items.Count - 1), f => f.btnOpenFolder.Visible));
            return dir;
        }

        // The Salamat file format: with visits and services split (system parameters), the Salamat output test finds each file's sums right.
        [Fact]
        public void KianaParameters_SalamatSplitFilesAddUp()
        {
            // The service row with sid 100 adds a visit-priced line, so the prescription has both
            // a visit and a service to split.
            Exec("INSERT INTO ServiceDetail2(sid,gid,scode,insuranceType,sname,sprice,flag) VALUES(100,14,'970001',105,'ویزیت',303000,True)");
            AddPres(9500, 1052, "031110", "5555555555", 5, 110000, 33000);
            // MI is 303000 − 90900 = 212100, which keeps MP = MS + MI as AddPres does.
            Exec("INSERT INTO PresDetail(PID,SID,MP,MS,MR,CalcPercent,MI) VALUES(9500,100,303000,90900,1,100,212100)");
            // The parameter is set through frmParameters itself, so the test also covers that
            // saving it updates Parameters.SalamatSeparateVisSer.
            Job(MedicalEvents.LoadSystemParameters, On<frmParameters>(f => { F<CheckBox>(f, "chkSalamatSeparateVisSer").Checked = true; Click(f, "btnSave"); }));
            // The finally block writes '0' back and reloads parameters, because the fixture's
            // database outlives this test.
            try
            {
                Assert.True(Parameters.SalamatSeparateVisSer);
                string dir = Output(105, 11);
                // With the split on, the month folder holds one Visit and one Service subfolder.
                // Each NOS15.TXT is checked in turn with the output test form.
                foreach (string part in new[] { "Visit", "Service" })
                    Job(MedicalEvents.ShowOutputTest, On<frmOutputTest>(f =>
                    {
                        F<TextBox>(f, "txtFile").Text = dir + "/SALAMAT_1403_11/" + part + "/NOS15.TXT";
                        Click(f, "btnOk");
                        Assert.Equal("1 نسخه بدون خطا", F<TextBox>(f, "txtResult").Text);
                    }));
            }
            finally { Exec("UPDATE Paramaters SET ParamValue='0' WHERE ParamName='SalamatSeparateVisSer'"); Parameters.ReloadSystemParameters(); }
        }

        // One month's output of each insurer: its files in the output folder, the lists and covers, the zip.
        [Theory]
        [InlineData(103, 103, 11, "TAMIN_EJTEMAEI_1403_07/OP.TXT")]
        [InlineData(105, 1051, 5, "SALAMAT_1403_07/NOS1.TXT")]
        [InlineData(104, 104, 4, "NIROOHAYE_MOSALLAH_1403_07/ser1.txt")]
        [InlineData(109, 109, 6, "KOMITEH_1403_07/VISIT/NOS1.txt")]
        [InlineData(301, 3010, 11, "SHAHRDARI_1403_07/OP0.TXT")]
        public void KianaOutput_WritesInsurerFiles(int insurer, int pt, int sid, string file)
        {
            // The prescription id is 9000 + pt, for example 9103 for Tamin, so each data row uses
            // its own id.
            AddPres(9000 + pt, pt, "030710", "1111111111", sid, 110000, 33000);
            string dir = Output(insurer, 7);
            Assert.Empty(messages);
            Assert.Contains("<PP>110000</PP><PS>33000</PS><IS>77000</IS>", File.ReadAllText(Path.Combine(dir, file)));
            // The zip is named by the output folder, the first segment of the expected path, for
            // example TAMIN_EJTEMAEI_1403_07.zip next to that folder.
            Assert.True(File.Exists(Path.Combine(dir, file.Split('/')[0] + ".zip")));
        }

        // A Naft month of 1399 (before the 1400 tariff) separated by specialty: each prescription, of any Naft box, is output under its doctor's specialty.
        [Fact]
        public void KianaOutput_NaftSeparatedBySpecialty()
        {
            // SolmeroSettings.output_bid is kept here and restored in finally, because the output
            // run may change it.
            int bid = SolmeroSettings.output_bid;
            // The parameter row is deleted before it is inserted, so a row left over from an
            // earlier run cannot make a duplicate.
            Exec("UPDATE Insurance2 SET flag=True WHERE ID=201",
                "INSERT INTO Doctor(PC,PF,PG,flag,VisitGroup,specialty,FullTime,DegreeCode) VALUES(8801,'دکتر الف',1,True,2,0,0,2)",
                "INSERT INTO Doctor(PC,PF,PG,flag,VisitGroup,specialty,FullTime,DegreeCode) VALUES(8802,'دکتر ب',1,True,0,3,0,3)",
                "DELETE FROM Paramaters WHERE ParamName='NaftOutputSeparationByDoctorSpecialty'", "INSERT INTO Paramaters(ParamName,ParamValue,IsMainParam) VALUES('NaftOutputSeparationByDoctorSpecialty','2',False)");
            // Parameters are cached, so the new value takes effect only after the reload.
            Parameters.ReloadSystemParameters();
            try
            {
                AddPres(9960, 201, "990710", "2010000000", 11, 110000, 33000);
                AddPres(9961, 201, "990710", "2010008801", 11, 110000, 33000);
                AddPres(9962, 2012, "990710", "2012008802", 11, 110000, 33000);
                // AddPres sets no doctor, so PC is updated afterwards to tie 9961 and 9962 to the
                // two new doctors.
                Exec("UPDATE Prescription SET PC=8801 WHERE PID=9961", "UPDATE Prescription SET PC=8802 WHERE PID=9962");
                string dir = Output(201, 7, year: 1399);
                Assert.Empty(messages);
                // Folder names come from the specialty groups, so the files are found under dir at
                // any depth and matched by path and content.
                var files = Directory.GetFiles(dir, "OP*.TXT", SearchOption.AllDirectories);
                Assert.Contains(files, f => f.Contains("ویزیت فوق تخصص") && File.ReadAllText(f).Contains("<SN>2012008802</SN>"));
                Assert.Contains(files, f => f.Contains("ویزیت متخصص") && File.ReadAllText(f).Contains("<SN>2010000000</SN>"));
            }
            finally
            {
                // Cleanup turns the Naft insurer flag back off and removes the parameter and both
                // doctors. The prescriptions stay, under ids no other test uses.
                Exec("DELETE FROM Paramaters WHERE ParamName='NaftOutputSeparationByDoctorSpecialty'", "UPDATE Insurance2 SET flag=False WHERE ID=201", "DELETE FROM Doctor WHERE PC IN (8801,8802)");
                Parameters.ReloadSystemParameters();
                SolmeroSettings.output_bid = bid;
            }
        }

        // A Shahrdari month of 1399 separated by specialty: the groups are the Shahrdari doctors', each with its prescriptions.
        [Fact]
        public void KianaOutput_OtherInsSeparatedBySpecialty()
        {
            Exec("INSERT INTO Doctor(PC,PF,PG,flag,VisitGroup,specialty,FullTime,DegreeCode) VALUES(8803,'دکتر ج',1,True,2,0,0,2)",
                "DELETE FROM Paramaters WHERE ParamName='OtherInsOutputSeparationByDoctorSpecialty'", "INSERT INTO Paramaters(ParamName,ParamValue,IsMainParam) VALUES('OtherInsOutputSeparationByDoctorSpecialty','2',False)");
            Parameters.ReloadSystemParameters();
            try
            {
                AddPres(9963, 3010, "990810", "3010000000", 11, 110000, 33000);
                AddPres(9964, 3011, "990810", "3011008803", 11, 110000, 33000);
                // Only 9964 is tied to doctor 8803; 9963 keeps the PC that AddPres gave it.
                Exec("UPDATE Prescription SET PC=8803 WHERE PID=9964");
                string dir = Output(301, 8, year: 1399);
                Assert.Empty(messages);
                var files = Directory.GetFiles(dir, "OP*.TXT", SearchOption.AllDirectories);
                Assert.Contains(files, f => f.Contains("ویزیت متخصص") && File.ReadAllText(f).Contains("<SN>3010000000</SN>"));
                Assert.Contains(files, f => f.Contains("ویزیت فلوشیپ") && File.ReadAllText(f).Contains("<SN>3011008803</SN>"));
            }
            finally
            {
                Exec("DELETE FROM Paramaters WHERE ParamName='OtherInsOutputSeparationByDoctorSpecialty'", "DELETE FROM Doctor WHERE PC=8803");
                Parameters.ReloadSystemParameters();
            }
        }

        // An output of months 5 to 6 of 1402 (advance mode) takes its degree groups from both months: a Salamat prescription of month 6 alone is output.
        [Fact]
        public void KianaOutput_MonthRangeTakesLaterMonthsDegrees()
        {
            // ND "020610" falls in month 6 of 1402, outside the starting month 5, so it is output
            // only if the range takes in month 6.
            AddPres(9965, 1051, "020610", "1051000006", 5, 110000, 33000);
            string dir = NewDir();
            // Index 4 is month 5 and cbMonthTo index 5 is month 6. The month-to box is opened
            // through its label's click handler first. A message box asked during the run is
            // answered Yes, and the file is looked for under the starting month's folder,
            // SALAMAT_1402_05.
            Job(MedicalEvents.OutputFile,
                On<frmOutputStart>(f => { F<NumberTextBox>(f, "ntxtYear").Value = 1402; F<ComboBox>(f, "cbInsurance").SelectedValue = 105; F<ComboBox>(f, "cbMonth").SelectedIndex = 4; Call(f, "lblSelectMonthTo_Click"); F<ComboBox>(f, "cbMonthTo").SelectedIndex = 5; }),
                On<ObraLix.OutputForms.frmOutput>(f => { Click(f, "btnNext"); F<TextBox>(f, "txtPath").Text = dir; Click(f, "btnNext"); }),
                On<Form>(f => f.DialogResult = DialogResult.Yes, f => f.GetType().Name.Contains("MessageBox")),
                On<frmOutputResult>(f => { }, f => f.btnOpenFolder.Visible));
            Assert.Empty(messages);
            Assert.Contains("<SN>1051000006</SN>", File.ReadAllText(dir + "/SALAMAT_1402_05/NOS1.TXT"));
        }

        // A Komiteh month whose prescription has no page number (NN null), alone or as a dual case, is still output.
        [Theory]
        [InlineData(9050, false, 4)]
        [InlineData(9051, true, 5)]
        public void KianaOutput_KomitehWithoutPageNumber(int pid, bool dual, int month)
        {
            // The date is built as 030, month, 10, which gives a valid ND only for months 1 to 9.
            // Month 4, for example, gives "030410".
            AddPres(pid, 109, $"030{month}10", "1090000000", 6, 110000, 33000);
            // {dual} becomes True or False in the SQL text.
            Exec($"UPDATE Prescription SET NN=NULL, IsDual={dual} WHERE PID={pid}");
            string dir = Output(109, month);
            Assert.Empty(messages);
            // The zip name pads the month with one 0, so it fits the single-digit months used
            // here.
            Assert.True(File.Exists(Path.Combine(dir, $"KOMITEH_1403_0{month}.zip")));
        }

        // The advanced report of one month: lists and covers in the report folder; a Salamat report takes every box.
        [Theory]
        [InlineData(103, 9200, 103, 11, "Report_TaminEjtemaei_1403_08", "cover.pdf")]
        [InlineData(105, 9201, 1052, 5, "Report_Khadamat_1403_08", "pres_list.pdf")]
        public void KianaAdvReport_WritesReports(int insurer, int pid, int pt, int sid, string folder, string list)
        {
            // ND "030810" is month 8, matching SelectedIndex 7 below and the _1403_08 report
            // folders.
            AddPres(pid, pt, "030810", "2222222222", sid, 110000, 33000);
            string dir = NewDir();
            // The report wizard takes four btnNext clicks before its path page. The result form is
            // waited on until btnOpenFolder is visible.
            Job(MedicalEvents.AdvReport,
                On<frmOutputStart>(f => { F<NumberTextBox>(f, "ntxtYear").Value = 1403; F<ComboBox>(f, "cbInsurance").SelectedValue = insurer; F<ComboBox>(f, "cbMonth").SelectedIndex = 7; }),
                On<frmReportWizard>(f => { for (int i = 0; i < 4; i++) Click(f, "btnNext"); F<TextBox>(f, "txtPath").Text = dir; Click(f, "btnNext"); }),
                On<frmReportResult>(f => { }, f => F<Control>(f, "btnOpenFolder").Visible));
            Assert.Empty(messages);
            // The patient's SN must appear in report.pdf as plain text for this check to pass.
            Assert.Contains("2222222222", File.ReadAllText(dir + "/" + folder + "/report.pdf"));
            Assert.True(File.Exists(dir + "/" + folder + "/" + list));
        }

        // A month's prescriptions (frmSelectParam, frmSearch); one is opened and saved with a new name, keeping its booklet type, page and gender.
        [Fact]
        public void KianaViewMonth_EditsPrescription()
        {
            AddPres(9300, 104, "030910", "3333333333", 4, 50000, 15000);
            // CK, NN and GR are set to values that differ from AddPres's, so the final check shows
            // the save kept them rather than restoring defaults.
            Exec("UPDATE Prescription SET CK=2, NN=7, GR='0' WHERE PID=9300");
            Job(MedicalEvents.ViewPrescription,
                On<frmSelectParam>(f => { F<NumberTextBox>(f, "ntxtYear").Value = 1403; F<ComboBox>(f, "cbInsurance").SelectedValue = 104; F<ComboBox>(f, "cbMonth").SelectedIndex = 8; Click(f, "btnOk"); }),
                On<frmSearch>(f => { F<DataGridView>(f, "gridPrescription").Rows[0].Selected = true; Call(f, "gridPrescription_CellDoubleClick", null, new DataGridViewCellEventArgs(1, 0)); }),
                On<frmPrescription>(f => { F<TextBox>(f, "txtFname").Text = "حسن"; Call(f, "btnSave_Click"); }));
            // The four columns are joined by spaces in select order: fname, CK, NN, GR.
            Assert.Equal("حسن 2 7 0", string.Join(" ", Query("select fname, CK, NN, GR from Prescription where PID=9300").Rows[0].ItemArray));
        }

        // Search by patient name through the patient finder (frmFindSick); the prescription found is deleted.
        [Fact]
        public void KianaSearch_FindsByNameAndDeletes()
        {
            AddPres(9400, 103, "031010", "4444444444", 11, 50000, 15000);
            Exec("UPDATE Prescription SET lname='کاظمی' WHERE PID=9400");
            // The first frmSearch step only picks name search, which opens frmFindSick. The second
            // frmSearch step waits until the grid has rows after the finder closes.
            Job(MedicalEvents.SearchPrescription,
                On<frmSearch>(f => F<RadioButton>(f, "rbSickName").Checked = true),
                On<frmFindSick>(f => { F<TextBox>(f, "txtName").Text = "کاظمی"; F<DataGridView>(f, "grid").Rows[0].Selected = true; Click(f, "btnOk"); }),
                On<frmSearch>(f =>
                {
                    var grid = F<DataGridView>(f, "gridPrescription");
                    Assert.Single(grid.Rows);
                    grid.Rows[0].Selected = true;
                    // The click handler is called directly with the column index of
                    // cl_pres_delete, as a click on row 0's delete cell would.
                    Call(f, "gridPrescription_CellClick", null, new DataGridViewCellEventArgs(F<DataGridViewColumn>(f, "cl_pres_delete").Index, 0));
                }, f => F<DataGridView>(f, "gridPrescription").Rows.Count > 0));
            Assert.Empty(Query("select PID from Prescription where PID=9400").Rows);
        }

        // Two new insurers (frmInsurer, frmNewInsurer) take consecutive ids, then a box of the first (frmInsurerBox, frmNewInsurerBox).
        [Fact]
        public void KianaInsurers_AddInsurerAndBox()
        {
            // Each insurer is added in its own job, so the form is reopened between the two.
            foreach (string name in new[] { "بیمه آزمون", "بیمه دوم" })
                Job(MedicalEvents.Insurer, On<ObraLix.OtherForms.frmInsurer>(f => Click(f, "btnNew")),
                    On<frmNewInsurer>(f => { F<TextBox>(f, "txtName").Text = name; Click(f, "btnOk"); }));
            // The two new insurers get ids 401 and 402 in the order they were added.
            Assert.Equal("بیمه دوم", Query("select bname from insurance2 where id=402").Rows[0][0]);
            Job(MedicalEvents.InsurerBox, On<ObraLix.OtherForms.frmInsurerBox>(f => Click(f, "btnNew")),
                On<frmNewInsurerBox>(f => { F<ComboBox>(f, "cbInsurer").SelectedValue = 401; F<TextBox>(f, "txtName").Text = "عادی"; Click(f, "btnOk"); }));
            Assert.Equal("بیمه آزمون", Query("select bname from insurance2 where id=401").Rows[0][0]);
            // The box code is the insurer id with one digit appended: insurer 401 gives SubInsCode
            // 4011.
            Assert.Equal("عادی", Query("select SubInsName from InsuranceMethod where SubInsCode=4011").Rows[0][0]);
        }

        // The table forms (cover settings, service groups, contract codes, K values, doctors) save an edited cell.
        [Theory]
        [InlineData("ReportCoverSetting", "Cover", "centername", "درمانگاه شفا")]
        [InlineData("ServiceSelection", "Service", "flag", false)]
        [InlineData("EditSalamatContractCode", "insurance2", "ContractCodeVisit", "12345")]
        [InlineData("DoctorsList", "Doctor", "PF", "دکتر رضا")]
        public void KianaTableForms_SaveEdit(string job, string table, string column, object value)
        {
            // The job is read by name from a static field of MedicalEvents and cast to
            // Func<object>. The first row of the form's bound table is edited in place before
            // btnSave.
            Job((Func<object>)typeof(MedicalEvents).GetField(job).GetValue(null), On<GridEditForm>(f => { F<DataTable>(f, "table").Rows[0][column] = value; Click(f, "btnSave"); }));
            // The first row of the whole table is read, which assumes the form's row 0 is also the
            // table's first row. value is compared as an object, so its type must match what the
            // column returns.
            Assert.Equal(value, Query($"select {column} from {table}").Rows[0][0]);
        }

        // A doctor added from the doctors list (frmNewDoctor).
        [Fact]
        public void KianaDoctors_AddDoctor()
        {
            // The new-doctor button is found as the last ParizButton in pnlDown, not by name.
            Job(MedicalEvents.DoctorsList, On<frmDoctorsList>(f => F<Panel>(f, "pnlDown").Controls.OfType<ParizButton>().Last().PerformClick()),
                On<frmNewDoctor>(f => { F<NumberTextBox>(f, "ntxtCode").Value = 12345; F<TextBox>(f, "txtName").Text = "علی احمدی"; Click(f, "btnOk"); }));
            Assert.Single(Query("select PF from Doctor where PC=12345").Rows);
            // The advanced report's service page reads every doctor's specialty, the new one's too.
            AddPres(9210, 103, "030810", "2222222221", 11, 110000, 33000);
            // Only two btnNext clicks are made, enough to reach the service page. The job ends
            // when the watchdog-free close step cancels the wizard.
            Job(MedicalEvents.AdvReport, On<frmOutputStart>(f => { F<NumberTextBox>(f, "ntxtYear").Value = 1403; F<ComboBox>(f, "cbInsurance").SelectedValue = 103; F<ComboBox>(f, "cbMonth").SelectedIndex = 7; }),
                On<frmReportWizard>(f => { Click(f, "btnNext"); Click(f, "btnNext"); }));
            Assert.Empty(Errors);
            // The doctor and prescription are deleted by hand, because the fixture's database is
            // shared with later tests.
            Exec("DELETE FROM Doctor WHERE PC=12345", "DELETE FROM PresDetail WHERE PID=9210", "DELETE FROM Prescription WHERE PID=9210");
        }

        // The pricing rules: the patient percent saved in the price list's insurer grid prices a K-based service from the K values.
        [Fact]
        public void KianaPriceList_PatientPercentPricesKService()
        {
            // SetPercent edits the patient percent of sub-insurer 103 in the insurer grid and
            // saves with btnSaveK. It is used to set 40 and then put back 30.
            void SetPercent(string percent) => Job(MedicalEvents.PriceList, On<frmNewBookServiceList>(f =>
            {
                foreach (DataGridViewRow r in F<DataGridView>(f, "dgvInsurerData").Rows)
                    if (Convert.ToInt32(r.Cells["celSubInsurerCode"].Value) == 103) r.Cells["celPatientPercent"].Value = percent;
                Click(f, "btnSaveK");
            }));
            SetPercent("40");
            // Service 3 under insurer 103, dated "030101", is priced from the saved percent and
            // the K values.
            try { Assert.True(Price.GetServicePriceForInsert(103, 0, new List<EPriceCondition>(), 3, out int total, out int patient, out int insurer, out string code, "030101", 100));
                // 40 % of the 3849000 total is 1539600 for the patient. The insurer gets the rest:
                // 3849000 − 1539600 = 2309400.
                Assert.Equal((3849000, 1539600, 2309400), (total, patient, insurer)); }
            finally { SetPercent("30"); }
        }

        // Pricing rules: with the 1400 tariff starting in month 10, a 1403 Tamin service is still priced by the 1400 rules (30% patient share).
        [Fact]
        public void KianaPrice_TariffStartMonth10PricesLaterYears()
        {
            // The start month is set in memory and then the parameters are reloaded. The finally
            // block deletes the stored row and reloads again.
            Parameters.Price1400StartMonth = 10;
            Parameters.ReloadSystemParameters();
            try { Assert.True(Price.GetServicePriceForInsert(103, 0, new List<EPriceCondition>(), 11, out int total, out int patient, out _, out _, "030101", 100));
                // Integer division: for a total of 1000, the patient share must be 1000 * 3 / 10 =
                // 300. A total of 0 fails, because the test also requires a positive total.
                Assert.Equal((true, total * 3 / 10), (total > 0, patient)); }
            finally { Exec("DELETE FROM Paramaters WHERE ParamName='Price1400StartMonth'"); Parameters.ReloadSystemParameters(); }
        }

        // A service's price edited from the price list (frmNewBookService); yearly visit prices (frmUpdatePriceIndex), then the saved prescriptions re-priced (frmUpdatePresPrice) keep MP = MS + MI.
        [Fact]
        public void KianaPriceList_EditServiceAndVisitPrices()
        {
            // KValue.CalcYear is kept here because the yearly-price update changes it to Year99.
            // It is restored in finally.
            var year = KValue.CalcYear;
            try
            {
                // The steps alternate between the list and the dialogs it opens. The same
                // frmNewBookServiceList is matched again after frmNewBookService closes, to start
                // the price update.
                Job(MedicalEvents.PriceList,
                    On<frmNewBookServiceList>(f => { F<TabControl>(f, "tabControl1").SelectedIndex = 0; F<DataGridView>(f, "gridServices").Rows[0].Selected = true; Call(f, "gridServices_CellDoubleClick", null, new DataGridViewCellEventArgs(1, 0)); }),
                    On<frmNewBookService>(f => { F<RadioButton>(f, "rbCustomePrice").Checked = true; F<MoneyTextBox>(f, "mtxtPrice").Value = 123000; Click(f, "btnSave"); }),
                    On<frmNewBookServiceList>(f => Call(f, "btnUpdatePrice99_Click")),
                    On<frmUpdatePriceIndex>(f => Click(f, "btnOk")),
                    On<frmUpdatePresPrice>(f => Click(f, "btnOk")));
                Assert.Single(Query("select sid from ServiceDetail2 where sprice=123000").Rows);
                Assert.NotEqual(303000, Convert.ToInt32(Query("select TaminVisitTotal from VisitGroup where ID=1").Rows[0][0]));
                Assert.Equal(ObraLix.UpdatePrice.CalculateYear.Year99, KValue.CalcYear);
                // Every PresDetail row in the database is checked, including rows from earlier
                // tests, so the re-pricing must keep MP = MS + MI on all of them.
                foreach (DataRow r in Query("select MP, MS, MI from PresDetail").Rows)
                    Assert.Equal(Convert.ToInt32(r["MP"]), Convert.ToInt32(r["MS"]) + Convert.ToInt32(r["MI"]));
            }
            finally { KValue.CalcYear = year; }
        }

        // A visit group, the prosthesis codes and the 1402 visit price list from the price list.
        [Fact]
        public void KianaPriceList_VisitGroupProsthesisPriceList1402()
        {
            // The prosthesis button asks a question in a message box, which the On<Form> step
            // answers Yes before the 1402 price list is opened.
            Job(MedicalEvents.PriceList,
                On<frmNewBookServiceList>(f => Call(f, "btnAddVisitGroup_Click")),
                On<frmVisitGroup>(f => { F<TextBox>(f, "txtGroupName").Text = "گروه آزمون"; F<ComboBox>(f, "cbVisit").SelectedIndex = 0; Click(f, "btnSave"); }),
                On<frmNewBookServiceList>(f => Call(f, "btnProsthesis_Click")),
                On<Form>(f => f.DialogResult = DialogResult.Yes, f => f.GetType().Name.Contains("MessageBox")),
                On<frmNewBookServiceList>(f => Call(f, "btnPrice1402_Click")),
                On<ObraLix.OtherForms.frmPriceListAdv>(f => { F<DataTable>(f, "table").Rows[0]["TotalCost"] = 310000; Click(f, "btnSave"); }));
            // Each query must return exactly one row, so a leftover duplicate from an earlier run
            // would also fail the test.
            foreach (string sql in new[] { "select * from VisitGroup where groupname='گروه آزمون'", "select * from Service where gid=2841", "select * from TbBaseVisitCost where TotalCost=310000" })
                Assert.Single(Query(sql).Rows);
        }

        // The first-run wizard with the trial choice saves the insurers chosen on its pages.
        [Fact]
        public void KianaFirstRunWizard_TrialSavesInsurers()
        {
            // The whole wizard runs inside one step. The current page is fetched again after each
            // btnNext, because _current_form changes from page to page.
            Job(MedicalEvents.ShowActivationWizardForFirstRun, On<frmActivationWizard>(f =>
            {
                Click(f, "btnNext");
                F<CheckBox>(F<Form>(f, "_current_form"), "cbTamin").Checked = true;
                F<DigitTextBox>(F<Form>(f, "_current_form"), "dtxtB1")._Text = "1234";
                Click(f, "btnNext");
                F<RadioButton>(F<Form>(f, "_current_form"), "rbTrail").Checked = true;
                // After the trial choice, two more btnNext clicks finish the wizard, which sets
                // DialogResult to OK on the wizard form.
                Click(f, "btnNext"); Click(f, "btnNext");
                Assert.Equal(DialogResult.OK, f.DialogResult);
            }));
            Assert.Contains(messages, m => m.Contains("نسخه آزمایشی"));
            // The contract code typed on the insurer page is saved as insurer 103's
            // ContractCodeVisit.
            Assert.Equal("1234", Query("select ContractCodeVisit from Insurance2 where ID=103").Rows[0][0]);
        }

        // Basic information opens the wizard in edit mode; with the customer's own contract code it asks no password.
        [Fact]
        public void KianaBasicInf_EditModeShowsSummary()
        {
            // Insurer 104 is turned on with ContractCodeVisit '1234', the code the wizard compares
            // against, so no password page comes between the two btnNext clicks.
            Exec("UPDATE Insurance2 SET flag=True, ContractCodeVisit='1234' WHERE ID=104");
            Job(MedicalEvents.BasicInf, On<frmActivationWizard>(f => { Click(f, "btnNext"); Click(f, "btnNext"); Assert.IsType<frmActivationFinish>(F<Form>(f, "_current_form")); }));
        }

        // A multi-clinic customer defines a location, then a menu item asks which clinic it works on.
        [Fact]
        public void KianaLocations_DefineAndChooseClinic()
        {
            // customerID is swapped for the test and restored in finally, since the clinic choice
            // depends on it and later tests read it.
            string id = MedicalVars.customerID;
            MedicalVars.customerID = "M40971";
            try
            {
                // Rows.Add(null, …) leaves the first column empty for the form or database to
                // fill.
                Job(MedicalEvents.ShowLocationDefinition, On<ObraLix.MultiClinic.frmMultiClinic>(f => { F<DataTable>(f, "table").Rows.Add(null, "شعبه مرکزی"); Click(f, "btnSave"); }));
                // clinic starts at 0, so the check can tell a chosen clinic 1 from a search form
                // that never ran.
                int? clinic = 0;
                // The clinic chooser is found by its caption. It is expected to hold exactly one
                // ComboBox and one Button; Single throws otherwise. Index 1 is the clinic just
                // defined.
                Job(MedicalEvents.SearchPrescription,
                    On<Form>(f => { f.Controls.OfType<ComboBox>().Single().SelectedIndex = 1; f.Controls.OfType<Button>().Single().PerformClick(); }, f => f.Text == "انتخاب مرکز"),
                    On<frmSearch>(f => clinic = F<int?>(f, "ClinicCode")));
                Assert.Equal(1, clinic);
            }
            finally { MedicalVars.customerID = id; }
        }

        // The special report of a month's Tamin visits opens in the report viewer.
        [Fact]
        public void KianaSpecialReport_ShowsVisitList()
        {
            // ND "031210" is month 12, which is cbMonth index 11 below.
            AddPres(9600, 103, "031210", "6666666666", 9, 303000, 90900);
            string title = null;
            // The viewer form is matched by its type name, and its caption is taken as the
            // report's title.
            Job(MedicalEvents.ShowSpecialReport,
                On<ObraLix.SpecialReport.frmSpecialReport>(f =>
                {
                    F<ComboBox>(f, "cbInsurance").SelectedValue = 103;
                    F<NumberTextBox>(f, "ntxtYear").Value = 1403;
                    F<ComboBox>(f, "cbMonth").SelectedIndex = 11;
                    F<ComboBox>(f, "cmbReportType").SelectedIndex = 0;
                    Click(f, "btnShowReport");
                }),
                On<Form>(f => title = f.Text, f => f.GetType().Name == "frm_stiReport_viewer"));
            Assert.Equal("فرم صورت خلاصه نسخ ویزیت", title);
        }

        // Prescriptions sent to an XML file (frmPresSend) are read back by frmPresGet after they were deleted.
        [Fact]
        public void KianaXml_SendAndGetBack()
        {
            AddPres(9700, 104, "040210", "7777700000", 4, 50000, 15000);
            string dir = NewDir();
            Job(MedicalEvents.CreateXmlBackup, On<frmPresSend>(f =>
            {
                F<NumberTextBox>(f, "ntxtYear").Value = 1404;
                // Index 1 selects month 2 for both ends of the range, the month of ND "040210".
                F<ComboBox>(f, "cbMonth1").SelectedIndex = F<ComboBox>(f, "cbMonth2").SelectedIndex = 1;
                F<TextBox>(f, "txtPath").Text = dir;
                Click(f, "btnSend");
            }));
            // On failure, the recorded messages are joined into the assertion message.
            Assert.True(File.Exists(dir + "/Kiana_04_02_02.xml"), string.Join("|", messages));
            Exec("DELETE FROM PresDetail WHERE PID=9700", "DELETE FROM Prescription WHERE PID=9700");
            // The largest PID still present is read after the delete, so the reimported row must
            // take the next id, max + 1.
            int max = Convert.ToInt32(Query("select max(PID) from Prescription").Rows[0][0]);
            // frmPresGet is built directly with the file path and shown modally, since no menu job
            // opens it with a given file.
            Job(() => new frmPresGet(dir + "/Kiana_04_02_02.xml").ShowDialog(), On<frmPresGet>(f => Click(f, "btnOk")));
            var pres = Query("select PID from Prescription where SN='7777700000'");
            Assert.Equal(max + 1, Convert.ToInt32(pres.Rows.Cast<DataRow>().Single()[0]));
            // The reimported line must carry MI = 50000 − 15000 = 35000 from the XML file.
            Assert.Equal(35000, Convert.ToInt32(Query("select MI from PresDetail where PID=" + pres.Rows[0][0]).Rows[0][0]));
        }

        // Optometry mode: the price list is the optometry price; a prescription holds the optometry service,
        // priced for the janbaz box, and shows in the month view; the advanced report is refused.
        [Fact]
        public void KianaOptometry_PriceListPrescriptionAndRefusedReport()
        {
            // isClinic false is optometry mode here. It and doctor 777 are put back in finally.
            MedicalVars.isClinic = false;
            Exec("INSERT INTO Doctor(PC,PF,PG,flag,VisitGroup) VALUES(777,'بینایی سنج',5,True,0)");
            try
            {
                // Row 0 of the optometry price table is taken to be sid 1, which the later check
                // reads from ServiceDetail2.
                Job(MedicalEvents.PriceList, On<ObraLix.MedicalForms.frmOptomeryPrice>(f => { F<DataTable>(f, "table").Rows[0]["sprice"] = 450000; Click(f, "btnSave"); }));
                // The new prescription gets no date, so the month view below searches the current
                // Persian year and month.
                Job(MedicalEvents.NewPrescription, On<frmPrescription>(f =>
                {
                    F<ComboBox>(f, "cbInsurance").SelectedValue = 104;
                    F<ComboBox>(f, "cbDoctorName").SelectedValue = 777;
                    F<TextBox>(f, "txtSN").Text = "9999900000";
                    F<CheckBox>(f, "cb_janbaz").Checked = true;
                    Call(f, "btnSave_Click");
                }));
                int rows = 0; var pc = new System.Globalization.PersianCalendar();
                Job(MedicalEvents.ViewPrescription,
                    On<frmSelectParam>(f => { F<NumberTextBox>(f, "ntxtYear").Value = pc.GetYear(DateTime.Today); F<ComboBox>(f, "cbInsurance").SelectedValue = 104; F<ComboBox>(f, "cbMonth").SelectedIndex = pc.GetMonth(DateTime.Today) - 1; Click(f, "btnOk"); }),
                    On<frmSearch>(f => rows = F<DataGridView>(f, "gridPrescription").Rows.Count));
                // The advanced report is called directly, outside Job, with no step to drive any
                // form. The refusal is checked through the recorded messages.
                MedicalEvents.AdvReport();
                Assert.Equal(450000, Query("select sprice from ServiceDetail2 where sid=1").Rows[0][0]);
                // Columns are SID, MP and MS joined by spaces: service 1 is priced 3000000 with a
                // patient share of 0 for the janbaz box.
                Assert.Equal("1 3000000 0", string.Join(" ", Query("select D.SID, D.MP, D.MS from Prescription P inner join PresDetail D on P.PID=D.PID where P.SN='9999900000'").Rows[0].ItemArray));
                Assert.Equal(1, rows);
                Assert.Contains(messages, m => m.Contains("بینایی سنجی فعال نیست"));
            }
            finally { Exec("DELETE FROM Doctor WHERE PC=777"); MedicalVars.isClinic = true; }
        }

        // A new special (booklet type خاص) Tamin prescription typed into frmPrescription, with a useful service
        // (frmUsefulService) priced by Price, is saved under the next id; the Tamin output shows it as special, with its page and gender.
        [Fact]
        public void KianaNewPrescription_UsefulServiceSaved()
        {
            // A prescription with id 9800 makes sure max(PID) below is at least that value before
            // the new one is saved.
            AddPres(9800, 103, "030105", "8888800000", 11, 110000, 33000);
            int max = Convert.ToInt32(Query("select max(PID) from Prescription").Rows[0][0]);
            // btnUsefulService_Click opens frmUsefulService modally inside this posted step. The
            // second step picks value "1" there, and btnSave_Click runs only after that dialog
            // closes.
            Job(MedicalEvents.NewPrescription, On<frmPrescription>(f =>
            {
                F<DateBox>(f, "datePrescription").SetDate(1403, 2, 10);
                F<ComboBox>(f, "cbInsurance").SelectedValue = 103;
                F<ComboBox>(f, "cbDoctorName").SelectedValue = 0;
                F<TextBox>(f, "txtSN").Text = "8888811111";
                F<NumberTextBox>(f, "ntxtPageNo").Value = 5;
                F<ComboBox>(f, "cbBookletType").SelectedIndex = 1;
                F<RadioButton>(f, "rbFemale").Checked = true;
                Call(f, "btnUsefulService_Click");
                Call(f, "btnSave_Click");
            }), On<ObraLix.OtherForms.frmUsefulService>(f => { F<ListBox>(f, "list").SelectedValue = "1"; Click(f, "btnOk"); }));
            var d = Query("select P.PID, D.SID, D.MP, D.MS, D.MI from Prescription P inner join PresDetail D on P.PID=D.PID where P.SN='8888811111'").Rows;
            // Single on the rows means the saved prescription has exactly one service line, the
            // useful service 11.
            Assert.Equal((max + 1, 11), (Convert.ToInt32(d.Cast<DataRow>().Single()["PID"]), Convert.ToInt32(d[0]["SID"])));
            // MS is 0 and MI equals MP, so the insurer bears the whole price.
            Assert.Equal((0, Convert.ToInt32(d[0]["MP"])), (Convert.ToInt32(d[0]["MS"]), Convert.ToInt32(d[0]["MI"])));
            // ND 1403/02/10 is covered by Output(103, 2), whose folder is TAMIN_EJTEMAEI_1403_02.
            string op = File.ReadAllText(Path.Combine(Output(103, 2), "TAMIN_EJTEMAEI_1403_02/OP.TXT"));
            Assert.Contains("<SN>8888811111</SN><GR>0</GR><CK>2</CK>", op);
            Assert.Contains("<RN>5</RN><NN>5</NN>", op);
        }

        // A Salamat visit picked in frmAddVisit (000999, as Update4 seeds it) is priced and saved.
        [Fact]
        public void KianaNewPrescription_SalamatVisitSaved()
        {
            Job(MedicalEvents.NewPrescription, On<frmPrescription>(f =>
            {
                F<ComboBox>(f, "cbInsurance").SelectedValue = 1052;
                F<ComboBox>(f, "cbDoctorName").SelectedValue = 0;
                F<TextBox>(f, "txtSN").Text = "1052000001";
                // btnAddVisit_Click opens frmAddVisit modally. The next step calls the label's
                // click handler with the label as sender, as a real click would, and the save
                // follows once the dialog closes.
                Call(f, "btnAddVisit_Click");
                Call(f, "btnSave_Click");
            }), On<frmAddVisit>(f => Call(f, "v000999_Click", F<Label>(f, "v000999"), null)));
            Assert.Empty(messages);
            // The chosen visit is saved as SID 16, the single service line of the prescription.
            Assert.Equal(16, Convert.ToInt32(Query("select D.SID from Prescription P inner join PresDetail D on P.PID=D.PID where P.SN='1052000001'").Rows.Cast<DataRow>().Single()[0]));
        }

        // The visit button puts the Niroo visit (90000, as Update4 seeds it) on a Niroo prescription, priced by Price, and saves it.
        [Fact]
        public void KianaNewPrescription_NirooVisitSaved()
        {
            Job(MedicalEvents.NewPrescription, On<frmPrescription>(f =>
            {
                F<DateBox>(f, "datePrescription").SetDate(1403, 3, 10);
                F<ComboBox>(f, "cbInsurance").SelectedValue = 104;
                F<ComboBox>(f, "cbDoctorName").SelectedValue = 0;
                F<TextBox>(f, "txtSN").Text = "1040000001";
                // Here the visit button adds the visit without opening a dialog, so one step fills
                // and saves the form.
                Call(f, "btnAddVisit_Click");
                Call(f, "btnSave_Click");
            }));
            Assert.Empty(messages);
            var d = Query("select D.SID, D.MP from Prescription P inner join PresDetail D on P.PID=D.PID where P.SN='1040000001'").Rows.Cast<DataRow>().Single();
            // SID 17 and an MP of 303000 are expected for the Niroo visit.
            Assert.Equal((17, 303000), (Convert.ToInt32(d["SID"]), Convert.ToInt32(d["MP"])));
        }

        // A new prescription under the Niroo staff health plan (customer M27931): the ticked box and its button put on the plan's visit;
        // the prescription saves as a plan one, goes to the plan's own Niroo output, and reopens with its services locked.
        [Fact]
        public void KianaStaffMedicalPlan_SavedAsPlanAndLocked()
        {
            string customer = MedicalVars.customerID;
            MedicalVars.customerID = "M27931";
            try
            {
                // No insurer is chosen; the staff plan box and its button set the prescription up
                // on their own.
                Job(MedicalEvents.NewPrescription, On<frmPrescription>(f =>
                {
                    F<DateBox>(f, "datePrescription").SetDate(1403, 3, 10);
                    F<ComboBox>(f, "cbDoctorName").SelectedValue = 0;
                    F<TextBox>(f, "txtSN").Text = "1040000002";
                    F<CheckBox>(f, "chkStaffMedicalPlan").Checked = true;
                    Call(f, "btnStaffMedicalPlan_Click");
                    Call(f, "btnSave_Click");
                }));
                // Output is called with staffMedicalPlan true, and the plan's visit is looked for
                // in vis1.txt of the Niroo folder for month 3.
                Assert.Contains("<SN>1040000002</SN>", File.ReadAllText(Path.Combine(Output(104, 3, true), "NIROOHAYE_MOSALLAH_1403_03/vis1.txt")));
            }
            finally { MedicalVars.customerID = customer; }
            Assert.Empty(messages);
            var p = Query("select P.PID, P.PT, P.StaffMedicalPlan, D.SID from Prescription P inner join PresDetail D on P.PID=D.PID where P.SN='1040000002'").Rows.Cast<DataRow>().Single();
            Assert.Equal((104, 1, 17), (Convert.ToInt32(p["PT"]), Convert.ToInt32(p["StaffMedicalPlan"]), Convert.ToInt32(p["SID"])));
            // The saved prescription is reopened directly by PID, outside any job, and disposed
            // afterwards.
            using (var f = new frmPrescription(Convert.ToInt32(p["PID"])))
            {
                // The delete cell of row 0 is clicked through its handler. The service count stays
                // 1, so the plan's service cannot be removed.
                Call(f, "gridServices_CellClick", null, new DataGridViewCellEventArgs(F<DataGridViewColumn>(f, "clDelete").Index, 0));
                Assert.Equal(1, F<Prescription_Service>(f, "PS").ListCount);
            }
        }

        // On a trial install: the output and the advanced report are refused before their result forms open.
        [Fact]
        public void KianaTrial_OutputAndReportRefused()
        {
            AddPres(9900, 103, "030610", "9900000000", 11, 110000, 33000);
            string dir = NewDir();
            // Start fills year 1403, insurer 103 and month 6 (index 5) on both start forms.
            void Start(frmOutputStart f) { F<NumberTextBox>(f, "ntxtYear").Value = 1403; F<ComboBox>(f, "cbInsurance").SelectedValue = 103; F<ComboBox>(f, "cbMonth").SelectedIndex = 5; }
            // activationStatus false stands in for a trial install, restored in finally so later
            // tests run activated.
            MedicalVars.activationStatus = false;
            try
            {
                Job(MedicalEvents.OutputFile, On<frmOutputStart>(Start), On<ObraLix.OutputForms.frmOutput>(f => { Click(f, "btnNext"); F<TextBox>(f, "txtPath").Text = dir; Click(f, "btnNext"); }));
                Job(MedicalEvents.AdvReport, On<frmOutputStart>(Start), On<frmReportWizard>(f => { for (int i = 0; i < 4; i++) Click(f, "btnNext"); F<TextBox>(f, "txtPath").Text = dir; Click(f, "btnNext"); }));
            }
            finally { MedicalVars.activationStatus = true; }
            // Both refusals must be recorded in this order and nothing else, so neither run wrote
            // any other message.
            Assert.Equal(new[] { "نسخه آزمایشی: برای استفاده از امکانات خروجی فایل، ابتدا نرم افزار خود را فعال نمایید!",
                "نسخه آزمایشی: برای استفاده از امکانات گزارش گیری، ابتدا نرم افزار خود را فعال نمایید!" }, messages);
        }

        // The Salamat limits saved from their form (a limit per box) are read back when the center data loads.
        [Fact]
        public void KianaSalamatLimit_SaveFromForm()
        {
            // costs is an array field of the form. Index 6 is the limit of box 7, which the check
            // reads back as LimitSalamtBox7Cost.
            Job(MedicalEvents.ShowSalamatLimitSetting, On<frmSalamatLimitSetting>(f => { F<CheckBox>(f, "chkActive").Checked = true; F<ComboBox>(f, "cbMethod").SelectedIndex = 1; F<NumberTextBox[]>(f, "costs")[6].Value = 7; Click(f, "btnOk"); }));
            // Reloading the centre data rereads the saved limits into SalamatLimitation's statics.
            Assert.True(GlobalTasks.LoadCenterData());
            Assert.Equal((true, 7L), (ObraLix.SalamatLimit.SalamatLimitation.IsActiveLimitation, ObraLix.SalamatLimit.SalamatLimitation.LimitSalamtBox7Cost));
        }

        /// <summary>
        /// Checks the mapping in both directions: Salamat 105 keeps its code, while 201 maps to
        /// 103.
        /// </summary>
        [Fact]
        public void MappedInsurer_OnlyNirooSalamatKomitehKeepTheirCode()
        {
            Assert.Equal(105, ObraLix.Insurer.GetMappedInsurer(105));
            Assert.Equal(103, ObraLix.Insurer.GetMappedInsurer(201));
        }
    }
}
