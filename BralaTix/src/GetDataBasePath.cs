/*
 * Finds the folder that holds the master database's file on a SQL Server instance. It reads
 * master's filename from master.dbo.sysdatabases and takes the directory part. Server types and
 * server names become Windows-authentication connections. Any failure or unknown server type
 * returns null.
 */
using System.Data.SqlClient;
using System.IO;

internal static class GetDataBasePath
{
    public static string GetPath(ServerType servertype)
    {
        if (servertype == ServerType.Local)
            return GetPath(".\\");
        else if (servertype == ServerType.SqlExpress)
            return GetPath(".\\SQLEXPRESS");
        else
            return null;
    }
    public static string GetPath(string serverName)
        => GetPath_(serverName);
    public static string GetPath()
        => GetPath_(".\\");
    /// <summary>
    /// This overload opens the caller's connection itself, so the connection must be closed when
    /// passed in; otherwise Open throws and null is returned.
    /// </summary>
    public static string GetPath(SqlConnection con)
    {
        string cmdtxt = "SELECT filename " +
                        "FROM master.dbo.sysdatabases " +
                        "WHERE name = 'master'";
        try
        {
            con.Open();
            SqlCommand com = new SqlCommand(cmdtxt, con);
            string masterLDF_PATH = (string)com.ExecuteScalar();
            con.Close();
            // For example, a filename of C:\Data\master.mdf yields C:\Data.
            return Path.GetDirectoryName(masterLDF_PATH);
        }
        catch
        {
            return null;
        }
    }
    /// <summary>
    /// Runs the same query as the SqlConnection overload, but on a connection built from
    /// serverName.
    /// </summary>
    private static string GetPath_(string serverName)
    {
        SqlConnectionStringBuilder cs = new SqlConnectionStringBuilder()
        {
            DataSource = serverName,
            IntegratedSecurity = true
        };

        SqlConnection con = new SqlConnection(cs.ConnectionString);
        string cmdtxt = "SELECT filename " +
                        "FROM master.dbo.sysdatabases " +
                        "WHERE name = 'master'";
        try
        {
            con.Open();
            SqlCommand com = new SqlCommand(cmdtxt, con);
            string masterLDF_PATH = (string)com.ExecuteScalar();
            con.Close();
            return Path.GetDirectoryName(masterLDF_PATH);
        }
        catch
        {
            return null;
        }
    }

    public enum ServerType { Local, SqlExpress };
}
