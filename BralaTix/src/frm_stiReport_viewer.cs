using System.Windows.Forms;
using Stimulsoft.Report;
using Stimulsoft.Report.Viewer;

namespace BralaTix
{
    /// <summary>
    /// نمایش گزارش
    /// </summary>
    public class frm_stiReport_viewer : Form
    {
        private StiViewerControl viewer;

        public frm_stiReport_viewer(StiReport report, string title)
        {
            viewer = new StiViewerControl();
            viewer.Dock = DockStyle.Fill;
            Controls.Add(viewer);
            // Rendered synchronously before the viewer gets the report, so the constructor blocks
            // until rendering ends.
            report.Render(false);
            viewer.Report = report;
            Text = title;
            Name = "frm_stiReport_viewer";
            WindowState = FormWindowState.Maximized;
            RightToLeft = RightToLeft.Yes;
        }
    }
}
