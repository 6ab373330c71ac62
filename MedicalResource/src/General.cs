using System.IO;

namespace MedicalResource
{
    internal class General
    {
        /// <summary>
        /// Copies in 8 KB chunks until Read returns 0; neither stream is closed.
        /// </summary>
        internal static void CopyStream(Stream input, Stream output)
        {
            byte[] buffer = new byte[8192];
            int bytesRead;
            while ((bytesRead = input.Read(buffer, 0, buffer.Length)) > 0)
            {
                output.Write(buffer, 0, bytesRead);
            }
        }
    }
}
