using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace BralaTix
{
    /// <summary>
    /// Brireria veri tabanı işlemleri kütüphanesi.
    /// </summary>
    public class Database
    {
        #region Private Enums

        /// <summary>
        /// Chooses between the SqlClient and OleDb paths. Every static method below sets it from
        /// the connection string alone.
        /// </summary>
        private enum ConnectionType { Sql, OleDb };

        #endregion

        #region Public Methods

        /// <summary>
        /// Bağlantı tipini bulur.
        /// </summary>
        /// <param name="constr">Connection string</param>
        /// <returns>ConnectionType</returns>
        private static ConnectionType GetConnectionType(string constr)
        {
            // Any connection string containing "provider", in any case, takes the OleDb path.
            // "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=a.mdb" gives OleDb, and "Data
            // Source=.;Initial Catalog=x;Integrated Security=True" gives Sql. A null string throws
            // here.
            return constr.ToLower().Contains("provider") ? ConnectionType.OleDb : ConnectionType.Sql;
        }

        /// <summary>
        /// INSERT, UPDATE ve DELETE açıklamalarını çalıştırır.
        /// </summary>
        /// <param name="constr">Connection string.</param>
        /// <param name="cmd">Komut, bağlantı tipine bağlı olarak OleDbCommand yada SqlCommand olmalıdır.</param>
        /// <param name="stringConversion">Datetime tipi farklı sistemlere göre değiştiği için, yapılacak dönüşüm tayin edilir</param>
        /// <returns>Başarılı ise 'true'.</returns>
        public static bool NonQuery(
            string constr, object cmd, BrireriaSafeString stringConversion)
        {
            // Any failure, including a cast error when the command type does not match the
            // connection string, is logged and turned into false.
            try
            {
                // The caller must pass a SqlCommand for a SqlClient string and an OleDbCommand for
                // a provider string. Otherwise the cast below throws.
                if (GetConnectionType(constr) == ConnectionType.Sql)
                {
                    // The caller's command object is changed in place: its Connection is replaced
                    // and its CommandText is rewritten by SafeString. Running the same command
                    // twice applies the conversion twice.
                    SqlConnection conn = new SqlConnection(constr);
                    ((SqlCommand)cmd).Connection = conn;
                    ((SqlCommand)cmd).CommandText = stringConversion.SafeString(((SqlCommand)cmd).CommandText);
                    // The connection is opened only after CommandText has been converted, so the
                    // text that runs is always the converted text.
                    conn.Open();
                    try
                    {
                        ((SqlCommand)cmd).ExecuteNonQuery();
                    }
                    finally
                    {
                        // Close is reached whether or not ExecuteNonQuery succeeds.
                        conn.Close();
                    }
                    return true;
                }
                else
                {
                    // This is the provider-string branch. It follows the same in-place rules as
                    // the SqlClient branch.
                    OleDbConnection conn = new OleDbConnection(constr);
                    ((OleDbCommand)cmd).Connection = conn;
                    ((OleDbCommand)cmd).CommandText = stringConversion.SafeString(((OleDbCommand)cmd).CommandText);
                    conn.Open();
                    try
                    {
                        ((OleDbCommand)cmd).ExecuteNonQuery();
                    }
                    finally
                    {
                        conn.Close();
                    }
                    return true;
                }
            }
            catch (System.Exception x)
            {
                // The catch reads CommandText back through IDbCommand, so the log shows whatever
                // text the command held when it failed.
                Error.SaveToFile(x, "NonQuery _ CommandText: " + ((IDbCommand)cmd).CommandText);
                return false;
            }
        }

        /// <summary>
        /// INSERT, UPDATE ve DELETE açıklamalarını çalıştırır.
        /// </summary>
        /// <param name="constr">Connection string.</param>
        /// <param name="cmdtxt">Sql açıklaması.</param>
        /// <param name="stringConversion">Datetime tipi farklı sistemlere göre değiştiği için, yapılacak dönüşüm tayin edilir</param>
        /// <param name="commandTimeout">Komut zaman aşım süresi</param>
        /// <returns>Başarılı ise 'true'.</returns>
        public static bool NonQuery(string constr, string cmdtxt, BrireriaSafeString stringConversion, int commandTimeout)
        {
            // Every failure, including a null connection string reaching GetConnectionType, is
            // logged and returned as false.
            try
            {
                if (GetConnectionType(constr) == ConnectionType.Sql)
                {
                    SqlConnection conn = new SqlConnection(constr);
                    // SafeString runs once on the raw text, before the command is built.
                    SqlCommand cmd = new SqlCommand(stringConversion.SafeString(cmdtxt), conn);
                    // A timeout of 0 keeps the provider's default timeout, so 0 never means "no
                    // limit" in this overload.
                    if (commandTimeout != 0)
                        cmd.CommandTimeout = commandTimeout;
                    conn.Open();
                    // The affected row count is discarded. Use the out-int overload to read it.
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    finally
                    {
                        conn.Close();
                    }
                    return true;
                }
                else
                {
                    OleDbConnection conn = new OleDbConnection(constr);
                    OleDbCommand cmd = new OleDbCommand(stringConversion.SafeString(cmdtxt), conn);
                    if (commandTimeout != 0)
                        cmd.CommandTimeout = commandTimeout;
                    conn.Open();
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    finally
                    {
                        conn.Close();
                    }
                    return true;
                }
            }
            catch (System.Exception x)
            {
                // The log records the text as passed in, before SafeString was applied.
                Error.SaveToFile(x, "NonQuery _ CommandText: " + cmdtxt);
                return false;
            }
        }


        /// <summary>
        /// INSERT, UPDATE ve DELETE açıklamalarını çalıştırır.
        /// </summary>
        /// <param name="constr">Connection string.</param>
        /// <param name="cmdtxt">Sql açıklaması.</param>
        /// <param name="stringConversion">Datetime tipi farklı sistemlere göre değiştiği için, yapılacak dönüşüm tayin edilir</param>
        /// <returns>Başarılı ise 'true'.</returns>
        public static bool NonQuery(string constr, string cmdtxt, BrireriaSafeString stringConversion)
        {
            // A timeout of 0 means the provider default, as the four-argument overload treats it.
            return NonQuery(constr, cmdtxt, stringConversion, 0);
        }

        /// <summary>
        /// INSERT, UPDATE ve DELETE açıklamalarını çalıştırır.
        /// </summary>
        /// <param name="constr">Connection string.</param>
        /// <param name="cmdtxt">Sql açıklaması.</param>
        /// <param name="cnt">Etkilenen satır sayısı</param>
        /// <param name="stringConversion">Datetime tipi farklı sistemlere göre değiştiği için, yapılacak dönüşüm tayin edilir</param>
        /// <returns>Başarılı ise 'true'.</returns>
        public static bool NonQuery(string constr, string cmdtxt, out int cnt, BrireriaSafeString stringConversion)
        {
            // cnt stays 0 when the call fails.
            cnt = 0;
            try
            {
                if (GetConnectionType(constr) == ConnectionType.Sql)
                {
                    SqlConnection conn = new SqlConnection(constr);
                    SqlCommand cmd = new SqlCommand(stringConversion.SafeString(cmdtxt), conn);
                    conn.Open();
                    // This holds the count the provider reports for the statement.
                    try
                    {
                        cnt = cmd.ExecuteNonQuery();
                    }
                    finally
                    {
                        conn.Close();
                    }
                    return true;
                }
                else
                {
                    OleDbConnection conn = new OleDbConnection(constr);
                    OleDbCommand cmd = new OleDbCommand(stringConversion.SafeString(cmdtxt), conn);
                    conn.Open();
                    try
                    {
                        cnt = cmd.ExecuteNonQuery();
                    }
                    finally
                    {
                        conn.Close();
                    }
                    return true;
                }
            }
            catch (System.Exception x)
            {
                Error.SaveToFile(x, "NonQuery _ CommandText: " + cmdtxt);
                return false;
            }
        }

        /// <summary>
        /// Birden fazla sql komutunu tek transaction içinde çalıştırır.
        /// </summary>
        /// <param name="constr">Connection string.</param>
        /// <param name="cmd">Komutlar, bağlantı tipine bağlı olarak OleDbCommand dizisi yada SqlCommand dizisi olmalıdır.</param>
        /// <param name="stringConversion">Datetime tipi farklı sistemlere göre değiştiği için, yapılacak dönüşüm tayin edilir.</param>
        /// <returns>Sonuç.</returns>
        public static bool NonQuery(string constr, object[] cmd, BrireriaSafeString stringConversion)
        {
            // cmdtxt holds the text of the command being run, so the log names the statement that
            // failed.
            string cmdtxt = "";
            // GetConnectionType sits outside the try here. A null connection string throws to the
            // caller instead of returning false.
            if (GetConnectionType(constr) == ConnectionType.Sql)
            {
                SqlConnection conn = new SqlConnection(constr);
                SqlTransaction transaction = null;
                try
                {
                    // Every command in the array shares this one connection and transaction.
                    // Either all of them commit or all of them roll back.
                    conn.Open();
                    transaction = conn.BeginTransaction();

                    // The commands run in array order. An empty array commits an empty transaction
                    // and returns true.
                    foreach (object o in cmd)
                    {
                        ((SqlCommand)o).CommandText = stringConversion.SafeString(((SqlCommand)o).CommandText);
                        // The text is captured after SafeString, so the log shows the converted
                        // form.
                        cmdtxt = ((SqlCommand)o).CommandText;
                        ((SqlCommand)o).Connection = conn;
                        ((SqlCommand)o).Transaction = transaction;
                        ((SqlCommand)o).ExecuteNonQuery();
                    }

                    // Commit is reached only when every command has succeeded.
                    transaction.Commit();
                    conn.Close();
                    return true;
                }
                catch (System.Exception x)
                {
                    // The transaction is still null when Open or BeginTransaction failed. The
                    // rollback attempt then throws, and that error is swallowed so the original
                    // exception is the one logged.
                    try
                    {
                        transaction.Rollback();
                    }
                    catch { }
                    conn.Close();
                    // The failing command's text is logged, or an empty string when the failure
                    // came before any command ran.
                    Error.SaveToFile(x, "NonQuery _ CommandText: " + cmdtxt);
                    return false;
                }
            }
            else
            {
                // Each element must be an OleDbCommand. The caller's objects are changed in place,
                // as in the SqlClient branch.
                OleDbConnection conn = new OleDbConnection(constr);
                OleDbTransaction transaction = null;
                cmdtxt = "";
                try
                {
                    // As in the SqlClient branch, the commands run in order under one transaction.
                    conn.Open();
                    transaction = conn.BeginTransaction();

                    foreach (object o in cmd)
                    {
                        ((OleDbCommand)o).CommandText = stringConversion.SafeString(((OleDbCommand)o).CommandText);
                        cmdtxt = ((OleDbCommand)o).CommandText;
                        ((OleDbCommand)o).Connection = conn;
                        ((OleDbCommand)o).Transaction = transaction;
                        ((OleDbCommand)o).ExecuteNonQuery();
                    }
                    transaction.Commit();
                    conn.Close();
                    return true;
                }
                catch (System.Exception x)
                {
                    // Any error from the rollback itself is swallowed so the logged exception
                    // stays the original one.
                    try
                    {
                        transaction.Rollback();
                    }
                    catch { }
                    conn.Close();
                    Error.SaveToFile(x, "NonQuery _ CommandText: " + cmdtxt);
                    return false;
                }
            }
        }

        /// <summary>
        /// Birden fazla sql komutunu tek transaction içinde çalıştırır.
        /// </summary>
        /// <param name="constr">Connection string.</param>
        /// <param name="cmdtxt">Sql kodları.</param>
        /// <param name="stringConversion">Datetime tipi farklı sistemlere göre değiştiği için, yapılacak dönüşüm tayin edilir</param>
        /// <returns>Sonuç.</returns>
        public static bool NonQuery(string constr, string[] cmdtxt, BrireriaSafeString stringConversion)
        {
            // A timeout of 0 keeps the provider default for every statement.
            return NonQuery(constr, cmdtxt, stringConversion, 0);
        }

        /// <summary>
        /// Birden fazla sql komutunu tek transaction içinde çalıştırır.
        /// </summary>
        /// <param name="constr">Connection string.</param>
        /// <param name="cmdtxt">Sql kodları.</param>
        /// <param name="commandTimout">Zaman aşımı. (saniye)</param>
        /// <param name="stringConversion">Datetime tipi farklı sistemlere göre değiştiği için, yapılacak dönüşüm tayin edilir</param>
        /// <returns>Sonuç.</returns>
        public static bool NonQuery(string constr, string[] cmdtxt, BrireriaSafeString stringConversion, int commandTimout)
        {
            // _cmdtxt records the raw text, before SafeString, of the statement being run, for the
            // log.
            string _cmdtxt = "";
            if (GetConnectionType(constr) == ConnectionType.Sql)
            {
                SqlConnection conn = new SqlConnection(constr);
                SqlTransaction transaction = null;
                // A single command object is reused for every statement, so the timeout set here
                // applies to each of them.
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                // A timeout of 0 keeps the default.
                if (commandTimout != 0)
                    cmd.CommandTimeout = commandTimout;
                try
                {
                    conn.Open();
                    transaction = conn.BeginTransaction();
                    cmd.Transaction = transaction;
                    // The statements run in order inside one transaction. An empty array commits
                    // nothing and returns true.
                    foreach (string txt in cmdtxt)
                    {
                        _cmdtxt = txt;
                        cmd.CommandText = stringConversion.SafeString(txt);
                        cmd.ExecuteNonQuery();
                    }
                    transaction.Commit();
                    conn.Close();
                    return true;
                }
                catch (System.Exception x)
                {
                    // The transaction is null if Open or BeginTransaction failed. The resulting
                    // rollback error is swallowed.
                    try
                    {
                        transaction.Rollback();
                    }
                    catch { }
                    conn.Close();
                    Error.SaveToFile(x, "NonQuery _ CommandText: " + _cmdtxt);
                    return false;
                }
            }
            else
            {
                // This is the same flow for provider strings, using one reused OleDbCommand.
                OleDbConnection conn = new OleDbConnection(constr);
                OleDbTransaction transaction = null;
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = conn;
                if (commandTimout != 0)
                    cmd.CommandTimeout = commandTimout;
                _cmdtxt = "";
                try
                {
                    conn.Open();
                    transaction = conn.BeginTransaction();
                    cmd.Transaction = transaction;
                    foreach (string txt in cmdtxt)
                    {
                        _cmdtxt = txt;
                        cmd.CommandText = stringConversion.SafeString(txt);
                        cmd.ExecuteNonQuery();
                    }
                    transaction.Commit();
                    conn.Close();
                    return true;
                }
                catch (System.Exception x)
                {
                    try
                    {
                        transaction.Rollback();
                    }
                    catch { }
                    conn.Close();
                    Error.SaveToFile(x, "NonQuery _ CommandText: " + _cmdtxt);
                    return false;
                }
            }
        }

        /// <summary>
        /// INSERT, UPDATE ve DELETE açıklamalarını çalıştırır.
        /// </summary>
        /// <param name="constr">Connection string.</param>
        /// <param name="cmd">Komut, bağlantı tipine bağlı olarak OleDbCommand yada SqlCommand olmalıdır.</param>
        /// <returns>Başarılı ise 'true'.</returns>
        public static bool NonQuery(string constr, object cmd)
        {
            // CharacterChangeMode.None is what all the short overloads pass to SafeString.
            return NonQuery(constr, cmd, new BrireriaSafeString(CharacterChangeMode.None));
        }

        /// <summary>
        /// INSERT, UPDATE ve DELETE açıklamalarını çalıştırır.
        /// </summary>
        /// <param name="constr">Connection string.</param>
        /// <param name="cmdtxt">Sql açıklaması.</param>
        /// <returns>Başarılı ise 'true'.</returns>
        public static bool NonQuery(string constr, string cmdtxt)
        {
            return NonQuery(constr, cmdtxt, new BrireriaSafeString(CharacterChangeMode.None));
        }

        /// <summary>
        /// INSERT, UPDATE ve DELETE açıklamalarını çalıştırır.
        /// </summary>
        /// <param name="constr">Connection string.</param>
        /// <param name="cmdtxt">Sql açıklaması.</param>
        /// <param name="cnt">Etkilenen satır sayısı</param>
        /// <returns>Başarılı ise 'true'.</returns>
        public static bool NonQuery(string constr, string cmdtxt, out int cnt)
        {
            return NonQuery(constr, cmdtxt, out cnt, new BrireriaSafeString(CharacterChangeMode.None));
        }

        /// <summary>
        /// Birden fazla sql komutunu tek transaction içinde çalıştırır.
        /// </summary>
        /// <param name="constr">Connection string.</param>
        /// <param name="cmd">Komutlar, bağlantı tipine bağlı olarak OleDbCommand dizisi yada SqlCommand dizisi olmalıdır.</param>
        /// <returns>Sonuç.</returns>
        public static bool NonQuery(string constr, object[] cmd)
        {
            return NonQuery(constr, cmd, new BrireriaSafeString(CharacterChangeMode.None));
        }

        /// <summary>
        /// Birden fazla sql komutunu tek transaction içinde çalıştırır.
        /// </summary>
        /// <param name="constr">Connection string.</param>
        /// <param name="cmdtxt">Sql kodları.</param>
        /// <returns>Sonuç.</returns>
        public static bool NonQuery(string constr, string[] cmdtxt)
        {
            return NonQuery(constr, cmdtxt, new BrireriaSafeString(CharacterChangeMode.None));
        }

        /// <summary>
        /// ExecuteReader kullanarak dataset döndürür.
        /// </summary>
        /// <param name="constr">Connection string.</param>
        /// <param name="cmdtxt">Sql açıklaması.</param>
        /// <param name="dataSet">DataSet.</param>
        /// <param name="stringConversion">Datetime tipi farklı sistemlere göre değiştiği için, yapılacak dönüşüm tayin edilir</param>
        /// <returns>Başarılı ise 'true'.</returns>
        public static bool Query(string constr, string cmdtxt, out DataSet dataSet, BrireriaSafeString stringConversion)
        {
            // On success the DataSet is filled. On failure it is replaced with null, so callers
            // must check the return value before using it.
            dataSet = new DataSet();

            try
            {
                if (GetConnectionType(constr) == ConnectionType.Sql)
                {
                    SqlConnection conn = new SqlConnection(constr);
                    // Fill opens the closed connection and closes it again itself, so no Open or
                    // Close call is needed here.
                    SqlDataAdapter da = new SqlDataAdapter(stringConversion.SafeString(cmdtxt), conn);
                    da.Fill(dataSet);
                    return true;
                }
                else
                {
                    OleDbConnection conn = new OleDbConnection(constr);
                    // A multi-statement batch produces one table per result set in the DataSet.
                    OleDbDataAdapter da = new OleDbDataAdapter(stringConversion.SafeString(cmdtxt), conn);
                    da.Fill(dataSet);
                    return true;
                }
            }
            catch (System.Exception x)
            {
                Error.SaveToFile(x, "Query(ds) _ CommandText: " + cmdtxt);
                dataSet = null;
                return false;
            }
        }

        /// <summary>
        /// ExecuteReader kullanarak datatable döndürür.
        /// </summary>
        /// <param name="constr">Connection string.</param>
        /// <param name="cmdtxt">Sql açıklaması.</param>
        /// <param name="dataTable">DataTable.</param>
        /// <param name="stringConversion">Datetime tipi farklı sistemlere göre değiştiği için, yapılacak dönüşüm tayin edilir</param>
        /// <param name="commandTimout">Zaman aşım süresi</param>
        /// <returns>Başarılı ise 'true'.</returns>
        public static bool Query(string constr, string cmdtxt, out DataTable dataTable, BrireriaSafeString stringConversion, int commandTimout)
        {
            // This DataTable is returned on success. On failure the out value becomes null.
            dataTable = new DataTable();

            try
            {
                if (GetConnectionType(constr) == ConnectionType.Sql)
                {
                    SqlConnection conn = new SqlConnection(constr);
                    SqlCommand cmd = new SqlCommand(stringConversion.SafeString(cmdtxt), conn);
                    // A timeout of -1 leaves the default. Zero or more is applied as given, so 0
                    // here sets SqlCommand to no time limit, unlike the NonQuery overloads.
                    if (commandTimout >= 0)
                        cmd.CommandTimeout = commandTimout;
                    conn.Open();
                    // With CloseConnection, closing the reader also closes the connection. Load
                    // reads the reader to the end and closes it.
                    try
                    {
                        SqlDataReader rdr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                        DataTable dt = new DataTable();

                        dataTable.Load(rdr);
                    }
                    finally
                    {
                        conn.Close();
                    }

                    return true;
                }
                else
                {
                    // This branch uses an adapter, so commandTimout has no effect on provider
                    // strings.
                    OleDbConnection conn = new OleDbConnection(constr);
                    OleDbDataAdapter da = new OleDbDataAdapter(stringConversion.SafeString(cmdtxt), conn);
                    da.Fill(dataTable);
                    return true;
                }
            }
            catch (System.Exception x)
            {
                Error.SaveToFile(x, "Query(dt) _ CommandText: " + cmdtxt);
                dataTable = null;
                return false;
            }
        }

        /// <summary>
        /// ExecuteReader kullanarak datatable döndürür.
        /// </summary>
        /// <param name="constr">Connection string.</param>
        /// <param name="cmd">Sql komutu. Bağlantı tipine bağlı olarak OleDbCommand yada SqlCommand olmalıdır.</param>
        /// <param name="dataTable">DataTable.</param>
        /// <param name="stringConversion">Datetime tipi farklı sistemlere göre değiştiği için, yapılacak dönüşüm tayin edilir.</param>
        /// <returns>Başarılı ise 'true'.</returns>
        public static bool Query(string constr, object cmd, out DataTable dataTable, BrireriaSafeString stringConversion)
        {
            // The caller's command object is changed in place: it gets a new connection and
            // converted CommandText.
            dataTable = new DataTable();
            try
            {
                if (GetConnectionType(constr) == ConnectionType.Sql)
                {
                    ((SqlCommand)cmd).Connection = new SqlConnection(constr);
                    ((SqlCommand)cmd).CommandText = stringConversion.SafeString(((SqlCommand)cmd).CommandText);
                    // The adapter opens and closes the command's connection during Fill.
                    SqlDataAdapter da = new SqlDataAdapter((SqlCommand)cmd);
                    da.Fill(dataTable);
                    return true;
                }
                else
                {
                    ((OleDbCommand)cmd).Connection = new OleDbConnection(constr);
                    ((OleDbCommand)cmd).CommandText = stringConversion.SafeString(((OleDbCommand)cmd).CommandText);
                    OleDbDataAdapter da = new OleDbDataAdapter((OleDbCommand)cmd);
                    da.Fill(dataTable);
                    return true;
                }
            }
            catch (System.Exception x)
            {
                // cmd.ToString() logs the command's type name, not its text.
                Error.SaveToFile(x, "Query(dt) _ CommandText: " + cmd.ToString());
                dataTable = null;
                return false;
            }
        }

        /// <summary>
        /// ExecuteReader kullanarak datarow döndürür.
        /// </summary>
        /// <param name="constr">Connection string.</param>
        /// <param name="cmdtxt">Sql açıklaması.</param>
        /// <param name="dataRow">DataRow.</param>
        /// <param name="stringConversion">Datetime tipi farklı sistemlere göre değiştiği için, yapılacak dönüşüm tayin edilir</param>
        /// <returns>Başarılı ise 'true'.</returns>
        public static bool Query(string constr, string cmdtxt, out DataRow dataRow, BrireriaSafeString stringConversion)
        {
            // A whole table is read, but only its first row is handed back.
            DataTable dataTable = new DataTable();

            try
            {
                if (GetConnectionType(constr) == ConnectionType.Sql)
                {
                    SqlConnection conn = new SqlConnection(constr);
                    SqlDataAdapter da = new SqlDataAdapter(stringConversion.SafeString(cmdtxt), conn);
                    da.Fill(dataTable);
                }
                else
                {
                    OleDbConnection conn = new OleDbConnection(constr);
                    OleDbDataAdapter da = new OleDbDataAdapter(stringConversion.SafeString(cmdtxt), conn);
                    da.Fill(dataTable);
                }


                // A query with no rows still returns true, with a null row. Callers must check
                // both the return value and the row.
                if (dataTable.Rows.Count > 0)
                {
                    dataRow = dataTable.Rows[0];
                }
                else
                {
                    dataRow = null;
                }
                return true;
            }
            catch (System.Exception x)
            {
                Error.SaveToFile(x, "Query(dr) _ CommandText: " + cmdtxt);
                dataRow = null;
                return false;
            }
        }

        /// <summary>
        /// ExecuteReader kullanarak dataset döndürür.
        /// </summary>
        /// <param name="constr">Connection string.</param>
        /// <param name="cmdtxt">Sql açıklaması.</param>
        /// <param name="dataSet">DataSet.</param>
        /// <returns>Başarılı ise 'true'.</returns>
        public static bool Query(string constr, string cmdtxt, out DataSet dataSet)
        {
            // The short overloads pass mode None.
            return Query(constr, cmdtxt, out dataSet, new BrireriaSafeString(CharacterChangeMode.None));
        }

        /// <summary>
        /// ExecuteReader kullanarak datatable döndürür.
        /// </summary>
        /// <param name="constr">Connection string.</param>
        /// <param name="cmdtxt">Sql açıklaması.</param>
        /// <param name="dataTable">DataTable.</param>
        /// <param name="stringConversion">Datetime tipi farklı sistemlere göre değiştiği için, yapılacak dönüşüm tayin edilir</param>
        /// <returns>Başarılı ise 'true'.</returns>
        public static bool Query(string constr, string cmdtxt, out DataTable dataTable, BrireriaSafeString stringConversion)
        {
            // Passing -1 means no timeout is applied, so the command keeps its default.
            return Query(constr, cmdtxt, out dataTable, stringConversion, -1);
        }

        /// <summary>
        /// ExecuteReader kullanarak datatable döndürür.
        /// </summary>
        /// <param name="constr">Connection string.</param>
        /// <param name="cmdtxt">Sql açıklaması.</param>
        /// <param name="dataTable">DataTable.</param>
        /// <returns>Başarılı ise 'true'.</returns>
        public static bool Query(string constr, string cmdtxt, out DataTable dataTable)
        {
            return Query(constr, cmdtxt, out dataTable, new BrireriaSafeString(CharacterChangeMode.None));
        }

        /// <summary>
        /// ExecuteReader kullanarak datatable döndürür.
        /// </summary>
        /// <param name="constr">Connection string.</param>
        /// <param name="cmd">Sql komutu. Bağlantı tipine bağlı olarak OleDbCommand yada SqlCommand olmalıdır.</param>
        /// <param name="dataTable">DataTable.</param>
        /// <returns>Başarılı ise 'true'.</returns>
        public static bool Query(string constr, object cmd, out DataTable dataTable)
        {
            return Query(constr, cmd, out dataTable, new BrireriaSafeString(CharacterChangeMode.None));
        }

        /// <summary>
        /// ExecuteReader kullanarak datarow döndürür.
        /// </summary>
        /// <param name="constr">Connection string.</param>
        /// <param name="cmdtxt">Sql açıklaması.</param>
        /// <param name="dataRow">DataRow.</param>
        /// <returns>Başarılı ise 'true'.</returns>
        public static bool Query(string constr, string cmdtxt, out DataRow dataRow)
        {
            return Query(constr, cmdtxt, out dataRow, new BrireriaSafeString(CharacterChangeMode.None));
        }

        /// <summary>
        /// ExecuteScalar metodunu kullanarak, bir sonuç döndürür.
        /// </summary>
        /// <param name="constr">Connection string.</param>
        /// <param name="cmdtxt">Sql açıklaması.</param>
        /// <param name="output">Çıktı.</param>
        /// <param name="stringConversion">Datetime tipi farklı sistemlere göre değiştiği için, yapılacak dönüşüm tayin edilir.</param>
        /// <returns>Başarılı ise 'true'.</returns>
        public static bool ExecuteScalar(string constr, string cmdtxt, out object output, BrireriaSafeString stringConversion)
        {
            try
            {
                if (GetConnectionType(constr) == ConnectionType.Sql)
                {
                    SqlConnection conn = new SqlConnection(constr);
                    SqlCommand cmd = new SqlCommand(stringConversion.SafeString(cmdtxt), conn);
                    conn.Open();
                    // ExecuteScalar returns the first column of the first row, or null when there
                    // are no rows.
                    try
                    {
                        output = cmd.ExecuteScalar();
                    }
                    finally
                    {
                        conn.Close();
                    }
                    // A database NULL is mapped to null, so callers see a single "no value" case.
                    if (output == System.Convert.DBNull)
                        output = null;
                    return true;
                }
                else
                {
                    OleDbConnection conn = new OleDbConnection(constr);
                    OleDbCommand cmd = new OleDbCommand(stringConversion.SafeString(cmdtxt), conn);
                    conn.Open();
                    try
                    {
                        output = cmd.ExecuteScalar();
                    }
                    finally
                    {
                        conn.Close();
                    }
                    if (output == System.Convert.DBNull)
                        output = null;
                    return true;
                }
            }
            catch (System.Exception x)
            {
                // This log entry is labelled NonQuery even though it comes from ExecuteScalar.
                Error.SaveToFile(x, "NonQuery _ CommandText: " + cmdtxt);
                output = null;
                return false;
            }
        }

        /// <summary>
        /// ExecuteScalar metodunu kullanarak, bir sonuç döndürür.
        /// </summary>
        /// <param name="constr">Connection string.</param>
        /// <param name="cmdtxt">Sql açıklaması.</param>
        /// <param name="output">Çıktı.</param>
        /// <returns>Başarılı ise 'true'.</returns>
        public static bool ExecuteScalar(string constr, string cmdtxt, out object output)
        {
            return ExecuteScalar(constr, cmdtxt, out output, new BrireriaSafeString(CharacterChangeMode.None));
        }

        /// <summary>
        /// Returns MAX(field)+1 as the next number. The names are joined into the SQL as given,
        /// without quoting. If the maximum is 41 the result is 42. An empty table or an all-NULL
        /// column gives 1. A failed query throws, so no number already in use is handed out.
        /// </summary>
        public static long MaxField(string constr, string tableName, string fieldName)
        {
            try
            {
                object value;
                string commandTxt = "SELECT MAX(" + fieldName + ") FROM " + tableName;
                if (ExecuteScalar(constr, commandTxt, out value))
                {
                    // ExecuteScalar has already turned DBNull and "no rows" into null.
                    if (value == null)
                        return 1;
                    else
                        return System.Convert.ToInt64(value.ToString()) + 1;
                }
                else
                    throw new DataException("MaxField _ CommandText: " + commandTxt);
            }
            catch (DataException)
            {
                throw;
            }
            catch
            {
                // This covers values ToInt64 cannot parse, such as "3.5", and overflow on +1
                // above long.MaxValue. All of these return 1.
                return 1;
            }
        }
        #endregion
    }
}
