using System;
using System.IO;
using System.Reflection;
using System.Diagnostics;

namespace MedicalResource
{
    public enum  HelpType
    {
         Teltazo, 
         Kiana,
         Dandon = Teltazo,
         Prescription = Kiana
    }

    public class Help
    {        
        public static void OpenHelp(HelpType helpType)
        {
            try
            {
                string helpFileName = "";
                switch (helpType)
                {
                    case HelpType.Teltazo:
                        helpFileName = "Help_Teltazo.chm";
                        break;
                    case HelpType.Kiana:
                        helpFileName = "Help_Kiana.chm";
                        break;
                }

                // An unknown type or an unembedded file gives null here, so the copy throws.
                Stream source = Assembly.GetExecutingAssembly().GetManifestResourceStream("MedicalResource.Help." + helpFileName);

                string tempHelpFilePath = Path.GetTempPath() + helpFileName;
                // The writer closes before launch, so the viewer gets the whole file.
                using (Stream destination = File.OpenWrite(tempHelpFilePath))
                {
                    General.CopyStream(source, destination);
                }

                Process.Start(tempHelpFilePath);
            }

            catch (Exception)
            {
                // Every failure is swallowed, and the caller is not told.
                return;
            }
        }
    }
}
