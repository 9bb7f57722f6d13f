/*
 * Starts the GUI only once. The chosen UI language is applied first. A named mutex then tells a
 * second start apart from the first, and that second start broadcasts WM_SHOWME so the running
 * window comes forward, then exits without opening another main window.
 */
namespace NORDEREN.ToyBox.BJToyBoxGui
{
    using System;
    using System.Globalization;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Windows.Forms;

    static class Program
    {
        /// <summary>
        /// A second start posts this message to the running window, which comes forward.
        /// </summary>
        public const int WM_SHOWME = WM_APP + 1;

        /// <summary>
        /// This is the start of the message range that Windows leaves to applications, so WM_SHOWME
        /// is 0x8001 and does not collide with system messages.
        /// </summary>
        private const int WM_APP = 0x8000;

        private const int HWND_BROADCAST = 0xffff;

        public static readonly string Version = Assembly.GetExecutingAssembly().GetName().Version.ToString(3);

        [DllImport("user32.dll")]
        private static extern bool PostMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        [STAThread]
        static void Main()
        {
            // This runs before any form exists, so resource lookups for every window use the
            // chosen language. An empty value leaves the system's UI culture in place.
            if (!String.IsNullOrEmpty(Lang.Current))
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(Lang.Current);
            }

            bool firstStart;
            // firstStart comes back false when another process already holds this name. The using
            // block keeps the mutex owned until Application.Run returns.
            using (Mutex mutex = new Mutex(true, "{5B0E3C1A-9D27-4C61-8F3E-0A6B1D2C3E4F}", out firstStart))
            {
                if (!firstStart)
                {
                    // HWND_BROADCAST posts the message to every top-level window, and only a
                    // window that handles WM_SHOWME reacts.
                    PostMessage((IntPtr)HWND_BROADCAST, WM_SHOWME, IntPtr.Zero, IntPtr.Zero);
                    return;
                }
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new FormPpal());
            }
        }
    }
}
