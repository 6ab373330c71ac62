using System;
using System.IO;
using System.Windows.Forms;

namespace BralaTix
{
    /// <summary>
    /// تنظیم نام سرور: Server.prz در پوشه برنامه؛ سطر اول نام کامپیوتر و سطر دوم نام Instance
    /// </summary>
    public partial class ConfigSettingForm : ParizForm
    {
        private string path = Application.StartupPath + "\\Server.prz";

        public ConfigSettingForm()
        {
            InitializeComponent();
            try
            {
                if (File.Exists(path))
                {
                    // A missing file or missing lines leave the boxes empty. Read errors are
                    // logged, not shown.
                    string[] lines = File.ReadAllLines(path);
                    if (lines.Length > 0) txtMachine.Text = lines[0];
                    if (lines.Length > 1) txtInstance.Text = lines[1];
                }
            }
            catch (Exception ex) { Error.SaveToFile(ex, "ConfigSettingForm"); }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Both values are trimmed and always written as two lines, so the constructor
                // finds them in place.
                File.WriteAllLines(path, new string[] { txtMachine.Text.Trim(), txtInstance.Text.Trim() });
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                ParizMessage.ShowErrorMessage(ex, 10063);
            }
        }
    }
}
