using System.Drawing;
using System.Windows.Forms;
using NORDEREN.ToyBox;

/// <summary>
/// A button of the editor: a click selects it, and the selected one is framed in the highlight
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
        DrawButton(e.Graphics, _celda.ColorFondo);
        if (selected)
        {
            using (Pen pen = new Pen(ToyBox.Instance.ColorSeleccion, 8))
            {
                e.Graphics.DrawRectangle(pen, 4, 4, ClientSize.Width - 8, ClientSize.Height - 8);
            }
        }
    }
}
