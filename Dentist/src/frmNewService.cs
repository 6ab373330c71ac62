/*
 * Lets the user view and change the price of one dental service, in one of two modes picked by the
 * constructor: a Salamat row in priceGroup or a Niroo row (insurance type 104) in ServiceDetail2.
 * Construction fills the group combo box, loads the chosen row and removes the tab page of the
 * other mode, so only one price layout is left. Loading and several TextChange handlers work out
 * patient and insurer shares from the stored prices and the Parameters settings. Save runs
 * CheckValidation, then SaveToDatabase, which writes one UPDATE keyed by OldServiceID, then
 * refreshes the shared service list and closes with DialogResult.Yes. The load, check and save
 * methods log numbered errors, show a message and return false rather than throwing.
 */
namespace Dentist
{
    using BralaTix;
    using DordeRa;
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;

    /// <summary>
    /// Callers choose the mode through the constructor. The parameterless one on its own leaves
    /// OldServiceID at 0, loads no row and keeps both tab pages.
    /// </summary>
    public class frmNewService : ParizForm
    {
        /// <summary>
        /// Key of the row being edited: gid in priceGroup for Salamat, sid in ServiceDetail2 for
        /// Niroo. It is formatted into every SQL string the form builds.
        /// </summary>
        internal int OldServiceID;
        /// <summary>
        /// Set once in the constructor. CheckValidation and SaveToDatabase branch on it, so it must
        /// match the tab page that was kept.
        /// </summary>
        private bool SalamatPrice;
        /// <summary>
        /// Dispose releases this container only when it is not null.
        /// </summary>
        private IContainer components;
        private Panel panel3;
        private Panel panel4;
        /// <summary>
        /// Read-only and filled only by the load methods. In Salamat mode it can hold the name plus
        /// the comment.
        /// </summary>
        private TextBox txtServiceName;
        /// <summary>
        /// Disabled in the designer, so it only shows the group of the loaded Niroo row and is
        /// never edited.
        /// </summary>
        private ComboBox cbServiceGroup;
        private ParizButton btnCancel;
        private ParizButton btnSave;
        private Label label10;
        private Label label2;
        /// <summary>
        /// Read-only and filled from scode. Its row is hidden in Salamat mode.
        /// </summary>
        private DigitTextBox dtxtServiceCode;
        private Label label7;
        private Label label16;
        /// <summary>
        /// The three _BasedOnK boxes are read-only outputs that LoadSalamatService and
        /// ntxtK_TextChange fill from k and the Salamat K parameters.
        /// </summary>
        private MoneyTextBox mtxtInsurance_BasedOnK;
        private Label label4;
        private MoneyTextBox mtxtSick_BasedOnK;
        private Label label3;
        private RadioButton rbFreeK;
        private RadioButton rbBasedOnK;
        private Panel pnlBasedOnK;
        private Panel pnlFreeK;
        /// <summary>
        /// The fixed Salamat prices can be edited only while rbFreeK keeps pnlFreeK enabled.
        /// SaveToDatabase reads them only when rbBasedOnK is not checked.
        /// </summary>
        private MoneyTextBox mtxtGovernmentPrice;
        private Label label8;
        private MoneyTextBox mtxtPrivatePrice;
        private Label label9;
        private MoneyTextBox mtxtTotal_BaseOnK;
        private Label label6;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label11;
        /// <summary>
        /// dtxtPriceTotal and dtxtPriceSick are the only editable boxes on the Niroo page. Their
        /// TextChange handlers keep dtxtPriceInsurance equal to their difference.
        /// </summary>
        private MoneyTextBox dtxtPriceTotal;
        private MoneyTextBox dtxtPriceSick;
        private Label label12;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label label17;
        private Label label18;
        private Panel pnlSalamat;
        private Panel pnlNiroo;
        private TableLayoutPanel tableLayoutPanel2;
        private Panel panel2;
        private Label label19;
        private TextBox txtSpecial;
        /// <summary>
        /// The public and special tariff boxes and their shares are read-only. Only the Niroo load
        /// methods write them, and nothing saves them.
        /// </summary>
        private MoneyTextBox dtxtPriceInsurance;
        private MoneyTextBox dtxtPriceSpecialInsurance;
        private MoneyTextBox dtxtPriceSpecialSick;
        private MoneyTextBox dtxtPriceSpecial;
        private MoneyTextBox dtxtPricePublicInsurance;
        private MoneyTextBox dtxtPricePublicSick;
        private MoneyTextBox dtxtPricePublic;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Panel panel1;
        private Panel panel5;
        private Panel panel6;
        private Panel panel7;
        private Panel panel8;
        private Panel panel9;
        private Panel panel10;
        private Panel panel11;
        private Panel panel12;
        private Panel pnlServiceCode;
        /// <summary>
        /// The designer makes it read-only with MaxLength 3, so its value normally comes from
        /// LoadSalamatService. Its TextChange handler recomputes the K-based boxes.
        /// </summary>
        private NumberTextBox ntxtK;

        /// <summary>
        /// Builds the controls and binds the group list. Both load methods rely on that list being
        /// bound before they run.
        /// </summary>
        public frmNewService()
        {
            this.InitializeComponent();
            // The form uses the icon of the running executable.
            this.Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            this.BackColor = MedicalVars.formBackColor;
            // With btnCancel as CancelButton, the Escape key acts like the cancel button.
            this.CancelButton = this.btnCancel;
            // The bool result is ignored. A failed group query only shows its error, and the form
            // still opens with an empty combo box.
            this.FillServiceBox();
        }

        /// <summary>
        /// Opening with only an id always loads the Niroo price.
        /// </summary>
        public frmNewService(int sid) : this(false, sid)
        {
        }

        /// <summary>
        /// this() runs first so the group combo box is filled before LoadNirooService sets its
        /// SelectedValue.
        /// </summary>
        public frmNewService(bool salamatPrice, int id) : this()
        {
            // Both fields are set before any load, because the load methods read OldServiceID and
            // the later save reads SalamatPrice.
            this.OldServiceID = id;
            this.SalamatPrice = salamatPrice;
            if (salamatPrice)
            {
                this.LoadSalamatService();
                // Under government calculation the private price cannot be edited, and
                // CheckValidation does not ask for it.
                if (Parameters.SalamatCalcType == Parameters.CalcType.Government)
                {
                    this.mtxtPrivatePrice.ReadOnly = true;
                    // The grey shade matches the one the designer gives the other read-only boxes.
                    this.mtxtPrivatePrice._BackColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
                }
                // Salamat rows carry no service code or group, so that row is hidden.
                this.pnlServiceCode.Visible = false;
            }
            else
            {
                // Niroo mode keeps the group and service-code row visible and lets the load fill
                // it.
                this.LoadNirooService();
            }
        }

        /// <summary>
        /// Binds the combo box to a DataTable of id and name so that SelectedValue can be set to a
        /// group id. It returns false after error 179 when the query helper reports failure, or
        /// after logging error 180 on an exception.
        /// </summary>
        private bool FillServiceBox()
        {
            try
            {
                // Only groups with flag set are listed, sorted by name.
                string query = string.Format("select id,[name] from service where flag = True order by [name]", new object[0]);
                DataTable dataTable = null;
                if (!Database.Query(MedicalVars.dataConnectionString, query, out dataTable))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 179", ParizMessageIcon.Error, "Error 179");
                    return false;
                }
                this.cbServiceGroup.DataSource = dataTable;
                this.cbServiceGroup.DisplayMember = "name";
                // LoadNirooService sets SelectedValue to the row's GID, and that value is matched
                // against this id column.
                this.cbServiceGroup.ValueMember = "id";
                return true;
            }
            catch (Exception exception1)
            {
                Error.SaveToFile(exception1, "Error 180");
                ParizMessage.ShowOkMessage("خطای شماره 180", ParizMessageIcon.Error, "Error 180");
                return false;
            }
        }

