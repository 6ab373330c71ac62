/*
 * Shows a dialog where the user picks which insurers are active and enters a contract code for
 * each. Each insurer has a checkbox whose CheckedChanged handler enables or disables a panel
 * holding its code box. On load, the form is pre-filled from the GlobalVars contract arrays, and
 * the insurer named by ActivationModule is locked in. The caller then calls GetParam to read back
 * the selections and check them.
 */
using System;
using System.Windows.Forms;
using BralaTix;
using DordeRa;
using DordeRa.Activation;

namespace RadMain
{
    public partial class frmActivationFranshiz : Form
    {
        /// <summary>
        /// Set from the constructor; when true, GetParam also requires a contract code for Tamin,
        /// Niroo or Salamat.
        /// </summary>
        bool _is_clinic;
        public frmActivationFranshiz(bool is_clinic)
        {
            InitializeComponent();
            // Uses the icon associated with the running executable as the form icon.
            this.Icon = System.Drawing.Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            BackColor = MedicalVars.formBackColor;
            this._is_clinic = is_clinic;
        }

        /// <summary>
        /// Returns false after showing an error message and focusing a control when validation
        /// fails. All out values are set before either check runs, so the caller always gets
        /// defined values.
        /// </summary>
        internal bool GetParam(out string taminCode, out string salamatCode, out string nirooCode, out string komitehCode, out string naftCode, out bool taminFlag, out bool salamatFlag, out bool nirooFlag, out bool komitehFlag, out bool naftFlag)
        {
            // Unchecked insurers report an empty code and a false flag, whatever is typed in their
            // disabled boxes.
            taminCode = salamatCode = nirooCode = komitehCode = naftCode = "";
            taminFlag = salamatFlag = nirooFlag = komitehFlag = naftFlag = false;
            if (cbTamin.Checked) 
            {
                taminCode = dtxtTaminCode._Text;
                taminFlag = true;
            }
            if (cbKhadamat.Checked) 
            {
                salamatCode = dtxtSalamatCode._Text;
                salamatFlag = true;
            }
            if (cbNiroo.Checked) 
            {
                nirooCode = dtxtNirooCode._Text;
                nirooFlag = true;
            }
            if (cb_komiteh.Checked)
            {
                komitehCode = dtxtKomitehCode._Text;
                komitehFlag = true;
            }
            if (chkNaft.Checked)
            {
                naftCode = dtxtNaftCode._Text;
                naftFlag = true;
            }
            // The first rule applies to every caller: at least one of the five insurers must be
            // checked. A checked insurer with an empty code still passes this test.
            if (!taminFlag && !nirooFlag && !salamatFlag && !komitehFlag && !naftFlag)
            {
                ParizMessage.ShowOkMessage("حداقل یک مورد از انواع بیمه را انتخاب نمایید!", ParizMessageIcon.Error, "خطا");
                cbTamin.Focus();
                return false;
            }
            // In clinic mode only the Tamin, Niroo and Salamat codes count. For example, with only
            // Komiteh checked and code "123", this test still fails.
            if (_is_clinic && taminCode == "" && nirooCode == "" && salamatCode == "")
            {
                ParizMessage.ShowOkMessage("حداقل یکی از کدهای قرارداد بیمه را وارد نمایید!", ParizMessageIcon.Error, "خطا");
                dtxtNirooCode.Focus();
                return false;
            }
            return true;
        }
        /// <summary>
        /// Clamps the box value into 0..100 and returns it as an int. For example, 150 gives 100
        /// and -3 gives 0.
        /// </summary>
        private int CheckFranshiz(NumberTextBox box)
        {
            if (box.Value < 0)
                return 0;
            else
                if (box.Value > 100)
                    return 100;
                else
                    return (int)box.Value;
        }

