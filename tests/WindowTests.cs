/*
 * Checks the form with no device connected. At load it shows the System page with factory values.
 * The COM pages are grey and read-only. System edits are range-checked and kept across pages, and
 * Exit closes the window. Each test opens a fresh window through Window and reads the grid and
 * message boxes through it.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SMS_Utility.Tests
{
    public class WindowTests
    {
        [Fact]
        public void LoadShowsTheSystemPageWithFactoryValues()
        {
            using (var w = new Window())
            {
                Assert.Equal("System", w.Get<TreeView>("tvSysPara").SelectedNode.Name);
                Assert.Equal(new[] { "192.168.1.1", "11000", "30", "1", "LANNOTRA", "50", "1000" }, w.Values);
            }
        }

        [Fact]
        public void PortPagesShowFiveGreyReadOnlyRows()
        {
            using (var w = new Window())
            {
                foreach (string port in new[] { "COM1", "COM2" })
                {
                    w.Select(port);
                    Assert.Equal(5, w.Grid.Rows.Count);
                    Assert.StartsWith(port, w.Values[0]);
                    // Every row on a port page is read-only, so these values can only come from
                    // the device.
                    Assert.All(w.Grid.Rows.Cast<DataGridViewRow>(), r => Assert.True(r.ReadOnly));
                    Assert.All(w.Grid.Rows.Cast<DataGridViewRow>(), r => Assert.Equal(System.Drawing.Color.LightGray, r.DefaultCellStyle.BackColor));
                }
                // The loop ends on COM2, which shows 115200 baud, 8 data bits, no parity and 1
                // stop bit.
                Assert.Equal(new[] { "COM2 (RS-232)", "115200", "8", "none", "1" }, w.Values);
            }
        }

        [Fact]
        public void SystemEditIsCheckedAndKeptAcrossPages()
        {
            using (var w = new Window())
            {
                w.Type(1, "70000");
                // A port of 70000 lies outside 1 to 65535 and opens one message box. The later
                // 8080 is accepted silently, as the single message at the end shows.
                Assert.Equal(new[] { "Port range Error (1~65535)" }, w.Messages);
                w.Type(1, "8080");
                w.Type(5, "300");
                w.Select("COM1");
                w.Select("System");
                // Going to a port page and back must not reset the edited System values.
                Assert.Equal("8080", w.Values[1]);
                Assert.Equal("300", w.Values[5]);
                Assert.Single(w.Messages);
            }
        }

        [Fact]
        public void ExitClosesTheWindow()
        {
            using (var w = new Window())
            {
                w.Click("tspExit_Click");
                // The form may be disposed or only hidden, and either counts as closed.
                Assert.True(w.Form.IsDisposed || !w.Form.Visible);
            }
        }
    }
}
