/*
 * Edits visit tariffs per insurer, either for a row of the visitgroup table (Group mode) or for
 * one Doctor row (Doctor mode). The base constructor disables insurer group boxes through
 * CheckInsurance, fills the visit-code lists, wires share recalculation and then sets up the
 * chosen mode. The editID constructor then loads the existing row. Loading and validation read
 * only enabled group boxes, and the shares shown read-only are recomputed as total minus patient
 * share. Save, from the button or F5, validates and then runs one insert into visitgroup when
 * editID is 0, otherwise one update keyed by id or PC.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MedicalResource;
using DordeRa;
using BralaTix;

namespace ObraLix
{
    partial class frmVisitGroup : Form
    {
        /// <summary>
        /// Zero means a new group is being created; any other value is the key of the row being
        /// edited, matched against the visitgroup id or the Doctor PC column depending on mode.
        /// </summary>
        private int editID = 0;
        /// <summary>
        /// Decides both the table and the key column through tableName and primaryKeyFieldName, as
        /// well as which controls the constructor shows.
        /// </summary>
        private EVisitFormEnterMode mode;
        /// <summary>
        /// Shared setup for both modes; the editID overload runs this first, so everything here is
        /// ready before any row is loaded.
        /// </summary>
        public frmVisitGroup(EVisitFormEnterMode mode = EVisitFormEnterMode.Group)
        {
            InitializeComponent();

            Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            BackColor = MedicalVars.formBackColor;

            CancelButton = btnCancel;
            this.mode = mode;

            // Must run before any price is loaded, because LoadVisitPriceFromDataRow and
            // CheckValidation skip every group box this call disables.
            CheckInsurance();

            FillTaminVisitBox();
            FillNaftVisitBox();
            // Wired after the combo boxes are filled, so each later change to a total or
            // patient-share box refreshes the derived insurer shares.
            AddEvenHandlerForInsuranceShare();

            // Group mode edits the group name directly and hides the doctor code and group
            // selector, which only make sense for a single doctor.
            if (mode == EVisitFormEnterMode.Group)
            {
                lblDoctorName.Text = "نام گروه پزشک:";
                txtGroupName.ReadOnly = false;
                pnlDoctorID.Visible = pnlGroupSelection.Visible = false;

                this.Text = "گروه پزشک";
            }
            else
            {
                // Doctor mode shows the doctor's name, loaded from PF, as read-only, and offers
                // the group selector only when MedicalVars.isClinic is true.
                lblDoctorName.Text = "نام پزشک:";
                txtGroupName.ReadOnly = true;
                txtGroupName.BackColor = Color.LightGray;
                pnlGroupSelection.Visible = MedicalVars.isClinic;
                FillVisitGroupBox();
                // Subscribed only after FillVisitGroupBox has bound the list, so binding the data
                // source does not run the handler.
                cbVisitGroup.SelectedValueChanged += new EventHandler(cbVisitGroup_SelectedValueChanged);

                this.Text = "تغییر ویزیت";
            }
        }

        /// <summary>
        /// Locks or unlocks the doctor's own tariff fields when a group is picked. Id 0 (the
        /// no-group entry) leaves them white and editable. Any other id greys them out and copies
        /// that group's prices, specialty and time type into the form.
        /// </summary>
        private void cbVisitGroup_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                int groupId = 0;
                try
                {
                    // If SelectedValue is not a boxed int, for example null, the cast throws and
                    // the handler returns without touching any field.
                    groupId = (int)cbVisitGroup.SelectedValue;
                }
                catch
                {
                    return;
                }
                // The Tamin, Komiteh and Naft insurer-share boxes are not in this list because
                // they always stay read-only and computed. The Niroo and Khadamat insurer shares
                // are included because they are typed by hand.
                mtxtKhadamatFranshiz._BackColor = mtxtKhadamatTotal._BackColor = mtxtKhadamatInsurance._BackColor =
                    mtxtNirooFranshiz._BackColor = mtxtNirooTotal._BackColor = mtxtNirooInsurance._BackColor =
                    mtxtNirooJanbazFranshiz._BackColor = mtxtNirooJanbazTotal._BackColor = mtxtNirooJanbazInsurance._BackColor =
                    mtxtNirooSoldierFranshiz._BackColor = mtxtNirooSoldierTotal._BackColor = mtxtNirooSoldierInsurance._BackColor =
                    mtxtTaminFranshiz._BackColor = mtxtTaminTotal._BackColor =
                    mtxtKomitehFranshiz._BackColor = mtxtKomitehTotal._BackColor =
                    mtxtKomitehReferFranshiz._BackColor = mtxtKomitehReferTotal._BackColor =
                    mtxtNaftPatientShare._BackColor = mtxtNaftTotal._BackColor =
                    mtxtNaftRetiredPatientShare._BackColor = mtxtNaftRetiredTotal._BackColor = groupId == 0 ? Color.White : Color.LightGray;

                mtxtKhadamatFranshiz.ReadOnly = mtxtKhadamatTotal.ReadOnly = mtxtKhadamatInsurance.ReadOnly =
                    mtxtNirooFranshiz.ReadOnly = mtxtNirooTotal.ReadOnly = mtxtNirooInsurance.ReadOnly =
                    mtxtNirooJanbazFranshiz.ReadOnly = mtxtNirooJanbazTotal.ReadOnly = mtxtNirooJanbazInsurance.ReadOnly =
                    mtxtNirooSoldierFranshiz.ReadOnly = mtxtNirooSoldierTotal.ReadOnly = mtxtNirooSoldierInsurance.ReadOnly =
                    mtxtTaminFranshiz.ReadOnly = mtxtTaminTotal.ReadOnly =
                    mtxtKomitehFranshiz.ReadOnly = mtxtKomitehTotal.ReadOnly =
                    mtxtKomitehReferFranshiz.ReadOnly = mtxtKomitehReferTotal.ReadOnly =
                mtxtNaftPatientShare.ReadOnly = mtxtNaftTotal.ReadOnly =
                    mtxtNaftRetiredPatientShare.ReadOnly = mtxtNaftRetiredTotal.ReadOnly = groupId != 0;

                // Specialty, time type and both visit codes also come from the group, so they are
                // locked along with the prices.
                gbSpecialty.Enabled =
                    cbVisit.Enabled =
                    cmbNaftVisitCode.Enabled = groupId == 0;

                if (groupId != 0)
                {
                    DataRow row;
                    string s = string.Format("select * from visitgroup where id={0}", groupId);
                    bool success = MedicalVars.DataConnection.ExecuteQuery(s, out row);
                    if (!success)
                    {
                        ParizMessage.ShowOkMessage("خطای شماره 149", ParizMessageIcon.Error, @"Error 149");
                        return;
                    }
                    // Reached only for a real group. Choosing id 0 keeps whatever values the
                    // fields already hold as the doctor's own starting point.
                    LoadVisitPriceFromDataRow(row);
                }
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 150");
                ParizMessage.ShowOkMessage("خطای شماره 150", ParizMessageIcon.Error, @"Error 150");
            }
        }

        /// <summary>
        /// Subscribes UpdateInsuranceShare to both the total and the patient-share box of every
        /// tariff pair, so editing either side of a pair triggers a recalculation.
        /// </summary>
        private void AddEvenHandlerForInsuranceShare()
        {
            mtxtNirooTotal.TextChange += UpdateInsuranceShare;
            mtxtNirooFranshiz.TextChange += UpdateInsuranceShare;

            mtxtNirooJanbazTotal.TextChange += UpdateInsuranceShare;
            mtxtNirooJanbazFranshiz.TextChange += UpdateInsuranceShare;

            mtxtNirooSoldierTotal.TextChange += UpdateInsuranceShare;
            mtxtNirooSoldierFranshiz.TextChange += UpdateInsuranceShare;

            mtxtKhadamatTotal.TextChange += UpdateInsuranceShare;
            mtxtKhadamatFranshiz.TextChange += UpdateInsuranceShare;

            mtxtTaminTotal.TextChange += UpdateInsuranceShare;
            mtxtTaminFranshiz.TextChange += UpdateInsuranceShare;

            mtxtKomitehTotal.TextChange += UpdateInsuranceShare;
            mtxtKomitehFranshiz.TextChange += UpdateInsuranceShare;

            mtxtKomitehReferTotal.TextChange += UpdateInsuranceShare;
            mtxtKomitehReferFranshiz.TextChange += UpdateInsuranceShare;

            mtxtNaftTotal.TextChange += UpdateInsuranceShare;
            mtxtNaftPatientShare.TextChange += UpdateInsuranceShare;

            mtxtNaftRetiredTotal.TextChange += UpdateInsuranceShare;
            mtxtNaftRetiredPatientShare.TextChange += UpdateInsuranceShare;
        }

        /// <summary>
        /// Runs the shared constructor first, so insurer flags, lists and handlers are in place
        /// before LoadGroupInformation fills the fields.
        /// </summary>
        public frmVisitGroup(EVisitFormEnterMode mode, int editID)
            : this(mode)
        {
            this.editID = editID;
            LoadGroupInformation();
        }

        /// <summary>
        /// Binds the group selector to all visitgroup rows sorted by name, with an extra no-group
        /// entry at the top.
        /// </summary>
        private bool FillVisitGroupBox()
        {
            try
            {
                string s = "select id,groupname from visitgroup order by groupname";
                DataTable dt;
                bool success = MedicalVars.DataConnection.ExecuteQuery(s, out dt);
                if (!success)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 139", ParizMessageIcon.Error, @"Error 139");
                    return false;
                }

                DataRow dr = dt.NewRow();
                // Id 0 is the value that cbVisitGroup_SelectedValueChanged and
                // LoadGroupInformation treat as having no group.
                dr["id"] = "0";
                dr["groupname"] = "فاقد گروه (تعریف ویزیت به صورت مستقل)";
                // Inserting at index 0 is what lets SaveToDatabase detect the no-group choice by
                // SelectedIndex == 0.
                dt.Rows.InsertAt(dr, 0);

                cbVisitGroup.DataSource = dt;
                cbVisitGroup.DisplayMember = "groupname";
                cbVisitGroup.ValueMember = "id";
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 140");
                ParizMessage.ShowOkMessage("خطای شماره 140", ParizMessageIcon.Error, @"Error 140");
                return false;
            }
        }

        /// <summary>
        /// Reads every insurance2 row and disables the group box for ids 103, 104, 105, 109 and 201
        /// whose flag is false. Other ids are ignored, and an id missing from the table leaves its
        /// box enabled.
        /// </summary>
        private bool CheckInsurance()
        {
            try
            {
                string s = "select * from insurance2";
                System.Data.DataTable dt;
                bool success = MedicalVars.DataConnection.ExecuteQuery(s, out dt);
                if (!success)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 365", ParizMessageIcon.Error, @"Error 365");
                    return false;
                }
                foreach (System.Data.DataRow dr in dt.Rows)
                {
                    int Id = (int)dr["ID"];
                    // The casts require an int ID and a non-null bool flag. A null flag throws
                    // into the catch, which shows error 366 and leaves the remaining rows
                    // unprocessed.
                    bool Flag = (bool)dr["flag"];
                    // Taming Companya
                    if (Id == 103 && Flag == false)
                        gbTamin.Enabled = false;
                    // Force Nirooye Mosalah Companya
                    if (Id == 104 && Flag == false)
                        gbNiroo.Enabled = false;
                    // Salamat Companya
                    if (Id == 105 && Flag == false)
                        gbKhadamat.Enabled = false;
                    // Komite Imam khomeini
                    if (Id == 109 && Flag == false)
                        gb_komiteh.Enabled = false;
                    // Id 201 controls the Naft box.
                    if (Id == 201 && Flag == false)
                        gbNaft.Enabled = false;
                }
                return true;
            }
            catch (System.Exception ex)
            {
                BralaTix.Error.SaveToFile(ex, "Error 366");
                BralaTix.ParizMessage.ShowOkMessage("خطای شماره 366", ParizMessageIcon.Error, @"Error 366");
                return false;
            }
        }

        private bool FillTaminVisitBox()
        {
            try
            {
                // Takes the Tamin visit codes from serviceDetail2 with insuranceType 103, the same
                // id CheckInsurance uses for Tamin. Each entry is shown as the last five
                // characters of scode followed by the name, and sid is the value saved as
                // TaminVisitCode.
                string s = @"select sid, RIGHT(scode,5)+' - '+sname AS sname from serviceDetail2 WHERE 
                    insuranceType=103 and gid=14 order by scode";
                System.Data.DataTable dt;
                bool success = MedicalVars.DataConnection.ExecuteQuery(s, out dt);
                if (!success)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 367", ParizMessageIcon.Error, @"Error 367");
                    return false;
                }
                cbVisit.DataSource = dt;
                cbVisit.DisplayMember = "sname";
                cbVisit.ValueMember = "sid";

                return true;
            }
            catch (System.Exception ex)
            {
                BralaTix.Error.SaveToFile(ex, "Error 368");
                BralaTix.ParizMessage.ShowOkMessage("خطای شماره 368", ParizMessageIcon.Error, @"Error 368");
                return false;
            }
        }

        /// <summary>
        /// Binds the Naft visit-code list to Title and Code and selects the first entry. On an
        /// empty table, setting SelectedIndex to 0 throws and lands in the catch.
        /// </summary>
        private bool FillNaftVisitBox()
        {
            try
            {
                cmbNaftVisitCode.DataSource = TaminVisit.ToDataTable();
                cmbNaftVisitCode.DisplayMember = "Title";
                cmbNaftVisitCode.ValueMember = "Code";
                cmbNaftVisitCode.SelectedIndex = 0;
                return true;
            }
            catch (System.Exception ex)
            {
                Error.SaveToFile(ex, "Error 368");
                ParizMessage.ShowOkMessage("خطای شماره 368", ParizMessageIcon.Error, @"Error 368");
                return false;
            }
        }

        /// <summary>
        /// Returns 0 for a database null and otherwise converts the value to int. A column name the
        /// row lacks throws, so the visitgroup table and the Doctor table must both have every
        /// price column LoadVisitPriceFromDataRow asks for.
        /// </summary>
        private int GetDataFromDataRow(DataRow dr, string fieldName)
        {
            return (dr.IsNull(fieldName)) ? 0 : Convert.ToInt32(dr[fieldName]);
        }

        /// <summary>
        /// Group mode edits visitgroup; any other mode edits Doctor.
        /// </summary>
        private string tableName
        {
            get { return mode == EVisitFormEnterMode.Group ? "visitgroup" : "Doctor"; }
        }
        /// <summary>
        /// Key column matching tableName: id for visitgroup, PC for Doctor.
        /// </summary>
        private string primaryKeyFieldName { get { return mode == EVisitFormEnterMode.Group ? "id" : "PC"; } }

        /// <summary>
        /// Loads the row for editID. In Group mode, the name and prices come from the same
        /// visitgroup row. In Doctor mode, the doctor row supplies code, name and group id, and the
        /// prices come from the assigned group row when there is one, otherwise from the doctor row
        /// itself.
        /// </summary>
        private bool LoadGroupInformation()
        {
            try
            {
                string s = string.Format("SELECT * FROM {0} WHERE {1}={2}",
                    tableName, primaryKeyFieldName, editID);
                DataRow info;
                bool success = MedicalVars.DataConnection.ExecuteQuery(s, out info);
                if (!success)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 369", ParizMessageIcon.Error, @"Error 369");
                    return false;
                }

                if (mode == EVisitFormEnterMode.Group)
                {
                    if (!info.IsNull("groupname"))
                        txtGroupName.Text = info["groupname"].ToString();
                }
                else
                {
                    // PC must be an int column; the cast throws otherwise and error 370 is shown.
                    ntxtDoctorCode.Value = (int)info["PC"];
                    if (!info.IsNull("PF"))
                        txtGroupName.Text = info["PF"].ToString();

                    int groupVisit = 0;
                    if (!info.IsNull("visitgroup"))
                        groupVisit = (int)info["visitgroup"];

                    // Setting the selection runs cbVisitGroup_SelectedValueChanged when the
                    // selected entry actually changes, which applies the locked or editable state
                    // for this group.
                    cbVisitGroup.SelectedValue = groupVisit;

                    if (groupVisit != 0)
                    {
                        // Replaces info with the group row, so the prices, specialty and time type
                        // shown are the group's rather than the doctor's stored values.
                        s = string.Format("select * from visitgroup where id={0}", groupVisit);
                        success = MedicalVars.DataConnection.ExecuteQuery(s, out info);
                        if (!success)
                        {
                            ParizMessage.ShowOkMessage("خطای شماره 143", ParizMessageIcon.Error, @"Error 143");
                            return false;
                        }
                    }
                }
                // Either the edited row itself or, for a doctor in a group, that group's row.
                LoadVisitPriceFromDataRow(info);

                return true;
            }
            catch (System.Exception ex)
            {
                BralaTix.Error.SaveToFile(ex, "Error 370");
                BralaTix.ParizMessage.ShowOkMessage("خطای شماره 370", ParizMessageIcon.Error, "Error 370");
                return false;
            }
        }

        /// <summary>
        /// Copies prices into the enabled insurer boxes only, so disabled boxes keep their earlier
        /// values. It then refreshes the derived shares and sets the radio buttons.
        /// </summary>
        private bool LoadVisitPriceFromDataRow(DataRow dr)
        {
            try
            {
                // The Niroo and Khadamat insurer shares are loaded from stored columns, because
                // UpdateInsuranceShare does not compute them.
                if (gbNiroo.Enabled)
                {
                    mtxtNirooTotal.Value = GetDataFromDataRow(dr, "NirooVisitTotal");
                    mtxtNirooFranshiz.Value = GetDataFromDataRow(dr, "NirooVisitFranshiz");

                    mtxtNirooJanbazTotal.Value = GetDataFromDataRow(dr, "NirooJanbazVisitTotal");
                    mtxtNirooJanbazFranshiz.Value = GetDataFromDataRow(dr, "NirooJanbazVisitFranshiz");

                    mtxtNirooSoldierTotal.Value = GetDataFromDataRow(dr, "NirooSoldierVisitTotal");
                    mtxtNirooSoldierFranshiz.Value = GetDataFromDataRow(dr, "NirooSoldierVisitFranshiz");

                    mtxtNirooInsurance.Value = GetDataFromDataRow(dr, "NirooVisitInsShare");
                    mtxtNirooJanbazInsurance.Value = GetDataFromDataRow(dr, "JanbazVisitInsShare");
                    mtxtNirooSoldierInsurance.Value = GetDataFromDataRow(dr, "SoldierVisitInsShare");
                }
                if (gbKhadamat.Enabled)
                {
                    mtxtKhadamatTotal.Value = GetDataFromDataRow(dr, "KhadamatVisitTotal");
                    mtxtKhadamatFranshiz.Value = GetDataFromDataRow(dr, "KhadamatVisitFranshiz");

                    mtxtKhadamatInsurance.Value = GetDataFromDataRow(dr, "SalamatVisitInsShare");
                }
                if (gbTamin.Enabled)
                {
                    mtxtTaminTotal.Value = GetDataFromDataRow(dr, "TaminVisitTotal");
                    mtxtTaminFranshiz.Value = GetDataFromDataRow(dr, "TaminVisitFranshiz");

                    cbVisit.SelectedValue = GetDataFromDataRow(dr, "TaminVisitCode");
                }
                if (gb_komiteh.Enabled)
                {
                    mtxtKomitehTotal.Value = GetDataFromDataRow(dr, "komitehVisitTotal");
                    mtxtKomitehFranshiz.Value = GetDataFromDataRow(dr, "komitehVisitFranshiz");

                    mtxtKomitehReferTotal.Value = GetDataFromDataRow(dr, "KomitehReferVisitTotal");
                    mtxtKomitehReferFranshiz.Value = GetDataFromDataRow(dr, "KomitehReferVisitFranshiz");
                }
                if (gbNaft.Enabled)
                {
                    mtxtNaftTotal.Value = GetDataFromDataRow(dr, "NaftVisitTotal");
                    mtxtNaftPatientShare.Value = GetDataFromDataRow(dr, "NaftVisitFranshiz");
                    cmbNaftVisitCode.SelectedValue = GetDataFromDataRow(dr, "NaftVisitCode");

                    mtxtNaftRetiredTotal.Value = GetDataFromDataRow(dr, "NaftRetiredVisitTotal");
                    mtxtNaftRetiredPatientShare.Value = GetDataFromDataRow(dr, "NaftRetiredVisitFranshiz");
                }
                // Recomputes the derived shares once all loaded values are in place; the two
                // arguments are ignored by the method.
                UpdateInsuranceShare(EventArgs.Empty,EventArgs.Empty);
                {
                    // Specialty values without a case here, such as Lecturer (4) or Empty (-1),
                    // leave the current radio choice unchanged.
                    if (!dr.IsNull("specialty"))
                        switch ((ESpecialty)Convert.ToInt32(dr["specialty"]))
                        {
                            case ESpecialty.General:
                                rbSpecialty_General.Checked = true;
                                break;
                            case ESpecialty.Specialist:
                                rbSpecialty_Specialist.Checked = true;
                                break;
                            case ESpecialty.SuperSpecialist:
                                rbSpecialty_SuperSpecialist.Checked = true;
                                break;
                            case ESpecialty.Fellowship:
                                rbSpecialty_Fellowship.Checked = true;
                                break;
                            case ESpecialty.Psychiatrist:
                                rbSpecialty_Psychiatrist.Checked = true;
                                break;
                        }
                    // A FullTime value of Empty (-1), or any other value without a case, likewise
                    // leaves the current time radio button as it was.
                    if (!dr.IsNull("FullTime"))
                        switch ((EDoctorTime)Convert.ToInt32(dr["FullTime"]))
                        {
                            case EDoctorTime.PartTime:
                                rbPartTime.Checked = true;
                                break;
                            case EDoctorTime.FullTimeAcademic:
                                rbFullTimeAcademic.Checked = true;
                                break;
                            case EDoctorTime.FullTimeGeographic:
                                rbFullTimeGeographic.Checked = true;
                                break;
                        }
                }
                return true;
            }
            catch (System.Exception ex)
            {
                BralaTix.Error.SaveToFile(ex, "Error 370");
                BralaTix.ParizMessage.ShowOkMessage("خطای شماره 370", ParizMessageIcon.Error, @"Error 370");
                return false;
            }
        }

        /// <summary>
        /// Insurer share is total minus patient share for Tamin, Komiteh, Komiteh referral, Naft
        /// and Naft retired. For example, a total of 500000 with a patient share of 150000 gives
        /// 350000. A patient share above the total yields a negative value, which CheckValidation
        /// rejects for these pairs.
        /// </summary>
        private void UpdateInsuranceShare(object sender, EventArgs e)
        {
            mtxtTaminInsurance.Value = mtxtTaminTotal.Value - mtxtTaminFranshiz.Value;
            mtxtKomitehInsurance.Value = mtxtKomitehTotal.Value - mtxtKomitehFranshiz.Value;
            mtxtKomitehReferInsurance.Value = mtxtKomitehReferTotal.Value - mtxtKomitehReferFranshiz.Value;

            mtxtNaftInsuranceShare.Value = mtxtNaftTotal.Value - mtxtNaftPatientShare.Value;
            mtxtNaftRetiredInsuranceShare.Value = mtxtNaftRetiredTotal.Value - mtxtNaftRetiredPatientShare.Value;
        }

        /// <summary>
        /// Because of short-circuit evaluation, SaveToDatabase runs only when validation passes.
        /// The confirmation text depends on editID and mode, and DialogResult OK closes the form
        /// when it is shown as a dialog.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (CheckValidation() && SaveToDatabase())
                {
                    if (editID == 0)
                    {
                        ParizMessage.ShowOkMessage("گروه جدید اضافه شد!", ParizMessageIcon.Information, @"تعریف گروه");
                    }
                    else if (mode == EVisitFormEnterMode.Doctor)
                    {
                        ParizMessage.ShowOkMessage("اطلاعات پزشک با موفقیت ثبت گردید!", ParizMessageIcon.Information, @"ثبت ویزیت");
                    }
                    else
                    {
                        ParizMessage.ShowOkMessage("تعرفه های جدید برای گروه فوق ثبت گردید. فقط تعرفه ویزیت پزشکانی که در گروه فوق قرار دارند، شامل این تغییر می شود!",
                                                   ParizMessageIcon.Information, @"تغییر گروه");
                    }
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 371");
                ParizMessage.ShowOkMessage("خطای شماره 371", ParizMessageIcon.Error, @"Error 371");
            }
        }

        /// <summary>
        /// Runs checks in order and stops at the first failure, showing a message and focusing the
        /// field concerned. A name is required. Every enabled insurer box must have non-negative
        /// amounts, and its shares must not exceed its total.
        /// </summary>
        private bool CheckValidation()
        {
            try
            {
                if (txtGroupName.Text.Trim() == "")
                {
                    ParizMessage.ShowOkMessage("نام گروه پزشک را وارد نمایید!", ParizMessageIcon.Error, @"ثبت ویزیت");
                    txtGroupName.Focus();
                    return false;
                }
                if (gbNiroo.Enabled)
                {
                    // For Niroo rows both shares are typed by hand, so their sum is checked. For
                    // example, total 500, patient 200 and insurer 350 gives 550, which is more
                    // than 500 and is rejected.
                    if (mtxtNirooTotal.Value < 0 || mtxtNirooFranshiz.Value < 0 || mtxtNirooInsurance.Value < 0 ||
                        mtxtNirooFranshiz.Value + mtxtNirooInsurance.Value > mtxtNirooTotal.Value)
                    {
                        ParizMessage.ShowOkMessage("مبلغ سهم بیمار مربوط به ویزیت بیمه نیروهای مسلح را به صورت صحیح وارد نمایید!",
                                                   ParizMessageIcon.Error, @"ثبت ویزیت");
                        mtxtNirooFranshiz.Focus();
                        return false;
                    }
                    if (mtxtNirooJanbazTotal.Value < 0 || mtxtNirooJanbazFranshiz.Value < 0 || mtxtNirooJanbazInsurance.Value < 0 ||
                        mtxtNirooJanbazFranshiz.Value + mtxtNirooJanbazInsurance.Value > mtxtNirooJanbazTotal.Value)
                    {
                        ParizMessage.ShowOkMessage("مبلغ سهم بیمار مربوط به ویزیت جانباز بیمه نیروهای مسلح را به صورت صحیح وارد نمایید!",
                                                   ParizMessageIcon.Error, @"ثبت ویزیت");
                        mtxtNirooJanbazFranshiz.Focus();
                        return false;
                    }
                    if (mtxtNirooSoldierTotal.Value < 0 || mtxtNirooSoldierFranshiz.Value < 0 || mtxtNirooSoldierInsurance.Value < 0 ||
                        mtxtNirooSoldierFranshiz.Value + mtxtNirooSoldierInsurance.Value > mtxtNirooSoldierTotal.Value)
                    {
                        ParizMessage.ShowOkMessage("مبلغ سهم بیمار مربوط به ویزیت سرباز بیمه نیروهای مسلح را به صورت صحیح وارد نمایید!",
                                                   ParizMessageIcon.Error, @"ثبت ویزیت");
                        mtxtNirooSoldierFranshiz.Focus();
                        return false;
                    }
                }
                if (gbKhadamat.Enabled)
                {
                    if (
                        mtxtKhadamatTotal.Value < 0 || mtxtKhadamatFranshiz.Value < 0 || mtxtKhadamatInsurance.Value < 0 ||
                        mtxtKhadamatFranshiz.Value + mtxtKhadamatInsurance.Value > mtxtKhadamatTotal.Value)
                    {
                        ParizMessage.ShowOkMessage("مبلغ سهم بیمار مربوط به بیمه سلامت را به صورت صحیح وارد نمایید!", ParizMessageIcon.Error, @"ثبت ویزیت");
                        mtxtKhadamatFranshiz.Focus();
                        return false;
                    }
                    // Reached only when the sum is at most the total, so inequality here means it
                    // is smaller. For example, 300 + 150 against 500 asks the user to confirm
                    // instead of rejecting.
                    if (mtxtKhadamatFranshiz.Value + mtxtKhadamatInsurance.Value != mtxtKhadamatTotal.Value)
                        if (ParizMessage.ShowYesNoMessage(
                            "مجموع مبلغ سهم بیمار و سهم سازمان بیمه گر از تعرفه ویزیت کمتر است. مبالغ وارد شده صحیح است؟",
                                           ParizMessageIcon.Error, @"ثبت ویزیت") != DialogResult.Yes)
                        {
                            mtxtKhadamatFranshiz.Focus();
                            return false;
                        }
                }
                if (gbTamin.Enabled)
                {
                    // Tamin's insurer share is derived, so only patient share against total is
                    // checked.
                    if (
                        mtxtTaminTotal.Value < 0 || mtxtTaminFranshiz.Value < 0 ||
                        mtxtTaminFranshiz.Value > mtxtTaminTotal.Value)
                    {
                        ParizMessage.ShowOkMessage("مبلغ سهم بیمار مربوط به بیمه تامین اجتماعی را به صورت صحیح وارد نمایید!", ParizMessageIcon.Error, @"ثبت ویزیت");
                        mtxtTaminFranshiz.Focus();
                        return false;
                    }
                    // An index of -1 means no code is selected, for example when the code list
                    // came back empty.
                    if (cbVisit.SelectedIndex < 0)
                    {
                        ParizMessage.ShowOkMessage("کد ویزیت مربوط به بیمه تامین اجتماعی را انتخاب نمایید!",
                                                   ParizMessageIcon.Error, @"ثبت ویزیت");
                        cbVisit.Focus();
                        return false;
                    }
                }
                if (gb_komiteh.Enabled)
                {
                    // Checks each Komiteh pair, normal and referral, separately, since each has
                    // its own total and patient share.
                    if (mtxtKomitehTotal.Value < 0 || mtxtKomitehFranshiz.Value < 0 ||
                        mtxtKomitehFranshiz.Value > mtxtKomitehTotal.Value)
                    {
                        ParizMessage.ShowOkMessage("مبلغ سهم بیمار مربوط به ویزیت بیمه کمیته امداد امام خمینی را به صورت صحیح وارد نمایید!", ParizMessageIcon.Error, @"ثبت ویزیت");
                        mtxtKomitehFranshiz.Focus();
                        return false;
                    }
                    if (mtxtKomitehReferTotal.Value < 0 || mtxtKomitehReferFranshiz.Value < 0 ||
                        mtxtKomitehReferFranshiz.Value > mtxtKomitehReferTotal.Value)
                    {
                        ParizMessage.ShowOkMessage("مبلغ سهم بیمار مربوط به ویزیت ارجاع بیمه کمیته امداد امام خمینی را به صورت صحیح وارد نمایید!", ParizMessageIcon.Error, @"ثبت ویزیت");
                        mtxtKomitehReferFranshiz.Focus();
                        return false;
                    }
                }
                // Checks the employee and retired Naft pairs separately.
                if (gbNaft.Enabled)
                {
                    if (
                        mtxtNaftTotal.Value < 0 || mtxtNaftPatientShare.Value < 0 ||
                        mtxtNaftPatientShare.Value > mtxtNaftTotal.Value)
                    {
                        ParizMessage.ShowOkMessage("مبلغ سهم بیمار مربوط به بیمه کارمندی صنعت نفت را به صورت صحیح وارد نمایید!", ParizMessageIcon.Error, @"ثبت ویزیت");
                        mtxtNaftPatientShare.Focus();
                        return false;
                    }
                    if (mtxtNaftRetiredTotal.Value < 0 || mtxtNaftRetiredPatientShare.Value < 0 ||
                        mtxtNaftRetiredPatientShare.Value > mtxtNaftRetiredTotal.Value)
                    {
                        ParizMessage.ShowOkMessage("مبلغ سهم بیمار مربوط به بیمه بازنشسته صنعت نفت را به صورت صحیح وارد نمایید!", ParizMessageIcon.Error, @"ثبت ویزیت");
                        mtxtNaftRetiredPatientShare.Focus();
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 372");
                ParizMessage.ShowOkMessage("خطای شماره 372", ParizMessageIcon.Error, @"Error 372");
                return false;
            }
        }

        /// <summary>
        /// Builds and runs one SQL statement. The radio buttons are mapped to enum values first,
        /// with General and PartTime as the defaults when no other button is checked.
        /// </summary>
        private bool SaveToDatabase()
        {
            try
            {
                string s = "";
                ESpecialty specialty = ESpecialty.General;
                if (rbSpecialty_Specialist.Checked)
                    specialty = ESpecialty.Specialist;
                else if (rbSpecialty_SuperSpecialist.Checked)
                    specialty = ESpecialty.SuperSpecialist;
                else if (rbSpecialty_Fellowship.Checked)
                    specialty = ESpecialty.Fellowship;
                else if (rbSpecialty_Psychiatrist.Checked)
                    specialty = ESpecialty.Psychiatrist;

                EDoctorTime doctorTime = EDoctorTime.PartTime;
                if (rbFullTimeAcademic.Checked)
                    doctorTime = EDoctorTime.FullTimeAcademic;
                else if (rbFullTimeGeographic.Checked)
                    doctorTime = EDoctorTime.FullTimeGeographic;

                // Single quotes are doubled so the name can sit inside the quoted SQL string
                // literal.
                string groupName = txtGroupName.Text.Trim().Replace("'", "''");

                if (editID == 0)
                {
                    // The new row's id comes from MaxField on visitgroup.id.
                    int newId = (int)MedicalVars.DataConnection.MaxField("visitgroup", "id");

                    // The insert writes all 28 placeholders, {0} to {27}, in the same order as the
                    // argument list. Adding a column means shifting both together. Values from
                    // disabled insurer boxes are written as they stand.
                    s = string.Format(@"insert into visitgroup(id,groupname,
                        NirooVisitTotal, NirooVisitFranshiz,
                        KhadamatVisitTotal, KhadamatVisitFranshiz,
                        TaminVisitTotal, TaminVisitFranshiz, TaminVisitCode, specialty,
                        KomitehVisitTotal, KomitehVisitFranshiz
                        , KomitehReferVisitTotal, KomitehReferVisitFranshiz, NirooSoldierVisitTotal, NirooSoldierVisitFranshiz
                        , NirooJanbazVisitTotal, NirooJanbazVisitFranshiz, FullTime, NaftVisitTotal, NaftVisitFranshiz,SalamatVisitInsShare
                        , NirooVisitInsShare, JanbazVisitInsShare, SoldierVisitInsShare, NaftVisitCode
                        , NaftRetiredVisitTotal, NaftRetiredVisitFranshiz)
                        values({0},'{1}',
                        {2},{3},
                        {4},{5},
                        {6},{7},{8},{9},
                        {10},{11}
                        , {12}, {13}, {14}, {15}
                        , {16}, {17}, {18}, {19}, {20}, {21}
                        , {22}, {23}, {24}, {25}
                        , {26}, {27})",
                                        newId, groupName, mtxtNirooTotal.Value,
                                        mtxtNirooFranshiz.Value,
                                        mtxtKhadamatTotal.Value,
                                        mtxtKhadamatFranshiz.Value, mtxtTaminTotal.Value, mtxtTaminFranshiz.Value,
                                        cbVisit.SelectedValue, ((int)specialty), mtxtKomitehTotal.Value, mtxtKomitehFranshiz.Value,
                                        mtxtKomitehReferTotal.Value, mtxtKomitehReferFranshiz.Value, mtxtNirooSoldierTotal.Value, mtxtNirooSoldierFranshiz.Value,
                                        mtxtNirooJanbazTotal.Value, mtxtNirooJanbazFranshiz.Value
                                        , (int)doctorTime, mtxtNaftTotal.Value, mtxtNaftPatientShare.Value, mtxtKhadamatInsurance.Value
                                        , mtxtNirooInsurance.Value, mtxtNirooJanbazInsurance.Value, mtxtNirooSoldierInsurance.Value,
                                        Convert.ToInt32(cmbNaftVisitCode.SelectedValue) != 0 ?
                                        cmbNaftVisitCode.SelectedValue.ToString() : "NULL"
                                        , mtxtNaftRetiredTotal.Value, mtxtNaftRetiredPatientShare.Value
                                        );
                }
                else
                {
                    // Group mode updates groupname. Doctor mode updates the doctor's visitgroup
                    // column to the selected group id, where 0 means no group.
                    s = string.Format("update {0} set {1}={2} ",
                        tableName, mode == EVisitFormEnterMode.Group ? "groupname" : "visitgroup", mode == EVisitFormEnterMode.Group ?
                        "'" + groupName + "'" : cbVisitGroup.SelectedValue.ToString());

                    // Prices are written in Group mode, or when a doctor has the no-group entry.
                    // For a doctor in a group, only the group link changes and the doctor's own
                    // price columns keep their old values.
                    if (mode == EVisitFormEnterMode.Group || cbVisitGroup.SelectedIndex == 0)
                        s += string.Format(@",NirooVisitTotal={0}, NirooVisitFranshiz={1},
                        KhadamatVisitTotal={2}, KhadamatVisitFranshiz={3},
                        TaminVisitTotal={4}, TaminVisitFranshiz={5}, TaminVisitCode={6}, specialty={7},
                        KomitehVisitTotal={8}, KomitehVisitFranshiz={9}
                        , KomitehReferVisitTotal={10}, KomitehReferVisitFranshiz={11}, NirooSoldierVisitTotal={12}, NirooSoldierVisitFranshiz={13}
                        , NirooJanbazVisitTotal={14}, NirooJanbazVisitFranshiz={15}, FullTime={16}
                        , NaftVisitTotal={17}, NaftVisitFranshiz={18}, SalamatVisitInsShare={19}
                        , NirooVisitInsShare={20}, JanbazVisitInsShare={21}, SoldierVisitInsShare={22}
                        , NaftVisitCode={23}
                        , NaftRetiredVisitTotal={24}, NaftRetiredVisitFranshiz={25} ",
                            mtxtNirooTotal.Value,
                            mtxtNirooFranshiz.Value,
                            mtxtKhadamatTotal.Value,
                            mtxtKhadamatFranshiz.Value, mtxtTaminTotal.Value, mtxtTaminFranshiz.Value,
                            cbVisit.SelectedValue, ((int)specialty), mtxtKomitehTotal.Value, mtxtKomitehFranshiz.Value
                            , mtxtKomitehReferTotal.Value, mtxtKomitehReferFranshiz.Value, mtxtNirooSoldierTotal.Value, mtxtNirooSoldierFranshiz.Value
                            , mtxtNirooJanbazTotal.Value, mtxtNirooJanbazFranshiz.Value, (int)doctorTime, mtxtNaftTotal.Value, mtxtNaftPatientShare.Value, mtxtKhadamatInsurance.Value
                            , mtxtNirooInsurance.Value, mtxtNirooJanbazInsurance.Value, mtxtNirooSoldierInsurance.Value,
                            Convert.ToInt32(cmbNaftVisitCode.SelectedValue) != 0 ?
                            cmbNaftVisitCode.SelectedValue.ToString() : "NULL"
                            , mtxtNaftRetiredTotal.Value, mtxtNaftRetiredPatientShare.Value
                            );

                    // Restricts the update to the row being edited, using the key column that
                    // matches the mode.
                    s += string.Format(" where {0}={1}", primaryKeyFieldName, editID);
                }
                if (!MedicalVars.DataConnection.ExecuteNonQuery(s))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 373", ParizMessageIcon.Error, @"Error 373");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 374");
                ParizMessage.ShowOkMessage("خطای شماره 374", ParizMessageIcon.Error, @"Error 374");
                return false;
            }
        }

        /// <summary>
        /// Wired to Load in the designer; all setup happens in the constructors.
        /// </summary>
        private void frmVisitGroup_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// KeyPreview is on, so the form sees F5 before the focused control and runs the same path
        /// as the save button; the handler ignores its arguments.
        /// </summary>
        private void frmVisitGroup_KeyDown(object sender, KeyEventArgs e)
        {
            Keys k = e.KeyData;

            if (k == Keys.F5)
            {
                btnSave_Click(EventArgs.Empty, EventArgs.Empty);
            }
        }
    }
}
