using System;
using System.Linq;
using System.Reflection;
using DordeRa;
using RadMain;
using Xunit;

namespace Suite.Tests
{
    /// <summary>RadMain (ElmeRix.dll): radiology, laboratory and physiotherapy.</summary>
    [Collection("MedicalVars")]
    public class RadMainTests
    {
        static int[] UpdateSteps(MedicalVars.ProgramType type)
        {
            MedicalVars.programType = type;
            typeof(GlobalVars).Assembly.GetType("RadMain.RadTasks").GetMethod("InitializeUpdateList", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            return MedicalVars.dbUpdateList.Keys.ToArray();
        }

        [Fact]
        public void UpdateStepsPerProduct()
        {
            Assert.Equal(new[] { 1, 2 }.Concat(Enumerable.Range(4, 44)), UpdateSteps(MedicalVars.ProgramType.KianaRad));
            Assert.Equal(Enumerable.Range(1, 9).Concat(Enumerable.Range(11, 37)), UpdateSteps(MedicalVars.ProgramType.KianaLab));
            Assert.Equal(Enumerable.Range(11, 37), UpdateSteps(MedicalVars.ProgramType.Physiotherapy));
        }

        [Theory]
        [InlineData(MedicalVars.ProgramType.KianaRad, "RAD.TXT", "RAD1.TXT", "RAD2.TXT")]
        [InlineData(MedicalVars.ProgramType.KianaLab, "OP.TXT", "AZM1.TXT", "AZM2.TXT")]
        [InlineData(MedicalVars.ProgramType.Physiotherapy, "FIZ.TXT", "FIZ.TXT", "FIZ2.TXT")]
        public void OutputFileNamesPerProduct(MedicalVars.ProgramType type, string tamin, string niroo, string nirooJanbaz)
        {
            MedicalVars.programType = type;
            Assert.Equal(tamin, GlobalVars.taminFileName);
            Assert.Equal(niroo, GlobalVars.nirooNormalFileName);
            Assert.Equal(nirooJanbaz, GlobalVars.nirooJanbazFileName);
            Assert.Equal("NOS1.TXT", GlobalVars.komitehFileName);
        }

        [Fact]
        public void YearTariffCoefficients()
        {
            Assert.Equal(226800, RadMain.Update.Price.UpdateYearPrice.GetProfessionalK(CalcPriceType.Public, CalculateYear.Year99Dey));
            Assert.Equal(467000, RadMain.Update.Price.UpdateYearPrice.GetTechnicalK(CalcPriceType.Public, CalculateYear.Year99Dey));
            Assert.Throws<Exception>(() => RadMain.Update.Price.UpdateYearPrice.GetTechnicalK(CalcPriceType.Public, CalculateYear.Year1402));
        }

        [Fact]
        public void PhysiotherapyNirooPricesByDegree()
        {
            Assert.Equal(215000, RadMain.Physiotherapy.PhyNirooYearPrice.GetProfessionalK(CalculateYear.Year99, 2));
            Assert.Equal(397000, RadMain.Physiotherapy.PhyNirooYearPrice.GetTechnicalK(CalculateYear.Year99Dey, 4));
            Assert.Throws<IndexOutOfRangeException>(() => RadMain.Physiotherapy.PhyNirooYearPrice.GetTechnicalK(CalculateYear.Year99, 5));
        }
    }
}
