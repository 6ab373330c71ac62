/*
 * Drives the RadMain forms end to end for the radiology, laboratory and physiotherapy program
 * types, then checks the data file each flow leaves behind. Start builds a fresh data file and
 * static state for one program type. When arms a polling timer that acts on the next visible form
 * of a given type. Run invokes a MedicalEvents entry point under a timeout guard and rethrows
 * whatever those handlers caught. Because When polls while a modal dialog pumps messages, each
 * When must be armed before the click or call that opens its form, and nested Whens arm inner
 * dialogs from inside the outer one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BralaTix;
using DordeRa;
using RadMain;
using Xunit;
using static Suite.Tests.FormDriver;
using Type = DordeRa.MedicalVars.ProgramType;

namespace Suite.Tests
{
    /// <summary>RadMain (ElmeRix.dll): radiology, laboratory and physiotherapy, behind the licence checks.</summary>
    [Collection("MedicalVars")]
    public class RadMainTests : IDisposable
    {
        /// <summary>
        /// Holds the first exception raised inside a When handler or by the timeout guard; Run
        /// clears it before each job and throws it afterwards, so later failures never overwrite
        /// the first.
        /// </summary>
        static Exception dialogError;

        /// <summary>
        /// xUnit builds a new instance for each test and disposes it afterwards, so the copy that
        /// Start places beside the test host is removed after every test.
        /// </summary>
        public void Dispose() => File.Delete(Application.StartupPath + "/ElmeRix.dll");

        // The state a passed start leaves (MedicalTasks.Initialize): product, data file from the template, RadTasks' vars and events.
        static void Start(Type type)
        {
            // Report footers read the version of StartupPath\ElmeRix.dll; under dotnet test StartupPath is the test host's folder.
            File.Copy(typeof(RadTasks).Assembly.Location, Application.StartupPath + "/ElmeRix.dll", true);
            // These are static fields, and the Collection attribute keeps these tests from running
            // in parallel with others that share them.
            MedicalVars.programType = type;
            MedicalVars.dataFolderName = MedicalTasks.GetDataFolderName(type);
            // A new GUID folder on each call keeps every test's data file separate, even when one
            // test calls Start again.
            string dir = Path.Combine(Path.GetTempPath(), "rad_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir + "/" + MedicalVars.dataFolderName);
            string db = dir + "\\" + MedicalVars.dataFolderName + "\\Data.mdb";
            File.WriteAllBytes(db, new byte[0]);
            MedicalVars.dataConnectionString = Config.AccessConfig(db, "pw");
            MedicalVars.DataConnection = new DatabaseAdv(MedicalVars.dataConnectionString);
            using (var con = new OleDbConnection(MedicalVars.dataConnectionString))
            {
                con.Open();
                // Each statement of the "Rad" template runs on one open connection to build the
                // tables and rows the forms read.
                foreach (string st in Template("Rad")) new OleDbCommand(st, con).ExecuteNonQuery();
            }
            // The three non-public static initializers of RadTasks run through reflection, in this
            // order, as the start would run them.
            foreach (string m in new[] { "InitializeMedicalVars", "InitializeMedicalTasks", "InitializeUpdateList" })
                typeof(RadTasks).GetMethod(m, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            MedicalVars.activationStatus = MedicalVars.isClinic = true; // as Initialize leaves them for an activated clinic
            DordeRa.Activation.ActivationModule.LastResult = new DordeRa.Activation.ActivationResult { ProgramType = type, IsClinic = true, CustomerCode = "E1234", CustomerName = "مرکز نمونه" };
            Listen();
            // The collected messages become the failure text, so a refused start shows why.
            Assert.True(MedicalEvents.LoadCenterData(), string.Join("\n", messages));
        }

        // A button that has no field, found by its text.
        static void Press(Control c, string text) => Find<Button>(c, b => b.Text == text).PerformClick();

        /// <summary>
        /// Searches depth first: the direct children of c are checked before recursing into each
        /// child in order, and the result is null when nothing matches. Press then fails with a
        /// NullReferenceException if no button has the text.
        /// </summary>
        static T Find<T>(Control c, Func<T, bool> match) where T : Control =>
            c.Controls.OfType<T>().FirstOrDefault(match) ?? c.Controls.Cast<Control>().Select(x => Find(x, match)).FirstOrDefault(x => x != null);

        // Acts on the next form of type T once it is shown (modally), then closes it.
        static void When<T>(Action<T> act, bool close = true) where T : Form
        {
            // A Windows Forms timer ticks on the UI thread, so it still fires while a modal
            // ShowDialog pumps messages and blocks the caller.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The last visible form of type T is taken, so with nested dialogs of a shared
                // base type such as Form, the most recently opened one is chosen.
                T f = Application.OpenForms.OfType<T>().LastOrDefault(x => x.Visible);
                if (f == null) return;
                // Stopped before act runs, so each When handles exactly one form even if act opens
                // further dialogs that pump messages.
                timer.Stop();
                // Only the first exception is kept; the form is still closed afterwards so the
                // blocked modal call can return.
                try { act(f); } catch (Exception ex) { dialogError = dialogError ?? ex; }
                // Pass close as false when act closes the form itself or when closing the dialog
                // ends the flow under test.
                if (close && !f.IsDisposed) f.Close();
            };
            timer.Start();
        }

        static void Run(Func<object> job)
        {
            dialogError = null;
            // If no When has closed the dialogs within 15 seconds, the guard closes every visible
            // form. It records their type names and the messages as a TimeoutException, so a stuck
            // test fails instead of hanging.
            var guard = new Timer { Interval = 15000 };
            guard.Tick += (s, e) =>
            {
                // Reversed so the most recently opened form, usually the modal one on top, is
                // closed first.
                List<Form> open = Application.OpenForms.Cast<Form>().Where(f => f.Visible).Reverse().ToList();
                dialogError = dialogError ?? new TimeoutException(string.Join(", ", open.Select(f => f.GetType().Name)) + " | " + string.Join(" | ", messages));
                foreach (Form f in open) f.Close();
            };
            guard.Start();
            // Runs synchronously; every armed When fires from inside this call while its dialog is
            // modal.
            job();
            guard.Dispose();
            // Wraps the captured exception so a failed assertion inside a dialog fails the test.
            if (dialogError != null) throw new Exception("in a dialog", dialogError);
            Assert.Empty(Errors);
        }

        /// <summary>
        /// Each program type becomes one theory row.
        /// </summary>
        public static IEnumerable<object[]> All => new[] { Type.KianaRad, Type.KianaLab, Type.Physiotherapy }.Select(t => new object[] { t });
        /// <summary>
        /// One service code per program type, entered in the service detail form and expected as
        /// the first row of the tariff book.
        /// </summary>
        static readonly Dictionary<Type, string> codes = new Dictionary<Type, string> { { Type.KianaRad, "0700105" }, { Type.KianaLab, "0800005" }, { Type.Physiotherapy, "0901105" } };

        // A new prescription as the user enters it: patient, booklet, insurer, dates, referring doctor, officer, one service by its code, save (and print).
        static void NewPrescription(Type type, string serial = "1234567890", int pt = 104, int ck = 0)
        {
            // Armed before Run so it catches the prescription form NewPrescription opens; the
            // service detail When below is likewise armed before btnAddService.
            When<Form>(f =>
            {
                // pt is the insurer id; the booklet type is only set when ck is positive, so the
                // default 0 leaves the form's own choice.
                F<ComboBox>(f, "cbInsurance").SelectedValue = pt;
                if (ck > 0) F<ComboBox>(f, "cbBookletType").SelectedValue = ck;
                F<TextBox>(f, "txtFname").Text = "علی";
                F<TextBox>(f, "txtLname").Text = "رضایی";
                F<TextBox>(f, "txtSN").Text = serial;
                F<NumberTextBox>(f, "ntxtPageNo").Value = 3;
                F<DateBox>(f, "datePrescription").SetDate("020510");
                F<DateBox>(f, "dateExp").SetDate("020610");
                F<DateBox>(f, "dateRD").SetDate("020512");
                if (type == Type.Physiotherapy) F<DateBox>(f, "dateLD").SetDate("020520");
                F<NumberTextBox>(f, "ntxtDoctorCode").Value = 12345;
                F<ComboBox>(f, "cbTechnicalOfficer").SelectedIndex = 0;
                When<frmServiceDetail>(d =>
                {
                    // For Tamin (103) the code is padded: "000" + "0700105" gives "0000700105".
                    F<DigitTextBox>(d, "dtxtServiceCode")._Text = (pt == 103 ? "000" : "") + codes[type]; // Tamin's rows carry 10-digit codes
                    // Invokes the leave handler directly, since setting the text alone does not
                    // fire Leave; this is where the form looks up the entered code.
                    Call(d, "dtxtServiceCode_Leave");
                    Click(d, "btnSave");
                    Click(d, "btnSavePrescription");
                });
                Click(f, "btnAddService");
            });
            Run(MedicalEvents.NewPrescription);
        }

        [Theory, MemberData(nameof(All))]
        public void NewPrescription_SavesPatientAndPricedService(Type type)
        {
            Start(type);
            // The first entry must be stored with the typed name, page number, doctor code and the
            // default insurer 104, and its service must get a positive price.
            NewPrescription(type);
            Assert.Equal("1234567890", Scalar("SELECT SN FROM Prescription WHERE fname='علی' AND NN=3 AND DoctorCode=12345 AND PT=104"));
            Assert.True(Convert.ToInt32(Scalar("SELECT MP FROM PresDetail")) > 0);
            Assert.Contains("ثبت نسخه: اطلاعات نسخه با موفقیت ثبت گردید!", messages);
            // A second entry with the same serial must be refused, leaving one prescription row.
            NewPrescription(type);
            Assert.Contains("ثبت نسخه: این نسخه قبلا ثبت شده است!", messages);
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM Prescription")));
        }

        // New prescriptions for the other insurers: a Salamat (1051) and a Komiteh (109) prescription hold the product's service, priced as Price
        // prices it in 1402: the row's units times the government K of TbKValueAdv (201000 professional, 294000 technical);
        // Salamat's patient pays 30%, Komiteh's nothing.
        [Theory]
        [InlineData(Type.KianaRad, 976200, 292860)] // 1.2 and 2.5 units
        [InlineData(Type.KianaLab, 629700, 188910)] // 0.5 and 1.8
        [InlineData(Type.Physiotherapy, 444000, 133200)] // 0.6 and 1.1
        public void NewPrescription_SalamatAndKomitehPriced(Type type, int total, int patient)
        {
            Start(type);
            NewPrescription(type, pt: 1051);
            NewPrescription(type, "1234567891", 109);
            // Concatenates total, patient share and insurer share of the one service row for a
            // given insurer, e.g. "976200 292860 683340" for radiology under 1051.
            object Prices(int pt) => Scalar("SELECT CStr(D.MP) + ' ' + CStr(D.MS) + ' ' + CStr(D.MI) FROM Prescription P INNER JOIN PresDetail D ON P.PID = D.pid WHERE P.PT=" + pt);
            Assert.Equal($"{total} {patient} {total - patient}", Prices(1051));
            // Under 109 the patient share is 0 and the insurer pays the whole total.
            Assert.Equal($"{total} 0 {total}", Prices(109));
        }

        // The same service (976200, of it 30% the patient's) for a full-time (2K) officer, whose extra (the K2=1 row of
        // TbKValueAdv, 331700 a professional unit) is added to the total and paid by the insurer, and for Tamin's special
        // booklet (CK 2), whose patient pays nothing.
        [Theory]
        [InlineData(1051, 0, 2, "1374240 292860 1081380")]
        [InlineData(103, 2, 1, "976200 0 683340")]
        public void NewPrescription_2KOfficerAndSpecialBookletPriced(int pt, int ck, int k2, string prices)
        {
            Start(Type.KianaRad);
            // Sets the 2K column on every Doctor row, so whichever officer the form's first item
            // selects carries k2.
            Assert.True(Database.NonQuery(MedicalVars.dataConnectionString, "UPDATE Doctor SET [2K]=" + k2));
            // Tamin needs a longer serial, so 103 gets the 16-digit one.
            NewPrescription(Type.KianaRad, pt == 103 ? "1234567890123456" : "1234567890", pt, ck); // Tamin's serials have 16 to 18 digits
            // Under 1051 with k2 = 2, 1.2 units at 331700 add 398040, giving 976200 + 398040 =
            // 1374240. The patient share stays 292860 and the insurer share is 1374240 - 292860 =
            // 1081380.
            Assert.Equal(prices, Scalar("SELECT CStr(MP) + ' ' + CStr(MS) + ' ' + CStr(MI) FROM PresDetail"));
        }

        // A month's prescriptions (frmSelectParam -> frmSearch), one opened by double click and edited.
        [Theory, MemberData(nameof(All))]
        public void ViewMonth_ListsAndEditsAPrescription(Type type)
        {
            Start(type);
            NewPrescription(type);
            // The selection dialog opens the month list, whose double click opens the edit form;
            // each When is armed inside the previous one before the action that shows it.
            When<frmSelectParam>(p =>
            {
                F<NumberTextBox>(p, "ntxtYear").Value = 1402;
                F<ComboBox>(p, "cbMonth").SelectedIndex = 4;
                F<ComboBox>(p, "cbInsurance").SelectedValue = 104;
                When<frmSearch>(s =>
                {
                    // Only the one saved prescription falls in the chosen month for insurer 104.
                    Assert.Equal(1, F<DataGridView>(s, "gridPrescription").Rows.Count);
                    When<Form>(f =>
                    {
                        F<TextBox>(f, "txtFname").Text = "حسن";
                        Click(f, "btnSave");
                    });
                    // Column 1, row 0; the handler is called directly to simulate the double
                    // click.
                    Call(s, "gridPrescription_CellDoubleClick", null, new DataGridViewCellEventArgs(1, 0));
                });
                Click(p, "btnOk");
            });
            Run(MedicalEvents.ViewPrescription);
            // The edit must change the saved name and keep the single service row.
            Assert.Equal("حسن", Scalar("SELECT fname FROM Prescription"));
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM PresDetail")));
        }

        // Search by patient through the patient finder, then delete.
        [Theory]
        [InlineData(Type.KianaRad)]
        public void Search_FindsByPatientAndDeletes(Type type)
        {
            Start(type);
            NewPrescription(type);
            // A second serial gives a second prescription to tell apart from the one deleted.
            NewPrescription(type, "1234567891");
            When<frmSearch>(s =>
            {
                // The finder is armed before the radio button is checked, since checking it opens
                // the finder.
                When<frmFindSick>(k => { Assert.True(k.FindSick("رضا")); Click(k, "btnOk"); });
                F<RadioButton>(s, "rbSickName").Checked = true;
                DataGridView grid = F<DataGridView>(s, "gridPrescription");
                Assert.Equal(1, grid.Rows.Count);
                // Clicking the delete column of the first row removes that prescription; one
                // prescription and one service row must remain.
                Call(s, "gridPrescription_CellClick", null, new DataGridViewCellEventArgs(F<DataGridViewColumn>(s, "cl_pres_delete").Index, 0));
            });
            Run(MedicalEvents.SearchPrescription);
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM Prescription")));
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM PresDetail")));
        }

        // The insurance output wizard (start -> setting -> path -> result): the insurer's text file, the lists and covers, then the zip.
        [Theory]
        [InlineData(Type.KianaRad, 104, "NIROOHAYE_MOSALLAH_1402_05", "RAD1.TXT")]
        [InlineData(Type.KianaLab, 104, "NIROOHAYE_MOSALLAH_1402_05", "AZM1.TXT")]
        [InlineData(Type.Physiotherapy, 104, "NIROOHAYE_MOSALLAH_1402_05", "FIZ.TXT")]
        [InlineData(Type.KianaRad, 1051, "SALAMAT_1402_05", "NOS1.TXT")]
        public void Output_WritesInsurerFilesListsAndZip(Type type, int pt, string folder, string file)
        {
            Start(type);
            NewPrescription(type, pt: pt);
            string path = Path.Combine(Path.GetTempPath(), "radout_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            // Close is off because the posted action below closes the wizard itself.
            When<frmOutput>(o =>
            {
                Form page = F<Form>(o, "_current_form");
                // Integer division maps the sub-insurer to its parent, e.g. 1051 / 10 = 105; ids
                // up to 1000 are used as they are.
                F<ComboBox>(page, "cbInsurance").SelectedValue = pt > 1000 ? pt / 10 : pt; // Salamat sub-insurers 1051.. belong to 105
                F<NumberTextBox>(page, "ntxtYear").Value = 1402;
                F<ComboBox>(page, "cbMonth").SelectedIndex = F<ComboBox>(page, "cbMonthTo").SelectedIndex = 4;
                // Two Next clicks lead from the start page through the settings page to the path
                // page.
                Click(o, "btnNext");
                Click(o, "btnNext");
                F<TextBox>(F<Form>(o, "_current_form"), "txtPath").Text = path;
                // The remaining steps are posted with BeginInvoke, so they run from the message
                // loop after this timer handler returns rather than inside it.
                o.BeginInvoke(new Action(() =>
                {
                Click(o, "btnNext");
                ListView list = F<ListView>(F<Form>(o, "_current_form"), "listView1");
                // Selecting the last item of the result list and calling its click handler is the
                // step this test relies on before closing the wizard.
                list.Items[list.Items.Count - 1].Selected = true;
                Call(F<Form>(o, "_current_form"), "listView1_Click");
                o.Close();
                }));
            }, false);
            Run(MedicalEvents.OutputFile);
            // Files are searched under every subfolder of the insurer's month folder; the zip is
            // expected beside that folder, not inside it.
            string[] files = Directory.GetFiles(Path.Combine(path, folder), "*", SearchOption.AllDirectories).Select(Path.GetFileName).ToArray();
            Assert.Contains(file, files);
            Assert.Contains("cover.pdf", files);
            Assert.Contains(files, f => f.StartsWith("print_") && f.EndsWith(".pdf")); // the list
            Assert.True(File.Exists(Path.Combine(path, folder + ".zip")));
        }

        // Technical officers, a new one added through frmDoctorsList -> frmNewDoctor.
        [Theory]
        [InlineData(Type.KianaRad)]
        [InlineData(Type.Physiotherapy)]
        public void DoctorsList_AddsATechnicalOfficer(Type type)
        {
            Start(type);
            // The new doctor form is armed before btnAdd opens it from the list.
            When<frmDoctorsList>(l =>
            {
                When<frmNewDoctor>(d =>
                {
                    F<NumberTextBox>(d, "ntxtDoctorID").Value = 777;
                    F<TextBox>(d, "txtDoctorName").Text = "دکتر نمونه";
                    // Physiotherapy officers also need a physiotherapy type; index 2 is chosen.
                    if (type == Type.Physiotherapy) F<ComboBox>(d, "cmbPhysiotherapyType").SelectedIndex = 2;
                    Click(d, "btnSave");
                });
                Click(l, "btnAdd");
            });
            Run(MedicalEvents.DoctorsList);
            // The messages become the failure text if the officer was not stored.
            Assert.True("دکتر نمونه".Equals(Scalar("SELECT PF FROM Doctor WHERE PC=777")), string.Join("\n", messages));
        }

        /// <summary>
        /// Service group code per program type, selected in the tariff book and checked in
        /// TbInsurerGroup.
        /// </summary>
        static readonly Dictionary<Type, int> groups = new Dictionary<Type, int> { { Type.KianaRad, 11 }, { Type.KianaLab, 1 }, { Type.Physiotherapy, 1 } };

        // Tariffs: the book (frmNewBookServiceList -> frmNewBookService), group shares, the Niroo physiotherapy degree,
        // the 96 sector coefficients and the insurers' co-pay and price column (frmServiceList).
        [Theory, MemberData(nameof(All))]
        public void Tariffs_EditBookSharesAndCoefficients(Type type)
        {
            Start(type);
            // Each tariff dialog opened from the book list is armed just before the list button
            // that opens it, so every step runs while the list stays modal.
            When<frmNewBookServiceList>(l =>
            {
                F<ComboBox>(l, "cbInsurance").SelectedValue = 104;
                F<ComboBox>(l, "cbGroup").SelectedValue = groups[type];
                // The first row of the chosen group must be the program type's own service code.
                Assert.Equal(codes[type], F<DataGridView>(l, "gridServices").Rows[0].Cells["scode"].Value);
                When<frmNewBookService>(s =>
                {
                    F<TextBox>(s, "txtServiceName").Text = "خدمت ویرایش شده";
                    F<RadioButton>(s, "rbCustomePrice").Checked = true;
                    (F<MoneyTextBox>(s, "mtxtPrice").Value, F<MoneyTextBox>(s, "mtxtFranshiz").Value) = (500000, 150000);
                    Click(s, "btnSave");
                });
                Press(l, "ویرایش");
                When<RadMain.OtherForms.frmGroupRole>(g =>
                {
                    F<ComboBox>(g, "cbInsurer").SelectedValue = 104;
                    F<ComboBox>(g, "cbServiceGroup").SelectedValue = groups[type];
                    (F<MoneyTextBox>(g, "mtxtPatientShare").Value, F<MoneyTextBox>(g, "mtxtInsurerShare").Value) = (10, 90);
                    Click(g, "btnSave");
                });
                Press(l, "سهم گروه ها");
                When<RadMain.Update.Price.frmUpdatePrice96>(u => { F<RadioButton>(u, "rbPrivate").Checked = true; Click(u, "btnUpdateIndex"); });
                Press(l, "تعرفه سال 96");
                When<frmServiceList>(s =>
                {
                    F<MoneyTextBox>(s, "mtxtNirooFranshiz").Value = 20;
                    F<RadioButton>(s, "rbNirooPriceKH").Checked = true;
                    Click(s, "btnSaveFranshiz");
                    F<TabControl>(s, "tabControl1").SelectedIndex = 1;
                    F<ComboBox>(s, "cbInsuranceType").SelectedValue = 104;
                    DataRow row = ((DataTable)F<DataGridView>(s, "gridServices").DataSource).Rows[0];
                    // The co-pay must be a fifth of the price column, e.g. 500000 gives 100000,
                    // matching the 20 saved with the price source "kh".
                    Assert.Equal(Convert.ToInt32(row["sprice"]) / 5, row["franshizM"]); // the old book's private (kh) price, 20% co-pay
                });
                Press(l, "لیست خدمات");
                // Returning early skips the armed forces physiotherapy step for the other program
                // types.
                if (type != Type.Physiotherapy) return;
                // The checkbox and the second degree radio are both set true by one chained
                // assignment before the price update.
                When<RadMain.Physiotherapy.frmPhyPriceNiroo>(p => { F<CheckBox>(p, "chkPhyNirooKDegree").Checked = F<RadioButton>(p, "rbPhyNirooKDegree2").Checked = true; Click(p, "btnUpdatePrice"); });
                Press(l, "نیروهای مسلح");
            });
            Run(MedicalEvents.PriceList);
            // The edited name must be stored on the row that carries the custom price and co-pay
            // for insurer 104.
            Assert.Equal("خدمت ویرایش شده", Scalar("SELECT sname FROM " + MedicalVars.dbPrefix + "ServiceDetail WHERE price=500000 AND franshiz=150000 AND insuranceType=104"));
            Assert.Equal(10, Convert.ToInt32(Scalar("SELECT PatientPercent FROM TbInsurerGroup WHERE SubInsurerCode=104 AND GroupCode=" + groups[type])));
            Assert.Equal(196000, Convert.ToInt32(Scalar("SELECT KValuePrivate FROM Center")));
            Assert.Equal("kh", Scalar("SELECT priceStatus FROM Insurance2 WHERE ID=104 AND franshiz=20"));
            if (type == Type.Physiotherapy)
                Assert.Equal(444000, Convert.ToInt32(Scalar("SELECT KValue FROM TbKValue WHERE KType='NirooTechnicalK'")));
        }

        // Re-pricing saved prescriptions follows a changed tariff (and leaves unchanged ones alone).
        [Theory, MemberData(nameof(All))]
        public void Reprice_SavedPrescriptionFollowsTariff(Type type)
        {
            Start(type);
            NewPrescription(type);
            When<frmUpdatePresPrice>(f =>
            {
                // With the tariff unchanged nothing is re-priced, so 0 is returned.
                Assert.Equal(0, f.UpdatePrices("020101", "021229", true, true, true));
                // Every tariff row is changed, so the saved prescription's service now differs
                // from its book price.
                Assert.True(Database.NonQuery(MedicalVars.dataConnectionString, "UPDATE " + MedicalVars.dbPrefix + "ServiceDetail SET price=400000, franshiz=100000"));
                // The one saved prescription is re-priced.
                Assert.Equal(1, f.UpdatePrices("020101", "021229", true, true, true));
            });
            Run(MedicalEvents.UpdatePriceForSavedPres);
            // The total is the new price, the patient share the new co-pay, and the insurer share
            // 400000 - 100000 = 300000.
            Assert.Equal("400000 100000 300000", string.Join(" ", new[] { "MP", "MS", "MI" }.Select(c => Scalar("SELECT " + c + " FROM PresDetail"))));
        }

        // Service selection (not physiotherapy) takes a group off the prescription lists.
        [Theory]
        [InlineData(Type.KianaRad)]
        public void ServiceSelection_TurnsAGroupOff(Type type)
        {
            Start(type);
            // Unchecking the first group and saving must clear the flag of exactly one Service
            // row.
            When<frmSelectGroup>(g => { F<CheckedListBox>(g, "clbGroups").SetItemChecked(0, false); Click(g, "btnSave"); });
            Run(MedicalEvents.ServiceSelection);
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM " + MedicalVars.dbPrefix + "Service WHERE flag=False")));
        }

        // Cover settings and system parameters, with the cover samples: both choose the Salamat cover.
        [Theory, MemberData(nameof(All))]
        public void CoverAndParameters_Saved(Type type)
        {
            Start(type);
            // The second radio button of the rbCodes array is the choice under test; the save is
            // pressed by its text.
            When<frmCover>(c => { F<RadioButton[]>(c, "rbCodes")[1].Checked = true; Press(c, "ثبت"); });
            Run(MedicalEvents.ReportCoverSetting);
            // Saving the cover setting updates the static Parameters value right away.
            Assert.Equal(SalamatCover.CODE_09FM11303, Parameters.SalamatCoverCode);
            When<RadMain.OtherForms.frmParameters>(p =>
            {
                // The parameters form must open showing the choice just saved.
                Assert.True(F<RadioButton>(p, "rb09FM11303").Checked);
                // Armed before the picture click handler is called, which opens the sample
                // preview; it needs an image in its first picture box.
                When<frmPreviewSample>(s => Assert.NotNull(Find<PictureBox>(s, b => true).Image));
                Call(p, "pb09FM00402_Click");
                F<RadioButton>(p, "rb09FM00402").Checked = true;
                F<CheckBox>(p, "chkTaminRoundAfterCalcQuantity").Checked = true;
                Click(p, "btnSave");
            }, false);
            // Close is off because btnSave ends the dialog.
            Run(MedicalEvents.LoadSystemParameters);
            Assert.Equal(SalamatCover.CODE_09FM00402, Parameters.SalamatCoverCode);
            Assert.True(Parameters.TaminRoundAfterCalcQuantity);
            Assert.Equal("1", Scalar("SELECT ParamValue FROM Paramaters WHERE ParamName='Price1402StartMonth'"));
        }

        // Basic information, the activation wizard in edit mode (name -> insurers -> finish) for an activated clinic.
        [Theory]
        [InlineData(Type.KianaRad)]
        [InlineData(Type.Physiotherapy)]
        public void BasicInfo_EditsNameAndContracts(Type type)
        {
            Start(type);
            // The customer code carries the Niroo prefix followed by the same four digits the
            // wizard enters below.
            DordeRa.Activation.ActivationModule.LastResult.CustomerCode = MedicalVars.nirooPreCode + "5678";
            When<frmActivationWizard>(w =>
            {
                // A local function, because the current page is replaced after each Next.
                Form page() => F<Form>(w, "_current_form");
                F<TextBox>(page(), "txtDoctorName").Text = "مرکز ویرایش شده";
                Click(w, "btnNext");
                F<DigitTextBox>(page(), "dtxtNirooCode")._Text = "5678";
                F<CheckBox>(page(), "chkNaft").Checked = true;
                Click(w, "btnNext");
                // The summary page must show the edited name before the last Next saves.
                Assert.Contains("مرکز ویرایش شده", F<TextBox>(page(), "txtSummary").Text);
                Click(w, "btnNext");
            }, false);
            Run(MedicalEvents.BasicInf);
            Application.DoEvents(); // takes the quit message of BasicInf's Application.ExitThread, which would end the next dialog
            Assert.Equal("5678", Scalar("SELECT contractCode FROM Insurance2 WHERE ID=104"));
            // Checking chkNaft must set the flag of insurer 201.
            Assert.Equal(true, Scalar("SELECT flag FROM Insurance2 WHERE ID=201"));
        }

        // The radiology version 1 step on a data file of version 0 (without the doctor and contract columns): the groups and
        // the radservice list's details replace the old ones (4 rows a six-field line, 1 a three-field line), the columns are added.
        [Fact]
        public void UpdateRad1_MigratesTheDataFile()
        {
            Start(Type.KianaRad);
            // All four statements run in one NonQuery, which must succeed as a whole before the
            // step runs.
            Assert.True(Database.NonQuery(MedicalVars.dataConnectionString, new[] { "ALTER TABLE Prescription DROP COLUMN DoctorCode",
                "ALTER TABLE Prescription DROP COLUMN DoctorName", "ALTER TABLE Insurance2 DROP COLUMN contractCode", "UPDATE tblVersion SET Version=0" }));
            // The messages become the failure text when the step reports failure.
            Assert.True(UpdateRad1.ChangeDatabase(), string.Join("\n", messages));
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT Version FROM tblVersion")));
            Assert.Equal(12, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM " + MedicalVars.dbPrefix + "Service")));
            Assert.Equal(13, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM " + MedicalVars.dbPrefix + "ServiceDetail")));
            Assert.Equal(45000, Convert.ToInt32(Scalar("SELECT priceKH FROM " + MedicalVars.dbPrefix + "ServiceDetail WHERE scode='0000701005' AND insuranceType=103")));
            // COUNT of a column counts only non-null values, so 0 means the re-added doctor and
            // contract columns exist and are empty.
            Assert.Equal(0, Convert.ToInt32(Scalar("SELECT COUNT(DoctorCode) + COUNT(DoctorName) FROM Prescription")));
            Assert.Equal(0, Convert.ToInt32(Scalar("SELECT COUNT(contractCode) FROM Insurance2")));
        }

        // The RVU3 book's codes missing from the data file are inserted with their star flag (700466 starred, 700005 not).
        [Fact]
        public void UpdateRVU3_InsertsTheStarFlag()
        {
            Start(Type.KianaRad);
            // UpdateRVU3 fills this list through ref; the test runs the commands itself
            // afterwards.
            var cmdList = new List<string>();
            Assert.True(RadMain.RVU.RVU.UpdateRVU3(ref cmdList));
            Assert.True(Database.NonQuery(MedicalVars.dataConnectionString, cmdList.ToArray()));
            // Each code must appear in 4 ServiceDetail rows with its expected star flag.
            Assert.Equal(4, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM " + MedicalVars.dbPrefix + "ServiceDetail WHERE scode='700466' AND star=True")));
            Assert.Equal(4, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM " + MedicalVars.dbPrefix + "ServiceDetail WHERE scode='700005' AND star=False")));
        }

        // The first-run wizard (type -> name -> insurers -> trial -> finish) through the start's event.
        [Theory]
        [InlineData(Type.KianaRad, true)]
        [InlineData(Type.KianaLab, true)]
        [InlineData(Type.Physiotherapy, false)]
        public void FirstRun_TrialChoiceSaves(Type type, bool clinic)
        {
            Start(type);
            When<frmActivationWizard>(w =>
            {
                Form page() => F<Form>(w, "_current_form");
                // The first page picks the kind of center: clinic or doctor's office.
                F<RadioButton>(page(), clinic ? "rbClinic" : "rbDoctorOffice").Checked = true;
                Click(w, "btnNext");
                F<TextBox>(page(), "txtDoctorName").Text = "دکتر سعیدی";
                F<NumberTextBox>(page(), "ntxtDoctorCode").Value = 4321;
                // The physiotherapy type is set on the name page for every program type in this
                // test.
                F<ComboBox>(page(), "cmbPhysiotherapyType").SelectedIndex = 1;
                Click(w, "btnNext");
                F<DigitTextBox>(page(), "dtxtTaminCode")._Text = "2222";
                Click(w, "btnNext");
                // The trial choice must already be selected on the trial page.
                Assert.True(F<RadioButton>(page(), "rbTrail").Checked);
                Click(w, "btnNext");
                // Two further Next clicks end the wizard after the trial page.
                Click(w, "btnNext");
            }, false);
            Run(MedicalEvents.ShowActivationWizardForFirstRun);
            Assert.Contains(messages, m => m.Contains("نسخه آزمایشی"));
            // The Tamin code typed on the insurers page must be saved as the contract code of
            // insurer 103.
            Assert.Equal("2222", Scalar("SELECT contractCode FROM Insurance2 WHERE ID=103"));
            // A clinic stores a fixed doctor name; a doctor's office stores the name typed in the
            // wizard.
            Assert.Equal(clinic ? "پزشک" : "دکتر سعیدی", Scalar("SELECT PF FROM Doctor"));
        }
    }
}
