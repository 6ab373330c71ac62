using System;
using System.Drawing;
using System.Windows.Forms;
using BralaTix;

namespace RadMain.Physiotherapy {
    public class frmPhyPriceNiroo : Form {
        private CalculateYear CalcYear;

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlPriceType;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblHeaderTecValue;
        private BralaTix.MoneyTextBox mtxtProfessionalK2;
        private System.Windows.Forms.RadioButton rbPhyNirooKDegree1;
        private BralaTix.MoneyTextBox mtxtProfessionalK1;
        private System.Windows.Forms.RadioButton rbPhyNirooKDegree2;
        private System.Windows.Forms.RadioButton rbPhyNirooKDegree3;
        private System.Windows.Forms.RadioButton rbPhyNirooKDegree4;
        private BralaTix.MoneyTextBox mtxtProfessionalK3;
        private BralaTix.MoneyTextBox mtxtProfessionalK4;
        private BralaTix.MoneyTextBox mtxtTechnicalK4;
        private BralaTix.MoneyTextBox mtxtTechnicalK3;
        private BralaTix.MoneyTextBox mtxtTechnicalK2;
        private BralaTix.MoneyTextBox mtxtTechnicalK1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblHeaderTecFranshiz;
        private BralaTix.MoneyTextBox mtxtFranchiseProfessional1;
        private BralaTix.MoneyTextBox mtxtFranchiseProfessional2;
        private BralaTix.MoneyTextBox mtxtFranchiseProfessional3;
        private BralaTix.MoneyTextBox mtxtFranchiseProfessional4;
        private BralaTix.MoneyTextBox mtxtFranchiseTechnical4;
        private BralaTix.MoneyTextBox mtxtFranchiseTechnical3;
        private BralaTix.MoneyTextBox mtxtFranchiseTechnical2;
        private BralaTix.MoneyTextBox mtxtFranchiseTechnical1;
        private BralaTix.ParizButton btnUpdatePrice;
        private System.Windows.Forms.CheckBox chkPhyNirooKDegree;
        private BralaTix.MoneyTextBox mtxtProfessionalKJanbaz;
        private BralaTix.MoneyTextBox mtxtTechnicalKJanbaz;
        private BralaTix.MoneyTextBox mtxtFranchiseProfessionalJanbaz;
        private BralaTix.MoneyTextBox mtxtFranchiseTechnicalJanbaz;
        private BralaTix.MoneyTextBox mtxtFranchiseTechnicalSoldier;
        private BralaTix.MoneyTextBox mtxtFranchiseProfessionalSoldier;
        private BralaTix.MoneyTextBox mtxtTechnicalKSoldier;
        private BralaTix.MoneyTextBox mtxtProfessionalKSoldier;
        private System.Windows.Forms.CheckBox chkJanbaz;
        private System.Windows.Forms.CheckBox chkSoldier;

        public frmPhyPriceNiroo(CalculateYear calcYear) {
            InitializeComponent();
            CalcYear = calcYear;
            InitPriceType();
        }

        private void InitPriceType() {
            KValue.LoadKValue();
            mtxtProfessionalK1.Value = PhyNirooYearPrice.GetProfessionalK(CalcYear, 1);
            mtxtProfessionalK2.Value = PhyNirooYearPrice.GetProfessionalK(CalcYear, 2);
            mtxtProfessionalK3.Value = PhyNirooYearPrice.GetProfessionalK(CalcYear, 3);
            mtxtProfessionalK4.Value = PhyNirooYearPrice.GetProfessionalK(CalcYear, 4);
            mtxtTechnicalK1.Value = PhyNirooYearPrice.GetTechnicalK(CalcYear, 1);
            mtxtTechnicalK2.Value = PhyNirooYearPrice.GetTechnicalK(CalcYear, 2);
            mtxtTechnicalK3.Value = PhyNirooYearPrice.GetTechnicalK(CalcYear, 3);
            mtxtTechnicalK4.Value = PhyNirooYearPrice.GetTechnicalK(CalcYear, 4);
            mtxtFranchiseProfessional1.Value = PhyNirooYearPrice.GetProfessionalKFranchise(CalcYear, 1);
            mtxtFranchiseProfessional2.Value = PhyNirooYearPrice.GetProfessionalKFranchise(CalcYear, 2);
            mtxtFranchiseProfessional3.Value = PhyNirooYearPrice.GetProfessionalKFranchise(CalcYear, 3);
            mtxtFranchiseProfessional4.Value = PhyNirooYearPrice.GetProfessionalKFranchise(CalcYear, 4);
            mtxtFranchiseTechnical1.Value = PhyNirooYearPrice.GetTechnicalKFranchise(CalcYear, 1);
            mtxtFranchiseTechnical2.Value = PhyNirooYearPrice.GetTechnicalKFranchise(CalcYear, 2);
            mtxtFranchiseTechnical3.Value = PhyNirooYearPrice.GetTechnicalKFranchise(CalcYear, 3);
            mtxtFranchiseTechnical4.Value = PhyNirooYearPrice.GetTechnicalKFranchise(CalcYear, 4);

            if (KValue.PhyNirooKDegree > 0) {
                chkPhyNirooKDegree.Checked = true;
                rbPhyNirooKDegree1.Enabled = rbPhyNirooKDegree2.Enabled = rbPhyNirooKDegree3.Enabled = rbPhyNirooKDegree4.Enabled = true;
                switch (KValue.PhyNirooKDegree) {
                    case 1:
                    rbPhyNirooKDegree1.Checked = true;
                    mtxtProfessionalK1.Enabled = mtxtTechnicalK1.Enabled =                mtxtFranchiseProfessional1.Enabled = mtxtFranchiseTechnical1.Enabled = true;
                    mtxtProfessionalK1._BackColor = mtxtTechnicalK1._BackColor =                mtxtFranchiseProfessional1._BackColor = mtxtFranchiseTechnical1._BackColor =                Color.Yellow;
                    break;
                    case 2:
                    rbPhyNirooKDegree2.Checked = true;
                    mtxtProfessionalK2.Enabled = mtxtTechnicalK2.Enabled =                mtxtFranchiseProfessional2.Enabled = mtxtFranchiseTechnical2.Enabled = true;
                    mtxtProfessionalK2._BackColor = mtxtTechnicalK2._BackColor =                mtxtFranchiseProfessional2._BackColor = mtxtFranchiseTechnical2._BackColor =                Color.Yellow;
                    break;
                    case 3:
                    rbPhyNirooKDegree3.Checked = true;
                    mtxtProfessionalK3.Enabled = mtxtTechnicalK3.Enabled =                mtxtFranchiseProfessional3.Enabled = mtxtFranchiseTechnical3.Enabled = true;
                    mtxtProfessionalK3._BackColor = mtxtTechnicalK3._BackColor =                mtxtFranchiseProfessional3._BackColor = mtxtFranchiseTechnical3._BackColor =                Color.Yellow;
                    break;
                    case 4:
                    rbPhyNirooKDegree4.Checked = true;
                    mtxtProfessionalK4.Enabled = mtxtTechnicalK4.Enabled =                mtxtFranchiseProfessional4.Enabled = mtxtFranchiseTechnical4.Enabled = true;
                    mtxtProfessionalK4._BackColor = mtxtTechnicalK4._BackColor =                mtxtFranchiseProfessional4._BackColor = mtxtFranchiseTechnical4._BackColor =                Color.Yellow;
                    break;
                }
            }
            chkPhyNirooKDegree.CheckedChanged +=
                new System.EventHandler(ChkPhyNirooKDegree_CheckedChanged);
            rbPhyNirooKDegree1.CheckedChanged +=
                new System.EventHandler(RbPhyNirooKDegree_CheckedChanged);
            rbPhyNirooKDegree2.CheckedChanged +=
                new System.EventHandler(RbPhyNirooKDegree_CheckedChanged);
            rbPhyNirooKDegree3.CheckedChanged +=
                new System.EventHandler(RbPhyNirooKDegree_CheckedChanged);
            rbPhyNirooKDegree4.CheckedChanged +=
                new System.EventHandler(RbPhyNirooKDegree_CheckedChanged);

            if (KValue.JanbazProfessionalK > 0) {
                chkJanbaz.Checked = true;
                mtxtProfessionalKJanbaz.Enabled = mtxtTechnicalKJanbaz.Enabled = true;
                mtxtProfessionalKJanbaz._BackColor = mtxtTechnicalKJanbaz._BackColor = Color.Yellow;

                mtxtProfessionalKJanbaz.Value = mtxtFranchiseTechnicalJanbaz.Value = KValue.JanbazProfessionalK;
                mtxtTechnicalKJanbaz.Value = KValue.JanbazTechnicalK;
            }
            chkJanbaz.CheckedChanged +=
                new System.EventHandler(ChkJanbaz_CheckedChanged);

            if (KValue.SoldierProfessionalK > 0) {
                chkSoldier.Checked = true;

                mtxtProfessionalKSoldier.Enabled = mtxtTechnicalKSoldier.Enabled = 
                mtxtFranchiseProfessionalSoldier.Enabled = mtxtFranchiseTechnicalSoldier.Enabled = true;

                mtxtProfessionalKSoldier._BackColor = mtxtTechnicalKSoldier._BackColor =
                mtxtFranchiseProfessionalSoldier._BackColor = mtxtFranchiseTechnicalSoldier._BackColor = Color.Yellow;

                mtxtProfessionalKSoldier.Value = KValue.SoldierProfessionalK;
                mtxtTechnicalKSoldier.Value = KValue.SoldierTechnicalK;

                mtxtFranchiseProfessionalSoldier.Value = KValue.PhySoldierProfessionalKFranchise;
                mtxtFranchiseTechnicalSoldier.Value = KValue.PhySoldierTechnicalKFranchise;
            }
            chkSoldier.CheckedChanged +=
                new System.EventHandler(ChkSoldier_CheckedChanged);

            if (CalcYear == CalculateYear.Year99Dey) {
                lblHeaderTecFranshiz.BackColor = lblHeaderTecValue.BackColor = Color.LightPink;
            }
        }

