using System.Windows.Forms;

namespace NORDEREN.Hooks
{
    /// <summary>
    /// Raises KeyDown and KeyUp for every key the program's windows receive, whichever control
    /// has the focus. The events come from an application message filter, installed with the
    /// first handler on the thread that runs the windows.
    /// </summary>
    public static class HookManager
    {
        private const int WM_KEYDOWN = 0x100;
        private const int WM_KEYUP = 0x101;

        private static KeyFilter filter;
        private static KeyEventHandler keyDown;
        private static KeyEventHandler keyUp;

        public static event KeyEventHandler KeyDown
        {
            add { Install(); keyDown += value; }
            remove { keyDown -= value; }
        }

        public static event KeyEventHandler KeyUp
        {
            add { Install(); keyUp += value; }
            remove { keyUp -= value; }
        }

        private static void Install()
        {
            if (filter == null)
            {
                filter = new KeyFilter();
                Application.AddMessageFilter(filter);
            }
        }

        private class KeyFilter : IMessageFilter
        {
            public bool PreFilterMessage(ref Message m)
            {
                KeyEventHandler handler = m.Msg == WM_KEYDOWN ? keyDown : m.Msg == WM_KEYUP ? keyUp : null;
                if (handler != null)
                {
                    handler(null, new KeyEventArgs((Keys)m.WParam.ToInt32() | Control.ModifierKeys));
                }
                // The key goes on to its window as well.
                return false;
            }
        }
    }
}
