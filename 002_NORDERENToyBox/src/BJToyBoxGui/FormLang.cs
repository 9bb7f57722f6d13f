/*
 * Language picker: the combo box lists a default entry followed by each language in
 * Lang.Availaible. OK writes the choice to Lang.Current, where null means the default.
 */
namespace NORDEREN.ToyBox.BJToyBoxGui
{
    using System;
    using System.Windows.Forms;
    using NORDEREN.ToyBox.BJToyBoxGui.Properties;

    public partial class FormLang : Form
    {
        #region "Código generado por el Diseñador de Windows Forms"

        public FormLang()
        {
            // This call is required by the Windows Form Designer.
            this.InitializeComponent();
            
            // Index 0 is the default entry, so combo index i > 0 maps to dictionary entry i - 1;
            // buttonOK_Click relies on this offset.
            this.comboBoxIdioma.Items.Add(Resources.DefaultLang);
            foreach (var lang in Lang.Availaible)
            {
                this.comboBoxIdioma.Items.Add(lang.Value);
            }

            if (!String.IsNullOrEmpty(Lang.Current))
            {
                // Lang.Current must be a key of Lang.Availaible here, or the indexer throws
                // KeyNotFoundException.
                this.comboBoxIdioma.SelectedItem = Lang.Availaible[Lang.Current];            
            }
            else
            {
                this.comboBoxIdioma.SelectedIndex = 0;
            }
        }

        #region "Botones"

        private void buttonCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (this.comboBoxIdioma.SelectedIndex > 0)
            {
                // Relies on the keys enumerating in the same order as the values added in the
                // constructor; e.g. combo index 2 picks the second key.
                Lang.Current = new System.Collections.Generic.List<string>(Lang.Availaible.Keys)[this.comboBoxIdioma.SelectedIndex - 1];
            }
            else
            {
                Lang.Current = null;
            }

            DialogResult = DialogResult.OK;
        }

        #region "ComboBox - comboBoxIdioma"

        private void comboBoxIdioma_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.buttonOK.Enabled = true;
        }

        #endregion

        #endregion

        #endregion
    }
}
