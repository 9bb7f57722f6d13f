using System;

namespace NORDEREN.ToyBox
{
    /// <summary>
    /// Index of the switch, 0 or 1, in both adapters shown.
    /// </summary>
    public class SwitchEventArgs: EventArgs
    {
        /// <summary>
        /// Pulsador que ha generado el evento.
        /// </summary>
        public int Switch { get; set; }
    }
}
