/*
 * Maintains billing tariffs: it lists services with their price and patient share for a chosen
 * insurer, lists doctor and visit-group visit fees per insurer, and edits each insurer plan's
 * patient percentage and second-K insurer percentage. The constructor fills the lookup combo boxes
 * and the insurer grid, then strips two tab pages, leaving the services tab at index 0 and the
 * percentages tab at index 1. Each grid is refilled by a Fill method that re-queries the database
 * and rebinds a new DataTable. Dialogs opened from grid double-clicks report OK, and then the grid
 * is refilled and the old row and scroll position are put back. Combo changes either re-query
 * (services) or only rebind column DataPropertyNames (visit grids).
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using BralaTix;
using DordeRa;
using MedicalResource;
using ObraLix.UpdatePrice;

namespace ObraLix
{
    public partial class frmNewBookServiceList : Form
    {
        #region #constructors
        /// <summary>
        /// Every grid has AutoGenerateColumns switched off, so only the designer columns appear,
        /// and those read their data through DataPropertyName.
        /// </summary>
        public frmNewBookServiceList()
        {
            InitializeComponent();
            this.Icon = System.Drawing.Icon.ExtractAssociatedIcon(Application.ExecutablePath);

            this.BackColor = MedicalVars.formBackColor;
            this.CancelButton = this.btnVisitGroupClose;

            gridServices.AlternatingRowsDefaultCellStyle.BackColor = MedicalVars.formBackColor;
            // With auto-generation on, the extra query columns such as prfK, tecK and ansK would
            // appear as visible columns.
            gridServices.AutoGenerateColumns = false;

            gridDoctor.AlternatingRowsDefaultCellStyle.BackColor = MedicalVars.formBackColor;
            gridDoctor.AutoGenerateColumns = false;

            this.gridVisitGroup.AlternatingRowsDefaultCellStyle.BackColor = MedicalVars.formBackColor;
            this.gridVisitGroup.AutoGenerateColumns = false;

            dgvInsurerData.AlternatingRowsDefaultCellStyle.BackColor = MedicalVars.formBackColor;
            dgvInsurerData.AutoGenerateColumns = false;

            // The insurance combo boxes must be bound before any grid query runs, because
            // FillServiceGrid and the Update*Grid methods read their SelectedValue and quit when
            // the cast fails.
            FillServiceBox();
            FillInsuranceTypeBox();
            UpdateInsurerGrid();
            // After these removals tabPage1 (services) sits at index 0 and tabPage3 (percentages)
            // at index 1, which is the numbering tabControl1_SelectedIndexChanged switches on.
            tabControl1.TabPages.Remove(tpVisitGroup);
            tabControl1.TabPages.Remove(tpDoctorVisit);
            // Index 1 here is the percentages page, because the two visit pages were removed
            // above.
            tabControl1.SelectedIndex = 1;

            btnAddVisitGroup.Text = "گروه جدید";
        }
        #endregion

        #region #services
        /// <summary>
        /// Binds cbServiceGroup to the active service groups from the service table, sorted by
        /// name, with one synthetic row put on top. Returns false after showing an error when the
        /// query fails or throws.
        /// </summary>
        private bool FillServiceBox()
        {
            try
            {
                string sqlCmd = "select gid,gname from service where flag<>0 and gid<>14 and groupStatus<>1 order by gname";
                DataTable dt;
                bool b = MedicalVars.DataConnection.ExecuteQuery(sqlCmd, out dt);
                if (!b)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 333", ParizMessageIcon.Error, "Error 333");
                    return false;
                }

                // This row has gid 0, and FillServiceGrid treats gid 0 as "no group filter": it
                // then shows every active group except group 14.
                DataRow dr = dt.NewRow();
                dr["gid"] = 0;
                dr["gname"] = "همه موارد";
                dt.Rows.InsertAt(dr, 0);

                cbServiceGroup.DataSource = dt;
                cbServiceGroup.DisplayMember = "gname";
                cbServiceGroup.ValueMember = "gid";
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 334");
                ParizMessage.ShowOkMessage("خطای شماره 334", ParizMessageIcon.Error, "Error 334");
                return false;
            }
        }

        /// <summary>
        /// Loads the active insurers from insurance2 once and binds the same rows to all three
        /// insurer combo boxes.
        /// </summary>
        private bool FillInsuranceTypeBox()
        {
            try
            {
                string sqlCmd = string.Format("select id,bname from insurance2 where flag<>0 order by id");
                DataTable dt;
                bool b = MedicalVars.DataConnection.ExecuteQuery(sqlCmd, out dt);
                if (!b)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 335", ParizMessageIcon.Error, "Error 335");
                    return false;
                }

                cbInsuranceType.DataSource = dt;
                cbInsuranceType.DisplayMember = "bname";
                cbInsuranceType.ValueMember = "id";

                // Each extra combo gets its own copy of the table, so the three boxes keep
                // separate binding positions and changing one insurer does not move the others.
                cbInsurance4Visit.DataSource = dt.Copy();
                cbInsurance4Visit.DisplayMember = "bname";
                cbInsurance4Visit.ValueMember = "id";

                this.cbVisitGroup.DataSource = dt.Copy();
                this.cbVisitGroup.DisplayMember = "bname";
                this.cbVisitGroup.ValueMember = "id";

                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 336");
                ParizMessage.ShowOkMessage("خطای شماره 336", ParizMessageIcon.Error, "Error 336");
                return false;
            }
        }

        /// <summary>
        /// Builds the WHERE clause from the group combo, the insurer combo and the optional code
        /// and name filters, then runs one of two SELECTs. Next it fills in a price for every row
        /// that has none stored, binds the result to gridServices and colours the rows. An empty
        /// scode or sname adds no filter. Returns false when a combo has no usable value, the query
        /// fails or any step throws.
        /// </summary>
        private bool FillServiceGrid(string scode = "", string sname = "")
        {
            try
            {
                int gid = 0;
                int insuranceType;
                // A combo with no selection, or a value that is not a boxed int, makes the cast
                // throw, and the method returns false with no message.
                try
                {
                    gid = (int)cbServiceGroup.SelectedValue;
                    insuranceType = (int)cbInsuranceType.SelectedValue;
                }
                catch
                {
                    return false;
                }

                // The mapped insurer id filters ServiceDetail2.insuranceType, but the query choice
                // below tests the raw combo value. Two insurers can therefore share one row set
                // and still get different price sources.
                insuranceType = Insurer.GetMappedInsurer(insuranceType);
                string whChk = " WHERE ServiceDetail2.codeType = 1  and ServiceDetail2.insuranceType = " + insuranceType.ToString();
                // gid 0 comes from the synthetic first row of cbServiceGroup. Instead of one
                // group, it keeps active groups and leaves out group 14, the same rule
                // FillServiceBox uses.
                if (gid != 0)
                {
                    whChk += " AND ServiceDetail2.GID = " + gid.ToString();
                }
                else
                {
                    whChk += " AND Service.flag<>0 AND Service.GID<>14 ";
                }
                whChk += " AND ServiceDetail2.flag<>0 ";
                if (scode != "")
                {
                    // Single quotes are doubled so a quote in the typed code stays inside the SQL
                    // literal, and the LIKE with '%' on both sides matches the code anywhere in
                    // scode.
                    whChk += string.Format(" AND ServiceDetail2.scode LIKE '%'+'{0}'+'%' ", scode.Replace("'", "''"));
                }
                if (sname != "")
                {
                    // The parenthesis opened here is closed after the optional Arabic/Persian
                    // letter variant, so the ORs stay grouped and the earlier AND conditions still
                    // hold.
                    whChk += string.Format(" AND (ServiceDetail2.sname LIKE '%'+'{0}'+'%'\r\n                        OR ServiceDetail2.scomment LIKE '%'+'{0}'+'%' ", sname.Replace("'", "''"));
                    string sname2 = "";
                    // The Persian ye (U+06CC) and the Arabic ye (U+064A) look alike, so data can
                    // hold either one. The term is retried with the other letter. If both letters
                    // appear, only the Persian ones are swapped.
                    if (sname.Contains("ی"))
                    {
                        sname2 = sname.Replace('ی', 'ي');
                    }
                    else if (sname.Contains("ي"))
                    {
                        sname2 = sname.Replace('ي', 'ی');
                    }

                    if (sname2 != "")
                    {
                        whChk += string.Format(" OR ServiceDetail2.sname LIKE '%'+'{0}'+'%'\r\n                        OR ServiceDetail2.scomment LIKE '%'+'{0}'+'%' ", sname2.Replace("'", "''"));
                    }
                    whChk += " ) ";
                }

                string sqlCmd;
                // For insurer 201 the price and patient share come from TbInsurerExceptions
                // through a LEFT JOIN. A service with no exception row then gets null price and
                // franshiz, and the loop below prices it from its K units.
                if (Convert.ToInt32(cbInsuranceType.SelectedValue) != 201)
                {
                    sqlCmd = string.Format(@"SELECT ServiceDetail2.sid, Service.gname, ServiceDetail2.scode, 
                    ServiceDetail2.sname, ServiceDetail2.sprice AS price, 
                    ServiceDetail2.franshizM AS franshiz, prfK, tecK, ansK, 0 AS InsurancePrice, 1 AS baseOnK,
                    RVU2, RVU3                   
                    FROM Service INNER JOIN ServiceDetail2 ON Service.GID = ServiceDetail2.gid
                    {0} ORDER BY ServiceDetail2.scode", whChk);
                }
                else
                {
                    // Same column list as the other query, so the grid bindings and the loop below
                    // work for both row sets.
                    sqlCmd = string.Format(@"SELECT ServiceDetail2.sid, Service.gname, ServiceDetail2.scode, 
                    ServiceDetail2.sname, TbInsurerExceptions.TotalCost AS price, 
                    TbInsurerExceptions.PatientShare AS franshiz, prfK, tecK, ansK, 0 AS InsurancePrice, 1 AS baseOnK,
                    RVU2, RVU3                   
                    FROM (Service INNER JOIN ServiceDetail2 ON Service.GID = ServiceDetail2.gid)
                    LEFT JOIN TbInsurerExceptions ON ServiceDetail2.scode=TbInsurerExceptions.ServiceCode
                    {0} ORDER BY ServiceDetail2.scode", whChk);
                }

                DataTable dt;
                bool b = MedicalVars.DataConnection.ExecuteQuery(sqlCmd, out dt);
                if (!b)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 337", ParizMessageIcon.Error, "Error 337");
                    return false;
                }

                // Each row leaves with price, franshiz and InsurancePrice as integers. baseOnK
                // stays 1 for a row that has a stored price and becomes 0 for a row priced here. A
                // null price or franshiz counts as 0.
                foreach (DataRow dr in dt.Rows)
                {
                    int price = dr.IsNull("price") ? 0 : Convert.ToInt32(dr["price"]);
                    int franshiz = dr.IsNull("franshiz") ? 0 : Convert.ToInt32(dr["franshiz"]);
                    // A price is computed only when the stored price and share are both zero (or
                    // null). A row with price 0 but a non-zero franshiz keeps those values and
                    // gets a negative InsurancePrice.
                    if (price == 0 && franshiz == 0)
                    {
                        double prfK = dr.IsNull("prfK") ? 0 : Convert.ToDouble(dr["prfK"]);
                        double tecK = dr.IsNull("tecK") ? 0 : Convert.ToDouble(dr["tecK"]);
                        double ansK = dr.IsNull("ansK") ? 0 : Convert.ToDouble(dr["ansK"]);

                        // Example: prfK 2.5 and tecK 1.2 with ProfessionalK 100000 and TechnicalK
                        // 80000 give 250000 + 96000 = 346000. Math.Round rounds halves to the even
                        // neighbour, and the patient share of a computed price is set to 0.
                        price = (int)Math.Round((prfK * KValue.ProfessionalK) + (tecK * KValue.TechnicalK), 0);
                        franshiz = 0;
                        dr["baseOnK"] = 0;
                    }
                    // Example: a stored price of 500000 with franshiz 150000 gives InsurancePrice
                    // 350000. A computed price has franshiz 0, so InsurancePrice equals the price.
                    int insPrice = price - franshiz;

                    dr["price"] = price;
                    dr["franshiz"] = franshiz;
                    dr["InsurancePrice"] = insPrice;
                }

                gridServices.DataSource = dt;
                // Must run after binding, because it reads baseOnK from the bound cells. A fresh
                // DataTable is bound on each call, so earlier row colours do not carry over.
                ChangeRowColor();

                // The group column is shown only for the all-groups listing, because a
                // single-group listing would repeat one name on every row.
                if (gid != 0)
                {
                    clGroupName.Visible = false;
                }
                else
                {
                    clGroupName.Visible = true;
                }
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 338");
                ParizMessage.ShowOkMessage("خطای شماره 338", ParizMessageIcon.Error, "Error 338");
                return false;
            }
        }

        /// <summary>
        /// Paints the rows whose baseOnK is 1, the ones with a stored price rather than a
        /// K-computed one, in yellow. This matches the yellow legend square beside the grid. Other
        /// rows keep the default and alternating colours.
        /// </summary>
        private bool ChangeRowColor()
        {
            try
            {
                foreach (DataGridViewRow dgvr in gridServices.Rows)
                {
                    int baseOnK = Convert.ToInt32(dgvr.Cells[clbasedOnK.Name].Value);
                    if (baseOnK == 1)
                    {
                        // The selection colours are set too, so a selected yellow row stays yellow
                        // instead of taking the system highlight.
                        dgvr.DefaultCellStyle.BackColor = Color.Yellow;

                        dgvr.DefaultCellStyle.SelectionBackColor = Color.Yellow;
                        dgvr.DefaultCellStyle.SelectionForeColor = Color.MediumBlue;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 266");
                ParizMessage.ShowOkMessage("خطای شماره 266", ParizMessageIcon.Error, "Error 266");
                return false;
            }
        }

        private bool CheckServicePrice(ref DataTable dt, int bid)
        {
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 265");
                ParizMessage.ShowOkMessage("خطای شماره 265", ParizMessageIcon.Error, "Error 265");
                return false;
            }
        }
        #endregion

        #region #visit doctors
        /// <summary>
        /// Lists active doctors by PC. For each insurer, every fee comes from the doctor's visit
        /// group when one is linked (V.ID not null) and otherwise from the doctor's own columns.
        /// </summary>
        private bool FillDoctorGrid()
        {
            try
            {
                // Most insurer-share columns are computed as total minus patient share. The Niroo
                // and Khadamat shares are read from stored share columns; the Khadamat one comes
                // from SalamatVisitInsShare.
                string sqlCmd = @"SELECT D.PC, D.PF, V.groupname, 
	                    IIF(V.ID IS NULL,D.NirooVisitTotal,V.NirooVisitTotal) AS NirooVisitTotal,
	                    IIF(V.ID IS NULL,D.NirooVisitFranshiz,V.NirooVisitFranshiz) AS NirooVisitFranshiz,
	                    IIF(V.ID IS NULL,D.NirooVisitInsShare,V.NirooVisitInsShare) AS NirooVisitInsurance,

	                    IIF(V.ID IS NULL,D.TaminVisitTotal,V.TaminVisitTotal) AS TaminVisitTotal,
	                    IIF(V.ID IS NULL,D.TaminVisitFranshiz,V.TaminVisitFranshiz) AS TaminVisitFranshiz,
	                    IIF(V.ID IS NULL,D.TaminVisitTotal,V.TaminVisitTotal)-IIF(V.ID IS NULL,D.TaminVisitFranshiz,V.TaminVisitFranshiz) AS TaminVisitInsurance,

	                    IIF(V.ID IS NULL,D.KhadamatVisitTotal,V.KhadamatVisitTotal) AS KhadamatVisitTotal,
	                    IIF(V.ID IS NULL,D.KhadamatVisitFranshiz,V.KhadamatVisitFranshiz) AS KhadamatVisitFranshiz,
	                    IIF(V.ID IS NULL,D.SalamatVisitInsShare,V.SalamatVisitInsShare) AS KhadamatVisitInsurance,

	                    IIF(V.ID IS NULL,D.KomitehVisitTotal,V.KomitehVisitTotal) AS KomitehVisitTotal,
	                    IIF(V.ID IS NULL,D.KomitehVisitFranshiz,V.KomitehVisitFranshiz) AS KomitehVisitFranshiz,
	                    IIF(V.ID IS NULL,D.KomitehVisitTotal,V.KomitehVisitTotal)-IIF(V.ID IS NULL,D.KomitehVisitFranshiz,V.KomitehVisitFranshiz) AS komitehVisitInsurance,

	                    IIF(V.ID IS NULL,D.NaftVisitTotal,V.NaftVisitTotal) AS NaftVisitTotal,
	                    IIF(V.ID IS NULL,D.NaftVisitFranshiz,V.NaftVisitFranshiz) AS NaftVisitFranshiz,
	                    IIF(V.ID IS NULL,D.NaftVisitTotal,V.NaftVisitTotal)-IIF(V.ID IS NULL,D.NaftVisitFranshiz,V.NaftVisitFranshiz) AS NaftVisitInsurance,

                        IIF(V.ID IS NULL,D.NaftRetiredVisitTotal,V.NaftRetiredVisitTotal) AS NaftRetiredVisitTotal,
	                    IIF(V.ID IS NULL,D.NaftRetiredVisitFranshiz,V.NaftRetiredVisitFranshiz) AS NaftRetiredVisitFranshiz,
	                    IIF(V.ID IS NULL,D.NaftRetiredVisitTotal,V.NaftRetiredVisitTotal)-IIF(V.ID IS NULL,D.NaftRetiredVisitFranshiz,V.NaftRetiredVisitFranshiz) AS NaftRetiredVisitInsurance

                    FROM Doctor D LEFT JOIN VisitGroup V ON D.VisitGroup = V.ID WHERE D.flag<>0 ORDER BY D.PC";
                DataTable dt;
                bool b = MedicalVars.DataConnection.ExecuteQuery(sqlCmd, out dt);
                if (!b)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 339", ParizMessageIcon.Error, "Error 339");
                    return false;
                }

                gridDoctor.DataSource = dt;
                // The three fee columns have no DataPropertyName in the designer, so they stay
                // empty until UpdateDoctorGrid points them at the insurer's columns.
                UpdateDoctorGrid();

                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 340");
                ParizMessage.ShowOkMessage("خطای شماره 340", ParizMessageIcon.Error, "Error 340");
                return false;
            }
        }
        #endregion

        #region # doctor visit group
        /// <summary>
        /// Lists all visit groups by name with the stored per-insurer totals and patient shares.
        /// Here every insurer-share column is derived as total minus patient share.
        /// </summary>
        private bool FillVisitGroupGrid()
        {
            try
            {
                string sqlCmd = @"SELECT *,TaminVisitTotal - TaminVisitFranshiz AS TaminVisitInsurance,
                    KhadamatVisitTotal - KhadamatVisitFranshiz AS KhadamatVisitInsurance,
                    NirooVisitTotal - NirooVisitFranshiz AS NirooVisitInsurance,
                    komitehVisitTotal - komitehVisitFranshiz AS komitehVisitInsurance,
                    NaftVisitTotal - NaftVisitFranshiz AS NaftVisitInsurance,
                    NaftRetiredVisitTotal - NaftRetiredVisitFranshiz AS NaftRetiredVisitInsurance
                    FROM visitgroup ORDER BY groupname";
                DataTable dt;
                bool b = MedicalVars.DataConnection.ExecuteQuery(sqlCmd, out dt);
                if (!b)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 341", ParizMessageIcon.Error, "Error 341");
                    return false;
                }

                gridVisitGroup.DataSource = dt;
                // As with the doctor grid, the fee columns get their DataPropertyName only from
                // UpdateVisitGroupGrid.
                UpdateVisitGroupGrid();

                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 342");
                ParizMessage.ShowOkMessage("خطای شماره 342", ParizMessageIcon.Error, "Error 342");
                return false;
            }
        }
        #endregion

        #region #events
        //خدمات
        private void cbServiceGroup_SelectedValueChanged(object sender, EventArgs e)
        {
            // Both cbServiceGroup and cbInsuranceType are wired to this handler. The guard keeps a
            // rebinding or selection change from querying while another tab is shown.
            if (this.tabControl1.SelectedTab == tabPage1)
            {
                FillServiceGrid();
            }
        }

        private void gridServices_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            try
            {
                if (gridServices.Rows.Count < 1)
                    return;

                // With FullRowSelect and MultiSelect off, the clicked row is the selected one, so
                // its SID identifies the service.
                int serviceID = (int)gridServices.SelectedRows[0].Cells[cl_SID.Name].Value;

                if (e.ColumnIndex == clDelete.Index)
                {
                    if (ParizMessage.ShowYesNoMessage("آیا خدمت انتخاب شده حذف گردد؟",
                                                                                ParizMessageIcon.Question,
                                                                                "حذف") ==
                                                                               System.Windows.Forms.DialogResult.Yes)
                    {
                        // The scroll position is saved before the refill, because rebinding resets
                        // the grid to its top.
                        int scrollPosition = gridServices.FirstDisplayedScrollingRowIndex;
                        //حذف خدمت
                        if (DeleteService(serviceID))
                        {
                            FillServiceGrid();

                            // The old index is clamped to the new row count. Example: deleting the
                            // last of 10 rows leaves 9, so row 8 is selected. An emptied grid
                            // gives -1, and no selection or scroll is set.
                            int rowNumber = e.RowIndex;
                            if (rowNumber >= gridServices.Rows.Count)
                                rowNumber = gridServices.Rows.Count - 1;
                            gridServices.ClearSelection();
                            if (rowNumber >= 0)
                            {
                                gridServices.Rows[rowNumber].Selected = true;
                                gridServices.FirstDisplayedScrollingRowIndex = scrollPosition;
                            }
                            ParizMessage.ShowOkMessage("خدمت مورد نظر حذف گردید!", ParizMessageIcon.Done, "حذف خدمت");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 343");
                ParizMessage.ShowOkMessage("خطای شماره 343", ParizMessageIcon.Error, "Error 343");
            }
        }

        /// <summary>
        /// Deletes one row from serviceDetail2 by SID. Returns true only when ExecuteNonQuery
        /// reports success; otherwise it shows error 344 or 345.
        /// </summary>
        private bool DeleteService(int sid)
        {
            try
            {
                string sqlCmd = string.Format(@"Delete From serviceDetail2 Where SID = {0}", sid);
                if (!MedicalVars.DataConnection.ExecuteNonQuery(sqlCmd))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 344", ParizMessageIcon.Error, "Error 344");
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 345");
                ParizMessage.ShowOkMessage("خطای شماره 345", ParizMessageIcon.Error, "Error 345");
                return false;
            }
        }
        

        private void cbInsurance4Visit_SelectedValueChanged(object sender, EventArgs e)
        {
            UpdateDoctorGrid();
        }

        /// <summary>
        /// Points the three visit-fee columns of gridDoctor at the column set of the insurer chosen
        /// in cbInsurance4Visit. No query runs; the grid rereads the bound DataTable under the new
        /// names. Returns false quietly when the combo value cannot be cast to int.
        /// </summary>
        private bool UpdateDoctorGrid()
        {
            try
            {
                int insuranceType = 0;
                try
                {
                    insuranceType = (int)cbInsurance4Visit.SelectedValue;
                }
                catch
                {
                    return false;
                }

                // The names must match the aliases FillDoctorGrid selects, and the komiteh names
                // rely on the lower-case spelling of those aliases.
                switch (insuranceType)
                {
                    case 103:
                        clVisitTotal.DataPropertyName = "TaminVisitTotal";
                        clVisitFranshiz.DataPropertyName = "TaminVisitFranshiz";
                        clVisitInsurance.DataPropertyName = "TaminVisitInsurance";
                        break;
                    case 105:
                        clVisitTotal.DataPropertyName = "KhadamatVisitTotal";
                        clVisitFranshiz.DataPropertyName = "KhadamatVisitFranshiz";
                        clVisitInsurance.DataPropertyName = "KhadamatVisitInsurance";
                        break;
                    case 104:
                        clVisitTotal.DataPropertyName = "NirooVisitTotal";
                        clVisitFranshiz.DataPropertyName = "NirooVisitFranshiz";
                        clVisitInsurance.DataPropertyName = "NirooVisitInsurance";
                        break;
                    case 109:
                        clVisitTotal.DataPropertyName = "komitehVisitTotal";
                        clVisitFranshiz.DataPropertyName = "komitehVisitFranshiz";
                        clVisitInsurance.DataPropertyName = "komitehVisitInsurance";
                        break;
                    case 201:
                        clVisitTotal.DataPropertyName = "NaftVisitTotal";
                        clVisitFranshiz.DataPropertyName = "NaftVisitFranshiz";
                        clVisitInsurance.DataPropertyName = "NaftVisitInsurance";
                        break;
                    // For 106, 107, 108 and any unlisted id, the columns keep their previous
                    // binding: the prior insurer's figures, or none on the first call.
                    case 106:
                        break;
                    case 107:
                        break;
                    case 108:
                        break;
                }

                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 346");
                ParizMessage.ShowOkMessage("خطای شماره 346", ParizMessageIcon.Error, "Error 346");
                return false;
            }
        }

        /// <summary>
        /// Does the same rebinding as UpdateDoctorGrid for gridVisitGroup's fee columns, against
        /// the aliases of FillVisitGroupGrid. Unlisted insurers keep the previous binding.
        /// </summary>
        private bool UpdateVisitGroupGrid()
        {
            try
            {
                int insuranceType = 0;
                try
                {
                    insuranceType = (int)cbVisitGroup.SelectedValue;
                }
                catch
                {
                    return false;
                }

                switch (insuranceType)
                {
                    case 103:
                        this.clVGTotal.DataPropertyName = "TaminVisitTotal";
                        this.clVGFranshiz.DataPropertyName = "TaminVisitFranshiz";
                        this.clVGInsurance.DataPropertyName = "TaminVisitInsurance";
                        break;
                    case 105:
                        this.clVGTotal.DataPropertyName = "KhadamatVisitTotal";
                        this.clVGFranshiz.DataPropertyName = "KhadamatVisitFranshiz";
                        this.clVGInsurance.DataPropertyName = "KhadamatVisitInsurance";
                        break;
                    case 104:
                        this.clVGTotal.DataPropertyName = "NirooVisitTotal";
                        this.clVGFranshiz.DataPropertyName = "NirooVisitFranshiz";
                        this.clVGInsurance.DataPropertyName = "NirooVisitInsurance";
                        break;
                    case 109:
                        this.clVGTotal.DataPropertyName = "komitehVisitTotal";
                        this.clVGFranshiz.DataPropertyName = "komitehVisitFranshiz";
                        this.clVGInsurance.DataPropertyName = "komitehVisitInsurance";
                        break;
                    case 201:
                        clVGTotal.DataPropertyName = "NaftVisitTotal";
                        clVGFranshiz.DataPropertyName = "NaftVisitFranshiz";
                        clVGInsurance.DataPropertyName = "NaftVisitInsurance";
                        break;
                    case 106:
                        break;
                    case 107:
                        break;
                    case 108:
                        break;
                }

                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 347");
                ParizMessage.ShowOkMessage("خطای شماره 347", ParizMessageIcon.Error, "Error 347");
                return false;
            }
        }

        /// <summary>
        /// The indexes follow the two pages left after the constructor's removals, so CancelButton
        /// (the Esc key) goes to the close button of the page now shown.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (tabControl1.SelectedIndex)
            {
                // Index 0 is the services page, and it is re-queried on each visit with no search
                // filters.
                case 0:
                    this.CancelButton = btnServiceClose;
                    FillServiceGrid();
                    break;
                // Index 1 is the percentages page. That grid was filled in the constructor and
                // after each save, so it is not reloaded here.
                case 1:
                    this.CancelButton = btnCancelK;
                    break;
                default:
                    break;
            }
        }

        //پزشکان
        private void btnAddDoctor_Click(object sender, EventArgs e)
        {
            try
            {
                // The new doctor dialog saves on its own. This form only refreshes when that
                // dialog returns OK.
                DialogResult dr = new frmNewDoctor().ShowDialog();
                if (dr == System.Windows.Forms.DialogResult.OK)
                {
                    int scrollPosition = gridDoctor.FirstDisplayedScrollingRowIndex;
                    FillDoctorGrid();
                    // The index reselected is that of whichever row is selected after the refill,
                    // clamped to the row count, and the saved scroll position is restored.
                    if (gridDoctor.SelectedRows.Count > 0)
                    {
                        int rowNumber = this.gridDoctor.SelectedRows[0].Index;
                        if (rowNumber >= gridDoctor.Rows.Count)
                            rowNumber = gridDoctor.Rows.Count - 1;
                        this.gridDoctor.ClearSelection();
                        if (rowNumber >= 0)
                        {
                            gridDoctor.Rows[rowNumber].Selected = true;
                            gridDoctor.FirstDisplayedScrollingRowIndex = scrollPosition;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 348");
                ParizMessage.ShowOkMessage("خطای شماره 348", ParizMessageIcon.Error, "Error 348");
            }
        }
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The code text is passed untrimmed and the name trimmed. Either one left empty adds
            // no filter in FillServiceGrid, and a search keeps the current group and insurer
            // selections.
            FillServiceGrid(this.dtxtServiceCode._Text, txtServiceName.Text.Trim());
        }

        //گروه های ويزيت
        private void cbVisitGroup_SelectedValueChanged(object sender, EventArgs e)
        {
            UpdateVisitGroupGrid();
        }

        private void btnAddVisitGroup_Click(object sender, EventArgs e)
        {
            try
            {
                // Group mode with no id opens the dialog for a new visit group. The grid is
                // refilled only on OK.
                DialogResult dr = new frmVisitGroup(EVisitFormEnterMode.Group).ShowDialog();
                if (dr == System.Windows.Forms.DialogResult.OK)
                {
                    int scrollPosition = gridVisitGroup.FirstDisplayedScrollingRowIndex;
                    FillVisitGroupGrid();
                    if (gridVisitGroup.SelectedRows.Count > 0)
                    {
                        int rowNumber = this.gridVisitGroup.SelectedRows[0].Index;
                        if (rowNumber >= gridVisitGroup.Rows.Count)
                            rowNumber = gridVisitGroup.Rows.Count - 1;
                        this.gridVisitGroup.ClearSelection();
                        if (rowNumber >= 0)
                        {
                            gridVisitGroup.Rows[rowNumber].Selected = true;
                            gridVisitGroup.FirstDisplayedScrollingRowIndex = scrollPosition;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 349");
                ParizMessage.ShowOkMessage("خطای شماره 349", ParizMessageIcon.Error, "Error 349");
            }
        }

        private void gridVisitGroup_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            try
            {
                if (gridVisitGroup.Rows.Count < 1)
                    return;

                if (e.ColumnIndex == clDeleteVisitGroup.Index)
                {
                    if (ParizMessage.ShowYesNoMessage("آیا گروه انتخاب شده حذف گردد؟",
                                                                                ParizMessageIcon.Question,
                                                                                "حذف") ==
                                                                               System.Windows.Forms.DialogResult.Yes)
                    {
                        // The id is read only after the user confirms, and DeleteVisitGroup
                        // refuses groups that still have active doctors.
                        int group_id = (int)gridVisitGroup.SelectedRows[0].Cells[clVisitGroupID.Name].Value;
                        int scrollPosition = gridVisitGroup.FirstDisplayedScrollingRowIndex;
                        //حذف گروه
                        if (DeleteVisitGroup(group_id))
                        {
                            FillVisitGroupGrid();
                            int rowNumber = e.RowIndex;
                            if (rowNumber >= gridVisitGroup.Rows.Count)
                                rowNumber = gridVisitGroup.Rows.Count - 1;
                            gridVisitGroup.ClearSelection();
                            if (rowNumber >= 0)
                            {
                                gridVisitGroup.Rows[rowNumber].Selected = true;
                                gridVisitGroup.FirstDisplayedScrollingRowIndex = scrollPosition;
                            }
                            ParizMessage.ShowOkMessage("گروه مورد نظر حذف گردید!", ParizMessageIcon.Done, "حذف گروه");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 350");
                ParizMessage.ShowOkMessage("خطای شماره 350", ParizMessageIcon.Error, "Error 350");
            }
        }

        private void gridVisitGroup_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            try
            {
                if (gridVisitGroup.Rows.Count < 1)
                    return;

                // A double click on any column but the delete image opens that group for editing.
                // Afterwards the row and scroll position are restored as after a delete.
                if (e.ColumnIndex != clDeleteVisitGroup.Index)
                {
                    int group_id = (int)gridVisitGroup.SelectedRows[0].Cells[this.clVisitGroupID.Name].Value;

                    DialogResult dr = new frmVisitGroup(EVisitFormEnterMode.Group, group_id).ShowDialog();
                    if (dr == System.Windows.Forms.DialogResult.OK)
                    {
                        int scrollPosition = gridVisitGroup.FirstDisplayedScrollingRowIndex;
                        FillVisitGroupGrid();
                        int rowNumber = e.RowIndex;
                        if (rowNumber >= gridVisitGroup.Rows.Count)
                            rowNumber = gridVisitGroup.Rows.Count - 1;
                        gridVisitGroup.ClearSelection();
                        if (rowNumber >= 0)
                        {
                            gridVisitGroup.Rows[rowNumber].Selected = true;
                            gridVisitGroup.FirstDisplayedScrollingRowIndex = scrollPosition;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 351");
                ParizMessage.ShowOkMessage("خطای شماره 351", ParizMessageIcon.Error, "Error 351");
            }
        }

        /// <summary>
        /// Deletes a visit group only when no doctor with flag=true still references it. Otherwise
        /// it reports how many doctors use the group and returns false. Each failure path shows its
        /// own message and returns false.
        /// </summary>
        private bool DeleteVisitGroup(int group_id)
        {
            try
            {
                string checkDataSqlCmd = string.Format("select count(*) from doctor where visitgroup={0} and  flag=true", group_id);
                object resObj;
                if (!MedicalVars.DataConnection.ExecuteScalar(checkDataSqlCmd, out resObj))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 352", ParizMessageIcon.Error, "Error 352");
                    return false;
                }
                // The unboxing cast needs the scalar to come back as a boxed int. Any other
                // numeric type throws, which lands in the catch as error 354.
                int count = (int)resObj;
                if (count > 0)
                {
                    string str = string.Format("این گروه برای تعداد {0} پزشک تعریف شده است، امکان حذف گروه فوق وجود ندارد!", count);
                    ParizMessage.ShowOkMessage(str, ParizMessageIcon.Error, "حذف گروه");
                    return false;
                }
                string sqlCmd = string.Format(@"Delete From visitgroup Where ID = {0}", group_id);
                if (!MedicalVars.DataConnection.ExecuteNonQuery(sqlCmd))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 353", ParizMessageIcon.Error, "Error 353");
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 354");
                ParizMessage.ShowOkMessage("خطای شماره 354", ParizMessageIcon.Error, "Error 354");
                return false;
            }
        }
        private void gridServices_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            try
            {
                if (gridServices.Rows.Count < 1)
                    return;

                // The insurer choice decides the service editor's mode, tested on the raw combo
                // value 201 just as in FillServiceGrid's query choice.
                bool isNaft = Convert.ToInt32(cbInsuranceType.SelectedValue) == 201;
                int serviceID = (int)gridServices.SelectedRows[0].Cells[cl_SID.Name].Value;
                //ویرایش مبلغ خدمت
                if (e.ColumnIndex != clDelete.Index)
                {
                    DialogResult dr = new frmNewBookService(serviceID, isNaft).ShowDialog();
                    if (dr == System.Windows.Forms.DialogResult.OK)
                    {
                        int scrollPosition = gridServices.FirstDisplayedScrollingRowIndex;
                        FillServiceGrid();
                        int rowNumber = e.RowIndex;
                        if (rowNumber >= gridServices.Rows.Count)
                            rowNumber = gridServices.Rows.Count - 1;
                        gridServices.ClearSelection();
                        if (rowNumber >= 0)
                        {
                            gridServices.Rows[rowNumber].Selected = true;
                            gridServices.FirstDisplayedScrollingRowIndex = scrollPosition;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 355");
                ParizMessage.ShowOkMessage("خطای شماره 355", ParizMessageIcon.Error, "Error 355");
            }
        }

        private void gridDoctor_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            try
            {
                if (gridDoctor.Rows.Count < 1)
                    return;

                // The PC column must hold a boxed int for this cast. The dialog then opens in
                // Doctor mode for that doctor.
                int pc = (int)gridDoctor.SelectedRows[0].Cells[this.clPC.Name].Value;

                DialogResult diagRes = new frmVisitGroup(EVisitFormEnterMode.Doctor, pc).ShowDialog();
                if (diagRes == System.Windows.Forms.DialogResult.OK)
                {
                    int scrollPosition = gridDoctor.FirstDisplayedScrollingRowIndex;
                    FillDoctorGrid();
                    int rowNumber = e.RowIndex;
                    if (rowNumber >= gridDoctor.Rows.Count)
                        rowNumber = gridDoctor.Rows.Count - 1;
                    gridDoctor.ClearSelection();
                    if (rowNumber >= 0)
                    {
                        gridDoctor.Rows[rowNumber].Selected = true;
                        gridDoctor.FirstDisplayedScrollingRowIndex = scrollPosition;
                    }
                }
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 356");
                ParizMessage.ShowOkMessage("خطای شماره 356", ParizMessageIcon.Error, "Error 356");
            }
        }

        private void frmServiceList_Load(object sender, EventArgs e)
        {
            // The warning shows on every load, before the user can change anything.
            ParizMessage.ShowOkMessage("لطفا در تغییرات مبالغ خدمات پزشکی دقت نمایید. تغییرات ایجاد شده فقط به نسخی اعمال می گردد که از این پس ثبت شوند!", 
                ParizMessageIcon.Done, "تغییر تعرفه");
        }
        #endregion

        #region # K value
        private void btnVisitGroupClose_Click(object sender, EventArgs e)
        {
            // This button is the CancelButton set in the constructor, so Esc closes the form until
            // a tab change assigns another button.
            this.Close();
        }

        /// <summary>
        /// Builds one UPDATE per insurer-grid row, keyed by Insurance.ID, with both percentages
        /// clamped to 0..100, and sends all commands in a single ExecuteNonQuery call. On success
        /// it reloads the shared centre data and re-reads the grid, so the grid then shows the
        /// values as stored.
        /// </summary>
        private void btnSaveK_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> cmds = new List<string>();
                foreach (DataGridViewRow dgvrw in dgvInsurerData.Rows)
                {
                    int SubInsurerCode = Convert.ToInt32(dgvrw.Cells[celSubInsurerCode.Name].Value);

                    int PatientPercent;
                    // Non-integer text counts as 0: "abc" gives 0, "12.5" gives 0, "150" is
                    // clamped to 100 and "-5" to 0. A DBNull cell gives an empty string and so 0.
                    if (!int.TryParse(dgvrw.Cells[celPatientPercent.Name].Value.ToString(), out PatientPercent))
                    {
                        PatientPercent = 0;
                    }
                    if (PatientPercent < 0)
                    {
                        PatientPercent = 0;
                    }
                    if (PatientPercent > 100)
                    {
                        PatientPercent = 100;
                    }

                    int K2InsurerPercent;
                    if (!int.TryParse(dgvrw.Cells[celK2InsurerPercent.Name].Value.ToString(), out K2InsurerPercent))
                    {
                        K2InsurerPercent = 0;
                    }
                    if (K2InsurerPercent < 0)
                    {
                        K2InsurerPercent = 0;
                    }
                    if (K2InsurerPercent > 100)
                    {
                        K2InsurerPercent = 100;
                    }

                    // Only integers built above go into the SQL text, so cell text never reaches
                    // the command.
                    string sqlCmd = string.Format(@"update Insurance set PatientPercent={0}, K2InsurerPercent={1} WHERE ID={2}", PatientPercent, K2InsurerPercent, SubInsurerCode);
                    cmds.Add(sqlCmd);
                }

                // A failure reports error 264 and leaves the grid showing the values as edited,
                // not as stored.
                if (!MedicalVars.DataConnection.ExecuteNonQuery(cmds.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 264", ParizMessageIcon.Error, "Error 264");
                    return;
                }
                else
                {
                    // The shared centre data is reloaded before the grid refresh, so other parts
                    // of the program use the new percentages too.
                    GlobalTasks.LoadCenterData();
                    UpdateInsurerGrid();
                    ParizMessage.ShowOkMessage("تغییرات تعرفه با موفقیت ثبت گردید!", ParizMessageIcon.Done, "تغییرات تعرفه");
                }
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 265");
                ParizMessage.ShowOkMessage("خطای شماره 265", ParizMessageIcon.Error, "Error 265");
            }
        }

        private void btnCancelK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private bool UpdateInsurerGrid()
        {
            try
            {
                // Insurer plans join their insurer's name. Outside clinic mode only plans marked
                // fordoctor are listed, and SortIndex fixes the row order.
                string sqlCmd = @"SELECT Insurance.ID AS SubInsurerCode, Insurance.InsurerCode, Insurance2.bname AS InsurerName, Insurance.SubInsurerName, Insurance.PatientPercent, Insurance.K2InsurerPercent
                    FROM Insurance2 INNER JOIN Insurance ON Insurance2.ID = Insurance.InsurerCode
                    WHERE Insurance.flag<>0 " + (MedicalVars.isClinic ? "" : " AND Insurance.fordoctor<>0 ") + " ORDER BY Insurance.SortIndex ";
                DataTable dt;
                if (!MedicalVars.DataConnection.ExecuteQuery(sqlCmd, out dt))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 274", ParizMessageIcon.Error, "Error 274");
                    return false;
                }
                dgvInsurerData.DataSource = dt;

                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 275");
                ParizMessage.ShowOkMessage("خطای شماره 275", ParizMessageIcon.Error, "Error 275");
                return false;
            }
        }

        private void dgvInsurerData_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // A cell value the grid cannot commit, such as text in a numeric column, is replaced
            // with 0 instead of raising the default error dialog.
            this.dgvInsurerData[e.ColumnIndex, e.RowIndex].Value = 0;
        }

        private void lblGovernmentPriceDocument_Click(object sender, EventArgs e)
        {
            // Each of these labels opens the tariff document for one sector through PriceDocument.
            PriceDocument.OpenPriceDocument(PriceType.Government);
        }

        private void lblPrivatePriceDocument_Click(object sender, EventArgs e)
        {
            PriceDocument.OpenPriceDocument(PriceType.Private);
        }

        private void lblPublicPriceDocument_Click(object sender, EventArgs e)
        {
            PriceDocument.OpenPriceDocument(PriceType.Public);
        }
        #endregion

        private void btnUpdatePrice99_Click(object sender, EventArgs e)
        {
            // Opens the visit price update form for the year 99 calculation, passing false as its
            // second argument.
            Visit.ShowUpdateForm(CalculateYear.Year99, false);
        }

        private void btnProsthesis_Click(object sender, EventArgs e)
        {
            // The prosthesis codes are added only after the user answers Yes.
            if (MessageBox.Show("آیا کدهای مربوط به ساخت و تعمیر ارتز و پروتز به مجموعه کدها اضافه گردد؟", "ارتز و پروتز", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                Prosthesis.AddProsthesisCodes();
            }
        }

        private void btnChangeKValue_Click(object sender, EventArgs e)
        {
            new frmKvalue().ShowDialog();
        }

        private void lblCharitablePriceDocument_Click(object sender, EventArgs e)
        {
            PriceDocument.OpenPriceDocument(PriceType.Charity);
        }

        private void btnAddMat_Click(object sender, EventArgs e)
        {
            // The cast throws when cbInsuranceType has no int selection. The raw insurer id and
            // the value 27 are passed to the service editor's constructor as they stand.
            int InsurancceType = (int)cbInsuranceType.SelectedValue;
            new frmNewBookService(InsurancceType, 27).ShowDialog();
        }

        private void btnUpdatePrice99Dey_Click(object sender, EventArgs e)
        {
            Visit.ShowUpdateForm(CalculateYear.Year99Dey, false);
        }

        private void btnPrice1401_Click(object sender, EventArgs e)
        {
            // Opens the advanced price list for the given calculation year as a modal dialog, and
            // the 1402 button does the same for its year.
            new OtherForms.frmPriceListAdv(CalculateYear.Year1401).ShowDialog();
        }

        private void btnPrice1402_Click(object sender, EventArgs e)
        {
            new OtherForms.frmPriceListAdv(CalculateYear.Year1402).ShowDialog();
        }
    }
}
