using BralaTix;
using DordeRa;
using RadMain.Update.Price;
using System;
using System.Windows.Forms;

namespace RadMain
{
    /// <summary>
    /// Applies a year's tariff: the centre's price type and its professional and technical K values.
    /// </summary>
    public partial class frmUpdateYearPrice : Form
    {
        private readonly CalculateYear calcYear;
        private readonly bool closeRestrictions;

        public frmUpdateYearPrice(CalculateYear calcYear, bool closeRestrictions)
        {
            InitializeComponent();
            BackColor = MedicalVars.formBackColor;
            this.calcYear = calcYear;
            this.closeRestrictions = closeRestrictions;
            Text = "تعرفه سال " + UpdateYearPrice.GetYearString(calcYear);
            rbGovernment.Checked = KValue.CalcMethod == CalcPriceType.Government;
            rbPublic.Checked = KValue.CalcMethod == CalcPriceType.Public;
            // Any saved method other than Government or Public selects Private, so exactly one
            // button starts checked.
            rbPrivate.Checked = !rbGovernment.Checked && !rbPublic.Checked;
        }

        internal bool SaveData(CalcPriceType priceType)
        {
            try
            {
                KValue.ProfessionalK = (int)UpdateYearPrice.GetProfessionalK(priceType, calcYear);
                KValue.TechnicalK = (int)UpdateYearPrice.GetTechnicalK(priceType, calcYear);
                // CalcMethod is assigned after both K values, so a throw from either getter leaves
                // the method unchanged. A throw from GetTechnicalK still leaves ProfessionalK
                // already replaced.
                KValue.CalcMethod = priceType;
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 578");
                ParizMessage.ShowOkMessage("خطای شماره 578", ParizMessageIcon.Error, "Error 578");
                return false;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // This maps the buttons back the same way as the constructor: neither of the first two
            // means Private.
            if (SaveData(rbGovernment.Checked ? CalcPriceType.Government : (rbPublic.Checked ? CalcPriceType.Public : CalcPriceType.Private)))
                DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Only UserClosing is blocked. A close from code, an Application.Exit call or a Windows
        /// shutdown still goes through.
        /// </summary>
        private void frmUpdateYearPrice_FormClosing(object sender, FormClosingEventArgs e)
        {
            // During a database update the tariff must be chosen before the form may close.
            if (closeRestrictions && DialogResult != DialogResult.OK && e.CloseReason == CloseReason.UserClosing)
                e.Cancel = true;
        }
    }
}
