namespace NORDEREN.ToyBox.BJToyBoxGui
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Windows.Forms;
    using NORDEREN.ToyBox.BJToyBoxGui.Properties;

    /// <summary>
    /// FTDI withdrew its driver 2.11.0, which stops the board from working; the user is warned
    /// when it is the one installed.
    /// </summary>
    public static class BannedDriver
    {
        public static void Check()
        {
            // The file libBJ245 looks for too.
            string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "FTD2XX.DLL");
            if (!File.Exists(file))
            {
                return;
            }
            FileVersionInfo version = FileVersionInfo.GetVersionInfo(file);
            if (version.FileMajorPart == 2 && version.FileMinorPart == 11 && version.FileBuildPart == 0)
            {
                MessageBox.Show(Resources.MsgBoxBannedDriver, Resources.AppName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
