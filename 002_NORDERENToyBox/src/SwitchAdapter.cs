/*
 * Base for switch inputs: it exposes SwitchPressed and SwitchReleased and an Enabled flag that
 * subclasses check before reporting. Factory picks the concrete adapter from the configured name.
 */
using System;
using System.Windows.Forms;

namespace NORDEREN.ToyBox
{
    public abstract class SwitchAdapter
    {
        public bool Enabled { get; set; }

        protected virtual void OnSwitchReleased(SwitchEventArgs e)
        {
            // Copying the handler to a local keeps the null check and the call on the same
            // delegate, even if a subscriber leaves in between.
            EventHandler<SwitchEventArgs> handler = this.SwitchReleased;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected virtual void OnSwitchPressed(SwitchEventArgs e)
        {
            EventHandler<SwitchEventArgs> handler = this.SwitchPressed;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        public event EventHandler<SwitchEventArgs> SwitchPressed;
        public event EventHandler<SwitchEventArgs> SwitchReleased;

        /// <summary>
        /// The name is compared exactly: "keyboard" gives a Keyboard with the configured two keys
        /// and "joystick" gives a Joystick. Any other value returns null. Enabled starts false in
        /// every case.
        /// </summary>
        public static SwitchAdapter Factory(ToyBox toybox)
        {
            if (toybox.Adapter == "keyboard")
            {
                return new Keyboard()
                {
                    Switch0 = toybox.KeyboardSwitch0,
                    Switch1 = toybox.KeyboardSwitch1
                };
            }
            else if (toybox.Adapter == "joystick")
            {
                return new Joystick();
            }
            return null;
        }
    }
}
