/*
 * Hosts the button panel in the main window and runs the menu actions around it. The constructor
 * applies the saved full-screen choice, builds the panel from the shared ToyBox.Instance and
 * starts an asynchronous update check. Every handler that opens a dialog or reloads data first
 * disables the panel. It then rebuilds the panel with CreateTBPanel rather than re-enabling it, so
 * the panel always reflects the current ToyBox.Instance. Window size, position and state go to
 * Settings on closing and are restored on Load, but only when full screen is off.
 */
using System;
using System.IO;
using System.Windows.Forms;
using NORDEREN.Utilidades;
using NORDEREN.ToyBox.BJToyBoxGui.Properties;

namespace NORDEREN.ToyBox.BJToyBoxGui
{
    public partial class FormPpal : Form
    {
        private TBPanel tbPanel;
        /// <summary>
        /// Created with the form, so the update check started in the constructor belongs to this
        /// instance.
        /// </summary>
        private Update update = new Update("BJToyBox", "NORDEREN ToyBox", Program.Version);
        
        public FormPpal()
        {
            InitializeComponent();
            tsmiShowMenu.Checked = true;
            // The full-screen choice persists in Settings and is applied before the panel is
            // built.
            tsmiFullscreen.Checked = Settings.Default.FullScreen;
            UpdateFullScreen();
            CreateTBPanel();
            // The completion handler is attached before the check starts, so a result that arrives
            // quickly is not missed.
            update.CheckUpdateAvailableAsyncCompleted += update_CheckUpdateAvailableAsyncCompleted;
            update.CheckUpdateAvailableAsync();
        }

        #region Events

        void FormPpal_Shown(object sender, EventArgs e)
        {
            // Runs on Shown rather than Load, so the check happens once the window is already
            // visible.
            BannedDriver.Check();
        }

        /// <summary>
        /// Any previous panel is disposed before a new one is made, so the form never holds two
        /// panels.
        /// </summary>
        private void CreateTBPanel()
        {
            if (tbPanel != null)
            {
                tbPanel.Dispose();
                tbPanel = null;
            }
            // Rows and buttons are read from ToyBox.Instance at this moment, so callers reload or
            // save the instance before rebuilding.
            tbPanel = new TBPanel(ToyBox.Instance.Filas, ToyBox.Instance.Botones);
            Controls.Add(tbPanel);
            // Puts the new panel at the front of the form's control order, ahead of the status
            // strip added by the designer.
            tbPanel.BringToFront();
        }

        #endregion

        #region Tasks sync

        /// <summary>
        /// Going to Normal before removing the border and maximizing makes the maximize happen on
        /// the borderless window. Leaving full screen restores a sizable, normal window.
        /// </summary>
        private void UpdateFullScreen()
        {
            if (tsmiFullscreen.Checked)
            {
                this.WindowState = FormWindowState.Normal;
                this.FormBorderStyle = FormBorderStyle.None;
                this.WindowState = FormWindowState.Maximized;
            }
            else
            {
                this.FormBorderStyle = FormBorderStyle.Sizable;
                this.WindowState = FormWindowState.Normal;
            }
        }

        /// <summary>
        /// The button is only ever shown here; a result of false leaves its visibility unchanged.
        /// </summary>
        private void update_CheckUpdateAvailableAsyncCompleted(bool updateAvailable)
        {
            if (updateAvailable)
            {
                tssbUpdate.Visible = true;
            }
        }

        private void tssbUpdate_Click(object sender, EventArgs e)
        {
            // The panel is disabled while the updater runs and is replaced by a fresh one
            // afterwards.
            tbPanel.Disable();
            Cursor.Current = Cursors.WaitCursor;
            update.LaunchUpdater();
            CreateTBPanel();
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Lee mensajes del WndProc de Windows.
        /// </summary>
        /// <param name="m">Mensaje a leer.</param>
        protected override void WndProc(ref Message m)
        {
            // Program.WM_SHOWME triggers ShowMe; every message, including this one, is still
            // passed to the base WndProc.
            if (m.Msg == Program.WM_SHOWME)
            {
                ShowMe();
            }
            base.WndProc(ref m);
        }

        #endregion Overrides

        #region Metodos

        /// <summary>
        /// Muestra en primer término la ventana.
        /// </summary>
        private void ShowMe()
        {
            // A minimized window is restored first. Setting TopMost to true and then back to its
            // previous value raises the window above the others without keeping it pinned on top.
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }
            // get our current "TopMost" value (ours will always be false though)
            bool top = TopMost;
            // make our form jump to the top of everything
            TopMost = true;
            // set it back to whatever it was
            TopMost = top;
        }

        #endregion

        #region Controladores

        private void tsddbEdit_Click(object sender, EventArgs e)
        {
            tbPanel.Disable();

            FormEdit fe = new FormEdit();

            // OK saves the edited configuration. Any other result reloads the stored configuration
            // so the panel is rebuilt from what is saved.
            if (fe.ShowDialog() == DialogResult.OK)
            {
                ToyBox.Instance.Save();
                CreateTBPanel();
            }
            else
            {
                try
                {
                    // If loading throws, the exception is swallowed and the current instance is
                    // kept, so the rebuild below still has data.
                    ToyBox.Instance = ToyBox.Load(); //Reload configuration
                }
                catch (Exception)
                {

                    
                }
                CreateTBPanel();
            }
        }

