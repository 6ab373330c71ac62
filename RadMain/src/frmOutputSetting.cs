/*
 * Shows and edits output options for one insurance type. The constructor copies the current
 * GlobalSettings values into the controls and shows only those that apply to the insurance type
 * and program type. SetParam then writes the edited values back to GlobalSettings, and the form
 * does not save them on its own.
 */
using RadMain;
using System;
using System.Windows.Forms;

namespace RadMain
{
    public partial class frmOutputSetting : Form
    {
        public frmOutputSetting(InsuranceType insuranceType)
        {
            InitializeComponent();
            Icon = System.Drawing.Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            this.BackColor = DordeRa.MedicalVars.formBackColor;
            if (DordeRa.MedicalVars.programType == DordeRa.MedicalVars.ProgramType.KianaLab)
            {
                cbGroupSeparation.Text = "تفکیک گروه های خدمات";
            }
            else if (DordeRa.MedicalVars.programType == DordeRa.MedicalVars.ProgramType.Unknown)
            {
                cbGroupSeparation.Text = "تفکیک آزمایش از پاتولوژی";
            }
            cbGroupSeparation.Checked = GlobalSettings.groupSeparation;
            cbJanbazSeparation.Checked = GlobalSettings.janbazSeparation;
            cbJanbazSeparation.Visible = insuranceType == InsuranceType.Niroo;
            cbGroupSeparation.Visible = DordeRa.MedicalVars.programType == DordeRa.MedicalVars.ProgramType.KianaLab || DordeRa.MedicalVars.programType == DordeRa.MedicalVars.ProgramType.Unknown;
            pnlSpecialtySeparation.Visible = insuranceType == InsuranceType.Salamat && Parameters.SalamatSeparationForGeneralAndSpecialist;
            if (insuranceType == InsuranceType.Salamat && Parameters.SalamatSeparationForGeneralAndSpecialist)
            {
                if (!GlobalSettings.specialtySelection.HasValue)
                {
                    cmbSpecialtySeparation.SelectedIndex = 0;
                }
                else
                {
                    // Index 0 is the no-filter entry, so a stored selection of 0 maps to index 1
                    // and 1 maps to index 2.
                    cmbSpecialtySeparation.SelectedIndex = GlobalSettings.specialtySelection.Value + 1;
                }
            }
        }

        internal void SetParam()
        {
            // A hidden check box never turns group separation on, even if an earlier stored value
            // checked it.
            GlobalSettings.groupSeparation = cbGroupSeparation.Checked && cbGroupSeparation.Visible;
            GlobalSettings.janbazSeparation = cbJanbazSeparation.Checked;
            // Null is set first so that the no-filter entry or a hidden panel clears any earlier
            // selection. Otherwise index 2 is stored as 1, which undoes the constructor's shift.
            GlobalSettings.specialtySelection = null;
            if (pnlSpecialtySeparation.Visible && cmbSpecialtySeparation.SelectedIndex > 0)
            {
                GlobalSettings.specialtySelection = cmbSpecialtySeparation.SelectedIndex - 1;
            }
        }

        private void frmOutputSetting_Load(object sender, EventArgs e)
        {

        }
    }
}
