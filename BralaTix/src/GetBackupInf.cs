/*
 * Reads the logical data and log file names, and the original data folder, from a SQL Server
 * backup file. The overloads differ only in how the server is chosen: a ServerType or a server
 * name becomes a Windows-authentication connection. They all end in the SqlConnection overload,
 * which runs RESTORE FILELISTONLY. Every out value starts empty and stays empty on any failure.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;

internal static class GetBackupInf
{
    public static void GetPath(ServerType servertype, string path, string password, out string dataFile, out string logFile, out string dbOldPath)
    {
        if (servertype == ServerType.Local)
            GetPath(".\\", path, password, out dataFile, out logFile, out dbOldPath);

        else if (servertype == ServerType.SqlExpress)
            GetPath(".\\SQLEXPRESS", path, password, out dataFile, out logFile, out dbOldPath);
        else
        {
            // An unrecognized server type returns empty strings without contacting a server.
            dataFile = logFile = dbOldPath = "";
            return;
        }
    }
    public static void GetPath(string path, string password, out string dataFile, out string logFile, out string dbOldPath)
    => GetPath(".\\", path, password, out dataFile, out logFile, out dbOldPath);
    public static void GetPath(string serverName, string path, string password, out string dataFile, out string logFile, out string dbOldPath)
        => GetPath(new SqlConnection
        (
            new SqlConnectionStringBuilder()
            {
                DataSource = serverName,
                IntegratedSecurity = true
            }.ConnectionString), path, password, out dataFile, out logFile, out dbOldPath);

    public static void GetPath(SqlConnection con, string path, string password,
        out string dataFile, out string logFile, out string dbOldPath)
    {
        DataTable dt = new DataTable();
        // Single quotes are doubled so the path stays inside the SQL string literal, and a null
        // path becomes an empty literal.
        string cmdtxt = "RESTORE FILELISTONLY FROM DISK = '" + (path ?? "").Replace("'", "''") + "'";
        // An empty password leaves out the WITH clause entirely.
        if (password != "")
        {
            cmdtxt += " WITH password='" + (password ?? "").Replace("'", "''") + "'";
        }
        dataFile = logFile = dbOldPath = "";
        try
        {
            // Fill opens a closed connection itself and closes it again afterwards.
            new SqlDataAdapter(cmdtxt, con).Fill(dt);
            foreach (DataRow dr in dt.Rows)
            {
                string Type = (string)dr["Type"];
                // Type D rows are data files and L rows are log files. If there are several D
                // rows, the last one sets both dataFile and dbOldPath.
                if (Type == "D")
                {
                    dataFile = (string)dr["LogicalName"];
                    dbOldPath = Path.GetDirectoryName((string)dr["PhysicalName"]);
                }
                else if (Type == "L")
                {
                    logFile = (string)dr["LogicalName"];
                }
            }
        }
        catch
        {

        }
    }
    public enum ServerType { Local, SqlExpress };
}
