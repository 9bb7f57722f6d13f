/*
 * Lets the user rebind two keys, Key0 and Key1; the caller sets them before showing the form and
 * reads them back after OK. The list shows one line per key, and selecting a line enables the
 * capture button. Capture records the pending key in queKey and turns on KeyPreview, so the next
 * key press on the form reaches FormKeys_KeyDown. That handler stores the key, clears the pending
 * state and rebuilds the list.
 */
namespace NORDEREN.ToyBox.BJToyBoxGui
{
    using System;
    using System.Windows.Forms;
    using NORDEREN.ToyBox.BJToyBoxGui.Properties;

    public partial class FormKeys : Form
    {
        #region "Código generado por el Diseñador de Windows Forms"

        public FormKeys()
        {
            // This call is required by the Windows Form Designer.
            this.InitializeComponent();
        }


        #region "Formulario"

        public Keys Key0 { set; get; }

        public Keys Key1 { set; get; }

        #endregion

        #region "Botones"

        private void FormKeys_Load(object sender, EventArgs e)
        {
            this.lbTeclas.Items.Clear();
            this.lbTeclas.Items.Add(Resources.SwitchKey0 + ": " + this.Key0.ToString());
            this.lbTeclas.Items.Add(Resources.SwitchKey1 + ": " + this.Key1.ToString());
        }

        private void buttonCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        #endregion

        #region "Cambiar Teclas"

        /// <summary>
        /// 0 when no capture is pending; otherwise the 1-based index of the key awaiting a press (1
        /// for Key0, 2 for Key1).
        /// </summary>
        private int queKey;

        private void lbTeclas_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selection changes are ignored while a capture is pending, so the button stays
            // disabled until a key arrives.
            if (this.lbTeclas.SelectedIndex >= 0 && this.queKey == 0) //eventos anteriores
            {
                this.bCapture.Enabled = true;
            }
        }

        private void bCapture_Click(object sender, EventArgs e)
        {
            if (this.lbTeclas.SelectedIndex < 0)
            {
                return;
            }

            this.queKey = this.lbTeclas.SelectedIndex + 1;
            KeyPreview = true;
            if (this.queKey == 1)
            {
                this.lbTeclas.Items[this.queKey - 1] = Resources.SwitchKey0 + ": " + Resources.PressAKey;
            }
            else
            {
                this.lbTeclas.Items[this.queKey - 1] = Resources.SwitchKey1 + ": " + Resources.PressAKey;
            }

            this.bCapture.Enabled = false;
            // Clearing the selection raises SelectedIndexChanged; the queKey check there keeps the
            // button from being re-enabled.
            this.lbTeclas.SelectedIndex = -1;
            this.lbTeclas.Focus();
        }

        private void FormKeys_KeyDown(object sender, KeyEventArgs e)
        {
            switch (this.queKey)
            {
                case 1:
                    this.Key0 = e.KeyCode;
                    break;
                case 2:
                    this.Key1 = e.KeyCode;
                    break;
            }

            // The first key pressed ends the capture, whatever it is; the list is then rebuilt
            // from the properties with no selection.
            this.queKey = 0;
            KeyPreview = false;
            this.lbTeclas.Items.Clear();
            this.lbTeclas.Items.Add(Resources.SwitchKey0 + ": " + this.Key0.ToString());
            this.lbTeclas.Items.Add(Resources.SwitchKey1 + ": " + this.Key1.ToString());
            this.lbTeclas.SelectedIndex = -1;
        }

        #endregion

        #endregion
    }
}
