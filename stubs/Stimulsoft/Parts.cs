// Stand-in for the Stimulsoft Reports engine's helper types (the commercial engine is not served here).
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Stimulsoft.Report.Export
{
    public class StiExportSettings { }
    public class StiPdfExportSettings : StiExportSettings { public float ImageResolution = 100; }
}

namespace Stimulsoft.Report.Components
{
    public class StiComponent { public string Name; public double Left, Top; public bool Enabled = true; }
    public class StiText : StiComponent { public Font Font = new Font("Tahoma", 11); }
}

namespace Stimulsoft.Report.Dictionary
{
    public class StiDictionary { public SortedList Variables = new SortedList(); }
}

namespace Stimulsoft.Report.Units
{
    public class StiUnit { }
}

namespace Stimulsoft.Report.Viewer
{
    /// <summary>Viewer stand-in: the registered data in a grid, the variables in the grid's caption.</summary>
    public class StiViewerControl : UserControl
    {
        DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true };
        public StiViewerControl() { Controls.Add(grid); }
        public StiReport Report
        {
            set
            {
                grid.DataSource = value.DataSet;
                if (value.DataSet.Tables.Count > 0) grid.DataMember = value.DataSet.Tables[0].TableName;
            }
        }
    }
}
