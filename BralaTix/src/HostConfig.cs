/*
 * Builds a SQL Server connection string on first use by downloading a settings file from one of
 * two HTTP hosts, decoding six text values from it and caching them in static fields. Both
 * properties call InitializeHostParameter, which runs DownloadFileFromHost and then
 * ReadAllDataFromBinaryFile before building the string. Any exception in this chain is caught and
 * becomes false, which the properties turn into an empty string. A failed attempt leaves the cache
 * flag unset, so the next property access downloads again.
 */
using System;
using System.IO;


namespace BralaTix
{
    internal static class HostConfig
    {
        /// <summary>
        /// Set only after a connection string has been built; once true, later calls return the
        /// cached values without any download.
        /// </summary>
        private static bool _downloadResult = false;
        private static string _datasource = "";
        private static string _dbusername = "";
        private static string _dbpassword = "";
        private static string _dbname = "";
        private static string _timeout = "";
        private static string _predbobject = "";
        private static string _filename = "";
        private static int _current_index = 0;

        /// <summary>
        /// Starting offset for decoding. Each integer read first lowers it by 2, so the first
        /// integer is decoded against 1783, the second against 1781, and so on.
        /// </summary>
        private const int _start_index = 1785;
        private static string _connectionString = "";
        private const string _hostpath1 = "http://vendor-primary.example/software/Host.prz"; 
        private const string _hostpath2 = "http://vendor-secondary.example/software/Host.prz"; 
        internal static string Domain2 { get { return MySQL.ServerAddress("http://vendor-secondary.example/"); } }
        internal static string Domain1 { get { return MySQL.ServerAddress("http://vendor-primary.example/"); } }

        internal static string ConnectionString
        {
            get
            {
                // Callers get an empty string instead of an exception when the host cannot be
                // reached or the file cannot be read.
                if (!InitializeHostParameter())
                    return "";

                return HostConfig._connectionString;
            }
        }

        private static string PreDbObjectName
        {
            get
            {
                if (!InitializeHostParameter())
                    return "";

                return HostConfig._predbobject;
            }
        }

        private static bool InitializeHostParameter()
        {
            try
            {
                if (_downloadResult)
                {
                    return true;
                }


                // The order matters: the download sets _filename, which the reader then opens.
                if (!DownloadFileFromHost())
                    return false;

                if (!ReadAllDataFromBinaryFile())
                    return false;

                System.Data.SqlClient.SqlConnectionStringBuilder builder =
                    new System.Data.SqlClient.SqlConnectionStringBuilder
                    {
                        DataSource = _datasource,
                        UserID = _dbusername,
                        Password = _dbpassword,
                        InitialCatalog = _dbname
                    };

                int timeout = 0;

                // If the fifth decoded value is empty or not a number, for example "abc", the
                // timeout falls back to 60 seconds.
                if (!(Int32.TryParse(_timeout, out timeout)))
                {
                    timeout = 60;
                }

                builder.ConnectTimeout = timeout;
                _connectionString = builder.ConnectionString;

                // Set last, so an exception from the builder leaves the flag false and the next
                // access tries again.
                _downloadResult = true;

                return true;
            }
            catch
            {
                return false;
            }
        }

        private static bool DownloadFileFromHost()
        {
            try
            {
                try
                {
                    System.Net.WebClient client1 = new System.Net.WebClient();
                    // The binary form of the current time makes each downloaded file name distinct
                    // within the Cookies folder.
                    _filename = Environment.GetFolderPath(System.Environment.SpecialFolder.Cookies) + "\\Host" + DateTime.Now.ToBinary() + ".prz";
                    client1.DownloadFile(MySQL.ServerAddress(_hostpath1), _filename);
                }
                catch
                {
                    // Runs only if the primary download throws; it tries the secondary host under
                    // a new file name.
                    try
                    {
                        System.Net.WebClient client2 = new System.Net.WebClient();
                        _filename = Environment.GetFolderPath(System.Environment.SpecialFolder.Cookies) + "\\Host" + DateTime.Now.ToBinary() + ".prz";
                        client2.DownloadFile( MySQL.ServerAddress(_hostpath2), _filename);
                    }
                    catch
                    {
                        return false;
                    }
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        private static bool ReadAllDataFromBinaryFile()
        {
            try
            {
                /////////////////////////////////////////////////////////////////
                FileStream datasourcefile = new FileStream(_filename, FileMode.Open, FileAccess.Read);
                BinaryReader datasourcereader = new BinaryReader(datasourcefile);
                //////////////////////
                string[] datasourceresult = new string[6];
                // Every field starts as an empty string, so a file with fewer than six fields
                // leaves the rest empty.
                for (int n = 0; n < 6; n++)
                {
                    datasourceresult[n] = "";
                }
                //////////////////////
                int datasourcecounter = 0;
                _current_index = _start_index;
                // The loop reads Length / 4 whole integers; up to three trailing bytes are
                // ignored.
                for (int i = 1; i <= datasourcereader.BaseStream.Length / 4; i++)
                {
                    _current_index -= 2;
                    int val = datasourcereader.ReadInt32() - _current_index;

                    // A value that decodes to zero separates fields. A sixth separator would index
                    // past the array, and the catch returns false.
                    if (val == 0)
                    {
                        datasourcecounter++;
                    }
                    else
                    {
                        // Any other value is cast to a char and appended to the current field.
                        datasourceresult[datasourcecounter] += ((char)val).ToString();
                    }
                }
                datasourcereader.Close();
                datasourcefile.Close();
                /////////////////////////////////////////////////////////////
                int i1 = 0;
                // Fields are taken in a fixed order: data source, user, password, database,
                // timeout, then the object name.
                _datasource = datasourceresult[i1++];
                _dbusername = datasourceresult[i1++];
                _dbpassword = datasourceresult[i1++];
                _dbname = datasourceresult[i1++];
                _timeout = datasourceresult[i1++];
                _predbobject = datasourceresult[i1++];

                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
