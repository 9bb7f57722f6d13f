using System.Collections.Generic;
using System.Windows.Forms;
using NORDEREN.ToyBox;

/// <summary>
/// The main window's board: its buttons, and the ScanningManager that scans them with the
/// switches of ToyBox.Instance's adapter.
/// </summary>
class TBPanel : TBPanelBase<TBButton>
{
    private ScanningManager scanningManager = new ScanningManager();

    public TBPanel(int filas, List<Celda> botones) : base(filas, botones)
    {
        foreach (Control button in tableLayoutPanel.Controls)
        {
            scanningManager.Elements.Add((TBButton)button);
        }
        scanningManager.Adapter = SwitchAdapter.Factory(ToyBox.Instance);
        scanningManager.Init();
    }

    /// <summary>
    /// Stops the scanning and its switches, before a dialog opens or the board is rebuilt.
    /// </summary>
    public void Disable()
    {
        if (scanningManager != null)
        {
            scanningManager.Dispose();
            scanningManager = null;
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            Disable();
        }
        base.Dispose(disposing);
    }
}
