/*
 * Checks that mouse presses on the board's buttons drive their outputs. A button with time 0 holds
 * its output while pressed. A button with a time turns its output on at release and off once that
 * time has passed.
 */
using System.Reflection;
using System.Windows.Forms;
using NORDEREN.ToyBox.libBJ245;
using Xunit;

namespace NORDEREN.ToyBox.Tests
{
    public class TBPanelTests
    {
        static void Mouse(Control button, string method)
        {
            // OnMouseDown and OnMouseUp are protected members of Control, so they are invoked
            // through reflection with a left click at 10, 10.
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(button, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0) });
        }

        [Fact]
        public void MousePressesOnTheButtonsDriveTheirOutputs()
        {
            var toybox = new ToyBox();
            toybox.Botones.Add(new Celda());
            toybox.Botones[0].Acciones.Pin = Bj245.Pins["2"];
            toybox.Botones[1].Acciones.Pin = Bj245.Pins["3"];
            toybox.Botones[1].Acciones.Time = 300;
            ToyBox.Instance = toybox;

            using (var board = new Board())
            using (var panel = new TBPanel(toybox.Filas, toybox.Botones))
            {
                Control hold = panel.Controls[0].Controls[0], timed = panel.Controls[0].Controls[1];

                Mouse(hold, "OnMouseDown");
                Assert.Equal(0x44, board.State);
                Mouse(hold, "OnMouseUp");
                Assert.Equal(0x40, board.State);

                Mouse(timed, "OnMouseDown");
                // The timed button does nothing on press. On release, output 3 turns on (0x42),
                // and Ui.Until waits for the 300 ms to end at 0x40.
                Assert.Equal(0x40, board.State);
                Mouse(timed, "OnMouseUp");
                Assert.Equal(0x42, board.State);
                Assert.True(Ui.Until(() => board.State == 0x40));
            }
        }
    }
}
