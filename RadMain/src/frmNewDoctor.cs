/*
 * A dialog that either adds a row to the Doctor table or edits an existing one. The parameterless
 * constructor opens it for a new entry. The int constructor stores the key in OldDoctorID, fills
 * the controls from that row and locks the ID box. On load, the current program type decides which
 * of the physiotherapy panel, the 2K panel and the two lab checkboxes are shown. Saving validates
 * the inputs and checks whether another row already uses the PC. It then runs exactly one INSERT
 * or UPDATE and closes with DialogResult.OK.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DordeRa;
using BralaTix;

namespace RadMain
{
    public partial class frmNewDoctor : Form
    {
        /// <summary>
        /// Key of the row being edited. It stays 0 for a new entry, which is how btnSave_Click
        /// chooses INSERT over UPDATE. It is also excluded from the duplicate-PC lookup.
        /// </summary>
        private int OldDoctorID;

        #region Constructing

        public frmNewDoctor()
        {
            InitializeComponent();
            this.Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            this.BackColor = MedicalVars.formBackColor;
            this.CancelButton = btnCancel;
        }

        /// <summary>
        /// Runs the parameterless constructor first, so the controls exist before LoadDoctorInf
        /// fills them.
        /// </summary>
        public frmNewDoctor(int id)
            : this()
        {
            OldDoctorID = id;
            ntxtDoctorID._BackColor = Color.LightGray;
            // If loading fails, the error message has already been shown, but the form still opens
            // with the ID box locked and the edit title.
            LoadDoctorInf();
            ntxtDoctorID.ReadOnly = true;
            this.Text = "تغییر اطلاعات مسئول فنی";
        }



        private bool LoadDoctorInf()
        {
            string SQL;
            DataRow rw;
            try
            {
                SQL = string.Format("select * from DOCTOR where PC = {0}", OldDoctorID);
                if (!Database.Query(MedicalVars.dataConnectionString, SQL, out rw))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 250", ParizMessageIcon.Error, "Error 250");
                    return false;
                }
                ntxtDoctorID.Value = OldDoctorID;
                txtDoctorName.Text = (string)rw["PF"];
                // The stored value maps inversely to the checkbox: 1 means unchecked and any other
                // value means checked. Saving writes 2 for checked and 1 for unchecked, so a
                // load-and-save round trip keeps 1 and 2 stable.
                chk2K.Checked = (Convert.ToInt32(rw["2K"]) == 1 ? false : true);
                // Lab-science flags are read only for the laboratory program type; other types
                // leave both checkboxes unchecked, and saving writes false for them.
                if (MedicalVars.programType == MedicalVars.ProgramType.KianaLab)
                    chkLabSciences.Checked = rw.IsNull("LabSciences") ? false : Convert.ToBoolean(rw["LabSciences"]);
                if (MedicalVars.programType == MedicalVars.ProgramType.KianaLab)
                    chkAinLabCode.Checked = rw.IsNull("A_InLabCode") ? false : Convert.ToBoolean(rw["A_InLabCode"]);
                if (MedicalVars.programType == MedicalVars.ProgramType.Physiotherapy)
                {
                    // PhysType is used directly as an index into the combo's items. Index 0 is the
                    // placeholder first item and 1 to 3 are the three levels; a null value falls
                    // back to 0.
                    cmbPhysiotherapyType.SelectedIndex = rw.IsNull("PhysType") ? 0 : Convert.ToInt32(rw["PhysType"]);
                }
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 251");
                ParizMessage.ShowOkMessage("خطای شماره 251", ParizMessageIcon.Error, "Error 251");
                return false;
            }
        }
        #endregion

        private void btnSave_Click(object sender, EventArgs e)
        {
            string SQL;
            DataRow rw;
            try
            {
                // The designer initialises Value to long.MinValue, and this check rejects that
                // just like zero or a negative number.
                if (ntxtDoctorID.Value <= 0)
                {
                    ParizMessage.ShowOkMessage("شماره نظام پزشکی را وارد نمایید!", ParizMessageIcon.Error, "ثبت مسئول فنی");
                    ntxtDoctorID.Focus();
                    return;
                }
                if (txtDoctorName.Text.Trim() == "")
                {
                    ParizMessage.ShowOkMessage("نام مسئول فنی را وارد نمایید!", ParizMessageIcon.Error, "ثبت مسئول فنی");
                    txtDoctorName.Focus();
                    return;
                }
                // Index 0 is the placeholder item, so the physiotherapy program type requires one
                // of the real levels to be picked.
                if (MedicalVars.programType == MedicalVars.ProgramType.Physiotherapy && cmbPhysiotherapyType.SelectedIndex <= 0)
                {
                    ParizMessage.ShowOkMessage("رده علمی مسئول فنی را انتخاب نمایید!", ParizMessageIcon.Error, "ثبت مسئول فنی");
                    cmbPhysiotherapyType.Focus();
                    return;
                }
                // Looks for another row holding the entered PC; PC<>OldDoctorID excludes the row
                // being edited. For example, editing 123 and keeping 123 finds nothing, while
                // entering 456 when a row with 456 exists returns that row.
                SQL = string.Format("SELECT PC,PF,flag,[2k],PhysType FROM Doctor WHERE PC={0} AND PC<>{1}", ntxtDoctorID.Value, OldDoctorID);
                if (!Database.Query(MedicalVars.dataConnectionString, SQL, out rw))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 252", ParizMessageIcon.Error, "Error 252");
                    return;
                }

                // Doubling single quotes stops a name containing an apostrophe from ending the SQL
                // string literal early.
                string doctorName = txtDoctorName.Text.Trim().Replace("'", "''");
                SQL = "";
                if (rw != null)
                {
                    // A matching row with flag true blocks the save. A matching row with flag
                    // false is instead overwritten with the new data, and its flag is set back to
                    // True rather than inserting a second row with the same PC.
                    if ((bool)rw["flag"])
                    {
                        string name = (string)rw["PF"];
                        ParizMessage.ShowOkMessage("این شماره نظام پزشکی قبلا به نام " + name + " ثبت شده است!", ParizMessageIcon.Error, "ثبت مسئول فنی");
                        ntxtDoctorID.Focus();
                        return;
                    }
                    else
                    {
                        // The placeholders are numbered out of order: {4} is the PC in the WHERE
                        // clause, and {5} and {6} are the two lab flags. The lab flags are true
                        // only for the lab program type with the box checked.
                        SQL = string.Format("UPDATE Doctor SET PF='{0}', PG={1}, flag=True, [2k]={2}, PhysType={3}, LabSciences={5}, A_InLabCode={6} WHERE PC={4}", doctorName, 1, (chk2K.Checked ? 2 : 1), MedicalVars.programType == MedicalVars.ProgramType.Physiotherapy ? cmbPhysiotherapyType.SelectedIndex : 0, ntxtDoctorID.Value, MedicalVars.programType == MedicalVars.ProgramType.KianaLab && chkLabSciences.Checked, MedicalVars.programType == MedicalVars.ProgramType.KianaLab && chkAinLabCode.Checked);
                    }
                }
                // An empty SQL here means no other row has this PC.
                if (SQL == "")
                {
                    // OldDoctorID 0 means a new entry. Otherwise the row is updated by PC, which
                    // the read-only ID box keeps equal to OldDoctorID.
                    if (OldDoctorID == 0)
                        SQL = string.Format("INSERT INTO Doctor(PC,PF,PG,flag,[2k],PhysType,LabSciences,A_InLabCode) VALUES({0},'{1}',{2},True,{3},{4},{5},{6})", ntxtDoctorID.Value, doctorName, 1, (chk2K.Checked ? 2 : 1), MedicalVars.programType == MedicalVars.ProgramType.Physiotherapy ? cmbPhysiotherapyType.SelectedIndex : 0, MedicalVars.programType == MedicalVars.ProgramType.KianaLab && chkLabSciences.Checked, MedicalVars.programType == MedicalVars.ProgramType.KianaLab && chkAinLabCode.Checked);
                    else
                        SQL = string.Format("UPDATE Doctor SET PF='{0}', PG={1}, [2k]={2}, PhysType={3}, LabSciences={5}, A_InLabCode={6} WHERE PC={4}", doctorName, 1, (chk2K.Checked ? 2 : 1), MedicalVars.programType == MedicalVars.ProgramType.Physiotherapy ? cmbPhysiotherapyType.SelectedIndex : 0, ntxtDoctorID.Value, MedicalVars.programType == MedicalVars.ProgramType.KianaLab && chkLabSciences.Checked, MedicalVars.programType == MedicalVars.ProgramType.KianaLab && chkAinLabCode.Checked);

                }
                if (!Database.NonQuery(MedicalVars.dataConnectionString, SQL))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 253", ParizMessageIcon.Error, "Error 253");
                    return;
                }
                ParizMessage.ShowOkMessage("اطلاعات مسئول فنی با موفقیت ثبت گردید!", ParizMessageIcon.Information, "ثبت مسئول فنی");
                // Lets a caller that used ShowDialog tell a successful save apart from a cancelled
                // one.
                DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 254");
                ParizMessage.ShowOkMessage("خطای شماره 254", ParizMessageIcon.Error, "Error 254");
            }
        }

        private void frmNewDoctor_Load(object sender, EventArgs e)
        {
            // This only hides controls. Saving still writes 0 or false for the fields that the
            // current program type does not use.
            pnlPhysiotherapyType.Visible = (MedicalVars.programType == MedicalVars.ProgramType.Physiotherapy);
            pnlDoctor2K.Visible = MedicalVars.programType != MedicalVars.ProgramType.Physiotherapy;
            chkLabSciences.Visible = (MedicalVars.programType == MedicalVars.ProgramType.KianaLab) ? true : false;
            chkAinLabCode.Visible = (MedicalVars.programType == MedicalVars.ProgramType.KianaLab) ? true : false;
        }
    }
}
