using System.Windows.Forms;

namespace DordeRa
{
    partial class frmPrinterSetting
    {
        private Label lblServicesLeft, lblServicesTop, lblSumLeft, lblSumTop;
        private NumericUpDown numServicesLeft, numServicesTop, numSumLeft, numSumTop;
        private Button btnSave, btnCancel;

        private void InitializeComponent()
        {
            SuspendLayout();
            lblServicesLeft = DesignerLayout.Place(new Label(), "lblServicesLeft", 120, 20, 160, "فاصله خدمات از چپ:");
            lblServicesTop = DesignerLayout.Place(new Label(), "lblServicesTop", 120, 50, 160, "فاصله خدمات از بالا:");
            lblSumLeft = DesignerLayout.Place(new Label(), "lblSumLeft", 120, 80, 160, "فاصله جمع از چپ:");
            lblSumTop = DesignerLayout.Place(new Label(), "lblSumTop", 120, 110, 160, "فاصله جمع از بالا:");
            numServicesLeft = DesignerLayout.Place(new NumericUpDown(), "numServicesLeft", 20, 18, 90, "");
            numServicesTop = DesignerLayout.Place(new NumericUpDown(), "numServicesTop", 20, 48, 90, "");
            numSumLeft = DesignerLayout.Place(new NumericUpDown(), "numSumLeft", 20, 78, 90, "");
            numSumTop = DesignerLayout.Place(new NumericUpDown(), "numSumTop", 20, 108, 90, "");
            numServicesLeft.Maximum = numServicesTop.Maximum = numSumLeft.Maximum = numSumTop.Maximum = 3000;
            btnSave = DesignerLayout.Place(new Button(), "btnSave", 150, 145, 90, "ذخیره");
            btnCancel = DesignerLayout.Place(new Button(), "btnCancel", 50, 145, 90, "انصراف");
            btnSave.Click += btnSave_Click;
            btnCancel.Click += (s, e) => Close();
            CancelButton = btnCancel;
            DesignerLayout.Finish(this, "frmPrinterSetting", "تنظیمات چاپ روی نسخه", 290, 185, lblServicesLeft, lblServicesTop, lblSumLeft,
                lblSumTop, numServicesLeft, numServicesTop, numSumLeft, numSumTop, btnSave, btnCancel);
            ResumeLayout(false);
        }
    }
}