        /// <summary>
        /// Reads one priceGroup row by gid, removes the Niroo tab, then fills the name, the
        /// K-derived boxes and, for fixed-price rows, the two fixed prices. It returns false after
        /// error 181 when the query helper fails, or after logging error 182 on an exception.
        /// </summary>
        private bool LoadSalamatService()
        {
            try
            {
                string sql = string.Format("SELECT * FROM priceGroup WHERE gid = {0}", this.OldServiceID);
                DataRow dataRow = null;
                // On a failed query this returns before any tab page is removed, so both pages
                // stay on the form.
                if (!Database.Query(MedicalVars.dataConnectionString, sql, out dataRow))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 181", ParizMessageIcon.Error, "Error 181");
                    return false;
                }
                // Only one tab is removed per form. Index 0 is the Niroo page and index 1 the
                // Salamat page, and removing one shifts the other. Loading both would therefore
                // remove the wrong page.
                this.tabControl1.TabPages.RemoveAt(0);
                // A null gname leaves the name box empty and also skips the comment, even when
                // gcomment has text.
                if (!dataRow.IsNull("gname"))
                {
                    this.txtServiceName.Text = (string) dataRow["gname"];
                    // A non-blank comment is added after the name with " - ". Blank or whitespace
                    // comments are skipped.
                    if ((!dataRow.IsNull("gcomment") && (dataRow["gcomment"].ToString().Trim() != "")))
                    {
                        TextBox local1 = this.txtServiceName;
                        local1.Text = local1.Text + " - " + ((string) dataRow["gcomment"]);
                    }
                }
                // basedOnK must hold a value. Convert.ToBoolean throws on DBNull, and the catch
                // below reports that as error 182.
                bool allowBasedOnK = Convert.ToBoolean(dataRow["basedOnK"]);
                // k is read whatever basedOnK says. A fixed-price row that still holds a k
                // therefore shows filled K boxes, even though the K panel is not the active mode.
                int k = dataRow.IsNull("k") ? 0 : Convert.ToInt32(dataRow["k"]);
                // A k of 0 or null leaves the K fields empty and disables the K option, so only
                // fixed prices can be used.
                if (k != 0)
                {
                    this.ntxtK.Value = k;
                    // The total uses the K of the active calculation type, but the insurer share
                    // is always 70% of the government K. For example, with government K 1000,
                    // private K 1500 and k = 10 under private calculation, the total is 15000, the
                    // insurer pays 7000 and the patient 8000. Under government calculation the
                    // total is 10000 and the patient pays 3000.
                    long total = ((Parameters.SalamatCalcType == Parameters.CalcType.Government) ? (Parameters.SalamatGovernmentK * k) : (Parameters.SalamatPrivateK * k));
                    // The product is worked out in double and truncated toward zero by the long
                    // cast. With government K 1001 and k 3, 0.7 × 3003 = 2102.1 becomes 2102.
                    long governmentPrice = (long) (0.7 * Parameters.SalamatGovernmentK * ((double) k));
                    // Continuing that example under government calculation, the total is 3003, the
                    // insurer share 2102 and the patient share 901. The truncation moves the
                    // leftover fraction onto the patient.
                    long sick = total - governmentPrice;
                    this.mtxtSick_BasedOnK.Value = sick;
                    this.mtxtInsurance_BasedOnK.Value = governmentPrice;
                    this.mtxtTotal_BaseOnK.Value = total;
                }
                else
                {
                    // Disabling does not uncheck rbBasedOnK, which the designer starts as checked.
                    // Only the fixed-price branch below switches the mode.
                    this.rbBasedOnK.Enabled = false;
                }
                // Fixed prices are loaded only when the row is not K-based. Checking rbFreeK
                // raises CheckedChanged, which enables pnlFreeK and disables pnlBasedOnK.
                if (!allowBasedOnK)
                {
                    // Each stored price goes through Convert.ToInt32 and is then widened to long
                    // for the box. A null column shows as 0.
                    this.mtxtGovernmentPrice.Value = dataRow.IsNull("governmentPrice") ? ((long) 0) : Convert.ToInt32(dataRow["governmentPrice"]);
                    this.mtxtPrivatePrice.Value = dataRow.IsNull("privatePrice") ? ((long) 0) : Convert.ToInt32(dataRow["privatePrice"]);
                    this.rbFreeK.Checked = true;
                }
                return true;
            }
            catch (Exception exception1)
            {
                Error.SaveToFile(exception1, "Error 182");
                ParizMessage.ShowOkMessage("خطای شماره 182", ParizMessageIcon.Error, "Error 182");
                return false;
            }
        }

        /// <summary>
        /// Runs one query that joins ServiceDetail2 to Service and TbNirooCostGroupAdv for the sid
        /// and works out the public and special tariffs in SQL. The code then derives the patient
        /// and insurer shares, fills the user-price boxes and shows the specialist list. It returns
        /// false after error 181 or after logging error 182.
        /// </summary>
        private bool LoadNirooService()
        {
            try
            {
                // The cost version is 20, or 21 for the two private visit types. It gains 5 once
                // CalcYear reaches NirooCalc, giving 25 or 26.
                int CostVersionFroGhraphi = 20;
                if ((Parameters.NirooGraphiCalcType == UpdatePrice.VisitPriceType.Private) || (Parameters.NirooGraphiCalcType == UpdatePrice.VisitPriceType.PrivateWithComplete))
                {
                    CostVersionFroGhraphi = 0x15;
                }
                if (Parameters.CalcYear >= Parameters.CalcType.NirooCalc)
                {
                    CostVersionFroGhraphi += 5;
                }
                // Each centre degree maps to an index, and the query divides that index by 1.4 to
                // get the scaling factor.
                double NirooCenterIndex = 1.4;
                // A centre degree outside 1 to 5 keeps the starting 1.4, the same as degree 1.
                switch (Parameters.CenterDegreeForNiroo)
                {
                    case 1:
                        NirooCenterIndex = 1.4;
                        break;
                    case 2:
                        NirooCenterIndex = 1.3;
                        break;
                    case 3:
                        NirooCenterIndex = 1.2;
                        break;
                    case 4:
                        NirooCenterIndex = 1.1;
                        break;
                    case 5:
                        NirooCenterIndex = 1.0;
                        break;
                }
                // {0} is the K value and {1} the centre index. {2} is the service id. {3} and {4}
                // either wrap the index in Round(…,2) or add nothing. {5} is the cost version for
                // group 1. The index is divided by 1.4, so degree 1 gives a factor of 1 and degree
                // 3 gives 1.2/1.4 ≈ 0.857. Rows with CenterDegreeCalc = 0 use 1.4/1.4 = 1. A
                // stored price of 0 comes back as null, and userPrice marks rows that have no
                // positive priceTotal.
                string sql = string.Format("select * from \r\n                    (\r\n                    SELECT ServiceDetail2.sid, Service.name AS gname, ServiceDetail2.scode, ServiceDetail2.gid, ServiceDetail2.sname,\r\n                    ROUND((((TbNirooCostGroupAdv.KValue*{0}+TbNirooCostGroupAdv.Cost))+TbNirooCostGroupAdv.MatCost+TbNirooCostGroupAdv.LabCost)*{3}iif(TbNirooCostGroupAdv.CenterDegreeCalc=0,1.4,{1})/1.4{4}) AS pricePublic, \r\n                    ROUND((((TbNirooCostGroupAdv.KValue*{0}+TbNirooCostGroupAdv.Cost)*TbNirooCostGroupAdv.SpecialIndex)+TbNirooCostGroupAdv.MatCost+TbNirooCostGroupAdv.LabCost)*{3}iif(TbNirooCostGroupAdv.CenterDegreeCalc=0,1.4,{1})/1.4{4}) AS priceSpecial, \r\n                    iif(ServiceDetail2.priceTotal=0,null,ServiceDetail2.priceTotal) as priceTotal, \r\n                    iif(ServiceDetail2.priceSick=0,null,ServiceDetail2.priceSick) as priceSick, \r\n                    IIf(IsNull(ServiceDetail2.priceTotal),True,iif(ServiceDetail2.priceTotal>0,false,True)) AS userPrice,\r\n                    ServiceDetail2.ServiceSpecial,\r\n                    TbNirooCostGroupAdv.CostGroupCode\r\n                    FROM Service INNER JOIN (TbNirooCostGroupAdv RIGHT JOIN ServiceDetail2 ON TbNirooCostGroupAdv.CostGroupCode = ServiceDetail2.fk_groupPrice) ON Service.id = ServiceDetail2.gid\r\n                    WHERE ServiceDetail2.insuranceType=104 AND ServiceDetail2.flag<>0 AND Service.Flag<>'0' AND Service.b104<>0 \r\n                    AND (TbNirooCostGroupAdv.CostVersion=30 OR (ServiceDetail2.gid=1 AND TbNirooCostGroupAdv.CostVersion={5}) OR ISNULL(TbNirooCostGroupAdv.CostVersion))  AND ServiceDetail2.DeleteIn9904=0 AND ServiceDetail2.sid={2}\r\n                    )A order by userPrice desc, gname, scode, sname desc\r\n                    ", new object[] { Parameters.NirooKValue99, NirooCenterIndex, this.OldServiceID, Parameters.RoundNirooIndex ? "Round(" : "", Parameters.RoundNirooIndex ? ",2)" : "",CostVersionFroGhraphi});
                // The filter keeps cost version 30, the computed version only for group 1, and
                // rows with no cost group at all. That last case comes from the RIGHT JOIN, which
                // keeps ServiceDetail2 rows that have no matching cost group.
                DataRow dataRow = null;
                if (!Database.Query(MedicalVars.dataConnectionString, sql, out dataRow))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 181", ParizMessageIcon.Error, "Error 181");
                    return false;
                }
                int gid = 0;
                // The group combo box stays unselected when GID is null. Groups outside the
                // flagged list are not selected either.
                if (!dataRow.IsNull("GID"))
                {
                    // The unboxing cast needs GID to be an Int32 column. Any other type throws,
                    // and the catch reports error 182.
                    gid = (int) dataRow["GID"];
                    this.cbServiceGroup.SelectedValue = gid;
                }
                if (!dataRow.IsNull("sname"))
                {
                    this.txtServiceName.Text = (string) dataRow["sname"];
                }
                if (!dataRow.IsNull("scode"))
                {
                    string scode = (string) dataRow["scode"];
                    // The service code goes into the _Text property of the read-only DigitTextBox.
                    this.dtxtServiceCode._Text = scode;
                }
                // This keeps only the Niroo page, which is index 0.
                this.tabControl1.TabPages.RemoveAt(1);
                int priceTotal = 0, priceSick = 0;
                int pricePublic = 0, priceSpecial = 0;

                // Rows that matched no cost group have null cost columns, so both computed tariffs
                // are null and stay 0 here.
                if (!dataRow.IsNull("pricePublic"))
                {
                    pricePublic = Convert.ToInt32(dataRow["pricePublic"]);
                }
                if (!dataRow.IsNull("priceSpecial"))
                {
                    priceSpecial = Convert.ToInt32(dataRow["priceSpecial"]);
                }
                // The patient pays 30% by default and nothing for group 60. The two copies hold
                // the base the patient share is taken from. They start equal to the prices and can
                // be replaced below.
                double percent = 0.3;
                int pricePublicSick = pricePublic, priceSpecialSick = priceSpecial;
                if (gid == 60)
                {
                    percent = 0;
                }
                // For group 1 from the NirooCalc year, the patient share drops to 10% under
                // MilitaryLow or PublicSpecial. Under MilitaryLow the 10% is taken from the
                // PublicCost of cost version 25 rather than from the computed prices.
                if (gid == 1 && Parameters.CalcYear >= Parameters.CalcType.NirooCalc)
                {
                    if ((Parameters.NirooGraphiCalcType == UpdatePrice.VisitPriceType.MilitaryLow) ||
                        Parameters.NirooGraphiCalcType == UpdatePrice.VisitPriceType.PublicSpecial)
                    {
                        percent = 0.1;
                        if (Parameters.NirooGraphiCalcType == UpdatePrice.VisitPriceType.MilitaryLow)
                        {
                            // Version 25 is fixed here and does not follow CostVersionFroGhraphi.
                            sql = string.Format("select PublicCost from TbNirooCostGroup where CostGroupCode={0} and CostVersion={1}",
                                dataRow["CostGroupCode"], 25);
                            Object effect;
                            // If the scalar query fails, the patient base stays equal to the
                            // computed price.
                            if (Database.ExecuteScalar(MedicalVars.dataConnectionString, sql,out effect))
                            {
                                // One PublicCost becomes the base for both rows. For example, a
                                // PublicCost of 50000 at 10% gives a patient share of 5000 for
                                // both public and special, and each insurer share is its full
                                // price minus 5000.
                                pricePublicSick = Convert.ToInt32(effect);
                                priceSpecialSick = Convert.ToInt32(effect);
                            }
                        }
                    }
                }
                this.dtxtPricePublic.Value = (pricePublic);
                // The patient share is rounded to whole units first. The insurer share is then the
                // price minus the displayed patient share, so the two always add up to the price.
                // For example, a price of 100001 at 30% gives a patient share of 30000 and an
                // insurer share of 70001.
                this.dtxtPricePublicSick.Value = (int)Math.Round(pricePublicSick * percent, 0);
                this.dtxtPricePublicInsurance.Value = pricePublic - this.dtxtPricePublicSick.Value;
                this.dtxtPriceSpecial.Value = (priceSpecial);
                // The special price follows the same rule with its own base, which differs from
                // the special price only in the MilitaryLow case.
                this.dtxtPriceSpecialSick.Value = (int)Math.Round(priceSpecialSick *  percent, 0);
                this.dtxtPriceSpecialInsurance.Value = priceSpecial - this.dtxtPriceSpecialSick.Value;
                // The query turns zero prices into null, so a missing or zero user price shows as
                // 0 here.
                if (!dataRow.IsNull("priceTotal"))
                {
                    // Convert.ToInt32 accepts the query's numeric type. The null that a stored
                    // zero turns into was already handled by IsNull.
                    priceTotal = Convert.ToInt32(dataRow["priceTotal"]);
                }
                if (!dataRow.IsNull("priceSick"))
                {
                    priceSick = Convert.ToInt32(dataRow["priceSick"]);
                }
                this.dtxtPriceTotal.Value = priceTotal;
                this.dtxtPriceSick.Value = priceSick;
                // The insurer share is set straight from the stored values. If the stored patient
                // share is above the total, the shown insurer share is negative, and
                // CheckValidation rejects that on save.
                this.dtxtPriceInsurance.Value = priceTotal - priceSick;
                if (!dataRow.IsNull("ServiceSpecial"))
                {
                    // ServiceSpecial holds numbers, and ConvertNumberToString turns them into text
                    // for display.
                    this.txtSpecial.Text = DoctorSpecial.ConvertNumberToString((string)dataRow["ServiceSpecial"]);
                }
                return true;
            }
            catch (Exception exception1)
            {
                Error.SaveToFile(exception1, "Error 182");
                ParizMessage.ShowOkMessage("خطای شماره 182", ParizMessageIcon.Error, "Error 182");
                return false;
            }
        }



        /// <summary>
        /// Reads pricePublic and priceSpecial as stored in ServiceDetail2, with no SQL computation.
        /// It scales them by NirooNormalIndex and splits each price with a fixed 30% patient share.
        /// It fills the same controls as LoadNirooService and uses the same error numbers.
        /// </summary>
        private bool LoadNirooService1()
        {
            try
            {
                // This query has no insurance-type filter, so it takes whatever row the helper
                // returns for the SID.
                string sql = string.Format("SELECT * FROM ServiceDetail2 WHERE SID = {0}", this.OldServiceID);
                DataRow dataRow = null;
                if (!Database.Query(MedicalVars.dataConnectionString, sql, out dataRow))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 181", ParizMessageIcon.Error, "Error 181");
                    return false;
                }
                int gid = 0;
                if (!dataRow.IsNull("GID"))
                {
                    gid = (int) dataRow["GID"];
                    this.cbServiceGroup.SelectedValue = gid;
                }
                if (!dataRow.IsNull("sname"))
                {
                    this.txtServiceName.Text = (string) dataRow["sname"];
                }
                if (!dataRow.IsNull("scode"))
                {
                    string scode = (string) dataRow["scode"];
                    this.dtxtServiceCode._Text = scode;
                }
                // As in LoadNirooService, only the Niroo page, at index 0, is kept.
                this.tabControl1.TabPages.RemoveAt(1);
                int pricePublic = 0, priceSpecial = 0;
                int priceTotal = 0, priceSick = 0;
                if (!dataRow.IsNull("pricePublic"))
                {
                    pricePublic = Convert.ToInt32(dataRow["pricePublic"]);
                }
                if (!dataRow.IsNull("priceSpecial"))
                {
                    priceSpecial = Convert.ToInt32(dataRow["priceSpecial"]);
                }
                // The prices are scaled by NirooNormalIndex except for groups 0x33 and 1. For
                // example, 100000 × 1.2 gives 120000. The patient share here is always 30%.
                double percent = Parameters.NirooNormalIndex;
                // 0x33 is group 51. Groups 51 and 1 keep their stored prices.
                if ((gid != 0x33) && (gid != 1))
                {
                    pricePublic = (int) Math.Round((double) (pricePublic * percent), 0);
                    priceSpecial = (int) Math.Round((double) (priceSpecial * percent), 0);
                }
                if (!dataRow.IsNull("priceTotal"))
                {
                    priceTotal = Convert.ToInt32(dataRow["priceTotal"]);
                }
                if (!dataRow.IsNull("priceSick"))
                {
                    priceSick = Convert.ToInt32(dataRow["priceSick"]);
                }
                this.dtxtPricePublic.Value = (pricePublic);
                // Here percent holds the index, not a share. The patient share is the literal 0.3,
                // rounded as in LoadNirooService.
                this.dtxtPricePublicSick.Value = (int) Math.Round((double) (pricePublic * 0.3), 0);
                this.dtxtPricePublicInsurance.Value = pricePublic - this.dtxtPricePublicSick.Value;
                this.dtxtPriceSpecial.Value = (priceSpecial);
                this.dtxtPriceSpecialSick.Value = (int) Math.Round((double) (priceSpecial * 0.3), 0);
                this.dtxtPriceSpecialInsurance.Value = priceSpecial - this.dtxtPriceSpecialSick.Value;
                this.dtxtPriceTotal.Value =(priceTotal);
                this.dtxtPriceSick.Value = (priceSick);
                // The user-price boxes show stored values unchanged, and their difference is the
                // insurer share.
                this.dtxtPriceInsurance.Value = (priceTotal - priceSick);
                if (!dataRow.IsNull("ServiceSpecial"))
                {
                    this.txtSpecial.Text = DoctorSpecial.ConvertNumberToString((string)dataRow["ServiceSpecial"]);
                }
                return true;
            }
            catch (Exception exception1)
            {
                Error.SaveToFile(exception1, "Error 182");
                ParizMessage.ShowOkMessage("خطای شماره 182", ParizMessageIcon.Error, "Error 182");
                return false;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Saving happens only after validation passes. The service list is refreshed
                // before the form closes with DialogResult.Yes. On any failure the form stays
                // open.
                if (this.CheckValidation() && this.SaveToDatabase())
                {
                    // The shared service list is refreshed before the message box, so other views
                    // already hold the new prices when the user confirms.
                    GlobalTasks.RefreshServiceListData();
                    ParizMessage.ShowOkMessage("اطلاعات خدمت با موفقیت ثبت گردید!", ParizMessageIcon.Information, "تغییر تعرفه");
                    // Only this path sets DialogResult.Yes, so a caller can tell a save from a
                    // cancel or a close.
                    this.DialogResult = DialogResult.Yes;
                    base.Close();
                }
            }
            catch (Exception exception1)
            {
                // CheckValidation and SaveToDatabase catch their own exceptions. What reaches here
                // comes from the refresh, the message box or closing the form.
                Error.SaveToFile(exception1, "Error 183");
                ParizMessage.ShowOkMessage("خطای شماره 183", ParizMessageIcon.Error, "Error 183");
            }
        }

        /// <summary>
        /// Salamat mode checks only the fields of the checked radio button. Niroo mode checks only
        /// the editable total and patient share. At the first problem it shows a message, moves
        /// focus to that field and returns false.
        /// </summary>
        private bool CheckValidation()
        {
            try
            {
                if (this.SalamatPrice)
                {
                    if (this.rbFreeK.Checked)
                    {
                        // An empty field reads as negative, since the designer starts every money
                        // box at long.MinValue, so this check catches a missing entry. Zero is
                        // accepted.
                        if (this.mtxtGovernmentPrice.Value < 0)
                        {
                            ParizMessage.ShowOkMessage("تعرفه دولتی را وارد نمایید!", ParizMessageIcon.Error, "تغییر تعرفه");
                            this.mtxtGovernmentPrice.Focus();
                            return false;
                        }
                        if ((Parameters.SalamatCalcType != Parameters.CalcType.Government) && (this.mtxtPrivatePrice.Value < 0))
                        {
                            ParizMessage.ShowOkMessage("تعرفه خصوصی را وارد نمایید!", ParizMessageIcon.Error, "تغییر تعرفه");
                            this.mtxtPrivatePrice.Focus();
                            return false;
                        }
                    }
                    else if (this.ntxtK.Value <= 0)
                    {
                        ParizMessage.ShowOkMessage("تعداد K را به صورت صحیح وارد نمایید!", ParizMessageIcon.Error, "تغییر تعرفه");
                        this.ntxtK.Focus();
                        return false;
                    }
                }
                else
                {
                    // Only the user-entered price is checked. The computed tariffs are read-only
                    // and are never validated.
                    if (this.dtxtPriceTotal.Value < 0)
                    {
                        ParizMessage.ShowOkMessage("تعرفه خدمت را وارد نمایید!", ParizMessageIcon.Error, "تغییر تعرفه");
                        this.dtxtPriceTotal.Focus();
                        return false;
                    }
                    if (this.dtxtPriceSick.Value < 0)
                    {
                        ParizMessage.ShowOkMessage("مبلغ سهم بیمار را وارد نمایید!", ParizMessageIcon.Error, "تغییر تعرفه");
                        this.dtxtPriceSick.Focus();
                        return false;
                    }
                    // The patient share may equal the total, which leaves the insurer share at 0,
                    // but it may not exceed it.
                    if (this.dtxtPriceSick.Value > this.dtxtPriceTotal.Value)
                    {
                        ParizMessage.ShowOkMessage("مبلغ سهم بیمار را به صورت صحیح وارد نمایید!", ParizMessageIcon.Error, "تغییر تعرفه");
                        this.dtxtPriceSick.Focus();
                        return false;
                    }
                }
                return true;
            }
            catch (Exception exception1)
            {
                Error.SaveToFile(exception1, "Error 184");
                ParizMessage.ShowOkMessage("خطای شماره 184", ParizMessageIcon.Error, "Error 184");
                return false;
            }
        }

        /// <summary>
        /// Builds one UPDATE for the current mode and runs it with Database.NonQuery. A false
        /// result shows error 185, and an exception is logged as error 186.
        /// </summary>
        private bool SaveToDatabase()
        {
            try
            {
                string sql;
                // The mode comes from the radio button at save time, not from the basedOnK value
                // that was loaded.
                bool basedOnK = this.rbBasedOnK.Checked;
                int k = 0;
                // An empty or non-positive k is saved as 0.
                if (this.ntxtK.Value > 0L)
                {
                    // ntxtK allows at most three digits, so a typed k fits in int without loss.
                    k = (int) this.ntxtK.Value;
                }
                if (this.SalamatPrice)
                {
                    int governmentPrice = 0, privatePrice = 0;
                    if (!basedOnK)
                    {
                        // Empty or negative fixed prices are stored as 0. In K mode both prices
                        // are written as 0.
                        governmentPrice = (this.mtxtGovernmentPrice.Value > 0L) ? ((int) this.mtxtGovernmentPrice.Value) : 0;
                        privatePrice = (this.mtxtPrivatePrice.Value > 0L) ? ((int) this.mtxtPrivatePrice.Value) : 0;
                    }
                    // The k column is changed only in K mode with a positive k. Otherwise the
                    // stored k is left as it was.
                    sql = string.Format("update priceGroup set governmentPrice={0}, privatePrice={1}, basedOnK={2} {3} where gid={4}", new object[] { governmentPrice, privatePrice, basedOnK ? 1 : 0, (basedOnK && (k > 0)) ? (",k=" + k) : "", this.OldServiceID });
                }
                else
                {
                    
                    double percent = 30;
                    int sPrice = 0, p1 = 0;
                    if (!basedOnK)
                    {
                        sPrice = (int)this.mtxtGovernmentPrice.Value;
                        p1 = (int)this.mtxtPrivatePrice.Value;
                    }
                    string where = string.Format(" WHERE SID = {0} ", this.OldServiceID);
                    int gid = Convert.ToInt32(cbServiceGroup.SelectedValue);
                    
                    sql = string.Format("UPDATE ServiceDetail2 SET \r\n                        sprice={0}, franshizP={1}, franshizM={2}, k={3}, basedOnK={4} {5}", new object[] { sPrice, percent, p1, k, basedOnK, where });
                    
                    // Negative or empty entries become 0, and 0 is written as null. This matches
                    // the load query, which treats a zero price as no user price.
                    long priceTotal = this.dtxtPriceTotal.Value;
                    if (priceTotal < 0)
                    {
                        priceTotal = 0;
                    }
                    long priceSick = this.dtxtPriceSick.Value;
                    if (priceSick < 0)
                    {
                        priceSick = 0;
                    }
                    // Only Niroo rows with insurance type 104 for this service are updated.
                    sql = string.Format("update servicedetail2 set priceTotal={0}, priceSick={1}\r\n                        where insurancetype=104 and sid={2}", priceTotal > 0 ? priceTotal.ToString() : "null",priceSick>0?priceSick.ToString():"null" ,OldServiceID);
                }
                // A single statement runs. NonQuery's bool result is the only failure signal
                // checked.
                if (!Database.NonQuery(MedicalVars.dataConnectionString, sql))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 185", ParizMessageIcon.Error, "Error 185");
                    return false;
                }
                return true;
            }
            catch (Exception exception1)
            {
                Error.SaveToFile(exception1, "Error 186");
                ParizMessage.ShowOkMessage("خطای شماره 186", ParizMessageIcon.Error, "Error 186");
                return false;
            }
        }

        /// <summary>
        /// Returns 0 for an empty or negative box, and otherwise the value truncated to int.
        /// </summary>
        private int CheckMoney(MoneyTextBox box)
        {
            if (box.Value < 0)
            {
                return 0;
            }
            // In the default unchecked context a value above int.MaxValue wraps. For example,
            // 3000000000 becomes -1294967296.
            return (int)box.Value;
        }

        private void rbFreeK_CheckedChanged(object sender, EventArgs e)
        {
            // Each radio button enables only its own panel, so only one price mode can be edited
            // at a time.
            this.pnlFreeK.Enabled = this.rbFreeK.Checked;
        }

        private void rbBasedOnK_CheckedChanged(object sender, EventArgs e)
        {
            // Switching modes raises both handlers, one for the button that is unchecked and one
            // for the button that is checked, so exactly one panel ends up enabled.
            this.pnlBasedOnK.Enabled = this.rbBasedOnK.Checked;
        }

        private void frmNewService_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without touching the database. Edits exist only in the controls until
            // SaveToDatabase runs.
            base.Close();
        }

        private void frmNewService_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The insurer share is recomputed whenever the total or the patient share changes, so it
        /// always equals total minus patient share.
        /// </summary>
        private void dtxtPriceTotal_TextChange(object sender, EventArgs e)
        {
            this.dtxtPriceInsurance.Value = (this.dtxtPriceTotal.Value - this.dtxtPriceSick.Value);
        }

        private void dtxtPriceSick_TextChange(object sender, EventArgs e)
        {
            // Same recomputation as for the total, so editing either field keeps the insurer share
            // consistent.
            this.dtxtPriceInsurance.Value = (this.dtxtPriceTotal.Value - this.dtxtPriceSick.Value);
        }

        private void ntxtK_TextChange(object sender, EventArgs e)
        {
            // An empty or zero k clears all three derived boxes instead of showing zeros.
            if (this.ntxtK.Value > 0L)
            {
                // Three digits at most, so the int cast keeps the full typed value.
                int k = (int) this.ntxtK.Value;
                // This must match the formula in LoadSalamatService so that typing k gives the
                // same split as loading it. The insurer share stays at 0.7 × government K × k
                // whatever the calculation type.
                long total = k * ((Parameters.SalamatCalcType == Parameters.CalcType.Government) ? Parameters.SalamatGovernmentK : Parameters.SalamatPrivateK);
                long governmentPrice = (long) ((0.7 * Parameters.SalamatGovernmentK) * k);
                long sick = total - governmentPrice;
                this.mtxtSick_BasedOnK.Value = sick;
                this.mtxtInsurance_BasedOnK.Value = governmentPrice;
                this.mtxtTotal_BaseOnK.Value = total;
            }
            else
            {
                // Clear empties the boxes, so a missing k shows nothing rather than a negative or
                // zero split.
                this.mtxtSick_BasedOnK.Clear();
                this.mtxtInsurance_BasedOnK.Clear();
                this.mtxtTotal_BaseOnK.Clear();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer container, then lets the base form dispose its controls.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree: page 1 holds the Niroo grid of four rows by four columns plus
        /// the specialist box, and page 2 holds the Salamat radio buttons with a fixed-price panel
        /// and a K panel. It wires the TextChange, CheckedChanged, Click, Load and KeyUp handlers.
        /// Its defaults shape the rest of the form: every money and number box starts at
        /// long.MinValue, rbBasedOnK starts checked, pnlFreeK starts disabled, and ntxtK and the
        /// group combo box cannot be edited.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmNewService));
            this.panel3 = new Panel();
            this.panel4 = new Panel();
            this.pnlServiceCode = new Panel();
            this.cbServiceGroup = new ComboBox();
            this.label2 = new Label();
            this.dtxtServiceCode = new DigitTextBox();
            this.label7 = new Label();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.pnlNiroo = new Panel();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.label11 = new Label();
            this.label12 = new Label();
            this.label13 = new Label();
            this.label14 = new Label();
            this.label15 = new Label();
            this.label17 = new Label();
            this.label18 = new Label();
            this.panel1 = new Panel();
            this.dtxtPricePublic = new MoneyTextBox();
            this.panel5 = new Panel();
            this.dtxtPricePublicInsurance = new MoneyTextBox();
            this.panel6 = new Panel();
            this.dtxtPricePublicSick = new MoneyTextBox();
            this.panel7 = new Panel();
            this.dtxtPriceSpecialInsurance = new MoneyTextBox();
            this.panel8 = new Panel();
            this.dtxtPriceSpecialSick = new MoneyTextBox();
            this.panel9 = new Panel();
            this.dtxtPriceSpecial = new MoneyTextBox();
            this.panel10 = new Panel();
            this.dtxtPriceInsurance = new MoneyTextBox();
            this.panel11 = new Panel();
            this.dtxtPriceSick = new MoneyTextBox();
            this.panel12 = new Panel();
            this.dtxtPriceTotal = new MoneyTextBox();
            this.panel2 = new Panel();
            this.label19 = new Label();
            this.txtSpecial = new TextBox();
            this.tabPage2 = new TabPage();
            this.pnlSalamat = new Panel();
            this.pnlFreeK = new Panel();
            this.mtxtGovernmentPrice = new MoneyTextBox();
            this.label8 = new Label();
            this.mtxtPrivatePrice = new MoneyTextBox();
            this.label9 = new Label();
            this.pnlBasedOnK = new Panel();
            this.ntxtK = new NumberTextBox();
            this.mtxtInsurance_BasedOnK = new MoneyTextBox();
            this.label3 = new Label();
            this.mtxtTotal_BaseOnK = new MoneyTextBox();
            this.label6 = new Label();
            this.mtxtSick_BasedOnK = new MoneyTextBox();
            this.label4 = new Label();
            this.label16 = new Label();
            this.rbFreeK = new RadioButton();
            this.rbBasedOnK = new RadioButton();
            this.txtServiceName = new TextBox();
            this.btnCancel = new ParizButton();
            this.btnSave = new ParizButton();
            this.label10 = new Label();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.pnlServiceCode.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.pnlNiroo.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.pnlSalamat.SuspendLayout();
            this.pnlFreeK.SuspendLayout();
            this.pnlBasedOnK.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.panel3.Location = new Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.RightToLeft = RightToLeft.Yes;
            this.panel3.Size = new Size(572, 386);
            this.panel3.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.BorderStyle = BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.pnlServiceCode);
            this.panel4.Controls.Add(this.tabControl1);
            this.panel4.Controls.Add(this.txtServiceName);
            this.panel4.Controls.Add(this.btnCancel);
            this.panel4.Controls.Add(this.btnSave);
            this.panel4.Controls.Add(this.label10);
            this.panel4.Location = new Point(12, 9);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(549, 368);
            this.panel4.TabIndex = 0;
            // 
            // pnlServiceCode
            // 
            this.pnlServiceCode.Controls.Add(this.cbServiceGroup);
            this.pnlServiceCode.Controls.Add(this.label2);
            this.pnlServiceCode.Controls.Add(this.dtxtServiceCode);
            this.pnlServiceCode.Controls.Add(this.label7);
            this.pnlServiceCode.Location = new Point(0, 3);
            this.pnlServiceCode.Name = "pnlServiceCode";
            this.pnlServiceCode.Size = new Size(525, 34);
            this.pnlServiceCode.TabIndex = 8;
            // 
            // cbServiceGroup
            // 
            this.cbServiceGroup.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbServiceGroup.Enabled = false;
            this.cbServiceGroup.FormattingEnabled = true;
            this.cbServiceGroup.Location = new Point(15, 7);
            this.cbServiceGroup.Name = "cbServiceGroup";
            this.cbServiceGroup.Size = new Size(196, 22);
            this.cbServiceGroup.TabIndex = 1;
            this.cbServiceGroup.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(217, 11);
            this.label2.Name = "label2";
            this.label2.Size = new Size(74, 14);
            this.label2.TabIndex = 1;
            this.label2.Text = "گروه خدمتی:";
            // 
            // dtxtServiceCode
            // 
            this.dtxtServiceCode._BackColor = Color.FromArgb(224, 224, 224);
            this.dtxtServiceCode._ForeColor = SystemColors.WindowText;
            this.dtxtServiceCode._RightToLeft = RightToLeft.Yes;
            this.dtxtServiceCode._Text = "";
            this.dtxtServiceCode.BackColor = SystemColors.Control;
            this.dtxtServiceCode.HorizontalAlignment = HorizontalAlignment.Right;
            this.dtxtServiceCode.Location = new Point(321, 7);
            this.dtxtServiceCode.MaxLength = 10;
            this.dtxtServiceCode.Name = "dtxtServiceCode";
            this.dtxtServiceCode.ReadOnly = true;
            this.dtxtServiceCode.Size = new Size(137, 22);
            this.dtxtServiceCode.TabIndex = 2;
            this.dtxtServiceCode.TabStop = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(464, 11);
            this.label7.Name = "label7";
            this.label7.Size = new Size(60, 14);
            this.label7.TabIndex = 1;
            this.label7.Text = "کد خدمت:";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new Point(15, 81);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.RightToLeftLayout = true;
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(517, 240);
            this.tabControl1.TabIndex = 7;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.pnlNiroo);
            this.tabPage1.ForeColor = Color.Black;
            this.tabPage1.Location = new Point(4, 23);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(509, 213);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "نحوه محاسبه تعرفه خدمت";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // pnlNiroo
            // 
            this.pnlNiroo.Controls.Add(this.tableLayoutPanel2);
            this.pnlNiroo.Dock = DockStyle.Fill;
            this.pnlNiroo.Location = new Point(3, 3);
            this.pnlNiroo.Name = "pnlNiroo";
            this.pnlNiroo.Size = new Size(503, 207);
            this.pnlNiroo.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 470F));
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel2.Location = new Point(22, 13);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 124F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.tableLayoutPanel2.Size = new Size(458, 181);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 117F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 122F));
            this.tableLayoutPanel1.Controls.Add(this.label11, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label12, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label13, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label14, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.label15, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label17, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label18, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel5, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel6, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel7, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel8, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel9, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel10, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.panel11, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.panel12, 1, 3);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(-10, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanel1.Size = new Size(464, 118);
            this.tableLayoutPanel1.TabIndex = 7;
            // 
            // label11
            // 
            this.label11.ForeColor = Color.Black;
            this.label11.Location = new Point(366, 1);
            this.label11.Name = "label11";
            this.label11.Size = new Size(94, 30);
            this.label11.TabIndex = 0;
            this.label11.Text = "نوع تعرفه";
            this.label11.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label12
            // 
            this.label12.ForeColor = Color.Black;
            this.label12.Location = new Point(366, 32);
            this.label12.Name = "label12";
            this.label12.Size = new Size(94, 27);
            this.label12.TabIndex = 0;
            this.label12.Text = "تعرفه عمومی";
            this.label12.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label13
            // 
            this.label13.ForeColor = Color.Black;
            this.label13.Location = new Point(366, 60);
            this.label13.Name = "label13";
            this.label13.Size = new Size(94, 27);
            this.label13.TabIndex = 0;
            this.label13.Text = "تعرفه تخصصی";
            this.label13.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label14
            // 
            this.label14.ForeColor = Color.Black;
            this.label14.Location = new Point(366, 88);
            this.label14.Name = "label14";
            this.label14.Size = new Size(94, 29);
            this.label14.TabIndex = 0;
            this.label14.Text = "تعرفه دلخواه";
            this.label14.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label15
            // 
            this.label15.ForeColor = Color.Black;
            this.label15.Location = new Point(238, 1);
            this.label15.Name = "label15";
            this.label15.Size = new Size(104, 30);
            this.label15.TabIndex = 0;
            this.label15.Text = "تعرفه";
            this.label15.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label17
            // 
            this.label17.ForeColor = Color.Black;
            this.label17.Location = new Point(127, 1);
            this.label17.Name = "label17";
            this.label17.Size = new Size(104, 30);
            this.label17.TabIndex = 0;
            this.label17.Text = "سهم بیمار";
            this.label17.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label18
            // 
            this.label18.ForeColor = Color.Black;
            this.label18.Location = new Point(16, 1);
            this.label18.Name = "label18";
            this.label18.Size = new Size(104, 30);
            this.label18.TabIndex = 0;
            this.label18.Text = "سهم سازمان";
            this.label18.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dtxtPricePublic);
            this.panel1.Location = new Point(238, 35);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(104, 21);
            this.panel1.TabIndex = 9;
            // 
            // dtxtPricePublic
            // 
            this.dtxtPricePublic._BackColor = Color.FromArgb(224, 224, 224);
            this.dtxtPricePublic._ForeColor = SystemColors.WindowText;
            this.dtxtPricePublic._RightToLeft = RightToLeft.Yes;
            this.dtxtPricePublic.AutoSize = true;
            this.dtxtPricePublic.BackColor = Color.PaleGoldenrod;
            this.dtxtPricePublic.Dock = DockStyle.Fill;
            this.dtxtPricePublic.HorizontalAlignment = HorizontalAlignment.Right;
            this.dtxtPricePublic.Location = new Point(0, 0);
            this.dtxtPricePublic.MaxLength = 14;
            this.dtxtPricePublic.Name = "dtxtPricePublic";
            this.dtxtPricePublic.ReadOnly = true;
            this.dtxtPricePublic.Size = new Size(104, 22);
            this.dtxtPricePublic.TabIndex = 2;
            this.dtxtPricePublic.TabStop = false;
            this.dtxtPricePublic.Value = long.MinValue;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.dtxtPricePublicInsurance);
            this.panel5.Location = new Point(16, 35);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(104, 21);
            this.panel5.TabIndex = 10;
            // 
            // dtxtPricePublicInsurance
            // 
            this.dtxtPricePublicInsurance._BackColor = Color.FromArgb(224, 224, 224);
            this.dtxtPricePublicInsurance._ForeColor = SystemColors.WindowText;
            this.dtxtPricePublicInsurance._RightToLeft = RightToLeft.Yes;
            this.dtxtPricePublicInsurance.AutoSize = true;
            this.dtxtPricePublicInsurance.BackColor = Color.PaleGoldenrod;
            this.dtxtPricePublicInsurance.Dock = DockStyle.Fill;
            this.dtxtPricePublicInsurance.HorizontalAlignment = HorizontalAlignment.Right;
            this.dtxtPricePublicInsurance.Location = new Point(0, 0);
            this.dtxtPricePublicInsurance.MaxLength = 14;
            this.dtxtPricePublicInsurance.Name = "dtxtPricePublicInsurance";
            this.dtxtPricePublicInsurance.ReadOnly = true;
            this.dtxtPricePublicInsurance.Size = new Size(104, 22);
            this.dtxtPricePublicInsurance.TabIndex = 4;
            this.dtxtPricePublicInsurance.TabStop = false;
            this.dtxtPricePublicInsurance.Value = long.MinValue;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.dtxtPricePublicSick);
            this.panel6.Location = new Point(127, 35);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(104, 21);
            this.panel6.TabIndex = 11;
            // 
            // dtxtPricePublicSick
            // 
            this.dtxtPricePublicSick._BackColor = Color.FromArgb(224, 224, 224);
            this.dtxtPricePublicSick._ForeColor = SystemColors.WindowText;
            this.dtxtPricePublicSick._RightToLeft = RightToLeft.Yes;
            this.dtxtPricePublicSick.AutoSize = true;
            this.dtxtPricePublicSick.BackColor = Color.PaleGoldenrod;
            this.dtxtPricePublicSick.Dock = DockStyle.Fill;
            this.dtxtPricePublicSick.HorizontalAlignment = HorizontalAlignment.Right;
            this.dtxtPricePublicSick.Location = new Point(0, 0);
            this.dtxtPricePublicSick.MaxLength = 14;
            this.dtxtPricePublicSick.Name = "dtxtPricePublicSick";
            this.dtxtPricePublicSick.ReadOnly = true;
            this.dtxtPricePublicSick.Size = new Size(104, 22);
            this.dtxtPricePublicSick.TabIndex = 3;
            this.dtxtPricePublicSick.TabStop = false;
            this.dtxtPricePublicSick.Value = long.MinValue;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.dtxtPriceSpecialInsurance);
            this.panel7.Location = new Point(16, 63);
            this.panel7.Name = "panel7";
            this.panel7.Size = new Size(104, 21);
            this.panel7.TabIndex = 12;
            // 
            // dtxtPriceSpecialInsurance
            // 
            this.dtxtPriceSpecialInsurance._BackColor = Color.FromArgb(224, 224, 224);
            this.dtxtPriceSpecialInsurance._ForeColor = SystemColors.WindowText;
            this.dtxtPriceSpecialInsurance._RightToLeft = RightToLeft.Yes;
            this.dtxtPriceSpecialInsurance.AutoSize = true;
            this.dtxtPriceSpecialInsurance.BackColor = Color.PaleGoldenrod;
            this.dtxtPriceSpecialInsurance.Dock = DockStyle.Fill;
            this.dtxtPriceSpecialInsurance.HorizontalAlignment = HorizontalAlignment.Right;
            this.dtxtPriceSpecialInsurance.Location = new Point(0, 0);
            this.dtxtPriceSpecialInsurance.MaxLength = 14;
            this.dtxtPriceSpecialInsurance.Name = "dtxtPriceSpecialInsurance";
            this.dtxtPriceSpecialInsurance.ReadOnly = true;
            this.dtxtPriceSpecialInsurance.Size = new Size(104, 22);
            this.dtxtPriceSpecialInsurance.TabIndex = 7;
            this.dtxtPriceSpecialInsurance.TabStop = false;
            this.dtxtPriceSpecialInsurance.Value = long.MinValue;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.dtxtPriceSpecialSick);
            this.panel8.Location = new Point(127, 63);
            this.panel8.Name = "panel8";
            this.panel8.Size = new Size(104, 21);
            this.panel8.TabIndex = 13;
            // 
            // dtxtPriceSpecialSick
            // 
            this.dtxtPriceSpecialSick._BackColor = Color.FromArgb(224, 224, 224);
            this.dtxtPriceSpecialSick._ForeColor = SystemColors.WindowText;
            this.dtxtPriceSpecialSick._RightToLeft = RightToLeft.Yes;
            this.dtxtPriceSpecialSick.AutoSize = true;
            this.dtxtPriceSpecialSick.BackColor = Color.PaleGoldenrod;
            this.dtxtPriceSpecialSick.Dock = DockStyle.Fill;
            this.dtxtPriceSpecialSick.HorizontalAlignment = HorizontalAlignment.Right;
            this.dtxtPriceSpecialSick.Location = new Point(0, 0);
            this.dtxtPriceSpecialSick.MaxLength = 14;
            this.dtxtPriceSpecialSick.Name = "dtxtPriceSpecialSick";
            this.dtxtPriceSpecialSick.ReadOnly = true;
            this.dtxtPriceSpecialSick.Size = new Size(104, 22);
            this.dtxtPriceSpecialSick.TabIndex = 6;
            this.dtxtPriceSpecialSick.TabStop = false;
            this.dtxtPriceSpecialSick.Value = long.MinValue;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.dtxtPriceSpecial);
            this.panel9.Location = new Point(238, 63);
            this.panel9.Name = "panel9";
            this.panel9.Size = new Size(104, 21);
            this.panel9.TabIndex = 14;
            // 
            // dtxtPriceSpecial
            // 
            this.dtxtPriceSpecial._BackColor = Color.FromArgb(224, 224, 224);
            this.dtxtPriceSpecial._ForeColor = SystemColors.WindowText;
            this.dtxtPriceSpecial._RightToLeft = RightToLeft.Yes;
            this.dtxtPriceSpecial.AutoSize = true;
            this.dtxtPriceSpecial.BackColor = Color.PaleGoldenrod;
            this.dtxtPriceSpecial.Dock = DockStyle.Fill;
            this.dtxtPriceSpecial.HorizontalAlignment = HorizontalAlignment.Right;
            this.dtxtPriceSpecial.Location = new Point(0, 0);
            this.dtxtPriceSpecial.MaxLength = 14;
            this.dtxtPriceSpecial.Name = "dtxtPriceSpecial";
            this.dtxtPriceSpecial.ReadOnly = true;
            this.dtxtPriceSpecial.Size = new Size(104, 22);
            this.dtxtPriceSpecial.TabIndex = 5;
            this.dtxtPriceSpecial.TabStop = false;
            this.dtxtPriceSpecial.Value = long.MinValue;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.dtxtPriceInsurance);
            this.panel10.Location = new Point(16, 91);
            this.panel10.Name = "panel10";
            this.panel10.Size = new Size(104, 23);
            this.panel10.TabIndex = 15;
            // 
            // dtxtPriceInsurance
            // 
            this.dtxtPriceInsurance._BackColor = Color.FromArgb(224, 224, 224);
            this.dtxtPriceInsurance._ForeColor = SystemColors.WindowText;
            this.dtxtPriceInsurance._RightToLeft = RightToLeft.Yes;
            this.dtxtPriceInsurance.AutoSize = true;
            this.dtxtPriceInsurance.BackColor = Color.PaleGoldenrod;
            this.dtxtPriceInsurance.Dock = DockStyle.Fill;
            this.dtxtPriceInsurance.HorizontalAlignment = HorizontalAlignment.Right;
            this.dtxtPriceInsurance.Location = new Point(0, 0);
            this.dtxtPriceInsurance.MaxLength = 14;
            this.dtxtPriceInsurance.Name = "dtxtPriceInsurance";
            this.dtxtPriceInsurance.ReadOnly = true;
            this.dtxtPriceInsurance.Size = new Size(104, 22);
            this.dtxtPriceInsurance.TabIndex = 8;
            this.dtxtPriceInsurance.TabStop = false;
            this.dtxtPriceInsurance.Value = long.MinValue;
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.dtxtPriceSick);
            this.panel11.Location = new Point(127, 91);
            this.panel11.Name = "panel11";
            this.panel11.Size = new Size(104, 23);
            this.panel11.TabIndex = 16;
            // 
            // dtxtPriceSick
            // 
            this.dtxtPriceSick._BackColor = Color.White;
            this.dtxtPriceSick._ForeColor = SystemColors.WindowText;
            this.dtxtPriceSick._RightToLeft = RightToLeft.Yes;
            this.dtxtPriceSick.AutoSize = true;
            this.dtxtPriceSick.BackColor = Color.PaleGoldenrod;
            this.dtxtPriceSick.Dock = DockStyle.Fill;
            this.dtxtPriceSick.HorizontalAlignment = HorizontalAlignment.Right;
            this.dtxtPriceSick.Location = new Point(0, 0);
            this.dtxtPriceSick.MaxLength = 14;
            this.dtxtPriceSick.Name = "dtxtPriceSick";
            this.dtxtPriceSick.ReadOnly = false;
            this.dtxtPriceSick.Size = new Size(104, 22);
            this.dtxtPriceSick.TabIndex = 1;
            this.dtxtPriceSick.Value = long.MinValue;
            this.dtxtPriceSick.TextChange += new EventHandler(this.dtxtPriceSick_TextChange);
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.dtxtPriceTotal);
            this.panel12.Location = new Point(238, 91);
            this.panel12.Name = "panel12";
            this.panel12.Size = new Size(104, 23);
            this.panel12.TabIndex = 17;
            // 
            // dtxtPriceTotal
            // 
            this.dtxtPriceTotal._BackColor = Color.White;
            this.dtxtPriceTotal._ForeColor = SystemColors.WindowText;
            this.dtxtPriceTotal._RightToLeft = RightToLeft.Yes;
            this.dtxtPriceTotal.AutoSize = true;
            this.dtxtPriceTotal.BackColor = Color.PaleGoldenrod;
            this.dtxtPriceTotal.Dock = DockStyle.Fill;
            this.dtxtPriceTotal.HorizontalAlignment = HorizontalAlignment.Right;
            this.dtxtPriceTotal.Location = new Point(0, 0);
            this.dtxtPriceTotal.MaxLength = 14;
            this.dtxtPriceTotal.Name = "dtxtPriceTotal";
            this.dtxtPriceTotal.ReadOnly = false;
            this.dtxtPriceTotal.Size = new Size(104, 22);
            this.dtxtPriceTotal.TabIndex = 0;
            this.dtxtPriceTotal.Value = long.MinValue;
            this.dtxtPriceTotal.TextChange += new EventHandler(this.dtxtPriceTotal_TextChange);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.label19);
            this.panel2.Controls.Add(this.txtSpecial);
            this.panel2.Location = new Point(3, 129);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(451, 48);
            this.panel2.TabIndex = 8;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.ForeColor = Color.Black;
            this.label19.Location = new Point(284, 15);
            this.label19.Name = "label19";
            this.label19.Size = new Size(163, 14);
            this.label19.TabIndex = 1;
            this.label19.Text = "متخصص مشمول تعرفه تخصص:";
            // 
            // txtSpecial
            // 
            this.txtSpecial.BackColor = Color.FromArgb(224, 224, 224);
            this.txtSpecial.Location = new Point(2, 3);
            this.txtSpecial.MaxLength = 255;
            this.txtSpecial.Multiline = true;
            this.txtSpecial.Name = "txtSpecial";
            this.txtSpecial.ReadOnly = true;
            this.txtSpecial.Size = new Size(276, 39);
            this.txtSpecial.TabIndex = 0;
            this.txtSpecial.TabStop = false;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.pnlSalamat);
            this.tabPage2.Location = new Point(4, 23);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(509, 213);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "نحوه محاسبه تعرفه خدمت";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // pnlSalamat
            // 
            this.pnlSalamat.Controls.Add(this.pnlFreeK);
            this.pnlSalamat.Controls.Add(this.pnlBasedOnK);
            this.pnlSalamat.Controls.Add(this.rbFreeK);
            this.pnlSalamat.Controls.Add(this.rbBasedOnK);
            this.pnlSalamat.Dock = DockStyle.Fill;
            this.pnlSalamat.Location = new Point(3, 3);
            this.pnlSalamat.Name = "pnlSalamat";
            this.pnlSalamat.Size = new Size(503, 207);
            this.pnlSalamat.TabIndex = 4;
            // 
            // pnlFreeK
            // 
            this.pnlFreeK.BorderStyle = BorderStyle.FixedSingle;
            this.pnlFreeK.Controls.Add(this.mtxtGovernmentPrice);
            this.pnlFreeK.Controls.Add(this.label8);
            this.pnlFreeK.Controls.Add(this.mtxtPrivatePrice);
            this.pnlFreeK.Controls.Add(this.label9);
            this.pnlFreeK.Enabled = false;
            this.pnlFreeK.ForeColor = Color.Black;
            this.pnlFreeK.Location = new Point(29, 40);
            this.pnlFreeK.Name = "pnlFreeK";
            this.pnlFreeK.Size = new Size(209, 151);
            this.pnlFreeK.TabIndex = 3;
            // 
            // mtxtGovernmentPrice
            // 
            this.mtxtGovernmentPrice._BackColor = Color.White;
            this.mtxtGovernmentPrice._ForeColor = SystemColors.WindowText;
            this.mtxtGovernmentPrice._RightToLeft = RightToLeft.Yes;
            this.mtxtGovernmentPrice.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.mtxtGovernmentPrice.AutoSize = true;
            this.mtxtGovernmentPrice.BackColor = Color.PaleGoldenrod;
            this.mtxtGovernmentPrice.HorizontalAlignment = HorizontalAlignment.Right;
            this.mtxtGovernmentPrice.Location = new Point(19, 48);
            this.mtxtGovernmentPrice.MaxLength = 14;
            this.mtxtGovernmentPrice.Name = "mtxtGovernmentPrice";
            this.mtxtGovernmentPrice.ReadOnly = false;
            this.mtxtGovernmentPrice.Size = new Size(82, 22);
            this.mtxtGovernmentPrice.TabIndex = 0;
            this.mtxtGovernmentPrice.Value = long.MinValue;
            // 
            // label8
            // 
            this.label8.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label8.AutoSize = true;
            this.label8.Location = new Point(104, 52);
            this.label8.Name = "label8";
            this.label8.Size = new Size(71, 14);
            this.label8.TabIndex = 1;
            this.label8.Text = "تعرفه دولتی:";
            // 
            // mtxtPrivatePrice
            // 
            this.mtxtPrivatePrice._BackColor = Color.White;
            this.mtxtPrivatePrice._ForeColor = SystemColors.WindowText;
            this.mtxtPrivatePrice._RightToLeft = RightToLeft.Yes;
            this.mtxtPrivatePrice.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.mtxtPrivatePrice.AutoSize = true;
            this.mtxtPrivatePrice.BackColor = Color.PaleGoldenrod;
            this.mtxtPrivatePrice.HorizontalAlignment = HorizontalAlignment.Right;
            this.mtxtPrivatePrice.Location = new Point(19, 79);
            this.mtxtPrivatePrice.MaxLength = 14;
            this.mtxtPrivatePrice.Name = "mtxtPrivatePrice";
            this.mtxtPrivatePrice.ReadOnly = false;
            this.mtxtPrivatePrice.Size = new Size(82, 22);
            this.mtxtPrivatePrice.TabIndex = 1;
            this.mtxtPrivatePrice.Value = long.MinValue;
            // 
            // label9
            // 
            this.label9.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label9.AutoSize = true;
            this.label9.Location = new Point(104, 83);
            this.label9.Name = "label9";
            this.label9.Size = new Size(84, 14);
            this.label9.TabIndex = 1;
            this.label9.Text = "تعرفه خصوصی:";
            // 
            // pnlBasedOnK
            // 
            this.pnlBasedOnK.BorderStyle = BorderStyle.FixedSingle;
            this.pnlBasedOnK.Controls.Add(this.ntxtK);
            this.pnlBasedOnK.Controls.Add(this.mtxtInsurance_BasedOnK);
            this.pnlBasedOnK.Controls.Add(this.label3);
            this.pnlBasedOnK.Controls.Add(this.mtxtTotal_BaseOnK);
            this.pnlBasedOnK.Controls.Add(this.label6);
            this.pnlBasedOnK.Controls.Add(this.mtxtSick_BasedOnK);
            this.pnlBasedOnK.Controls.Add(this.label4);
            this.pnlBasedOnK.Controls.Add(this.label16);
            this.pnlBasedOnK.ForeColor = Color.Black;
            this.pnlBasedOnK.Location = new Point(265, 40);
            this.pnlBasedOnK.Name = "pnlBasedOnK";
            this.pnlBasedOnK.Size = new Size(209, 151);
            this.pnlBasedOnK.TabIndex = 2;
            // 
            // ntxtK
            // 
            ((DigitTextBox)this.ntxtK)._BackColor = Color.FromArgb(224, 224, 224);
            ((DigitTextBox)this.ntxtK)._ForeColor = SystemColors.WindowText;
            ((DigitTextBox)this.ntxtK)._RightToLeft = RightToLeft.Yes;
            this.ntxtK._Text = "";
            this.ntxtK.BackColor = SystemColors.Control;
            ((DigitTextBox)this.ntxtK).HorizontalAlignment = HorizontalAlignment.Right;
            this.ntxtK.Location = new Point(20, 17);
            this.ntxtK.MaxLength = 3;
            this.ntxtK.Name = "ntxtK";
            ((DigitTextBox)this.ntxtK).ReadOnly = true;
            this.ntxtK.Size = new Size(82, 22);
            this.ntxtK.TabIndex = 0;
            this.ntxtK.Value = long.MinValue;
            this.ntxtK.TextChange += new EventHandler(this.ntxtK_TextChange);
            // 
            // mtxtInsurance_BasedOnK
            // 
            this.mtxtInsurance_BasedOnK._BackColor = Color.FromArgb(224, 224, 224);
            this.mtxtInsurance_BasedOnK._ForeColor = SystemColors.WindowText;
            this.mtxtInsurance_BasedOnK._RightToLeft = RightToLeft.Yes;
            this.mtxtInsurance_BasedOnK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.mtxtInsurance_BasedOnK.AutoSize = true;
            this.mtxtInsurance_BasedOnK.BackColor = Color.PaleGoldenrod;
            this.mtxtInsurance_BasedOnK.HorizontalAlignment = HorizontalAlignment.Right;
            this.mtxtInsurance_BasedOnK.Location = new Point(20, 110);
            this.mtxtInsurance_BasedOnK.MaxLength = 14;
            this.mtxtInsurance_BasedOnK.Name = "mtxtInsurance_BasedOnK";
            this.mtxtInsurance_BasedOnK.ReadOnly = true;
            this.mtxtInsurance_BasedOnK.Size = new Size(82, 22);
            this.mtxtInsurance_BasedOnK.TabIndex = 3;
            this.mtxtInsurance_BasedOnK.TabStop = false;
            this.mtxtInsurance_BasedOnK.Value = long.MinValue;
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(106, 114);
            this.label3.Name = "label3";
            this.label3.Size = new Size(80, 14);
            this.label3.TabIndex = 1;
            this.label3.Text = "سهم سازمان:";
            // 
            // mtxtTotal_BaseOnK
            // 
            this.mtxtTotal_BaseOnK._BackColor = Color.FromArgb(224, 224, 224);
            this.mtxtTotal_BaseOnK._ForeColor = SystemColors.WindowText;
            this.mtxtTotal_BaseOnK._RightToLeft = RightToLeft.Yes;
            this.mtxtTotal_BaseOnK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.mtxtTotal_BaseOnK.AutoSize = true;
            this.mtxtTotal_BaseOnK.BackColor = Color.PaleGoldenrod;
            this.mtxtTotal_BaseOnK.HorizontalAlignment = HorizontalAlignment.Right;
            this.mtxtTotal_BaseOnK.Location = new Point(20, 48);
            this.mtxtTotal_BaseOnK.MaxLength = 14;
            this.mtxtTotal_BaseOnK.Name = "mtxtTotal_BaseOnK";
            this.mtxtTotal_BaseOnK.ReadOnly = true;
            this.mtxtTotal_BaseOnK.Size = new Size(82, 22);
            this.mtxtTotal_BaseOnK.TabIndex = 1;
            this.mtxtTotal_BaseOnK.TabStop = false;
            this.mtxtTotal_BaseOnK.Value = long.MinValue;
            // 
            // label6
            // 
            this.label6.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label6.AutoSize = true;
            this.label6.Location = new Point(106, 52);
            this.label6.Name = "label6";
            this.label6.Size = new Size(73, 14);
            this.label6.TabIndex = 1;
            this.label6.Text = "تعرفه خدمت:";
            // 
            // mtxtSick_BasedOnK
            // 
            this.mtxtSick_BasedOnK._BackColor = Color.FromArgb(224, 224, 224);
            this.mtxtSick_BasedOnK._ForeColor = SystemColors.WindowText;
            this.mtxtSick_BasedOnK._RightToLeft = RightToLeft.Yes;
            this.mtxtSick_BasedOnK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.mtxtSick_BasedOnK.AutoSize = true;
            this.mtxtSick_BasedOnK.BackColor = Color.PaleGoldenrod;
            this.mtxtSick_BasedOnK.HorizontalAlignment = HorizontalAlignment.Right;
            this.mtxtSick_BasedOnK.Location = new Point(20, 79);
            this.mtxtSick_BasedOnK.MaxLength = 14;
            this.mtxtSick_BasedOnK.Name = "mtxtSick_BasedOnK";
            this.mtxtSick_BasedOnK.ReadOnly = true;
            this.mtxtSick_BasedOnK.Size = new Size(82, 22);
            this.mtxtSick_BasedOnK.TabIndex = 2;
            this.mtxtSick_BasedOnK.TabStop = false;
            this.mtxtSick_BasedOnK.Value = long.MinValue;
            // 
            // label4
            // 
            this.label4.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(106, 83);
            this.label4.Name = "label4";
            this.label4.Size = new Size(64, 14);
            this.label4.TabIndex = 1;
            this.label4.Text = "سهم بیمار:";
            // 
            // label16
            // 
            this.label16.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label16.AutoSize = true;
            this.label16.ForeColor = Color.Black;
            this.label16.Location = new Point(106, 21);
            this.label16.Name = "label16";
            this.label16.Size = new Size(47, 14);
            this.label16.TabIndex = 0;
            this.label16.Text = "تعداد K:";
            // 
            // rbFreeK
            // 
            this.rbFreeK.AutoSize = true;
            this.rbFreeK.ForeColor = Color.Black;
            this.rbFreeK.Location = new Point(75, 15);
            this.rbFreeK.Name = "rbFreeK";
            this.rbFreeK.Size = new Size(117, 18);
            this.rbFreeK.TabIndex = 1;
            this.rbFreeK.TabStop = true;
            this.rbFreeK.Text = "مستقل از ضریب K";
            this.rbFreeK.UseVisualStyleBackColor = true;
            this.rbFreeK.CheckedChanged += new EventHandler(this.rbFreeK_CheckedChanged);
            // 
            // rbBasedOnK
            // 
            this.rbBasedOnK.AutoSize = true;
            this.rbBasedOnK.Checked = true;
            this.rbBasedOnK.ForeColor = Color.Black;
            this.rbBasedOnK.Location = new Point(312, 15);
            this.rbBasedOnK.Name = "rbBasedOnK";
            this.rbBasedOnK.Size = new Size(114, 18);
            this.rbBasedOnK.TabIndex = 0;
            this.rbBasedOnK.TabStop = true;
            this.rbBasedOnK.Text = "بر اساس ضریب K";
            this.rbBasedOnK.UseVisualStyleBackColor = true;
            this.rbBasedOnK.CheckedChanged += new EventHandler(this.rbBasedOnK_CheckedChanged);
            // 
            // txtServiceName
            // 
            this.txtServiceName.BackColor = Color.FromArgb(224, 224, 224);
            this.txtServiceName.Location = new Point(15, 43);
            this.txtServiceName.MaxLength = 255;
            this.txtServiceName.Name = "txtServiceName";
            this.txtServiceName.ReadOnly = true;
            this.txtServiceName.Size = new Size(443, 22);
            this.txtServiceName.TabIndex = 3;
            this.txtServiceName.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.ButtonMode = ParizButton.Mode.Cancel;
            this.btnCancel.Image = global::Dentist.Properties.Resources.blank;
            this.btnCancel.ImageAlign = ContentAlignment.MiddleRight;
            this.btnCancel.Location = new Point(205, 327);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(67, 29);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.TextAdv = "";
            this.btnCancel.TextAlign = ContentAlignment.MiddleLeft;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.ButtonMode = ParizButton.Mode.Save;
            this.btnSave.Image = global::Dentist.Properties.Resources.blank;
            this.btnSave.ImageAlign = ContentAlignment.MiddleRight;
            this.btnSave.Location = new Point(274, 327);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(67, 29);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "ثبت";
            this.btnSave.TextAdv = "";
            this.btnSave.TextAlign = ContentAlignment.MiddleLeft;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(464, 47);
            this.label10.Name = "label10";
            this.label10.Size = new Size(71, 14);
            this.label10.TabIndex = 1;
            this.label10.Text = "شرح خدمت:";
            // 
            // frmNewService
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(572, 386);
            this.Controls.Add(this.panel3);
            this.MaximizeBox = false;
            this.MaximumSize = new Size(588, 465);
            this.Name = "frmNewService";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "تغییر تعرفه خدمت";
            this.Load += new EventHandler(this.frmNewService_Load);
            this.KeyUp += new KeyEventHandler(this.frmNewService_KeyUp);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.pnlServiceCode.ResumeLayout(false);
            this.pnlServiceCode.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.pnlNiroo.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.pnlSalamat.ResumeLayout(false);
            this.pnlSalamat.PerformLayout();
            this.pnlFreeK.ResumeLayout(false);
            this.pnlFreeK.PerformLayout();
            this.pnlBasedOnK.ResumeLayout(false);
            this.pnlBasedOnK.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}
