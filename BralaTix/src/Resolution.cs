/*
 * Changes the primary display's resolution through the user32 display-settings functions.
 * SetResolution compares the requested size with the current one from GetResolution. If they
 * differ, it reads the active display mode, changes only its width and height, and tests the mode
 * before applying it. Failures and reboot-required results are written through Error.SaveToFile
 * rather than thrown. The parameterless overload asks for 1024x768.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
namespace BralaTix
{
    internal class User_32
    {
        /// <summary>
        /// Makes EnumDisplaySettings return the mode in use now instead of a numbered entry from
        /// the driver's mode list.
        /// </summary>
        public const int ENUM_CURRENT_SETTINGS = -1;
        public const int CDS_UPDATEREGISTRY = 1;
        /// <summary>
        /// With this flag ChangeDisplaySettings only checks whether the mode is valid and applies
        /// nothing.
        /// </summary>
        public const int CDS_TEST = 2;

        public const int DISP_CHANGE_SUCCESSFUL = 0;
        public const int DISP_CHANGE_RESTART = 1;
        public const int DISP_CHANGE_FAILED = -1;

        [DllImport("user32.dll", EntryPoint = "EnumDisplaySettings")]
        public static extern int EnumDisplaySettings(string deviceName, int modeNum, ref DEVMODE1 devMode);

        [DllImport("user32.dll", EntryPoint = "ChangeDisplaySettings")]
        public static extern int ChangeDisplaySettings(ref DEVMODE1 devMode, int flags);
    }

    public class Resolution
    {
        public static void SetResolution(int width, int height)
        {
            int W, H;
            GetResolution(out W, out H);
            // A zero in either dimension, or a size equal to the current one, leaves the display
            // as it is; for example (1024, 0), or 1024x768 on a 1024x768 screen, returns without
            // calling user32.
            if (width != 0 && height != 0)
                if (W != width || H != height)
                {
                    Screen primaryScreen = Screen.PrimaryScreen;
                    int iWidth = width;
                    int iHeight = height;

                    // dmSize must hold the marshaled size so user32 knows which DEVMODE layout it
                    // was given.
                    DEVMODE1 dm = new DEVMODE1
                    {
                        dmDeviceName = new String(new char[32]),
                        dmFormName = new String(new char[32]),
                        dmSize = (short)Marshal.SizeOf(typeof(DEVMODE1))
                    };

                    // Starting from the current mode keeps colour depth and refresh rate
                    // unchanged. A zero return skips the change and logs nothing.
                    if (0 != User_32.EnumDisplaySettings(null, User_32.ENUM_CURRENT_SETTINGS, ref dm))
                    {
                        dm.dmPelsWidth = iWidth;
                        dm.dmPelsHeight = iHeight;

                        // Only DISP_CHANGE_FAILED stops here; any other test result goes on to the
                        // real change.
                        int iRet = User_32.ChangeDisplaySettings(ref dm, User_32.CDS_TEST);
                        if (iRet == User_32.DISP_CHANGE_FAILED)
                        {
                            Error.SaveToFile(new Exception("Unable to process your request, \n Description: Unable To Process Your Request. Sorry For This Inconvenience."), "SetResolution_1");
                            return;
                        }
                        // Applies the mode now and also saves it in the registry.
                        iRet = User_32.ChangeDisplaySettings(ref dm, User_32.CDS_UPDATEREGISTRY);

                        switch (iRet)
                        {
                            case User_32.DISP_CHANGE_SUCCESSFUL:
                                {
                                    break;
                                }
                            case User_32.DISP_CHANGE_RESTART:
                                {
                                    Error.SaveToFile(new Exception("Description: You Need To Reboot For The Change To Happen.\n If You Feel Any Problem After Rebooting Your Machine\nThen Try To Change Resolution In Safe Mode."), "SetResolution_2");
                                    break;
                                }
                            default:
                                {
                                    Error.SaveToFile(new Exception("Description: Failed To Change The Resolution."), "SetResolution_3");
                                    break;
                                }
                        }
                    }
                }
        }
        public static void SetResolution()
        {
            SetResolution(1024, 768);
        }
        /// <summary>
        /// Bounds gives the full screen size in pixels, including the taskbar area.
        /// </summary>
        public static void GetResolution(out int width, out int height)
        {
            Screen primaryScreen = Screen.PrimaryScreen;
            width = primaryScreen.Bounds.Width;
            height = primaryScreen.Bounds.Height;
        }
    }
}
