using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BralaTix;
using DordeRa;
using DordeRa.Activation;
using MedicalDatabase;
using Xunit;
using static Suite.Tests.FormDriver;
using Type = DordeRa.MedicalVars.ProgramType;

namespace Suite.Tests
{
    /// <summary>First run of each product: its template from AppStream, unzipped by the code's own unzip, passes
    /// DatabaseActivation, leaves the start's update check nothing to run and loads the center data; and the upgrade
    /// job: a file one step behind is brought to the last version by the app's own last step.</summary>
    [Collection("MedicalVars")]
    public class TemplateTests
    {
        // The product's template unzipped into <dir>\<data folder> as the first run does; returns dir.
        static string Unpack(Type type, string dir = null)
        {
            dir = dir ?? Path.Combine(Path.GetTempPath(), "tpl_" + Guid.NewGuid().ToString("N"));
            string folder = Path.Combine(dir, MedicalTasks.GetDataFolderName(type));
            Directory.CreateDirectory(folder);
            var stream = type == Type.Teltazo ? AppStream.Teltazo : type == Type.Kiana ? AppStream.Kiana
                : type == Type.Optometry ? AppStream.Optometry : type == Type.KianaRad ? AppStream.KianaRad
                : type == Type.KianaLab ? AppStream.KianaLab : AppStream.KianaPhy;
            using (var zip = File.Create(dir + "/t.zip")) ActivationModule.CopyStream(stream, zip);
            Assert.True(ParizZip.UnzipFile(dir + "/t.zip", folder, "ZIP_PASSWORD"));
            return dir;
        }

        // The state InitSoftwareCode and the app's Tasks leave for MedicalTasks.Initialize: product, connection, vars,
        // events and the update list.
        static void Start(Type type, string dir)
        {
            MedicalVars.programType = type;
            MedicalVars.dataFolderName = MedicalTasks.GetDataFolderName(type);
            MedicalVars.dataConnectionString = Config.AccessConfig(dir + "\\" + MedicalTasks.GetDataFilePath(type), "");
            MedicalVars.DataConnection = new DatabaseAdv(MedicalVars.dataConnectionString);
            System.Type tasks = type == Type.Teltazo ? typeof(Dentist.TeltazoTasks)
                : type == Type.Kiana || type == Type.Optometry ? typeof(ObraLix.KianaTasks) : typeof(RadMain.RadTasks);
            foreach (string m in new[] { "InitializeMedicalVars", "InitializeMedicalTasks", "InitializeUpdateList" })
                tasks.GetMethod(m, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            messages.Clear();
            ParizMessage.Answer = (text, caption) => { messages.Add(caption + ": " + text); return DialogResult.OK; };
        }

        static bool DBUpdate() => (bool)typeof(MedicalTasks).GetMethod("DBUpdate", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);

        [Theory]
        [InlineData(Type.Kiana, 113, "SELECT PF FROM DOCTOR WHERE PC=1234")]
        [InlineData(Type.Teltazo, 114, "SELECT PF FROM Doctor WHERE Exist=1 AND PC=51234")]
        [InlineData(Type.KianaRad, 47, "SELECT PF FROM Doctor WHERE [2K]=1 AND physType=1")]
        public void FirstRun_TemplateUnzipsAndPassesActivation(Type type, int version, string doctorQuery)
        {
            // DatabaseActivation opens the data file in the program's folder.
            string dir = Unpack(type, Application.StartupPath);
            try { FirstRun(type, version, doctorQuery, dir); }
            finally { Directory.Delete(Path.Combine(dir, MedicalTasks.GetDataFolderName(type)), true); File.Delete(dir + "/t.zip"); }
        }

        static void FirstRun(Type type, int version, string doctorQuery, string dir)
        {
            ActivationModule.LastResult = new ActivationResult { ProgramType = type, CustomerCode = "51234", CustomerName = "نام" };
            Assert.True(DatabaseActivation.UpdateDatabase(true));
            Start(type, dir);
            Assert.Equal(version, Convert.ToInt32(Scalar("SELECT version FROM tblVersion WHERE ID = 1")));
            Assert.Equal("51234", (string)Scalar("select dc from " + (type == Type.Teltazo ? "DCenter" : "Center")));
            Assert.Equal("نام", (string)Scalar(doctorQuery));
            // The start's update check: the file is at the highest registered step, so DBUpdate runs none.
            Assert.Equal(version, MedicalVars.dbUpdateList.Keys.Last());
            Assert.True(DBUpdate());
            Assert.Equal(version, MedicalVars.databaseVersion);
            Assert.True(MedicalEvents.LoadCenterData(), string.Join("|", messages));
            Assert.Empty(messages);
        }

        [Theory]
        [InlineData(Type.Kiana, "ALTER TABLE Insurance2 DROP COLUMN BankName;ALTER TABLE Insurance2 DROP COLUMN AccountNo",
            "SELECT COUNT(*) FROM Insurance2 WHERE BankName IS NULL AND AccountNo IS NULL", 6)]
        [InlineData(Type.Teltazo, "ALTER TABLE TbKValueAdv DROP COLUMN CalcYear;DELETE FROM TbKValueAdv WHERE ID>=31",
            "SELECT COUNT(*) FROM TbKValueAdv WHERE CalcYear=1401", 30)]
        [InlineData(Type.KianaRad, "DELETE FROM TbKValueAdv WHERE CalcYear=1402", "SELECT COUNT(*) FROM TbKValueAdv WHERE CalcYear=1402 AND ID=45 AND TotalCost=201000", 1)]
        public void Upgrade_FileOneStepBehind_TheLastStepBringsItToTheLastVersion(Type type, string undo, string lastStepEffect, int expected)
        {
            Start(type, Unpack(type));
            int last = MedicalVars.dbUpdateList.Keys.Last();
            Assert.True(Database.NonQuery(MedicalVars.dataConnectionString, undo.Split(';').Concat(new[] { "UPDATE tblVersion SET Version=" + (last - 1) }).ToArray()));

            // The steps' forms are answered as a user would: the year's tariffs saved, the others closed.
            int ticks = 0;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible);
                var save = f?.GetType().Name == "frmYearPrice" ? f.GetType().GetField("btnSave", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f) as Button : null;
                if (f == null) return;
                if (++ticks > 100) f.Dispose(); else if (save != null) save.PerformClick(); else f.Close();
            };
            timer.Start();
            try { Assert.True(DBUpdate(), string.Join("|", messages)); }
            finally { timer.Dispose(); }
            Assert.Equal(last, Convert.ToInt32(Scalar("SELECT version FROM tblVersion WHERE ID = 1")));
            Assert.Equal(expected, Convert.ToInt32(Scalar(lastStepEffect)));
            Assert.DoesNotContain(messages, m => m.StartsWith("Error") || m.StartsWith("خطا"));
        }
    }
}
