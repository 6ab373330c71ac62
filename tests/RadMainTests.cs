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
using Type = DordeRa.MedicalVars.ProgramType;

namespace Suite.Tests
{
    /// <summary>RadMain (ElmeRix.dll): radiology, laboratory and physiotherapy, behind the licence checks.</summary>
    [Collection("MedicalVars")]
    public class RadMainTests
    {
        static readonly List<string> messages = new List<string>();
        static Exception dialogError;

        // The state a passed start leaves (MedicalTasks.Initialize): product, data file from the template, RadTasks' vars and events.
        static void Start(Type type)
        {
            MedicalVars.programType = type;
            MedicalVars.dataFolderName = MedicalTasks.GetDataFolderName(type);
            string dir = Path.Combine(Path.GetTempPath(), "rad_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir + "/" + MedicalVars.dataFolderName);
            string db = dir + "\\" + MedicalVars.dataFolderName + "\\Data.mdb";
            File.WriteAllBytes(db, new byte[0]);
            MedicalVars.dataConnectionString = Config.AccessConfig(db, "pw");
            MedicalVars.DataConnection = new DatabaseAdv(MedicalVars.dataConnectionString);
            string sql = File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(GlobalVars).Assembly.Location), "../010_DordeRa/Templates/Rad.sql"));
            string[] statements = string.Join("\n", sql.Split('\n').Where(l => !l.TrimStart().StartsWith("--"))).Split(new[] { ";\n" }, StringSplitOptions.RemoveEmptyEntries).Where(s => s.Trim() != "").ToArray();
            using (var con = new OleDbConnection(MedicalVars.dataConnectionString))
            {
                con.Open();
                foreach (string st in statements) new OleDbCommand(st, con).ExecuteNonQuery();
            }
            foreach (string m in new[] { "InitializeMedicalVars", "InitializeMedicalTasks", "InitializeUpdateList" })
                typeof(RadTasks).GetMethod(m, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            MedicalVars.activationStatus = true;
            DordeRa.Activation.ActivationModule.LastResult = new DordeRa.Activation.ActivationResult { ProgramType = type, IsClinic = true, CustomerCode = "E1234", CustomerName = "مرکز نمونه" };
            messages.Clear();
            ParizMessage.Answer = (text, caption) => { messages.Add(caption + ": " + text); return text.TrimEnd().EndsWith("؟") ? DialogResult.Yes : DialogResult.OK; };
            Assert.True(MedicalEvents.LoadCenterData(), string.Join("\n", messages));
        }

        static string[] Errors => messages.Where(m => m.StartsWith("Error") || m.StartsWith("خطا")).ToArray();

        static object Scalar(string sql)
        {
            Assert.True(Database.ExecuteScalar(MedicalVars.dataConnectionString, sql, out object o));
            return o;
        }

        static T F<T>(object o, string name)
        {
            for (System.Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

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
        static void When<T>(Action<T> act, bool close = true) where T : Form
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T f = Application.OpenForms.OfType<T>().LastOrDefault(x => x.Visible);
                if (f == null) return;
                timer.Stop();
                try { act(f); } catch (Exception ex) { dialogError = dialogError ?? ex; }
                if (close && !f.IsDisposed) f.Close();
            };
            timer.Start();
        }

        static void Run(Func<object> job)
        {
            dialogError = null;
            var guard = new Timer { Interval = 15000 };
            guard.Tick += (s, e) =>
            {
                List<Form> open = Application.OpenForms.Cast<Form>().Where(f => f.Visible).Reverse().ToList();
                dialogError = dialogError ?? new TimeoutException(string.Join(", ", open.Select(f => f.GetType().Name)) + " | " + string.Join(" | ", messages));
                foreach (Form f in open) f.Close();
            };
            guard.Start();
            job();
            guard.Dispose();
            if (dialogError != null) throw new Exception("in a dialog", dialogError);
            Assert.Empty(Errors);
        }

