// Stand-in for Stimulsoft.Report.StiReport (the commercial report engine is not served here).
// Keeps the registered data; Render counts pages (one per RowsPerPage rows);
// ExportDocument(Pdf) writes a minimal PDF that lists the data as text; Print does nothing.
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Text;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Report.Export;

namespace Stimulsoft.Report
{
    public enum StiExportFormat { Pdf }

    public class StiReport
    {
        const int RowsPerPage = 40;
        public DataSet DataSet = new DataSet();
        public StiDictionary Dictionary = new StiDictionary();
        public SortedList Components = new SortedList();
        public int PageCount = 1;

        public void Load(Stream stream) { } // templates are absent here

        public void RegData(DataSet dataSet)
        {
            if (dataSet == null) return;
            foreach (DataTable t in dataSet.Tables) RegData(t.TableName, t);
        }

        public void RegData(string name, DataTable table)
        {
            DataTable copy = table.Copy();
            copy.TableName = name;
            if (DataSet.Tables.Contains(name)) DataSet.Tables.Remove(name);
            DataSet.Tables.Add(copy);
        }

        public object this[string name]
        {
            get { return Dictionary.Variables[name]; }
            set { Dictionary.Variables[name] = value; }
        }

        public StiComponent GetComponentByName(string name)
        {
            // An unknown name yields a new StiText here, unlike StiReport, which returns null when
            // no component has that name.
            if (!Components.ContainsKey(name)) Components[name] = new StiText { Name = name };
            return (StiComponent)Components[name];
        }

        public void Render(bool showProgress = true)
        {
            int rows = 0;
            foreach (DataTable t in DataSet.Tables) rows = Math.Max(rows, t.Rows.Count);
            PageCount = Math.Max(1, (rows + RowsPerPage - 1) / RowsPerPage);
        }

        public void Print(bool showPrintDialog = true) { }

        public void ExportDocument(StiExportFormat format, string file, StiExportSettings settings = null)
        {
            ArrayList lines = new ArrayList();
            foreach (DictionaryEntry v in Dictionary.Variables) lines.Add(v.Key + " = " + v.Value);
            foreach (DataTable t in DataSet.Tables)
            {
                lines.Add("[" + t.TableName + "]");
                foreach (DataRow r in t.Rows) lines.Add(string.Join(" | ", Array.ConvertAll(r.ItemArray, Convert.ToString)));
            }
            // One page per RowsPerPage lines, at least PageCount pages.
            int pages = Math.Max(PageCount, (lines.Count + RowsPerPage - 1) / RowsPerPage);
            var objs = new ArrayList { "<< /Type /Catalog /Pages 2 0 R >>", null, "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>" };
            string kids = "";
            for (int p = 0; p < pages; p++)
            {
                var text = new StringBuilder("BT /F1 9 Tf 30 810 Td 11 TL");
                for (int i = p * RowsPerPage; i < Math.Min(lines.Count, (p + 1) * RowsPerPage); i++)
                    text.Append(" (" + Escape((string)lines[i]) + ") '");
                text.Append(" ET");
                objs.Add("<< /Length " + text.Length + " >>\nstream\n" + text + "\nendstream");
                objs.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + objs.Count + " 0 R >>");
                kids += objs.Count + " 0 R ";
            }
            objs[1] = "<< /Type /Pages /Kids [" + kids + "] /Count " + pages + " >>";
            var pdf = new StringBuilder("%PDF-1.4\n");
            var xref = new StringBuilder("xref\n0 " + (objs.Count + 1) + "\n0000000000 65535 f \n");
            for (int i = 0; i < objs.Count; i++)
            {
                xref.Append(pdf.Length.ToString("D10") + " 00000 n \n");
                pdf.Append((i + 1) + " 0 obj\n" + objs[i] + "\nendobj\n");
            }
            int start = pdf.Length;
            pdf.Append(xref).Append("trailer\n<< /Size " + (objs.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + start + "\n%%EOF\n");
            File.WriteAllText(file, pdf.ToString(), Encoding.ASCII);
        }

        // Standard PDF fonts have no Persian glyphs: characters outside ASCII become '?'.
        static string Escape(string s)
        {
            var sb = new StringBuilder();
            foreach (char c in s) sb.Append(c > 126 || c < 32 ? "?" : c == '(' || c == ')' || c == '\\' ? "\\" + c : c.ToString());
            return sb.ToString();
        }
    }
}
