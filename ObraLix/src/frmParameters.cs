/*
 * Settings dialog that shows the stored system parameters as checkboxes, combo boxes and radio
 * buttons and writes them all back to the Paramaters table. The constructor builds the controls,
 * binds the visit list, then copies each value from Parameters into its control. Several options
 * depend on others. Handlers enable, disable or clear the dependent box, and the load path calls
 * those handlers directly so each control's enabled state matches the stored values. The
 * sort-priority list is rebuilt from OutputSort and can be reordered by drag and drop. Save
 * deletes every non-main parameter row, re-inserts one row per control, reloads Parameters and
 * closes the form.
 */
using DordeRa;
using BralaTix;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ObraLix
{
    public partial class frmParameters : Form
    {
        /// <summary>
        /// The order matters: the visit combo needs its data source before LoadSystemParameters
        /// sets its value, and some handlers are attached only after loading.
        /// </summary>
        public frmParameters()
        {
            InitializeComponent();
            // Uses the running executable's icon so the dialog matches the main application.
            Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);

            BackColor = MedicalVars.formBackColor;
            // Escape now triggers btnCancel, which has no Click handler of its own.
            CancelButton = btnCancel;

            // Without AllowDrop the list never raises DragOver or DragDrop, so reordering would
            // not work.
            checkedListBoxSort.AllowDrop = true;
            // Must run first: the default-visit setter and its handler select index 0, which needs
            // the placeholder row inserted here.
            LoadSalamatVisits();
            LoadSystemParameters();

            // Attached here, after loading, so it does not fire while stored values are copied in.
            // LoadSystemParameters sets the dependent Enabled state itself.
            this.chkKomitehOutputServiceSeparation.CheckedChanged += new System.EventHandler(this.chkKomitehOutputServiceSeparation_CheckedChanged);

            // Both preview images share pictureBox_Click, which reads the image back from the
            // sender.
            this.pb09FM00102.Image = global::GalviLor.Images.Salamat.C09FM00102;
            this.pb09FM00103.Image = global::GalviLor.Images.Salamat.C09FM00103;
            this.pb09FM00102.Click += new System.EventHandler(this.pictureBox_Click);
            this.pb09FM00103.Click += new System.EventHandler(this.pictureBox_Click);
        }

        private void pictureBox_Click(object sender, EventArgs e)
        {
            // The cast holds because only the two PictureBox controls are wired to this handler.
            // The preview opens modally over the settings form.
            new frmReportFileSelectionPreview(((PictureBox)sender).Image).ShowDialog();
        }

        private void chkKomitehOutputServiceSeparation_CheckedChanged(object sender, EventArgs e)
        {
            // The one-file-per-service option only applies when service separation is on.
            // btnSave_Click also ANDs the two before storing.
            chkKomitehOutputMultiServiceFile.Enabled = chkKomitehOutputServiceSeparation.Checked;
        }

        private void LoadSystemParameters()
        {
            // Each assignment below mirrors one insert in btnSave_Click. If anything throws, the
            // remaining controls keep their designer defaults and the user sees error 578.
            try
            {
                // گزارش سلامت
                this.chkSalamatOutputSeparation.Checked = Parameters.SalamatOutputSeparation == ESalamatOutputSpecialtySeparation.SeparationBySpecialtyAndDoctorTime;
                this.chkSalamatSeparateVisSer.Checked = Parameters.SalamatSeparateVisSer;

                // گزارش نیروهای مسلح
                this.chkNirooOutputJanbazSeparation.Checked = Parameters.NirooOutputJanbazSeparation;
                // Both janbaz separation boxes must be set before the handler and the
                // JanbazInEndOfList setter run, because both read them.
                this.chkNirooReportJanbazSeparation.Checked = Parameters.NirooReportJanbazSeparation;
                // Called directly because setting Checked raises CheckedChanged only when the
                // value changes. For example, a stored false on an already unchecked box would
                // leave chkJanbazInEndOfList's Enabled state unset.
                chkNirooOutputJanbazSeparation_CheckedChanged(EventArgs.Empty, EventArgs.Empty);
                // The setter refuses true when both separations are on, so a stored true can still
                // load as unchecked.
                this.JanbazInEndOfList = Parameters.JanbazInEndOfList;

                // گزارش کمیته امداد
                this.chkKomitehOutputReferSeparation.Checked = Parameters.KomitehOutputReferSeparation;
                // Same reason as the janbaz call: refer-in-end-of-list must be disabled whenever
                // refer separation loads as checked, even if no event fired.
                chkKomitehOutputReferSeparation_CheckedChanged(EventArgs.Empty, EventArgs.Empty);
                this.chkKomitehOutputServiceSeparation.Checked = Parameters.KomitehOutputServiceSeparation;
                // Set by hand because chkKomitehOutputServiceSeparation_CheckedChanged is not
                // attached yet at this point in the constructor.
                this.chkKomitehOutputMultiServiceFile.Enabled = chkKomitehOutputServiceSeparation.Checked;
                this.chkKomitehOutputMultiServiceFile.Checked = Parameters.KomitehOutputMultiServiceFile;
                // Matching is by string equality against the items "21" and "22", so a stored 22
                // selects the second item.
                this.cmbKomitehOutputReferSG.SelectedItem = Parameters.KomitehOutputReferSG.ToString();
                this.cmbKomitehOutputServiceSG.SelectedItem = Parameters.KomitehOutputServiceSG.ToString();

                // گزارش تأمین اجتماعی
                this.chkTaminOutputSeparation.Checked = Parameters.TaminOutputSeparation;
                this.chkTaminSeparateVisSer.Checked = Parameters.TaminSeparateVisSer;

                // Refer-in-end-of-list is forced off when refer separation is stored, which keeps
                // the same mutual exclusion as chkKomitehOutputReferSeparation_CheckedChanged.
                this.chkKomitehOutputReferInEndOfList.Checked = Parameters.KomitehOutputReferInEndOfList && !Parameters.KomitehOutputReferSeparation;
                // Goes through the property setter, which also checks the box and enables the
                // combo when the value is not empty.
                this.salamatDefaultVisit = Parameters.SalamatDefaultVisit;

                this.chkSalamatCalcK2PatientShare.Checked = Parameters.SalamatCalcK2PatientShare;
                this.chkTaminCalcK2PatientShare.Checked = Parameters.TaminCalcK2PatientShare;
                this.chkNirooCalcK2PatientShare.Checked = Parameters.NirooCalcK2PatientShare;
                this.chkTaminOutputSeprationForSpecialPres.Checked = Parameters.TaminOutputSeprationForSpecialPres;

                // Any SalamatCover value other than the two cases leaves both radio buttons
                // unchecked. Save then stores C09FM00103, because it picks C09FM00102 only when
                // that radio is checked.
                switch (Parameters.SalamatCover)
                {
                    case SalamatCoverCode.C09FM00102:
                        rb09FM00102.Checked = true;
                        break;
                    case SalamatCoverCode.C09FM00103:
                        rb09FM00103.Checked = true;
                        break;
                }
                this.chkTaminNotCheckSN.Checked = Parameters.TaminNotCheckSN;
                this.chkDisableSalamatPresPageNo.Checked = Parameters.DisableSalamatPresPageNo;
                this.chkCalcReductionK2OnSum.Checked = Parameters.CalcReductionK2OnSum;
                // The enum value is used as the item index (ANSI, UTF8, Unicode). Save writes
                // SelectedIndex back, so the round trip depends on the enum order matching the
                // item order.
                this.cmbOptOutputEncoding.SelectedIndex = (int)Parameters.OptOutputEncoding;

                this.chkMergeSalamatAndKomiteh.Checked = Parameters.MergeSalamatAndKomiteh;
                this.chkTaminCoverGroupByDoctorDegree.Checked = Parameters.TaminCoverGroupByDoctorDegree;
                this.chkShowAlarmForBlankPatientName.Checked = Parameters.ShowAlarmForBlankPatientName;
                this.chkLoadDefaultFamilyForPatient.Checked = Parameters.LoadDefaultFamilyForPatient;
                // The stored flag means the opposite of the box, so it is inverted here and again
                // in btnSave_Click, which writes 0 when the box is checked.
                this.chkTaminNoFocusOptionalBox.Checked = !Parameters.TaminFocusForOptionalBox;
                // One stored bool drives both radio buttons, so exactly one of them is checked
                // after loading.
                this.rbDayToYear.Checked = Parameters.FocusDayToYear;
                this.rbYearToDay.Checked = !Parameters.FocusDayToYear;

                // Same index-to-enum mapping as the encoding combo, over three items. Save stores
                // SelectedIndex.
                this.cmbNaftOutputSeparationByDoctorSpecialty.SelectedIndex = (int)Parameters.NaftOutputSeparationByDoctorSpecialty;
                this.chkNaftSeparateInsuranceBox.Checked = Parameters.NaftSeparateInsuranceBox;
                this.chkDisableSalamatFamilyDoctorVisit.Checked = Parameters.DisableSalamatFamilyDoctorVisit;
                this.chkDisableGenderBox.Checked = Parameters.DisableGenderBox;
                this.chkNirooEqualPcAndMcTag.Checked = Parameters.NirooEqualPcAndMcTag;
                this.chkNirooRowNumberAlwaysStartFrom1.Checked = Parameters.NirooRowNumberAlwaysStartFrom1;
                this.chkTaminNoValidityDate.Checked = Parameters.TaminNoValidityDate;
                this.chkNirooPresDateForExpDate.Checked = Parameters.NirooPresDateForExpDate;
                this.chkCheckDuplicatePrescription.Checked = Parameters.CheckDuplicatePrescription;
                this.chkNirooLowWeakCalc.Checked = Parameters.NirooLowWeakCalc;
                this.chkNaftSeparateVisSer.Checked = Parameters.NaftSeparateVisSer;
                this.chkNirooSetPresDateForLastPresc.Checked = Parameters.NirooSetPresDateForLastPresc;
                this.chkNoClearJabnazBox.Checked = Parameters.NoClearJabnazBox;

                this.chkOtherInsSeparateVisSer.Checked = Parameters.OtherInsSeparateVisSer;
                this.cmbOtherInsOutputSeparationByDoctorSpecialty.SelectedIndex = (int)Parameters.OtherInsOutputSeparationByDoctorSpecialty;
                this.chkOtherInsSeparateInsuranceBox.Checked = Parameters.OtherInsSeparateInsuranceBox;

                // RefreshSortModeList reads OutputSort.lstOuputSort, so Initialize has to run
                // before it.
                OutputSort.Initialize();
                RefreshSortModeList();
            }
            catch (Exception exp)
            {
                // All three catch blocks in this class log and show the same code 578.
                Error.SaveToFile(exp, "Error 578");
                ParizMessage.ShowOkMessage("خطای شماره 578", ParizMessageIcon.Error, "Error 578");
            }
        }

        /// <summary>
        /// Binds the Salamat visit table to the default-visit combo, with a placeholder row added
        /// in front.
        /// </summary>
        private void LoadSalamatVisits()
        {
            try
            {
                DataTable dt = Visits.SalamatVisits;
                DataRow dr = dt.NewRow();
                // Columns are set by position, so the placeholder only shows correctly if column 0
                // is the one bound as Code and column 1 the one bound as Description.
                dr[0] = "0";
                dr[1] = "انتخاب کنید...";
                // Putting the placeholder at index 0 lets chkSalamatDefaultVisit_CheckedChanged
                // reset the combo by selecting index 0.
                dt.Rows.InsertAt(dr, 0);
                cmbSalamatDefaultVisit.DataSource = dt;
                cmbSalamatDefaultVisit.ValueMember = "Code";
                cmbSalamatDefaultVisit.DisplayMember = "Description";
            }
            catch (Exception exp)
            {
                Error.SaveToFile(exp, "Error 578");
                ParizMessage.ShowOkMessage("خطای شماره 578", ParizMessageIcon.Error, "Error 578");
            }
        }

        /// <summary>
        /// Builds the stored sort string from the checked items in their on-screen order, so the
        /// drag order becomes the priority order.
        /// </summary>
        private string newSortMode
        {
            get
            {
                string str = "";
                foreach (object item in checkedListBoxSort.CheckedItems)
                {
                    // Each displayed text is mapped back to its key. For example, checked items
                    // with keys a and b give "a,b,", and the trailing comma is removed below.
                    str += OutputSort.GetKeyByValue(item.ToString()) + ",";
                }
                // With no items checked the result stays "", which is what gets stored.
                if (str.EndsWith(","))
                    str = str.Substring(0, str.Length - 1);
                return str;
            }
        }

        private string salamatDefaultVisit
        {
            get
            {
                // Returns "" whenever the box is unchecked or nothing is selected. If the box is
                // checked and the placeholder is selected, the placeholder's code "0" is returned.
                if (chkSalamatDefaultVisit.Checked && cmbSalamatDefaultVisit.SelectedIndex >= 0)
                    return cmbSalamatDefaultVisit.SelectedValue.ToString();
                else
                    return "";
            }
            set
            {
                // An empty string unchecks the box. The handler then disables the combo and
                // selects the placeholder.
                if (value == "")
                {
                    chkSalamatDefaultVisit.Checked = false;
                    // Called directly because assigning the same Checked value raises no event,
                    // and the combo state must still follow the box.
                    chkSalamatDefaultVisit_CheckedChanged(EventArgs.Empty, EventArgs.Empty);
                }
                else
                {
                    chkSalamatDefaultVisit.Checked = true;
                    // The combo is enabled before SelectedValue is assigned, so the stored code is
                    // selected in an active control.
                    chkSalamatDefaultVisit_CheckedChanged(EventArgs.Empty, EventArgs.Empty);
                    cmbSalamatDefaultVisit.SelectedValue = value;
                }
            }
        }

        private bool JanbazInEndOfList
        {
            get
            {
                // The result is true only when the box is checked and at least one of the two
                // janbaz separations is off. For example, output on and report on give false
                // whatever the box shows.
                return (!chkNirooOutputJanbazSeparation.Checked || !chkNirooReportJanbazSeparation.Checked) && chkJanbazInEndOfList.Checked;
            }
            set
            {
                // The setter applies the same rule, so assigning true while both separations are
                // on leaves the box unchecked.
                if (!value)
                    chkJanbazInEndOfList.Checked = false;
                else
                    chkJanbazInEndOfList.Checked = !chkNirooOutputJanbazSeparation.Checked || !chkNirooReportJanbazSeparation.Checked;
            }
        }

        private void chkSalamatDefaultVisit_CheckedChanged(object sender, EventArgs e)
        {
            // Selecting index 0 needs at least the placeholder row from LoadSalamatVisits, which
            // is why that method runs first.
            cmbSalamatDefaultVisit.Enabled = chkSalamatDefaultVisit.Checked;
            if (!chkSalamatDefaultVisit.Checked)
                cmbSalamatDefaultVisit.SelectedIndex = 0;
        }

        private void chkKomitehOutputReferSeparation_CheckedChanged(object sender, EventArgs e)
        {
            // Refer separation and refer-at-end-of-list exclude each other: turning separation on
            // disables the other option and clears it.
            chkKomitehOutputReferInEndOfList.Enabled = !chkKomitehOutputReferSeparation.Checked;
            if (chkKomitehOutputReferSeparation.Checked && chkKomitehOutputReferInEndOfList.Checked)
                chkKomitehOutputReferInEndOfList.Checked = false;
        }

        private void chkNirooOutputJanbazSeparation_CheckedChanged(object sender, EventArgs e)
        {
            // Wired to both janbaz boxes: the end-of-list option is disabled only when both
            // separations are on, and it is cleared in that case.
            chkJanbazInEndOfList.Enabled = !chkNirooOutputJanbazSeparation.Checked || !chkNirooReportJanbazSeparation.Checked;
            if (chkNirooOutputJanbazSeparation.Checked && chkNirooReportJanbazSeparation.Checked && chkJanbazInEndOfList.Checked)
                chkJanbazInEndOfList.Checked = false;
        }

        /// <summary>
        /// Saves by rebuilding all non-main parameter rows as a single batch of SQL statements. On
        /// a failed batch the form stays open with error 577, and on success Parameters is
        /// reloaded.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> lstQryInsert = new List<string>();
                // false.GetHashCode() evaluates to 0, so this deletes every non-main row. Any
                // setting not re-inserted below is therefore removed, and a new setting needs its
                // own insert here. SalamatOutputSeparation is written as 2 when its box is checked
                // and 1 otherwise.
                lstQryInsert.Add("DELETE FROM Paramaters WHERE IsMainParam=" + false.GetHashCode());
                // گزارش سلامت
                lstQryInsert.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',{2})", "SalamatOutputSeparation", (chkSalamatOutputSeparation.Checked ? 2 : 1).ToString(), false.GetHashCode()));
                lstQryInsert.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',{2})", "SalamatSeparateVisSer", chkSalamatSeparateVisSer.Checked ? 1 : 0, false.GetHashCode()));

                // گزارش نیروهای مسلح
                lstQryInsert.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',{2})", "NirooOutputJanbazSeparation", chkNirooOutputJanbazSeparation.Checked ? 1 : 0, false.GetHashCode()));
                lstQryInsert.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',{2})", "NirooReportJanbazSeparation", chkNirooReportJanbazSeparation.Checked ? 1 : 0, false.GetHashCode()));

                // گزارش کمیته امداد
                lstQryInsert.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',{2})", "KomitehOutputReferSeparation", chkKomitehOutputReferSeparation.Checked ? 1 : 0, false.GetHashCode()));
                lstQryInsert.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',{2})", "KomitehOutputServiceSeparation", chkKomitehOutputServiceSeparation.Checked ? 1 : 0, false.GetHashCode()));
                // Stored as 1 only when service separation is also on, so a checked but disabled
                // box saves as 0.
                lstQryInsert.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',{2})", "KomitehOutputMultiServiceFile", chkKomitehOutputServiceSeparation.Checked && chkKomitehOutputMultiServiceFile.Checked ? 1 : 0, false.GetHashCode()));
                lstQryInsert.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',{2})", "KomitehOutputReferInEndOfList", chkKomitehOutputReferInEndOfList.Checked ? 1 : 0, false.GetHashCode()));
                // SelectedItem is the item text "21" or "22", written as it is into the value
                // column.
                lstQryInsert.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',{2})", "KomitehOutputReferSG", cmbKomitehOutputReferSG.SelectedItem, false.GetHashCode()));
                lstQryInsert.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',{2})", "KomitehOutputServiceSG", cmbKomitehOutputServiceSG.SelectedItem, false.GetHashCode()));

                // گزارش تأمین اجتماعی
                lstQryInsert.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',{2})", "TaminOutputSeparation", chkTaminOutputSeparation.Checked ? 1 : 0, false.GetHashCode()));
                lstQryInsert.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',{2})", "TaminSeparateVisSer", chkTaminSeparateVisSer.Checked ? 1 : 0, false.GetHashCode()));

                // Single quotes are doubled because the value sits inside a quoted SQL literal.
                lstQryInsert.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',{2})", "OutputSortMode", newSortMode.Replace("'", "''"), false.GetHashCode()));
                lstQryInsert.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',{2})", "SalamatDefaultVisit", salamatDefaultVisit.Replace("'", "''"), false.GetHashCode()));

                lstQryInsert.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',{2})", "SalamatCalcK2PatientShare", chkSalamatCalcK2PatientShare.Checked ? 1 : 0, false.GetHashCode()));
                lstQryInsert.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',{2})", "TaminCalcK2PatientShare", chkTaminCalcK2PatientShare.Checked ? 1 : 0, false.GetHashCode()));
                lstQryInsert.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',{2})", "NirooCalcK2PatientShare", chkNirooCalcK2PatientShare.Checked ? 1 : 0, false.GetHashCode()));

                lstQryInsert.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',{2})", "TaminOutputSeprationForSpecialPres", chkTaminOutputSeprationForSpecialPres.Checked ? 1 : 0, false.GetHashCode()));

                // Any state other than 09FM00102 checked, including no radio checked, saves
                // C09FM00103.
                SalamatCoverCode salamatCoverCode = rb09FM00102.Checked ? SalamatCoverCode.C09FM00102 : SalamatCoverCode.C09FM00103;
                lstQryInsert.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',{2})", "SalamatCover", ((int)salamatCoverCode).ToString(), false.GetHashCode()));
                // Reads the property instead of the checkbox, so the stored value already respects
                // the rule about both janbaz separations.
                lstQryInsert.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',{2})", "JanbazInEndOfList", JanbazInEndOfList ? 1 : 0, false.GetHashCode()));
                lstQryInsert.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',{2})", "TaminNotCheckSN", chkTaminNotCheckSN.Checked ? 1 : 0, false.GetHashCode()));
                lstQryInsert.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',{2})", "DisableSalamatPresPageNo", chkDisableSalamatPresPageNo.Checked ? 1 : 0, false.GetHashCode()));
                lstQryInsert.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',{2})", "CalcReductionK2OnSum", chkCalcReductionK2OnSum.Checked ? 1 : 0, false.GetHashCode()));
                // The combo index is stored directly and read back as the enum value in
                // LoadSystemParameters.
                lstQryInsert.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',{2})", "OptOutputEncoding", cmbOptOutputEncoding.SelectedIndex, false.GetHashCode()));

                lstQryInsert.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',{2})", "MergeSalamatAndKomiteh", chkMergeSalamatAndKomiteh.Checked ? 1 : 0, false.GetHashCode()));
                lstQryInsert.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',{2})", "TaminCoverGroupByDoctorDegree", chkTaminCoverGroupByDoctorDegree.Checked ? 1 : 0, false.GetHashCode()));
                lstQryInsert.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',{2})", "ShowAlarmForBlankPatientName", chkShowAlarmForBlankPatientName.Checked ? 1 : 0, false.GetHashCode()));
                lstQryInsert.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',{2})", "LoadDefaultFamilyForPatient", chkLoadDefaultFamilyForPatient.Checked ? 1 : 0, false.GetHashCode()));
                // Inverted on purpose: a checked no-focus box stores 0 for
                // TaminFocusForOptionalBox.
                lstQryInsert.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',{2})", "TaminFocusForOptionalBox", chkTaminNoFocusOptionalBox.Checked ? 0 : 1, false.GetHashCode()));
                // Only rbDayToYear is read, so the unchecked state of both radios would save as 0.
                lstQryInsert.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',{2})", "FocusDayToYear", rbDayToYear.Checked ? 1 : 0, false.GetHashCode()));

                lstQryInsert.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',{2})", "NaftOutputSeparationByDoctorSpecialty", cmbNaftOutputSeparationByDoctorSpecialty.SelectedIndex, false.GetHashCode()));
                lstQryInsert.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',{2})", "NaftSeparateInsuranceBox", chkNaftSeparateInsuranceBox.Checked ? 1 : 0, false.GetHashCode()));
                lstQryInsert.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',{2})", "DisableSalamatFamilyDoctorVisit", chkDisableSalamatFamilyDoctorVisit.Checked ? 1 : 0, false.GetHashCode()));
                lstQryInsert.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',{2})", "DisableGenderBox", chkDisableGenderBox.Checked ? 1 : 0, false.GetHashCode()));
                lstQryInsert.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',{2})", "NirooEqualPcAndMcTag", chkNirooEqualPcAndMcTag.Checked ? 1 : 0, false.GetHashCode()));
                lstQryInsert.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',{2})", "NirooRowNumberAlwaysStartFrom1", chkNirooRowNumberAlwaysStartFrom1.Checked ? 1 : 0, false.GetHashCode()));
                lstQryInsert.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',{2})", "TaminNoValidityDate", chkTaminNoValidityDate.Checked ? 1 : 0, false.GetHashCode()));
                lstQryInsert.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',{2})", "NirooPresDateForExpDate", chkNirooPresDateForExpDate.Checked ? 1 : 0, false.GetHashCode()));
                lstQryInsert.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',{2})", "CheckDuplicatePrescription", chkCheckDuplicatePrescription.Checked ? 1 : 0, false.GetHashCode()));
                lstQryInsert.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',{2})", "NirooLowWeakCalc", chkNirooLowWeakCalc.Checked ? 1 : 0, false.GetHashCode()));
                lstQryInsert.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',{2})", "NaftSeparateVisSer", chkNaftSeparateVisSer.Checked ? 1 : 0, false.GetHashCode()));
                lstQryInsert.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',{2})", "NirooSetPresDateForLastPresc", chkNirooSetPresDateForLastPresc.Checked ? 1 : 0, false.GetHashCode()));
                lstQryInsert.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',{2})", "NoClearJabnazBox", chkNoClearJabnazBox.Checked ? 1 : 0, false.GetHashCode()));

                lstQryInsert.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',{2})", "OtherInsSeparateVisSer", chkOtherInsSeparateVisSer.Checked ? 1 : 0, false.GetHashCode()));
                lstQryInsert.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',{2})", "OtherInsOutputSeparationByDoctorSpecialty", cmbOtherInsOutputSeparationByDoctorSpecialty.SelectedIndex, false.GetHashCode()));
                lstQryInsert.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',{2})", "OtherInsSeparateInsuranceBox", chkOtherInsSeparateInsuranceBox.Checked ? 1 : 0, false.GetHashCode()));

                // The whole array is passed in one call, and a false return is treated as a failed
                // save.
                if (!MedicalVars.DataConnection.ExecuteNonQuery(lstQryInsert.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                    return;
                }
                ParizMessage.ShowOkMessage("تنظیمات با موفقیت ذخیره گردید", ParizMessageIcon.Done, "پارامترهای سیستم");
                // Reloaded only after a successful write, so Parameters matches the rows just
                // stored before the form closes.
                Parameters.ReloadSystemParameters();
                this.Close();
            }
            catch (Exception exp)
            {
                Error.SaveToFile(exp, "Error 578");
                ParizMessage.ShowOkMessage("خطای شماره 578", ParizMessageIcon.Error, "Error 578");
            }
        }

        private void frmParameters_Load(object sender, EventArgs e)
        {

        }

        #region Drag & Drop
        /// <summary>
        /// Rebuilds the list from the dictionary in its enumeration order, with each item's checked
        /// state taken from its selected flag.
        /// </summary>
        private void RefreshSortModeList()
        {
            checkedListBoxSort.Items.Clear();
            foreach (KeyValuePair<string, OutputSort> pair in OutputSort.lstOuputSort)
            {
                checkedListBoxSort.Items.Add(pair.Value.text, pair.Value.selected);
            }
        }

        private void lstOutputSort_MouseDown(object sender, MouseEventArgs e)
        {
            if (checkedListBoxSort.SelectedItem == null)
                return;
            // Starts the drag with the selected item. Nothing happens when no item is selected.
            checkedListBoxSort.DoDragDrop(checkedListBoxSort.SelectedItem, DragDropEffects.All);
        }

        private void lstOutputSort_DragOver(object sender, DragEventArgs e)
        {
            // Every drag over the list is shown as a move, whatever effects DoDragDrop allowed.
            e.Effect = DragDropEffects.Move;
        }

        private void lstOutputSort_DragDrop(object sender, DragEventArgs e)
        {
            // The event gives screen coordinates, so they are converted to list coordinates before
            // hit-testing.
            Point draggingPoint = checkedListBoxSort.PointToClient(new Point(e.X, e.Y));
            int dropIndex = checkedListBoxSort.IndexFromPoint(draggingPoint);
            // Dropping below the last item gives -1, which becomes the last index. With four
            // items, that is index 3.
            if (dropIndex < 0)
                dropIndex = checkedListBoxSort.Items.Count - 1;
            object dragItem = e.Data.GetData(typeof(string));

            bool chk = false;
            // The dragged item's checked state is noted first because removing it from the list
            // drops that state.
            foreach (object item in checkedListBoxSort.CheckedItems)
            {
                if (item == dragItem)
                {
                    chk = true;
                    break;
                }
            }
            checkedListBoxSort.Items.Remove(dragItem);
            // Inserting at dropIndex after the removal puts the item at that position. For
            // example, dragging item 0 onto index 3 of four items moves it to the end.
            checkedListBoxSort.Items.Insert(dropIndex, dragItem);
            checkedListBoxSort.SetItemChecked(dropIndex, chk);
        }
        #endregion

        private void btnDefaultSort_Click(object sender, EventArgs e)
        {
            // Resets OutputSort to its default list and redraws it. Nothing is stored until Save
            // is clicked.
            OutputSort.LoadOuputSortList(true);
            RefreshSortModeList();
        }
    }
}
