using System;
using System.Data;
using System.IO;
using BralaTix;
using Xunit;

namespace Suite.Tests
{
    /// <summary>BralaTix's data access on an open connection, running Jet SQL (on the stand-in stubs/JetOleDb).</summary>
    public class JetOleDbTests
    {
        readonly string cs;

        public JetOleDbTests()
        {
            // xUnit builds a new instance for each test, so each test gets its own folder and
            // database.
            string dir = Path.Combine(Path.GetTempPath(), "jet_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir + "/DataV");
            File.WriteAllBytes(dir + "/DataV/Data.mdb", new byte[0]);
            cs = Config.AccessConfig(dir + "\\DataV\\Data.mdb", "pw");
            // Two rows are seeded. The test changes only PC 2, which is also the highest key.
            Assert.True(Database.NonQuery(cs, new[] { "CREATE TABLE Doctor(PC INT CONSTRAINT d PRIMARY KEY, PF TEXT(50))",
                "INSERT INTO Doctor VALUES(1,'Ali')", "INSERT INTO Doctor VALUES(2,'reza')" }));
        }

        [Fact]
        public void DatabaseAdv_OpenConnectionRunsJetSql()
        {
            var db = new DatabaseAdv(cs);
            DatabaseConnection con = db.GetOpenConnection();
            Assert.True(db.ExecuteNonQuery(con, new[] { "UPDATE Doctor SET PF=PF+'!' WHERE PC=2" }));
            // The same open connection must see the update. TOP 1 with ORDER BY PC DESC picks the
            // PC 2 row.
            Assert.True(db.ExecuteQuery(con, "SELECT TOP 1 PF FROM Doctor ORDER BY PC DESC", out DataRow r));
            db.CloseConnection(con);
            // The row is read after the connection is closed: 'reza' plus '!' gives "reza!".
            Assert.Equal("reza!", (string)r["PF"]);
        }
    }
}
