/*
 * Two tariff forms. frmServiceList fills three grids: price groups, Niroo services and advanced
 * prices. It opens the matching editor for the selected row of the active tab, deletes advanced
 * prices, and hands off to UpdateYearPrice for yearly tariffs. frmYearPrice prices visits and
 * graphi for the year by a payer type chosen per tab. Saving writes every remaining tab and then
 * stores the year as the CalcYear parameter. With close restrictions, the form cannot close until
 * IsSavedDate is set.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BralaTix;
using DordeRa;
using Dentist.UpdatePrice;

namespace Dentist
{
    /// <summary>
    /// Tariffs: Salamat/Tamin price groups, Niroo services and the advanced (per doctor) prices,
    /// with the editors frmNewService / frmNewAdvPrice and the yearly prices of frmYearPrice.
    /// </summary>
    public partial class frmServiceList : ParizForm
    {
        public frmServiceList()
        {
            InitializeComponent();
            BackColor = MedicalVars.formBackColor;
            RefreshData();
            RefreshAdvPriceData();
        }

        internal void RefreshData()
        {
            gridPriceGroup.DataSource = Sql.Table("select gid, gname, governmentPrice, privatePrice, k from priceGroup where flag=True order by gid", "385");
            // Niroo services are the ServiceDetail2 rows with insuranceType 104 and a nonzero
            // flag, sorted by code.
            gridNiroo.DataSource = Sql.Table("select sid, scode, sname, priceTotal, priceSick from ServiceDetail2 where insuranceType=104 and flag<>0 order by scode", "386");
        }

        internal void RefreshAdvPriceData()
        {
            // The LEFT JOINs keep every AdvancedPrice row even when its insurer, doctor or service
            // has no match; those columns then come back null.
            gridAdvPrice.DataSource = Sql.Table(@"select AdvancedPrice.ID, Insurance.name AS insurer, Doctor.PF, Service.name AS gname, AdvancedPrice.incrementPercent
                from ((AdvancedPrice LEFT JOIN Insurance ON AdvancedPrice.insuranceCode = Insurance.id) LEFT JOIN Doctor ON AdvancedPrice.doctorCode = Doctor.PC)
                LEFT JOIN Service ON AdvancedPrice.serviceCode = Service.id order by AdvancedPrice.ID", "387");
        }

        /// <summary>
        /// Returns the first selected row's cell as an int, or 0 when no row is selected, so
        /// callers treat 0 as "nothing selected" and do nothing.
        /// </summary>
        static int Selected(DataGridView grid, string column)
        {
            return grid.SelectedRows.Count == 0 ? 0 : Convert.ToInt32(grid.SelectedRows[0].Cells[column].Value);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // The tab index chooses the grid and editor: 0 is price groups, 1 is Niroo services
            // and 2 is advanced prices.
            if (tabControl1.SelectedIndex == 0 && Selected(gridPriceGroup, "clGid") != 0)
                new frmNewService(true, Selected(gridPriceGroup, "clGid")).ShowDialog();
            else if (tabControl1.SelectedIndex == 1 && Selected(gridNiroo, "clSid") != 0)
                new frmNewService(Selected(gridNiroo, "clSid")).ShowDialog();
            else if (tabControl1.SelectedIndex == 2 && Selected(gridAdvPrice, "clAdvID") != 0)
                new frmNewAdvPrice(Selected(gridAdvPrice, "clAdvID")).ShowDialog();
        }

        private void btnAddAdvPrice_Click(object sender, EventArgs e)
        {
            // An ID of 0 opens the advanced price editor for a new entry, through the same
            // constructor used for editing.
            new frmNewAdvPrice(0).ShowDialog();
        }

        private void btnDeleteAdvPrice_Click(object sender, EventArgs e)
        {
            int id = Selected(gridAdvPrice, "clAdvID");
            // Through short-circuiting, nothing is asked without a selection, and the grid reloads
            // only after a Yes and a successful delete.
            if (id != 0 && ParizMessage.ShowYesNoMessage("آیا قیمت انتخاب شده حذف گردد؟", ParizMessageIcon.Question, "حذف") == DialogResult.Yes
                && Sql.Run("DELETE FROM AdvancedPrice WHERE ID=?", id))
                RefreshAdvPriceData();
        }

        private void btnYearPrice_Click(object sender, EventArgs e)
        {
            // Every tab except Niroo, including the advanced prices tab, opens the yearly prices
            // in other-insurer mode.
            bool niroo = tabControl1.SelectedIndex == 1;
            UpdateYearPrice.UpdateAllInsurerVisit(niroo ? EnterModeOfPriceForm.Niroo : EnterModeOfPriceForm.OtherInsurer,
                niroo ? DefaultTabForPriceForm.Niroo : DefaultTabForPriceForm.OtherInsurer, Parameters.CalcYear);
            RefreshData();
        }
    }

    /// <summary>
    /// Yearly visit and radiography tariffs: the payer type chosen per tab prices the visits
    /// (YearVisit) and the graphi (YearGraphi) of the year; saving writes them and the year.
    /// </summary>
    public partial class frmYearPrice : ParizForm
    {
        /// <summary>
        /// Set only after a successful save, and read by FormClosing.
        /// </summary>
        internal bool IsSavedDate;
        readonly CalculateYear CalcYear;
        readonly bool CloseRestrictions;

        /// <summary>
        /// The combo indexes map back into this array by position, so its order must match the
        /// items added in the constructor.
        /// </summary>
        static readonly VisitPriceType[] Types = { VisitPriceType.Government, VisitPriceType.Public, VisitPriceType.Private, VisitPriceType.Charity, VisitPriceType.MilitaryLow, VisitPriceType.MilitaryWealthy };

        internal frmYearPrice(EnterModeOfPriceForm formEnterMode, DefaultTabForPriceForm defaultTab, CalculateYear calcYear, bool closeRestrictions)
        {
            InitializeComponent();
            BackColor = MedicalVars.formBackColor;
            // An unknown year falls back to Year1401.
            CalcYear = calcYear == CalculateYear.Unknown ? CalculateYear.Year1401 : calcYear;
            CloseRestrictions = closeRestrictions;
            foreach (VisitPriceType t in Types)
            {
                cbNirooType.Items.Add(GlobalTasks.GetTitleOfCalcType(t));
                // This compares enum values, so the Other combo gets only the types whose value is
                // at most Charity.
                if (t <= VisitPriceType.Charity)
                    cbOtherType.Items.Add(GlobalTasks.GetTitleOfCalcType(t));
            }
            // IndexOf gives -1 when the stored type is not in the array, and Max(0) then selects
            // the first entry. CalcYear is already set when this selection fires
            // SelectedIndexChanged and loads the grids.
            cbNirooType.SelectedIndex = Math.Max(0, Array.IndexOf(Types, Parameters.NirooVisitCalcType));
            // Min(3) keeps the index inside the Other combo's items; for example, MilitaryLow at
            // position 4 becomes 3, which is Charity.
            cbOtherType.SelectedIndex = Math.Max(0, Math.Min(3, Array.IndexOf(Types, Parameters.SalamatCalcType)));
            // Niroo mode and OtherInsurer mode each remove the other tab; any other mode keeps
            // both tabs and opens the default one.
            if (formEnterMode == EnterModeOfPriceForm.Niroo)
                tabControl1.TabPages.Remove(tabOther);
            else if (formEnterMode == EnterModeOfPriceForm.OtherInsurer)
                tabControl1.TabPages.Remove(tabNiroo);
            else
                tabControl1.SelectedTab = defaultTab == DefaultTabForPriceForm.Niroo ? tabNiroo : tabOther;
            Text += " " + CalcYear;
        }

        private void cbNirooType_SelectedIndexChanged(object sender, EventArgs e)
        {
            VisitPriceType t = Types[cbNirooType.SelectedIndex];
            // The true argument marks Niroo pricing, while the Other tab uses the overloads
            // without it.
            gridNirooVisit.DataSource = new YearVisit(t, CalcYear, true).VisitDataTable;
            gridNirooGraphi.DataSource = new YearGraphi(t, CalcYear, true).GetGraphiDataTable();
        }

        private void cbOtherType_SelectedIndexChanged(object sender, EventArgs e)
        {
            VisitPriceType t = Types[cbOtherType.SelectedIndex];
            gridOtherVisit.DataSource = new YearVisit(t, CalcYear).VisitDataTable;
            gridOtherGraphi.DataSource = new YearGraphi(t, CalcYear).GetGraphiDataTable();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the tab pages still present are saved, each for its own combo's type.
                foreach (TabPage page in tabControl1.TabPages)
                {
                    bool niroo = page == tabNiroo;
                    VisitPriceType t = Types[niroo ? cbNirooType.SelectedIndex : cbOtherType.SelectedIndex];
                    YearVisit visit = new YearVisit(t, CalcYear, niroo);
                    // The first failure returns with the form open and IsSavedDate still false,
                    // even though earlier tabs may already be written.
                    if (!visit.UpdateVisitCost() || !visit.UpdateIndex() || !new YearGraphi(t, CalcYear, niroo).UpdatePrice())
                        return;
                }
                // The existing CalcYear row is deleted and replaced, with the enum's integer value
                // stored as text.
                if (!Sql.Run("DELETE FROM Paramaters WHERE ParamName='CalcYear'") ||
                    !Sql.Run("INSERT INTO Paramaters(ParamName, ParamValue, IsMainParam) VALUES('CalcYear', ?, 1)", ((int)CalcYear).ToString()))
                    return;
                // Reloads the system parameters so the rest of the program reads the newly saved
                // year.
                Parameters.ReloadSystemParameters();
                IsSavedDate = true;
                ParizMessage.ShowOkMessage("تعرفه های سال با موفقیت ثبت گردید!", ParizMessageIcon.Information, "تعرفه");
                Close();
            }
            catch (Exception ex)
            {
                // Any exception is logged and reported, and the form stays open.
                Error.SaveToFile(ex, "Error 388");
                ParizMessage.ShowOkMessage("خطای شماره 388", ParizMessageIcon.Error, "Error 388");
            }
        }

        private void frmYearPrice_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Under close restrictions, every close attempt is cancelled with a warning until the
            // save has succeeded.
            if (CloseRestrictions && !IsSavedDate)
            {
                ParizMessage.ShowOkMessage("برای ادامه، تعرفه های سال جدید را ثبت نمایید!", ParizMessageIcon.Warning, "تعرفه");
                e.Cancel = true;
            }
        }
    }
}
