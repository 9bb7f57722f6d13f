/*
 * Declares winmm.dll's joyGetPosEx and the JOYINFOEX record it fills. The flag and button
 * constants are what is needed to read switch buttons from a joystick.
 */
using System.Runtime.InteropServices;

namespace NORDEREN.PInvoke
{
    /// <summary>
    /// The joystick call of Windows' winmm.dll that the Joystick adapter uses.
    /// </summary>
    public static class Winmm
    {
        public const int JOYERR_NOERROR = 0;
        public const int JOY_RETURNBUTTONS = 0x80;
        public const int JOY_BUTTON1 = 0x0001;
        public const int JOY_BUTTON2 = 0x0002;

        /// <summary>
        /// Sequential layout keeps these thirteen ints in native order. The API expects dwSize to
        /// hold the record's size, 52 bytes, and dwFlags to say what to return, such as
        /// JOY_RETURNBUTTONS.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct JOYINFOEX
        {
            public int dwSize;
            public int dwFlags;
            public int dwXpos;
            public int dwYpos;
            public int dwZpos;
            public int dwRpos;
            public int dwUpos;
            public int dwVpos;
            /// <summary>
            /// This is a bit mask of pressed buttons: JOY_BUTTON1 is bit 0 and JOY_BUTTON2 is bit
            /// 1.
            /// </summary>
            public int dwButtons;
            public int dwButtonNumber;
            public int dwPOV;
            public int dwReserved1;
            public int dwReserved2;
        }

        /// <summary>
        /// Returns JOYERR_NOERROR, zero, when the joystick answered; any other code is an error.
        /// </summary>
        [DllImport("winmm.dll")]
        public static extern int joyGetPosEx(int uJoyID, ref JOYINFOEX pji);
    }
}
