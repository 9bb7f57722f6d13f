// STAND-IN for FTDI's managed wrapper FTD2XX_NET, its FTD2XX driver and the NORDEREN-245 board
// itself, which this machine lacks. Only the members libBJ245's USB.cs calls are here.
// The board is a text file named by the environment variable NORDEREN245_BOARD holding the
// output byte as two hex digits (for instance "44"); a missing file reads as 00, a board just
// powered on. With the variable unset no device is listed, as on a PC with no board plugged in.
using System;
using System.Globalization;
using System.IO;

namespace FTD2XX_NET
{
    public class FTDI
    {
        private const string BOARD_VARIABLE = "NORDEREN245_BOARD";
        const string DESCRIPTION = "NORDEREN-245";

        public enum FT_STATUS
        {
            FT_OK, FT_DEVICE_NOT_FOUND, FT_DEVICE_NOT_OPENED, FT_IO_ERROR
        }

        public class FT_BIT_MODES
        {
            public const byte FT_BIT_MODE_ASYNC_BITBANG = 0x01;
        }

        public class FT_DEVICE_INFO_NODE
        {
            public string Description;
        }

        private string board;
        private byte bitMode;

        public bool IsOpen { get { return board != null; } }

        private static string BoardFile()
        {
            string file = Environment.GetEnvironmentVariable(BOARD_VARIABLE);
            return string.IsNullOrEmpty(file) ? null : file;
        }

        public FT_STATUS GetNumberOfDevices(ref uint devcount)
        {
            devcount = BoardFile() == null ? 0u : 1u;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS GetDeviceList(FT_DEVICE_INFO_NODE[] devicelist)
        {
            if (BoardFile() != null && devicelist.Length > 0)
            {
                devicelist[0] = new FT_DEVICE_INFO_NODE() { Description = DESCRIPTION };
            }
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS OpenByIndex(uint index)
        {
            if (index != 0 || BoardFile() == null)
            {
                return FT_STATUS.FT_DEVICE_NOT_FOUND;
            }
            board = BoardFile();
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS SetBitMode(byte mask, byte bitmode)
        {
            if (!IsOpen) { return FT_STATUS.FT_DEVICE_NOT_OPENED; }
            bitMode = bitmode;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS SetBaudRate(uint baudRate)
        {
            return IsOpen ? FT_STATUS.FT_OK : FT_STATUS.FT_DEVICE_NOT_OPENED;
        }

        /// <summary>
        /// In bit-bang mode the last byte written is the state of the output lines.
        /// </summary>
        public FT_STATUS Write(byte[] dataBuffer, int numBytesToWrite, ref uint numBytesWritten)
        {
            numBytesWritten = 0;
            if (!IsOpen) { return FT_STATUS.FT_DEVICE_NOT_OPENED; }
            if (bitMode != FT_BIT_MODES.FT_BIT_MODE_ASYNC_BITBANG) { return FT_STATUS.FT_IO_ERROR; }
            if (numBytesToWrite > 0)
            {
                // A real board never shows a half-written byte: write a new file beside the board
                // file and put it in its place in one step, so readers see the old byte or the new.
                string written = board + "." + Path.GetRandomFileName();
                File.WriteAllText(written, dataBuffer[numBytesToWrite - 1].ToString("X2") + Environment.NewLine);
                if (File.Exists(board)) { File.Replace(written, board, null); }
                else { File.Move(written, board); }
                numBytesWritten = (uint)numBytesToWrite;
            }
            return FT_STATUS.FT_OK;
        }

        /// <summary>
        /// In bit-bang mode each byte read is the current state of the lines.
        /// </summary>
        public FT_STATUS Read(byte[] dataBuffer, uint numBytesToRead, ref uint numBytesRead)
        {
            numBytesRead = 0;
            if (!IsOpen) { return FT_STATUS.FT_DEVICE_NOT_OPENED; }
            byte state = 0;
            if (File.Exists(board) &&
                !byte.TryParse(File.ReadAllText(board).Trim(), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out state))
            {
                return FT_STATUS.FT_IO_ERROR;
            }
            for (; numBytesRead < numBytesToRead; numBytesRead++)
            {
                dataBuffer[numBytesRead] = state;
            }
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS Close()
        {
            board = null;
            return FT_STATUS.FT_OK;
        }
    }
}
