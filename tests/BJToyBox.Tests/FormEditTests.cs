using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NORDEREN.ToyBox.BJToyBoxGui;
using NORDEREN.ToyBox.BJToyBoxGui.Properties;
using Xunit;

namespace NORDEREN.ToyBox.Tests
{
    public class FormEditTests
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

        [Fact]
        public void EditorChangesAreSavedOnOk()
        {
            ToyBox.Instance = new ToyBox();
            Through<FormEdit>("tsddbEdit_Click", edit =>
            {
                Get<NumericUpDown>(edit, "nudBotones").Value = 3;
                Get<TBPanelEdit>(edit, "tbp").SelectedIndex = 1;
                Get<TextBox>(edit, "tbName").Text = "Fan";
                Get<ComboBox>(edit, "cbPin").SelectedItem = "3";
                Get<ComboBox>(edit, "cbTipo").SelectedItem = Resources.OutputTypeTemporizado;
                Get<NumericUpDown>(edit, "nudTime").Value = 1.5m;
                Get<Button>(edit, "buttonOk").PerformClick();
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
            var count = Get<NumericUpDown>(edit, "nudBotones");

            count.Value = 4;
            Assert.Equal(4, ToyBox.Instance.Botones.Count);
            Assert.Same(second, ToyBox.Instance.Botones[1]);
            Assert.Equal(2, ToyBox.Instance.Filas);

            count.Value = 1;
            Assert.Same(first, ToyBox.Instance.Botones.Single());
            Assert.Equal(1, ToyBox.Instance.Filas);
        }

        [Fact]
        public void TypeSetsTheTimeAndNoneClearsTheOutput()
        {
            ToyBox.Instance = new ToyBox();
            var edit = new FormEdit();
            Get<TBPanelEdit>(edit, "tbp").SelectedIndex = 0;
            var type = Get<ComboBox>(edit, "cbTipo");
            Accion action = ToyBox.Instance.Botones[0].Acciones;

            type.SelectedItem = Resources.OutputTypeBiestable;
            Assert.Equal(-1, action.Time);
            type.SelectedItem = Resources.OutputTypeMantener;
            Assert.Equal(0, action.Time);
            type.SelectedItem = Resources.OutputTypeTemporizado;
            Get<NumericUpDown>(edit, "nudTime").Value = 2.5m;
            Assert.Equal(2500, action.Time);

            Get<ComboBox>(edit, "cbPin").SelectedItem = Resources.PinNone;
            Assert.Equal(-1, action.Pin);
        }

        [Theory]
        [InlineData(-1, "BJToyBoxCmd.exe -t 2")]
        [InlineData(1500, "BJToyBoxCmd.exe -s 2 1500")]
        public void CommandLineMatchesTheButtonType(int time, string command)
        {
            using (var form = new FormEjecucion() { Output = "2", Time = time })
            {
                Call(form, "FormEjecucion_Load");
                Assert.Equal(command, Get<TextBox>(form, "textBoxComando").Text);
            }
        }
    }
}
