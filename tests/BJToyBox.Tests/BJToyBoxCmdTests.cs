/*
 * Runs the command-line tool as a separate process against a Board object. The tests check how the
 * board state changes for set, timed set, clear and toggle, and what the tool prints for usage,
 * parsing errors and a missing device. Each test gets its own Board, which Dispose releases, and
 * the tool finds it through an environment variable. In the asserts, 0x40 is the state with all
 * outputs off, 0x04 is output 2 and 0x02 is output 3.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace NORDEREN.ToyBox.Tests
{
    /// <summary>
    /// Runs BJToyBoxCmd.exe from the test folder, as a user would, on the board stand-in.
    /// </summary>
    public class BJToyBoxCmdTests : IDisposable
    {
        readonly Board board = new Board();

        public void Dispose()
        {
            board.Dispose();
        }

        /// <summary>
        /// Under Mono the executable is started through the mono launcher with its name as the
        /// first argument; elsewhere it runs directly from the test folder.
        /// </summary>
        string Run(string args, bool plugged = true)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            bool mono = Type.GetType("Mono.Runtime") != null;
            var info = new ProcessStartInfo(mono ? "mono" : Path.Combine(dir, "BJToyBoxCmd.exe"),
                (mono ? "BJToyBoxCmd.exe " : "") + args)
            {
                WorkingDirectory = dir, UseShellExecute = false, RedirectStandardOutput = true
            };
            // The variable is removed first so a value inherited from the test process cannot
            // reach the tool. With plugged false, the tool then finds no board at all.
            info.EnvironmentVariables.Remove("NORDEREN245_BOARD");
            if (plugged) { info.EnvironmentVariables["NORDEREN245_BOARD"] = board.File; }
            using (Process p = Process.Start(info))
            {
                // Reading all output before WaitForExit keeps the child from blocking on a full
                // pipe while the test waits for it to end.
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }

        [Fact]
        public void SetSwitchesOneOutputOnAndKeepsTheEnableLine()
        {
            // From 0x00, setting output 2 gives 0x44: bit 0x04 for the output plus 0x40, which the
            // tool sets as well.
            board.State = 0x00;
            Run("-s 2");
            Assert.Equal(0x44, board.State);
        }

        [Fact]
        public void SetWithTimeSwitchesOnThenOffAfterTheTime()
        {
            board.State = 0x40;
            var watch = Stopwatch.StartNew();
            // The tool returns only after the 300 ms have passed and the output is off again, so
            // the state is back at 0x40.
            Run("-s 1 300");
            Assert.True(watch.ElapsedMilliseconds >= 300);
            Assert.Equal(0x40, board.State);
        }

        [Fact]
        public void ClearAllSwitchesEveryOutputOff()
        {
            // 0x7F has all seven low bits on, and clearing all outputs leaves only 0x40.
            board.State = 0x7F;
            Run("-c all");
            Assert.Equal(0x40, board.State);
        }

        [Fact]
        public void ToggleFlipsOnlyTheChosenOutput()
        {
            // Output 3 is bit 0x02, so 0x44 becomes 0x46 and a second toggle restores 0x44.
            board.State = 0x44;
            Run("-t 3");
            Assert.Equal(0x46, board.State);
            Run("-t 3");
            Assert.Equal(0x44, board.State);
        }

        [Fact]
        public void NoSwitchPrintsTheUsage()
        {
            string output = Run("");
            Assert.Contains("bjtoyboxcmd.exe [OPTIONS]", output);
            foreach (string option in new[] { "--help", "--clear", "--set", "--toggle" })
            {
                Assert.Contains(option, output);
            }
        }

        [Fact]
        public void WrongExitPrintsTheParsingErrorAndLeavesTheBoard()
        {
            board.State = 0x40;
            // 9 is not an accepted output, so nothing is written to the board.
            Assert.Contains("ERROR: There has been an error parsing the parameters.", Run("-s 9"));
            Assert.Equal(0x40, board.State);
        }

        [Fact]
        public void SetAllWithTimeIsRefused()
        {
            board.State = 0x40;
            Assert.Contains("ERROR: Time is not supported when switching all outputs at the same time.", Run("-s all 300"));
            Assert.Equal(0x40, board.State);
        }

        [Fact]
        public void NoBoardPrintsTheDeviceError()
        {
            Assert.Contains("Unable to connect to NORDEREN-245: FT_DEVICE_NOT_FOUND", Run("-s 2", plugged: false));
        }
    }
}
