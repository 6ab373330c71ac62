using System;
using System.Windows.Forms;
using System.Security.Principal;
using System.IO;
using System.Diagnostics;
using System.Reflection;





namespace MideLix
{
    static class Program
    {

        /// <summary>
        /// The main entry point for the application. 
        /// </summary>
        [STAThread]
        static void Main()
        {

            #region کد های تکمیلی

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The check only warns; execution continues whether or not the process has
            // administrator rights.
            if (!IsCurrentlyRunningAsAdmin())
            {
                MessageBox.Show("اجرا نمایید Run as administrator لطفا برنامه را در حالت", "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            bool multiCustomerVersion = false;

            // StartClass.Run returns false when another copy is running or the file-replacement
            // step fails, and Main then stops without loading the main library.
            if (!StartClass.Run())
            {
                return;
            }
            #endregion

            try
            {
                string dllPath;
                string type;
                string method;
                object[] parameters;
                // multiCustomerVersion is fixed to false just above, so only the else branch runs
                // as written.
                if (multiCustomerVersion)
                {
                    dllPath = Application.StartupPath + @"\AppSelection.dll";
                    type = "AppSelection.Program";
                    method = "Main";
                    parameters = new object[] { "APP_SELECTION_PASSWORD_PLACEHOLDER" };
                }
                else
                {
                    dllPath = Application.StartupPath + @"\ParnakStartup.dll";
                    type = "RalbelioStartup.ProgramSelection";
                    method = "StartApplication";
                    parameters = null;
                }
                // LoadFile needs an absolute path, which is why StartupPath is prepended; a
                // missing file, type or method throws and is shown by the catch below.
                Assembly oAssembly = System.Reflection.Assembly.LoadFile(dllPath);
                object obj = oAssembly.GetType(type);
                MethodInfo theMethod = ((Type)obj).GetMethod(method);
                // The first Invoke argument is null because the target method must be static.
                theMethod.Invoke(null, parameters);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error1", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Every top-level .dll in the destination folder is deleted before the copy, so files
        /// absent from the source folder do not survive.
        /// </summary>
        static void CopyReferences(bool multiCustomer)
        {
            string configuration = "Debug";
            // The second assignment always wins, so the paths use the Release folder.
            configuration = "Release";
            string fromPath;
            if (multiCustomer)
            {
                fromPath = $@"C:\Repo\RalbelioSoftware\MideLix\AppSelection\bin\{configuration}\";
            }
            else
            {
                fromPath = $@"C:\Repo\RalbelioSoftware\MideLix\RalbelioStartup\bin\{configuration}\";
            }

            string toPath = $@"C:\Repo\RalbelioSoftware\MideLix\MideLix\bin\{configuration}\";
            string[] files;
            files = System.IO.Directory.GetFiles(toPath, "*.dll", System.IO.SearchOption.TopDirectoryOnly);
            foreach (string path in files)
            {
                System.IO.File.Delete(path);
            }

            files = System.IO.Directory.GetFiles(fromPath, "*.dll", System.IO.SearchOption.TopDirectoryOnly);
            foreach (string path in files)
            {
                System.IO.FileInfo fi = new System.IO.FileInfo(path);
                string toFile = toPath + fi.Name;
                System.IO.File.Copy(path, toFile, true);
            }
        }

        static bool IsCurrentlyRunningAsAdmin()
        {
            var retVal = false;
            try
            {
                var wi = WindowsIdentity.GetCurrent();
                if (wi != null)
                {
                    var wp = new WindowsPrincipal(wi);
                    retVal = wp.IsInRole(WindowsBuiltInRole.Administrator);
                }
            }
            catch
            {
                retVal = false;
            }
            return retVal;
        }
    }

    static class StartClass
    {
        public static bool Run()
        {

            // The count includes this process, so a value above 1 means another process with the
            // same name is running.
            int rt = Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName).GetLength(0);
            if (rt > 1)
            {
                MessageBox.Show("!نسخه ديگري از برنامه در حال اجرا است", "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            bool init = false;

            try
            {
                // The staged library is applied only when the finish.prz marker exists as well;
                // copy or delete errors are ignored and startup continues.
                if ((System.IO.File.Exists(Application.StartupPath + "\\Temp\\BralaTix.dll")) && (System.IO.File.Exists(Application.StartupPath + "\\Temp\\finish.prz")))
                {
                    System.IO.File.Copy(Application.StartupPath + "\\Temp\\BralaTix.dll", Application.StartupPath + "\\BralaTix.dll", true);
                    System.IO.File.Delete(Application.StartupPath + "\\Temp\\BralaTix.dll");
                }
            }
            catch
            { }


            string dllPath;
            string type;
            string method;
            try
            {
                dllPath = Application.StartupPath + @"\BralaTix.dll";
                type = "BralaTix.ReplaceDownloadedFiles";
                method = "Replace";
                Assembly oAssembly = System.Reflection.Assembly.LoadFile(dllPath);
                var obj = oAssembly.GetType(type);
                MethodInfo theMethod = ((Type)obj).GetMethod(method);
                // The cast requires Replace to return a bool; its result decides whether Main goes
                // on.
                init = (bool)theMethod.Invoke(null, null);

            }
            catch (Exception ex)
            {
                init = false;
                MessageBox.Show(ex.Message, "Error1", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return init;
        }
    }
}
