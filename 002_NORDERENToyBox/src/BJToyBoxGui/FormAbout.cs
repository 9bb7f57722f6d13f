/*
 * Builds a small fixed-size About dialog entirely in code. Two labels take their text from the
 * localized resources and the running assembly's version, and an OK button closes the dialog.
 */
namespace NORDEREN.ToyBox.BJToyBoxGui
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using NORDEREN.ToyBox.BJToyBoxGui.Properties;

    /// <summary>
    /// The program's name and version.
    /// </summary>
    public class FormAbout : Form
    {
        public FormAbout()
        {
            Label labelName = new Label() { Text = Resources.AppName, Font = new Font(Font.FontFamily, 14, FontStyle.Bold), Location = new Point(12, 12), Size = new Size(300, 30) };
            Label labelVersion = new Label() { Text = Resources.Version + " " + Program.Version, Location = new Point(12, 48), Size = new Size(300, 20) };
            // Setting DialogResult lets the button close the dialog when it is shown modally. At x
            // 237 and width 75 its right edge sits at 312, which leaves the same 12-pixel margin
            // as the labels inside the 324-wide client area.
            Button buttonOk = new Button() { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(237, 80), Size = new Size(75, 25) };
            Controls.AddRange(new Control[] { labelName, labelVersion, buttonOk });
            // AcceptButton makes the Enter key press OK as well.
            AcceptButton = buttonOk;
            Text = Resources.About + " " + Resources.AppName;
            ClientSize = new Size(324, 117);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
