// Build tool, not part of the product: runs a data-template SQL script (DordeRa/Templates/*.sql) through
// the Jet replacement (JetOleDb) into a new data file and zips it with the password ActivationModule uses.
// Usage: TemplateBuild.exe <script.sql> <file name inside the zip> <output.zip>
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

static class Program
{
    static int Main(string[] args)
    {
        var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        Directory.CreateDirectory(dir);
        var db = Path.Combine(dir, args[1]);
        var sql = "";
        try
        {
            File.WriteAllBytes(db, new byte[0]); // an empty file is an empty SQLite database; the replacement opens only existing files
            using (var con = new JetOleDb.OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + db))
            {
                con.Open();
                var tr = con.BeginTransaction();
                foreach (var s in Statements(args[0]))
                {
                    sql = s;
                    var cmd = new JetOleDb.OleDbCommand(s, con);
                    cmd.Transaction = tr;
                    cmd.ExecuteNonQuery();
                }
                tr.Commit();
                con.Close();
            }
            using (var zip = new Ionic.Zip.ZipFile())
            {
                zip.Password = "ZIP_PASSWORD";
                zip.AddFile(db, "");
                zip.Save(args[2]);
            }
            return 0;
        }
        catch (Exception ex)
        {
            Console.Error.WriteLine(args[0] + ": error : " + ex.Message + Environment.NewLine + sql);
            return 1;
        }
        finally
        {
            Directory.Delete(dir, true);
        }
    }

    // One statement per ';' at a line end; lines starting with "--" are comments.
    static IEnumerable<string> Statements(string path)
    {
        var sb = new StringBuilder();
        foreach (var line in File.ReadAllLines(path, Encoding.UTF8))
        {
            var t = line.Trim();
            if (t.StartsWith("--")) continue;
            if (t.EndsWith(";"))
            {
                sb.AppendLine(t.Substring(0, t.Length - 1));
                yield return sb.ToString();
                sb.Clear();
            }
            else if (t.Length > 0)
                sb.AppendLine(t);
        }
    }
}
