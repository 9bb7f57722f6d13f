/*
 * Custom-painted panel that draws one Celda as a button. It fills a rounded rectangle with the
 * cell's ColorFondo and gives it a black border, then draws the cell's image scaled to fit and its
 * Name centred near the bottom. Setting celda or resizing triggers a repaint. OnPaint reads _celda
 * on every paint, so a cell must be assigned before the control is first drawn. When the cell has
 * no font, 18-point Calibri is stored on the cell itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NORDEREN.ToyBox;

class TBButtonBase : System.Windows.Forms.Panel
{
    // Style constants:
    const int PADDING = 12;
    /// <summary>
    /// Used both as the control's outer margin and as the inset of the drawn rectangle inside the
    /// client area.
    /// </summary>
    const int MARGIN = 12;
    const int TXT_MARGIN = 20;
    const int IMG_MARGIN = 44;
    static readonly Color BORDER_COLOR = Color.Black;
    const int BORDER_SIZE = 8;
    /// <summary>
    /// (2 * 12) * 5 = 120 pixels, used as the width and height of each corner arc's bounding box,
    /// which gives each corner a 60-pixel radius.
    /// </summary>
    const int BORDER_RADIUS = (2 * PADDING) * 5;

    // Data representation:
    protected Celda _celda;
    public Celda celda
    {
        set
        {
            _celda = value;
            Invalidate();
        }
        get { return _celda; }
    }

    // Constructor:
    public TBButtonBase()
    {
        // UserPaint together with double buffering lets OnPaint draw the whole button itself
        // without flicker.
        SetStyle(ControlStyles.UserPaint, true);
        DoubleBuffered = true;
        Margin = new Padding(MARGIN);
        // Fill makes the button take the whole table cell it is placed in.
        Dock = DockStyle.Fill;
        Invalidate();
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        DrawButton(e.Graphics, _celda.ColorFondo);
    }

    protected override void OnResize(EventArgs eventargs)
    {
        base.OnResize(eventargs);
        Invalidate(); // Force redraw on resize.
    }

    // Custom button drawing method:
    protected void DrawButton(Graphics g, Color colorFondo)
    {
        // Draw the border:
        using (Pen pen = new Pen(BORDER_COLOR, BORDER_SIZE) { Alignment = System.Drawing.Drawing2D.PenAlignment.Inset })
        {
            DrawRoundedRectangle(g, ClientRectangle, BORDER_RADIUS, pen, colorFondo);
        }

        // Draw image
        DrawImage(g);

        // Draw text:
        DrawName(g);
    }

    /// <summary>
    /// Dibujar el nombre de la tecla
    /// </summary>
    /// <param name="g">Graphics donde dibujar</param>
    private void DrawName(Graphics g)
    {
        if (String.IsNullOrEmpty(_celda.Name))
        {
            return;
        }

        if (_celda.Formato == null)
        {
            _celda.Formato = new Font("Calibri", 18);
        }

        // Limiting the measurement to the client width wraps long names, and the measured height
        // places the text TXT_MARGIN (20) pixels above the bottom edge.
        SizeF stringSize = g.MeasureString(_celda.Name, _celda.Formato, ClientSize.Width);
        g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
        using (SolidBrush brush = new SolidBrush(BORDER_COLOR))
        {
            g.DrawString(_celda.Name, _celda.Formato, brush,
                (ClientRectangle.Width - stringSize.Width) / 2,
                ClientRectangle.Height - stringSize.Height - TXT_MARGIN);
        }
    }

    /// <summary>
    /// Dibujar la imagen
    /// </summary>
    /// <param name="g">Graphics donde dibujar</param>
    private void DrawImage(Graphics g)
    {
        // Height reserved for the name so the image shrinks to leave room; it stays 0 when there
        // is no name or measuring fails.
        int stringHeight = 0;

        // Draw image
        if (String.IsNullOrEmpty(_celda.FullImagePath()))
        {
            return;
        }

        if (!String.IsNullOrEmpty(celda.Name))
        {
            try
            {
                // Consideramos que el calculo es de 18, de ahi el factor de corrección
                if (_celda.Formato == null)
                {
                    _celda.Formato = new Font("Calibri", 18);
                }

                SizeF stringSize = g.MeasureString(celda.Name, celda.Formato, ClientSize.Width);
                // Example: a measured text height of 30 reserves (int)(30 * 1.33) = 39 pixels.
                stringHeight = (int)(stringSize.Height * 1.33f);
            }
            catch { } //ignorar errores
        }

        // The image is drawn only when the client is taller than both image margins together (88
        // pixels).
        if (2 * IMG_MARGIN < ClientSize.Height)
        {
            try
            {
                using (Image img = LoadImageNoLock(celda.FullImagePath()))
                {
                    // The scale fits the image, keeping its aspect ratio, into the client minus 44
                    // pixels on each side and minus the name height. E.g. a 200x100 client with no
                    // name and a 56x56 image gives min(112/56, 12/56) ≈ 0.21. The result is
                    // centred in the whole client rectangle.
                    float scale = Math.Min((float)(ClientSize.Width - 2 * IMG_MARGIN) / img.Size.Width,
                                           (float)(ClientSize.Height - 2 * IMG_MARGIN - stringHeight) / img.Size.Height);
                    g.DrawImage(img,
                                (ClientRectangle.Width - img.Width * scale) / (2),
                                (ClientRectangle.Height - img.Height * scale) / (2),
                                img.Size.Width * scale, img.Size.Height * scale);
                }
            }
            catch { } // no dibujamos nada

        }
    }

    // Method for drawing a rounded rectangle:
    void DrawRoundedRectangle(Graphics gfx, Rectangle bounds, int cornerRadius, Pen drawPen, Color colorFondo)
    {
        drawPen.StartCap = drawPen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
        bounds.Inflate(-MARGIN, -MARGIN); // We need shrinking because GraphicsPath makes larger rectangle.
        // Pass all 4 corners:
        using (var path = new System.Drawing.Drawing2D.GraphicsPath())
        {
            // Four 90-degree arcs, one per corner, go clockwise from the top-left; CloseAllFigures
            // joins them with straight edges.
            path.AddArc(bounds.X, bounds.Y, cornerRadius, cornerRadius, 180, 90);
            path.AddArc(bounds.X + bounds.Width - cornerRadius, bounds.Y,
                cornerRadius, cornerRadius, 270, 90);
            path.AddArc(bounds.X + bounds.Width - cornerRadius,
                bounds.Y + bounds.Height - cornerRadius,
                cornerRadius, cornerRadius, 0, 90);
            path.AddArc(bounds.X,
                bounds.Y + bounds.Height - cornerRadius, cornerRadius, cornerRadius, 90, 90);
            path.CloseAllFigures(); // Close the rounded rectangle border

            using (SolidBrush brush = new SolidBrush(colorFondo))
            {
                // The fill is drawn before the border so the border stays on top.
                gfx.FillPath(brush, path); // Colour inside
            }

            gfx.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            gfx.DrawPath(drawPen, path); // Border
        }
    }

    /*
     * Método para ovitar el bloqueo de los archivos cargador de imagenes
     */
    public static Image LoadImageNoLock(string path)
    {
        // Reading all bytes first leaves the file free once loaded. The MemoryStream is left open
        // because the Image needs its stream for its lifetime.
        return Image.FromStream(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(path)));
    }
}
