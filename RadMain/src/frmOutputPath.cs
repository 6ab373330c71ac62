using BralaTix;
using System;
using System.IO;
using System.Windows.Forms;

namespace RadMain
{
    /// <summary>
    /// Third page of the insurance export wizard: the folder the files are written to.
    /// </summary>
    public partial class frmOutputPath : Form
    {
        public frmOutputPath(string path)
        {
            InitializeComponent();
            BackColor = DordeRa.MedicalVars.formBackColor;
            txtPath.Text = path;
        }

        /// <summary>
        /// The trimmed text must name an existing folder. Otherwise it warns, focuses Browse and
        /// returns false. In both cases path holds the trimmed text.
        /// </summary>
        internal bool GetPath(out string path)
        {
            path = txtPath.Text.Trim();
            if (path == "" || !Directory.Exists(path))
            {
                ParizMessage.ShowOkMessage("مسیر ذخیره فایل ها را به صورت صحیح انتخاب نمایید!", ParizMessageIcon.Warning, "خطا");
                btnBrowse.Focus();
                return false;
            }
            return true;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                // Opens the browser at the typed folder.
                fbd.SelectedPath = txtPath.Text;
                if (fbd.ShowDialog() == DialogResult.OK)
                    txtPath.Text = fbd.SelectedPath;
            }
        }
    }
}
