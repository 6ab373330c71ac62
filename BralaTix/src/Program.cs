using System;
using System.Windows.Forms;

namespace BralaTix
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Starts the program with frmTest as the main window.
            Application.Run(new frmTest());
        }
    }
}
