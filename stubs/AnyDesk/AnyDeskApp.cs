// Stand-in for the AnyDesk remote-support launcher (not the real one): it only says that remote support is not
// available on this machine.
using System.Windows.Forms;

namespace AnyDesk
{
    public static class AnyDeskApp
    {
        public static void ExecuteApp()
        {
            MessageBox.Show("پشتیبانی از راه دور (AnyDesk) در این سیستم در دسترس نیست.", "AnyDesk", MessageBoxButtons.OK, MessageBoxIcon.Information,
                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
        }
    }
}
