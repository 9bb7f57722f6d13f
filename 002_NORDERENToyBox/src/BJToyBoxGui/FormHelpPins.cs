/*
 * Shows a fixed help picture of the pins and closes with OK when its button is clicked.
 */
namespace NORDEREN.ToyBox.BJToyBoxGui
{
    using System;
    using System.Windows.Forms;

    public partial class FormHelpPins : Form
    {
        #region "Código generado por el Diseñador de Windows Forms"

        public FormHelpPins()
        {
            // This call is required by the Windows Form Designer.
            this.InitializeComponent();
        }

        #region "Botones"

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modal dialog, so ShowDialog returns OK.
            DialogResult = DialogResult.OK;
        }

        #endregion  


        #endregion
    }
}
