using Xunit;

namespace Suite.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void HelpTypeExists() { Assert.True(System.Enum.IsDefined(typeof(MedicalResource.HelpType), "Kiana")); }
    }
}
