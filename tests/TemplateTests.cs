using System;
using System.Data;
using System.IO;
using BralaTix;
using DordeRa;
using DordeRa.Activation;
using MedicalDatabase;
using Xunit;

namespace Suite.Tests
{
    /// <summary>First run of each product: its template from AppStream, unzipped by the code's own unzip, passes
    /// DatabaseActivation and then answers the queries the product's start and jobs rest on.</summary>
    public class TemplateTests
    {
        [Theory]
        [InlineData(MedicalVars.ProgramType.Kiana, 113, "SELECT PF FROM DOCTOR WHERE PC=1234")]
        [InlineData(MedicalVars.ProgramType.Optometry, 113, "SELECT PF FROM Doctor WHERE pg=5")]
        [InlineData(MedicalVars.ProgramType.Teltazo, 114, "SELECT PF FROM Doctor WHERE Exist=1 AND PC=51234")]
        [InlineData(MedicalVars.ProgramType.KianaRad, 47, "SELECT PF FROM Doctor WHERE [2K]=1 AND physType=1")]
        [InlineData(MedicalVars.ProgramType.KianaLab, 47, "SELECT PF FROM Doctor WHERE flag=True")]
        [InlineData(MedicalVars.ProgramType.Physiotherapy, 47, "SELECT PF FROM Doctor WHERE PG=1")]
        public void FirstRun_TemplateUnzipsAndPassesActivation(MedicalVars.ProgramType type, int version, string doctorQuery)
        {
            string dir = Path.Combine(Path.GetTempPath(), "tpl_" + Guid.NewGuid().ToString("N"));
            string folder = Path.Combine(dir, MedicalTasks.GetDataFolderName(type));
            Directory.CreateDirectory(folder);
            var stream = type == MedicalVars.ProgramType.Teltazo ? AppStream.Teltazo : type == MedicalVars.ProgramType.Kiana ? AppStream.Kiana
                : type == MedicalVars.ProgramType.Optometry ? AppStream.Optometry : type == MedicalVars.ProgramType.KianaRad ? AppStream.KianaRad
                : type == MedicalVars.ProgramType.KianaLab ? AppStream.KianaLab : AppStream.KianaPhy;
            using (var zip = File.Create(dir + "/t.zip")) ActivationModule.CopyStream(stream, zip);
            Assert.True(ParizZip.UnzipFile(dir + "/t.zip", folder, "ZIP_PASSWORD"));

            // DatabaseActivation opens the data file by its relative path, from the program's folder.
            string old = Environment.CurrentDirectory;
            Environment.CurrentDirectory = dir;
            try
            {
                ActivationModule.LastResult = new ActivationResult { ProgramType = type, CustomerCode = "51234", CustomerName = "نام" };
                Assert.True(DatabaseActivation.UpdateDatabase(true));
            }
            finally { Environment.CurrentDirectory = old; }

            string cs = Config.AccessConfig(dir + "\\" + MedicalTasks.GetDataFilePath(type), "");
            Assert.True(Database.Query(cs, "SELECT version FROM tblVersion WHERE ID = 1", out DataRow v));
            Assert.Equal(version, (int)v[0]);
            Assert.True(Database.Query(cs, "select dc from " + (type == MedicalVars.ProgramType.Teltazo ? "DCenter" : "Center"), out DataRow c));
            Assert.Equal("51234", (string)c["dc"]);
            Assert.True(Database.Query(cs, doctorQuery, out DataRow d));
            Assert.Equal("نام", (string)d["PF"]);
        }
    }
}
