/*
 * A dialog for the modem settings in the SQL Server table tbl_Modem_Settings: city prefix, modem
 * computer name and line count. On load it creates the table if the check does not find exactly
 * one, then reads the first row into the controls. If the table is empty it inserts a default row
 * instead, and afterwards it sets the language to English. Saving writes the controls back with an
 * UPDATE that has no WHERE clause, so every row gets the same values, and then sets DialogResult
 * to OK.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace BralaTix
{
    public partial class ModemSettingForm : ParizForm
    {
        /// <summary>
        /// Set once in the constructor and used by every query the form runs.
        /// </summary>
        private string ConnectionString;

        public ModemSettingForm(string connection_string)
        {
            InitializeComponent();

            this.Icon = System.Drawing.Icon.ExtractAssociatedIcon(Application.ExecutablePath);

            ConnectionString = connection_string;
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            SaveToDatabase();
        }

        private bool SaveToDatabase()
        {
            try
            {
                string pree_code = dtxt_pree_code._Text;
                // Empty fields fall back to the defaults the load inserts: prefix 0511, the
                // lowercase machine name and two lines.
                if (pree_code == "") pree_code = "0511";

                string computer_name = txt_computer_name.Text.Trim();
                if (computer_name == "") computer_name = Environment.MachineName.ToLower();

                // An unset box holds long.MinValue from the designer; in an unchecked context the
                // cast gives 0, which the next line turns into 2.
                int line_count = (int)ntxt_line_count.Value;
                if (line_count < 1) line_count = 2;

                string query = @"UPDATE tbl_Modem_Settings SET 
                    CityCode = @CityCode, ModemServerName = @ModemServerName, LineCount = @LineCount";

                // ExecuteNonQuery catches its own exception and returns false, so a database
                // failure shows code 10014, not the catch's 10025.
                if (!ExecuteNonQuery(query,
                        new SqlParameter("@CityCode", pree_code),
                        new SqlParameter("@ModemServerName", computer_name),
                        new SqlParameter("@LineCount", line_count)))
                    return ParizMessage.ShowErrorMessage(10014);

                ParizMessage.ShowOkMessage(
                    "اطلاعات با موفقيت ثبت شد، برنامه را مجددا اجرا نمایید!", ParizMessageIcon.Information, "موفقيت");
                this.DialogResult = DialogResult.OK;
                return true;
            }
            catch (Exception ex)
            {
                return ParizMessage.ShowErrorMessage(ex, 10025);
            }
        }

        /// <summary>
        /// Each call opens a new connection and disposes both command and connection. Any
        /// exception, including a failed open, becomes a false return.
        /// </summary>
        private bool ExecuteNonQuery(string query, params SqlParameter[] parameters)
        {
            try
            {
                using (SqlConnection con = new SqlConnection(ConnectionString))
                using (SqlCommand cmd = new SqlCommand(query, con))
                {
                    cmd.Parameters.AddRange(parameters);
                    con.Open();
                    cmd.ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ModemSettingForm_Load(object sender, EventArgs e)
        {
            LoadFromDatabase();
            Language.SetLanguage(LanguageType.EN);
        }

        private bool LoadFromDatabase()
        {
            try
            {
                // LIKE without wildcards matches the name as written; any count other than 1 leads
                // to CREATE TABLE.
                string query = @"SELECT COUNT(*) FROM sysobjects WHERE name LIKE 'tbl_Modem_Settings'";

                object count;
                if (!Database.ExecuteScalar(ConnectionString, query, out count))
                    return ParizMessage.ShowErrorMessage(10026);

                if (Convert.ToInt32(count) != 1)
                {
                    query = @"CREATE TABLE tbl_Modem_Settings(
	                                [CityCode] [nvarchar](5) COLLATE Arabic_CI_AS NULL,
	                                [ModemServerName] [nvarchar](50) COLLATE Arabic_CI_AS NULL,
	                                [LineCount] [int] NULL
                                ) ON [PRIMARY]";
                    if (!Database.NonQuery(ConnectionString, query))
                        return ParizMessage.ShowErrorMessage(10027);
                }

                query = @"SELECT TOP 1 * FROM tbl_Modem_Settings";

                // This connection stays open while the default row is inserted below through
                // ExecuteNonQuery, which uses a second connection of its own.
                SqlConnection con = new SqlConnection(ConnectionString);
                SqlCommand cmd = new SqlCommand(query, con);
                con.Open();
                SqlDataReader dr = cmd.ExecuteReader();

                // Only the first row is read, and each column is applied only when it is not NULL;
                // otherwise the control keeps its designer default.
                if (dr.Read())
                {
                    if (dr["CityCode"] != DBNull.Value)
                        dtxt_pree_code._Text = dr["CityCode"].ToString();

                    if (dr["LineCount"] != DBNull.Value)
                        ntxt_line_count.Value = Convert.ToInt32(dr["LineCount"]);

                    if (dr["ModemServerName"] != DBNull.Value)
                        txt_computer_name.Text = dr["ModemServerName"].ToString();
                }
                else
                {
                    // The prefix control is left empty in this branch, and SaveToDatabase turns
                    // empty back into 0511.
                    query = @"INSERT INTO tbl_Modem_Settings(CityCode, ModemServerName, LineCount)
                        VALUES('0511',@ModemServerName,2)";
                    if (!ExecuteNonQuery(query, new SqlParameter("@ModemServerName", Environment.MachineName.ToLower())))
                    {
                        dr.Close();
                        con.Close();
                        return ParizMessage.ShowErrorMessage(10028);
                    }
                    ntxt_line_count.Value = 2;
                    txt_computer_name.Text = Environment.MachineName.ToLower();
                }

                dr.Close();
                con.Close();

                return true;
            }
            catch (Exception ex)
            {
                return ParizMessage.ShowErrorMessage(ex, 10029);
            }
        }

        private void ModemSettingForm_KeyDown(object sender, KeyEventArgs e)
        {
            // ParizForm's constructor already closes the form on Escape; this handler runs too for
            // the same key.
            if (e.KeyCode == Keys.Escape) Close();
        }
    }
}
