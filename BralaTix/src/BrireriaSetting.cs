/*
 * Builds a settings holder whose file path is the given name under the application's startup
 * folder, starting with an empty sorted list.
 */
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;

namespace BralaTix
{
    public class BrireriaSetting
    {
        string fileName;
        SortedList settingList;

        public BrireriaSetting(string fileName)
        {
            this.fileName = Application.StartupPath + "\\" + fileName;
            settingList = new SortedList();
        }
    }
}
