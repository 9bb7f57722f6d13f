using System.Runtime.InteropServices;
using NORDEREN.PInvoke;
using System.Timers;

namespace NORDEREN.ToyBox
{
    /// <summary>
    /// Clase para lectura de pulsadores a partir de un adaptador joystick.
    /// </summary>
    public class Joystick : SwitchAdapter
    {
        /// <summary>
        /// Polls joystick 0 every 50 ms on a System.Timers.Timer, so the switch events are raised
        /// on a thread-pool thread, not the UI thread.
        /// </summary>
        const int TIMER_RESOLUTION_MS = 50; //Resolución del temporizador en milisegundos.

        const int JOY_ID = 0;


        //Máscaras de bits para consultar el estado de los botones
        int[] joyButtonMask = {
                               Winmm.JOY_BUTTON1,
                               Winmm.JOY_BUTTON2,
                              };
        System.Timers.Timer timer;
        bool [] isSwitchPressed = new bool [2];

        public Joystick()
        {
            timer = new System.Timers.Timer()
            {
                Interval = TIMER_RESOLUTION_MS
            };
            timer.Elapsed += new ElapsedEventHandler(timer_Elapsed);
            // The timer always runs; Enabled only decides whether a tick reads the joystick.
            timer.Start();
        }

        void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Ticks that overlap, when a subscriber takes longer than a tick, read and report
            // one at a time.
            lock (isSwitchPressed)
            {
                if (Enabled)
                {
                    Winmm.JOYINFOEX joyInfo = new Winmm.JOYINFOEX();
                    // joyGetPosEx requires dwSize to be the structure size.
                    joyInfo.dwFlags = Winmm.JOY_RETURNBUTTONS;
                    joyInfo.dwSize = Marshal.SizeOf(joyInfo);


                    // A read error leaves the pressed flags unchanged, so no release is reported while
                    // the joystick cannot be read.
                    int joyErr = Winmm.joyGetPosEx(JOY_ID, ref joyInfo);

                    if (joyErr == Winmm.JOYERR_NOERROR)
                    {
                        //Revisar el estado de los botones
                        for (int i = 0; i < joyButtonMask.Length; i++)
                        {
                            // Events fire only on a change of state, so a held button gives one
                            // Pressed. Mask index i becomes the switch number: button 1 is switch 0.
                            if (!isSwitchPressed[i]) //Si no se ha pulsado
                            {
                                if ((joyInfo.dwButtons & joyButtonMask[i]) != 0) //Se ha pulsado
                                {
                                    isSwitchPressed[i] = true;
                                    OnSwitchPressed(new SwitchEventArgs() { Switch = i});
                                }
                            }
                            else //Si ya estaba pulsado
                            {
                                if ((joyInfo.dwButtons & joyButtonMask[i]) == 0) //Se ha soltado
                                {
                                    isSwitchPressed[i] = false;
                                    OnSwitchReleased(new SwitchEventArgs() { Switch = i});
                                }
                            }
                        }
                    }
                    else
                    {
                        reportJoystickError(joyErr);
                    }
                }
            }
        }

        private void reportJoystickError(int err)
        {
            
        }
    }
}
