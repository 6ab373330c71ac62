/*
 * Gives one entry point for SQL Server and Access access, where the DatabaseType given at
 * construction picks the SqlClient or OleDb path inside every method. The self-connecting methods
 * build a new connection from the stored connection string, pass the command text through
 * MyStringConversion.SafeString, run the statement, query or scalar, and close the connection
 * again. The overloads that take a connection object run on the caller's connection and leave
 * opening and closing to the caller. An exception inside a method's try block is logged with the
 * command text through Error.SaveToFile, can be shown through ParizMessage.ShowErrorMessage, and
 * turns into a false return. The short overloads at the end fill in error number 0 and no message.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Data.OleDb;

namespace BralaTix
{
    /// <summary>
    /// Holds no open connection between calls, so one instance can be reused across any number of
    /// calls and its connection string swapped between them.
    /// </summary>
    public class ParizDatabase
    {
        /// <summary>
        /// Read on every self-connecting call, so ChangeConnectionString takes effect from the next
        /// call on; the overloads that take a connection object never read it.
        /// </summary>
        private string MyConnectionString;
        /// <summary>
        /// Fixed at construction, with no setter; each method compares it to MSSql and MSAccess to
        /// choose the provider and the command or connection type its object arguments are cast to.
        /// Any other value makes the NonQuery, Query and ExecuteScalar methods return false without
        /// running anything or logging.
        /// </summary>
        private DatabaseType MyDatabaseType;
        /// <summary>
        /// Built once from the constructor's mode and applied to the command text of every
        /// statement this class runs, in both providers and in every overload.
        /// </summary>
        private BrireriaSafeString MyStringConversion;

        #region New 

        /// <summary>
        /// Only stores its arguments and builds the text converter; no connection is opened or
        /// checked here, so a bad connection string shows up on the first call.
        /// </summary>
        public ParizDatabase(DatabaseType database_type, string connection_string, CharacterChangeMode character_change_mode)
        {
            MyDatabaseType = database_type;
            MyConnectionString = connection_string;
            MyStringConversion = new BrireriaSafeString(character_change_mode);
        }

        /// <summary>
        /// Same as the three-argument constructor with CharacterChangeMode.None.
        /// </summary>
        public ParizDatabase(DatabaseType database_type, string connection_string) : this(database_type, connection_string, CharacterChangeMode.None)
        {
            ;
        }

        /// <summary>
        /// Affects only later self-connecting calls; connections that callers pass into the other
        /// overloads are unaffected.
        /// </summary>
        public void ChangeConnectionString(string connection_string)
        {
            MyConnectionString = connection_string;
        }

        /// <summary>
        /// Runs one prepared command, which must be a SqlCommand for MSSql or an OleDbCommand for
        /// MSAccess. The command is changed in place: its CommandText is replaced by the converted
        /// text and its Connection by a new one, and it keeps both after the call, so running the
        /// same object twice converts its text twice.
        /// </summary>
        public bool NonQuery(object cmd, int error_number, bool show_error_message, out int cnt)
        {
            // Set first so every early return, including the failed network check and an unknown
            // database type, reports 0 affected rows.
            cnt = 0;
            try
            {
                if (MyDatabaseType == DatabaseType.MSSql)
                {
                    // Testing Network
                    string NetworkString = (new SqlConnectionStringBuilder(MyConnectionString)).DataSource;
                    // On a false result no connection is made; CheckNetwork receives
                    // show_error_message, and this method itself neither logs nor shows anything
                    // on that path.
                    if (!BrireriaPing.CheckNetwork(NetworkString, show_error_message)) return false;

                    SqlConnection Connection = new SqlConnection(MyConnectionString);
                    ((SqlCommand)cmd).Connection = Connection;
                    // 03.09.22 _ Safe
                    ((SqlCommand)cmd).CommandText = MyStringConversion.SafeString(((SqlCommand)cmd).CommandText);
                    // Open Connection
                    Connection.Open();
                    // Run
                    try
                    {
                        // The finally below closes the connection whether the command succeeds or
                        // throws; a throw then continues to the outer catch.
                        cnt = ((SqlCommand)cmd).ExecuteNonQuery();
                    }
                    finally
                    {
                        // Close
                        Connection.Close();
                    }
                    // true means the command ran, even if it affected no rows; cnt tells how many.
                    return true;
                }
                else if (MyDatabaseType == DatabaseType.MSAccess)
                {
                    // The Access branch has no network check; otherwise it follows the SQL Server
                    // branch step for step.
                    OleDbConnection Connection = new OleDbConnection(MyConnectionString);
                    ((OleDbCommand)cmd).Connection = Connection;
                    // 03.09.22 _ Safe
                    ((OleDbCommand)cmd).CommandText = MyStringConversion.SafeString(((OleDbCommand)cmd).CommandText);
                    // Open Connection
                    Connection.Open();
                    // Run
                    try
                    {
                        cnt = ((OleDbCommand)cmd).ExecuteNonQuery();
                    }
                    finally
                    {
                        // Close
                        Connection.Close();
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                // The number line is added only for a non-zero error_number. Example: error_number
                // 17 on SQL Server gives "Error 17\n" followed by "NonQuery _ CommandText: " and
                // the command's text, which is already the converted text once the conversion line
                // has run.
                string errinf = "";
                if (error_number != 0)
                {
                    errinf = "Error " + error_number.ToString() + "\n";
                }
                if (MyDatabaseType == DatabaseType.MSSql)
                {
                    errinf = errinf + "NonQuery _ CommandText: " + ((SqlCommand)cmd).CommandText;
                }
                else if (MyDatabaseType == DatabaseType.MSAccess)
                {
                    // The Access label uses a dash where the SQL Server label uses an underscore,
                    // so searches in the log must allow both forms.
                    errinf = errinf + "NonQuery - CommandText: " + ((OleDbCommand)cmd).CommandText;
                }
                Error.SaveToFile(e, errinf);
                // With show_error_message false nothing is shown, but the failure has still been
                // logged above.
                if (show_error_message) ParizMessage.ShowErrorMessage(error_number);
                return false;
            }
        }

        /// <summary>
        /// Wraps the text in a new command of the configured provider and defers to the
        /// prepared-command overload, which does the conversion, the SQL Server network check and
        /// the error handling.
        /// </summary>
        public bool NonQuery(string cmdtxt, int error_number, bool show_error_message, out int cnt)
        {
            cnt = 0;
            if (MyDatabaseType == DatabaseType.MSSql) return NonQuery(new SqlCommand(cmdtxt), error_number, show_error_message, out cnt);
            else if (MyDatabaseType == DatabaseType.MSAccess) return NonQuery(new OleDbCommand(cmdtxt), error_number, show_error_message, out cnt);
            else return false;
        }

        /// <summary>
        /// Same as the overload above with the affected-row count dropped.
        /// </summary>
        public bool NonQuery(string cmdtxt, int error_number, bool show_error_message)
        {
            int cnt;
            return NonQuery(cmdtxt, error_number, show_error_message, out cnt);
        }

        /// <summary>
        /// Runs a list of prepared commands in one transaction on one new connection: either all of
        /// them commit, or the first exception rolls the transaction back and false is returned.
        /// Each element must be the provider's command type and is changed in place, gaining the
        /// converted text, the shared connection and the transaction.
        /// </summary>
        public bool NonQuery(object[] cmd, int error_number, bool show_error_message)
        {
            // Holds the converted text of the command being run so the log names the one that
            // failed; it stays empty if the failure comes before the first command.
            string tmp_cmdtxt = "";
            if (MyDatabaseType == DatabaseType.MSSql)
            {
                // Testing Network
                string NetworkString = (new SqlConnectionStringBuilder(MyConnectionString)).DataSource;
                // This check and the connection-string parsing above sit outside the try, so an
                // exception from either reaches the caller instead of being logged here.
                if (!BrireriaPing.CheckNetwork(NetworkString, show_error_message)) return false;

                SqlConnection Connection = new SqlConnection(MyConnectionString);
                // Null until BeginTransaction succeeds; if Open or BeginTransaction throws, the
                // Rollback in the catch throws on null and the empty catch swallows that, so the
                // call still logs and returns false.
                SqlTransaction t = null;
                try
                {
                    Connection.Open();

                    t = Connection.BeginTransaction();

                    // An empty array still opens the connection, begins and commits an empty
                    // transaction, and returns true.
                    foreach (object c in cmd)
                    {
                        // 03.09.22 _ Safe
                        ((SqlCommand)c).CommandText = MyStringConversion.SafeString(((SqlCommand)c).CommandText);
                        tmp_cmdtxt = ((SqlCommand)c).CommandText;
                        ((SqlCommand)c).Connection = Connection;
                        ((SqlCommand)c).Transaction = t;
                        ((SqlCommand)c).ExecuteNonQuery();
                    }
                    t.Commit();
                    Connection.Close();
                }
                catch (Exception e)
                {
                    // Rollback can itself fail, for example on a null transaction or a broken
                    // connection; ignoring that lets the first exception be logged and false
                    // returned.
                    try
                    {
                        t.Rollback();
                    }
                    catch { }
                    // Commands that ran before the failure are undone by the rollback, but every
                    // command reached so far keeps its converted CommandText in the caller's
                    // objects.
                    Connection.Close();
                    string errinf = "";
                    if (error_number != 0)
                    {
                        errinf = "Error " + error_number.ToString() + "\n";
                    }
                    errinf = errinf + "NonQuery _ CommandText: " + tmp_cmdtxt;
                    Error.SaveToFile(e, errinf);
                    if (show_error_message) ParizMessage.ShowErrorMessage(error_number);
                    return false;
                }
                return true;
            }
            else if (MyDatabaseType == DatabaseType.MSAccess)
            {
                // Same sequence as the SQL Server branch, without the network check.
                OleDbConnection Connection = new OleDbConnection(MyConnectionString);
                OleDbTransaction t = null;
                tmp_cmdtxt = "";
                try
                {
                    Connection.Open();

                    t = Connection.BeginTransaction();

                    foreach (object c in cmd)
                    {
                        // 03.09.22 _ Safe
                        ((OleDbCommand)c).CommandText = MyStringConversion.SafeString(((OleDbCommand)c).CommandText);
                        tmp_cmdtxt = ((OleDbCommand)c).CommandText;
                        ((OleDbCommand)c).Connection = Connection;
                        ((OleDbCommand)c).Transaction = t;
                        ((OleDbCommand)c).ExecuteNonQuery();
                    }
                    t.Commit();
                    Connection.Close();
                }
                catch (Exception e)
                {
                    try
                    {
                        t.Rollback();
                    }
                    catch { }
                    Connection.Close();
                    string errinf = "";
                    if (error_number != 0)
                    {
                        errinf = "Error " + error_number.ToString() + "\n";
                    }
                    errinf = errinf + "NonQuery _ CommandText: " + tmp_cmdtxt;
                    Error.SaveToFile(e, errinf);
                    if (show_error_message) ParizMessage.ShowErrorMessage(error_number);
                    return false;
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Gives the same all-or-nothing transaction as the command-array overload, but from plain
        /// texts: one command object is reused and its CommandText replaced for each text in order.
        /// The caller's strings are left unchanged.
        /// </summary>
        public bool NonQuery(string[] cmdtxt, int error_number, bool show_error_message)
        {
            string tmp_cmdtxt = "";
            if (MyDatabaseType == DatabaseType.MSSql)
            {
                // Testing Network
                string NetworkString = (new SqlConnectionStringBuilder(MyConnectionString)).DataSource;
                if (!BrireriaPing.CheckNetwork(NetworkString, show_error_message)) return false;

                SqlConnection Connection = new SqlConnection(MyConnectionString);
                SqlTransaction t = null;
                // Created before the try and bound to the connection; the transaction is attached
                // once it exists and then covers every statement.
                SqlCommand Command = new SqlCommand();
                Command.Connection = Connection;
                try
                {
                    Connection.Open();

                    t = Connection.BeginTransaction();
                    Command.Transaction = t;

                    // Statements run in array order, so a later statement sees rows written by an
                    // earlier one within the same transaction.
                    foreach (string s in cmdtxt)
                    {
                        // Holds the text before conversion, so unlike the command-array overload
                        // the log shows the caller's original text of the failing statement.
                        tmp_cmdtxt = s;
                        // 03.09.22 _ Safe
                        Command.CommandText = MyStringConversion.SafeString(s);
                        Command.ExecuteNonQuery();
                    }
                    t.Commit();
                    Connection.Close();
                }
                catch (Exception e)
                {
                    try
                    {
                        t.Rollback();
                    }
                    catch { }
                    Connection.Close();
                    string errinf = "";
                    if (error_number != 0)
                    {
                        errinf = "Error " + error_number.ToString() + "\n";
                    }
                    errinf = errinf + "NonQuery _ CommandText: " + tmp_cmdtxt;
                    Error.SaveToFile(e, errinf);
                    if (show_error_message) ParizMessage.ShowErrorMessage(error_number);
                    return false;
                }
                return true;

            }
            else if (MyDatabaseType == DatabaseType.MSAccess)
            {
                OleDbConnection Connection = new OleDbConnection(MyConnectionString);
                OleDbTransaction t = null;
                OleDbCommand Command = new OleDbCommand();
                Command.Connection = Connection;
                tmp_cmdtxt = "";
                try
                {
                    Connection.Open();

                    t = Connection.BeginTransaction();
                    Command.Transaction = t;

                    foreach (string s in cmdtxt)
                    {
                        tmp_cmdtxt = s;
                        // 03.09.22 _ Safe
                        Command.CommandText = MyStringConversion.SafeString(s);
                        Command.ExecuteNonQuery();
                    }
                    t.Commit();
                    Connection.Close();
                }
                catch (Exception e)
                {
                    try
                    {
                        t.Rollback();
                    }
                    catch { }
                    Connection.Close();
                    string errinf = "";
                    if (error_number != 0)
                    {
                        errinf = "Error " + error_number.ToString() + "\n";
                    }
                    errinf = errinf + "NonQuery _ CommandText: " + tmp_cmdtxt;
                    Error.SaveToFile(e, errinf);
                    if (show_error_message) ParizMessage.ShowErrorMessage(error_number);
                    return false;
                }
                return true;
            }
            // Reached only for a database type other than the two handled.
            return false;
        }

        /// <summary>
        /// Fills a new DataSet from the query; the adapter opens the new connection itself and
        /// closes it after the fill, as data adapters do with a closed connection.
        /// </summary>
        public bool Query(string cmdtxt, out DataSet dataSet, int error_number, bool show_error_message)
        {
            // Assigned first, so dataSet is never null on return; on failure or an unknown type it
            // is the set created here.
            dataSet = new DataSet();
            try
            {
                if (MyDatabaseType == DatabaseType.MSSql)
                {
                    // Testing Network
                    string NetworkString = (new SqlConnectionStringBuilder(MyConnectionString)).DataSource;
                    if (!BrireriaPing.CheckNetwork(NetworkString, show_error_message)) return false;

                    SqlConnection Connection = new SqlConnection(MyConnectionString);
                    // The adapter gets the converted text, while the log in the catch records the
                    // original cmdtxt.
                    new SqlDataAdapter(MyStringConversion.SafeString(cmdtxt), Connection).Fill(dataSet);
                    return true;
                }
                else if (MyDatabaseType == DatabaseType.MSAccess)
                {
                    OleDbConnection Connection = new OleDbConnection(MyConnectionString);
                    new OleDbDataAdapter(MyStringConversion.SafeString(cmdtxt), Connection).Fill(dataSet);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                string errinf = "";
                if (error_number != 0)
                {
                    errinf = "Error " + error_number.ToString() + "\n";
                }
                errinf = errinf + "Query _ CommandText: " + cmdtxt;
                Error.SaveToFile(e, errinf);
                if (show_error_message) ParizMessage.ShowErrorMessage(error_number);
                return false;
            }
        }

        /// <summary>
        /// Wraps the text in a new provider command and uses the reader-based overload. For an
        /// unknown database type this returns a null dataTable, while the reader-based overload
        /// hands back the empty table it created.
        /// </summary>
        public bool Query(string cmdtxt, out DataTable dataTable, int error_number, bool show_error_message)
        {
            if (MyDatabaseType == DatabaseType.MSSql)
            {
                return Query(new SqlCommand(cmdtxt), out dataTable, error_number, show_error_message);
            }
            else if (MyDatabaseType == DatabaseType.MSAccess)
            {
                return Query(new OleDbCommand(cmdtxt), out dataTable, error_number, show_error_message);
            }
            else
            {
                dataTable = null;
                return false;
            }
        }

        /// <summary>
        /// Loads the command's result into a new DataTable through a data reader. The command must
        /// match the provider and, as in the prepared NonQuery, is changed in place with the
        /// converted text and a new connection.
        /// </summary>
        public bool Query(object cmd, out DataTable dataTable, int error_number, bool show_error_message)
        {
            // Created before the try so dataTable is non-null on every return from this overload.
            dataTable = new DataTable();
            try
            {
                if (MyDatabaseType == DatabaseType.MSSql)
                {
                    // Testing Network
                    string NetworkString = (new SqlConnectionStringBuilder(MyConnectionString)).DataSource;
                    if (!BrireriaPing.CheckNetwork(NetworkString, show_error_message)) return false;

                    SqlConnection Connection = new SqlConnection(MyConnectionString);
                    // 03.09.22 _ Safe
                    ((SqlCommand)cmd).CommandText = MyStringConversion.SafeString(((SqlCommand)cmd).CommandText);
                    ((SqlCommand)cmd).Connection = Connection;
                    Connection.Open();
                    SqlDataReader myReader = null;
                    try
                    {
                        // CommandBehavior.CloseConnection closes the connection when the reader
                        // closes; the Close in the finally still covers a throw before any reader
                        // exists, and closing an already closed connection has no effect.
                        myReader = ((SqlCommand)cmd).ExecuteReader(CommandBehavior.CloseConnection);
                        dataTable.Load(myReader);
                    }
                    finally
                    {
                        if (myReader != null) myReader.Close();
                        Connection.Close();
                    }
                    return true;
                }
                else if (MyDatabaseType == DatabaseType.MSAccess)
                {
                    OleDbConnection Connection = new OleDbConnection(MyConnectionString);
                    // 03.09.22 _ Safe
                    ((OleDbCommand)cmd).CommandText = MyStringConversion.SafeString(((OleDbCommand)cmd).CommandText);
                    ((OleDbCommand)cmd).Connection = Connection;
                    Connection.Open();
                    OleDbDataReader myReader = null;
                    try
                    {
                        myReader = ((OleDbCommand)cmd).ExecuteReader(CommandBehavior.CloseConnection);
                        dataTable.Load(myReader);
                    }
                    finally
                    {
                        if (myReader != null) myReader.Close();
                        Connection.Close();
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                string errinf = "";
                if (error_number != 0)
                {
                    errinf = "Error " + error_number.ToString() + "\n";
                }
                if (MyDatabaseType == DatabaseType.MSSql)
                {
                    errinf = errinf + "Query _ CommandText: " + ((SqlCommand)cmd).CommandText;
                }
                else if (MyDatabaseType == DatabaseType.MSAccess)
                {
                    errinf = errinf + "Query - CommandText: " + ((OleDbCommand)cmd).CommandText;
                }
                Error.SaveToFile(e, errinf);
                if (show_error_message) ParizMessage.ShowErrorMessage(error_number);
                return false;
            }
        }

        /// <summary>
        /// Returns only the first row of the result: true with a null dataRow means the query ran
        /// but found no rows, while false means it did not run or failed. Any further rows stay in
        /// the table and can be reached through dataRow.Table.
        /// </summary>
        public bool Query(string cmdtxt, out DataRow dataRow, int error_number, bool show_error_message)
        {
            DataTable dataTable = new DataTable();
            dataRow = null;
            try
            {
                if (MyDatabaseType == DatabaseType.MSSql)
                {
                    // Testing Network
                    string NetworkString = (new SqlConnectionStringBuilder(MyConnectionString)).DataSource;
                    if (!BrireriaPing.CheckNetwork(NetworkString, show_error_message)) return false;

                    SqlConnection Connection = new SqlConnection(MyConnectionString);
                    new SqlDataAdapter(MyStringConversion.SafeString(cmdtxt), Connection).Fill(dataTable);
                }
                else if (MyDatabaseType == DatabaseType.MSAccess)
                {
                    OleDbConnection Connection = new OleDbConnection(MyConnectionString);
                    new OleDbDataAdapter(MyStringConversion.SafeString(cmdtxt), Connection).Fill(dataTable);
                }
                else
                {
                    return false;
                }
                if (dataTable.Rows.Count > 0) dataRow = dataTable.Rows[0];
                else dataRow = null;
                return true;
            }
            catch (Exception e)
            {
                string errinf = "";
                if (error_number != 0)
                {
                    errinf = "Error " + error_number.ToString() + "\n";
                }
                errinf = errinf + "Query _ CommandText: " + cmdtxt;
                Error.SaveToFile(e, errinf);
                if (show_error_message) ParizMessage.ShowErrorMessage(error_number);
                return false;
            }
        }

        /// <summary>
        /// Returns the first column of the first row. ExecuteScalar gives null for an empty result
        /// and this method turns a database NULL into null, so a null output covers both cases, and
        /// also failure; check the return value to tell them apart.
        /// </summary>
        public bool ExecuteScalar(string cmdtxt, out object output, int error_number, bool show_error_message)
        {
            output = null;

            try
            {
                if (MyDatabaseType == DatabaseType.MSSql)
                {
                    // Testing Network
                    string NetworkString = (new SqlConnectionStringBuilder(MyConnectionString)).DataSource;
                    if (!BrireriaPing.CheckNetwork(NetworkString, show_error_message)) return false;

                    SqlConnection Connection = new SqlConnection(MyConnectionString);
                    SqlCommand Command = new SqlCommand(MyStringConversion.SafeString(cmdtxt), Connection);
                    Connection.Open();
                    try
                    {
                        output = Command.ExecuteScalar();
                    }
                    finally
                    {
                        Connection.Close();
                    }
                    // Convert.DBNull is DBNull.Value, and since DBNull has a single instance the
                    // reference comparison finds it.
                    if (output == Convert.DBNull) output = null;
                    return true;
                }
                else if (MyDatabaseType == DatabaseType.MSAccess)
                {
                    OleDbConnection Connection = new OleDbConnection(MyConnectionString);
                    OleDbCommand Command = new OleDbCommand(MyStringConversion.SafeString(cmdtxt), Connection);
                    Connection.Open();
                    try
                    {
                        output = Command.ExecuteScalar();
                    }
                    finally
                    {
                        Connection.Close();
                    }
                    if (output == Convert.DBNull) output = null;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                string errinf = "";
                if (error_number != 0)
                {
                    errinf = "Error " + error_number.ToString() + "\n";
                }
                errinf = errinf + "ExecuteScalar _ CommandText: " + cmdtxt;
                Error.SaveToFile(e, errinf);
                if (show_error_message) ParizMessage.ShowErrorMessage(error_number);
                return false;
            }
        }

        /// <summary>
        /// Returns one more than the largest value of fieldName in tableName. Example: a largest
        /// value of 41 returns 42; an empty table makes MAX yield NULL, which ExecuteScalar turns
        /// into null, so 1 is returned. A failed query also returns 1, as does a value whose text
        /// Convert.ToInt64 cannot read, such as 41.5 or a number beyond the long range.
        /// </summary>
        public long MaxField(string tableName, string fieldName, int error_number, bool show_error_message)
        {
            try
            {
                object maxVal;
                // Table and field names go into the statement text exactly as given, so they must
                // be written the way the database accepts them, including any brackets they need.
                String cmdtxt = "SELECT MAX(" + fieldName + ") FROM " + tableName;
                if (ExecuteScalar(cmdtxt, out maxVal, error_number, show_error_message))
                {
                    if (maxVal == null) return 1;
                    else return Convert.ToInt64(maxVal.ToString()) + 1;
                }
                else
                {
                    return 1;
                }
            }
            catch
            {
                return 1;
            }
        }


        /// <summary>
        /// Runs one statement on a connection the caller supplies and owns. It must be the
        /// provider's connection type and already open, since this method neither opens nor closes
        /// it; an unopened connection makes ExecuteNonQuery throw, which is logged and returns
        /// false. The command is not enlisted in any transaction, and SqlClient refuses to run it
        /// while a transaction is pending on that connection.
        /// </summary>
        public bool NonQuery(object Connection, string cmdtxt, out int cnt, int error_number, bool show_error_message)
        {
            cnt = 0;
            try
            {
                if (MyDatabaseType == DatabaseType.MSSql)
                {
                    //Can't Testing Network

                    SqlCommand Command = new SqlCommand(MyStringConversion.SafeString(cmdtxt), (SqlConnection)Connection);
                    cnt = Command.ExecuteNonQuery();
                    return true;
                }
                else if (MyDatabaseType == DatabaseType.MSAccess)
                {
                    OleDbCommand Command = new OleDbCommand(MyStringConversion.SafeString(cmdtxt), (OleDbConnection)Connection);
                    cnt = Command.ExecuteNonQuery();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                string errinf = "";
                if (error_number != 0)
                {
                    errinf = "Error " + error_number.ToString() + "\n";
                }
                errinf = errinf + "NonQuery _ CommandText: " + cmdtxt;
                Error.SaveToFile(e, errinf);
                if (show_error_message) ParizMessage.ShowErrorMessage(error_number);
                return false;
            }
        }

        /// <summary>
        /// Same as the overload above with the affected-row count dropped.
        /// </summary>
        public bool NonQuery(object Connection, string cmdtxt, int error_number, bool show_error_message)
        {
            int cnt;
            return NonQuery(Connection, cmdtxt, out cnt, error_number, show_error_message);
        }

        /// <summary>
        /// Runs the texts in one transaction begun on the caller's open connection, committing
        /// after the last text or rolling back on the first exception. The connection stays open in
        /// both cases and is the caller's to close.
        /// </summary>
        public bool NonQuery(object Connection, string[] cmdtxt, int error_number, bool show_error_message)
        {
            string tmp_cmdtxt = "";
            if (MyDatabaseType == DatabaseType.MSSql)
            {
                //Can't Testing Network

                SqlTransaction t = null;
                SqlCommand Command = new SqlCommand();
                Command.Connection = (SqlConnection)Connection;
                try
                {
                    // If BeginTransaction throws, for example on a closed connection, t stays null
                    // and the Rollback below fails silently, so the call logs and returns false.
                    t = ((SqlConnection)Connection).BeginTransaction();
                    Command.Transaction = t;

                    foreach (string s in cmdtxt)
                    {
                        tmp_cmdtxt = s;
                        // 03.09.22 _ Safe
                        Command.CommandText = MyStringConversion.SafeString(s);
                        Command.ExecuteNonQuery();
                    }
                    t.Commit();
                }
                catch (Exception e)
                {
                    try
                    {
                        t.Rollback();
                    }
                    catch { }
                    string errinf = "";
                    if (error_number != 0)
                    {
                        errinf = "Error " + error_number.ToString() + "\n";
                    }
                    errinf = errinf + "NonQuery _ CommandText: " + tmp_cmdtxt;
                    Error.SaveToFile(e, errinf);
                    if (show_error_message) ParizMessage.ShowErrorMessage(error_number);
                    return false;
                }
                return true;
            }
            else if (MyDatabaseType == DatabaseType.MSAccess)
            {
                OleDbTransaction t = null;
                OleDbCommand Command = new OleDbCommand();
                Command.Connection = (OleDbConnection)Connection;
                tmp_cmdtxt = "";
                try
                {
                    t = ((OleDbConnection)Connection).BeginTransaction();
                    Command.Transaction = t;

                    foreach (string s in cmdtxt)
                    {
                        tmp_cmdtxt = s;
                        // 03.09.22 _ Safe
                        Command.CommandText = MyStringConversion.SafeString(s);
                        Command.ExecuteNonQuery();
                    }
                    t.Commit();
                }
                catch (Exception e)
                {
                    try
                    {
                        t.Rollback();
                    }
                    catch { }
                    string errinf = "";
                    if (error_number != 0)
                    {
                        errinf = "Error " + error_number.ToString() + "\n";
                    }
                    errinf = errinf + "NonQuery _ CommandText: " + tmp_cmdtxt;
                    Error.SaveToFile(e, errinf);
                    if (show_error_message) ParizMessage.ShowErrorMessage(error_number);
                    return false;
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Fills from the caller's connection; the adapter opens a closed connection for the fill
        /// and closes it again, and leaves an open one open. This overload and the first-row one
        /// are the only connection-taking ones that work on a closed connection.
        /// </summary>
        public bool Query(object Connection, string cmdtxt, out DataSet dataSet, int error_number, bool show_error_message)
        {
            dataSet = new DataSet();
            try
            {
                if (MyDatabaseType == DatabaseType.MSSql)
                {
                    //Can't Testing Network

                    new SqlDataAdapter(MyStringConversion.SafeString(cmdtxt), (SqlConnection)Connection).Fill(dataSet);
                    return true;
                }
                else if (MyDatabaseType == DatabaseType.MSAccess)
                {
                    new OleDbDataAdapter(MyStringConversion.SafeString(cmdtxt), (OleDbConnection)Connection).Fill(dataSet);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                string errinf = "";
                if (error_number != 0)
                {
                    errinf = "Error " + error_number.ToString() + "\n";
                }
                errinf = errinf + "Query _ CommandText: " + cmdtxt;
                Error.SaveToFile(e, errinf);
                if (show_error_message) ParizMessage.ShowErrorMessage(error_number);
                return false;
            }
        }

        /// <summary>
        /// Reads through a data reader on the caller's connection, which must be open; the reader
        /// is opened without CloseConnection, so the connection stays open afterwards.
        /// </summary>
        public bool Query(object Connection, string cmdtxt, out DataTable dataTable, int error_number, bool show_error_message)
        {
            dataTable = new DataTable();
            try
            {
                if (MyDatabaseType == DatabaseType.MSSql)
                {
                    //Can't Testing Network

                    SqlCommand Command = new SqlCommand(MyStringConversion.SafeString(cmdtxt), (SqlConnection)Connection);
                    SqlDataReader myReader = Command.ExecuteReader();
                    dataTable.Load(myReader);
                    // The reader must be closed before the connection runs another command, since
                    // SqlClient allows one open reader per connection unless multiple active
                    // result sets are enabled.
                    myReader.Close();
                    return true;
                }
                else if (MyDatabaseType == DatabaseType.MSAccess)
                {
                    OleDbCommand Command = new OleDbCommand(MyStringConversion.SafeString(cmdtxt), (OleDbConnection)Connection);
                    OleDbDataReader myReader = Command.ExecuteReader();
                    dataTable.Load(myReader);
                    myReader.Close();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                string errinf = "";
                if (error_number != 0)
                {
                    errinf = "Error " + error_number.ToString() + "\n";
                }
                errinf = errinf + "Query _ CommandText: " + cmdtxt;
                Error.SaveToFile(e, errinf);
                if (show_error_message) ParizMessage.ShowErrorMessage(error_number);
                return false;
            }
        }

        /// <summary>
        /// Same first-row rule as the self-connecting version, on the caller's connection; the
        /// adapter opens and closes it if it is closed and otherwise leaves it open.
        /// </summary>
        public bool Query(object Connection, string cmdtxt, out DataRow dataRow, int error_number, bool show_error_message)
        {
            dataRow = null;
            DataTable dataTable = new DataTable();
            try
            {
                if (MyDatabaseType == DatabaseType.MSSql)
                {
                    //Can't Testing Network
                    new SqlDataAdapter(MyStringConversion.SafeString(cmdtxt), (SqlConnection)Connection).Fill(dataTable);
                }
                else if (MyDatabaseType == DatabaseType.MSAccess)
                {
                    new OleDbDataAdapter(MyStringConversion.SafeString(cmdtxt), (OleDbConnection)Connection).Fill(dataTable);
                }
                else
                {
                    return false;
                }
                if (dataTable.Rows.Count > 0) dataRow = dataTable.Rows[0];
                else dataRow = null;
                return true;
            }
            catch (Exception e)
            {
                string errinf = "";
                if (error_number != 0)
                {
                    errinf = "Error " + error_number.ToString() + "\n";
                }
                errinf = errinf + "Query _ CommandText: " + cmdtxt;
                Error.SaveToFile(e, errinf);
                if (show_error_message) ParizMessage.ShowErrorMessage(error_number);
                return false;
            }
        }

        /// <summary>
        /// Unlike the self-connecting ExecuteScalar, a database NULL comes back as DBNull.Value
        /// rather than null; output is null only for an empty result or a failure.
        /// </summary>
        public bool ExecuteScalar(object Connection, string cmdtxt, out object output, int error_number, bool show_error_message)
        {
            output = null;

            try
            {
                if (MyDatabaseType == DatabaseType.MSSql)
                {
                    //Can't Testing Network

                    SqlCommand Command = new SqlCommand(MyStringConversion.SafeString(cmdtxt), (SqlConnection)Connection);
                    output = Command.ExecuteScalar();
                    return true;
                }
                else if (MyDatabaseType == DatabaseType.MSAccess)
                {
                    OleDbCommand Command = new OleDbCommand(MyStringConversion.SafeString(cmdtxt), (OleDbConnection)Connection);
                    output = Command.ExecuteScalar();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                string errinf = "";
                if (error_number != 0)
                {
                    errinf = "Error " + error_number.ToString() + "\n";
                }
                errinf = errinf + "ExecuteScalar _ CommandText: " + cmdtxt;
                Error.SaveToFile(e, errinf);
                if (show_error_message) ParizMessage.ShowErrorMessage(error_number);
                return false;
            }
        }

        /// <summary>
        /// Same rule as the self-connecting MaxField, on the caller's connection. Here an empty
        /// table gives DBNull, which passes the null test; its text is empty, Convert.ToInt64
        /// throws on it, and the catch returns 1, so the result is still 1.
        /// </summary>
        public long MaxField(object Connection, string tableName, string fieldName, int error_number, bool show_error_message)
        {
            try
            {
                object maxVal;
                String cmdtxt = "SELECT MAX(" + fieldName + ") FROM " + tableName;
                if (ExecuteScalar(Connection, cmdtxt, out maxVal, error_number, show_error_message))
                {
                    if (maxVal == null) return 1;
                    else return Convert.ToInt64(maxVal.ToString()) + 1;
                }
                else
                {
                    return 1;
                }
            }
            catch
            {
                return 1;
            }
        }

        /// <summary>
        /// The overloads from here on fix error_number at 0 and show_error_message at false:
        /// failures are logged without the "Error" number line and nothing is shown to the user.
        /// </summary>
        public bool NonQuery(object cmd, out int cnt)
        {
            return NonQuery(cmd, 0, false, out cnt);
        }
        /// <summary>
        /// The command is still changed in place, exactly as in the full overload.
        /// </summary>
        public bool NonQuery(object cmd)
        {
            int cnt;
            return NonQuery(cmd, out cnt);
        }
        public bool NonQuery(string cmdtxt, out int cnt)
        {
            return NonQuery(cmdtxt, 0, false, out cnt);
        }
        public bool NonQuery(string cmdtxt)
        {
            int cnt;
            return NonQuery(cmdtxt, 0, false, out cnt);
        }
        public bool NonQuery(object[] cmd)
        {
            return NonQuery(cmd, 0, false);
        }
        public bool NonQuery(string[] cmdtxt)
        {
            return NonQuery(cmdtxt, 0, false);
        }
        public bool Query(string cmdtxt, out DataSet dataSet)
        {
            return Query(cmdtxt, out dataSet, 0, false);
        }
        public bool Query(string cmdtxt, out DataTable dataTable)
        {
            return Query(cmdtxt, out dataTable, 0, false);
        }
        /// <summary>
        /// The command must match the provider type, as in the full overload.
        /// </summary>
        public bool Query(object cmd, out DataTable dataTable)
        {
            return Query(cmd, out dataTable, 0, false);
        }
        public bool Query(string cmdtxt, out DataRow dataRow)
        {
            return Query(cmdtxt, out dataRow, 0, false);
        }
        public bool ExecuteScalar(string cmdtxt, out object output)
        {
            return ExecuteScalar(cmdtxt, out output, 0, false);
        }
        public long MaxField(string tableName, string fieldName)
        {
            return MaxField(tableName, fieldName, 0, false);
        }

        /// <summary>
        /// Connection-taking shortcuts: the caller's connection must already be open, except for
        /// the DataSet and DataRow queries, whose adapters can open it themselves.
        /// </summary>
        public bool NonQuery(object Connection, string cmdtxt, out int cnt)
        {
            return NonQuery(Connection, cmdtxt, out cnt, 0, false);
        }
        public bool NonQuery(object Connection, string cmdtxt)
        {
            int cnt;
            return NonQuery(Connection, cmdtxt, out cnt);
        }
        public bool NonQuery(object Connection, string[] cmdtxt)
        {
            return NonQuery(Connection, cmdtxt, 0, false);
        }
        public bool Query(object Connection, string cmdtxt, out DataSet dataSet)
        {
            return Query(Connection, cmdtxt, out dataSet, 0, false);
        }
        public bool Query(object Connection, string cmdtxt, out DataTable dataTable)
        {
            return Query(Connection, cmdtxt, out dataTable, 0, false);
        }
        public bool Query(object Connection, string cmdtxt, out DataRow dataRow)
        {
            return Query(Connection, cmdtxt, out dataRow, 0, false);
        }
        public bool ExecuteScalar(object Connection, string cmdtxt, out object output)
        {
            return ExecuteScalar(Connection, cmdtxt, out output, 0, false);
        }
        public long MaxField(object Connection, string tableName, string fieldName)
        {
            return MaxField(Connection, tableName, fieldName, 0, false);
        }
        #endregion
    }
}