        private void ChkSoldier_CheckedChanged(object sender, System.EventArgs e) {
            mtxtProfessionalKSoldier.Enabled = mtxtTechnicalKSoldier.Enabled =
                mtxtFranchiseProfessionalSoldier.Enabled = mtxtFranchiseTechnicalSoldier.Enabled = chkSoldier.Checked;
            mtxtProfessionalKSoldier._BackColor = mtxtTechnicalKSoldier._BackColor =
            mtxtFranchiseProfessionalSoldier._BackColor = mtxtFranchiseTechnicalSoldier._BackColor = chkSoldier.Checked ? Color.Yellow : Color.White;
        }

        private void ChkJanbaz_CheckedChanged(object sender, System.EventArgs e) {
            mtxtProfessionalKJanbaz.Enabled = mtxtTechnicalKJanbaz.Enabled = chkJanbaz.Checked;
            mtxtProfessionalKJanbaz._BackColor = mtxtTechnicalKJanbaz._BackColor = chkJanbaz.Checked ? Color.Yellow : Color.White;
        }

        private void RbPhyNirooKDegree_CheckedChanged(object sender, System.EventArgs e) {
            mtxtProfessionalK1.Enabled = mtxtProfessionalK2.Enabled =
                mtxtProfessionalK3.Enabled = mtxtProfessionalK4.Enabled = false;
            mtxtTechnicalK1.Enabled = mtxtTechnicalK2.Enabled =
                mtxtTechnicalK3.Enabled = mtxtTechnicalK4.Enabled = false;
            mtxtFranchiseProfessional1.Enabled = mtxtFranchiseProfessional2.Enabled = 
                mtxtFranchiseProfessional3.Enabled = mtxtFranchiseProfessional4.Enabled = false;
            mtxtFranchiseTechnical1.Enabled = mtxtFranchiseTechnical2.Enabled =
                mtxtFranchiseTechnical3.Enabled = mtxtFranchiseTechnical4.Enabled = false;

            mtxtProfessionalK1._BackColor = mtxtProfessionalK2._BackColor =
                mtxtProfessionalK3._BackColor = mtxtProfessionalK4._BackColor =
                mtxtTechnicalK1._BackColor = mtxtTechnicalK2._BackColor =
                mtxtTechnicalK3._BackColor = mtxtTechnicalK4._BackColor =
                mtxtFranchiseProfessional1._BackColor = mtxtFranchiseProfessional2._BackColor =
                mtxtFranchiseProfessional3._BackColor = mtxtFranchiseProfessional4._BackColor =
                mtxtFranchiseTechnical1._BackColor = mtxtFranchiseTechnical2._BackColor =
                mtxtFranchiseTechnical3._BackColor = mtxtFranchiseTechnical4._BackColor =
                Color.White;

            ChkPhyNirooKDegree_CheckedChanged(EventArgs.Empty, EventArgs.Empty);
        }

        private void ChkPhyNirooKDegree_CheckedChanged(object sender, System.EventArgs e) {
            if (!chkPhyNirooKDegree.Checked) {
                mtxtProfessionalK1.Enabled = mtxtProfessionalK2.Enabled =
                    mtxtProfessionalK3.Enabled = mtxtProfessionalK4.Enabled = false;
                mtxtTechnicalK1.Enabled = mtxtTechnicalK2.Enabled =
                    mtxtTechnicalK3.Enabled = mtxtTechnicalK4.Enabled = false;
                mtxtFranchiseProfessional1.Enabled = mtxtFranchiseProfessional2.Enabled = 
                    mtxtFranchiseProfessional3.Enabled = mtxtFranchiseProfessional4.Enabled = false;
                mtxtFranchiseTechnical1.Enabled = mtxtFranchiseTechnical2.Enabled =
                    mtxtFranchiseTechnical3.Enabled = mtxtFranchiseTechnical4.Enabled = false;

                mtxtProfessionalK1._BackColor = mtxtProfessionalK2._BackColor =
                    mtxtProfessionalK3._BackColor = mtxtProfessionalK4._BackColor = Color.White;
                mtxtTechnicalK1._BackColor = mtxtTechnicalK2._BackColor =
                    mtxtTechnicalK3._BackColor = mtxtTechnicalK4._BackColor = Color.White;
                mtxtFranchiseProfessional1._BackColor = mtxtFranchiseProfessional2._BackColor =
                    mtxtFranchiseProfessional3._BackColor = mtxtFranchiseProfessional4._BackColor = Color.White;
                mtxtFranchiseTechnical1._BackColor = mtxtFranchiseTechnical2._BackColor =
                    mtxtFranchiseTechnical3._BackColor = mtxtFranchiseTechnical4._BackColor = Color.White;

                rbPhyNirooKDegree1.Enabled = rbPhyNirooKDegree2.Enabled = 
                    rbPhyNirooKDegree3.Enabled = rbPhyNirooKDegree4.Enabled = false;
            }
            else {
                if (rbPhyNirooKDegree1.Checked) {
                    mtxtProfessionalK1.Enabled = mtxtTechnicalK1.Enabled =
                        mtxtFranchiseProfessional1.Enabled = mtxtFranchiseTechnical1.Enabled = true;
                    mtxtProfessionalK1._BackColor = mtxtTechnicalK1._BackColor =
                        mtxtFranchiseProfessional1._BackColor = mtxtFranchiseTechnical1._BackColor = Color.Yellow;
                } else if (rbPhyNirooKDegree2.Checked) {
                    mtxtProfessionalK2.Enabled = mtxtTechnicalK2.Enabled =
                        mtxtFranchiseProfessional2.Enabled = mtxtFranchiseTechnical2.Enabled = true;
                    mtxtProfessionalK2._BackColor = mtxtTechnicalK2._BackColor =
                        mtxtFranchiseProfessional2._BackColor = mtxtFranchiseTechnical2._BackColor = Color.Yellow;
                } else if (rbPhyNirooKDegree3.Checked) {
                    mtxtProfessionalK3.Enabled = mtxtTechnicalK3.Enabled =
                        mtxtFranchiseProfessional3.Enabled = mtxtFranchiseTechnical3.Enabled = true;
                    mtxtProfessionalK3._BackColor = mtxtTechnicalK3._BackColor =
                        mtxtFranchiseProfessional3._BackColor = mtxtFranchiseTechnical3._BackColor = Color.Yellow;
                } else if (rbPhyNirooKDegree4.Checked) {
                    mtxtProfessionalK4.Enabled = mtxtTechnicalK4.Enabled =
                        mtxtFranchiseProfessional4.Enabled = mtxtFranchiseTechnical4.Enabled = true;
                    mtxtProfessionalK4._BackColor = mtxtTechnicalK4._BackColor =
                        mtxtFranchiseProfessional4._BackColor = mtxtFranchiseTechnical4._BackColor = Color.Yellow;
                }

                rbPhyNirooKDegree1.Enabled = rbPhyNirooKDegree2.Enabled =
                    rbPhyNirooKDegree3.Enabled = rbPhyNirooKDegree4.Enabled = true;
            }
        }

