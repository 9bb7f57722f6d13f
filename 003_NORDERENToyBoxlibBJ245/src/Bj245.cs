/*
 * Sets or toggles one output bit of the device. Each call reads the current byte through USB,
 * changes one bit, writes it back with bit 6 forced on, then closes the device. A thread lock and
 * a named system mutex keep each read, change and write together, across threads and across
 * processes, so two callers cannot interleave and lose a change.
 */
using System.Collections.Generic;
using System.Threading;

namespace NORDEREN.ToyBox.libBJ245 {
    public class Bj245 {
        private static readonly Mutex mutex = new Mutex(false, "{94E355DD-E2C1-4ea3-BDC2-B821DAF74071}");

        public static readonly Dictionary<string, int> Pins = new Dictionary<string, int>() 
        {
            { "1", 0 }, { "2", 2 }, { "3", 1 }, { "4", 3 }, { "5", 4 }, { "6", 5 }
        };

        private static object locker = new object();
        const byte ENABLE_PIN = 6;
        /// <summary>
        /// Equals 0x40, or 64.
        /// </summary>
        const byte ENABLE_MASK = 1 << ENABLE_PIN;

        private static byte pins = 0;
        private static Bj245 bj245 = new Bj245();

        public static Bj245 Instance { get { return bj245; } }

        public void Pin(int pin, bool status) {
            lock (locker) {
                try {
                    mutex.WaitOne();
                    // The device, not this static field, holds the state: the field is overwritten
                    // on every call.
                    pins = USB.Read();
                    if (status) {
                        // For example, pin 2 gives mask 0x04, so a read of 0x01 becomes 0x05.
                        pins |= (byte)(1 << pin);
                    } else {
                        pins &= (byte)(~(1 << pin));
                    }
                    // The enable bit is added only to the written byte; for example, 0x05 goes out
                    // as 0x45.
                    USB.Write((byte)(pins | ENABLE_MASK));
                } finally {
                    // The device is closed after each change, and after a failed one, and
                    // reopened by the next Read or Write.
                    USB.Close();
                    mutex.ReleaseMutex();
                }
            }
        }

        public void Pin(int pin) {
            lock (locker) {
                try { 
                    mutex.WaitOne();
                    pins = USB.Read();
                    // For example, pin 0 on a read of 0x41 gives 0x40, which is written back as
                    // 0x40.
                    pins ^= (byte)(1 << pin);
                    USB.Write((byte)(pins | ENABLE_MASK));
                } finally { USB.Close(); mutex.ReleaseMutex(); }
            }
        }
    }
}
