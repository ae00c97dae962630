/*
 * Runs the serial commands against the device answering on /dev/ttyUSB0. They cover the port list,
 * connect and disconnect, download and upload of the System values, the two port pages, signal
 * quality, reboot and clearing the debug log. Tests that talk to the device call Connect first,
 * and assertions on Messages count every box answered since the window opened, the connect box
 * included.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SMS_Utility.Tests
{
    /// <summary>
    /// The device stand-in answers on /dev/ttyUSB0, started by the test command with
    /// COMDATA2=9600;7;2;2 and CSQ=75;0.
    /// </summary>
    public class SerialTests
    {
        [Fact]
        public void PortListHoldsTheDeviceAndTheChoiceShowsInTheStatusBar()
        {
            using (var w = new Window())
            {
                var list = w.Get<ToolStripComboBox>("tscbCOM");
                // The device's pty must be among the ports the form lists.
                Assert.Contains("/dev/ttyUSB0", list.Items.Cast<string>());
                list.SelectedItem = "/dev/ttyUSB0";
                // Choosing a port copies its name into the status bar.
                Assert.Equal("/dev/ttyUSB0", w.Get<ToolStripStatusLabel>("lblCOMNum").Text);
            }
        }

        [Fact]
        public void ConnectShowsTheFirmwareAndDisconnectClosesThePort()
        {
            using (var w = new Window())
            {
                w.Connect();
                Assert.Equal(new[] { "Connect success" }, w.Messages);
                // The firmware label is built from the device's reply to the firmware query, and
                // the debug box logs that reply in its raw !FWVER;value form.
                Assert.StartsWith("FW=V", w.Get<ToolStripStatusLabel>("tsplblFWVer").Text);
                Assert.Equal("COM Port Opened", w.Get<ToolStripStatusLabel>("tsplblPortStatus").Text);
                Assert.True(w.Get<ToolStripButton>("tspDownload").Enabled);
                Assert.Contains("!FWVER;V", w.Get<TextBox>("txtDebug").Text);

                // The connect handler toggles, so a second run closes the open port and disables
                // the download button again.
                w.Click("tspConnect_Click");
                Assert.False(w.Get<SerialPort>("serialPort1").IsOpen);
                Assert.False(w.Get<ToolStripButton>("tspDownload").Enabled);
                Assert.Equal("COM Port Closed", w.Get<ToolStripStatusLabel>("tsplblPortStatus").Text);
            }
        }

        [Fact]
        public void ConnectWhereNothingAnswersFails()
        {
            // A pty that nobody answers on; socat ends and removes it when sleep ends.
            string silent = Path.Combine(Path.GetTempPath(), "silent-tty");
            File.Delete(silent);
            // socat makes a pty at the link path with sleep on its far end, which never writes.
            // The connect attempt therefore gets no reply.
            using (Process line = Process.Start("socat", "PTY,link=" + silent + ",rawer \"EXEC:sleep 5\""))
            using (var w = new Window())
            {
                while (!File.Exists(silent)) Thread.Sleep(100);
                w.Connect(silent);
                line.WaitForExit();
                // Only the failure box opened, so no success was reported.
                Assert.Equal(new[] { "Fails, Can't find the device" }, w.Messages);
                Assert.False(w.Get<SerialPort>("serialPort1").IsOpen);
                Assert.False(w.Get<ToolStripButton>("tspDownload").Enabled);
            }
        }

        [Fact]
        public void DownloadedValuesComeBackOnUpload()
        {
            using (var w = new Window())
            {
                w.Connect();
                w.Type(0, "203.0.113.7");
                w.Type(4, "NODE7");
                w.Type(5, "200");
                w.Click("tspDownload_Click");
                // New resets the grid, so the values seen after Upload can only have come from the
                // device.
                w.Click("prjNew_Click");
                Assert.Equal("192.168.1.1", w.Values[0]);
                w.Click("tspUpload_Click");
                Assert.Equal(new[] { "Connect success", "Download to the device success!!", "Success" }, w.Messages);
                // The device stored the address, alias and interval rows from the download. The
                // other rows come back as the device's own values.
                Assert.Equal(new[] { "203.0.113.7", "11000", "30", "1", "NODE7", "200", "1000" }, w.Values);
            }
        }

        [Fact]
        public void UploadFillsThePortPages()
        {
            using (var w = new Window())
            {
                w.Connect();
                w.Click("tspUpload_Click");
                w.Select("COM2");
                // COMDATA2 of 9600;7;2;2 shows as 9600 baud, 7 bits, parity code 2 as even and 2
                // stop bits. COM1 keeps 115200;8;0;1, where 0 shows as none.
                Assert.Equal(new[] { "COM2 (RS-232)", "9600", "7", "even", "2" }, w.Values);
                w.Select("COM1");
                Assert.Equal(new[] { "COM1 (RS-485)", "115200", "8", "none", "1" }, w.Values);
            }
        }

        [Fact]
        public void SignalShowsPercentAndInterface()
        {
            using (var w = new Window())
            {
                w.Connect();
                w.Click("tspCSQ_Click");
                // CSQ=75;0 gives 75 as the percent, and interface code 0 shows as 3G/GPRS.
                // Messages[0] is the connect box.
                Assert.Equal("Signal Quality = 75%\nInterface = 3G/GPRS", w.Messages[1]);
            }
        }

        [Fact]
        public void RebootClosesThePort()
        {
            using (var w = new Window())
            {
                w.Connect();
                w.Click("tspReboot_Click");
                // The reboot result is the third box answered, after the connect box and one more.
                Assert.Equal("Reboot the device success, and disconnect!!", w.Messages[2]);
                Assert.False(w.Get<SerialPort>("serialPort1").IsOpen);
                Assert.False(w.Get<ToolStripButton>("tspReboot").Enabled);
            }
        }

        [Fact]
        public void ClearEmptiesTheDebugBox()
        {
            using (var w = new Window())
            {
                w.Connect();
                // Connect has already logged its exchange, so an emptied box proves the clear took
                // effect.
                Assert.NotEqual("", w.Get<TextBox>("txtDebug").Text);
                w.Click("button5_Click");
                Assert.Equal("", w.Get<TextBox>("txtDebug").Text);
            }
        }
    }
}
