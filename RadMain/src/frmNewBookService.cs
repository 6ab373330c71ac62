/*
 * Edits one service-detail row in the database. Each constructor first binds the service-group and
 * insurance combo boxes from lookup queries. The sid overload then reads the row into the controls
 * through LoadService, and the bid/gid overload only preselects the two combos. Pressing Save runs
 * CheckValidation and then SaveToDatabase. SaveToDatabase issues two UPDATE statements: one writes
 * name, comment, price and patient share by sid, or by service code when the all-insurances box is
 * checked. The other writes the equal code to every row sharing that service code. editSid decides
 * both the sid the first update targets and whether the form clears or closes after saving.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using BralaTix;
using DordeRa;

namespace RadMain
{
    public partial class frmNewBookService : Form
    {
        /// <summary>
        /// Zero unless the sid constructor ran; SaveToDatabase uses it in "sid=" and btnSave_Click
        /// uses it to choose clearing over closing.
        /// </summary>
        int editSid = 0;
        public frmNewBookService()
        {
            InitializeComponent();
            this.Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            this.BackColor = MedicalVars.formBackColor;
            this.CancelButton = btnCancel;
            // Binding a DataSource makes a WinForms ComboBox select its first row, so the two
            // lines after this reset both selections; otherwise CheckValidation's SelectedIndex <
            // 0 test could never catch a missing choice.
            FillServiceBox();
            FillInsuranceTypeBox();
            cbServiceGroup.SelectedItem = null;
            cbInsurance.SelectedItem = null;
        }

        /// <summary>
        /// Chains to the parameterless constructor so the combos are already bound when these
        /// values are selected; both combos are disabled in the designer, so this preselection is
        /// the only way they get a value.
        /// </summary>
        public frmNewBookService(int bid, int gid)
            : this()
        {
            cbServiceGroup.SelectedValue = gid;
            cbInsurance.SelectedValue = bid;
        }

        /// <summary>
        /// LoadService must follow this() because it selects combo values, which needs the
        /// DataSource already bound.
        /// </summary>
        public frmNewBookService(int sid)
            : this()
        {
            this.editSid = sid;
            LoadService();
        }

        /// <summary>
        /// Doubles each single quote so text can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; null comes back as null.
        /// </summary>
        static string SqlEscape(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Binds only insurance rows whose flag is true, ordered by id, with bname shown and id as
        /// the value; a failed query shows error 240 and an exception is logged as 241, both
        /// returning false.
        /// </summary>
        bool FillInsuranceTypeBox()
        {
            string sqlQuery;
            DataTable dtbl;
            try
            {
                sqlQuery = string.Format(@"select id,bname from insurance2 where flag = True order by id");
                if (Database.Query(MedicalVars.dataConnectionString, sqlQuery, out dtbl) == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 240", ParizMessageIcon.Error, "Error 240");
                    return false;
                }
                cbInsurance.DataSource = dtbl;
                cbInsurance.DisplayMember = "bname";
                cbInsurance.ValueMember = "id";
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 241");
                ParizMessage.ShowOkMessage("خطای شماره 241", ParizMessageIcon.Error, "Error 241");
                return false;
            }
        }

        /// <summary>
        /// When the program type is Unknown, it returns true without binding anything, leaving the
        /// group combo empty; LoadService and CheckValidation skip the group for the same case so
        /// they stay consistent.
        /// </summary>
        bool FillServiceBox()
        {
            string sqlQuery;
            DataTable dtbl;
            try
            {
                if (MedicalVars.programType == MedicalVars.ProgramType.Unknown)
                {
                    return true;
                }
                // The table name is dbPrefix followed by "Service"; groups with groupStatus 1 or a
                // false flag are left out of the list.
                sqlQuery = string.Format(@"select gid,gname from {0}" + "Service where flag = True and groupStatus<>1 order by gname",
                    MedicalVars.dbPrefix);
                if (Database.Query(MedicalVars.dataConnectionString, sqlQuery, out dtbl) == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 242", ParizMessageIcon.Error, "Error 242");
                    return false;
                }
                cbServiceGroup.DataSource = dtbl;
                cbServiceGroup.DisplayMember = "gname";
                cbServiceGroup.ValueMember = "gid";
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 243");
                ParizMessage.ShowOkMessage("خطای شماره 243", ParizMessageIcon.Error, "Error 243");
                return false;
            }
        }

        private void frmNewService_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reads the single row whose SID equals editSid; editSid is an int, so it goes into the
        /// SQL as a bare number. Each null column leaves its control at the designer default
        /// instead of writing into it.
        /// </summary>
        bool LoadService()
        {
            string sqlQuery;
            DataRow drow;
            try
            {
                sqlQuery = string.Format(@"SELECT * FROM {0}" + 
                    @"ServiceDetail WHERE SID = {1}", MedicalVars.dbPrefix, this.editSid);

                if (Database.Query(MedicalVars.dataConnectionString, sqlQuery, out drow) == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 244", ParizMessageIcon.Error, "Error 244");
                    return false;
                }
                if (MedicalVars.programType != MedicalVars.ProgramType.Unknown)
                {
                    if (!drow.IsNull("GID"))
                    {
                        cbServiceGroup.SelectedValue = Convert.ToInt32(drow["GID"]);
                    }
                }
                if (!drow.IsNull("insuranceType"))
                {
                    int bid = Convert.ToInt32(drow["insuranceType"]);
                    cbInsurance.SelectedValue = bid;
                }
                if (!drow.IsNull("sname"))
                {
                    txtServiceName.Text = (string)drow["sname"];
                }
                if (!drow.IsNull("scode"))
                {
                    dtxtServiceCode._Text = (string)drow["scode"];
                }
                if (!drow.IsNull("scomment"))
                {
                    txtComment.Text = (string)drow["scomment"];
                }
                // Null price or franshiz counts as 0, and both being 0 selects K mode. For
                // example, price 0 with franshiz 500 still selects custom mode and shows both
                // amounts.
                int price = drow.IsNull("price") ? 0 : Convert.ToInt32(drow["price"]);
                int franshiz = drow.IsNull("franshiz") ? 0 : Convert.ToInt32(drow["franshiz"]);
                double prfK = drow.IsNull("prfK") ? 0 : Convert.ToDouble(drow["prfK"]);
                double tecK = drow.IsNull("tecK") ? 0 : Convert.ToDouble(drow["tecK"]);
                // The K coefficients are shown whichever mode is chosen; their boxes are disabled
                // in the designer, so they only display.
                dtxtPrfK.Value = prfK;
                dtxtTecK.Value = tecK;
                if (price == 0 && franshiz == 0)
                {
                    rbBaseOnK.Checked = true;
                }
                else
                {
                    // The money boxes are filled only in this branch, so in K mode they keep the
                    // designer's long.MinValue.
                    rbCustomePrice.Checked = true;
                    mtxtPrice.Value = price;
                    mtxtFranshiz.Value = franshiz;
                }
                if (!drow.IsNull("equalCode"))
                {
                    dtxtEqualCode._Text = (string)drow["equalCode"];
                }
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 245");
                ParizMessage.ShowOkMessage("خطای شماره 245", ParizMessageIcon.Error, "Error 245");
                return false;
            }
        }

        /// <summary>
        /// The &amp;&amp; short-circuits, so nothing is written unless every check passes. A new
        /// entry (editSid 0) clears the form for the next one; in edit mode, setting DialogResult
        /// closes a modally shown form with OK.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (CheckValidation() && SaveToDatabase())
                {
                    ParizMessage.ShowOkMessage("اطلاعات خدمت با موفقیت ثبت گردید!", ParizMessageIcon.Information, "ثبت خدمت");
                    if (this.editSid == 0)
                    {
                        ClearForm();
                    }
                    else
                    {
                        this.DialogResult = DialogResult.OK;
                    }
                }
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 246");
                ParizMessage.ShowOkMessage("خطای شماره 246", ParizMessageIcon.Error, "Error 246");
            }
        }

        /// <summary>
        /// Resets only code, name and comment; the equal code, prices, radio choice and checkbox
        /// keep their values for the next entry.
        /// </summary>
        void ClearForm()
        {
            dtxtServiceCode.Clear();
            txtServiceName.Clear();
            txtComment.Clear();
            dtxtServiceCode.Focus();
        }

        /// <summary>
        /// Runs the checks in order and stops at the first failure, focusing the control at fault.
        /// </summary>
        bool CheckValidation()
        {
            try
            {
                if (cbInsurance.SelectedIndex < 0)
                {
                    ParizMessage.ShowOkMessage("بیمه را انتخاب نمایید!", ParizMessageIcon.Error, "ثبت خدمت");
                    cbInsurance.Focus();
                    return false;
                }
                if (MedicalVars.programType != MedicalVars.ProgramType.Unknown)
                {
                    if (cbServiceGroup.SelectedIndex < 0)
                    {
                        ParizMessage.ShowOkMessage("گروه خدمتی را انتخاب نمایید!", ParizMessageIcon.Error, "ثبت خدمت");
                        cbServiceGroup.Focus();
                        return false;
                    }
                }
                if (dtxtServiceCode._Text == "")
                {
                    ParizMessage.ShowOkMessage("کد خدمت را وارد نمایید!", ParizMessageIcon.Error, "ثبت خدمت");
                    dtxtServiceCode.Focus();
                    return false;
                }
                if (txtServiceName.Text.Trim() == "")
                {
                    ParizMessage.ShowOkMessage("شرح خدمت را وارد نمایید!", ParizMessageIcon.Error, "ثبت خدمت");
                    txtServiceName.Focus();
                    return false;
                }
                // Amount checks apply only in custom mode: price must be above 0, share at least 0
                // and no more than price. E.g. price 1000 with share 1200 is rejected. A box still
                // holding long.MinValue fails the first two tests.
                if (rbCustomePrice.Checked)
                {
                    if (mtxtPrice.Value <= 0)
                    {
                        ParizMessage.ShowOkMessage("تعرفه خدمت را وارد نمایید!", ParizMessageIcon.Error, "ثبت خدمت");
                        mtxtPrice.Focus();
                        return false;
                    }
                    if (mtxtFranshiz.Value < 0)
                    {
                        ParizMessage.ShowOkMessage("سهم بیمار را وارد نمایید!", ParizMessageIcon.Error, "ثبت خدمت");
                        mtxtFranshiz.Focus();
                        return false;
                    }
                    if (mtxtFranshiz.Value > mtxtPrice.Value)
                    {
                        ParizMessage.ShowOkMessage("سهم بیمار را به صورت صحیح وارد نمایید!", ParizMessageIcon.Error, "ثبت خدمت");
                        mtxtFranshiz.Focus();
                        return false;
                    }
                }
                // A false result here also covers a failed query inside CheckEqualCode, so the
                // user may see error 248 followed by this duplicate message.
                if (!CheckEqualCode(this.dtxtServiceCode._Text, this.dtxtEqualCode._Text))
                {
                    ParizMessage.ShowOkMessage("این کد معادل برای یک خدمت دیگر استفاده شده است، لطفا کد جدید وارد نمایید!",
                        ParizMessageIcon.Error, "ثبت خدمت");
                    dtxtEqualCode.Focus();
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 247");
                ParizMessage.ShowOkMessage("خطای شماره 247", ParizMessageIcon.Error, "Error 247");
                return false;
            }
        }

        /// <summary>
        /// An empty equal code always passes. Otherwise it counts rows with the same equal code but
        /// a different service code. Rows that share the service code, such as the same service
        /// under other insurances, are not counted, because SaveToDatabase gives all of them the
        /// same equal code.
        /// </summary>
        bool CheckEqualCode(string serviceCode, string equalCode)
        {
            string sqlQuery;
            object objValue;
            try
            {
                if (equalCode == "")
                    return true;

                sqlQuery = string.Format("SELECT COUNT(1) FROM {0}ServiceDetail " +
                    "WHERE scode<>'{1}' AND equalCode='{2}'",
                    MedicalVars.dbPrefix, SqlEscape(serviceCode), SqlEscape(equalCode));
                if (Database.ExecuteScalar(MedicalVars.dataConnectionString, sqlQuery, out objValue) == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 248", ParizMessageIcon.Error, "Error 248");
                    return false;
                }

                // Passes only when the count is exactly 0; a query failure or exception returns
                // false and is treated as a conflict.
                return (Convert.ToInt32(objValue) == 0);
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 247");
                ParizMessage.ShowOkMessage("خطای شماره 247", ParizMessageIcon.Error, "Error 247");
                return false;
            }
        }

        bool SaveToDatabase()
        {
            try
            {
                string serviceCode = SqlEscape(this.dtxtServiceCode._Text);
                string serviceName = SqlEscape(txtServiceName.Text.Trim());
                // A blank comment is written as the bare SQL null keyword and anything else as an
                // escaped quoted literal, hence the quotes added here rather than in the format
                // string.
                string comment = txtComment.Text.Trim() == "" ? "null" : "'" + SqlEscape(txtComment.Text.Trim()) + "'";
                // K mode stores 0 for both amounts, which is exactly the pair LoadService reads
                // back as K mode.
                long price = rbCustomePrice.Checked ? mtxtPrice.Value : 0;
                long franshiz = rbCustomePrice.Checked ? mtxtFranshiz.Value : 0;
                List<string> sqlQueryList = new List<string>();
                // The WHERE clause targets every row with this service code when the
                // all-insurances box is checked, and otherwise only the row whose sid is editSid.
                sqlQueryList.Add(string.Format(@"UPDATE " + MedicalVars.dbPrefix + "ServiceDetail SET " +
                        @"sname='{0}', scomment={1}, price={2}, franshiz={3} WHERE {4}",
                        serviceName, comment, price, franshiz, chkAllInsurance.Checked == true ? "scode='" + serviceCode + "'" : "sid=" + this.editSid.ToString()));
                // Writes the equal code, including an empty one, to every row with this service
                // code regardless of the checkbox.
                sqlQueryList.Add(string.Format("UPDATE {0}ServiceDetail SET equalCode='{1}' WHERE scode='{2}'", 
                    MedicalVars.dbPrefix, SqlEscape(dtxtEqualCode._Text.ToString()), SqlEscape(dtxtServiceCode._Text.ToString())));
                // Both statements are handed over together in one NonQuery call, and a false
                // return shows error 248.
                if (Database.NonQuery(MedicalVars.dataConnectionString, sqlQueryList.ToArray()) == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 248", ParizMessageIcon.Error, "Error 248");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 249");
                ParizMessage.ShowOkMessage("خطای شماره 249", ParizMessageIcon.Error, "Error 249");
                return false;
            }
        }

        /// <summary>
        /// The constructor also makes this button the form's CancelButton, so Esc reaches this
        /// handler too.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
