/*
 * Implements a modal editor for the shared ToyBox.Instance: how many buttons there are, one or two
 * rows, the highlight and action colours, and for each button its image, name, font, background
 * colour, wave file, output pin and output timing. A preview grid (tbp) is rebuilt from
 * ToyBox.Instance.Botones by CreateTBPanelEdit whenever the layout or a button's look changes. The
 * grid's selection drives ShowCellValues, which fills the right-hand editing panel. Per-button
 * edits, the button count and the row choice are written into the instance as soon as they happen.
 * The two scene colours are copied back only by UpdateSettings when OK is pressed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using System.Media;
using NORDEREN.ToyBox.libBJ245;

namespace NORDEREN.ToyBox.BJToyBoxGui {
    public class FormEdit : System.Windows.Forms.Form {

        /// <summary>
        /// Preview grid. CreateTBPanelEdit disposes and replaces it, so any reference to it, or its
        /// SelectedIndex, does not survive that call; -1 means no button is selected.
        /// </summary>
        private TBPanelEdit tbp;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancelar;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.Panel panelScroll;
        private System.Windows.Forms.Panel panelBoton;
        private System.Windows.Forms.Label labelPanelBoton;
        private System.Windows.Forms.Panel panelEscena;
        private System.Windows.Forms.Label lAspecto;
        private System.Windows.Forms.Label lColorAccion;
        private System.Windows.Forms.Label lColorResaltado;
        private System.Windows.Forms.Button bColorAccion;
        private System.Windows.Forms.Button bColorResaltado;
        private System.Windows.Forms.NumericUpDown nudBotones;
        private System.Windows.Forms.Label labelBotones;
        private System.Windows.Forms.Label labelPanelPlantilla;
        private System.Windows.Forms.RadioButton rbFilas1;
        private System.Windows.Forms.RadioButton rbFilas2;
        private System.Windows.Forms.Label lsAspecto;
        private System.Windows.Forms.Label lsPanelBoton;
        private System.Windows.Forms.Label lsAccion;
        private System.Windows.Forms.Label lsAudio;
        private System.Windows.Forms.PictureBox pbImagen;
        private System.Windows.Forms.Button bQuitar;
        private System.Windows.Forms.Button bBrowseImage;
        private System.Windows.Forms.Button bFormato;
        private System.Windows.Forms.Button bBrowseAudio;
        private System.Windows.Forms.Button bQuitarAudio;
        private System.Windows.Forms.Button bPlayAudio;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.ComboBox cbTipo;
        private System.Windows.Forms.ComboBox cbPin;
        private System.Windows.Forms.Label lTime;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lSeconds;
        private System.Windows.Forms.NumericUpDown nudTime;
        private System.Windows.Forms.Panel panelMargin;
        private System.Windows.Forms.Label lName;
        private System.Windows.Forms.Label lImage;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button bHelpPin;
        private System.Windows.Forms.Label lColorFondo;
        private System.Windows.Forms.Button bColorFondo;
        private System.Windows.Forms.LinkLabel llExternal;

        /// <summary>
        /// InitializeComponent must run first so the controls exist. LoadSettings can raise
        /// nudBotones_ValueChanged and rbFilas_CheckedChanged, which already build the grid; the
        /// explicit CreateTBPanelEdit makes sure a grid exists even when neither event fired.
        /// </summary>
        public FormEdit() {
            InitializeComponent();

            LoadSettings();
            CreateTBPanelEdit();
        }

        /// <summary>
        /// Setting DialogResult on a modal form closes it, so UpdateSettings must run before that.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e) {
            UpdateSettings();
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Closes without UpdateSettings, so only the two scene colours are left unapplied; other
        /// edits were already written to the instance.
        /// </summary>
        private void buttonCancelar_Click(object sender, EventArgs e) {
            Close();
        }

        /// <summary>
        /// The chosen colour lives only in the swatch's BackColor until UpdateSettings copies it
        /// into ColorSeleccion.
        /// </summary>
        private void bColorResaltado_Click(object sender, EventArgs e) {
            ColorDialog cd = new ColorDialog();
            cd.Color = bColorResaltado.BackColor;

            if (cd.ShowDialog() == DialogResult.OK)
                bColorResaltado.BackColor = cd.Color;
        }

        /// <summary>
        /// Same pattern as the highlight colour; the value reaches ColorAccion only through
        /// UpdateSettings.
        /// </summary>
        private void bColorAccion_Click(object sender, EventArgs e) {
            ColorDialog cd = new ColorDialog();
            cd.Color = bColorAccion.BackColor;

            if (cd.ShowDialog() == DialogResult.OK)
                bColorAccion.BackColor = cd.Color;
        }

        /// <summary>
        /// Keeps the first N existing cells and pads with new Celda objects. Example: 3 cells, and
        /// the value drops to 2, so the third is discarded; raising it back to 3 adds a fresh,
        /// empty Celda. With one button the two-row option is hidden and one row is forced.
        /// </summary>
        private void nudBotones_ValueChanged(object sender, EventArgs e) {
            List<Celda> nb = new List<Celda>();

            for (int i = 0; i < nudBotones.Value; i++) {
                if (i < ToyBox.Instance.Botones.Count)
                    nb.Add(ToyBox.Instance.Botones[i]);
                else nb.Add(new Celda());
            }

            ToyBox.Instance.Botones = nb;

            if (nudBotones.Value == 1) {
                rbFilas1.Checked = true;
                rbFilas2.Visible = false;
            } else rbFilas2.Visible = true;

            CreateTBPanelEdit();
        }

        /// <summary>
        /// Wired to both radio buttons, and switching raises CheckedChanged on each, so the grid is
        /// rebuilt twice; the later call sees the final state.
        /// </summary>
        private void rbFilas_CheckedChanged(object sender, EventArgs e) {
            if (rbFilas1.Checked) ToyBox.Instance.Filas = 1;
            else ToyBox.Instance.Filas = 2;

            CreateTBPanelEdit();
        }

        private void tbp_SelectedIndexChanged(object sender, EventArgs e) {
            ShowCellValues(tbp.SelectedIndex);
        }

        /// <summary>
        /// The index is saved first because CreateTBPanelEdit replaces tbp, and the new grid does
        /// not carry the old selection over.
        /// </summary>
        private void bQuitar_Click(object sender, EventArgs e) {
            int index = tbp.SelectedIndex;

            ToyBox.Instance.Botones[tbp.SelectedIndex].ImagePath = null;
            CreateTBPanelEdit();

            tbp.SelectedIndex = index;
        }

        /// <summary>
        /// If the remembered folder no longer exists, the dialog falls back to My Pictures. The
        /// folder is saved to user settings right after each successful pick.
        /// </summary>
        private void bBrowseImage_Click(object sender, EventArgs e) {
            string filter = Properties.Resources.FiltroImagenes +
                " |*.jpg;*.jpeg;*.gif;*.png;*.bmp";
            string title = Properties.Resources.FiltroImagenesMsg;

            string initialDir = Properties.Settings.Default.LastDirImg;
            initialDir = Directory.Exists(initialDir) ? initialDir :
                Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);

            OpenFileDialog ofd = new OpenFileDialog() {
                Filter = filter,
                InitialDirectory = initialDir,
                Title = title
            };

            if (ofd.ShowDialog() == DialogResult.OK) {
                Properties.Settings.Default.LastDirImg =
                    Path.GetDirectoryName(ofd.FileName);
                Properties.Settings.Default.Save();

                int index = tbp.SelectedIndex;

                ToyBox.Instance.Botones[tbp.SelectedIndex].ImagePath = ofd.FileName;
                CreateTBPanelEdit();

                tbp.SelectedIndex = index;
            }
        }

        /// <summary>
        /// The -1 guard matters because ShowCellValues clears tbName when nothing is selected. The
        /// preview button is updated in place, so typing does not rebuild the grid. This relies on
        /// the children of tbp.Controls[0] being in the same order as Botones.
        /// </summary>
        private void tbName_TextChanged(object sender, EventArgs e) {
            if (tbp.SelectedIndex == -1) return;

            ToyBox.Instance.Botones[tbp.SelectedIndex].Name = tbName.Text;
            ((TBButtonEdit)tbp.Controls[0].Controls[tbp.SelectedIndex]).celda =
                ToyBox.Instance.Botones[tbp.SelectedIndex];
        }

        /// <summary>
        /// The dialog is seeded with the cell's current font; cancelling leaves the cell and grid
        /// untouched.
        /// </summary>
        private void bFormato_Click(object sender, EventArgs e) {
            FontDialog fd = new FontDialog();
            fd.Font = ToyBox.Instance.Botones[tbp.SelectedIndex].Formato;

            if (fd.ShowDialog() == DialogResult.OK) {
                // Salvamos y restablecemos el indice porque CreateTBPanelEdit lo machaca.
                int index = tbp.SelectedIndex;
                ToyBox.Instance.Botones[tbp.SelectedIndex].Formato = fd.Font;
                CreateTBPanelEdit();

                tbp.SelectedIndex = index;
            }
        }

        /// <summary>
        /// The swatch is not repainted here. It takes the cell's colour when ShowCellValues runs
        /// for the restored selection.
        /// </summary>
        private void bColorFondo_Click(object sender, EventArgs e) {
            ColorDialog cd = new ColorDialog();
            cd.Color = bColorFondo.BackColor;

            if (cd.ShowDialog() == DialogResult.OK) {
                // Salvamos y restablecemos el indice porque CreateTBPanelEdit lo machaca.
                int index = tbp.SelectedIndex;
                ToyBox.Instance.Botones[tbp.SelectedIndex].ColorFondo = cd.Color;
                CreateTBPanelEdit();

                tbp.SelectedIndex = index;
            }
        }

        /// <summary>
        /// The empty catch swallows load or playback failures, such as a missing or invalid wave
        /// file. The button is disabled only around the call, because SoundPlayer.Play returns
        /// while playback continues.
        /// </summary>
        private void bPlayAudio_Click(object sender, EventArgs e) {
            using (SoundPlayer s = new SoundPlayer()) {
                try {
                    bPlayAudio.Enabled = false;
                    s.SoundLocation = ToyBox.Instance.Botones[tbp.SelectedIndex].FullAudioPath();
                    s.Play();
                } catch { } finally { bPlayAudio.Enabled = true; }
            }
        }

        /// <summary>
        /// Refreshing the editor with an empty AudioPath disables the play and remove buttons.
        /// </summary>
        private void bQuitarAudio_Click(object sender, EventArgs e) {
            ToyBox.Instance.Botones[tbp.SelectedIndex].AudioPath = null;
            ShowCellValues(tbp.SelectedIndex);
        }

        /// <summary>
        /// The filter allows only .wav files, which is the format SoundPlayer plays. The fallback
        /// folder is My Music.
        /// </summary>
        private void bBrowseAudio_Click(object sender, EventArgs e) {
            string filter = Properties.Resources.FiltroAudio + " |*.wav";
            string title = Properties.Resources.FiltroAudioMsg;

            string initialDir = Properties.Settings.Default.LastDirWav;
            initialDir = Directory.Exists(initialDir) ? initialDir :
                Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);

            OpenFileDialog ofd = new OpenFileDialog() {
                Filter = filter,
                InitialDirectory = initialDir,
                Title = title
            };

            if (ofd.ShowDialog() == DialogResult.OK) {
                Properties.Settings.Default.LastDirWav =
                    Path.GetDirectoryName(ofd.FileName);
                Properties.Settings.Default.Save();

                ToyBox.Instance.Botones[tbp.SelectedIndex].AudioPath = ofd.FileName;
                ShowCellValues(tbp.SelectedIndex);
            }
        }

        /// <summary>
        /// The PinNone entry stores -1; any other entry's text is used as a key into Bj245.Pins.
        /// The external-test link shows only when a pin is set and the type is not Mantener. The
        /// cbTipo check covers ShowCellValues, which selects a pin before cbTipo has been refilled.
        /// </summary>
        private void cbPin_SelectedIndexChanged(object sender, EventArgs e) {
            if (cbPin.SelectedItem.ToString() == Properties.Resources.PinNone) {
                ToyBox.Instance.Botones[tbp.SelectedIndex].Acciones.Pin = -1;
                llExternal.Visible = false;
            } else {
                ToyBox.Instance.Botones[tbp.SelectedIndex].Acciones.Pin =
                    Bj245.Pins[cbPin.SelectedItem.ToString()];

                if (cbTipo.SelectedIndex != -1)
                    llExternal.Visible = cbTipo.SelectedItem.ToString() !=
                        Properties.Resources.OutputTypeMantener;
            }
        }

        private void bHelpPin_Click(object sender, EventArgs e) {
            new FormHelpPins().ShowDialog();
        }

        /// <summary>
        /// The type is encoded in Acciones.Time: -1 for Biestable, 0 for Mantener, and a positive
        /// value for Temporizado in milliseconds. Choosing Temporizado resets it to 1000 ms and the
        /// spinner to 1 second.
        /// </summary>
        private void cbTipo_SelectedIndexChanged(object sender, EventArgs e) {
            if (cbTipo.SelectedItem.ToString() ==
                Properties.Resources.OutputTypeBiestable) {
                ToyBox.Instance.Botones[tbp.SelectedIndex].Acciones.Time = -1;
            
                nudTime.Visible = lTime.Visible = lSeconds.Visible = false;
                llExternal.Visible = cbPin.SelectedItem.ToString() != Properties.Resources.PinNone;
            } else if (cbTipo.SelectedItem.ToString() ==
                Properties.Resources.OutputTypeMantener) {
                ToyBox.Instance.Botones[tbp.SelectedIndex].Acciones.Time = 0;

                nudTime.Visible = lTime.Visible = lSeconds.Visible = false;
                llExternal.Visible = false;
            } else {
                ToyBox.Instance.Botones[tbp.SelectedIndex].Acciones.Time = 1000;

                nudTime.Visible = lTime.Visible = lSeconds.Visible = true;
                nudTime.Value = 1;
                llExternal.Visible = cbPin.SelectedItem.ToString() != Properties.Resources.PinNone;
            }
        }

        /// <summary>
        /// Seconds are converted to milliseconds, for example 2.5 becomes 2500. The designer range
        /// of 0.1 to 60 in 0.1 steps gives 100 to 60000 ms.
        /// </summary>
        private void nudTime_ValueChanged(object sender, EventArgs e) {
            ToyBox.Instance.Botones[tbp.SelectedIndex].Acciones.Time =
                (int)(nudTime.Value * 1000);
        }

        /// <summary>
        /// Repeats the link's visibility rule, then hands the current time and the pin's display
        /// text to FormEjecucion.
        /// </summary>
        private void llExternal_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            if (cbPin.SelectedItem.ToString() != Properties.Resources.PinNone &&
                cbTipo.SelectedItem.ToString() !=
                Properties.Resources.OutputTypeMantener) {
                FormEjecucion f = new FormEjecucion();
                f.Time = ToyBox.Instance.Botones[tbp.SelectedIndex].Acciones.Time;
                f.Output = cbPin.SelectedItem.ToString();
                f.ShowDialog();
            }
        }

        #region Metodos

        /// <summary>
        /// The old image is disposed before it is replaced. Index -1 blanks the editor and disables
        /// it. Otherwise, any failure to load the image leaves no picture and disables its remove
        /// button.
        /// </summary>
        private void ShowCellValues(int index) {
            if (pbImagen.Image != null) {
                pbImagen.Image.Dispose();
            }
            if (index == -1) {
                pbImagen.Image = null;
                tbName.Text = "";
                panelBoton.Enabled = false;
                bColorFondo.BackColor = Color.White;

                return;
            }

            try {
                pbImagen.Image = TBButtonBase.LoadImageNoLock(
                    ToyBox.Instance.Botones[index].FullImagePath());
                bQuitar.Enabled = true;
            } catch {
                pbImagen.Image = null;
                bQuitar.Enabled = false;
            }

            tbName.Text = ToyBox.Instance.Botones[index].Name;
            bColorFondo.BackColor = ToyBox.Instance.Botones[index].ColorFondo;

            if (string.IsNullOrEmpty(ToyBox.Instance.Botones[index].AudioPath))
                bPlayAudio.Enabled = bQuitarAudio.Enabled = false;
            else bPlayAudio.Enabled = bQuitarAudio.Enabled = true;

            // The pin list is rebuilt on every call: 1 up to ToyBox.Instance.Pins, plus PinNone.
            // Clearing and reselecting the list raises cbPin_SelectedIndexChanged.
            cbPin.Items.Clear();
            for (int i = 1; i <= ToyBox.Instance.Pins; i++)
                cbPin.Items.Add(i.ToString());
            cbPin.Items.Add(Properties.Resources.PinNone);

            if (ToyBox.Instance.Botones[index].Acciones.Pin == -1)
                cbPin.SelectedItem = Properties.Resources.PinNone;
            else {
                // Reverse lookup by value. If several keys map to the pin, the last one found
                // wins; if none does, the list is left with no selection.
                foreach (string k in Bj245.Pins.Keys)
                    if (Bj245.Pins[k] == ToyBox.Instance.Botones[index].Acciones.Pin)
                        cbPin.SelectedItem = k;
            }

            cbTipo.Items.Clear();
            cbTipo.Items.Add(Properties.Resources.OutputTypeBiestable);
            cbTipo.Items.Add(Properties.Resources.OutputTypeMantener);
            cbTipo.Items.Add(Properties.Resources.OutputTypeTemporizado);

            // Time is read into a local before cbTipo is set, because cbTipo_SelectedIndexChanged
            // overwrites it. Example: stored 2500 becomes 1000 with the spinner at 1; setting the
            // spinner to 2.5 then makes nudTime_ValueChanged write 2500 back.
            int time = ToyBox.Instance.Botones[tbp.SelectedIndex].Acciones.Time;
            if (time < 0) {
                cbTipo.SelectedItem = Properties.Resources.OutputTypeBiestable;
                nudTime.Visible = lTime.Visible = lSeconds.Visible = false;
            } else if (time == 0) {
                cbTipo.SelectedItem = Properties.Resources.OutputTypeMantener;
                nudTime.Visible = lTime.Visible = lSeconds.Visible = false;
            } else {
                cbTipo.SelectedItem = Properties.Resources.OutputTypeTemporizado;
                nudTime.Visible = lTime.Visible = lSeconds.Visible = true;
                nudTime.Value = (decimal)(time / 1000.0);
            }

            panelBoton.Enabled = true;
        }

        /// <summary>
        /// Maximum is set before Value so the value is not rejected. The count is capped at Pins,
        /// and the change can trigger nudBotones_ValueChanged, which trims Botones to that count
        /// immediately.
        /// </summary>
        private void LoadSettings() {
            nudBotones.Maximum = ToyBox.Instance.Pins;
            nudBotones.Value = Math.Min(ToyBox.Instance.Botones.Count, ToyBox.Instance.Pins);

            if (ToyBox.Instance.Filas == 1)
                rbFilas1.Checked = true;
            else rbFilas2.Checked = true;

            bColorResaltado.BackColor = ToyBox.Instance.ColorSeleccion;
            bColorAccion.BackColor = ToyBox.Instance.ColorAccion;
        }

        /// <summary>
        /// Repeats the trim-or-pad step and the row choice that the live handlers already applied,
        /// then commits the two scene colours.
        /// </summary>
        private void UpdateSettings() {
            // Numero de botones.
            List<Celda> nb = new List<Celda>();

            for (int i = 0; i < nudBotones.Value; i++) {
                if (i < ToyBox.Instance.Botones.Count)
                    nb.Add(ToyBox.Instance.Botones[i]);
                else nb.Add(new Celda());
            }

            ToyBox.Instance.Botones = nb;

            // Aspecto.
            if (rbFilas1.Checked) ToyBox.Instance.Filas = 1;
            else ToyBox.Instance.Filas = 2;

            // Colores.
            ToyBox.Instance.ColorSeleccion = bColorResaltado.BackColor;
            ToyBox.Instance.ColorAccion = bColorAccion.BackColor;
        }

        /// <summary>
        /// Disposing the old grid also removes it from splitContainer.Panel2. The row count comes
        /// from the radio buttons, not from ToyBox.Instance.Filas. The handler must be attached
        /// before the editor is refreshed for the new grid's selection.
        /// </summary>
        private void CreateTBPanelEdit() {
            if (tbp != null) tbp.Dispose();

            tbp = new TBPanelEdit((rbFilas1.Checked ? 1 : 2), ToyBox.Instance.Botones);
            tbp.BorderStyle = BorderStyle.FixedSingle;
            tbp.SelectedIndexChanged += new EventHandler(tbp_SelectedIndexChanged);

            splitContainer.Panel2.Controls.Add(tbp);
            ShowCellValues(tbp.SelectedIndex);
        }

        #endregion Metodos

        /// <summary>
        /// Releases the designer's component container before the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEdit));
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.panelScroll = new System.Windows.Forms.Panel();
            this.panelBoton = new System.Windows.Forms.Panel();
            this.llExternal = new System.Windows.Forms.LinkLabel();
            this.lColorFondo = new System.Windows.Forms.Label();
            this.bColorFondo = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.bHelpPin = new System.Windows.Forms.Button();
            this.lName = new System.Windows.Forms.Label();
            this.lImage = new System.Windows.Forms.Label();
            this.lTime = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lSeconds = new System.Windows.Forms.Label();
            this.nudTime = new System.Windows.Forms.NumericUpDown();
            this.cbTipo = new System.Windows.Forms.ComboBox();
            this.cbPin = new System.Windows.Forms.ComboBox();
            this.bBrowseAudio = new System.Windows.Forms.Button();
            this.bQuitarAudio = new System.Windows.Forms.Button();
            this.bPlayAudio = new System.Windows.Forms.Button();
            this.tbName = new System.Windows.Forms.TextBox();
            this.bFormato = new System.Windows.Forms.Button();
            this.bQuitar = new System.Windows.Forms.Button();
            this.bBrowseImage = new System.Windows.Forms.Button();
            this.pbImagen = new System.Windows.Forms.PictureBox();
            this.lsAccion = new System.Windows.Forms.Label();
            this.lsAudio = new System.Windows.Forms.Label();
            this.lsAspecto = new System.Windows.Forms.Label();
            this.labelPanelBoton = new System.Windows.Forms.Label();
            this.panelMargin = new System.Windows.Forms.Panel();
            this.panelEscena = new System.Windows.Forms.Panel();
            this.lsPanelBoton = new System.Windows.Forms.Label();
            this.rbFilas2 = new System.Windows.Forms.RadioButton();
            this.rbFilas1 = new System.Windows.Forms.RadioButton();
            this.lAspecto = new System.Windows.Forms.Label();
            this.lColorAccion = new System.Windows.Forms.Label();
            this.lColorResaltado = new System.Windows.Forms.Label();
            this.bColorAccion = new System.Windows.Forms.Button();
            this.bColorResaltado = new System.Windows.Forms.Button();
            this.nudBotones = new System.Windows.Forms.NumericUpDown();
            this.labelBotones = new System.Windows.Forms.Label();
            this.labelPanelPlantilla = new System.Windows.Forms.Label();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancelar = new System.Windows.Forms.Button();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.panelScroll.SuspendLayout();
            this.panelBoton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbImagen)).BeginInit();
            this.panelEscena.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBotones)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            resources.ApplyResources(this.splitContainer, "splitContainer");
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.panelScroll);
            resources.ApplyResources(this.splitContainer.Panel1, "splitContainer.Panel1");
            // 
            // splitContainer.Panel2
            // 
            resources.ApplyResources(this.splitContainer.Panel2, "splitContainer.Panel2");
            // 
            // panelScroll
            // 
            resources.ApplyResources(this.panelScroll, "panelScroll");
            this.panelScroll.Controls.Add(this.panelBoton);
            this.panelScroll.Controls.Add(this.panelMargin);
            this.panelScroll.Controls.Add(this.panelEscena);
            this.panelScroll.Name = "panelScroll";
            // 
            // panelBoton
            // 
            this.panelBoton.BackColor = System.Drawing.SystemColors.Control;
            this.panelBoton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelBoton.Controls.Add(this.llExternal);
            this.panelBoton.Controls.Add(this.lColorFondo);
            this.panelBoton.Controls.Add(this.bColorFondo);
            this.panelBoton.Controls.Add(this.label6);
            this.panelBoton.Controls.Add(this.bHelpPin);
            this.panelBoton.Controls.Add(this.lName);
            this.panelBoton.Controls.Add(this.lImage);
            this.panelBoton.Controls.Add(this.lTime);
            this.panelBoton.Controls.Add(this.label1);
            this.panelBoton.Controls.Add(this.label2);
            this.panelBoton.Controls.Add(this.lSeconds);
            this.panelBoton.Controls.Add(this.nudTime);
            this.panelBoton.Controls.Add(this.cbTipo);
            this.panelBoton.Controls.Add(this.cbPin);
            this.panelBoton.Controls.Add(this.bBrowseAudio);
            this.panelBoton.Controls.Add(this.bQuitarAudio);
            this.panelBoton.Controls.Add(this.bPlayAudio);
            this.panelBoton.Controls.Add(this.tbName);
            this.panelBoton.Controls.Add(this.bFormato);
            this.panelBoton.Controls.Add(this.bQuitar);
            this.panelBoton.Controls.Add(this.bBrowseImage);
            this.panelBoton.Controls.Add(this.pbImagen);
            this.panelBoton.Controls.Add(this.lsAccion);
            this.panelBoton.Controls.Add(this.lsAudio);
            this.panelBoton.Controls.Add(this.lsAspecto);
            this.panelBoton.Controls.Add(this.labelPanelBoton);
            resources.ApplyResources(this.panelBoton, "panelBoton");
            this.panelBoton.Name = "panelBoton";
            // 
            // llExternal
            // 
            resources.ApplyResources(this.llExternal, "llExternal");
            this.llExternal.Name = "llExternal";
            this.llExternal.TabStop = true;
            this.llExternal.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llExternal_LinkClicked);
            // 
            // lColorFondo
            // 
            resources.ApplyResources(this.lColorFondo, "lColorFondo");
            this.lColorFondo.Name = "lColorFondo";
            // 
            // bColorFondo
            // 
            resources.ApplyResources(this.bColorFondo, "bColorFondo");
            this.bColorFondo.Name = "bColorFondo";
            this.bColorFondo.UseVisualStyleBackColor = false;
            this.bColorFondo.Click += new System.EventHandler(this.bColorFondo_Click);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // bHelpPin
            // 
            this.bHelpPin.Image = global::NORDEREN.ToyBox.BJToyBoxGui.Properties.Resources.question_sign;
            resources.ApplyResources(this.bHelpPin, "bHelpPin");
            this.bHelpPin.Name = "bHelpPin";
            this.bHelpPin.UseVisualStyleBackColor = true;
            this.bHelpPin.Click += new System.EventHandler(this.bHelpPin_Click);
            // 
            // lName
            // 
            resources.ApplyResources(this.lName, "lName");
            this.lName.Name = "lName";
            // 
            // lImage
            // 
            resources.ApplyResources(this.lImage, "lImage");
            this.lImage.Name = "lImage";
            // 
            // lTime
            // 
            resources.ApplyResources(this.lTime, "lTime");
            this.lTime.Name = "lTime";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // lSeconds
            // 
            resources.ApplyResources(this.lSeconds, "lSeconds");
            this.lSeconds.Name = "lSeconds";
            // 
            // nudTime
            // 
            this.nudTime.DecimalPlaces = 1;
            this.nudTime.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.nudTime, "nudTime");
            this.nudTime.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.nudTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudTime.Name = "nudTime";
            this.nudTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudTime.ValueChanged += new System.EventHandler(this.nudTime_ValueChanged);
            // 
            // cbTipo
            // 
            this.cbTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipo.FormattingEnabled = true;
            resources.ApplyResources(this.cbTipo, "cbTipo");
            this.cbTipo.Name = "cbTipo";
            this.cbTipo.SelectedIndexChanged += new System.EventHandler(this.cbTipo_SelectedIndexChanged);
            // 
            // cbPin
            // 
            this.cbPin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPin.FormattingEnabled = true;
            resources.ApplyResources(this.cbPin, "cbPin");
            this.cbPin.Name = "cbPin";
            this.cbPin.SelectedIndexChanged += new System.EventHandler(this.cbPin_SelectedIndexChanged);
            // 
            // bBrowseAudio
            // 
            resources.ApplyResources(this.bBrowseAudio, "bBrowseAudio");
            this.bBrowseAudio.Name = "bBrowseAudio";
            this.bBrowseAudio.UseVisualStyleBackColor = true;
            this.bBrowseAudio.Click += new System.EventHandler(this.bBrowseAudio_Click);
            // 
            // bQuitarAudio
            // 
            this.bQuitarAudio.Image = global::NORDEREN.ToyBox.BJToyBoxGui.Properties.Resources.remove;
            resources.ApplyResources(this.bQuitarAudio, "bQuitarAudio");
            this.bQuitarAudio.Name = "bQuitarAudio";
            this.bQuitarAudio.UseVisualStyleBackColor = true;
            this.bQuitarAudio.Click += new System.EventHandler(this.bQuitarAudio_Click);
            // 
            // bPlayAudio
            // 
            this.bPlayAudio.Image = global::NORDEREN.ToyBox.BJToyBoxGui.Properties.Resources.play;
            resources.ApplyResources(this.bPlayAudio, "bPlayAudio");
            this.bPlayAudio.Name = "bPlayAudio";
            this.bPlayAudio.UseVisualStyleBackColor = true;
            this.bPlayAudio.Click += new System.EventHandler(this.bPlayAudio_Click);
            // 
            // tbName
            // 
            resources.ApplyResources(this.tbName, "tbName");
            this.tbName.Name = "tbName";
            this.tbName.TextChanged += new System.EventHandler(this.tbName_TextChanged);
            // 
            // bFormato
            // 
            this.bFormato.Image = global::NORDEREN.ToyBox.BJToyBoxGui.Properties.Resources.font;
            resources.ApplyResources(this.bFormato, "bFormato");
            this.bFormato.Name = "bFormato";
            this.bFormato.UseVisualStyleBackColor = true;
            this.bFormato.Click += new System.EventHandler(this.bFormato_Click);
            // 
            // bQuitar
            // 
            this.bQuitar.Image = global::NORDEREN.ToyBox.BJToyBoxGui.Properties.Resources.remove;
            resources.ApplyResources(this.bQuitar, "bQuitar");
            this.bQuitar.Name = "bQuitar";
            this.bQuitar.UseVisualStyleBackColor = true;
            this.bQuitar.Click += new System.EventHandler(this.bQuitar_Click);
            // 
            // bBrowseImage
            // 
            resources.ApplyResources(this.bBrowseImage, "bBrowseImage");
            this.bBrowseImage.Name = "bBrowseImage";
            this.bBrowseImage.UseVisualStyleBackColor = true;
            this.bBrowseImage.Click += new System.EventHandler(this.bBrowseImage_Click);
            // 
            // pbImagen
            // 
            this.pbImagen.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pbImagen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.pbImagen, "pbImagen");
            this.pbImagen.Name = "pbImagen";
            this.pbImagen.TabStop = false;
            // 
            // lsAccion
            // 
            resources.ApplyResources(this.lsAccion, "lsAccion");
            this.lsAccion.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lsAccion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lsAccion.Name = "lsAccion";
            // 
            // lsAudio
            // 
            resources.ApplyResources(this.lsAudio, "lsAudio");
            this.lsAudio.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lsAudio.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lsAudio.Name = "lsAudio";
            // 
            // lsAspecto
            // 
            resources.ApplyResources(this.lsAspecto, "lsAspecto");
            this.lsAspecto.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lsAspecto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lsAspecto.Name = "lsAspecto";
            // 
            // labelPanelBoton
            // 
            this.labelPanelBoton.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.labelPanelBoton, "labelPanelBoton");
            this.labelPanelBoton.Name = "labelPanelBoton";
            // 
            // panelMargin
            // 
            resources.ApplyResources(this.panelMargin, "panelMargin");
            this.panelMargin.Name = "panelMargin";
            // 
            // panelEscena
            // 
            this.panelEscena.BackColor = System.Drawing.SystemColors.Control;
            this.panelEscena.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelEscena.Controls.Add(this.lsPanelBoton);
            this.panelEscena.Controls.Add(this.rbFilas2);
            this.panelEscena.Controls.Add(this.rbFilas1);
            this.panelEscena.Controls.Add(this.lAspecto);
            this.panelEscena.Controls.Add(this.lColorAccion);
            this.panelEscena.Controls.Add(this.lColorResaltado);
            this.panelEscena.Controls.Add(this.bColorAccion);
            this.panelEscena.Controls.Add(this.bColorResaltado);
            this.panelEscena.Controls.Add(this.nudBotones);
            this.panelEscena.Controls.Add(this.labelBotones);
            this.panelEscena.Controls.Add(this.labelPanelPlantilla);
            resources.ApplyResources(this.panelEscena, "panelEscena");
            this.panelEscena.Name = "panelEscena";
            // 
            // lsPanelBoton
            // 
            this.lsPanelBoton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lsPanelBoton, "lsPanelBoton");
            this.lsPanelBoton.Name = "lsPanelBoton";
            // 
            // rbFilas2
            // 
            resources.ApplyResources(this.rbFilas2, "rbFilas2");
            this.rbFilas2.BackColor = System.Drawing.Color.White;
            this.rbFilas2.BackgroundImage = global::NORDEREN.ToyBox.BJToyBoxGui.Properties.Resources.filas_2_080;
            this.rbFilas2.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.rbFilas2.FlatAppearance.CheckedBackColor = System.Drawing.Color.DimGray;
            this.rbFilas2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
            this.rbFilas2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.rbFilas2.Name = "rbFilas2";
            this.rbFilas2.TabStop = true;
            this.rbFilas2.UseVisualStyleBackColor = false;
            this.rbFilas2.CheckedChanged += new System.EventHandler(this.rbFilas_CheckedChanged);
            // 
            // rbFilas1
            // 
            resources.ApplyResources(this.rbFilas1, "rbFilas1");
            this.rbFilas1.BackColor = System.Drawing.Color.White;
            this.rbFilas1.BackgroundImage = global::NORDEREN.ToyBox.BJToyBoxGui.Properties.Resources.filas_1_080;
            this.rbFilas1.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.rbFilas1.FlatAppearance.CheckedBackColor = System.Drawing.Color.DimGray;
            this.rbFilas1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DimGray;
            this.rbFilas1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.rbFilas1.Name = "rbFilas1";
            this.rbFilas1.TabStop = true;
            this.rbFilas1.UseVisualStyleBackColor = false;
            this.rbFilas1.CheckedChanged += new System.EventHandler(this.rbFilas_CheckedChanged);
            // 
            // lAspecto
            // 
            resources.ApplyResources(this.lAspecto, "lAspecto");
            this.lAspecto.Name = "lAspecto";
            // 
            // lColorAccion
            // 
            resources.ApplyResources(this.lColorAccion, "lColorAccion");
            this.lColorAccion.Name = "lColorAccion";
            // 
            // lColorResaltado
            // 
            resources.ApplyResources(this.lColorResaltado, "lColorResaltado");
            this.lColorResaltado.Name = "lColorResaltado";
            // 
            // bColorAccion
            // 
            resources.ApplyResources(this.bColorAccion, "bColorAccion");
            this.bColorAccion.Name = "bColorAccion";
            this.bColorAccion.UseVisualStyleBackColor = false;
            this.bColorAccion.Click += new System.EventHandler(this.bColorAccion_Click);
            // 
            // bColorResaltado
            // 
            resources.ApplyResources(this.bColorResaltado, "bColorResaltado");
            this.bColorResaltado.Name = "bColorResaltado";
            this.bColorResaltado.UseVisualStyleBackColor = false;
            this.bColorResaltado.Click += new System.EventHandler(this.bColorResaltado_Click);
            // 
            // nudBotones
            // 
            resources.ApplyResources(this.nudBotones, "nudBotones");
            this.nudBotones.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.nudBotones.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudBotones.Name = "nudBotones";
            this.nudBotones.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudBotones.ValueChanged += new System.EventHandler(this.nudBotones_ValueChanged);
            // 
            // labelBotones
            // 
            resources.ApplyResources(this.labelBotones, "labelBotones");
            this.labelBotones.Name = "labelBotones";
            // 
            // labelPanelPlantilla
            // 
            this.labelPanelPlantilla.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.labelPanelPlantilla, "labelPanelPlantilla");
            this.labelPanelPlantilla.Name = "labelPanelPlantilla";
            // 
            // buttonOk
            // 
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancelar
            // 
            resources.ApplyResources(this.buttonCancelar, "buttonCancelar");
            this.buttonCancelar.Name = "buttonCancelar";
            this.buttonCancelar.UseVisualStyleBackColor = true;
            this.buttonCancelar.Click += new System.EventHandler(this.buttonCancelar_Click);
            // 
            // FormEdit
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancelar);
            this.MinimizeBox = false;
            this.Name = "FormEdit";
            this.ShowInTaskbar = false;
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel1.PerformLayout();
            this.splitContainer.ResumeLayout(false);
            this.panelScroll.ResumeLayout(false);
            this.panelBoton.ResumeLayout(false);
            this.panelBoton.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbImagen)).EndInit();
            this.panelEscena.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudBotones)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
