/*
 * Exports prescription data for a chosen Persian-calendar year and month range to an XML file in a
 * folder the user picks. The constructor fills the year and month pickers from today's Persian
 * date. btnSend_Click checks the year, makes sure a folder is set (asking for one if it is empty),
 * and then calls SaveToXmlFileAdv. That method loads Doctor, Degree, Prescription and PresDetail
 * rows into one DataSet, reformats the date columns, writes UTF-8 XML, opens the folder and closes
 * the form. The path box and the path button both go through btnSelectPath_Click to choose the
 * folder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using DordeRa;
using BralaTix;

namespace ObraLix
{
    public partial class frmPresSend : Form
    {
        public frmPresSend()
        {
            InitializeComponent();
            // The form uses the icon of the running executable.
            Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);

            btnSend.Text = "ایجاد فایل";
            BackColor = MedicalVars.formBackColor;
            CancelButton = btnCancel;

            // Without activation the send button stays disabled, so no export can start from this
            // form.
            if (!MedicalVars.activationStatus)
            {
                btnSend.Enabled = false;
            }

            // The year defaults to the current Persian year, for example 1402, which gives the
            // four digits that btnSend_Click requires.
            ntxtYear.Value = new PersianCalendar().GetYear(DateTime.Now);
            // SelectedIndex is zero-based, so Persian months 1..12 map to indexes 0..11. The
            // default range runs from the first month through the current month.
            cbMonth2.SelectedIndex = new PersianCalendar().GetMonth(DateTime.Now) - 1;
            cbMonth1.SelectedIndex = 0;
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            try
            {
                // The year is passed through DateAdv.GetYear before validation. Its text must end
                // up with four digits, because later code takes Substring(2) as the two-digit
                // year.
                ntxtYear.Value = DateAdv.GetYear((int)ntxtYear.Value, DateAdv.YearFormat.YY);
                // A year with fewer than four characters counts as missing: a warning is shown,
                // focus returns to the year box and nothing is exported.
                if (ntxtYear._Text.Length < 4)
                {
                    ParizMessage.ShowOkMessage("سال نسخ مشخص نشده است!", ParizMessageIcon.Warning, "خطا");
                    ntxtYear.Focus();
                    return;
                }

                // With no folder chosen, a folder dialog opens here. Cancelling it aborts the
                // export and leaves the form open.
                if (txtPath.Text == "")
                {
                    FolderBrowserDialog fbd = new FolderBrowserDialog();
                    if (fbd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        txtPath.Text = fbd.SelectedPath;
                    }
                    else
                    {
                        return;
                    }
                }

                // The return value is ignored because SaveToXmlFileAdv shows its own success or
                // error messages.
                SaveToXmlFileAdv();
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 243");
                ParizMessage.ShowOkMessage("خطای شماره 243", ParizMessageIcon.Stop, "Error 243");
            }
        }

        /// <summary>
        /// Builds the export DataSet and writes it to disk. It returns false after showing a
        /// message if any query fails or the range holds no prescriptions. On success it closes the
        /// form.
        /// </summary>
        private bool SaveToXmlFileAdv()
        {
            try
            {
                #region Doctor Table
                // Only a fixed subset of Doctor columns is exported.
                string strQuery = @"SELECT PC,PF,PG,flag,[2K],SpecialityTitle,PreDoctorCode,DegreeCode FROM Doctor";

                DataSet dsSentData = new DataSet();
                // The file version of Kiana1.dll in the startup folder becomes part of the DataSet
                // name. If that file is missing, GetVersionInfo throws and the outer catch reports
                // error 247.
                string version = FileVersionInfo.GetVersionInfo(Application.StartupPath + "\\Kiana1.dll").FileVersion;
                // DataSetName becomes the root element of the written XML, so the file records
                // both the program version and the database version.
                dsSentData.DataSetName = "Kiana_" + version +"_" + MedicalVars.databaseVersion;

                DataTable dtDoctor;
                // A failed Doctor query is reported as error 244 and no file is written.
                if (!MedicalVars.DataConnection.ExecuteQuery(strQuery, out dtDoctor))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 244", ParizMessageIcon.Stop, "Error 244");
                    return false;
                }
                // Each TableName becomes the XML element name for that table's rows.
                dtDoctor.TableName = "Doctor";
                dsSentData.Tables.Add(dtDoctor);
                #endregion Doctor Table

                #region Degree Table
                // The Degree query fails with the same error number, 244, as the Doctor query.
                strQuery = @"SELECT DegreeCode,BaseDegreeCode,DegreeTitle,K2 FROM TbDegree";
                DataTable dtDegree;
                if (!MedicalVars.DataConnection.ExecuteQuery(strQuery, out dtDegree))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 244", ParizMessageIcon.Stop, "Error 244");
                    return false;
                }
                dtDegree.TableName = "Degree";
                dsSentData.Tables.Add(dtDegree);
                #endregion Degree Table
                
                //Prescription Table
                string startDate = ntxtYear._Text.Substring(2);
                // Both bounds start from the same two-digit year, so the range cannot cross into
                // another year.
                string endDate = startDate;

                // Months are padded to two digits. For year 1402 with months 1 and 6, startDate
                // becomes "0201" and endDate becomes "0206".
                if ((cbMonth1.SelectedIndex + 1) < 10)
                    startDate += "0";
                startDate += (cbMonth1.SelectedIndex + 1).ToString();

                if ((cbMonth2.SelectedIndex + 1) < 10)
                    endDate += "0";
                endDate += (cbMonth2.SelectedIndex + 1).ToString();

                // Day "00" and day "32" lie outside real days. With the strict comparisons below,
                // "020100" < ND < "020632" therefore takes in every day of both boundary months,
                // provided ND is stored as six-character YYMMDD text.
                startDate += "00";
                endDate += "32";

                // The INNER JOIN with Insurance drops prescriptions with no matching insurance
                // row. The RIGHT JOIN keeps prescriptions with no matching doctor, whose PF is
                // then null.
                strQuery = string.Format(@"SELECT Prescription.*, Doctor.PF, Insurance.bname
                    FROM Insurance INNER JOIN (Doctor RIGHT JOIN Prescription ON Doctor.PC = Prescription.PC) ON Insurance.ID = Prescription.PT
                    WHERE ND > '{0}' AND ND < '{1}'", startDate, endDate);
                DataTable dtPres;
                if (!MedicalVars.DataConnection.ExecuteQuery(strQuery, out dtPres))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 245", ParizMessageIcon.Stop, "Error 245");
                    return false;
                }
                // An empty range shows a warning and writes no file.
                if (dtPres.Rows.Count == 0)
                {
                    ParizMessage.ShowOkMessage("در این بازه زمانی، نسخه ای ثبت نشده است!", ParizMessageIcon.Warning, "خطا در ایجاد فایل");
                    return false;
                }

                // Dates are reformatted only in the exported copy: a six-character ND such as
                // "020215" becomes "02/02/15", and a value of any other length is left as it is.
                foreach (DataRow dr in dtPres.Rows)
                {
                    if (!dr.IsNull("ND"))
                    {
                        string s = (string)dr["ND"];
                        if (s.Length == 6)
                        {
                            dr["ND"] = s.Substring(0, 2) + @"/" + s.Substring(2, 2) + @"/" + s.Substring(4, 2);
                        }
                    }
                    if (!dr.IsNull("VD"))
                    {
                        string s = (string)dr["VD"];
                        // VD is first expanded through DateAdv to YYYYMMDD. Only an
                        // eight-character result is slashed, for example "14020215" becomes
                        // "1402/02/15".
                        s = DateAdv.Convert_YYMMDD_YYYYMMDD(s);
                        if (s.Length == 8)
                        {
                            dr["VD"] = s.Substring(0, 4) + @"/" + s.Substring(4, 2) + @"/" + s.Substring(6, 2);
                        }
                    }
                }
                // The Prescription table must be added before PresDetail so that it keeps its
                // position in the exported DataSet.
                dtPres.TableName = "Prescription";
                dsSentData.Tables.Add(dtPres);

                //PresDetail Table
                strQuery = string.Format(@"SELECT PresDetail.PID, PresDetail.SID, ServiceDetail2.[scode] AS MG, ServiceDetail2.sname, 
                    ServiceDetail2.star,ServiceDetail2.sharp,ServiceDetail2.plus,ServiceDetail2.prfK,ServiceDetail2.tecK,ServiceDetail2.ansK,
                    PresDetail.MR, PresDetail.MP, PresDetail.MS, PresDetail.MI, ServiceDetail2.gid, ServiceDetail2.codeType
                    FROM (PresDetail INNER JOIN ServiceDetail2 ON PresDetail.SID = ServiceDetail2.sid) INNER JOIN Prescription
                    ON PresDetail.PID = Prescription.PID
                    WHERE ND > '{0}' AND ND < '{1}'", startDate, endDate);

                // PresDetail rows are limited to the same date window through their join with
                // Prescription. Details whose SID has no ServiceDetail2 row are dropped, and scode
                // is exported under the name MG.
                DataTable dtPresDetail;
                if (!MedicalVars.DataConnection.ExecuteQuery(strQuery, out dtPresDetail))
                {
                    // A failed detail query is reported as error 246, and the earlier tables are
                    // discarded unwritten.
                    ParizMessage.ShowOkMessage("خطای شماره 246", ParizMessageIcon.Stop, "Error 246");
                    return false;
                }
                dtPresDetail.TableName = "PresDetail";
                dsSentData.Tables.Add(dtPresDetail);

                // A trailing backslash is added when missing so that the file name can be appended
                // directly.
                string folder = txtPath.Text;
                if (!folder.EndsWith("\\"))
                {
                    folder += "\\";
                }

                // For year 1402 with months 1 to 6, the file name is "Kiana_02_01_06.xml". D2
                // gives the same zero padding used for the query bounds.
                string fileName = @"Kiana_" + ntxtYear._Text.Substring(2) + "_";
                fileName += (cbMonth1.SelectedIndex + 1).ToString("D2") + "_";
                fileName += (cbMonth2.SelectedIndex + 1).ToString("D2") + ".xml";

                string fullFileName = folder + fileName;

                // The writer is created with UTF-8 encoding so the Persian text keeps its
                // characters.
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Encoding = Encoding.UTF8;

                // Creating the writer on the full path replaces any existing file with that name.
                XmlWriter writer = XmlWriter.Create(fullFileName, settings);
                // WriteXml writes the four tables as row elements under the DataSet-named root.
                dsSentData.WriteXml(writer);
                writer.Close();

                // The success message names only the file, not the folder.
                ParizMessage.ShowOkMessage(string.Format("فایل {0} در مسیر مورد نظر کپی شد!", fileName), ParizMessageIcon.Information, "انتقال اطلاعات");
                try
                {
                    // Opening the folder in Explorer is best-effort: any failure is swallowed, and
                    // the export still counts as successful.
                    Process.Start("explorer.exe", txtPath.Text);
                }
                catch
                {
                }

                // The form closes only after the file has been written and the message has been
                // shown.
                Close();
                return true;
            }
            catch (Exception ex)
            {
                // Any unexpected exception, including file or version-lookup errors, is logged and
                // shown as error 247.
                Error.SaveToFile(ex, "Error 247");
                ParizMessage.ShowOkMessage("خطای شماره 247", ParizMessageIcon.Stop, "Error 247");
                return false;
            }
        }

        /// <summary>
        /// An export variant that differs from SaveToXmlFileAdv only in its Doctor table. It joins
        /// each doctor with a visit group and service codes, has no Degree table, and otherwise
        /// follows the same steps and error numbers.
        /// </summary>
        private bool SaveToXmlFile()
        {
            try
            {
                #region Doctor Table

                // The RIGHT JOINs keep every doctor even when the visit group or service code is
                // missing, and rows are ordered by PC.
                string strQuery = @"SELECT Doctor.*, VisitGroup.*, ServiceDetail2.[scode] AS visitcode, ServiceDetail2_1.[scode] AS vg_visitcode
                    FROM ServiceDetail2 AS ServiceDetail2_1 RIGHT JOIN (ServiceDetail2 RIGHT JOIN 
                    (VisitGroup RIGHT JOIN Doctor ON VisitGroup.ID = Doctor.VisitGroup) ON 
                    ServiceDetail2.sid = Doctor.TaminVisitCode) ON ServiceDetail2_1.sid = VisitGroup.TaminVisitCode
                    ORDER BY Doctor.PC";

                DataSet dsSentData = new DataSet();
                string version = FileVersionInfo.GetVersionInfo(Application.StartupPath + "\\Kiana1.dll").FileVersion;
                dsSentData.DataSetName = "Kiana_" + version + "_" + MedicalVars.databaseVersion;

                // The DataSet gets the same version-based name as in SaveToXmlFileAdv.
                DataTable dtDoctor;
                if (!MedicalVars.DataConnection.ExecuteQuery(strQuery, out dtDoctor))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 244", ParizMessageIcon.Stop, "Error 244");
                    return false;
                }

                // For a doctor whose visitgroup is non-zero, the group's visit code and its Tamin,
                // Khadamat and Niroo total and franchise values overwrite the doctor's own. The
                // columns are read by the table-qualified names the query returns.
                foreach (DataRow dr in dtDoctor.Rows)
                {
                    int vg = (int)dr["visitgroup"];
                    if (vg != 0)
                    {
                        dr["Doctor.TaminVisitTotal"] = dr["visitgroup.TaminVisitTotal"];
                        dr["Doctor.TaminVisitFranshiz"] = dr["visitgroup.TaminVisitFranshiz"];
                        dr["visitcode"] = dr["vg_visitcode"];
                        dr["Doctor.KhadamatVisitTotal"] = dr["visitgroup.KhadamatVisitTotal"];
                        dr["Doctor.KhadamatVisitFranshiz"] = dr["visitgroup.KhadamatVisitFranshiz"];
                        dr["Doctor.NirooVisitTotal"] = dr["visitgroup.NirooVisitTotal"];
                        dr["Doctor.NirooVisitFranshiz"] = dr["visitgroup.NirooVisitFranshiz"];
                    }

                    // A null visit code is exported as an empty string.
                    if (dr.IsNull("visitcode"))
                        dr["visitcode"] = "";
                }

                // After the group values have been copied, the group, helper and flag columns are
                // removed, leaving doctor columns plus visitcode.
                dtDoctor.Columns.Remove("visitgroup.TaminVisitTotal");
                dtDoctor.Columns.Remove("visitgroup.TaminVisitFranshiz");
                dtDoctor.Columns.Remove("visitgroup.TaminVisitCode");
                dtDoctor.Columns.Remove("vg_visitcode");
                dtDoctor.Columns.Remove("visitgroup.KhadamatVisitTotal");
                dtDoctor.Columns.Remove("visitgroup.KhadamatVisitFranshiz");
                dtDoctor.Columns.Remove("visitgroup.NirooVisitTotal");
                dtDoctor.Columns.Remove("visitgroup.NirooVisitFranshiz");
                dtDoctor.Columns.Remove("ID");
                dtDoctor.Columns.Remove("groupname");
                dtDoctor.Columns.Remove("flag");
                dtDoctor.Columns.Remove("Doctor.TaminVisitCode");
                dtDoctor.Columns.Remove("visitgroup");

                dtDoctor.TableName = "Doctor";
                dsSentData.Tables.Add(dtDoctor);

                #endregion Doctor Table
                
                //Prescription Table
                string startDate = ntxtYear._Text.Substring(2);
                // The date window and the ND/VD reformatting below match SaveToXmlFileAdv exactly.
                string endDate = startDate;

                if ((cbMonth1.SelectedIndex + 1) < 10)
                    startDate += "0";
                startDate += (cbMonth1.SelectedIndex + 1).ToString();

                if ((cbMonth2.SelectedIndex + 1) < 10)
                    endDate += "0";
                endDate += (cbMonth2.SelectedIndex + 1).ToString();

                startDate += "00";
                endDate += "32";

                strQuery = string.Format(@"SELECT Prescription.*, Doctor.PF, Insurance.bname
                    FROM Insurance INNER JOIN (Doctor RIGHT JOIN Prescription ON Doctor.PC = Prescription.PC) ON Insurance.ID = Prescription.PT
                    WHERE ND > '{0}' AND ND < '{1}'", startDate, endDate);
                DataTable dtPres;
                if (!MedicalVars.DataConnection.ExecuteQuery(strQuery, out dtPres))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 245", ParizMessageIcon.Stop, "Error 245");
                    return false;
                }
                if (dtPres.Rows.Count == 0)
                {
                    ParizMessage.ShowOkMessage("در این بازه زمانی، نسخه ای ثبت نشده است!", ParizMessageIcon.Warning, "خطا در ایجاد فایل");
                    return false;
                }

                // The same text reformatting of ND and VD is applied before the table is added.
                foreach (DataRow dr in dtPres.Rows)
                {
                    if (!dr.IsNull("ND"))
                    {
                        string s = (string)dr["ND"];
                        if (s.Length == 6)
                        {
                            dr["ND"] = s.Substring(0, 2) + @"/" + s.Substring(2, 2) + @"/" + s.Substring(4, 2);
                        }
                    }
                    if (!dr.IsNull("VD"))
                    {
                        string s = (string)dr["VD"];
                        s = DateAdv.Convert_YYMMDD_YYYYMMDD(s);
                        if (s.Length == 8)
                        {
                            dr["VD"] = s.Substring(0,4) + @"/" + s.Substring(4, 2) + @"/" + s.Substring(6, 2);
                        }
                    }
                }
                dtPres.TableName = "Prescription";
                dsSentData.Tables.Add(dtPres);

                //PresDetail Table
                strQuery = string.Format(@"SELECT PresDetail.PID, PresDetail.SID, ServiceDetail2.[scode] AS MG, ServiceDetail2.sname, 
                    ServiceDetail2.star,ServiceDetail2.sharp,ServiceDetail2.plus,ServiceDetail2.prfK,ServiceDetail2.tecK,ServiceDetail2.ansK,
                    PresDetail.MR, PresDetail.MP, PresDetail.MS, PresDetail.MI, ServiceDetail2.gid, ServiceDetail2.codeType
                    FROM (PresDetail INNER JOIN ServiceDetail2 ON PresDetail.SID = ServiceDetail2.sid) INNER JOIN Prescription
                    ON PresDetail.PID = Prescription.PID
                    WHERE ND > '{0}' AND ND < '{1}'", startDate, endDate);

                DataTable dtPresDetail;
                if (!MedicalVars.DataConnection.ExecuteQuery(strQuery, out dtPresDetail))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 246", ParizMessageIcon.Stop, "Error 246");
                    return false;
                }
                dtPresDetail.TableName = "PresDetail";
                dsSentData.Tables.Add(dtPresDetail);

                // Folder, file name, UTF-8 writing, the Explorer launch and closing all follow the
                // steps in SaveToXmlFileAdv.
                string folder = txtPath.Text;
                if (!folder.EndsWith("\\"))
                {
                    folder += "\\";
                }

                string fileName = @"Kiana_" + ntxtYear._Text.Substring(2) + "_";
                fileName += (cbMonth1.SelectedIndex + 1).ToString("D2") + "_";
                fileName += (cbMonth2.SelectedIndex + 1).ToString("D2") + ".xml";

                string fullFileName = folder + fileName;

                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Encoding = Encoding.UTF8;

                XmlWriter writer = XmlWriter.Create(fullFileName, settings);
                dsSentData.WriteXml(writer);
                writer.Close();

                ParizMessage.ShowOkMessage(string.Format("فایل {0} در مسیر مورد نظر کپی شد!", fileName), ParizMessageIcon.Information, "انتقال اطلاعات");
                try
                {
                    Process.Start("explorer.exe", txtPath.Text);
                }
                catch
                {
                }

                Close();
                return true;
            }
            catch(Exception ex)
            {
                Error.SaveToFile(ex, "Error 247");
                ParizMessage.ShowOkMessage("خطای شماره 247", ParizMessageIcon.Stop, "Error 247");
                return false;
            }
        }

        /// <summary>
        /// Lets the user choose the export folder. The dialog starts at the current path when one
        /// is set, and cancelling keeps the previous path.
        /// </summary>
        private void btnSelectPath_Click(object sender, EventArgs e)
        {
            try
            {
                FolderBrowserDialog fbd = new FolderBrowserDialog();
                if (txtPath.Text != "")
                    fbd.SelectedPath = txtPath.Text;

                if (fbd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    txtPath.Text = fbd.SelectedPath;
                }
            }
            catch (Exception ex)
            {
                // Dialog failures are logged and reported as error 248.
                Error.SaveToFile(ex, "Error 248");
                ParizMessage.ShowOkMessage("خطای شماره 248", ParizMessageIcon.Stop, "Error 248");
            }
        }

        #region Component_KeyPress
        /// <summary>
        /// Pressing Enter moves focus to the next control in tab order, wrapping around at the end,
        /// so the fields can be filled without the mouse. Other keys pass through unchanged.
        /// </summary>
        private void Component_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                ((Control)sender).FindForm().SelectNextControl((Control)sender, true, true, true, true);
                return;
            }
        }
        #endregion Component_KeyPress

        /// <summary>
        /// Because txtPath is read-only, the dialog is the only way to set it. Entering an empty
        /// box opens the dialog at once.
        /// </summary>
        private void txtPath_Enter(object sender, EventArgs e)
        {
            if (txtPath.Text == "")
            {
                btnSelectPath_Click(sender, e);
            }
        }

        /// <summary>
        /// Every click on the path box reopens the folder dialog, even when a path is already set.
        /// </summary>
        private void txtPath_Click(object sender, EventArgs e)
        {
            btnSelectPath_Click(sender, e);
        }
    }
}
