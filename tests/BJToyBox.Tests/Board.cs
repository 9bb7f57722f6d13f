using System;
using System.Globalization;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NORDEREN.ToyBox.Tests
{
    /// <summary>
    /// The board stand-in of this test process: a file named by NORDEREN245_BOARD.
    /// </summary>
    public class Board : IDisposable
    {
        public readonly string File = Path.GetTempFileName();

        public Board(byte state = 0x40)
        {
            Environment.SetEnvironmentVariable("NORDEREN245_BOARD", File);
            State = state;
        }

        public byte State
        {
            get { return byte.Parse(System.IO.File.ReadAllText(File).Trim(), NumberStyles.HexNumber); }
            set { System.IO.File.WriteAllText(File, value.ToString("X2")); }
        }

        /// <summary>
        /// Waits up to two seconds for the board to reach a state.
        /// </summary>
        public bool Reaches(byte state)
        {
            for (int i = 0; i < 100 && State != state; i++)
            {
                System.Threading.Thread.Sleep(20);
            }
            return State == state;
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("NORDEREN245_BOARD", null);
            System.IO.File.Delete(File);
        }
    }
}
