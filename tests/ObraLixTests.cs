using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using BralaTix;
using DordeRa;
using ObraLix;
using Xunit;

namespace Suite.Tests
{
    /// <summary>Sets the state a passed licence check leaves: the Kiana data file (from its template) as the connection.</summary>
    public class ObraLixData
    {
        public static readonly List<string> Messages = new List<string>();

        public ObraLixData()
        {
            ParizMessage.Answer = (text, caption) => { Messages.Add(caption + ": " + text); return System.Windows.Forms.DialogResult.OK; };
            string dir = Path.Combine(Path.GetTempPath(), "obralix_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            using (var zip = File.Create(dir + "/t.zip")) DordeRa.Activation.ActivationModule.CopyStream(MedicalDatabase.AppStream.Kiana, zip);
            Assert.True(ParizZip.UnzipFile(dir + "/t.zip", dir, "ZIP_PASSWORD"));
            string db = Path.Combine(dir, "Data.mdb");
            MedicalVars.dataConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + db;
            MedicalVars.DataConnection = new DatabaseAdv(db, "");
            KValue.LoadKValue();
        }
    }

    public class ObraLixTests : IClassFixture<ObraLixData>
    {
        static DataTable Query(string sql) { MedicalVars.DataConnection.ExecuteQuery(sql, out DataTable t); return t; }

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
