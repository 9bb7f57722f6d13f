using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using NORDEREN.ToyBox.BJToyBoxGui;
using Xunit;

namespace NORDEREN.ToyBox.Tests
{
    public class FileAndViewTests
    {
        [Fact]
        public void ExportedBoardIsImportedWithItsImageAndSound()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(folder, "sounds"));
            string image = Path.Combine(folder, "dog.png"), sound = Path.Combine(folder, "sounds", "bark.wav");
            File.WriteAllText(image, "image");
            File.WriteAllText(sound, "sound");
            var board = new ToyBox();
            board.Botones[0].ImagePath = image;
            board.Botones[0].AudioPath = sound;
            string btb = Path.Combine(folder, "board.btb");

            board.Export(btb);
            Assert.Equal(image, board.Botones[0].ImagePath);
            if (Directory.Exists(ToyBox.PATH_DATA)) { Directory.Delete(ToyBox.PATH_DATA, true); }
            Directory.Delete(Path.Combine(folder, "sounds"), true);
            File.Delete(image);
            new ToyBox().Import(btb);

            Celda imported = ToyBox.Load().Botones[0];
            Assert.Equal("dog.png", imported.ImagePath);
            Assert.Equal("bark.wav", imported.AudioPath);
            Assert.Equal("image", File.ReadAllText(imported.FullImagePath()));
            Assert.Equal("sound", File.ReadAllText(imported.FullAudioPath()));
            Directory.Delete(folder, true);
        }

        [Fact]
        public void SpanishIsOfferedAndShownUnderItsCulture()
        {
            Assert.Equal("Español", Lang.Availaible["es"]);

            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("es");
            try
            {
                using (var ppal = new FormPpal())
                {
                    Assert.Equal("Archivo", Ui.Get<ToolStripDropDownButton>(ppal, "tsddbFile").Text);
                    Assert.Equal("Pantalla completa", Ui.Get<ToolStripMenuItem>(ppal, "tsmiFullscreen").Text);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = culture;
            }
        }

        [Fact]
        public void HelpIsOpenedWithoutALanguage()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
            // Mono hands the help file to this viewer; "true" takes it quietly.
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", "true");
            try
            {
                using (var ppal = new FormPpal())
                {
                    Ui.Call(ppal, "bJToyBoxHelpToolStripMenuItem_Click");
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = culture;
            }
        }
    }
}
