/*
 * Wraps a Stimulsoft report so a caller can show it in the viewer form, export it to PDF and count
 * its pages, or print it. The shorter constructors fill in missing arguments and then chain to the
 * six-argument constructor. Those arguments are a null data set or component list and, for the
 * last constructor, a print.pdf path under the startup folder. SaveAsPdf and Print each render the
 * report again before producing output.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Stimulsoft.Report;
using Stimulsoft.Report.Export;


namespace BralaTix
{
    public partial class JalbeLor
    {
        private StiReport myReport;
        private string formTitle;
        private string pdfFileName;
        /// <summary>
        /// Stays 0 until SaveAsPdf runs.
        /// </summary>
        private int reportPageCount;

        /// <summary>
        /// Initializes the component
        /// </summary>
        public JalbeLor(Stream stream, DataSet dataSet, SortedList parameters, string formTitle, string pdfFileName)
            : this(stream, dataSet, parameters, formTitle, pdfFileName, null)
        {
        }

        public JalbeLor(Stream stream, SortedList parameters, string formTitle, string pdfFileName)
            : this(stream, null, parameters, formTitle, pdfFileName)
        {
        }

        public JalbeLor(Stream stream, SortedList parameters, string formTitle, List<StimulsoftComponentPosition> componentPositions)
            : this(stream, null, parameters, formTitle, Application.StartupPath + @"\print.pdf", componentPositions)
        {
        }

        /// <summary>
        /// Displays the report in a viewer window, as a dialog or not
        /// </summary>
        public void Show(bool dialogForm)
        {
            //--
            for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
            {
                // The loop runs backwards because closing a form removes it from OpenForms and
                // shifts the indexes after it.
                if (Application.OpenForms[i].GetType() == typeof(frm_stiReport_viewer))
                {
                    Application.OpenForms[i].Close();
                }
            }

            frm_stiReport_viewer rpt = new frm_stiReport_viewer(myReport, formTitle);

            if (dialogForm) { rpt.ShowDialog(); } else { rpt.Show(); }
            //--
        }

        /// <summary>
        /// ذخیره گزارش تولید شده در فرمت شناسائی شده پی دی اف
        /// </summary>
        public void SaveAsPdf()
        {
            myReport.Render(true);

            StiPdfExportSettings setting = new StiPdfExportSettings();
            setting.ImageResolution = 300; // جهت جلوگیری از بلوری تصاویر درون گزارش ها
            myReport.ExportDocument(StiExportFormat.Pdf, pdfFileName, setting);

            try
            {
                using (StreamReader reader = new StreamReader(File.OpenRead(pdfFileName)))
                {
                    // Counts page objects in the exported file. "[^s]" skips the "/Type /Pages"
                    // tree node, so a three-page file with one Pages node gives 3.
                    Regex regex = new Regex(@"/Type\s*/Page[^s]");
                    MatchCollection matches = regex.Matches(reader.ReadToEnd());
                    reportPageCount = matches.Count;
                }
                //--
            }
            catch
            {
                // If the file cannot be read, the count falls back to 1.
                reportPageCount = 1;
            }
        }

        public int GetReportPageCount()
        {
            return reportPageCount;
        }

        public void Print(bool showPrintDialog)
        {
            myReport.Render(true);
            myReport.Print(showPrintDialog);
        }

    }
}
