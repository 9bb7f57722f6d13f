/*
 * Drives the board editor, FormEdit, and the command-line preview form through their named
 * controls. It checks what ends up in ToyBox.Instance and in the saved file. Each test replaces
 * ToyBox.Instance first, because the editor reads and changes that shared board directly. Times
 * are entered in seconds and stored in milliseconds. Output "3" is stored as pin 1. A value of -1
 * means toggle for the time and no output for the pin.
 */
using System.Linq;
using System.Windows.Forms;
using NORDEREN.ToyBox.BJToyBoxGui;
using NORDEREN.ToyBox.BJToyBoxGui.Properties;
using Xunit;

namespace NORDEREN.ToyBox.Tests
{
    public class FormEditTests
    {
        [Fact]
        public void EditorChangesAreSavedOnOk()
        {
            ToyBox.Instance = new ToyBox();
            Ui.Through<FormEdit>("tsddbEdit_Click", edit =>
            {
                var twoRows = Ui.Get<RadioButton>(edit, "rbFilas2");
                // With a new board's single button the two-rows option is hidden; it appears once
                // the count reaches 3.
                Assert.False(twoRows.Visible);
                Ui.Get<NumericUpDown>(edit, "nudBotones").Value = 3;
                Assert.True(twoRows.Visible);
                // Selects the second button so the fields that follow end up on Botones[1].
                Ui.Get<TBPanelEdit>(edit, "tbp").SelectedIndex = 1;
                Ui.Get<TextBox>(edit, "tbName").Text = "Fan";
                Ui.Get<ComboBox>(edit, "cbPin").SelectedItem = "3";
                Ui.Get<ComboBox>(edit, "cbTipo").SelectedItem = Resources.OutputTypeTemporizado;
                Ui.Get<NumericUpDown>(edit, "nudTime").Value = 1.5m;
                // Only the OK click saves, and ToyBox.Load then reads the result back from the
                // file.
                Ui.Get<Button>(edit, "buttonOk").PerformClick();
            });

            ToyBox saved = ToyBox.Load();
            Assert.Equal(3, saved.Botones.Count);
            Assert.Equal("Fan", saved.Botones[1].Name);
            Assert.Equal(1, saved.Botones[1].Acciones.Pin);
            Assert.Equal(1500, saved.Botones[1].Acciones.Time);
        }

        [Fact]
        public void CountKeepsButtonsByPositionAndOneButtonTakesOneRow()
        {
            ToyBox.Instance = new ToyBox() { Filas = 2 };
            ToyBox.Instance.Botones.Add(new Celda() { Name = "B" });
            Celda first = ToyBox.Instance.Botones[0], second = ToyBox.Instance.Botones[1];
            var edit = new FormEdit();
            var count = Ui.Get<NumericUpDown>(edit, "nudBotones");

            // Raising the count appends buttons and keeps the existing ones at their positions.
            // Assert.Same checks this by reference.
            count.Value = 4;
            Assert.Equal(4, ToyBox.Instance.Botones.Count);
            Assert.Same(second, ToyBox.Instance.Botones[1]);
            Assert.Equal(2, ToyBox.Instance.Filas);

            // Dropping to one button keeps the first one and sets Filas to 1.
            count.Value = 1;
            Assert.Same(first, ToyBox.Instance.Botones.Single());
            Assert.Equal(1, ToyBox.Instance.Filas);
        }

        [Fact]
        public void TypeSetsTheTimeAndNoneClearsTheOutput()
        {
            ToyBox.Instance = new ToyBox();
            var edit = new FormEdit();
            Ui.Get<TBPanelEdit>(edit, "tbp").SelectedIndex = 0;
            var type = Ui.Get<ComboBox>(edit, "cbTipo");
            Accion action = ToyBox.Instance.Botones[0].Acciones;

            // The type is stored in Time: Biestable gives -1 and Mantener 0. Temporizado takes
            // nudTime in seconds, so 2.5 becomes 2500.
            type.SelectedItem = Resources.OutputTypeBiestable;
            Assert.Equal(-1, action.Time);
            type.SelectedItem = Resources.OutputTypeMantener;
            Assert.Equal(0, action.Time);
            type.SelectedItem = Resources.OutputTypeTemporizado;
            Ui.Get<NumericUpDown>(edit, "nudTime").Value = 2.5m;
            Assert.Equal(2500, action.Time);

            // Choosing PinNone clears the output to -1.
            Ui.Get<ComboBox>(edit, "cbPin").SelectedItem = Resources.PinNone;
            Assert.Equal(-1, action.Pin);
        }

        [Theory]
        [InlineData(-1, "BJToyBoxCmd.exe -t 2")]
        [InlineData(1500, "BJToyBoxCmd.exe -s 2 1500")]
        public void CommandLineMatchesTheButtonType(int time, string command)
        {
            // A time of -1 yields the toggle command. A positive time yields the set command with
            // that time in milliseconds.
            using (var form = new FormEjecucion() { Output = "2", Time = time })
            {
                Ui.Call(form, "FormEjecucion_Load");
                Assert.Equal(command, Ui.Get<TextBox>(form, "textBoxComando").Text);
            }
        }
    }
}
