/*
 * Saves a board with two buttons, colors, a font and actions, loads it back and compares every
 * value. It then checks that the loaded actions drive a Board. A second test shows how image and
 * sound paths are resolved.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using NORDEREN.ToyBox.libBJ245;
using Xunit;

namespace NORDEREN.ToyBox.Tests
{
    public class ToyBoxTests
    {
        [Fact]
        public void SavedBoardIsReadBackWithItsButtonsAndSettings()
        {
            var saved = new ToyBox() { Filas = 2, ColorSeleccion = Color.Blue, ColorAccion = Color.Red };
            saved.Botones.Add(new Celda() { Name = "Dog", ColorFondo = Color.Orange, Formato = new Font("DejaVu Sans", 20, FontStyle.Bold) });
            saved.Botones[0].Name = "Cat";
            saved.Botones[0].Acciones.Pin = Bj245.Pins["2"];
            saved.Botones[1].Acciones.Pin = Bj245.Pins["3"];
            saved.Botones[1].Acciones.Time = 1500;
            saved.Save();

            ToyBox loaded = ToyBox.Load();

            Assert.Equal(2, loaded.Filas);
            Assert.Equal(new[] { "Cat", "Dog" }, loaded.Botones.Select(b => b.Name));
            // Colors are compared through ToArgb, because a color read back may not equal the
            // named Color.Blue under Equals even when its value is the same.
            Assert.Equal(Color.Blue.ToArgb(), ((Color)loaded.ColorSeleccion).ToArgb());
            Assert.Equal(Color.Red.ToArgb(), ((Color)loaded.ColorAccion).ToArgb());
            Assert.Equal(Color.Orange.ToArgb(), ((Color)loaded.Botones[1].ColorFondo).ToArgb());
            Font font = loaded.Botones[1].Formato;
            Assert.Equal(new object[] { "DejaVu Sans", 20f, FontStyle.Bold }, new object[] { font.Name, font.SizeInPoints, font.Style });
            // Output "2" is stored as pin 2 and output "3" as pin 1, and the first button's time
            // stays at its default of 0.
            Assert.Equal(new[] { 2, 1 }, loaded.Botones.Select(b => b.Acciones.Pin));
            Assert.Equal(new[] { 0, 1500 }, loaded.Botones.Select(b => b.Acciones.Time));

            // The actions read back drive the board.
            using (var board = new Board())
            {
                loaded.Botones[0].Acciones.Press();
                // Pressing the hold action of output 2 gives 0x44.
                Assert.Equal(0x44, board.State);
            }
        }

        [Fact]
        public void BareFileNamesAreFoundInTheDataFolder()
        {
            string elsewhere = Path.Combine(Path.GetTempPath(), "dog.png");
            var celda = new Celda() { ImagePath = "dog.png", AudioPath = elsewhere };

            // A bare file name is placed under ToyBox.PATH_DATA, a full path comes back unchanged,
            // and a button with no image gives null.
            Assert.Equal(Path.Combine(ToyBox.PATH_DATA, "dog.png"), celda.FullImagePath());
            Assert.Equal(elsewhere, celda.FullAudioPath());
            Assert.Null(new Celda().FullImagePath());
        }
    }
}
