/*
 * Drives one FTDI device, chosen by its description string, in asynchronous bit-bang mode through
 * FTD2XX_NET, one byte at a time. Read and Write each call Open first. Open closes any current
 * handle, builds a new FTDI object, opens the first device whose description matches and sets its
 * mode and rate. Callers close the device afterwards. Driver, status and short-read failures throw
 * Exception with the driver status text.
 */
using System;
using FTD2XX_NET;
using System.IO;

namespace NORDEREN.ToyBox.libBJ245 {
    internal static class USB {
        private const string DESC_INT = "NORDEREN-245";
        private const uint BAUD_RATE = 921600;
        private static FTD2XX_NET.FTDI ftdiDevice = new FTD2XX_NET.FTDI();
        private static bool driver = false;

        public static void Open() {
            if (!CheckDriver()) {
                throw new Exception("FTDI Driver not available");
            }

            // Close nulls ftdiDevice, so the fresh instance on the next line is required before
            // any call.
            Close();
            ftdiDevice = new FTD2XX_NET.FTDI();
            uint numDevices = 0;

            // With zero devices the array is empty and the loop does not run, so ftStatus stays
            // FT_DEVICE_NOT_FOUND and the check below throws.
            ftdiDevice.GetNumberOfDevices(ref numDevices);

            FTD2XX_NET.FTDI.FT_STATUS ftStatus = FTD2XX_NET.FTDI.FT_STATUS.FT_DEVICE_NOT_FOUND;
            FTD2XX_NET.FTDI.FT_DEVICE_INFO_NODE[] devices = new FTD2XX_NET.FTDI.FT_DEVICE_INFO_NODE[numDevices];
            ftdiDevice.GetDeviceList(devices);

            for (int i = 0; i < numDevices; i++) {
                if (devices[i].Description == DESC_INT) {
                    ftStatus = ftdiDevice.OpenByIndex((uint)i);
                    break;
                }
            }

            if (ftStatus != FTD2XX_NET.FTDI.FT_STATUS.FT_OK) {
                throw new Exception("Unable to connect to NORDEREN-245: " + ftStatus.ToString());
            }

            // Mask 0xFF makes all eight lines outputs.
            ftStatus = ftdiDevice.SetBitMode(0xFF, (byte)FTD2XX_NET.FTDI.FT_BIT_MODES.FT_BIT_MODE_ASYNC_BITBANG);
            if (ftStatus != FTD2XX_NET.FTDI.FT_STATUS.FT_OK) {
                throw new Exception("Unable to connect to NORDEREN-245: " + ftStatus.ToString());
            }

            ftStatus = ftdiDevice.SetBaudRate(BAUD_RATE);
            if (ftStatus != FTD2XX_NET.FTDI.FT_STATUS.FT_OK) {
                throw new Exception("Unable to connect to NORDEREN-245: " + ftStatus.ToString());
            }
        }

        public static bool Write(byte data) {
            Open();
            uint wrote = 0;

            byte[] bytes = new[] { data };  
            FTD2XX_NET.FTDI.FT_STATUS write = ftdiDevice.Write(bytes, 1, ref wrote);
            if (write != FTD2XX_NET.FTDI.FT_STATUS.FT_OK) {
                throw new Exception("Unable to write to NORDEREN-245: " + write.ToString());
            }

            // A short write returns false instead of throwing.
            if (wrote != 1) { return false; }

            return true;
        }

        public static byte Read() {
            Open();
            uint read = 0;
            FTD2XX_NET.FTDI.FT_STATUS rd;

            byte[] buffer = new byte[1];
            rd = ftdiDevice.Read(buffer, 1, ref read);
            if (rd != FTD2XX_NET.FTDI.FT_STATUS.FT_OK) {
                throw new Exception("Unable to read from NORDEREN-245: " + rd.ToString());
            }
            // A zero-byte read with status FT_OK still throws, so the message can read FT_OK.
            if (read != 1) {
                throw new Exception("Unable to read from NORDEREN-245: " + rd.ToString());
            }
            return buffer[0];
        }

        public static void Close() {
            // The null and IsOpen checks mean that calling Close twice, or before any Open, does
            // nothing.
            if (ftdiDevice != null && ftdiDevice.IsOpen) {
                ftdiDevice.Close();
            }
            ftdiDevice = null;
        }

        private static bool CheckDriver() {
            // Only a found driver is cached. A missing file is checked again on every Open.
            if (driver) { return true; }
            driver = File.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "FTD2XX.DLL"));
            return driver;
        }
    }
}
