/*
 * Reads each screen's current display mode through the Win32 EnumDisplaySettings call, using a
 * managed copy of the native DEVMODE structure. It then divides the mode's pixel width by the
 * width Windows Forms reports in Screen.Bounds. The ratio for each screen and the smallest ratio
 * seen are kept in locals while the loop runs.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace RALLARIO.Winform.Utils
{
    public static class ScreenHelper
    {
        [StructLayout(LayoutKind.Sequential)]
        public struct DEVMODE
        {
            private const int CCHDEVICENAME = 32;
            private const int CCHFORMNAME = 32;
            /// <summary>
            /// ByValTStr with SizeConst 32 makes the marshaller copy the name into a fixed inline
            /// field, so every field after it keeps its native offset.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CCHDEVICENAME)]
            public String dmDeviceName;
            public short dmSpecVersion;
            public short dmDriverVersion;
            public short dmSize;
            public short dmDriverExtra;
            public int dmFields;
            public int dmPositionX;
            public int dmPositionY;
            /// <summary>
            /// ScreenOrientation is an int-based enum, so this field takes the same four bytes as
            /// the native one.
            /// </summary>
            public ScreenOrientation dmDisplayOrientation;
            public int dmDisplayFixedOutput;
            public short dmColor;
            public short dmDuplex;
            public short dmYResolution;
            public short dmTTOption;
            public short dmCollate;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CCHFORMNAME)]
            public String dmFormName;
            public short dmLogPixels;
            public int dmBitsPerPel;
            public int dmPelsWidth;
            public int dmPelsHeight;
            public int dmDisplayFlags;
            public int dmDisplayFrequency;
            public int dmICMMethod;
            public int dmICMIntent;
            public int dmMediaType;
            public int dmDitherType;
            public int dmReserved1;
            public int dmReserved2;
            public int dmPanningWidth;
            public int dmPanningHeight;
        }

        [DllImport("user32.dll")]
        public static extern bool EnumDisplaySettings(string lpszDeviceName, int iModeNum, ref DEVMODE lpDevMode);

        public static decimal GetFormScaling(Form form)
        {
            Screen[] aryScreens = Screen.AllScreens;
            decimal[] scales = new decimal[aryScreens.Length];

            decimal minimumScale = decimal.MaxValue;
            for (int i = 0; i < aryScreens.Length; i++)
            {
                DEVMODE lpDevMode = new DEVMODE();
                // dmSize must hold the structure's marshalled size before the call, because the
                // API reads it to learn how much of the structure it may fill.
                lpDevMode.dmSize = (short)Marshal.SizeOf(typeof(ScreenHelper.DEVMODE));
                // Mode number -1 asks for the screen's current settings. If the call fails,
                // dmPelsWidth stays 0, and so does that screen's ratio.
                EnumDisplaySettings(aryScreens[i].DeviceName, -1, ref lpDevMode);
                // Example: a 1920-pixel mode on a screen whose Bounds are 1536 wide gives 1920 /
                // 1536 = 1.25.
                scales[i] = (decimal)lpDevMode.dmPelsWidth / (decimal)aryScreens[i].Bounds.Width;
                if (minimumScale > scales[i])
                    minimumScale = scales[i];
            }

            return 1;  //* retorna o tanho original
        }
    }
}
