/*
 * Reads the modem settings from the tbl_Modem_Settings database table, creating the table and a
 * default row the first time, and also exposes the caller ID display preferences.
 * GetModemParameters calls LoadSettingFromDatabase. That method makes sure the table exists, then
 * either copies the first row into the fields or, when the table is empty, inserts a default row
 * through InsertDefaultSetting. The fields start with default values, so callers get those when a
 * column is null or the load fails. ProcessPhoneNumber is a static helper that normalises an
 * incoming number against a city code.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;


namespace BralaTix
{
    public class BrireriaModem
    {
        /// <summary>
        /// True only after a row has been read and its server name matches this machine's name,
        /// ignoring case. For example, a stored "PC-01" on a machine named "pc-01" gives true.
        /// </summary>
        private bool IsModemServer;
        private string ConnectionString;
        private string CityCode = "0511";
        /// <summary>
        /// The default server is this machine itself, lowercased. It is kept when the stored column
        /// is null.
        /// </summary>
        private string ModemServerName = Environment.MachineName.ToLower();
        private int LineCount = 2;

        public BrireriaModem(string connection_string)
        {
            this.ConnectionString = connection_string;
        }

        public void ChangeConnectionString(string connection_string)
        {
            ConnectionString = connection_string;
        }

        private bool LoadSettingFromDatabase()
        {
            try
            {
                //--بررسی وجود جدول تنظیمات مودم
                string SQL = "SELECT COUNT(*) FROM sysobjects WHERE name LIKE 'tbl_Modem_Settings'";
                object oValue;
                // The table counts as present only when this count is exactly 1. A failed query
                // returns whatever ParizMessage.ShowErrorMessage returns for code 10021.
                if (!Database.ExecuteScalar(ConnectionString, SQL, out oValue))
                {
                    return ParizMessage.ShowErrorMessage(10021);
                }
                //--اگر وجود نداشته باشد جدول ایجاد
                if (Convert.ToInt32(oValue) != 1)
                {
                    // Every column is nullable, which is why each value read below is checked
                    // against DBNull before it overwrites a field.
                    SQL = @"CREATE TABLE tbl_Modem_Settings(
	                                [CityCode] [nvarchar](5) COLLATE Arabic_CI_AS NULL,
	                                [ModemServerName] [nvarchar](50) COLLATE Arabic_CI_AS NULL,
	                                [LineCount] [int] NULL
                                ) ON [PRIMARY]";
                    if (!Database.NonQuery(ConnectionString, SQL))
                    {
                        return ParizMessage.ShowErrorMessage(10022);
                    }
                }
                //--
                SQL = "SELECT TOP 1 * FROM tbl_Modem_Settings";
                // This connection and reader are closed by hand on each normal return. The insert
                // below runs on a connection of its own.
                SqlConnection cn = new SqlConnection(ConnectionString);
                SqlCommand cmd = new SqlCommand(SQL, cn);
                cn.Open();
                SqlDataReader dr = cmd.ExecuteReader();

                // Only the first row is read, and a null column leaves that field's current value
                // in place.
                if (dr.Read())
                {
                    if (dr["CityCode"] != DBNull.Value) { CityCode = dr["CityCode"].ToString(); }
                    if (dr["ModemServerName"] != DBNull.Value) { ModemServerName = dr["ModemServerName"].ToString(); }
                    if (dr["LineCount"] != DBNull.Value) { LineCount = Convert.ToInt32(dr["LineCount"]); }
                    //--
                    IsModemServer = (ModemServerName.ToLower() == Environment.MachineName.ToLower());
                }
                else
                {
                    // The default row repeats the field initializers' values and uses this
                    // machine's lowercased name as the server. When the insert succeeds, the
                    // fields keep their current values.
                    SQL = @"INSERT INTO tbl_Modem_Settings(CityCode, ModemServerName, LineCount)
                        VALUES('0511',@ModemServerName,2)";
                    //--
                    if (!InsertDefaultSetting(SQL, Environment.MachineName.ToLower()))
                    {
                        // The reader and connection are closed before the error result is
                        // returned, as they are on the success path.
                        dr.Close();
                        cn.Close();
                        return ParizMessage.ShowErrorMessage(10023);
                    }
                }

                dr.Close();
                cn.Close();
                return true;

            }
            catch (Exception ex)
            {
                // Any exception, including a failed Open or a bad LineCount conversion, is
                // reported with code 10024.
                return ParizMessage.ShowErrorMessage(ex, 10024);
            }
        }

        private bool InsertDefaultSetting(string sql, string modem_server_name)
        {
            try
            {
                using (SqlConnection cn = new SqlConnection(ConnectionString))
                using (SqlCommand cmd = new SqlCommand(sql, cn))
                {
                    cmd.Parameters.AddWithValue("@ModemServerName", modem_server_name);
                    cn.Open();
                    cmd.ExecuteNonQuery();
                }
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// The out values are copied even when the load fails, so they hold the defaults or the
        /// last values loaded. The return value is the load's result.
        /// </summary>
        public bool GetModemParameters(out string city_code, out string modem_server_name, out int line_count, out bool is_modem_server)
        {
            bool r = LoadSettingFromDatabase();
            city_code = this.CityCode;
            modem_server_name = this.ModemServerName;
            line_count = this.LineCount;
            is_modem_server = this.IsModemServer;

            return r;
        }

        /// <summary>
        /// Returns true only when the dialog closes with OK.
        /// </summary>
        public bool ShowModemSettingForm()
        {
            ModemSettingForm f = new ModemSettingForm(ConnectionString);
            if (f.ShowDialog() != DialogResult.OK) { return false; }
            return true;
        }

        public bool ShowCallSettingForm()
        {
            CallSettingForm f = new CallSettingForm();
            if (f.ShowDialog() != DialogResult.OK) { return false; }
            return true;
        }

        /// <summary>
        /// All four preference getters read the user settings, and if reading throws, each one
        /// falls back to true.
        /// </summary>
        public bool Get_PlaySound()
        {
            try
            {
                return Properties.Settings.Default.CallerID_PlaySound;
            }
            catch { return true; }
        }

        public bool Get_ShowBalloonTip()
        {
            try
            {
                return Properties.Settings.Default.CallerID_ShowBalloonTip;
            }
            catch { return true; }
        }

        public bool Get_ShowNewCallForm()
        {
            try
            {
                return Properties.Settings.Default.CallerID_ShowNewCallForm;
            }
            catch { return true; }
        }

        public bool Get_AlwaysOnTop()
        {
            try
            {
                return Properties.Settings.Default.CallerID_AlwaysOnTop;
            }
            catch { return true; }
        }

        /// <summary>
        /// Example with city code "0511": "00985112345678" loses its zeros to become
        /// "985112345678", loses "98" to become "5112345678", and loses "511" to become "2345678".
        /// "09121234567" becomes "9121234567", which does not start with 511, so it comes back as
        /// "09121234567".
        /// </summary>
        public static string ProcessPhoneNumber(string phone_number, string city_code)
        {
            try
            {
                string city_code_ = city_code;
                while (city_code_.StartsWith("0")) { city_code_ = city_code_.Substring(1); }
                //--
                string phone_number_ = phone_number;
                while (phone_number_.StartsWith("0")) { phone_number_ = phone_number_.Substring(1); }
                // "98" is dropped only when at least 12 digits remain after the leading zeros are
                // stripped.
                if (phone_number_.Length >= 12 && phone_number_.StartsWith("98")) { phone_number_ = phone_number_.Substring(2); }

                // Only the first ten digits are kept.
                if (phone_number_.Length > 10) { phone_number_ = phone_number_.Substring(0, 10); }
                // The city code is stripped only from a number of exactly ten digits.
                if (phone_number_.Length == 10 && phone_number_.StartsWith(city_code_)) { phone_number_ = phone_number_.Substring(city_code_.Length); }
                // A number that is still ten digits long gets its leading zero back. Shorter
                // results are returned as they are, and a null argument makes the catch return "".
                if (phone_number_.Length == 10) { phone_number_ = "0" + phone_number_; }
                return phone_number_;
            }
            catch { return ""; }
        }
    }
}
