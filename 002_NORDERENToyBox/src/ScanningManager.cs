/*
 * Drives switch scanning over a list of elements with three states: OFF, WAIT and ON. With one
 * switch, a press and release starts a timer that moves the highlight each TScanning milliseconds.
 * A second press starts the highlighted element's action, and its release stops it. With two
 * switches, switch 0 starts scanning and then steps one element per press, and switch 1 starts and
 * ends the action. Timer ticks and switch events arrive on different threads and all take the sync
 * lock. Elements and Adapter must be set before Init.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;

namespace NORDEREN.ToyBox
{
    /// <summary>
    /// Clase responsable de controlar el barrido: se encarga de iniciarlo, detenerlo, moverse de una celda a otra, leer las conmutaciones...
    /// </summary>
    public class ScanningManager: IDisposable
    {
        #region Private attributes

        /// <summary>
        /// Number of full passes over the elements before scanning stops by itself.
        /// </summary>
        private static readonly int maxVueltasBarrido = 3;

        private Timer timer = new Timer();
        /// <summary>
        /// Taken by the timer's ticks and the switch events, which come on different threads.
        /// </summary>
        private readonly object sync = new object();
        /// <summary>
        /// When true, stopping leaves the current element highlighted and keeps its index, so the
        /// next start resumes there.
        /// </summary>
        private bool ContinueScanning; //Flag para indicar si el barrido debe continuar donde se quedó una vez se vuelve a la posición de reposo
        /// <summary>
        /// OFF means idle or running an action, WAIT means a switch-0 press is being held, and ON
        /// means scanning.
        /// </summary>
        enum EstadosBarrido { OFF, WAIT, ON };
        private EstadosBarrido estado;

        private int vueltaBarrido;
        private int celdaBarrido;
        /// <summary>
        /// Holds -1 when no action is running; ActionEnd indexes Elements with it.
        /// </summary>
        private int celdaAccion = -1; //Indica la celda cuya acción está ejectuándose (-1 si no hay ninguna).

        #endregion

        #region Properties

        /// <summary>
        /// Elementos a recorrer en el barrido.
        /// </summary>
        public List<IScanningElement> Elements { get; set; }

        /// <summary>
        /// Adaptador para obtener las conmutaciones.
        /// </summary>
        public SwitchAdapter Adapter { get; set; }

        #endregion

        #region Private methods

        #region Handle events

        private void switchAdapter_SwitchPressed(object sender, SwitchEventArgs e)
        {
            lock (sync)
            {
                // Only one or two switches are handled. Any other NSwitches value ignores the
                // event, and in one-switch mode only switch 0 counts.
                switch (ToyBox.Instance.NSwitches)
                {
                    case 1:
                        if (e.Switch == 0)
                        {
                            BarridoAutoPressed();
                        }
                        break;
                    case 2:
                        BarridoManualPressed(e.Switch);
                        break;
                    default:
                        break;
                }
            }
        }

        private void switchAdapter_SwitchReleased(object sender, SwitchEventArgs e)
        {
            lock (sync)
            {
                switch (ToyBox.Instance.NSwitches)
                {
                    case 1:
                        if (e.Switch == 0)
                        {
                            BarridoAutoReleased();
                        }
                        break;
                    case 2:
                        BarridoManualReleased(e.Switch);
                        break;
                    default:
                        break;
                }
            }

        }

        /// <summary>
        /// In one-switch mode each tick advances the highlight by one element.
        /// </summary>
        private void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            lock (sync)
            {
                ScanningNext();
            }
        }
        #endregion

        #region Barrido auto
        /// <summary>
        /// Press from OFF only arms WAIT, so scanning starts on release. Press while ON ends
        /// scanning and starts the highlighted element's action.
        /// </summary>
        private void BarridoAutoPressed()
        {
            switch (estado)
            {
                case EstadosBarrido.OFF:
                    estado = EstadosBarrido.WAIT;
                    break;
                case EstadosBarrido.ON:
                    estado = EstadosBarrido.OFF;
                    ActionStart();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// A release in OFF follows the press that started an action, so it ends that action.
        /// </summary>
        private void BarridoAutoReleased()
        {
            switch (estado)
            {
                case EstadosBarrido.OFF:
                    ActionEnd();
                    break;
                case EstadosBarrido.WAIT:
                    estado = EstadosBarrido.ON;
                    ScanningStart();
                    break;

                default:
                    break;
            }
        }
        #endregion

        #region Barrido manual

        private void BarridoManualPressed(int conm)
        {
            if (conm == 0)
            {
                switch (estado)
                {
                    case EstadosBarrido.OFF:
                        estado = EstadosBarrido.WAIT;
                        break;
                    case EstadosBarrido.ON:
                        ScanningNext();
                        break;
                    default:
                        break;
                }
            }
            else if (conm == 1 && estado == EstadosBarrido.ON)
            {
                estado = EstadosBarrido.OFF;
                ActionStart();
            }

            
        }

        private void BarridoManualReleased(int conm)
        {
            if (conm == 0)
            {
                if (estado == EstadosBarrido.WAIT)
                {
                    estado = EstadosBarrido.ON;
                    ScanningStart();
                }
            }
            else if (conm == 1 && celdaAccion >= 0)
            {
                ActionEnd();
            }
        }

        #endregion

        #region Control barrido
        private void ScanningStart()
        {
            // The pass count restarts, but celdaBarrido is kept, so with ContinueScanning the scan
            // resumes at the last element.
            vueltaBarrido = 0;
            Elements[celdaBarrido].Highlighted = true;
            if (ToyBox.Instance.NSwitches == 1)
            {
                timer.Start();
            }
        }

        private void ScanningNext()
        {
            Elements[celdaBarrido].Highlighted = false;
            celdaBarrido++;
            // Wrapping past the end counts one pass. For example, with 4 elements starting at 0,
            // the highlight visits 0 to 3 three times. On the third wrap the scan stops, after 12
            // highlights.
            if (celdaBarrido >= Elements.Count)
            {
                vueltaBarrido++;
                celdaBarrido = 0;
                if (vueltaBarrido >= maxVueltasBarrido)
                {
                    ScanningStop();
                    return;
                }
                Elements[celdaBarrido].Highlighted = true;

            }
            else
                Elements[celdaBarrido].Highlighted = true;
        }

        private void ScanningStop()
        {
            if (ToyBox.Instance.NSwitches == 1)
            {
                timer.Stop();
            }

            // Without ContinueScanning the highlight is cleared and the next scan starts at the
            // first element.
            if (!ContinueScanning)
            {
                Elements[celdaBarrido].Highlighted = false;
                celdaBarrido = 0; //Empezar por la primera
            }

            estado = EstadosBarrido.OFF;
        }
        #endregion

        private void ActionStart()
        {
            // The index is saved before ScanningStop, because ScanningStop may reset celdaBarrido
            // to 0.
            celdaAccion = celdaBarrido; //Mientras se ejecuta una acción, no se aceptan los botones.
            ScanningStop();
            Elements[celdaAccion].Start();
        }

        private void ActionEnd()
        {
            Elements[celdaAccion].Stop();
            celdaAccion = -1;
        }

        #endregion

        #region Public methods

        public ScanningManager()
        {
            Elements = new List<IScanningElement>();
        }

        /// <summary>
        /// Nothing is subscribed unless scanning is enabled in the configuration. The timer is
        /// wired only for one-switch mode, and its interval is TScanning in milliseconds.
        /// </summary>
        public void Init()
        {

            if (ToyBox.Instance.Scanning)
            {
                Adapter.SwitchPressed += new EventHandler<SwitchEventArgs>(switchAdapter_SwitchPressed);
                Adapter.SwitchReleased += new EventHandler<SwitchEventArgs>(switchAdapter_SwitchReleased);
                Adapter.Enabled = ToyBox.Instance.Scanning;
                ContinueScanning = ToyBox.Instance.ContinueScanning;

                if (ToyBox.Instance.NSwitches == 1)
                {
                    timer.Elapsed += new System.Timers.ElapsedEventHandler(timer_Elapsed);
                    timer.Interval = ToyBox.Instance.TScanning;
                }
            }
        }

        /// <summary>
        /// Disabling the adapter stops Keyboard and Joystick from raising events, since both check
        /// Enabled first. All highlights are cleared before the references are dropped.
        /// </summary>
        public void Dispose()
        {
            if (timer != null)
                timer.Dispose();

            if (Adapter != null)
                Adapter.Enabled = false;

            if (Elements != null)
                foreach (IScanningElement el in Elements)
                    el.Highlighted = false;

            timer = null;
            Elements = null;
            Adapter = null;
        }
        #endregion
    }
}