        private void btnUpdatePrice_Click(object sender, System.EventArgs e) {
            if (!CheckValidation()) {
                return;
            }

            if (!SaveData()) {
                return;
            }

            ParizMessage.ShowOkMessage("اطلاعات با موفقیت ثبت شد!", ParizMessageIcon.Success, "اعمال تعرفه");
            DialogResult = DialogResult.OK;
        }

        private bool CheckValidation() {
            if (chkPhyNirooKDegree.Checked && !rbPhyNirooKDegree1.Checked && !rbPhyNirooKDegree2.Checked &&
                !rbPhyNirooKDegree3.Checked && !rbPhyNirooKDegree4.Checked) {
                ParizMessage.ShowOkMessage("درجه مرکز فیزیوتراپی را انتخاب نمایید!", ParizMessageIcon.Success, "اعمال تعرفه");
                return false;
            }
            return true;
        }

        private bool SaveData() {
            return SavePhyNirooDegree() && SavePhyJanbazSoldier();
        }

        private bool SavePhyJanbazSoldier() {
            if (chkJanbaz.Checked) {
                if (mtxtProfessionalKJanbaz.Value > 0) {
                    KValue.JanbazProfessionalK = (int) mtxtProfessionalKJanbaz.Value;
                }
                else
                {
                    KValue.JanbazProfessionalK = 0;
                }

                if (mtxtTechnicalKJanbaz.Value > 0) {
                    KValue.JanbazTechnicalK = (int)mtxtTechnicalKJanbaz.Value;
                }
                else
                {
                    KValue.JanbazTechnicalK = 0;
                }
            }
            else
            {
                KValue.JanbazProfessionalK = 0;
                KValue.JanbazTechnicalK = 0;
            }


            if (chkSoldier.Checked)
            {
                if (mtxtProfessionalKSoldier.Value > 0)
                {
                    KValue.SoldierProfessionalK = (int) mtxtProfessionalKSoldier.Value;
                }
                else
                {
                    KValue.SoldierProfessionalK = 0;
                }

                if (mtxtTechnicalKSoldier.Value > 0)
                {
                    KValue.SoldierTechnicalK = (int)mtxtTechnicalKSoldier.Value;
                }
                else
                {
                    KValue.SoldierTechnicalK = 0;
                }

                if (mtxtFranchiseProfessionalSoldier.Value > 0)
                {
                    KValue.PhySoldierProfessionalKFranchise = (int)mtxtFranchiseProfessionalSoldier.Value;
                }
                else
                {
                    KValue.PhySoldierProfessionalKFranchise = 0;
                }

                if (mtxtFranchiseTechnicalSoldier.Value > 0)
                {
                    KValue.PhySoldierTechnicalKFranchise = (int)mtxtFranchiseTechnicalSoldier.Value;
                }
                else
                {
                    KValue.PhySoldierTechnicalKFranchise = 0;
                }
            }
            else
            {
                KValue.PhySoldierProfessionalKFranchise = 0;
                KValue.PhySoldierTechnicalKFranchise = 0;

                KValue.SoldierTechnicalK = 0;
                KValue.SoldierProfessionalK = 0;
            }

            return true;
        }

