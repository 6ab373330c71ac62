using System.Runtime.InteropServices;

namespace BralaTix
{
    /// <summary>
    /// Win32 DEVMODE, as EnumDisplaySettings / ChangeDisplaySettings read and write it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct DEVMODE1
    {
        /// <summary>
        /// The field order and sizes must match the native layout. A change here makes every later
        /// field read at the wrong offset.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string dmDeviceName;
        public short dmSpecVersion;
        public short dmDriverVersion;
        public short dmSize;
        public short dmDriverExtra;
        /// <summary>
        /// dmFields flags say which of the later members hold valid values.
        /// </summary>
        public int dmFields;
        public short dmOrientation;
        public short dmPaperSize;
        public short dmPaperLength;
        public short dmPaperWidth;
        public short dmScale;
        public short dmCopies;
        public short dmDefaultSource;
        public short dmPrintQuality;
        public short dmColor;
        public short dmDuplex;
        public short dmYResolution;
        public short dmTTOption;
        public short dmCollate;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string dmFormName;
        public short dmLogPixels;
        public short dmBitsPerPel;
        public int dmPelsWidth;
        public int dmPelsHeight;
        public int dmDisplayFlags;
        public int dmDisplayFrequency;
    }
}