        private void importToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tbPanel.Disable();

            OpenFileDialog dlg = new OpenFileDialog()
            {
                Title = Resources.FiltroImportExportMsg,     
                InitialDirectory = Settings.Default.LastDirExp,
                Filter = Resources.FiltroImportExport + "|*.btb"
            };
            // Falls back to the user's Personal folder when the remembered directory no longer
            // exists. The export dialog does the same.
            dlg.InitialDirectory = Directory.Exists(dlg.InitialDirectory) ? dlg.InitialDirectory : Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                Cursor.Current = Cursors.WaitCursor;
                Settings.Default.LastDirExp = Path.GetDirectoryName(dlg.FileName);
                Settings.Default.Save();

                ToyBox.Instance.Import(dlg.FileName);
                // After Import, the configuration is loaded again into ToyBox.Instance so the
                // rebuilt panel shows the imported data.
                ToyBox.Instance = ToyBox.Load();
            }
            
            CreateTBPanel();
            Cursor.Current = Cursors.Default;
        }

        private void exportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tbPanel.Disable();
            
            SaveFileDialog dlg = new SaveFileDialog()
            {
                Title = Resources.FiltroImportExportMsg,
                InitialDirectory = Settings.Default.LastDirExp,
                Filter = Resources.FiltroImportExport + "|*.btb"
            };
            dlg.InitialDirectory = Directory.Exists(dlg.InitialDirectory) ? dlg.InitialDirectory : Environment.GetFolderPath(Environment.SpecialFolder.Personal);
     
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                Settings.Default.LastDirExp = Path.GetDirectoryName(dlg.FileName);
                Settings.Default.Save();

                try
                {
                    // An existing file is deleted before Export writes it. Any exception from the
                    // delete or the export shows a single error box and leaves the dialog flow
                    // intact.
                    if (File.Exists(dlg.FileName))
                    {
                        File.Delete(dlg.FileName);
                    }
                    ToyBox.Instance.Export(dlg.FileName);

                }
                catch
                {
                    MessageBox.Show(Resources.MsgBoxErrorExportar, Resources.AppName, MessageBoxButtons.OK, MessageBoxIcon.Error); 
                }
                    
            }
            CreateTBPanel();
            Cursor.Current = Cursors.Default;
        }

        private void tsmiAccess_Click(object sender, EventArgs e)
        {
            tbPanel.Disable();

            FormAccess fa = new FormAccess();

            if (fa.ShowDialog() == DialogResult.OK)
            {
                ToyBox.Instance.Save();
            }
            CreateTBPanel();
        }

        private void tsddbExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void languageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            tbPanel.Disable();

            FormLang flang = new FormLang();

            // Only shows an information message; the panel is rebuilt whatever the dialog result.
            if (flang.ShowDialog() == DialogResult.OK)
            {
                MessageBox.Show(Resources.MsgBoxCambioLang,
                    Resources.AppName,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                
            }
            CreateTBPanel();
        }

        private void tsmiFullscreen_Click(object sender, EventArgs e)
        {
            // CheckOnClick has already toggled Checked when Click fires, so this stores the new
            // state.
            Settings.Default.FullScreen = tsmiFullscreen.Checked;
            Settings.Default.Save();

            UpdateFullScreen();
        }

        private void bJToyBoxHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string baseDir = Path.GetDirectoryName(Application.ExecutablePath);
            string lang = System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;
            // Catalan uses the Spanish help file. For example, a "ca-ES" UI culture gives "ca",
            // which becomes "es" and selects chm\bjtoybox.es.chm under the executable's folder.
            lang = (lang == "ca" ? "es" : lang);
            string chmFile = Path.Combine(baseDir, Path.Combine("chm","bjtoybox." + lang + ".chm"));
            // When no file exists for the language, the English help file is used.
            if (!File.Exists(chmFile))
            {
                chmFile = Path.Combine(baseDir, Path.Combine("chm", "bjtoybox.en.chm"));
            }

            Help.ShowHelp(this, chmFile);
        }

        private void tsddbAbout_Click(object sender, EventArgs e)
        {
            tbPanel.Disable();
            FormAbout formAbout = new FormAbout();
            formAbout.ShowDialog();
            CreateTBPanel();
        }

        #region Form state
        void FormPpal_FormClosing(object sender, FormClosingEventArgs e)
        {
            // In full screen nothing is saved, so the stored windowed layout survives.
            if (!tsmiFullscreen.Checked)
            {
                Settings.Default.WindowState = this.WindowState;
                // Size and Location are stored only for a normal window, so maximized bounds never
                // overwrite the restore bounds.
                if (this.WindowState == FormWindowState.Normal)
                {
                    Settings.Default.Size = this.Size;
                    Settings.Default.Location = this.Location;
                }
                Settings.Default.Save();
            }
        }
        void FormPpal_Load(object sender, EventArgs e)
        {
            if (!tsmiFullscreen.Checked)
            {
                //Size (bounds)
                if (Settings.Default.WindowState != FormWindowState.Minimized)
                {
                    this.WindowState = Settings.Default.WindowState;
                }
                // An empty stored Size means no layout has been saved yet, so the designer's
                // bounds are kept.
                if (!Settings.Default.Size.IsEmpty)
                {
                    this.Location = Settings.Default.Location;
                    this.Size = Settings.Default.Size;
                }
            }
        }
        #endregion
#endregion

    }
}