        static readonly Dictionary<Type, string> codes = new Dictionary<Type, string> { { Type.KianaRad, "0700105" }, { Type.KianaLab, "0800005" }, { Type.Physiotherapy, "0901105" } };

        // Job 1 as the user does it: patient, booklet, insurer, dates, referring doctor, officer, one service by its code, save (and print).
        static void NewPrescription(Type type, string serial = "1234567890")
        {
            When<Form>(f =>
            {
                F<ComboBox>(f, "cbInsurance").SelectedValue = 104;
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
                    F<DigitTextBox>(d, "dtxtServiceCode")._Text = codes[type];
                    Call(d, "dtxtServiceCode_Leave");
                    Click(d, "btnSave");
                    Click(d, "btnSavePrescription");
                });
                Click(f, "btnAddService");
            });
            Run(MedicalEvents.NewPrescription);
        }

        [Theory]
        [InlineData(Type.KianaRad)]
        [InlineData(Type.KianaLab)]
        [InlineData(Type.Physiotherapy)]
        public void NewPrescription_SavesPatientAndPricedService(Type type)
        {
            Start(type);
            NewPrescription(type);
            Assert.Equal("1234567890", Scalar("SELECT SN FROM Prescription WHERE fname='علی' AND NN=3 AND DoctorCode=12345 AND PT=104"));
            Assert.True(Convert.ToInt32(Scalar("SELECT MP FROM PresDetail")) > 0);
            Assert.Contains("ثبت نسخه: اطلاعات نسخه با موفقیت ثبت گردید!", messages);
            NewPrescription(type);
            Assert.Contains("ثبت نسخه: این نسخه قبلا ثبت شده است!", messages);
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM Prescription")));
        }

        // Job 2: a month's prescriptions (frmSelectParam -> frmSearch), one opened by double click and edited.
        [Theory]
        [InlineData(Type.KianaRad)]
        [InlineData(Type.KianaLab)]
        [InlineData(Type.Physiotherapy)]
        public void ViewMonth_ListsAndEditsAPrescription(Type type)
        {
            Start(type);
            NewPrescription(type);
            When<frmSelectParam>(p =>
            {
                F<NumberTextBox>(p, "ntxtYear").Value = 1402;
                F<ComboBox>(p, "cbMonth").SelectedIndex = 4;
                F<ComboBox>(p, "cbInsurance").SelectedValue = 104;
                When<frmSearch>(s =>
                {
                    Assert.Equal(1, F<DataGridView>(s, "gridPrescription").Rows.Count);
                    When<Form>(f =>
                    {
                        F<TextBox>(f, "txtFname").Text = "حسن";
                        F<DateBox>(f, "datePrescription").SetDate("020510"); // physiotherapy keeps the last session (Niroo) as ND
                        Click(f, "btnSave");
                    });
                    Call(s, "gridPrescription_CellDoubleClick", null, new DataGridViewCellEventArgs(1, 0));
                });
                Click(p, "btnOk");
            });
            Run(MedicalEvents.ViewPrescription);
            Assert.Equal("حسن", Scalar("SELECT fname FROM Prescription"));
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM PresDetail")));
        }

        // Job 3: search by patient through the patient finder, then delete.
        [Theory]
        [InlineData(Type.KianaRad)]
        [InlineData(Type.Physiotherapy)]
        public void Search_FindsByPatientAndDeletes(Type type)
        {
            Start(type);
            NewPrescription(type);
            NewPrescription(type, "1234567891");
            When<frmSearch>(s =>
            {
                When<frmFindSick>(k => { Assert.True(k.FindSick("رضا")); Click(k, "btnOk"); });
                F<RadioButton>(s, "rbSickName").Checked = true;
                DataGridView grid = F<DataGridView>(s, "gridPrescription");
                Assert.Equal(1, grid.Rows.Count);
                Call(s, "gridPrescription_CellClick", null, new DataGridViewCellEventArgs(F<DataGridViewColumn>(s, "cl_pres_delete").Index, 0));
            });
            Run(MedicalEvents.SearchPrescription);
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM Prescription")));
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM PresDetail")));
        }

        // Job 4: insurance output wizard (start -> setting -> path -> result): the insurer's text file, the lists and covers, then the zip.
        [Theory]
        [InlineData(Type.KianaRad, 104, "NIROOHAYE_MOSALLAH_1402_05", "RAD1.TXT")]
        [InlineData(Type.KianaLab, 104, "NIROOHAYE_MOSALLAH_1402_05", "AZM1.TXT")]
        [InlineData(Type.Physiotherapy, 104, "NIROOHAYE_MOSALLAH_1402_05", "FIZ.TXT")]
        public void Output_WritesInsurerFilesListsAndZip(Type type, int insurer, string folder, string file)
        {
            Start(type);
            NewPrescription(type);
            string path = Path.Combine(Path.GetTempPath(), "radout_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            When<frmOutput>(o =>
            {
                Form page = F<Form>(o, "_current_form");
                F<ComboBox>(page, "cbInsurance").SelectedValue = insurer;
                F<NumberTextBox>(page, "ntxtYear").Value = 1402;
                F<ComboBox>(page, "cbMonth").SelectedIndex = F<ComboBox>(page, "cbMonthTo").SelectedIndex = 4;
                Click(o, "btnNext");
                Click(o, "btnNext");
                F<TextBox>(F<Form>(o, "_current_form"), "txtPath").Text = path;
                o.BeginInvoke(new Action(() =>
                {
                Click(o, "btnNext");
                ListView list = F<ListView>(F<Form>(o, "_current_form"), "listView1");
                list.Items[list.Items.Count - 1].Selected = true;
                Call(F<Form>(o, "_current_form"), "listView1_Click");
                o.Close();
                }));
            }, false);
            Run(MedicalEvents.OutputFile);
            string[] files = Directory.GetFiles(Path.Combine(path, folder), "*", SearchOption.AllDirectories).Select(Path.GetFileName).ToArray();
            Assert.Contains(file, files);
            Assert.Contains(files, f => f.EndsWith(".pdf"));
            Assert.True(File.Exists(Path.Combine(path, folder + ".zip")));
        }

        // Job 6: technical officers, a new one added through frmDoctorsList -> frmNewDoctor.
        [Theory]
        [InlineData(Type.KianaRad)]
        [InlineData(Type.Physiotherapy)]
        public void DoctorsList_AddsATechnicalOfficer(Type type)
        {
            Start(type);
            When<frmDoctorsList>(l =>
            {
                When<frmNewDoctor>(d =>
                {
                    F<NumberTextBox>(d, "ntxtDoctorID").Value = 777;
                    F<TextBox>(d, "txtDoctorName").Text = "دکتر نمونه";
                    if (type == Type.Physiotherapy) F<ComboBox>(d, "cmbPhysiotherapyType").SelectedIndex = 2;
                    Click(d, "btnSave");
                });
                Click(l, "btnAdd");
            });
            Run(MedicalEvents.DoctorsList);
            Assert.True("دکتر نمونه".Equals(Scalar("SELECT PF FROM Doctor WHERE PC=777")), string.Join("\n", messages));
        }

        // Job 7: the update steps registered at startup for each product (radiology 1,2,4-10; laboratory 1-9; all 11-47).
        [Fact]
        public void UpdateSteps_PerProduct()
        {
            foreach (var (type, steps) in new[] { (Type.KianaRad, new[] { 1, 2 }.Concat(Enumerable.Range(4, 44))), (Type.KianaLab, Enumerable.Range(1, 9).Concat(Enumerable.Range(11, 37))), (Type.Physiotherapy, Enumerable.Range(11, 37)) })
            {
                Start(type);
                Assert.Equal(steps, MedicalVars.dbUpdateList.Keys);
            }
        }
    }
}
