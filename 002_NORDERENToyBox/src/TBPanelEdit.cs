/*
 * Adds single selection on top of the shared button board. Each button's Click sets SelectedIndex,
 * which marks exactly that button as Selected, clears the rest and then raises
 * SelectedIndexChanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NORDEREN.ToyBox;

/// <summary>
/// The editor's board: a click on a button selects it. SelectedIndex is -1 when none is.
/// </summary>
class TBPanelEdit : TBPanelBase<TBButtonEdit>
{
    private int selectedIndex = -1;

    public event EventHandler SelectedIndexChanged;

    public TBPanelEdit(int filas, List<Celda> botones) : base(filas, botones)
    {
        // Only the buttons that exist once the base constructor has run are hooked. Their order in
        // Controls is the index that SelectedIndex uses.
        foreach (Control button in tableLayoutPanel.Controls)
        {
            button.Click += button_Click;
        }
    }

    public int SelectedIndex
    {
        get { return selectedIndex; }
        set
        {
            // Setting the current value again returns early, so listeners are not notified when
            // the already selected button is clicked.
            if (value == selectedIndex)
            {
                return;
            }
            selectedIndex = value;
            // Every button is set, so -1 matches none of them and clears them all.
            for (int i = 0; i < tableLayoutPanel.Controls.Count; i++)
            {
                ((TBButtonEdit)tableLayoutPanel.Controls[i]).Selected = i == value;
            }
            // The event is raised after the buttons are updated, so a handler already sees the new
            // selection.
            if (SelectedIndexChanged != null)
            {
                SelectedIndexChanged(this, EventArgs.Empty);
            }
        }
    }

    private void button_Click(object sender, EventArgs e)
    {
        SelectedIndex = tableLayoutPanel.Controls.IndexOf((Control)sender);
    }
}
