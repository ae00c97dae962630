/*
 * Tests the project commands on the System page. New puts back the factory row values. Save writes
 * each of the seven rows as an @KEY=value line in UTF-16. Open reads such a file back into the
 * grid. Each test edits through Window.Type and answers the file dialog and message boxes through
 * Window.Click.
 */
using System.IO;
using System.Text;
using Xunit;

namespace SMS_Utility.Tests
{
    public class ProjectTests
    {
        /// <summary>
        /// These are the System rows in grid order. The fourth row holds only the last part of the
        /// VIP address.
        /// </summary>
        static readonly string[] Factory = { "192.168.1.1", "11000", "30", "1", "LANNOTRA", "50", "1000" };

        [Fact]
        public void NewAfterAnEditShowsTheFactoryValues()
        {
            using (var w = new Window())
            {
                w.Type(0, "203.0.113.7");
                w.Click("prjNew_Click");
                Assert.Equal(Factory, w.Values);
            }
        }

        [Fact]
        public void SavedProjectOpensWithAllSevenValues()
        {
            string file = Path.Combine(Path.GetTempPath(), "saved.prj");
            File.Delete(file);
            string[] edited = { "203.0.113.7", "8080", "60", "7", "NODE7", "200", "500" };
            using (var w = new Window())
            {
                for (int row = 0; row < edited.Length; row++) w.Type(row, edited[row]);
                w.Click("prjSave_Click", file);
                // Row four's 7 is saved as a whole VIP address ending in 7, and the file must be
                // read as UTF-16 (Encoding.Unicode).
                Assert.Equal(new[] { "@SIP=203.0.113.7", "@SPORT=8080", "@HEARTBEAT=60", "@VIP=127.0.20.7", "@ALIAS=NODE7", "@TIMEINTERVAL=200", "@UARTDATAMAX=500" },
                    File.ReadAllLines(file, Encoding.Unicode));
                w.Click("prjNew_Click");
                Assert.Equal(Factory, w.Values);
                w.Click("prjOpen_Click", file);
                Assert.Equal(new[] { "Export Finished", "Import Finished" }, w.Messages);
                Assert.Equal(edited, w.Values);
            }
        }

        [Fact]
        public void OpenWithABadValueKeepsTheGoodOnes()
        {
            string file = Path.Combine(Path.GetTempPath(), "bad.prj");
            File.WriteAllLines(file, new[] { "@SIP=203.0.113.7", "@SPORT=0", "@ALIAS=NODE7" }, Encoding.Unicode);
            using (var w = new Window())
            {
                w.Click("prjOpen_Click", file);
                Assert.Equal(new[] { "some Parameterss Error" }, w.Messages);
                // A port of 0 is refused with one message, yet the address and alias lines around
                // it are still applied. Rows the file does not name keep their factory values.
                Assert.Equal(new[] { "203.0.113.7", "11000", "30", "1", "NODE7", "50", "1000" }, w.Values);
            }
        }
    }
}
