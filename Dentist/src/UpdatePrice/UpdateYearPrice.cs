/*
 * Shows the year price form modally and reports whether it saved. Only after a save does it
 * optionally show frmUpdatePresPrice for the same year before returning true.
 */
using System.Windows.Forms;

namespace Dentist.UpdatePrice
{
    class UpdateYearPrice
    {
        internal static bool UpdateAllInsurerVisit(EnterModeOfPriceForm formEnterMode, DefaultTabForPriceForm defaultTab, 
            CalculateYear calcYear, bool refreshPrice = true, bool closeRestrictions = false)
        {
            frmYearPrice frm = new frmYearPrice(formEnterMode, defaultTab, calcYear, closeRestrictions);
            frm.ShowDialog();

            #region  Refresh
            // Nothing further happens when the form closes without saving.
            if (frm.IsSavedDate == true)
            {
                if (refreshPrice)
                    ShowRefreshPrice(calcYear);

                return true;
            }
            else
            {
                return false;
            }
            #endregion
        }

        /// <summary>
        /// Can also be called on its own; it blocks until the form closes.
        /// </summary>
        internal static void ShowRefreshPrice(CalculateYear calcYear)
        {
            OtherForms.frmUpdatePresPrice frmUpdate = new OtherForms.frmUpdatePresPrice(calcYear);
            frmUpdate.ShowDialog();
        }
    }
}
