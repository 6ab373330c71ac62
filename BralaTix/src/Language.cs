/*
 * Switches the Windows Forms current input language to Persian or English by matching the names of
 * the installed keyboard layouts.
 */
using System;
using System.Windows.Forms;
namespace BralaTix
{
    public static class Language
    {
        /// <summary>
        /// تغيير زبان 
        /// </summary>
        /// <param name="inputLanguage">زبان مورد نظر</param>
        public static void SetLanguage(LanguageType inputLanguage)
        {
            try
            {
                string inptLang = "";
                string inptLang2 = "";
                // FA looks for "Persian" or "Farsi". Every other value falls back to "English" or
                // "US".
                if (inputLanguage == LanguageType.FA)
                {
                    inptLang = "Persian";
                    inptLang2 = "Farsi";
                }
                else
                {
                    inptLang = "English";
                    inptLang2 = "US";
                }

                InputLanguageCollection installedInputLanguages = InputLanguage.InstalledInputLanguages;
                for (int i = 0; i < installedInputLanguages.Count; i++)
                {
                    // This is a substring match and the first matching layout wins. If no layout
                    // matches, the current input language stays as it was.
                    if (installedInputLanguages[i].LayoutName.Contains(inptLang)
                        || installedInputLanguages[i].LayoutName.Contains(inptLang2))
                    {
                        System.Windows.Forms.InputLanguage.CurrentInputLanguage = installedInputLanguages[i];
                        break;
                    }
                }
            }
            catch
            { }
        }
    }
}
