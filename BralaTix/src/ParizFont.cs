/*
 * Installs fonts into Windows. CheckFile takes each font file from a RalbelioFonts folder under
 * the startup path, copies it to the system Fonts folder, loads it with AddFontResource and
 * registers it under the HKLM Fonts key. One InstallFonts overload writes a zip stream to disk and
 * unpacks it into the startup path, so the archive must hold that folder. The other recreates the
 * folder and has each font written from its own stream. Both delete any existing folder first and
 * finish by showing how many fonts succeeded.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using Microsoft.Win32;

namespace BralaTix
{
    public static class ParizFont
    {
        #region AddFontResource

        /// <summary>
        /// AddFontResource returns the number of fonts added, so 0 means the file was not loaded.
        /// </summary>
        [DllImport("gdi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]

        private static extern int AddFontResource(
                [In][MarshalAsAttribute(UnmanagedType.LPWStr)]string lpFileName);

        public static void InstallFonts(Stream fontStream, List<SimpleFontStruct> fonts)
        {
            string fontFileName = Application.StartupPath + "\\" + "RalbelioFonts.zip";

            using (Stream file = File.OpenWrite(fontFileName))
            {
                CopyStream(fontStream, file);
            }

            if (Directory.Exists(Application.StartupPath + "\\" + "RalbelioFonts"))
            {
                Directory.Delete(Application.StartupPath + "\\" + "RalbelioFonts", true);
            }

            Thread.Sleep(200);

            // If unzipping fails, the method returns without a message and the zip file stays on
            // disk.
            if (!ParizZip.UnzipFile(fontFileName, Application.StartupPath, "ZIP_PASSWORD_PLACEHOLDER")) return;

            Thread.Sleep(200);

            File.Delete(fontFileName);

            int count = 0;
            foreach (SimpleFontStruct item in fonts)
            {
                // A null stream tells CheckFile that the file is already on disk.
                count = CheckFile(item.filename, item.registryName, null) ? count + 1 : count;
            }

            MessageBox.Show("تعداد " + count.ToString() + " فونت در ویندوز نصب شد", "نصب فونت", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void InstallFonts(List<FontStruct> fonts)
        {
            if (Directory.Exists(Application.StartupPath + "\\" + "RalbelioFonts"))
            {
                Directory.Delete(Application.StartupPath + "\\" + "RalbelioFonts", true);
            }

            Thread.Sleep(200);

            Directory.CreateDirectory(Application.StartupPath + "\\" + "RalbelioFonts");

            int count = 0;
            foreach (FontStruct item in fonts)
            {
                count = CheckFile(item.filename, item.registryName, item.fontStream) ? count + 1 : count;
            }

            MessageBox.Show("تعداد " + count.ToString() + " فونت در ویندوز نصب شد", "نصب فونت", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private static bool CheckFile(string filename, string registryName, Stream fontStream)
        {
            try
            {
                string fontFileName = Application.StartupPath + "\\" + "RalbelioFonts\\" + filename;

                if (fontStream != null)
                {
                    using (Stream file = File.OpenWrite(fontFileName))
                    {
                        CopyStream(fontStream, file);
                    }
                }

                // The Fonts folder is taken as a sibling of the System folder: C:\Windows\system32
                // gives C:\Windows\Fonts.
                string current_path = Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.System)).FullName;
                string sys_fonts_path = (Path.Combine(current_path, "Fonts") + "\\" + filename);
                try
                {
                    // A failed copy is ignored; whether the font counts then depends only on
                    // AddFontResource loading a file at sys_fonts_path.
                    File.Copy(fontFileName, sys_fonts_path, true);
                }
                catch (Exception)
                {
                }

                if (AddFontResource(sys_fonts_path) == 0) return false;

                try
                {
                    // Writing under HKEY_LOCAL_MACHINE needs administrator rights. If the key
                    // cannot be opened for writing, this throws and the font is not counted,
                    // though it is already loaded for the session.
                    Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Fonts", true).SetValue(registryName, filename, RegistryValueKind.String);
                }
                catch (Exception)
                {
                    return false;
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Copies in 8 KB chunks until Read returns 0, starting at the input's current position;
        /// neither stream is closed here.
        /// </summary>
        static void CopyStream(Stream input, Stream output)
        {
            byte[] buffer = new byte[8 * 1024];
            int len;
            while ((len = input.Read(buffer, 0, buffer.Length)) > 0)
            {
                output.Write(buffer, 0, len);
            }
        }
        #endregion
    }

    public class FontStruct
    {
        public string filename;
        public string registryName;
        public Stream fontStream;

        public FontStruct(string filename, string registryName, Stream fontStream)
        {
            this.filename = filename;
            this.registryName = registryName;
            this.fontStream = fontStream;
        }
    }

    public class SimpleFontStruct
    {
        public string filename;
        public string registryName;

        public SimpleFontStruct(string filename, string registryName)
        {
            this.filename = filename;
            this.registryName = registryName;
        }
    }
}
