/*
 * Drives one output pin of a Bj245 from a press and release pair, reading Pin and Time on each
 * call so both can change between uses. A Pin of -1 turns both calls into no-ops. With Time 0 the
 * pin follows the button: true on Press, false on Release. With a negative Time only Release acts,
 * calling the one-argument Pin overload. With a positive Time, Release sets the pin true and a
 * background worker sets it false Time milliseconds later.
 */
namespace NORDEREN.ToyBox.BJToyBoxGui
{
    using NORDEREN.ToyBox.libBJ245;

    /// <summary>
    /// Clase envoltorio
    /// </summary>
    public class Accion
    {
        /// <summary>
        /// Runs the timed pulse off the calling thread; Release checks IsBusy, so only one pulse
        /// runs at a time.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bwWait;

        private Bj245 bj245 = new Bj245();

        private bool running = false;

        /// <summary>
        /// Constructor
        /// </summary>
        public Accion()
        {
            bwWait = new System.ComponentModel.BackgroundWorker();
            bwWait.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwWait_DoWork);
        }

        #region "Propiedades"

        /// <summary>
        /// Pin que controla
        /// </summary>
        public int Pin { set; get; }

        /// <summary>
        /// Tiempo que esamos activos
        /// </summary>
        public int Time { set; get; }
        #endregion

        #region "Acciones"
        /// <summary>
        /// Aplicar la acción
        /// </summary>
        public void Press()
        {
            if (this.Pin == -1)
            {
                return;
            }

            if (this.Time == 0)
            {
                this.bj245.Pin(this.Pin, true); //activar
            }
        }

        /// <summary>
        /// Cancelar la acción
        /// </summary>
        public void Release()
        {
            if (this.Pin == -1)
            {
                return;
            }

            if (this.Time < 0)
            {
                this.bj245.Pin(this.Pin); //invertir
                return;
            }

            if (this.Time == 0)
            {
                this.bj245.Pin(this.Pin, false); //desactivar
                return;
            }

            if (this.bwWait.IsBusy)
            {
                return;
            }

            this.bj245.Pin(this.Pin, true);
            // Example: with Time 500 the pin goes true now and false about 500 ms later on the
            // worker thread; any Release during that window is ignored.
            this.bwWait.RunWorkerAsync();
        }
        #endregion

        private void bwWait_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            System.Threading.Thread.Sleep(this.Time);
            this.bj245.Pin(this.Pin, false); //desactivar
        }
    }
}
