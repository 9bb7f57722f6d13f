/*
 * Checks that exporting a board to a .btb archive and importing it again restores the buttons'
 * images and sound in the data folder. It also checks that the main window shows Spanish texts and
 * opens help with no language chosen. The culture tests change the thread's UI culture and always
 * restore it in finally, because later tests on the same thread would otherwise inherit it.
 */
using System;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Threading;
using System.Windows.Forms;
using NORDEREN.ToyBox.BJToyBoxGui;
using Xunit;

namespace NORDEREN.ToyBox.Tests
{
    public class FileAndViewTests
    {
        [Fact]
        public void ExportedBoardIsImportedWithItsImagesAndSound()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(folder, "sounds"));
            Directory.CreateDirectory(Path.Combine(folder, "pics"));
            // Two files named dog.png, in different folders and with different content, check that
            // export keeps them apart. The third button reuses the first image.
            string image = Path.Combine(folder, "dog.png"), sound = Path.Combine(folder, "sounds", "bark.wav");
            string sameName = Path.Combine(folder, "pics", "dog.png");
            File.WriteAllText(image, "image");
            File.WriteAllText(sameName, "other image");
            File.WriteAllText(sound, "sound");
            var board = new ToyBox();
            board.Botones[0].ImagePath = image;
            board.Botones[0].AudioPath = sound;
            board.Botones.Add(new Celda() { ImagePath = sameName });
            board.Botones.Add(new Celda() { ImagePath = image });
            string btb = Path.Combine(folder, "board.btb");

            board.Export(btb);
            // Exporting leaves the board's own paths untouched.
            Assert.Equal(image, board.Botones[0].ImagePath);
            using (ZipArchive zip = ZipFile.OpenRead(btb))
            {
                // Three buttons with three image references and one sound must give exactly four
                // archive entries.
                Assert.Equal(4, zip.Entries.Count);
            }
            // The data folder and the source files are deleted, so every file the import brings
            // back can only come from the archive.
            if (Directory.Exists(ToyBox.PATH_DATA)) { Directory.Delete(ToyBox.PATH_DATA, true); }
            Directory.Delete(Path.Combine(folder, "sounds"), true);
            Directory.Delete(Path.Combine(folder, "pics"), true);
            File.Delete(image);
            new ToyBox().Import(btb);

            // Imported paths are bare file names resolved against the data folder. The second
            // image keeps its own content, "other image", rather than the first dog.png's.
            var imported = ToyBox.Load().Botones;
            Assert.Equal("dog.png", imported[0].ImagePath);
            Assert.Equal("bark.wav", imported[0].AudioPath);
            Assert.Equal("image", File.ReadAllText(imported[0].FullImagePath()));
            Assert.Equal("sound", File.ReadAllText(imported[0].FullAudioPath()));
            Assert.Equal("other image", File.ReadAllText(imported[1].FullImagePath()));
            // The third button again refers to dog.png, the same stored file as the first.
            Assert.Equal("dog.png", imported[2].ImagePath);
            Directory.Delete(folder, true);
        }

        [Fact]
        public void SpanishIsOfferedAndShownUnderItsCulture()
        {
            // Lang.Availaible maps a culture name to the name shown for that language.
            Assert.Equal("Español", Lang.Availaible["es"]);

            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("es");
            try
            {
                using (var ppal = new FormPpal())
                {
                    // A new FormPpal is built under the Spanish UI culture, so its controls, found
                    // by name, carry the Spanish resource texts.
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
            // The invariant culture is the case where no language was chosen.
            Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
            // Mono hands the help file to this viewer; "true" takes it quietly.
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", "true");
            try
            {
                using (var ppal = new FormPpal())
                {
                    // The handler is called directly, and the test passes if it completes without
                    // throwing.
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
