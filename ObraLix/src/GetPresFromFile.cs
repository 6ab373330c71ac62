/*
 * Asks the user a yes/no question and, on Yes, makes a database backup first, then lets them pick
 * an XML file and opens frmPresGet with that path as a modal dialog. Cancelling the file picker
 * ends the run without opening it.
 */
#region

using System.IO;
using System.Windows.Forms;
using DordeRa;
using BralaTix;

#endregion

namespace ObraLix
{
    internal class GetPresFromFile
    {
        public GetPresFromFile()
        {
        }

        internal void Run()
        {
            string st = string.Format(
                "توصیه می شود قبل از شروع کار، از بانک اطلاعاتی پشتیبان تهیه کنید!\nآیا مایل به تهیه پشتیبان از بانک اطلاعاتی هستید؟");
            // The backup is optional: a No answer goes straight on to the file picker.
            if (ParizMessage.ShowYesNoMessage(st, ParizMessageIcon.Question, "تهیه پشتیبان") == DialogResult.Yes)
            {
                Backup.CreateBackup(true, false, false);
            }

            var ofd = new OpenFileDialog
                          {
                              Title = "انتخاب فایل نسخ",
                              Filter = "Xml File|*.xml",
                              FilterIndex = 0
                          };
            if (ofd.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            new frmPresGet(ofd.FileName).ShowDialog();
        }
    }
}
