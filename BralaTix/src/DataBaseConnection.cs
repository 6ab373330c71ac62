/*
 * Opens an OleDbConnection for the Access type or a SqlConnection for any other type when
 * constructed, exposes it untyped through Connection, and closes it in Close with any error
 * ignored.
 */
using System.Data.OleDb;
using System.Data.SqlClient;


namespace BralaTix
{
    public class DatabaseConnection
    {
        DatabaseConnectionType ConnectionType;

        object _Connection;
        public object Connection
        {
            get { return _Connection; }
        }

        /// <summary>
        /// The connection is opened here, so a bad connection string or an unreachable server
        /// throws from the constructor.
        /// </summary>
        public DatabaseConnection(DatabaseConnectionType connectionType, string connectionString)
        {
            if (connectionType == DatabaseConnectionType.Access)
            {
                _Connection = new OleDbConnection(connectionString);
                ConnectionType = connectionType;

                ((OleDbConnection)_Connection).Open();
            }
            else
            {
                _Connection = new SqlConnection(connectionString);
                ((SqlConnection)_Connection).Open();
            }
        }

        /// <summary>
        /// Chooses the cast from ConnectionType and swallows any exception from the cast or the
        /// close.
        /// </summary>
        public void Close()
        {
            if (ConnectionType == DatabaseConnectionType.Access)
            {
                try { ((OleDbConnection)_Connection).Close(); }
                catch { }
            }
            else
            {
                try { ((SqlConnection)_Connection).Close(); }
                catch { }
            }
        }


    }




}
