using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using Stimulsoft.Report;
using Stimulsoft.Report.Components;

namespace BralaTix
{
    public partial class JalbeLor
    {
        /// <summary>
        /// Loads the template, registers the data and variables and moves the named components.
        /// </summary>
        public JalbeLor(Stream stream, DataSet dataSet, SortedList parameters, string formTitle, string pdfFileName, List<StimulsoftComponentPosition> componentPositions)
        {
            this.formTitle = formTitle;
            this.pdfFileName = pdfFileName;
            myReport = new StiReport();
            myReport.Load(stream);
            // A null data set, parameter list or position list is skipped.
            if (dataSet != null)
                myReport.RegData(dataSet);
            if (parameters != null)
                foreach (DictionaryEntry p in parameters)
                    myReport[(string)p.Key] = p.Value;
            if (componentPositions != null)
                foreach (StimulsoftComponentPosition pos in componentPositions)
                {
                    StiComponent c = myReport.GetComponentByName(pos.componentName);
                    // Names not found in the template are skipped.
                    if (c == null) continue;
                    c.Left = pos.left;
                    c.Top = pos.top;
                    c.Enabled = pos.visible;
                    StiText t = c as StiText;
                    // A size of zero or less keeps the template font. Otherwise only the size
                    // changes, and family and style are kept.
                    if (t != null && pos.size > 0)
                        t.Font = new Font(t.Font.FontFamily, (float)pos.size, t.Font.Style);
                }
        }
    }
}