        private void frmActivationFranshis_Load(object sender, EventArgs e)
        {
            try
            {
                bool val;
                // The contract arrays are indexed by the ActivationInsurer value cast to int. A
                // flag of true checks the insurer and enables its panel.
                if (GlobalVars.contractFlag[(int)ActivationInsurer.Tamin])
                {
                    // The chained assignment runs right to left, so the panel is enabled before
                    // Checked changes. Setting Checked to true also raises the handler, which
                    // enables the same panel.
                    cbTamin.Checked = pnlTamin.Enabled = val = true;
                    // A stored code of "0" is not copied into the box, so the box keeps its
                    // designer value, an empty string.
                    if (GlobalVars.contractCode[(int)ActivationInsurer.Tamin] != "0")
                        dtxtTaminCode._Text = GlobalVars.contractCode[(int)ActivationInsurer.Tamin];
                }
                if (GlobalVars.contractFlag[(int)ActivationInsurer.Salamat])
                {
                    cbKhadamat.Checked = pnlKhadamat.Enabled = val = true;
                    if (GlobalVars.contractCode[(int)ActivationInsurer.Salamat] != "0")
                        dtxtSalamatCode._Text = GlobalVars.contractCode[(int)ActivationInsurer.Salamat];
                }
                if (GlobalVars.contractFlag[(int)ActivationInsurer.Niroo])
                {
                    cbNiroo.Checked = pnlNiroo.Enabled = val = true;
                    if (GlobalVars.contractCode[(int)ActivationInsurer.Niroo] != "0")
                        dtxtNirooCode._Text = GlobalVars.contractCode[(int)ActivationInsurer.Niroo];
                }
                if (GlobalVars.contractFlag[(int)ActivationInsurer.KomitemEmdadeEmamKhomeini])
                {
                    cb_komiteh.Checked = pnl_komiteh.Enabled = val = true;
                    if (GlobalVars.contractCode[(int)ActivationInsurer.KomitemEmdadeEmamKhomeini] != "0")
                        dtxtKomitehCode._Text = GlobalVars.contractCode[(int)ActivationInsurer.KomitemEmdadeEmamKhomeini];
                }
                if (GlobalVars.contractFlag[(int)ActivationInsurer.SanatNaft])
                {
                    chkNaft.Checked = pnlNaft.Enabled = val = true;
                    if (GlobalVars.contractCode[(int)ActivationInsurer.SanatNaft] != "0")
                        dtxtNaftCode._Text = GlobalVars.contractCode[(int)ActivationInsurer.SanatNaft];
                }
                // Runs after the GlobalVars pass, so the activated insurer's code overrides any
                // stored one. Its checkbox and code box are then disabled, so the user cannot
                // uncheck or edit it. Insurer values other than Niroo, Tamin and Salamat match no
                // case and change nothing.
                if (ActivationModule.ActiveInsurer != null)
                {
                    switch (ActivationModule.ActiveInsurer)
                    {
                        case ActivationInsurer.Niroo:
                            cbNiroo.Checked = true;
                            dtxtNirooCode._Text = ActivationModule.ActivationContractCode;
                            cbNiroo.Enabled = dtxtNirooCode.Enabled = false;
                            break;
                        case ActivationInsurer.Tamin:
                            cbTamin.Checked = true;
                            dtxtTaminCode._Text = ActivationModule.ActivationContractCode;
                            cbTamin.Enabled = dtxtTaminCode.Enabled = false;
                            break;
                        case ActivationInsurer.Salamat:
                            cbKhadamat.Checked = true;
                            dtxtSalamatCode._Text = ActivationModule.ActivationContractCode;
                            cbKhadamat.Enabled = dtxtSalamatCode.Enabled = false;
                            break;
                    }
                }
            }
            catch (Exception exp)
            {
                // Any exception during pre-fill is written to a file and reported as error 132.
                // Checkboxes set before the failure stay set.
                Error.SaveToFile(exp, "Error 132");
                ParizMessage.ShowOkMessage("خطای شماره 132", ParizMessageIcon.None, "Error 132");
            }
        }

        private void cbTamin_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the code panel usable only while its insurer is checked. The other four
            // handlers do the same for their own pairs.
            pnlTamin.Enabled = cbTamin.Checked;
        }

        private void cbKhadamat_CheckedChanged(object sender, EventArgs e)
        {
            pnlKhadamat.Enabled = cbKhadamat.Checked;
        }

        private void cbNiroo_CheckedChanged(object sender, EventArgs e)
        {
            pnlNiroo.Enabled = cbNiroo.Checked;
        }

        private void cb_komiteh_CheckedChanged(object sender, EventArgs e)
        {
            pnl_komiteh.Enabled = cb_komiteh.Checked;
        }

        private void chkNaft_CheckedChanged(object sender, EventArgs e)
        {
            pnlNaft.Enabled = chkNaft.Checked;
        }
    }
}
