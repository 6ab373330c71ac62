using System;
using System.IO;
using System.Reflection;
using System.Diagnostics;

namespace MedicalResource
{
    public enum  PriceType
    {
         Government,
         Public,
         Private,
         Charitable,
         Charity = Charitable
    }

    public class PriceDocument
    {
        /// <summary>
        /// Extracts the PDF to a fixed temp name and opens it; any failure returns silently.
        /// </summary>
        public static void OpenPriceDocument(PriceType documentType)
        {
            try
            {
                string pdfFileName = "";
                // A value with no case leaves the name empty, the lookup fails and nothing opens.
                switch (documentType)
                {
                    case PriceType.Government:
                        pdfFileName = "99-Government.pdf";
                        break;
                    case PriceType.Private:
                        pdfFileName = "99-Private.pdf";
                        break;
                    case PriceType.Public:
                        pdfFileName = "99-Public.pdf";
                        break;
                    case PriceType.Charitable:
                        pdfFileName = "99-Charitable.pdf";
                        break;
                }

                Stream source = Assembly.GetExecutingAssembly().GetManifestResourceStream("MedicalResource.PriceDocument." + pdfFileName);

                // GetTempPath ends with a separator, so concatenation forms the path.
                string tempHelpFilePath = Path.GetTempPath() + pdfFileName;
                using (Stream destination = File.OpenWrite(tempHelpFilePath))
                {
                    General.CopyStream(source, destination);
                }

                // Runs after the using block, so the file is released before the viewer opens it.
                Process.Start(tempHelpFilePath);
            }

            catch (Exception)
            {
                return;
            }
        }
    }
}
