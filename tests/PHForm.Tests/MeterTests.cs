using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Data.Machine;
using Xunit;

namespace PHForm.Tests
{
    /// <summary>
    /// The program's identity read against the meter stand-in in stubs/meter (built with make).
    /// The run needs LD_LIBRARY_PATH=stubs/meter (libUSBAccess.so) and
    /// LD_PRELOAD=stubs/meter/ptyioctl.so (SerialPort.Open on the pty); see the README.
    /// </summary>
    public class MeterTests
    {
        static readonly string MeterDir = FindMeterDir();

        static string FindMeterDir()
        {
            for (var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
            {
                string path = Path.Combine(dir.FullName, "stubs", "meter");
                if (Directory.Exists(path)) return path;
            }
            throw new DirectoryNotFoundException("stubs/meter");
        }

        internal static string WriteMeterFile(string text)
        {
            string path = Path.Combine(Path.GetTempPath(), "meter-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>The meter on a pty linked at port (socat), answering from file.</summary>
        internal static Process StartRsMeter(string port, string file)
        {
            var socat = Process.Start(new ProcessStartInfo("socat",
                "PTY,link=" + port + ",raw,echo=0 \"EXEC:" + Path.Combine(MeterDir, "meter") + " " + file + "\"")
                { UseShellExecute = false });
            for (int i = 0; i < 50 && !File.Exists(port); i++) Thread.Sleep(100);
            return socat;
        }

        /// <summary>Stops the pty meter; a killed socat leaves its link behind.</summary>
        internal static void StopRsMeter(Process socat, string port)
        {
            socat.Kill();
            socat.WaitForExit();
            File.Delete(port);
        }

        [Fact]
        public void UsbIdentityComesFromTheInputFile()
        {
            Environment.SetEnvironmentVariable("METER_FILE", WriteMeterFile("model 3\nserial SN-0042\nversion 2.10\n"));

            Assert.Equal(0, setinfoConnection_usb.getSerialSeries_usb(true));
            Assert.Equal(Model.F74, MachineArchive.Model);
            Assert.Equal("SN-0042", MachineArchive.SerialNum);
            Assert.Equal("2.10", MachineArchive.ProgramNo);
        }

        [Fact]
        public void RsIdentityComesFromTheInputFileOverThePty()
        {
            string port = "/dev/ttyS-meter-" + Process.GetCurrentProcess().Id;
            string file = WriteMeterFile("model 36\nserial E71-7\nversion 0.9\n");
            var socat = StartRsMeter(port, file);
            try
            {
                ConnectionArchive.ConnectionMethodset(false, true, port);
                RsInterface.rsPortcomfirm(port);
                Assert.True(RsInterface.rsOpen() == 0, "open " + port + " (LD_PRELOAD=stubs/meter/ptyioctl.so?)");

                Assert.Equal(0, setinfoConnection_rs.getSerialSeries_rs(true));
                Assert.Equal(Model.ES71, MachineArchive.Model);
                Assert.Equal("E71-7", MachineArchive.SerialNum);
                Assert.Equal("0.9", MachineArchive.ProgramNo);
            }
            finally
            {
                RsInterface.rsClose();
                ConnectionArchive.ConnectionMethodset(true, false, null);
                StopRsMeter(socat, port);
            }
        }

        /// <summary>A serial reply that can't be read (the meter has none) ends in the offline command.</summary>
        [Fact]
        public void UnreadableSerialTakesTheMeterOffline()
        {
            MachineArchive.MachineExplanationset("F74", "old", null, null, null);
            string file = WriteMeterFile("model 3\nversion 1.0\n"), reply = null;
            Environment.SetEnvironmentVariable("METER_FILE", file);
            Assert.Equal(Constant.GARBLED_MESSAGE, setinfoConnection_usb.getSerialSeries_usb(true));
            UsbInterface.usbCommunicate("A,RS", ref reply);
            Assert.StartsWith("ER", reply);   // in abnormal mode it would answer ARS

            string port = "/dev/ttyS-serial-" + Process.GetCurrentProcess().Id;
            var socat = StartRsMeter(port, file);
            try
            {
                RsInterface.rsPortcomfirm(port);
                Assert.Equal(0, RsInterface.rsOpen());
                Assert.Equal(Constant.GARBLED_MESSAGE, setinfoConnection_rs.getSerialSeries_rs(true));
                Assert.Equal(0, RsInterface.rsCommunicate("A,RS", ref reply));
                Assert.StartsWith("ER", reply);
                RsInterface.rsClose();
                Assert.Equal(-33, RsInterface.rsCommunicate("A,RS", ref reply));   // closed port
            }
            finally
            {
                RsInterface.rsClose();
                StopRsMeter(socat, port);
            }
        }

        /// <summary>
        /// A user-ID model answers ER,5 until the commands carry its ID: the program's blank ID
        /// gets through (the offline step toggles it in), another ID set on the meter reaches the
        /// caller as DIFFERENT_ID.
        /// </summary>
        [Theory]
        [InlineData("", 0)]
        [InlineData("KATO", Constant.DIFFERENT_ID)]
        public void UserIdModelExchange(string userId, int expected)
        {
            MachineArchive.MachineExplanationset("F74", "old", null, null, null);
            Environment.SetEnvironmentVariable("METER_FILE",
                WriteMeterFile("model 42\nserial G-100\nversion 1.0\nuserid " + userId + "\n"));

            Assert.Equal(expected, setinfoConnection_usb.getSerialSeries_usb(true));
            Assert.Equal(expected == 0 ? Model.F73G : Model.F74, MachineArchive.Model);
        }
    }
}
