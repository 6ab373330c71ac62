/*
 * Runs SQL text against an Access database through OleDb or against SQL Server through SqlClient,
 * using one connection string fixed when the object is built. Every method picks the provider
 * classes from the stored connection type. Overloads without a DatabaseConnection create a new
 * connection for each call and close it before returning. Overloads that take one reuse the
 * caller's connection, leave it as they found it, and expect the caller to end it with
 * CloseConnection. Query, scalar and non-query methods return true or false, pass any exception
 * and the command text to Error.SaveToFile, and set their out value to null (or 0 for row counts)
 * on failure; MaxField builds MAX+1 numbering on top of ExecuteScalar.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using Stimulsoft.Report;

namespace BralaTix
{
    /// <summary>
    /// Brireria veritabanı işlemleri kütüphanesi.
    /// </summary>
    public class DatabaseAdv
    {
        /// <summary>
        /// Veritabanı Connection String bilgisi
        /// </summary>
        private string ConnectionString;

        /// <summary>
        /// Set only by the constructors and never changed afterwards. It alone decides between the
        /// OleDb and SqlClient classes in every method below, so it has to agree with the provider
        /// that ConnectionString actually names.
        /// </summary>
        private DatabaseConnectionType _ConnectionType;

        /// <summary>
        /// Veritabanı Bağlantı Tipi
        /// </summary>
        public DatabaseConnectionType ConnectionType
        {
            // There is no setter, so the type chosen at construction holds for the object's whole
            // lifetime.
            get { return _ConnectionType; }
        }

        /// <summary>
        /// Database sınıfıyla, işlemlerin yapılabilmesi için bağlantı string bilgisi alınır.
        /// </summary>
        /// <param name="connectionString">Bağlantı için connection string bilgisi</param>
        public DatabaseAdv(string connectionString)
        {
            // The string is stored exactly as given; a null argument is stored and then makes
            // ToLower below throw, so the constructor fails.
            ConnectionString = connectionString;
            // Any string containing "provider" in any letter case, anywhere, counts as Access. For
            // example "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=a.mdb" gives Access, while
            // "Data Source=srv;Initial Catalog=db;Integrated Security=True" gives SqlServer.
            if (connectionString.ToLower().Contains("provider"))
                _ConnectionType = DatabaseConnectionType.Access;
            else
                _ConnectionType = DatabaseConnectionType.SqlServer;
        }

        /// <summary>
        /// Database sınıfıyla, işlemlerin yapılabilmesi için bağlantı string bilgisi oluşturulur.
        /// </summary>
        /// <param name="accessDatabasePath">MS Access veri dosyasının konumu</param>
        /// <param name="accessDatabasePassword">Veri dosyasının şifresi, yoksa boş bırakılır.</param>
        public DatabaseAdv(string accessDatabasePath, string accessDatabasePassword = "")
        {
            // Always Access, whatever the file path looks like.
            _ConnectionType = DatabaseConnectionType.Access;
            OleDbConnectionStringBuilder builder = new OleDbConnectionStringBuilder();
            builder.DataSource = accessDatabasePath;
            // The Jet 4.0 provider is fixed here, so the built string contains "Provider=" and
            // would also be classified as Access if it were passed to the string constructor.
            builder.Provider = "Microsoft.Jet.OLEDB.4.0";
            // The password key is written only for a non-empty password; with the default argument
            // the string holds just Provider and Data Source.
            if (accessDatabasePassword != "")
                builder.Add("Jet OLEDB:Database Password", accessDatabasePassword);
            ConnectionString = builder.ConnectionString;
        }

        /// <summary>
        /// Database sınıfıyla, işlemlerin yapılabilmesi için bağlantı string bilgisi oluşturulur.
        /// </summary>
        /// <param name="sqlDataSource">SQL Sunucu adı</param>
        /// <param name="sqlUserID">SQL Sunucu için kaydedilmiş kullanıcı adı. Eğer iletilmesse Windows kullanıcı hesabı kimlik doğrulaması yapılmaya çalışılır.</param>
        /// <param name="sqlPassword">SQL Sunucunun kullanıcı şifresi.</param>
        /// <param name="sqlInitialCatalog">Sql üzerindeki kullanılacak veritabanı adı.</param>
        public DatabaseAdv(string sqlDataSource, string sqlUserID, string sqlPassword, string sqlInitialCatalog)
        {
            // Always SqlServer for this constructor.
            _ConnectionType = DatabaseConnectionType.SqlServer;
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.DataSource = sqlDataSource;
            // An empty user ID switches to Windows integrated authentication, and the password
            // argument is then ignored; any other user ID is written together with the password as
            // SQL Server login credentials.
            if (sqlUserID == "")
            {
                builder.IntegratedSecurity = true;
            }
            else
            {
                builder.UserID = sqlUserID;
                builder.Password = sqlPassword;
            }
            // The catalog is set on both authentication paths.
            builder.InitialCatalog = sqlInitialCatalog;
            ConnectionString = builder.ConnectionString;
        }

        /// <summary>
        /// Veitabanmı bağlantısı yapar. Bağlantı sonucu döner
        /// </summary>
        /// <returns>Veritabanı bağlantısı</returns>
        public DatabaseConnection GetOpenConnection()
        {
            // A new DatabaseConnection is built on every call from the stored type and string, and
            // nothing is cached. Each returned object is separate, and the caller ends it with
            // CloseConnection.
            return new DatabaseConnection(_ConnectionType, ConnectionString);
        }

        /// <summary>
        /// Verilen Veritabanı Bağlantı ile, kurulan bağlantıyı kapatır.
        /// </summary>
        /// <param name="databaseConnection">Etkin (açık) durumdaki veritabanı bağlatı bilgisi.</param>
        public void CloseConnection(DatabaseConnection databaseConnection)
        {
            // Only calls Close on the given object; a null argument throws NullReferenceException.
            databaseConnection.Close();
        }

        /// <summary>
        /// ExecuteReader kullanarak dataset döndürür.
        /// </summary>
        /// <param name="commandText">Sql açıklaması.</param>
        /// <param name="dataSet">DataSet.</param>
        /// <returns>Başarılı ise 'true'.</returns>
        public bool ExecuteQuery(string commandText, out DataSet dataSet)
        {
            // Created before the try so the out parameter is assigned on every path; the catch
            // replaces it with null.
            dataSet = new DataSet();

            try
            {
                // The connection starts closed, so the adapter opens it for Fill and closes it
                // afterwards; no explicit Open or Close is needed.
                if (_ConnectionType == DatabaseConnectionType.Access)
                {
                    OleDbConnection conn = new OleDbConnection(ConnectionString);
                    OleDbDataAdapter da = new OleDbDataAdapter(commandText, conn);
                    // When the command returns several result sets, Fill adds one DataTable per
                    // set, named Table, Table1 and so on.
                    da.Fill(dataSet);
                    return true;
                }
                else
                {
                    SqlConnection conn = new SqlConnection(ConnectionString);
                    SqlDataAdapter da = new SqlDataAdapter(commandText, conn);
                    da.Fill(dataSet);
                    return true;
                }
            }
            catch (System.Exception x)
            {
                // The command text goes into the log entry; for the caller, a false return with
                // dataSet null is the only sign of failure.
                Error.SaveToFile(x, "Query(ds) _ CommandText: " + commandText);
                dataSet = null;
                return false;
            }
        }

        /// <summary>
        /// ExecuteReader kullanarak datatable döndürür.
        /// </summary>
        /// <param name="commandText">Sql açıklaması.</param>
        /// <param name="dataTable">DataTable.</param>
        /// <returns>Başarılı ise 'true'.</returns>
        public bool ExecuteQuery(string commandText, out DataTable dataTable)
        {
            // Follows the same path as the DataSet overload, but the rows go into one DataTable.
            // On failure the out table is null, not empty, so check the return value before using
            // it.
            dataTable = new DataTable();

            try
            {
                if (_ConnectionType == DatabaseConnectionType.Access)
                {
                    OleDbConnection conn = new OleDbConnection(ConnectionString);
                    OleDbDataAdapter da = new OleDbDataAdapter(commandText, conn);
                    da.Fill(dataTable);
                    return true;
                }
                else
                {
                    SqlConnection conn = new SqlConnection(ConnectionString);
                    SqlDataAdapter da = new SqlDataAdapter(commandText, conn);
                    da.Fill(dataTable);
                    return true;
                }
            }
            catch (System.Exception x)
            {
                Error.SaveToFile(x, "Query(dt) _ CommandText: " + commandText);
                dataTable = null;
                return false;
            }
        }

        /// <summary>
        /// ExecuteReader kullanarak datarow döndürür.
        /// </summary>
        /// <param name="commandText">Sql açıklaması.</param>
        /// <param name="dataRow">DataRow.</param>
        /// <returns>Başarılı ise 'true'.</returns>
        public bool ExecuteQuery(string commandText, out DataRow dataRow)
        {
            // A local table is filled and only its first row leaves the method.
            DataTable dataTable = new DataTable();

            try
            {
                if (_ConnectionType == DatabaseConnectionType.Access)
                {
                    OleDbConnection conn = new OleDbConnection(ConnectionString);
                    OleDbDataAdapter da = new OleDbDataAdapter(commandText, conn);
                    da.Fill(dataTable);
                }
                else
                {
                    SqlConnection conn = new SqlConnection(ConnectionString);
                    SqlDataAdapter da = new SqlDataAdapter(commandText, conn);
                    da.Fill(dataTable);
                }


                // For a SELECT that returns three rows, rows two and three are dropped. An empty
                // result returns true with dataRow null, which callers can tell apart from a
                // failure (false and null).
                if (dataTable.Rows.Count > 0)
                {
                    // The row keeps its link to the local table through DataRow.Table, so its
                    // columns and values stay readable after the method returns.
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
                Error.SaveToFile(x, "Query(dr) _ CommandText: " + commandText);
                dataRow = null;
                return false;
            }
        }


        /// <summary>
        /// ExecuteReader kullanarak dataset döndürür.
        /// </summary>
        /// <param name="databaseConnection">Açık olan veritabanı bağlantısı.</param>
        /// <param name="commandText">Sql açıklaması.</param>
        /// <param name="dataSet">DataSet.</param>
        /// <returns>Başarılı ise 'true'.</returns>
        public bool ExecuteQuery(DatabaseConnection databaseConnection, string commandText, out DataSet dataSet)
        {
            dataSet = new DataSet();

            try
            {
                // The shared connection is cast to the provider class that matches
                // _ConnectionType. A DatabaseConnection of the other kind throws
                // InvalidCastException, which is logged, and the method returns false.
                if (_ConnectionType == DatabaseConnectionType.Access)
                {
                    OleDbDataAdapter da = new OleDbDataAdapter(commandText, (OleDbConnection)databaseConnection.Connection);
                    // If the connection is already open, Fill leaves it open so it can be used for
                    // more calls; if it is closed, Fill opens and closes it for this call only.
                    da.Fill(dataSet);
                    return true;
                }
                else
                {
                    SqlDataAdapter da = new SqlDataAdapter(commandText, (SqlConnection)databaseConnection.Connection);
                    da.Fill(dataSet);
                    return true;
                }
            }
            catch (System.Exception x)
            {
                Error.SaveToFile(x, "Query(ds) _ CommandText: " + commandText);
                dataSet = null;
                return false;
            }
        }

        /// <summary>
        /// ExecuteReader kullanarak datatable döndürür.
        /// </summary>
        /// <param name="databaseConnection">Açık olan veritabanı bağlantısı.</param>
        /// <param name="commandText">Sql açıklaması.</param>
        /// <param name="dataTable">DataTable.</param>
        /// <returns>Başarılı ise 'true'.</returns>
        public bool ExecuteQuery(DatabaseConnection databaseConnection, string commandText, out DataTable dataTable)
        {
            dataTable = new DataTable();

            try
            {
                // Same cast and Fill rules as the DataSet overload that takes a connection.
                if (_ConnectionType == DatabaseConnectionType.Access)
                {
                    OleDbDataAdapter da = new OleDbDataAdapter(commandText, (OleDbConnection)databaseConnection.Connection);
                    da.Fill(dataTable);
                }
                else
                {
                    SqlDataAdapter da = new SqlDataAdapter(commandText, (SqlConnection)databaseConnection.Connection);
                    da.Fill(dataTable);
                }
                return true;
            }
            catch (System.Exception x)
            {
                Error.SaveToFile(x, "Query(dt) _ CommandText: " + commandText);
                dataTable = null;
                return false;
            }
        }

        /// <summary>
        /// ExecuteReader kullanarak datarow döndürür.
        /// </summary>
        /// <param name="databaseConnection">Açık olan veritabanı bağlantısı.</param>
        /// <param name="commandText">Sql açıklaması.</param>
        /// <param name="dataRow">DataRow.</param>
        /// <returns>Başarılı ise 'true'.</returns>
        public bool ExecuteQuery(DatabaseConnection databaseConnection, string commandText, out DataRow dataRow)
        {
            DataTable dataTable = new DataTable();

            try
            {
                if (_ConnectionType == DatabaseConnectionType.Access)
                {
                    OleDbDataAdapter da = new OleDbDataAdapter(commandText, (OleDbConnection)databaseConnection.Connection);
                    da.Fill(dataTable);
                }
                else
                {
                    SqlDataAdapter da = new SqlDataAdapter(commandText, (SqlConnection)databaseConnection.Connection);
                    da.Fill(dataTable);
                }

                // Same first-row rule as the DataRow overload without a connection: no rows means
                // true with null.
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
                Error.SaveToFile(x, "Query(dr) _ CommandText: " + commandText);
                dataRow = null;
                return false;
            }
        }

        /// <summary>
        /// ExecuteScalar metodunu kullanarak, bir sonuç döndürürür.
        /// </summary>
        /// <param name="commandText">Sql açıklaması.</param>
        /// <param name="output">Çıkış.</param>
        /// <returns>Başarılı ise 'true'.</returns>
        public bool ExecuteScalar(string commandText, out object output)
        {
            try
            {
                if (_ConnectionType == DatabaseConnectionType.Access)
                {
                    OleDbConnection conn = new OleDbConnection(ConnectionString);
                    OleDbCommand cmd = new OleDbCommand(commandText, conn);
                    // Opened explicitly because ExecuteScalar, unlike Fill, needs an open
                    // connection. The finally closes it even when the command throws, and the
                    // exception then goes to the catch below.
                    conn.Open();
                    // ExecuteScalar gives the first column of the first row, or null when there is
                    // no row.
                    try { output = cmd.ExecuteScalar(); }
                    finally { conn.Close(); }
                }
                else
                {
                    SqlConnection conn = new SqlConnection(ConnectionString);
                    SqlCommand cmd = new SqlCommand(commandText, conn);
                    conn.Open();
                    try { output = cmd.ExecuteScalar(); }
                    finally { conn.Close(); }
                }
                // A database NULL arrives as DBNull.Value and becomes null here. For SELECT MAX on
                // an empty table, whose single result is NULL, the caller therefore sees null.
                if (output == System.Convert.DBNull)
                    output = null;
                return true;
            }
            catch (System.Exception x)
            {
                Error.SaveToFile(x, "NonQuery _ CommandText: " + commandText);
                output = null;
                return false;
            }
        }

        /// <summary>
        /// ExecuteScalar metodunu kullanarak, bir sonuç döndürürür.
        /// </summary>
        /// <param name="databaseConnection">Açık olan veritabanı bağlantısı.</param>
        /// <param name="commandText">Sql açıklaması.</param>
        /// <param name="output">Çıkış.</param>
        /// <returns>Başarılı ise 'true'.</returns>
        public bool ExecuteScalar(DatabaseConnection databaseConnection, string commandText, out object output)
        {
            try
            {
                if (_ConnectionType == DatabaseConnectionType.Access)
                {
                    // Neither opens nor closes the connection, so the connection has to be open
                    // already. Unlike the overload without a connection, a database NULL comes
                    // back as DBNull.Value unchanged.
                    OleDbCommand cmd = new OleDbCommand(commandText, (OleDbConnection)databaseConnection.Connection);
                    output = cmd.ExecuteScalar();
                    return true;
                }
                else
                {
                    SqlCommand cmd = new SqlCommand(commandText, (SqlConnection)databaseConnection.Connection);
                    output = cmd.ExecuteScalar();
                    return true;
                }
            }
            catch (System.Exception x)
            {
                Error.SaveToFile(x, "ExecuteScalar: " + commandText);
                output = null;
                return false;
            }
        }

        /// <summary>
        /// Belirtilen tabloda belirtilen alan için, varsa maksimum değeri ifade eden rakamın bir fazlası, yoksa '1' sonucu verilir.
        /// </summary>
        /// <param name="tableName">Tablo adı.</param>
        /// <param name="fieldName">Alan adı.</param>
        /// <returns>Varsa maksimum değerin 1 fazlası, yoksa 1 sonucu.</returns>
        public long MaxField(string tableName, string fieldName)
        {
            try
            {
                object value;
                // Table and field names are pasted into the SQL as given, so a name that needs
                // brackets must be passed with them, for example "[Order No]".
                string commandTxt = "SELECT MAX(" + fieldName + ") FROM " + tableName;
                // A failed query throws, so no number already in use is handed out.
                if (ExecuteScalar(commandTxt, out value))
                {
                    // null means MAX found no non-NULL value, as with an empty table, and the
                    // result is 1. Otherwise the value goes through its string form: a maximum of
                    // 7 becomes "7", and the result is 8.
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
                // The DataException from the failed-query branch is rethrown unchanged. Without
                // this, the general catch below would swallow it and return 1.
                throw;
            }
            catch
            {
                // Reached when ToInt64 cannot parse the text, for example a fractional maximum or
                // a date, or when the value is outside the long range; each of these cases gives
                // 1.
                return 1;
            }
        }

        /// <summary>
        /// Belirtilen tabloda belirtilen alan için, varsa maksimum değeri ifade eden rakamın bir fazlası, yoksa '1' sonucu verilir.
        /// </summary>
        /// <param name="databaseConnection">Açık olan veritabanı bağlantısı.</param>
        /// <param name="tableName">Tablo adı.</param>
        /// <param name="fieldName">Alan adı.</param>
        /// <returns>Varsa maksimum değerin 1 fazlası, yoksa 1 sonucu.</returns>
        public long MaxField(DatabaseConnection databaseConnection, string tableName, string fieldName)
        {
            try
            {
                object value;
                string commandTxt = "SELECT MAX(" + fieldName + ") FROM " + tableName;
                // Runs over the caller's connection. Here a failed query gives 1 instead of
                // throwing.
                if (ExecuteScalar(databaseConnection, commandTxt, out value))
                {
                    // This ExecuteScalar does not map DBNull, so for an empty table value is
                    // DBNull.Value, not null. Its ToString is empty, ToInt64 throws
                    // FormatException, and the catch below returns 1, the same result as the null
                    // branch.
                    if (value == null)
                        return 1;
                    else
                        return System.Convert.ToInt64(value.ToString()) + 1;
                }
                else
                    return 1;
            }
            catch
            {
                return 1;
            }
        }

        /// <summary>
        /// INSERT, UPDATE ve DELETE açıklamalarını çalıştırır.
        /// </summary>
        /// <param name="commandText">Sql açıklaması.</param>
        /// <returns>Başarılı ise 'true'.</returns>
        public bool ExecuteNonQuery(string commandText)
        {
            int cnt;
            // The row count is thrown away; the return value is the only result.
            return ExecuteNonQuery(commandText, out cnt);
        }

        /// <summary>
        /// INSERT, UPDATE ve DELETE açıklamalarını çalıştırır.
        /// </summary>
        /// <param name="commandText">Sql açıklaması.</param>
        /// <param name="affectedRowCount">Etkilenen satır sayısı</param>
        /// <returns>Başarılı ise 'true'.</returns>
        public bool ExecuteNonQuery(string commandText, out int affectedRowCount)
        {
            // Stays 0 when the command fails, because the assignment below only happens after
            // ExecuteNonQuery returns.
            affectedRowCount = 0;
            try
            {
                if (_ConnectionType == DatabaseConnectionType.Access)
                {
                    OleDbConnection conn = new OleDbConnection(ConnectionString);
                    OleDbCommand cmd = new OleDbCommand(commandText, conn);
                    conn.Open();
                    // For INSERT, UPDATE and DELETE the count is the number of rows affected; for
                    // other statements ADO.NET reports -1.
                    try { affectedRowCount = cmd.ExecuteNonQuery(); }
                    finally { conn.Close(); }
                }
                else if (_ConnectionType == DatabaseConnectionType.SqlServer)
                {
                    SqlConnection conn = new SqlConnection(ConnectionString);
                    SqlCommand cmd = new SqlCommand(commandText, conn);
                    conn.Open();
                    try { affectedRowCount = cmd.ExecuteNonQuery(); }
                    finally { conn.Close(); }
                }
                return true;
            }
            catch (System.Exception x)
            {
                Error.SaveToFile(x, "NonQuery _ CommandText: " + commandText);
                return false;
            }
        }

        /// <summary>
        /// Birden fazla sql komutunu tek transaction içinde çalıştırır.
        /// </summary>
        /// <param name="commandText">Sql kodları.</param>
        /// <returns>Sonuç.</returns>
        public bool ExecuteNonQuery(string[] commandText)
        {
            // Holds the statement being run so that the log entry names the one that failed.
            string cmdtxt = "";
            if (_ConnectionType == DatabaseConnectionType.Access)
            {
                OleDbConnection conn = new OleDbConnection(ConnectionString);
                OleDbTransaction transaction = null;
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = conn;
                cmdtxt = "";
                try
                {
                    // Open is inside the try. If it fails, transaction is still null, Rollback
                    // throws NullReferenceException, and the empty catch swallows it, so logging
                    // and the false return still happen.
                    conn.Open();
                    transaction = conn.BeginTransaction();
                    cmd.Transaction = transaction;
                    // One command object is reused for every statement, all in the same
                    // transaction. If the second of three statements fails, the first is rolled
                    // back, the third never runs, and the log shows the second. An empty array
                    // begins and commits an empty transaction and returns true.
                    foreach (string txt in commandText)
                    {
                        cmdtxt = txt;
                        cmd.CommandText = txt;
                        cmd.ExecuteNonQuery();
                    }
                    // Reached only after every statement has succeeded.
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
                    // Close does not throw on a connection that never opened, so this line also
                    // runs when Open failed.
                    conn.Close();
                    Error.SaveToFile(x, "NonQuery _ CommandText: " + cmdtxt);
                    return false;
                }
            }
            else
            {
                SqlConnection conn = new SqlConnection(ConnectionString);
                SqlTransaction transaction = null;
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                try
                {
                    conn.Open();
                    transaction = conn.BeginTransaction();
                    cmd.Transaction = transaction;
                    // Same reuse, rollback and logging rules as the Access branch above, using
                    // SqlClient classes.
                    foreach (string txt in commandText)
                    {
                        cmdtxt = txt;
                        cmd.CommandText = txt;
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
                    Error.SaveToFile(x, "NonQuery _ CommandText: " + cmdtxt);
                    return false;
                }
            }
        }


        /// <summary>
        /// INSERT, UPDATE ve DELETE açıklamalarını çalıştırır.
        /// </summary>
        /// <param name="databaseConnection">Açık olan veritabanı bağlantısı.</param>
        /// <param name="commandText">Sql açıklaması.</param>
        /// <returns>Başarılı ise 'true'.</returns>
        public bool ExecuteNonQuery(DatabaseConnection databaseConnection, string commandText)
        {
            try
            {
                if (_ConnectionType == DatabaseConnectionType.Access)
                {
                    // Runs on the caller's connection with no transaction and does not open or
                    // close it, so the connection has to be open already.
                    OleDbCommand cmd = new OleDbCommand(commandText, (OleDbConnection)databaseConnection.Connection);
                    cmd.ExecuteNonQuery();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (System.Exception x)
            {
                Error.SaveToFile(x, "NonQuery _ CommandText: " + commandText);
                return false;
            }
        }

        /// <summary>
        /// INSERT, UPDATE ve DELETE açıklamalarını çalıştırır.
        /// </summary>
        /// <param name="databaseConnection">Açık olan veritabanı bağlantısı.</param>
        /// <param name="commandText">Sql açıklaması.</param>
        /// <param name="cnt">Etkilenen satır sayısı</param>
        /// <returns>Başarılı ise 'true'.</returns>
        public bool ExecuteNonQuery(DatabaseConnection databaseConnection, string commandText, out int cnt)
        {
            cnt = 0;
            try
            {
                if (_ConnectionType == DatabaseConnectionType.Access)
                {
                    OleDbCommand cmd = new OleDbCommand(commandText, (OleDbConnection)databaseConnection.Connection);
                    // Returns the affected-row count as well; cnt stays 0 on any failure.
                    cnt = cmd.ExecuteNonQuery();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (System.Exception x)
            {
                Error.SaveToFile(x, "NonQuery _ CommandText: " + commandText);
                return false;
            }
        }

        /// <summary>
        /// Birden fazla sql komutunu tek transaction içinde çalıştırır.
        /// </summary>
        /// <param name="databaseConnection">Açık olan veritabanı bağlantısı.</param>
        /// <param name="commandText">Sql kodları.</param>
        /// <returns>Sonuç.</returns>
        public bool ExecuteNonQuery(DatabaseConnection databaseConnection, string[] commandText)
        {
            string cmdtxt = "";
            if (_ConnectionType == DatabaseConnectionType.Access)
            {
                OleDbTransaction transaction = null;
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = (OleDbConnection)databaseConnection.Connection;
                cmdtxt = "";
                try
                {
                    // BeginTransaction needs the shared connection to be open. If it is not, the
                    // exception goes to the catch with transaction still null, the Rollback
                    // failure is swallowed, and only the log entry and false remain.
                    transaction = ((OleDbConnection)databaseConnection.Connection).BeginTransaction();
                    cmd.Transaction = transaction;
                    foreach (string txt in commandText)
                    {
                        cmdtxt = txt;
                        cmd.CommandText = txt;
                        cmd.ExecuteNonQuery();
                    }
                    // The connection stays open after commit or rollback; the caller closes it
                    // through CloseConnection.
                    transaction.Commit();
                    return true;
                }
                catch (System.Exception x)
                {
                    try
                    {
                        transaction.Rollback();
                    }
                    catch { }
                    Error.SaveToFile(x, "ExecuteNonQuery: " + cmdtxt);
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
    }
}
