using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BralaTix;
using DordeRa;

namespace RalbelioStartup
{
    /// <summary>
    /// The start MideLix loads: the user chooses the product, and its app starts through its own Program.Main with
    /// the startup key MedicalTasks.Initialize checks (Kiana/optometry: ObraLix, Teltazo: Dentist, radiology/
    /// laboratory/physiotherapy: RadMain with the product code).
    /// </summary>
    public static class ProgramSelection
    {
        public static void StartApplication()
        {
            if (!new SoftwareSelection().SelectSofware())
                return;
            var type = MedicalVars.programType;
            string file = "ElmeRix.dll", program = "RadMain.Program";
            object[] args = { "YOUR_STARTUP_KEY", (int)type };
            if (type == MedicalVars.ProgramType.Kiana || type == MedicalVars.ProgramType.Optometry)
            {
                file = "Kiana1.dll";
                program = "ObraLix.Program";
                args = new object[] { "YOUR_STARTUP_KEY" };
            }
            else if (type == MedicalVars.ProgramType.Teltazo)
            {
                file = "MainDen.dll";
                program = "Dentist.Program";
                args = new object[] { "YOUR_STARTUP_KEY" };
            }
            var path = Path.Combine(Application.StartupPath, file);
            if (!File.Exists(path))
            {
                ParizMessage.ShowOkMessage("این نرم افزار (" + file + ") هنوز نصب نشده است!", ParizMessageIcon.Error, "خطا");
                return;
            }
            Assembly.LoadFile(path).GetType(program).GetMethod("Main").Invoke(null, args);
        }
    }
}
