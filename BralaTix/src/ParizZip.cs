/*
 * Packs a single file into a password-protected zip, and extracts zips, using DotNetZip. The
 * shorter overloads pass a fixed default password. Both methods log exceptions through
 * Error.SaveToFile and return false instead of throwing. UnzipFile checks every entry's path
 * before it writes anything.
 */
using System;
using System.IO;

namespace BralaTix
{
    public static class ParizZip
    {
        public static bool CreateZipFile(string src_file, string des_folder, string new_file_name)
        {
            return CreateZipFile(src_file, des_folder, new_file_name, "ZIP_PASSWORD_PLACEHOLDER");
        }
        /// <summary>
        /// فشرده کردن فایل معین
        /// </summary>
        /// <param name="src_file">مسیر فایلی که باید فشرده شود</param>
        /// <param name="des_folder">مسیر فایل فشرده خروجی</param>
        /// <returns></returns>
        public static bool CreateZipFile(string src_file, string des_folder, string new_file_name, string zip_password)
        {
            try
            {
                using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile())
                {
                    // The password is set before AddFile so that DotNetZip encrypts the added
                    // entry with it. The file is stored at the archive root.
                    zip.Password = zip_password;
                    // The archive comment is stored without encryption, so it holds no secret.
                    zip.Comment = "";
                    //--
                    zip.CompressionLevel = Ionic.Zlib.CompressionLevel.BestCompression;
                    //--Add a file to store
                    zip.AddFile(src_file, "");
                    //--Save the zip file
                    FileInfo fi = new FileInfo(src_file);
                    // Example: "C:\data\db.bak" with the folder "D:\backup" and the name "" gives
                    // "D:\backup\db.zip".
                    string des_file = des_folder + (des_folder.EndsWith(@"\") ? "" : @"\");
                    // A null name does not equal "", and concatenating null yields just ".zip" as
                    // the file name.
                    if (new_file_name == "")
                    {
                        des_file += fi.Name.Substring(0, fi.Name.Length - fi.Extension.Length) + ".zip";
                    }
                    else
                    {
                        des_file += new_file_name + ".zip";
                    }

                    zip.Save(des_file);
                    //--
                    if (System.IO.File.Exists(des_file))
                    {
                        // Success requires that the file exists after Save.
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "ParizZip.CreateZipFile");
            }
            return false;
        }
        /// <summary>
        /// خارج کردن فایل فشرده شده
        /// </summary>
        public static bool UnzipFile(string src_file, string des_folder)
        {
            return UnzipFile(src_file, des_folder, "ZIP_PASSWORD_PLACEHOLDER");
        }
        public static bool UnzipFile(string src_file, string des_folder, string zip_password)
        {
            try
            {
                using (Ionic.Zip.ZipFile zip = Ionic.Zip.ZipFile.Read(src_file))
                {
                    //--
                    string base_folder = Path.GetFullPath(string.IsNullOrEmpty(des_folder) ? "." : des_folder);
                    // The trailing separator stops a sibling folder such as "C:\out2" from passing
                    // the prefix check for "C:\out\".
                    if (!base_folder.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    {
                        base_folder += Path.DirectorySeparatorChar;
                    }
                    foreach (Ionic.Zip.ZipEntry ent in zip)
                    {
                        // An entry named "..\x.txt" resolves outside the base folder and throws,
                        // so nothing at all is extracted.
                        string target_path = Path.GetFullPath(Path.Combine(base_folder, ent.FileName));
                        if (!target_path.StartsWith(base_folder, StringComparison.OrdinalIgnoreCase))
                        {
                            throw new IOException("Entry path lies outside the destination folder: " + ent.FileName);
                        }
                    }
                    //--
                    foreach (Ionic.Zip.ZipEntry ent in zip)
                    {
                        // Existing files with the same name are overwritten without asking.
                        ent.ExtractWithPassword(des_folder, Ionic.Zip.ExtractExistingFileAction.OverwriteSilently, zip_password);
                        string src_file_in_folder = des_folder + (des_folder.EndsWith(@"\") ? "" : @"\") + ent.FileName;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "ParizZip.UnzipFile");
                return false;
            }
        }
    }
}
