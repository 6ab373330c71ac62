using System;
using System.Data;
using System.IO;
using System.Linq;
using BralaTix;
using Xunit;

namespace Suite.Tests
{
    /// <summary>Jet SQL and Jet's result types through BralaTix's data classes, on the SQLite stand-in (stubs/JetOleDb).</summary>
    public class JetOleDbTests
    {
        readonly string cs;

        public JetOleDbTests()
        {
            string dir = Path.Combine(Path.GetTempPath(), "jet_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir + "/DataV");
            File.WriteAllBytes(dir + "/DataV/Data.mdb", new byte[0]);
            cs = Config.AccessConfig(dir + "\\DataV\\Data.mdb", "pw");
            Run("CREATE TABLE Doctor(PC INT CONSTRAINT d PRIMARY KEY, PF TEXT(50), visitgroup Long Integer, flag BIT, Total INT)",
                "CREATE TABLE VisitGroup(ID Integer CONSTRAINT MyFieldConstraint PRIMARY KEY, Total INT, flag bit)",
                "CREATE TABLE PresDetail(pid INT, SID INT, MP INT, MG INT, CONSTRAINT PK_PD PRIMARY KEY (pid, SID))",
                "INSERT INTO Doctor VALUES(1,'Ali',1,True,5)", "INSERT INTO Doctor VALUES(2,'reza',0,False,6)",
                "INSERT INTO VisitGroup VALUES(1,7,True)",
                "INSERT INTO PresDetail VALUES(1,1,10,401)", "INSERT INTO PresDetail VALUES(1,2,15,402)");
        }

        void Run(params string[] sql) => Assert.True(Database.NonQuery(cs, sql));

        DataTable Query(string sql)
        {
            Assert.True(Database.Query(cs, sql, out DataTable t));
            return t;
        }

        [Fact]
        public void Top_LimitsRowsAndTypesAnEmptyProbe()
        {
            Assert.Equal(2, (int)Query("select top 1* from Doctor order by PC desc").Rows[0]["PC"]);
            DataTable probe = Query("SELECT TOP 1 * FROM Doctor WHERE PC=0");
            Assert.Equal(0, probe.Rows.Count);
            Assert.Equal(typeof(bool), probe.Columns["flag"].DataType);
            Assert.Equal(typeof(string), probe.Columns["PF"].DataType);
        }

        [Fact]
        public void IifIsNull_AndTwoK()
        {
            Run("ALTER TABLE Doctor ADD 2K int", "UPDATE Doctor SET 2K=3 WHERE PC=1");
            DataTable t = Query("SELECT PC, IIF(ISNULL(Doctor.[2K]),1,Doctor.[2K]) AS k FROM Doctor ORDER BY PC");
            Assert.Equal(3, (int)t.Rows[0]["k"]);
            Assert.Equal(1, (int)t.Rows[1]["k"]);
        }

        [Fact]
        public void LeftRight_FunctionsAndJoins()
        {
            DataTable t = Query("SELECT LEFT(PF,2) AS l, RIGHT(PF,2) AS r, Mid(PF,2,1) AS m, Len(PF) AS n, VisitGroup.Total FROM Doctor LEFT JOIN VisitGroup ON Doctor.visitgroup=VisitGroup.ID ORDER BY PC");
            Assert.Equal(new object[] { "Al", "li", "l", 3, 7 }, t.Rows[0].ItemArray);
            Assert.Equal(DBNull.Value, t.Rows[1]["Total"]);
            Assert.Equal(2, Query("SELECT PF FROM VisitGroup RIGHT JOIN Doctor ON Doctor.visitgroup=VisitGroup.ID").Rows.Count);
        }

        [Fact]
        public void Plus_JoinsTextAndAddsNumbers()
        {
            Run("ALTER TABLE PresDetail ALTER COLUMN MG NVARCHAR(10)", "UPDATE PresDetail SET MG='40'+Mid(MG,3,1)+'9' WHERE SID=1");
            Assert.Equal("4019", (string)Query("SELECT MG FROM PresDetail WHERE SID=1").Rows[0]["MG"]);
            DataTable t = Query("SELECT PF + ' - ' + Str(PC) AS s, Total*2+PC AS x, MG+PF AS y FROM Doctor, PresDetail WHERE PC=1 AND SID=2");
            Assert.Equal(new object[] { "Ali -  1", 11, "402Ali" }, t.Rows[0].ItemArray);
        }

        [Fact]
        public void CInt_RoundsHalfToEven_StrPadsNonNegative()
        {
            Run("UPDATE Doctor SET Total=CInt(Total*1.5)");
            DataTable t = Query("SELECT Total, Str(-PC) AS s, Str(PC) AS p FROM Doctor ORDER BY PC");
            Assert.Equal(new object[] { 8, "-1", " 1" }, t.Rows[0].ItemArray); // 7.5 -> 8
            Assert.Equal(9, (int)t.Rows[1]["Total"]); // 9.0
            Run("UPDATE Doctor SET Total=CInt(4.5)");
            Assert.Equal(4, (int)Query("SELECT Total FROM Doctor").Rows[0]["Total"]);
        }

        [Fact]
        public void AlterColumn_KeepsDataAndNewType()
        {
            Run("ALTER TABLE PresDetail ALTER COLUMN MG NVARCHAR(10)", "ALTER TABLE Doctor ALTER COLUMN PF NVARCHAR(80)");
            Assert.Equal("401", (string)Query("SELECT MG FROM PresDetail ORDER BY SID").Rows[0]["MG"]);
            Assert.Equal("Ali", (string)Query("SELECT PF FROM Doctor WHERE PF='ali'").Rows[0]["PF"]); // Jet compares text without case
        }

        [Fact]
        public void PrimaryKey_DropIndexAndAddConstraint()
        {
            Assert.False(Database.NonQuery(cs, new[] { "INSERT INTO PresDetail VALUES(1,1,0,0)" }));
            Run("DROP INDEX PrimaryKey ON PresDetail", "INSERT INTO PresDetail VALUES(1,1,0,0)");
            Assert.False(Database.NonQuery(cs, new[] { "ALTER TABLE PresDetail ADD CONSTRAINT PK2 PRIMARY KEY (pid, SID)" }));
            Run("DELETE FROM PresDetail WHERE MP=0", "ALTER TABLE PresDetail ADD CONSTRAINT PK2 PRIMARY KEY (pid, SID)");
            Assert.False(Database.NonQuery(cs, new[] { "INSERT INTO PresDetail VALUES(1,2,0,0)" }));
        }

        [Fact]
        public void AddCounter_NumbersOldAndNewRows()
        {
            Run("ALTER TABLE PresDetail ADD COLUMN ID COUNTER", "ALTER TABLE PresDetail ADD CONSTRAINT PresDetail_PK_ID PRIMARY KEY (ID)",
                "INSERT INTO PresDetail(pid,SID,MP,MG) VALUES(2,1,1,1)");
            DataTable t = Query("SELECT ID FROM PresDetail ORDER BY ID");
            Assert.Equal(new[] { 1, 2, 3 }, new[] { (int)t.Rows[0][0], (int)t.Rows[1][0], (int)t.Rows[2][0] });
        }

        [Fact]
        public void Bit_IsNeverNull()
        {
            Run("ALTER TABLE Doctor ADD Soldier BIT", "INSERT INTO Doctor(PC,PF) VALUES(3,'x')");
            DataTable t = Query("SELECT Soldier, flag FROM Doctor WHERE PC IN (1,3) ORDER BY PC");
            Assert.Equal(new object[] { false, true }, t.Rows[0].ItemArray);
            Assert.Equal(new object[] { false, false }, t.Rows[1].ItemArray);
            Assert.Equal(1, Query("SELECT PC FROM Doctor WHERE flag=True").Rows.Count);
        }

        [Fact]
        public void ResultTypes_AsJetGaveThem()
        {
            Assert.True(Database.ExecuteScalar(cs, "select count(*) from Doctor where flag=false", out object n));
            Assert.Equal(1, (int)n);
            DataRow r = Query("SELECT SUM(MP) AS SumOfMP, MAX(SID) AS m FROM PresDetail").Rows[0];
            Assert.Equal(25.0, (double)r["SumOfMP"]);
            Assert.Equal(2, (int)r["m"]);
            Assert.Equal(3L, Database.MaxField(cs, "Doctor", "PC")); // next key
        }

        [Fact]
        public void StarJoin_NamesClashesTableColumn()
        {
            DataTable t = Query("SELECT Doctor.*, VisitGroup.* FROM Doctor INNER JOIN VisitGroup ON Doctor.visitgroup = VisitGroup.ID");
            Assert.Equal(5, (int)t.Rows[0]["Doctor.Total"]);
            Assert.Equal(7, (int)t.Rows[0]["visitgroup.Total"]);
            Assert.True(t.Columns.Contains("PF") && t.Columns.Contains("Doctor.flag") && !t.Columns.Contains("Total"));
            t = Query("SELECT Doctor.PF, D2.Total FROM Doctor INNER JOIN (VisitGroup INNER JOIN Doctor AS D2 ON VisitGroup.ID = D2.visitgroup) ON Doctor.visitgroup = VisitGroup.ID");
            Assert.Equal(new[] { "PF", "Total" }, t.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(2, Query("SELECT Doctor.PF, COUNT(*) AS n FROM (SELECT Doctor.PC, Doctor.PF FROM Doctor) A GROUP BY A.PF").Rows.Count);
        }

        [Fact]
        public void Batch_FailingStatementRollsBackAll()
        {
            Assert.False(Database.NonQuery(cs, new[] { "ALTER TABLE Doctor ALTER COLUMN PF NVARCHAR(5)", "DELETE FROM Doctor", "INSERT INTO Nowhere VALUES(1)" }));
            Assert.Equal(2, Query("SELECT * FROM Doctor").Rows.Count);
            var con = new OleDbConnection(cs);
            con.Open();
            Assert.False(AccessDatabase.NonQuery(con, new[] { "DELETE FROM Doctor", "bad sql" }));
            con.Close();
            Assert.Equal(2, Query("SELECT * FROM Doctor").Rows.Count);
        }

        [Fact]
        public void Parameters_BindInOrder()
        {
            var cmd = new OleDbCommand("SELECT PC FROM Doctor WHERE PF + ? = ? AND PC > ?");
            cmd.Parameters.AddWithValue("@a", "!");
            cmd.Parameters.AddWithValue("@b", "ALI!");
            cmd.Parameters.AddWithValue("@c", 0);
            Assert.True(Database.Query(cs, cmd, out DataTable t));
            Assert.Equal(1, (int)t.Rows[0]["PC"]);
        }

        [Fact]
        public void DatabaseAdv_OpenConnectionRunsJetSql()
        {
            var db = new DatabaseAdv(cs);
            DatabaseConnection con = db.GetOpenConnection();
            Assert.True(db.ExecuteNonQuery(con, new[] { "UPDATE Doctor SET PF=PF+'!' WHERE PC=2" }));
            Assert.True(db.ExecuteQuery(con, "SELECT TOP 1 PF FROM Doctor ORDER BY PC DESC", out DataRow r));
            db.CloseConnection(con);
            Assert.Equal("reza!", (string)r["PF"]);
        }
    }
}
