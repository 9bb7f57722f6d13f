using System.Drawing;
using System.Windows.Forms;
using NORDEREN.ToyBox;

/// <summary>
/// A button of the editor: a click selects it, and the selected one is painted in the highlight
/// colour.
/// </summary>
class TBButtonEdit : TBButtonBase
{
    private bool selected;

    public bool Selected
    {
        get { return selected; }
        set
        {
            selected = value;
            Invalidate();
        }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        DrawButton(e.Graphics, selected ? (Color)ToyBox.Instance.ColorSeleccion : (Color)_celda.ColorFondo);
    }
}
