using System;
using System.Windows.Forms;
using BralaTix;
using DordeRa.Activation;

namespace DordeRa
{
    /// <summary>
    /// act.prz records the computer and the folder it was made for; a copy used on another computer or in another
    /// folder is refused.
    /// </summary>
    internal static class UnallowedUse
    {
        internal static void CheckUnallowedUse()
        {
            var result = ActivationModule.LastResult;
            if (MedicalVars.multiCustomer || result == null)
                return;
            var otherComputer = result.ComputerName != null && !string.Equals(result.ComputerName, Environment.MachineName, StringComparison.OrdinalIgnoreCase);
            var otherFolder = result.ActivationPath != null && !string.Equals(result.ActivationPath, Application.StartupPath.Replace("\\", "?"), StringComparison.OrdinalIgnoreCase);
            if (!otherComputer && !otherFolder)
                return;
            ParizMessage.ShowOkMessage("شما از كپي غيرمجاز برنامه استفاده مي كنيد!", ParizMessageIcon.Error, "Error 528");
            Environment.Exit(0);
        }
    }
}