        private bool SavePhyNirooDegree() {
            if (chkPhyNirooKDegree.Checked) {
                if (rbPhyNirooKDegree1.Checked) {
                    KValue.PhyNirooKDegree = 1;
                    KValue.NirooProfessionalK = (int)mtxtProfessionalK1.Value;
                    KValue.NirooTechnicalK = (int)mtxtTechnicalK1.Value;
                    KValue.PhyNirooProfessionalKFranchise = (int)mtxtFranchiseProfessional1.Value;
                    KValue.PhyNirooTechnicalKFranchise = (int)mtxtFranchiseTechnical1.Value;
                    return true;
                } else if (rbPhyNirooKDegree2.Checked) {
                    KValue.PhyNirooKDegree = 2;
                    KValue.NirooProfessionalK = (int)mtxtProfessionalK2.Value;
                    KValue.NirooTechnicalK = (int)mtxtTechnicalK2.Value;
                    KValue.PhyNirooProfessionalKFranchise = (int)mtxtFranchiseProfessional2.Value;
                    KValue.PhyNirooTechnicalKFranchise = (int)mtxtFranchiseTechnical2.Value;
                    return true;
                } else if (rbPhyNirooKDegree3.Checked) {
                    KValue.PhyNirooKDegree = 3;
                    KValue.NirooProfessionalK = (int)mtxtProfessionalK3.Value;
                    KValue.NirooTechnicalK = (int)mtxtTechnicalK3.Value;
                    KValue.PhyNirooProfessionalKFranchise = (int)mtxtFranchiseProfessional3.Value;
                    KValue.PhyNirooTechnicalKFranchise = (int)mtxtFranchiseTechnical3.Value;
                    return true;
                } else if (rbPhyNirooKDegree4.Checked) {
                    KValue.PhyNirooKDegree = 4;
                    KValue.NirooProfessionalK = (int)mtxtProfessionalK4.Value;
                    KValue.NirooTechnicalK = (int)mtxtTechnicalK4.Value;
                    KValue.PhyNirooProfessionalKFranchise = (int)mtxtFranchiseProfessional4.Value;
                    KValue.PhyNirooTechnicalKFranchise = (int)mtxtFranchiseTechnical4.Value;
                    return true;
                }
            }
            KValue.PhyNirooKDegree = 0;
            KValue.NirooProfessionalK = 0;
            KValue.NirooTechnicalK = 0;
            KValue.PhyNirooProfessionalKFranchise = 0;
            KValue.PhyNirooTechnicalKFranchise = 0;
            return true;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPhyPriceNiroo));
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlPriceType = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.chkPhyNirooKDegree = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lblHeaderTecValue = new System.Windows.Forms.Label();
            this.mtxtProfessionalK2 = new BralaTix.MoneyTextBox();
            this.rbPhyNirooKDegree1 = new System.Windows.Forms.RadioButton();
            this.mtxtProfessionalK1 = new BralaTix.MoneyTextBox();
            this.rbPhyNirooKDegree2 = new System.Windows.Forms.RadioButton();
            this.rbPhyNirooKDegree3 = new System.Windows.Forms.RadioButton();
            this.rbPhyNirooKDegree4 = new System.Windows.Forms.RadioButton();
            this.mtxtProfessionalK3 = new BralaTix.MoneyTextBox();
            this.mtxtProfessionalK4 = new BralaTix.MoneyTextBox();
            this.mtxtTechnicalK4 = new BralaTix.MoneyTextBox();
            this.mtxtTechnicalK3 = new BralaTix.MoneyTextBox();
            this.mtxtTechnicalK2 = new BralaTix.MoneyTextBox();
            this.mtxtTechnicalK1 = new BralaTix.MoneyTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.lblHeaderTecFranshiz = new System.Windows.Forms.Label();
            this.mtxtFranchiseProfessional1 = new BralaTix.MoneyTextBox();
            this.mtxtFranchiseProfessional2 = new BralaTix.MoneyTextBox();
            this.mtxtFranchiseProfessional3 = new BralaTix.MoneyTextBox();
            this.mtxtFranchiseProfessional4 = new BralaTix.MoneyTextBox();
            this.mtxtFranchiseTechnical4 = new BralaTix.MoneyTextBox();
            this.mtxtFranchiseTechnical3 = new BralaTix.MoneyTextBox();
            this.mtxtFranchiseTechnical2 = new BralaTix.MoneyTextBox();
            this.mtxtFranchiseTechnical1 = new BralaTix.MoneyTextBox();
            this.mtxtProfessionalKJanbaz = new BralaTix.MoneyTextBox();
            this.mtxtTechnicalKJanbaz = new BralaTix.MoneyTextBox();
            this.mtxtFranchiseProfessionalJanbaz = new BralaTix.MoneyTextBox();
            this.mtxtFranchiseTechnicalJanbaz = new BralaTix.MoneyTextBox();
            this.mtxtFranchiseTechnicalSoldier = new BralaTix.MoneyTextBox();
            this.mtxtFranchiseProfessionalSoldier = new BralaTix.MoneyTextBox();
            this.mtxtTechnicalKSoldier = new BralaTix.MoneyTextBox();
            this.mtxtProfessionalKSoldier = new BralaTix.MoneyTextBox();
            this.chkJanbaz = new System.Windows.Forms.CheckBox();
            this.chkSoldier = new System.Windows.Forms.CheckBox();
            this.btnUpdatePrice = new BralaTix.ParizButton();
            this.pnlMain.SuspendLayout();
            this.pnlPriceType.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMain.Controls.Add(this.pnlPriceType);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.pnlMain.Size = new System.Drawing.Size(674, 335);
            this.pnlMain.TabIndex = 0;
            // 
            // pnlPriceType
            // 
            this.pnlPriceType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPriceType.Controls.Add(this.tableLayoutPanel2);
            this.pnlPriceType.Controls.Add(this.btnUpdatePrice);
            this.pnlPriceType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPriceType.Location = new System.Drawing.Point(0, 0);
            this.pnlPriceType.Name = "pnlPriceType";
            this.pnlPriceType.Size = new System.Drawing.Size(672, 333);
            this.pnlPriceType.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel2.ColumnCount = 5;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel2.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.chkPhyNirooKDegree, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.label3, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblHeaderTecValue, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.mtxtProfessionalK2, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.rbPhyNirooKDegree1, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.mtxtProfessionalK1, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.rbPhyNirooKDegree2, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.rbPhyNirooKDegree3, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.rbPhyNirooKDegree4, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.mtxtProfessionalK3, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.mtxtProfessionalK4, 1, 5);
            this.tableLayoutPanel2.Controls.Add(this.mtxtTechnicalK4, 2, 5);
            this.tableLayoutPanel2.Controls.Add(this.mtxtTechnicalK3, 2, 4);
            this.tableLayoutPanel2.Controls.Add(this.mtxtTechnicalK2, 2, 3);
            this.tableLayoutPanel2.Controls.Add(this.mtxtTechnicalK1, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.label6, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblHeaderTecFranshiz, 4, 1);
            this.tableLayoutPanel2.Controls.Add(this.mtxtFranchiseProfessional1, 3, 2);
            this.tableLayoutPanel2.Controls.Add(this.mtxtFranchiseProfessional2, 3, 3);
            this.tableLayoutPanel2.Controls.Add(this.mtxtFranchiseProfessional3, 3, 4);
            this.tableLayoutPanel2.Controls.Add(this.mtxtFranchiseProfessional4, 3, 5);
            this.tableLayoutPanel2.Controls.Add(this.mtxtFranchiseTechnical4, 4, 5);
            this.tableLayoutPanel2.Controls.Add(this.mtxtFranchiseTechnical3, 4, 4);
            this.tableLayoutPanel2.Controls.Add(this.mtxtFranchiseTechnical2, 4, 3);
            this.tableLayoutPanel2.Controls.Add(this.mtxtFranchiseTechnical1, 4, 2);
            this.tableLayoutPanel2.Controls.Add(this.mtxtProfessionalKJanbaz, 1, 6);
            this.tableLayoutPanel2.Controls.Add(this.mtxtTechnicalKJanbaz, 2, 6);
            this.tableLayoutPanel2.Controls.Add(this.mtxtFranchiseProfessionalJanbaz, 3, 6);
            this.tableLayoutPanel2.Controls.Add(this.mtxtFranchiseTechnicalJanbaz, 4, 6);
            this.tableLayoutPanel2.Controls.Add(this.mtxtFranchiseTechnicalSoldier, 4, 7);
            this.tableLayoutPanel2.Controls.Add(this.mtxtFranchiseProfessionalSoldier, 3, 7);
            this.tableLayoutPanel2.Controls.Add(this.mtxtTechnicalKSoldier, 2, 7);
            this.tableLayoutPanel2.Controls.Add(this.mtxtProfessionalKSoldier, 1, 7);
            this.tableLayoutPanel2.Controls.Add(this.chkJanbaz, 0, 6);
            this.tableLayoutPanel2.Controls.Add(this.chkSoldier, 0, 7);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(4, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 8;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(662, 282);
            this.tableLayoutPanel2.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(533, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(125, 34);
            this.label1.TabIndex = 0;
            this.label1.Text = "گروه بندی";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkPhyNirooKDegree
            // 
            this.chkPhyNirooKDegree.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.chkPhyNirooKDegree, 5);
            this.chkPhyNirooKDegree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkPhyNirooKDegree.Location = new System.Drawing.Point(1, 1);
            this.chkPhyNirooKDegree.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.chkPhyNirooKDegree.Name = "chkPhyNirooKDegree";
            this.chkPhyNirooKDegree.Size = new System.Drawing.Size(650, 34);
            this.chkPhyNirooKDegree.TabIndex = 1;
            this.chkPhyNirooKDegree.Text = "محاسبه تعرفه بیمه نیروهای مسلح براساس گروه بندی مرکز فیزیوتراپی - مراکز با ماهیت خصوصی";
            this.chkPhyNirooKDegree.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Location = new System.Drawing.Point(401, 36);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(125, 34);
            this.label3.TabIndex = 0;
            this.label3.Text = "ضریب ریالی کا حرفه ای";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHeaderTecValue
            // 
            this.lblHeaderTecValue.AutoSize = true;
            this.lblHeaderTecValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeaderTecValue.Location = new System.Drawing.Point(269, 36);
            this.lblHeaderTecValue.Name = "lblHeaderTecValue";
            this.lblHeaderTecValue.Size = new System.Drawing.Size(125, 34);
            this.lblHeaderTecValue.TabIndex = 0;
            this.lblHeaderTecValue.Text = "ضریب ریالی کا فنی";
            this.lblHeaderTecValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // mtxtProfessionalK2
            // 
            this.mtxtProfessionalK2._BackColor = System.Drawing.Color.White;
            this.mtxtProfessionalK2._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtProfessionalK2._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtProfessionalK2.AutoSize = true;
            this.mtxtProfessionalK2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mtxtProfessionalK2.Enabled = false;
            this.mtxtProfessionalK2.ForeColor = System.Drawing.Color.Black;
            this.mtxtProfessionalK2.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtxtProfessionalK2.Location = new System.Drawing.Point(418, 112);
            this.mtxtProfessionalK2.Margin = new System.Windows.Forms.Padding(20, 6, 20, 20);
            this.mtxtProfessionalK2.MaxLength = 7;
            this.mtxtProfessionalK2.Name = "mtxtProfessionalK2";
            this.mtxtProfessionalK2.ReadOnly = false;
            this.mtxtProfessionalK2.Size = new System.Drawing.Size(91, 22);
            this.mtxtProfessionalK2.TabIndex = 7;
            this.mtxtProfessionalK2.Value = 165000L;
            // 
            // rbPhyNirooKDegree1
            // 
            this.rbPhyNirooKDegree1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbPhyNirooKDegree1.Enabled = false;
            this.rbPhyNirooKDegree1.Location = new System.Drawing.Point(533, 74);
            this.rbPhyNirooKDegree1.Name = "rbPhyNirooKDegree1";
            this.rbPhyNirooKDegree1.Size = new System.Drawing.Size(125, 28);
            this.rbPhyNirooKDegree1.TabIndex = 0;
            this.rbPhyNirooKDegree1.TabStop = true;
            this.rbPhyNirooKDegree1.Text = "درجه یک";
            this.rbPhyNirooKDegree1.UseVisualStyleBackColor = true;
            // 
            // mtxtProfessionalK1
            // 
            this.mtxtProfessionalK1._BackColor = System.Drawing.Color.White;
            this.mtxtProfessionalK1._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtProfessionalK1._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtProfessionalK1.AutoSize = true;
            this.mtxtProfessionalK1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mtxtProfessionalK1.Enabled = false;
            this.mtxtProfessionalK1.ForeColor = System.Drawing.Color.Black;
            this.mtxtProfessionalK1.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtxtProfessionalK1.Location = new System.Drawing.Point(418, 77);
            this.mtxtProfessionalK1.Margin = new System.Windows.Forms.Padding(20, 6, 20, 20);
            this.mtxtProfessionalK1.MaxLength = 7;
            this.mtxtProfessionalK1.Name = "mtxtProfessionalK1";
            this.mtxtProfessionalK1.ReadOnly = false;
            this.mtxtProfessionalK1.Size = new System.Drawing.Size(91, 22);
            this.mtxtProfessionalK1.TabIndex = 5;
            this.mtxtProfessionalK1.Value = 175000L;
            // 
            // rbPhyNirooKDegree2
            // 
            this.rbPhyNirooKDegree2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbPhyNirooKDegree2.Enabled = false;
            this.rbPhyNirooKDegree2.Location = new System.Drawing.Point(533, 109);
            this.rbPhyNirooKDegree2.Name = "rbPhyNirooKDegree2";
            this.rbPhyNirooKDegree2.Size = new System.Drawing.Size(125, 28);
            this.rbPhyNirooKDegree2.TabIndex = 1;
            this.rbPhyNirooKDegree2.TabStop = true;
            this.rbPhyNirooKDegree2.Text = "درجه دو";
            this.rbPhyNirooKDegree2.UseVisualStyleBackColor = true;
            // 
            // rbPhyNirooKDegree3
            // 
            this.rbPhyNirooKDegree3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbPhyNirooKDegree3.Enabled = false;
            this.rbPhyNirooKDegree3.Location = new System.Drawing.Point(533, 144);
            this.rbPhyNirooKDegree3.Name = "rbPhyNirooKDegree3";
            this.rbPhyNirooKDegree3.Size = new System.Drawing.Size(125, 28);
            this.rbPhyNirooKDegree3.TabIndex = 2;
            this.rbPhyNirooKDegree3.TabStop = true;
            this.rbPhyNirooKDegree3.Text = "درجه سه";
            this.rbPhyNirooKDegree3.UseVisualStyleBackColor = true;
            // 
            // rbPhyNirooKDegree4
            // 
            this.rbPhyNirooKDegree4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbPhyNirooKDegree4.Enabled = false;
            this.rbPhyNirooKDegree4.Location = new System.Drawing.Point(533, 179);
            this.rbPhyNirooKDegree4.Name = "rbPhyNirooKDegree4";
            this.rbPhyNirooKDegree4.Size = new System.Drawing.Size(125, 28);
            this.rbPhyNirooKDegree4.TabIndex = 3;
            this.rbPhyNirooKDegree4.TabStop = true;
            this.rbPhyNirooKDegree4.Text = "درجه چهار";
            this.rbPhyNirooKDegree4.UseVisualStyleBackColor = true;
            // 
            // mtxtProfessionalK3
            // 
            this.mtxtProfessionalK3._BackColor = System.Drawing.Color.White;
            this.mtxtProfessionalK3._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtProfessionalK3._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtProfessionalK3.AutoSize = true;
            this.mtxtProfessionalK3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mtxtProfessionalK3.Enabled = false;
            this.mtxtProfessionalK3.ForeColor = System.Drawing.Color.Black;
            this.mtxtProfessionalK3.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtxtProfessionalK3.Location = new System.Drawing.Point(418, 147);
            this.mtxtProfessionalK3.Margin = new System.Windows.Forms.Padding(20, 6, 20, 20);
            this.mtxtProfessionalK3.MaxLength = 7;
            this.mtxtProfessionalK3.Name = "mtxtProfessionalK3";
            this.mtxtProfessionalK3.ReadOnly = false;
            this.mtxtProfessionalK3.Size = new System.Drawing.Size(91, 22);
            this.mtxtProfessionalK3.TabIndex = 9;
            this.mtxtProfessionalK3.Value = 155000L;
            // 
            // mtxtProfessionalK4
            // 
            this.mtxtProfessionalK4._BackColor = System.Drawing.Color.White;
            this.mtxtProfessionalK4._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtProfessionalK4._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtProfessionalK4.AutoSize = true;
            this.mtxtProfessionalK4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mtxtProfessionalK4.Enabled = false;
            this.mtxtProfessionalK4.ForeColor = System.Drawing.Color.Black;
            this.mtxtProfessionalK4.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtxtProfessionalK4.Location = new System.Drawing.Point(418, 182);
            this.mtxtProfessionalK4.Margin = new System.Windows.Forms.Padding(20, 6, 20, 20);
            this.mtxtProfessionalK4.MaxLength = 7;
            this.mtxtProfessionalK4.Name = "mtxtProfessionalK4";
            this.mtxtProfessionalK4.ReadOnly = false;
            this.mtxtProfessionalK4.Size = new System.Drawing.Size(91, 22);
            this.mtxtProfessionalK4.TabIndex = 11;
            this.mtxtProfessionalK4.Value = 150000L;
            // 
            // mtxtTechnicalK4
            // 
            this.mtxtTechnicalK4._BackColor = System.Drawing.Color.White;
            this.mtxtTechnicalK4._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtTechnicalK4._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtTechnicalK4.AutoSize = true;
            this.mtxtTechnicalK4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mtxtTechnicalK4.Enabled = false;
            this.mtxtTechnicalK4.ForeColor = System.Drawing.Color.Black;
            this.mtxtTechnicalK4.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtxtTechnicalK4.Location = new System.Drawing.Point(286, 182);
            this.mtxtTechnicalK4.Margin = new System.Windows.Forms.Padding(20, 6, 20, 20);
            this.mtxtTechnicalK4.MaxLength = 7;
            this.mtxtTechnicalK4.Name = "mtxtTechnicalK4";
            this.mtxtTechnicalK4.ReadOnly = false;
            this.mtxtTechnicalK4.Size = new System.Drawing.Size(91, 22);
            this.mtxtTechnicalK4.TabIndex = 12;
            this.mtxtTechnicalK4.Value = 150000L;
            // 
            // mtxtTechnicalK3
            // 
            this.mtxtTechnicalK3._BackColor = System.Drawing.Color.White;
            this.mtxtTechnicalK3._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtTechnicalK3._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtTechnicalK3.AutoSize = true;
            this.mtxtTechnicalK3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mtxtTechnicalK3.Enabled = false;
            this.mtxtTechnicalK3.ForeColor = System.Drawing.Color.Black;
            this.mtxtTechnicalK3.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtxtTechnicalK3.Location = new System.Drawing.Point(286, 147);
            this.mtxtTechnicalK3.Margin = new System.Windows.Forms.Padding(20, 6, 20, 20);
            this.mtxtTechnicalK3.MaxLength = 7;
            this.mtxtTechnicalK3.Name = "mtxtTechnicalK3";
            this.mtxtTechnicalK3.ReadOnly = false;
            this.mtxtTechnicalK3.Size = new System.Drawing.Size(91, 22);
            this.mtxtTechnicalK3.TabIndex = 10;
            this.mtxtTechnicalK3.Value = 155500L;
            // 
            // mtxtTechnicalK2
            // 
            this.mtxtTechnicalK2._BackColor = System.Drawing.Color.White;
            this.mtxtTechnicalK2._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtTechnicalK2._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtTechnicalK2.AutoSize = true;
            this.mtxtTechnicalK2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mtxtTechnicalK2.Enabled = false;
            this.mtxtTechnicalK2.ForeColor = System.Drawing.Color.Black;
            this.mtxtTechnicalK2.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtxtTechnicalK2.Location = new System.Drawing.Point(286, 112);
            this.mtxtTechnicalK2.Margin = new System.Windows.Forms.Padding(20, 6, 20, 20);
            this.mtxtTechnicalK2.MaxLength = 7;
            this.mtxtTechnicalK2.Name = "mtxtTechnicalK2";
            this.mtxtTechnicalK2.ReadOnly = false;
            this.mtxtTechnicalK2.Size = new System.Drawing.Size(91, 22);
            this.mtxtTechnicalK2.TabIndex = 8;
            this.mtxtTechnicalK2.Value = 165000L;
            // 
            // mtxtTechnicalK1
            // 
            this.mtxtTechnicalK1._BackColor = System.Drawing.Color.White;
            this.mtxtTechnicalK1._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtTechnicalK1._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtTechnicalK1.AutoSize = true;
            this.mtxtTechnicalK1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mtxtTechnicalK1.Enabled = false;
            this.mtxtTechnicalK1.ForeColor = System.Drawing.Color.Black;
            this.mtxtTechnicalK1.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtxtTechnicalK1.Location = new System.Drawing.Point(286, 77);
            this.mtxtTechnicalK1.Margin = new System.Windows.Forms.Padding(20, 6, 20, 20);
            this.mtxtTechnicalK1.MaxLength = 7;
            this.mtxtTechnicalK1.Name = "mtxtTechnicalK1";
            this.mtxtTechnicalK1.ReadOnly = false;
            this.mtxtTechnicalK1.Size = new System.Drawing.Size(91, 22);
            this.mtxtTechnicalK1.TabIndex = 6;
            this.mtxtTechnicalK1.Value = 175000L;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.Location = new System.Drawing.Point(137, 36);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(125, 34);
            this.label6.TabIndex = 13;
            this.label6.Text = "فرانشیز ضریب حرفه ای";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHeaderTecFranshiz
            // 
            this.lblHeaderTecFranshiz.AutoSize = true;
            this.lblHeaderTecFranshiz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeaderTecFranshiz.Location = new System.Drawing.Point(4, 36);
            this.lblHeaderTecFranshiz.Name = "lblHeaderTecFranshiz";
            this.lblHeaderTecFranshiz.Size = new System.Drawing.Size(126, 34);
            this.lblHeaderTecFranshiz.TabIndex = 13;
            this.lblHeaderTecFranshiz.Text = "فرانشیز ضریب فنی";
            this.lblHeaderTecFranshiz.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // mtxtFranchiseProfessional1
            // 
            this.mtxtFranchiseProfessional1._BackColor = System.Drawing.Color.White;
            this.mtxtFranchiseProfessional1._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtFranchiseProfessional1._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtFranchiseProfessional1.AutoSize = true;
            this.mtxtFranchiseProfessional1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mtxtFranchiseProfessional1.Enabled = false;
            this.mtxtFranchiseProfessional1.ForeColor = System.Drawing.Color.Black;
            this.mtxtFranchiseProfessional1.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtxtFranchiseProfessional1.Location = new System.Drawing.Point(154, 77);
            this.mtxtFranchiseProfessional1.Margin = new System.Windows.Forms.Padding(20, 6, 20, 20);
            this.mtxtFranchiseProfessional1.MaxLength = 7;
            this.mtxtFranchiseProfessional1.Name = "mtxtFranchiseProfessional1";
            this.mtxtFranchiseProfessional1.ReadOnly = false;
            this.mtxtFranchiseProfessional1.Size = new System.Drawing.Size(91, 22);
            this.mtxtFranchiseProfessional1.TabIndex = 6;
            this.mtxtFranchiseProfessional1.Value = 58560L;
            // 
            // mtxtFranchiseProfessional2
            // 
            this.mtxtFranchiseProfessional2._BackColor = System.Drawing.Color.White;
            this.mtxtFranchiseProfessional2._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtFranchiseProfessional2._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtFranchiseProfessional2.AutoSize = true;
            this.mtxtFranchiseProfessional2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mtxtFranchiseProfessional2.Enabled = false;
            this.mtxtFranchiseProfessional2.ForeColor = System.Drawing.Color.Black;
            this.mtxtFranchiseProfessional2.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtxtFranchiseProfessional2.Location = new System.Drawing.Point(154, 112);
            this.mtxtFranchiseProfessional2.Margin = new System.Windows.Forms.Padding(20, 6, 20, 20);
            this.mtxtFranchiseProfessional2.MaxLength = 7;
            this.mtxtFranchiseProfessional2.Name = "mtxtFranchiseProfessional2";
            this.mtxtFranchiseProfessional2.ReadOnly = false;
            this.mtxtFranchiseProfessional2.Size = new System.Drawing.Size(91, 22);
            this.mtxtFranchiseProfessional2.TabIndex = 6;
            this.mtxtFranchiseProfessional2.Value = 58560L;
            // 
            // mtxtFranchiseProfessional3
            // 
            this.mtxtFranchiseProfessional3._BackColor = System.Drawing.Color.White;
            this.mtxtFranchiseProfessional3._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtFranchiseProfessional3._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtFranchiseProfessional3.AutoSize = true;
            this.mtxtFranchiseProfessional3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mtxtFranchiseProfessional3.Enabled = false;
            this.mtxtFranchiseProfessional3.ForeColor = System.Drawing.Color.Black;
            this.mtxtFranchiseProfessional3.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtxtFranchiseProfessional3.Location = new System.Drawing.Point(154, 147);
            this.mtxtFranchiseProfessional3.Margin = new System.Windows.Forms.Padding(20, 6, 20, 20);
            this.mtxtFranchiseProfessional3.MaxLength = 7;
            this.mtxtFranchiseProfessional3.Name = "mtxtFranchiseProfessional3";
            this.mtxtFranchiseProfessional3.ReadOnly = false;
            this.mtxtFranchiseProfessional3.Size = new System.Drawing.Size(91, 22);
            this.mtxtFranchiseProfessional3.TabIndex = 6;
            this.mtxtFranchiseProfessional3.Value = 58560L;
            // 
            // mtxtFranchiseProfessional4
            // 
            this.mtxtFranchiseProfessional4._BackColor = System.Drawing.Color.White;
            this.mtxtFranchiseProfessional4._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtFranchiseProfessional4._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtFranchiseProfessional4.AutoSize = true;
            this.mtxtFranchiseProfessional4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mtxtFranchiseProfessional4.Enabled = false;
            this.mtxtFranchiseProfessional4.ForeColor = System.Drawing.Color.Black;
            this.mtxtFranchiseProfessional4.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtxtFranchiseProfessional4.Location = new System.Drawing.Point(154, 182);
            this.mtxtFranchiseProfessional4.Margin = new System.Windows.Forms.Padding(20, 6, 20, 20);
            this.mtxtFranchiseProfessional4.MaxLength = 7;
            this.mtxtFranchiseProfessional4.Name = "mtxtFranchiseProfessional4";
            this.mtxtFranchiseProfessional4.ReadOnly = false;
            this.mtxtFranchiseProfessional4.Size = new System.Drawing.Size(91, 22);
            this.mtxtFranchiseProfessional4.TabIndex = 6;
            this.mtxtFranchiseProfessional4.Value = 58560L;
            // 
            // mtxtFranchiseTechnical4
            // 
            this.mtxtFranchiseTechnical4._BackColor = System.Drawing.Color.White;
            this.mtxtFranchiseTechnical4._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtFranchiseTechnical4._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtFranchiseTechnical4.AutoSize = true;
            this.mtxtFranchiseTechnical4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mtxtFranchiseTechnical4.Enabled = false;
            this.mtxtFranchiseTechnical4.ForeColor = System.Drawing.Color.Black;
            this.mtxtFranchiseTechnical4.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtxtFranchiseTechnical4.Location = new System.Drawing.Point(21, 182);
            this.mtxtFranchiseTechnical4.Margin = new System.Windows.Forms.Padding(20, 6, 20, 20);
            this.mtxtFranchiseTechnical4.MaxLength = 7;
            this.mtxtFranchiseTechnical4.Name = "mtxtFranchiseTechnical4";
            this.mtxtFranchiseTechnical4.ReadOnly = false;
            this.mtxtFranchiseTechnical4.Size = new System.Drawing.Size(92, 22);
            this.mtxtFranchiseTechnical4.TabIndex = 6;
            this.mtxtFranchiseTechnical4.Value = 0L;
            // 
            // mtxtFranchiseTechnical3
            // 
            this.mtxtFranchiseTechnical3._BackColor = System.Drawing.Color.White;
            this.mtxtFranchiseTechnical3._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtFranchiseTechnical3._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtFranchiseTechnical3.AutoSize = true;
            this.mtxtFranchiseTechnical3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mtxtFranchiseTechnical3.Enabled = false;
            this.mtxtFranchiseTechnical3.ForeColor = System.Drawing.Color.Black;
            this.mtxtFranchiseTechnical3.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtxtFranchiseTechnical3.Location = new System.Drawing.Point(21, 147);
            this.mtxtFranchiseTechnical3.Margin = new System.Windows.Forms.Padding(20, 6, 20, 20);
            this.mtxtFranchiseTechnical3.MaxLength = 7;
            this.mtxtFranchiseTechnical3.Name = "mtxtFranchiseTechnical3";
            this.mtxtFranchiseTechnical3.ReadOnly = false;
            this.mtxtFranchiseTechnical3.Size = new System.Drawing.Size(92, 22);
            this.mtxtFranchiseTechnical3.TabIndex = 6;
            this.mtxtFranchiseTechnical3.Value = 0L;
            // 
            // mtxtFranchiseTechnical2
            // 
            this.mtxtFranchiseTechnical2._BackColor = System.Drawing.Color.White;
            this.mtxtFranchiseTechnical2._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtFranchiseTechnical2._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtFranchiseTechnical2.AutoSize = true;
            this.mtxtFranchiseTechnical2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mtxtFranchiseTechnical2.Enabled = false;
            this.mtxtFranchiseTechnical2.ForeColor = System.Drawing.Color.Black;
            this.mtxtFranchiseTechnical2.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtxtFranchiseTechnical2.Location = new System.Drawing.Point(21, 112);
            this.mtxtFranchiseTechnical2.Margin = new System.Windows.Forms.Padding(20, 6, 20, 20);
            this.mtxtFranchiseTechnical2.MaxLength = 7;
            this.mtxtFranchiseTechnical2.Name = "mtxtFranchiseTechnical2";
            this.mtxtFranchiseTechnical2.ReadOnly = false;
            this.mtxtFranchiseTechnical2.Size = new System.Drawing.Size(92, 22);
            this.mtxtFranchiseTechnical2.TabIndex = 6;
            this.mtxtFranchiseTechnical2.Value = 0L;
            // 
            // mtxtFranchiseTechnical1
            // 
            this.mtxtFranchiseTechnical1._BackColor = System.Drawing.Color.White;
            this.mtxtFranchiseTechnical1._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtFranchiseTechnical1._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtFranchiseTechnical1.AutoSize = true;
            this.mtxtFranchiseTechnical1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mtxtFranchiseTechnical1.Enabled = false;
            this.mtxtFranchiseTechnical1.ForeColor = System.Drawing.Color.Black;
            this.mtxtFranchiseTechnical1.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtxtFranchiseTechnical1.Location = new System.Drawing.Point(21, 77);
            this.mtxtFranchiseTechnical1.Margin = new System.Windows.Forms.Padding(20, 6, 20, 20);
            this.mtxtFranchiseTechnical1.MaxLength = 7;
            this.mtxtFranchiseTechnical1.Name = "mtxtFranchiseTechnical1";
            this.mtxtFranchiseTechnical1.ReadOnly = false;
            this.mtxtFranchiseTechnical1.Size = new System.Drawing.Size(92, 22);
            this.mtxtFranchiseTechnical1.TabIndex = 6;
            this.mtxtFranchiseTechnical1.Value = 0L;
            // 
            // mtxtProfessionalKJanbaz
            // 
            this.mtxtProfessionalKJanbaz._BackColor = System.Drawing.Color.White;
            this.mtxtProfessionalKJanbaz._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtProfessionalKJanbaz._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtProfessionalKJanbaz.AutoSize = true;
            this.mtxtProfessionalKJanbaz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mtxtProfessionalKJanbaz.Enabled = false;
            this.mtxtProfessionalKJanbaz.ForeColor = System.Drawing.Color.Black;
            this.mtxtProfessionalKJanbaz.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtxtProfessionalKJanbaz.Location = new System.Drawing.Point(418, 217);
            this.mtxtProfessionalKJanbaz.Margin = new System.Windows.Forms.Padding(20, 6, 20, 20);
            this.mtxtProfessionalKJanbaz.MaxLength = 7;
            this.mtxtProfessionalKJanbaz.Name = "mtxtProfessionalKJanbaz";
            this.mtxtProfessionalKJanbaz.ReadOnly = false;
            this.mtxtProfessionalKJanbaz.Size = new System.Drawing.Size(91, 22);
            this.mtxtProfessionalKJanbaz.TabIndex = 11;
            this.mtxtProfessionalKJanbaz.Value = long.MinValue;
            // 
            // mtxtTechnicalKJanbaz
            // 
            this.mtxtTechnicalKJanbaz._BackColor = System.Drawing.Color.White;
            this.mtxtTechnicalKJanbaz._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtTechnicalKJanbaz._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtTechnicalKJanbaz.AutoSize = true;
            this.mtxtTechnicalKJanbaz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mtxtTechnicalKJanbaz.Enabled = false;
            this.mtxtTechnicalKJanbaz.ForeColor = System.Drawing.Color.Black;
            this.mtxtTechnicalKJanbaz.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtxtTechnicalKJanbaz.Location = new System.Drawing.Point(286, 217);
            this.mtxtTechnicalKJanbaz.Margin = new System.Windows.Forms.Padding(20, 6, 20, 20);
            this.mtxtTechnicalKJanbaz.MaxLength = 7;
            this.mtxtTechnicalKJanbaz.Name = "mtxtTechnicalKJanbaz";
            this.mtxtTechnicalKJanbaz.ReadOnly = false;
            this.mtxtTechnicalKJanbaz.Size = new System.Drawing.Size(91, 22);
            this.mtxtTechnicalKJanbaz.TabIndex = 11;
            this.mtxtTechnicalKJanbaz.Value = long.MinValue;
            // 
            // mtxtFranchiseProfessionalJanbaz
            // 
            this.mtxtFranchiseProfessionalJanbaz._BackColor = System.Drawing.Color.White;
            this.mtxtFranchiseProfessionalJanbaz._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtFranchiseProfessionalJanbaz._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtFranchiseProfessionalJanbaz.AutoSize = true;
            this.mtxtFranchiseProfessionalJanbaz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mtxtFranchiseProfessionalJanbaz.Enabled = false;
            this.mtxtFranchiseProfessionalJanbaz.ForeColor = System.Drawing.Color.Black;
            this.mtxtFranchiseProfessionalJanbaz.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtxtFranchiseProfessionalJanbaz.Location = new System.Drawing.Point(154, 217);
            this.mtxtFranchiseProfessionalJanbaz.Margin = new System.Windows.Forms.Padding(20, 6, 20, 20);
            this.mtxtFranchiseProfessionalJanbaz.MaxLength = 7;
            this.mtxtFranchiseProfessionalJanbaz.Name = "mtxtFranchiseProfessionalJanbaz";
            this.mtxtFranchiseProfessionalJanbaz.ReadOnly = false;
            this.mtxtFranchiseProfessionalJanbaz.Size = new System.Drawing.Size(91, 22);
            this.mtxtFranchiseProfessionalJanbaz.TabIndex = 11;
            this.mtxtFranchiseProfessionalJanbaz.Value = 0L;
            // 
            // mtxtFranchiseTechnicalJanbaz
            // 
            this.mtxtFranchiseTechnicalJanbaz._BackColor = System.Drawing.Color.White;
            this.mtxtFranchiseTechnicalJanbaz._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtFranchiseTechnicalJanbaz._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtFranchiseTechnicalJanbaz.AutoSize = true;
            this.mtxtFranchiseTechnicalJanbaz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mtxtFranchiseTechnicalJanbaz.Enabled = false;
            this.mtxtFranchiseTechnicalJanbaz.ForeColor = System.Drawing.Color.Black;
            this.mtxtFranchiseTechnicalJanbaz.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtxtFranchiseTechnicalJanbaz.Location = new System.Drawing.Point(21, 217);
            this.mtxtFranchiseTechnicalJanbaz.Margin = new System.Windows.Forms.Padding(20, 6, 20, 20);
            this.mtxtFranchiseTechnicalJanbaz.MaxLength = 7;
            this.mtxtFranchiseTechnicalJanbaz.Name = "mtxtFranchiseTechnicalJanbaz";
            this.mtxtFranchiseTechnicalJanbaz.ReadOnly = false;
            this.mtxtFranchiseTechnicalJanbaz.Size = new System.Drawing.Size(92, 22);
            this.mtxtFranchiseTechnicalJanbaz.TabIndex = 11;
            this.mtxtFranchiseTechnicalJanbaz.Value = 0L;
            // 
            // mtxtFranchiseTechnicalSoldier
            // 
            this.mtxtFranchiseTechnicalSoldier._BackColor = System.Drawing.Color.White;
            this.mtxtFranchiseTechnicalSoldier._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtFranchiseTechnicalSoldier._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtFranchiseTechnicalSoldier.AutoSize = true;
            this.mtxtFranchiseTechnicalSoldier.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mtxtFranchiseTechnicalSoldier.Enabled = false;
            this.mtxtFranchiseTechnicalSoldier.ForeColor = System.Drawing.Color.Black;
            this.mtxtFranchiseTechnicalSoldier.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtxtFranchiseTechnicalSoldier.Location = new System.Drawing.Point(21, 252);
            this.mtxtFranchiseTechnicalSoldier.Margin = new System.Windows.Forms.Padding(20, 6, 20, 20);
            this.mtxtFranchiseTechnicalSoldier.MaxLength = 7;
            this.mtxtFranchiseTechnicalSoldier.Name = "mtxtFranchiseTechnicalSoldier";
            this.mtxtFranchiseTechnicalSoldier.ReadOnly = false;
            this.mtxtFranchiseTechnicalSoldier.Size = new System.Drawing.Size(92, 22);
            this.mtxtFranchiseTechnicalSoldier.TabIndex = 11;
            this.mtxtFranchiseTechnicalSoldier.Value = long.MinValue;
            // 
            // mtxtFranchiseProfessionalSoldier
            // 
            this.mtxtFranchiseProfessionalSoldier._BackColor = System.Drawing.Color.White;
            this.mtxtFranchiseProfessionalSoldier._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtFranchiseProfessionalSoldier._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtFranchiseProfessionalSoldier.AutoSize = true;
            this.mtxtFranchiseProfessionalSoldier.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mtxtFranchiseProfessionalSoldier.Enabled = false;
            this.mtxtFranchiseProfessionalSoldier.ForeColor = System.Drawing.Color.Black;
            this.mtxtFranchiseProfessionalSoldier.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtxtFranchiseProfessionalSoldier.Location = new System.Drawing.Point(154, 252);
            this.mtxtFranchiseProfessionalSoldier.Margin = new System.Windows.Forms.Padding(20, 6, 20, 20);
            this.mtxtFranchiseProfessionalSoldier.MaxLength = 7;
            this.mtxtFranchiseProfessionalSoldier.Name = "mtxtFranchiseProfessionalSoldier";
            this.mtxtFranchiseProfessionalSoldier.ReadOnly = false;
            this.mtxtFranchiseProfessionalSoldier.Size = new System.Drawing.Size(91, 22);
            this.mtxtFranchiseProfessionalSoldier.TabIndex = 11;
            this.mtxtFranchiseProfessionalSoldier.Value = long.MinValue;
            // 
            // mtxtTechnicalKSoldier
            // 
            this.mtxtTechnicalKSoldier._BackColor = System.Drawing.Color.White;
            this.mtxtTechnicalKSoldier._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtTechnicalKSoldier._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtTechnicalKSoldier.AutoSize = true;
            this.mtxtTechnicalKSoldier.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mtxtTechnicalKSoldier.Enabled = false;
            this.mtxtTechnicalKSoldier.ForeColor = System.Drawing.Color.Black;
            this.mtxtTechnicalKSoldier.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtxtTechnicalKSoldier.Location = new System.Drawing.Point(286, 252);
            this.mtxtTechnicalKSoldier.Margin = new System.Windows.Forms.Padding(20, 6, 20, 20);
            this.mtxtTechnicalKSoldier.MaxLength = 7;
            this.mtxtTechnicalKSoldier.Name = "mtxtTechnicalKSoldier";
            this.mtxtTechnicalKSoldier.ReadOnly = false;
            this.mtxtTechnicalKSoldier.Size = new System.Drawing.Size(91, 22);
            this.mtxtTechnicalKSoldier.TabIndex = 11;
            this.mtxtTechnicalKSoldier.Value = long.MinValue;
            // 
            // mtxtProfessionalKSoldier
            // 
            this.mtxtProfessionalKSoldier._BackColor = System.Drawing.Color.White;
            this.mtxtProfessionalKSoldier._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtProfessionalKSoldier._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtProfessionalKSoldier.AutoSize = true;
            this.mtxtProfessionalKSoldier.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mtxtProfessionalKSoldier.Enabled = false;
            this.mtxtProfessionalKSoldier.ForeColor = System.Drawing.Color.Black;
            this.mtxtProfessionalKSoldier.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtxtProfessionalKSoldier.Location = new System.Drawing.Point(418, 252);
            this.mtxtProfessionalKSoldier.Margin = new System.Windows.Forms.Padding(20, 6, 20, 20);
            this.mtxtProfessionalKSoldier.MaxLength = 7;
            this.mtxtProfessionalKSoldier.Name = "mtxtProfessionalKSoldier";
            this.mtxtProfessionalKSoldier.ReadOnly = false;
            this.mtxtProfessionalKSoldier.Size = new System.Drawing.Size(91, 22);
            this.mtxtProfessionalKSoldier.TabIndex = 11;
            this.mtxtProfessionalKSoldier.Value = long.MinValue;
            // 
            // chkJanbaz
            // 
            this.chkJanbaz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkJanbaz.Location = new System.Drawing.Point(531, 211);
            this.chkJanbaz.Margin = new System.Windows.Forms.Padding(10, 0, 1, 0);
            this.chkJanbaz.Name = "chkJanbaz";
            this.chkJanbaz.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.chkJanbaz.Size = new System.Drawing.Size(120, 34);
            this.chkJanbaz.TabIndex = 1;
            this.chkJanbaz.Text = "تعرفه جانبازان";
            this.chkJanbaz.UseVisualStyleBackColor = true;
            // 
            // chkSoldier
            // 
            this.chkSoldier.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkSoldier.Location = new System.Drawing.Point(531, 246);
            this.chkSoldier.Margin = new System.Windows.Forms.Padding(10, 0, 1, 0);
            this.chkSoldier.Name = "chkSoldier";
            this.chkSoldier.Size = new System.Drawing.Size(120, 35);
            this.chkSoldier.TabIndex = 1;
            this.chkSoldier.Text = "تعرفه وظیفه";
            this.chkSoldier.UseVisualStyleBackColor = true;
            // 
            // btnUpdatePrice
            // 
            this.btnUpdatePrice.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnUpdatePrice.ButtonMode = BralaTix.ParizButton.Mode.Confirm;
            this.btnUpdatePrice.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdatePrice.Image")));
            this.btnUpdatePrice.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUpdatePrice.Location = new System.Drawing.Point(302, 293);
            this.btnUpdatePrice.Name = "btnUpdatePrice";
            this.btnUpdatePrice.Size = new System.Drawing.Size(67, 29);
            this.btnUpdatePrice.TabIndex = 0;
            this.btnUpdatePrice.Text = "تاييد";
            this.btnUpdatePrice.TextAdv = "";
            this.btnUpdatePrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUpdatePrice.Click += new System.EventHandler(this.btnUpdatePrice_Click);
            // 
            // frmPhyPriceNiroo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(674, 335);
            this.Controls.Add(this.pnlMain);
            this.MaximumSize = new System.Drawing.Size(690, 374);
            this.MinimumSize = new System.Drawing.Size(690, 374);
            this.Name = "frmPhyPriceNiroo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "تعرفه فیزیوتراپی بیمه نیروهای مسلح";
            this.pnlMain.ResumeLayout(false);
            this.pnlPriceType.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
