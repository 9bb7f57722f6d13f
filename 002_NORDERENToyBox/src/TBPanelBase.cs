/*
 * Generic panel that creates one T button per Celda and lays them out row by row in a
 * TableLayoutPanel grid whose rows and columns all share equal percentages.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NORDEREN.ToyBox;


class TBPanelBase<T> : System.Windows.Forms.Panel where T : TBButtonBase, new()
{
    // Style constants:
    readonly Color BACK_COLOR = Color.White;
    const int PADDING = 12;

    // Components:
    protected TableLayoutPanel tableLayoutPanel = new TableLayoutPanel();

    // Constructor:
    public TBPanelBase(int filas, List<Celda> botones)
    {
        InitializeComponent();

        // The column count is rounded up so every cell fits: 7 cells in 2 rows give ceil(3.5) = 4
        // columns, and the last slot stays empty.
        int columnas = (int)Math.Ceiling(1.0 * botones.Count / filas);

        SetStyle(ControlStyles.UserPaint, true);
        tableLayoutPanel.Dock = DockStyle.Fill;
        tableLayoutPanel.Margin = tableLayoutPanel.Padding = new Padding(PADDING);
        tableLayoutPanel.ColumnCount = columnas;
        tableLayoutPanel.RowCount = filas;

        for (int loop = 0; loop < columnas; loop++)
        {
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100.0f / columnas));
        }

        for (int loop = 0; loop < filas; loop++)
        {
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100.0f / filas));
        }

        int pos = 0;

        // Añadir los botones a la tabla
        for (int x = 0; x < filas; x++)
        {
            // Slots are filled row-major, so slot (row x, column y) takes botones[x * columnas +
            // y]; pos still advances past empty slots.
            for (int y = 0; y < columnas; y++)
            {
                // Nuevo botón
                if (pos < botones.Count)
                {
                    // The new() constraint lets the panel create each button, and assigning celda
                    // triggers its repaint.
                    T btn = new T();
                    btn.celda = botones[pos];
                    tableLayoutPanel.Controls.Add(btn, y, x);
                }

                pos++;
            }
        }

        Controls.Add(tableLayoutPanel);
    }

    private void InitializeComponent()
    {
        BackColor = BACK_COLOR;
        Dock = DockStyle.Fill;
        Location = new Point(0, 0);
        Margin = new Padding(0);
        Padding = new Padding(0);
    }
}
