/*
 * A dialog lets the user pick one of three tariff categories, and confirming it rewrites the visit
 * coefficients in the Center table. The button handler chooses a CalcPriceType from the radio
 * buttons and passes it to UpdatePrice96, whose UpdatePrice issues one UPDATE. Only after that
 * succeeds does the form return OK, and the static ShowUpdateForm96 then counts prescriptions from
 * the year's start to decide whether to open frmUpdatePresPrice. UpdateYearPrice follows the same
 * show, confirm and count path for a CalculateYear, and also holds per-year coefficient tables
 * indexed by the price type's integer value.
 */
using System;
using System.Windows.Forms;
using BralaTix;

namespace RadMain.Update.Price
{
    public partial class frmUpdatePrice96 : Form
    {
        public frmUpdatePrice96()
        {
            // InitPriceType must run after this call, because the radio buttons only exist once
            // InitializeComponent has created them.
            InitializeComponent();

            // Government is checked at start, so one of the three radio buttons is always selected
            // when the dialog first opens.
            this.InitPriceType();
        }

        /// <summary>
        /// Setting DialogResult closes the modal dialog with OK. When saving fails, the form stays
        /// open and the error message has already been shown by UpdatePrice.
        /// </summary>
        private void btnUpdateIndex_Click(object sender, EventArgs e)
        {
            if (!this.CheckValidation())
                return;

            if (!this.SaveData())
                return;

            this.DialogResult = DialogResult.OK;
        }

        private bool SaveData()
        {
            // The radio buttons share one panel, so only one can be checked. Government wins, then
            // Public, and Private is the fallback when neither of those is checked.
            UpdatePrice96 updatePrice = new UpdatePrice96(this.rbGovernment.Checked
                ? CalcPriceType.Government
                : (this.rbPublic.Checked
                    ? CalcPriceType.Public
                    : CalcPriceType.Private));


            return updatePrice.UpdatePrice();
        }

        private bool CheckValidation()
        {
            return true;
        }

        private void frmUpdatePrice96_Load(object sender, EventArgs e)
        {

        }

        private void InitPriceType()
        {
            this.rbGovernment.Checked = true;
        }
    }

    /// <summary>
    /// Runs the year-96 tariff update: holds the chosen category and writes the matching
    /// coefficients to the database.
    /// </summary>
    class UpdatePrice96
    {
        private CalcPriceType PriceType;

        #region Constructor

        public UpdatePrice96(CalcPriceType priceType)
        {
            this.PriceType = priceType;
        }

        #endregion

        #region Form

        /// <summary>
        /// Returns true only when the dialog closed with OK, which means the database update
        /// succeeded. The prescription refresh form is offered afterwards, never before the update.
        /// </summary>
        internal static bool ShowUpdateForm96()
        {
            frmUpdatePrice96 frm = new frmUpdatePrice96();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                ParizMessage.ShowOkMessage($"تعرفه سال 96 با موفقیت اعمال گردید.",
                    ParizMessageIcon.Info, $"تعرفه سال 96");

                if (CheckPrescriptionForRefresh())
                {
                    frmUpdatePresPrice frmUpdatePresPrice = new frmUpdatePresPrice();
                    frmUpdatePresPrice.ShowDialog();
                }

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns true only when the count query succeeds and finds at least one prescription
        /// whose nd is not less than '960101'. Because nd is compared as a string, the comparison
        /// is lexical. Any exception is logged and reported, then treated as "no refresh".
        /// </summary>
        private static bool CheckPrescriptionForRefresh()
        {
            string cmdText;

            object resultScalar = null;

            try
            {
                cmdText = $"select count(1) from prescription where nd>='960101'";

                bool success = Database.ExecuteScalar(DordeRa.MedicalVars.dataConnectionString, cmdText, out resultScalar);
                if (!success)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 580", ParizMessageIcon.Error, "Error 580");
                    return false;
                }

                // A null scalar converts to 0 here, so it is treated the same as an empty result.
                if (Convert.ToInt32(resultScalar) == 0)
                    return false;


                return true;
            }
            catch (Exception exp)
            {
                Error.SaveToFile(exp, "Error 581");
                ParizMessage.ShowOkMessage("خطای شماره 581", ParizMessageIcon.Error, "Error 581");
                return false;
            }
        }

        #endregion

        #region Update Price

        internal bool UpdatePrice()
        {
            try
            {
                // These defaults remain in effect for any PriceType not matched by the switch.
                long kvalue = 95200;
                long kvalueJanbaz = kvalue;
                long privateK = kvalue;

                // KValue stays 95200 in every case, and only the Janbaz and private coefficients
                // vary. For example, Public writes 95200, 134000 and 134000. These numbers match
                // the read-only MoneyTextBox values on the form, so change them together.
                switch (PriceType)
                {
                    case CalcPriceType.Government:
                        kvalue = kvalueJanbaz = privateK = 95200;
                        break;

                    case CalcPriceType.Public:
                        kvalue = 95200;
                        kvalueJanbaz = privateK = 134000;
                        break;

                    case CalcPriceType.Private:
                        kvalue = 95200;
                        kvalueJanbaz = privateK = 196000;
                        break;
                }

                // The UPDATE has no WHERE clause, so it sets these three columns on every row of
                // Center.
                string updateCmd = $"UPDATE Center SET KValue={kvalue}, KValueJanbaz={kvalueJanbaz}, KValuePrivate={privateK}";

                bool success = Database.NonQuery(DordeRa.MedicalVars.dataConnectionString, updateCmd);
                if (!success)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                    return false;
                }



                return true;
            }
            catch (Exception exp)
            {
                Error.SaveToFile(exp, "Error 578");
                ParizMessage.ShowOkMessage("خطای شماره 578", ParizMessageIcon.Error, "Error 578");
                return false;
            }
        }


