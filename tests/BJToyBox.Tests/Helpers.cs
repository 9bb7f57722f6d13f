using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NORDEREN.ToyBox.BJToyBoxGui;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NORDEREN.ToyBox.Tests
{
    /// <summary>
    /// The board stand-in of this test process: a file named by NORDEREN245_BOARD.
    /// </summary>
    public class Board : IDisposable
    {
        public readonly string File = Path.GetTempFileName();

        public Board()
        {
            Environment.SetEnvironmentVariable("NORDEREN245_BOARD", File);
            State = 0x40;
        }

        public byte State
        {
            get { return byte.Parse(System.IO.File.ReadAllText(File).Trim(), NumberStyles.HexNumber); }
            set { System.IO.File.WriteAllText(File, value.ToString("X2")); }
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("NORDEREN245_BOARD", null);
            System.IO.File.Delete(File);
        }
    }

    /// <summary>
    /// Reaches into the forms as their own handlers do.
    /// </summary>
    static class Ui
    {
        internal static T Get<T>(object form, string field)
        {
            return (T)form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        internal static void Call(object form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Waits up to ten seconds for a condition, handling the window messages meanwhile.
        /// </summary>
        internal static bool Until(Func<bool> condition)
        {
            for (int i = 0; i < 500 && !condition(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return condition();
        }

        /// <summary>
        /// Opens a dialog through a handler of the main window and works it, as a user would,
        /// once it shows.
        /// </summary>
        internal static void Through<TDialog>(string handler, Action<TDialog> use) where TDialog : Form
        {
            Exception failure = null;
            EventHandler idle = null;
            idle = (s, e) =>
            {
                TDialog dialog = Application.OpenForms.OfType<TDialog>().FirstOrDefault(f => f.Visible);
                if (dialog == null) { return; }
                Application.Idle -= idle;
                try { use(dialog); }
                catch (Exception ex) { failure = ex; dialog.Close(); }
            };
            Application.Idle += idle;
            using (var ppal = new FormPpal())
            {
                Call(ppal, handler);
            }
            Application.Idle -= idle;
            if (failure != null) { throw failure; }
        }
    }
}
