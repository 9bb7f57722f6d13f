using System;
using System.Drawing;
using System.Media;
using System.Windows.Forms;
using NORDEREN.ToyBox;

/// <summary>
/// A button of the main window. Highlighted paints it in ColorSeleccion; Start runs its action,
/// plays its sound and paints it in ColorAccion; Stop ends the action and paints it normally.
/// With mouse input a press starts it and the release stops it.
/// </summary>
class TBButton : TBButtonBase, IScanningElement
{
    private bool highlighted;
    private bool running;

    public bool Highlighted
    {
        get { return highlighted; }
        set
        {
            highlighted = value;
            Repaint();
        }
    }

    public void Start()
    {
        running = true;
        Repaint();
        _celda.Acciones.Press();
        PlaySound();
    }

    public void Stop()
    {
        running = highlighted = false;
        Repaint();
        _celda.Acciones.Release();
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        Color color = _celda.ColorFondo;
        if (running)
        {
            color = ToyBox.Instance.ColorAccion;
        }
        else if (highlighted)
        {
            color = ToyBox.Instance.ColorSeleccion;
        }
        DrawButton(e.Graphics, color);
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
        base.OnMouseDown(e);
        if (!ToyBox.Instance.Scanning && e.Button == MouseButtons.Left)
        {
            Start();
        }
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
        base.OnMouseUp(e);
        if (running && !ToyBox.Instance.Scanning && e.Button == MouseButtons.Left)
        {
            Stop();
        }
    }

    /// <summary>
    /// Scanning changes the highlight from its timer's thread, so the repaint is handed to the
    /// window's thread.
    /// </summary>
    private void Repaint()
    {
        if (InvokeRequired)
        {
            BeginInvoke(new MethodInvoker(Invalidate));
        }
        else
        {
            Invalidate();
        }
    }

    private void PlaySound()
    {
        if (string.IsNullOrEmpty(_celda.AudioPath))
        {
            return;
        }
        try
        {
            using (SoundPlayer player = new SoundPlayer(_celda.FullAudioPath()))
            {
                player.Play();
            }
        }
        catch { } // A missing or unreadable sound does not stop the action.
    }
}