        #endregion
    }



    /// <summary>
    /// Does the same tariff update as UpdatePrice96, but for a year chosen through CalculateYear,
    /// with the coefficient values kept in lookup tables.
    /// </summary>
    class UpdateYearPrice
    {
        private CalcPriceType PriceType;
        private CalculateYear CalcYear;

        #region Constructor

        public UpdateYearPrice(CalcPriceType priceType, CalculateYear calcYear)
        {
            this.PriceType = priceType;
            this.CalcYear = calcYear;
        }

        #endregion

        #region Form

        /// <summary>
        /// Passing withRefresh as false skips the prescription count and the refresh form entirely.
        /// closeRestrictions is only passed through to frmUpdateYearPrice.
        /// </summary>
        internal static bool ShowUpdateForm(CalculateYear calcYear, bool withRefresh = true, bool closeRestrictions = false)
        {
            frmUpdateYearPrice frm = new frmUpdateYearPrice(calcYear, closeRestrictions);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                ParizMessage.ShowOkMessage($"تعرفه سال {GetYearString(calcYear)} با موفقیت اعمال گردید.",
                    ParizMessageIcon.Info, $"تعرفه سال {GetYearString(calcYear)}");

                if (withRefresh && CheckPrescriptionForRefresh(calcYear))
                {
                    frmUpdatePresPrice frmUpdatePresPrice = new frmUpdatePresPrice(calcYear);
                    frmUpdatePresPrice.ShowDialog();
                }

                return true;
            }
            else
            {
                return false;
            }
        }

        private static bool CheckPrescriptionForRefresh(CalculateYear calcYear)
        {
            string cmdText;

            object resultScalar = null;

            try
            {
                // The year string plus "0101" forms the lower bound. For example, Year98 gives
                // nd>='980101'.
                cmdText = $"select count(1) from prescription where nd>='{GetYearString(calcYear)}0101'";

                bool success = Database.ExecuteScalar(DordeRa.MedicalVars.dataConnectionString, cmdText, out resultScalar);
                if (!success)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 580", ParizMessageIcon.Error, "Error 580");
                    return false;
                }

                if (Convert.ToInt32(resultScalar) == 0)
                    return false;


                return true;
            }
            catch (Exception exp)
            {
                Error.SaveToFile(exp, "Error 581");
                ParizMessage.ShowOkMessage("خطای شماره 581", ParizMessageIcon.Error, "Error 581");
                return false;
            }
        }




        /// <summary>
        /// The integer value of priceType is used as the array index, so it must be 0 to 3, or an
        /// IndexOutOfRangeException is thrown. For example, index 1 with Year98 returns 216000. A
        /// year not listed throws "Price not found!".
        /// </summary>
        internal static long GetProfessionalK(CalcPriceType priceType, CalculateYear calcYear)
        {
            long[] professionalK97 = { 95200, 216000, 151000, 162000 };
            long[] professionalK98 = { 95200, 216000, 151000, 151000 };
            long[] professionalK99 = { 111400, 226800, 177000, 226800 };
            long[] professionalK99dey = { 111400, 226800, 177000, 226800 };

            switch (calcYear)
            {
                case CalculateYear.Year97:
                    return professionalK97[(int)priceType];

                case CalculateYear.Year98:
                    return professionalK98[(int)priceType];

                case CalculateYear.Year99:
                    return professionalK99[(int)priceType];

                case CalculateYear.Year99Dey:
                    return professionalK99dey[(int)priceType];

                default:
                    throw new Exception("Price not found!");
            }
        }

        /// <summary>
        /// Uses the same index rule as GetProfessionalK but with different tables. For example,
        /// index 1 returns 346300 for Year99 and 467000 for Year99Dey, which is the only change
        /// between those two years.
        /// </summary>
        internal static long GetTechnicalK(CalcPriceType priceType, CalculateYear calcYear)
        {
            long[] technicalK97 = { 97600, 221400, 154800, 166100 };
            long[] technicalK98 = { 112600, 277000, 179000, 192000 };
            long[] technicalK99 = { 129500, 346300, 206000, 240000 };
            long[] technicalK99dey = { 129500, 467000, 206000, 240000 };

            switch (calcYear)
            {
                case CalculateYear.Year97:
                    return technicalK97[(int)priceType];

                case CalculateYear.Year98:
                    return technicalK98[(int)priceType];

                case CalculateYear.Year99:
                    return technicalK99[(int)priceType];

                case CalculateYear.Year99Dey:
                    return technicalK99dey[(int)priceType];

                default:
                    throw new Exception("Price not found!");
            }
        }

        /// <summary>
        /// Used in messages and in the prescription date filter. Year99Dey returns a non-numeric
        /// suffix rather than two digits.
        /// </summary>
        internal static string GetYearString(CalculateYear calcYear)
        {
            switch (calcYear)
            {
                case CalculateYear.Year97:
                    return "97";

                case CalculateYear.Year98:
                    return "98";

                case CalculateYear.Year99:
                    return "99";

                case CalculateYear.Year99Dey:
                    return "99-دی";

                default:
                    throw new Exception("Price not found!");
            }
        }



        #endregion
    }
}
