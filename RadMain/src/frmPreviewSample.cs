using System.Drawing;
using System.Windows.Forms;

namespace RadMain
{
    /// <summary>
    /// Shows a sample Salamat cover large.
    /// </summary>
    public class frmPreviewSample : Form
    {
        public frmPreviewSample(Image image)
        {
            // Zoom fits the whole image in the form and keeps its aspect ratio.
            PictureBox pb = new PictureBox { Dock = DockStyle.Fill, Image = image, SizeMode = PictureBoxSizeMode.Zoom };
            Controls.Add(pb);
            ClientSize = new Size(600, 800);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "نمونه جلد";
        }
    }
}
