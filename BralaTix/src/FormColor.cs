using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace BralaTix
{
    /// <summary>
    /// Back colour of the forms, kept in Color.prz (ARGB number) in the startup folder.
    /// </summary>
    public static class FormColor
    {
        private static string FileName
        {
            get { return Application.StartupPath + "\\Color.prz"; }
        }

        public static Color GetColor()
        {
            try
            {
                // The colour is stored as the signed ARGB integer. A missing or unreadable file
                // falls back to SystemColors.Control.
                if (File.Exists(FileName))
                    return Color.FromArgb(int.Parse(File.ReadAllText(FileName).Trim()));
            }
            catch (Exception ex) { Error.SaveToFile(ex, "FormColor.GetColor"); }
            return SystemColors.Control;
        }

        public static bool ChangeColor(ref Color color)
        {
            using (ColorDialog dlg = new ColorDialog())
            {
                dlg.Color = GetColor();
                // Cancel leaves both the file and color untouched.
                if (dlg.ShowDialog() != DialogResult.OK) return false;
                try
                {
                    File.WriteAllText(FileName, dlg.Color.ToArgb().ToString());
                    // color changes only after the file write succeeds.
                    color = dlg.Color;
                    return true;
                }
                catch (Exception ex) { return ParizMessage.ShowErrorMessage(ex, 10060); }
            }
        }

        public static bool SetDefault()
        {
            try
            {
                // Deleting the file restores the default. File.Delete does not throw when the file
                // is absent.
                File.Delete(FileName);
                return true;
            }
            catch (Exception ex) { return ParizMessage.ShowErrorMessage(ex, 10061); }
        }
    }
}
