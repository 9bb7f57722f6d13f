/*
 * Checks the update check and the installer download against a local update site. Check builds an
 * Update, waits for its completion event and returns the reported flag. The download test first
 * fetches the expected installer bytes itself. It then clicks the main window's update button
 * while a timer answers each dialog this opens, and finally compares the file saved in Downloads
 * with those bytes.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using NORDEREN.ToyBox.BJToyBoxGui;
using NORDEREN.Utilidades;
using Xunit;

namespace NORDEREN.ToyBox.Tests
{
    /// <summary>
    /// Against the update-server stand-in (stubs/update-site/serve.sh), which offers 1.1.0 over
    /// HTTPS only, and 1.10.0 to the id BJToyBox/tests.
    /// </summary>
    public class UpdateTests
    {
        static bool Check(string currentVersion, string id = "BJToyBox")
        {
            // Null means no answer yet, so the wait can tell a false result apart from silence.
            bool? available = null;
            var update = new Update(id, "NORDEREN ToyBox", currentVersion);
            update.CheckUpdateAvailableAsyncCompleted += result => available = result;
            update.CheckUpdateAvailableAsync();
            Assert.True(Ui.Until(() => available != null), "the update site did not answer");
            return available.Value;
        }

        [Fact]
        public void OnlyANewerVersionIsReported()
        {
            Assert.True(Check("1.0.0"));
            // An equal version must report false, so only a strictly newer one counts.
            Assert.False(Check("1.1.0"));
            // As strings "1.9.0" sorts after "1.10.0", so this passes only if version parts are
            // compared as numbers.
            Assert.True(Check("1.9.0", "BJToyBox/tests"));
        }

        [Fact]
        public void UpdaterDownloadsTheInstallerIntoDownloads()
        {
            string downloads = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Downloads");
            string installer = Path.Combine(downloads, "BJToyBoxSetup-1.1.0.exe");
            Directory.CreateDirectory(downloads);
            // Deleting first ensures the final comparison reads a file written by this run.
            File.Delete(installer);
            var offered = new WebClient().DownloadDataTaskAsync("https://update.example/BJToyBox/BJToyBoxSetup-1.1.0.exe");
            Assert.True(Ui.Until(() => offered.IsCompleted), "the update site did not answer");
            ToyBox.Instance = new ToyBox();

            using (var ppal = new FormPpal())
            using (var timer = new System.Windows.Forms.Timer() { Interval = 100 })
            {
                ppal.Show();
                Assert.True(Ui.Until(() => Ui.Get<ToolStripDropDownButton>(ppal, "tssbUpdate").Visible));
                timer.Tick += (s, e) =>
                {
                    // The last visible form other than the main window is taken as the dialog on
                    // top.
                    Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f != ppal);
                    if (dialog != null && dialog.GetType().Name == "FrmUpdate")
                    {
                        Ui.Get<Button>(dialog, "buttonYes").PerformClick();
                    }
                    else if (dialog != null && dialog.GetType().Name != "FrmDownload")
                    {
                        // The error box: the downloaded plain file cannot be started ("Access
                        // denied" under Mono), and the download window closes after telling so.
                        dialog.Close();
                    }
                };
                timer.Start();
                Ui.Call(ppal, "tssbUpdate_Click");
                timer.Stop();
            }

            // The saved installer must match, byte for byte, what the site serves.
            Assert.Equal(offered.Result, File.ReadAllBytes(installer));
        }
    }
}
