/*
 * Turns two configured keys into switch 0 and switch 1 events, using the KeyDown and KeyUp events
 * of HookManager. A flag per key reports a press only once until the key is released, so
 * auto-repeat KeyDown events are ignored. Nothing is raised while Enabled is false.
 */
using System.Windows.Forms;
using NORDEREN.Hooks;

namespace NORDEREN.ToyBox
{
    public class Keyboard: SwitchAdapter
    {
        #region Attributes
        public Keys Switch0 { get; set; }
        public Keys Switch1 { get; set; }

        bool isKey0Pressed = false;
        bool isKey1Pressed = false;
        #endregion

        public Keyboard()
        {
            // Subscriptions are made in the constructor and live as long as the object; Enabled
            // alone gates reporting.
            HookManager.KeyDown += new KeyEventHandler(HookManager_KeyDown);
            HookManager.KeyUp += new KeyEventHandler(HookManager_KeyUp);
        }

        #region Handle events
        void HookManager_KeyDown(object sender, KeyEventArgs e)
        {
            if (Enabled)
            {
                // The handler detaches itself while it checks the key and raises the event, and
                // attaches itself again afterwards.
                HookManager.KeyDown -= new KeyEventHandler(HookManager_KeyDown);
                // Only one switch is reported per key event. If both switches share the same key,
                // only switch 0 fires.
                if (e.KeyCode == Switch0 && !isKey0Pressed)
                {
                    isKey0Pressed = true;
                    OnSwitchPressed(new SwitchEventArgs() {Switch = 0 });
                }
                else if (e.KeyCode == Switch1 && !isKey1Pressed)
                {
                    isKey1Pressed = true;
                    OnSwitchPressed(new SwitchEventArgs() { Switch = 1 });
                }
                HookManager.KeyDown += new KeyEventHandler(HookManager_KeyDown);
            }
        }

       

        void HookManager_KeyUp(object sender, KeyEventArgs e)
        {
            if (Enabled)
            {
                HookManager.KeyUp -= new KeyEventHandler(HookManager_KeyUp);
                if (e.KeyCode == Switch0 && isKey0Pressed)
                {
                    // Released is raised before the flag is cleared. Pressed, by contrast, sets
                    // the flag before raising.
                    OnSwitchReleased(new SwitchEventArgs() { Switch = 0 });
                    isKey0Pressed = false;
                }
                else if (e.KeyCode == Switch1 && isKey1Pressed)
                {
                    OnSwitchReleased(new SwitchEventArgs() { Switch = 1 });
                    isKey1Pressed = false;
                }
                HookManager.KeyUp += new KeyEventHandler(HookManager_KeyUp); 
            }
        }
        #endregion 
    }
}
