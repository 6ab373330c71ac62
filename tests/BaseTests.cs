using System.IO;
using MedicalResource;
using Xunit;

namespace Suite.Tests
{
    public class BaseTests
    {
        [Fact]
        public void OpenHelp_CopiesTheProductsHelpFileToTemp()
        {
            string file = Path.GetTempPath() + "Help_Teltazo.chm";
            // Deleting the file first means the check below sees a fresh copy, not one left by an
            // earlier run.
            File.Delete(file);
            Help.OpenHelp(HelpType.Dandon);
            // Compiled HTML Help files begin with the signature ITSF, so this proves a real help
            // file was copied.
            Assert.Equal("ITSF", File.ReadAllText(file).Substring(0, 4));
        }

        [Fact]
        public void OpenPriceDocument_CopiesTheCharityTariffToTemp()
        {
            string file = Path.GetTempPath() + "99-Charitable.pdf";
            File.Delete(file);
            PriceDocument.OpenPriceDocument(PriceType.Charity);
            Assert.StartsWith("%PDF", File.ReadAllText(file));
        }
    }
}
