/*
 * Builds a two-button board with scanning on and feeds switch presses through the keyboard and
 * joystick adapters. It watches which button is highlighted and what the Board reports. Scanning
 * sets ToyBox.Instance, so it runs before any TBPanel is created. Button 0 drives output 2, seen
 * as 0x44, and button 1 drives output 3, seen as 0x42; 0x40 means both are off. The last test
 * checks that the access dialog saves its choices.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NORDEREN.ToyBox.BJToyBoxGui;
using NORDEREN.ToyBox.BJToyBoxGui.Properties;
using NORDEREN.ToyBox.libBJ245;
using Xunit;

namespace NORDEREN.ToyBox.Tests
{
    /// <summary>
    /// Scanning a board of two buttons (hold on outputs 2 and 3) with switches coming from the
    /// real adapters: keys through HookManager's message filter, the joystick through its file.
    /// </summary>
    public class ScanningTests
    {
        const int WM_KEYDOWN = 0x100, WM_KEYUP = 0x101;

        static ToyBox Scanning(int switches, string adapter)
        {
            // TScanning is the step time in milliseconds. The new board already holds one button,
            // and a second one is added.
            var toybox = new ToyBox() { Scanning = true, NSwitches = switches, Adapter = adapter, TScanning = 400 };
            toybox.Botones.Add(new Celda());
            toybox.Botones[0].Acciones.Pin = Bj245.Pins["2"];
            toybox.Botones[1].Acciones.Pin = Bj245.Pins["3"];
            return ToyBox.Instance = toybox;
        }

        /// <summary>
        /// The panel's first child holds the buttons in board order, each one an IScanningElement.
        /// </summary>
        static IScanningElement[] Buttons(Control panel)
        {
            return panel.Controls[0].Controls.Cast<IScanningElement>().ToArray();
        }

        static void Key(int msg)
        {
            // A Space key message with no window handle goes through Application.FilterMessage, so
            // the registered message filters see it as a key press.
            Message m = Message.Create(IntPtr.Zero, msg, (IntPtr)Keys.Space, IntPtr.Zero);
            Application.FilterMessage(ref m);
        }

        [Fact]
        public void OneSwitchStartsSelectsEndsAndStopsAfterThreeRounds()
        {
            ToyBox toybox = Scanning(1, "keyboard");
            using (var board = new Board())
            using (var panel = new TBPanel(toybox.Filas, toybox.Botones))
            {
                IScanningElement[] buttons = Buttons(panel);
                // With one switch the press does not start the scan; the release does, and it
                // highlights the first button.
                Key(WM_KEYDOWN);
                Assert.False(buttons[0].Highlighted);
                Key(WM_KEYUP);
                Assert.True(buttons[0].Highlighted);

                // Ui.Until waits for the automatic step to the second button, 400 ms later.
                Assert.True(Ui.Until(() => buttons[1].Highlighted));
                // Pressing selects the highlighted button. Output 3 is on while the switch is held
                // and turns off on release.
                Key(WM_KEYDOWN);
                Assert.Equal(0x42, board.State);
                Key(WM_KEYUP);
                Assert.Equal(0x40, board.State);

                // After a selection, the next press and release start scanning again, which then
                // runs unattended.
                Key(WM_KEYDOWN);
                Key(WM_KEYUP);
                var watch = System.Diagnostics.Stopwatch.StartNew();
                // Scanning stops by itself. Three rounds over two buttons at 400 ms each take at
                // least 6 × 400 = 2400 ms, and the extra second shows that scanning does not
                // restart.
                Assert.True(Ui.Until(() => !buttons.Any(b => b.Highlighted)));
                Thread.Sleep(1000);
                Assert.DoesNotContain(buttons, b => b.Highlighted);
                Assert.True(watch.ElapsedMilliseconds >= 6 * 400);
                Assert.Equal(0x40, board.State);
            }
        }

        [Fact]
        public void TwoSwitchesStepWithTheFirstAndSelectWithTheSecond()
        {
            ToyBox toybox = Scanning(2, "joystick");
            string joystick = Path.GetTempFileName();
            // Each value is a bit mask of pressed switches, 1 for the first and 2 for the second.
            // The 200 ms pause gives the adapter time to read the file.
            Action<int> press = bits => { File.WriteAllText(joystick, bits.ToString()); Thread.Sleep(200); };
            // The file holds 0 before the variable points the adapter at it, so no switch is down
            // when the panel starts.
            press(0);
            Environment.SetEnvironmentVariable("NORDEREN_JOYSTICK", joystick);
            try
            {
                using (var board = new Board())
                using (var panel = new TBPanel(toybox.Filas, toybox.Botones))
                {
                    IScanningElement[] buttons = Buttons(panel);
                    // Each press and release of the first switch moves the highlight one button
                    // on, starting with the first.
                    press(1);
                    press(0);
                    Assert.True(buttons[0].Highlighted);
                    press(1);
                    press(0);
                    Assert.True(buttons[1].Highlighted && !buttons[0].Highlighted);
                    // Holding the second switch acts on the highlighted button, output 3, until
                    // the switch is released.
                    press(2);
                    Assert.Equal(0x42, board.State);
                    press(0);
                    Assert.Equal(0x40, board.State);

                    // The first switch pressed and released while the second is held starts a
                    // new scan; releasing the second still ends the action.
                    press(1);
                    press(0);
                    // The new scan leaves the first button active, so output 2 turns on and the
                    // state is 0x44; the value 3 means both switches are down.
                    press(2);
                    Assert.Equal(0x44, board.State);
                    press(3);
                    press(2);
                    press(0);
                    Assert.Equal(0x40, board.State);
                }
            }
            finally
            {
                // Cleared in finally so that other tests do not read this temporary file.
                Environment.SetEnvironmentVariable("NORDEREN_JOYSTICK", null);
                File.Delete(joystick);
            }
        }

        [Fact]
        public void AccessOptionsAreSavedOnOk()
        {
            ToyBox.Instance = new ToyBox();
            Ui.Through<FormAccess>("tsmiAccess_Click", access =>
            {
                Ui.Get<RadioButton>(access, "rbScanning").Checked = true;
                // Tap gives two switches, so NSwitches is saved as 2, and 2.5 seconds is saved as
                // 2500 ms.
                Ui.Get<ComboBox>(access, "cbSwitches").SelectedItem = Resources.ScanningMethodTap;
                Ui.Get<NumericUpDown>(access, "nudTime").Value = 2.5m;
                Ui.Get<ComboBox>(access, "cbAdapter").SelectedItem = Resources.SwitchAdapterJoystick;
                Ui.Get<Button>(access, "buttonOk").PerformClick();
            });

            ToyBox saved = ToyBox.Load();
            Assert.True(saved.Scanning);
            Assert.Equal(2, saved.NSwitches);
            Assert.Equal(2500, saved.TScanning);
            Assert.Equal("joystick", saved.Adapter);
        }
    }
}
