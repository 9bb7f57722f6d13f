/*
 * Dialog that shows the command line matching a configured action: on load it builds the text from
 * Output and Time, and the copy button puts that text on the clipboard.
 */
namespace NORDEREN.ToyBox.BJToyBoxGui
{
    using System;
    using System.Windows.Forms;
    using NORDEREN.ToyBox.BJToyBoxGui.Properties;

    public partial class FormEjecucion : Form
    {
        #region "Código generado por el Diseñador de Windows Forms"

        public FormEjecucion()
        {
            // This call is required by the Windows Form Designer.
            this.InitializeComponent();
        }

        public string Output { set; get; }

        public int Time { set; get; }

        #region "Formulario"

        private void FormEjecucion_Load(object sender, EventArgs e)
        {
            // Time -1 gives the -t form, and a positive Time gives -s followed by the output and
            // the time, e.g. Output "3" and Time 500 give "BJToyBoxCmd.exe -s 3 500". Time 0 or
            // another negative value leaves the designer text.
            if (Time == -1)
            {
                this.textBoxComando.Text = "BJToyBoxCmd.exe -t " + this.Output;
            }
            else if (Time > 0)
            {
                this.textBoxComando.Text = "BJToyBoxCmd.exe -s " + this.Output + " " + Time;
            }
        }

        #endregion

        #region "Botones"

        private void buttonOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void buttonCopiar_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(this.textBoxComando.Text);
        }

        #endregion

        #endregion
    }
}
