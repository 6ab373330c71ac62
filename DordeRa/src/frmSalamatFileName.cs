using System;
using System.IO;
using System.Windows.Forms;
using BralaTix;

namespace DordeRa
{
    /// <summary>
    /// Renames a Salamat insurance output file (in its own folder, keeping its extension).
    /// </summary>
    public partial class frmSalamatFileName : Form
    {
        public frmSalamatFileName()
        {
            InitializeComponent();
        }

        void btnBrowse_Click(object sender, EventArgs e)
        {
            var fd = new OpenFileDialog();
            fd.Title = "فایل خروجی بیمه سلامت";
            if (fd.ShowDialog() != DialogResult.OK)
                return;
            txtFile.Text = fd.FileName;
            txtNewName.Text = Path.GetFileNameWithoutExtension(fd.FileName);
        }

        void btnRename_Click(object sender, EventArgs e)
        {
            // The new name must be non-blank and free of invalid file-name characters. Path
            // separators are among them, so the file always stays in its own folder.
            if (!File.Exists(txtFile.Text) || txtNewName.Text.Trim() == "" || txtNewName.Text.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                ParizMessage.ShowOkMessage("فایل یا نام جدید صحیح نیست!", ParizMessageIcon.Warning, "تغییر نام فایل");
                return;
            }
            try
            {
                // Only the trimmed base name changes; the folder and extension come from the old
                // path. File.Move throws if the target already exists, and that is reported as
                // error 545.
                File.Move(txtFile.Text, Path.Combine(Path.GetDirectoryName(txtFile.Text), txtNewName.Text.Trim() + Path.GetExtension(txtFile.Text)));
                ParizMessage.ShowOkMessage("نام فایل تغییر کرد.", ParizMessageIcon.OK, "تغییر نام فایل");
                Close();
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 545");
                ParizMessage.ShowOkMessage("خطای شماره 545", ParizMessageIcon.Error, "Error 545");
            }
        }
    }
}
