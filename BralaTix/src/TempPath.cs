/*
 * Creates a folder named by a new GUID at the root of drive C and keeps its path in the static
 * folderName, which DeleteTempFolder removes with its contents. A failed create leaves the path
 * empty, and a second create overwrites it, so only the latest folder is deleted.
 */
using System;
using System.IO;

namespace BralaTix
{
    internal class TempPath
    {
        internal static string folderName = "";

        internal static string CreateTempFolder()
        {
            try
            {
                folderName = @"C:\" + Guid.NewGuid().ToString() + @"\";
                Directory.CreateDirectory(folderName);
            }
            catch
            {
                folderName = "";
            }
            return folderName;
        }

        internal static void DeleteTempFolder()
        {
            try
            {
                if (folderName != "")
                {
                    Directory.Delete(folderName, true);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                folderName = "";
            }
        }
    }
}
