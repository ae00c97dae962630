/*
 * Runs a serial-port configuration tool for a device. One device setting lives in three places:
 * the SystemData object sysData, the grid rows that tvSysPara_AfterSelect builds from it, and the
 * "KEY=value" command strings that makeCmdList builds. Grid edits pass through checkData and then
 * data2Ram back into sysData, and project files take the same path. Download sends the command
 * list over the open port, and Upload reads each value back into sysData. Every exchange goes
 * through sendRecvCom, which writes one CR-terminated line and reads one reply line. Because of
 * this, tspConnect_Click must open the port and check the firmware reply before the other toolbar
 * buttons are enabled.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

//for port open in system
using System.IO;
using System.IO.Ports;
using System.Resources;


namespace SMS_Utility
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Shown as the window title by the constructor.
        /// </summary>
        public static string UtilityVersion = "GRP-520 VxServer Utility Ver1.00 2013/03/20";
        public static string fwVer = "unknow";
        /// <summary>
        /// Serial settings for the two device ports, indexed [port][row][column]. Port 0 is shown
        /// under the COM1 tree node and port 1 under COM2. The rows are Port, Baudrate, Data Bit,
        /// Parity Bit and Stop Bit. The columns match the grid: name, value, description and
        /// command tag. Only column 1 is ever changed, by DefaultData and by Upload.
        /// </summary>
        private static String[][][] strRS232 = new String[][][]
            {
                new String[][]
                {
                    new String[] { "Port", "COM1 (RS-485)", "Read Only", "" },
                    new String[] { "Baudrate", "115200", "Read Only", "" },
                    new String[] { "Data Bit", "8", "Read Only", "" },
                    new String[] { "Parity Bit", "none", "Read Only", "" },
                    new String[] { "Stop Bit", "1", "Read Only", "" }
                },
                new String[][]
                {
                    new String[] { "Port", "COM2 (RS-232)", "Read Only", "" },
                    new String[] { "Baudrate", "115200", "Read Only", "" },
                    new String[] { "Data Bit", "8", "Read Only", "" },
                    new String[] { "Parity Bit", "none", "Read Only", "" },
                    new String[] { "Stop Bit", "1", "Read Only", "" }
                }
            };

        /// <summary>
        /// Prefix of the device's virtual IP. The device ID is appended to it, so ID 5 gives
        /// VIP_Header + "5". Upload strips it off again to recover the ID.
        /// </summary>
        public static String VIP_Header = "127.0.20.";

        private ResourceManager rm;
        public string strLanguage;
        public string strLanguageCode;

        /// <summary>
        /// The single in-memory copy of the system settings. The grid, the command list, project
        /// files and device uploads all read from it or write into it.
        /// </summary>
        public SystemData sysData = new SystemData();
        /// <summary>
        /// Reply timeout in milliseconds, passed to every command exchange once the port is open.
        /// </summary>
        public int stdTimeout = 3000;
        /// <summary>
        /// Fixed 20 slots; makeCmdList fills only the first seven. Empty and null slots are skipped
        /// wherever the list is sent or saved.
        /// </summary>
        public string[] sendCmdList = new string[20];

        //////////////////////////////////////////////////////////////////////
        //// GRP-520 Utility ver1.00 2013/03/20 

        public frmMain()
        {
            // Both language fields start from the same saved application setting.
            strLanguage = strLanguageCode = SMS_Utility.Properties.Settings.Default.DefaultLang;

            InitializeComponent();
            // Created after InitializeComponent so it sits beside the designer's own resource
            // manager.
            rm = new ResourceManager("SMS_Utility.Properties.Resources", System.Reflection.Assembly.GetExecutingAssembly());
            // Set after InitializeComponent, which applies the resource title to "$this", so this
            // text is the one that stays.
            this.Text = UtilityVersion;
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            // Fills the port combo box once at startup, so a port can be chosen without first
            // opening the drop-down.
            tscbCOM_DropDown(sender, e);

            serialPort1.BaudRate = 115200;
            serialPort1.Parity = Parity.None;
            serialPort1.StopBits = StopBits.One;
            serialPort1.DataBits = 8;
            // These 8N1 settings are replaced when the port is opened in tspConnect_Click.
            serialPort1.ReadTimeout = 6000;

            //////////////////////////////////////////////////////////////////////////////////
            //Data parameter table init
            DataGridView1.ReadOnly = false;
            // Only the Value column (index 1) is editable; the name and description columns stay
            // locked. The designer marks Value read-only, and this line undoes that.
            DataGridView1.Columns[0].ReadOnly = true;
            DataGridView1.Columns[1].ReadOnly = false;
            DataGridView1.Columns[2].ReadOnly = true;
            //////////////////////////////////////////////////////////////////////////////////

            DefaultData();
            // Selecting the first root node (System) raises AfterSelect, which fills the grid from
            // the defaults just loaded.
            tvSysPara.SelectedNode = tvSysPara.Nodes[0];
            tvSysPara.ExpandAll();
        }
        /*****************************************************************************************************/
        private int[][] numbers = 
            {
                new int[] { 2, 3, 4 },

                new int[] { 5, 6, 7, 8, 9 }
            };

        /// <summary>
        /// Resets sysData and the value column of rows 1 to 4 for each serial port. Row 0, the port
        /// name, is kept. Used at load and by Project &gt; New.
        /// </summary>
        private void DefaultData()
        {
            sysData.serverIP = "192.168.1.1";
            sysData.port     = "11000";
            sysData.heartbeat = "30";
            sysData.virtualIP = "127.0.20.1";
            sysData.id = 1;
            sysData.alias = "LANNOTRA";
            
            sysData.timeInterval = "50";
            sysData.uartDataMax = "1000";

            // Loops over both port tables, so a third entry added to strRS232 would be reset too.
            for (int h = 0; h < strRS232.Length; h++)
            {
                strRS232[h][1][1] = "115200";
                strRS232[h][2][1] = "8";
                strRS232[h][3][1] = "none";
                strRS232[h][4][1] = "1";
            }
        }
        /// <summary>
        /// Rebuilds the list on every drop-down, so ports plugged in after startup appear. Sorting
        /// is ordinal string order, so "COM10" comes before "COM2".
        /// </summary>
        private void tscbCOM_DropDown(object sender, EventArgs e)
        {
            string[] ss = SerialPort.GetPortNames();

            Array.Sort(ss);

            // Cleared first so ports that have disappeared are not kept from an earlier scan.
            tscbCOM.Items.Clear();
            foreach (string s in ss)
            {
                tscbCOM.Items.Add(s);
            }
        }

        private void tsp_cobCOM_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Copies the chosen port name into the status bar. The port itself is only opened in
            // tspConnect_Click.
            lblCOMNum.Text = tscbCOM.Text;
        }


        private void tspConnect_Click(object sender, EventArgs e)
        {
            string strMsg = "";

            tspMainProgress.Visible = false;

            // Close path. If Close throws, the handler returns early, so the button still reads
            // Disconnect and the device buttons stay enabled.
            if (serialPort1.IsOpen == true)
            {
                try
                {
                    serialPort1.Close();
                }
                catch (Exception ex)
                {

                    setlblCmdStatus("clear", null);
                    MessageBox.Show(ex.ToString(), "關閉COMPORT失敗");
                    return;
                }

                //Button Text
                tspConnect.Text = "Connect";

                //clear related files
                tsplblFWVer.Text = "FW Version";

                setlblCmdStatus("clear", null);
                // Also resets the button text and the firmware label, which the two lines above
                // set as well.
                DisableConnectedFun();

                tsplblPortStatus.Text = "COM Port Closed";
            }
            else
            {
                try
                {
                    // Device framing is 115200 baud, 7 data bits, even parity and 1 stop bit. It
                    // is applied each time the port is opened.
                    serialPort1.BaudRate  = 115200;
                    serialPort1.Parity   = Parity.Even;
                    serialPort1.StopBits = StopBits.One;
                    serialPort1.DataBits = 7;
                    serialPort1.ReadTimeout = stdTimeout;
                    // With NewLine set to CR, WriteLine appends "\r" to every command and ReadLine
                    // returns the text before the next "\r".
                    serialPort1.NewLine = "\r";

                    serialPort1.PortName = tscbCOM.Text;
                    serialPort1.Open();
                    // RTS and DTR are raised only after Open succeeds.
                    serialPort1.RtsEnable = true;
                    serialPort1.DtrEnable = true;
                }
                catch (Exception ex)
                {
                    strMsg = "Open Com Port Fails";
                    setlblCmdStatus("error", strMsg);
                    MessageBox.Show(ex.ToString(), strMsg);
                    return;
                }


                // The firmware query is the handshake: a matching reply is the only thing that
                // enables the device buttons.
                string recv = null;
                //read firmware version to connect modules
                if (sendCmd("@FWVER", "!FWVER;V", ref recv,stdTimeout))
                {
                    // A reply such as "!FWVER;Vx" splits on ';' into ["!FWVER", "Vx"], so sa[1] is
                    // the version text.
                    string[] sa = recv.Split(';');

                    //Modules find success and Update the firmware version parameter
                    tsplblFWVer.Text = "FW=" + sa[1].Trim();
                    
                    MessageBox.Show("Connect success");
                    setlblCmdStatus("clear", null);


                    //Button Text
                    tspConnect.Text = "Disconnect";

                    tsplblPortStatus.Text =  "COM Port Opened";
                    EnableConnectedFun();
                }
                else
                {
                    // A wrong or missing reply closes the port again, so a port that is open
                    // always belongs to a device that answered.
                    serialPort1.Close();
                    strMsg = "Fails, Can't find the device";
                    setlblCmdStatus("error", strMsg);

                    MessageBox.Show(strMsg);
                    //Button Text
                    tspConnect.Text = "Connect";
                    tsplblPortStatus.Text = "COM Port Closed";
                }

             }
        }

        //send if the reply string be contained by target string
        //return true if success
        private bool sendCmd(String cmd,String target,int timeout)
        {
            // Returns true when the single reply line contains target anywhere. For example, an
            // "OK" target matches any reply that holds "OK". A timeout or I/O error comes back as
            // null and gives false.
            string reply = sendRecvCom(cmd, timeout);
            if (reply == null) return false;
            if (reply.Contains(target) == true)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        //send if the reply string be contained by target string
        //return true if success
        private bool sendCmd(String cmd, String target, ref string reply, int timeout)
        {
            // Same check as the overload above, but the raw reply is also handed back through
            // reply, even when it does not match. The reply is null on timeout or error.
            reply = sendRecvCom(cmd, timeout);
            if (reply == null) return false;
            if (reply.Contains(target) == true)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Called only after a successful connect. Locking the port combo keeps the port name from
        /// changing while it is open.
        /// </summary>
        private void EnableConnectedFun()
        {
            tspDownload.Enabled = true;
            tspUpload.Enabled = true;
            tspReboot.Enabled = true;
            tspCSQ.Enabled = true;
            tscbCOM.Enabled = false;
        }

        /// <summary>
        /// Undoes EnableConnectedFun and also resets the connect button text and the firmware
        /// label.
        /// </summary>
        private void DisableConnectedFun()
        {
            tspDownload.Enabled = false;
            tspUpload.Enabled = false;
            tspReboot.Enabled = false;
            tspCSQ.Enabled = false;
            tscbCOM.Enabled = true;

            tspConnect.Text = "Connect";

            tsplblFWVer.Text = "FW Version";
        }

        private void tspDownload_Click(object sender, EventArgs e)
        {
            bool mResult = true;
            
            makeCmdList();

            //display the progress bar to percentage
            tspMainProgress.Maximum = sendCmdList.Length;

            // The bar's maximum is 20 slots but only seven hold commands. The bar moves to index i
            // after each accepted command, reaching 6 for the last one, and then jumps to 20 at
            // the end.
            tspMainProgress.Value = 0;
            tspMainProgress.Visible = true;

            for (int i = 0; i < sendCmdList.Length; i++)
            {
                if (sendCmdList[i] == null || sendCmdList[i] == "") continue;

                //Update the progress bar status
                if (sendCmd(sendCmdList[i], "OK", stdTimeout) == true)
                {
                    tspMainProgress.Value = i;
                    // Lets the UI repaint between the blocking serial exchanges, which all run on
                    // the UI thread.
                    Application.DoEvents();
                }
                else {
                    mResult = false;
                }
            }

            //Save Parameters to flash
            if (sendCmd("@SAVE", "OK",stdTimeout) == false) mResult = false;

            tspMainProgress.Value = sendCmdList.Length;
            Application.DoEvents();


            if (mResult == true)
            {
                setlblCmdStatus("normal", "Download to the device success!!");
                MessageBox.Show("Download to the device success!!", "Download to device");
            }
            else
            {
                setlblCmdStatus("error", "Download to the device fails!!"); 
                MessageBox.Show("Download to the device fails!!", "Fails");
            }
        }

        public static bool IsIP(string ip)
        {
            return System.Text.RegularExpressions.Regex.IsMatch(ip, @"^((2[0-4]\d|25[0-5]|[01]?\d\d?)\.){3}(2[0-4]\d|25[0-5]|[01]?\d\d?)$");
        }


        //check parameter value
        private void makeCmdList()
        {
            // First copies the grid's current Value cells into sysData, keyed by the tag in column
            // 3. Then it writes the seven "KEY=value" commands. Rows with other tags, such as the
            // COM rows and @DEVICEID, match nothing here; device-ID edits reach sysData through
            // data2Ram instead.
            int i = 0;

            for (i = 0; i < DataGridView1.Rows.Count; i++)
            {
                // Column 3 holds the hidden command tag that tvSysPara_AfterSelect puts on every
                // row.
                string strCatg = DataGridView1.Rows[i].Cells[3].Value.ToString();
                
                if (strCatg == "@SIP")
                {
                    strCatg = DataGridView1.Rows[i].Cells[1].Value.ToString();
                    sysData.serverIP = strCatg.Trim();
                    continue;
                }

                if (strCatg == "@SPORT")
                {
                    strCatg = DataGridView1.Rows[i].Cells[1].Value.ToString();
                    sysData.port = strCatg.Trim();
                    continue;
                }
                if (strCatg == "@HEARTBEAT")
                {
                    strCatg = DataGridView1.Rows[i].Cells[1].Value.ToString();
                    sysData.heartbeat = strCatg.Trim();
                    continue;
                }

                if (strCatg == "@VIP")
                {
                    strCatg = DataGridView1.Rows[i].Cells[1].Value.ToString();
                    // Builds the full virtual IP from VIP_Header and the number typed in the cell,
                    // and keeps the numeric ID in sync. For example, "7" gives VIP_Header + "7"
                    // and id 7.
                    sysData.virtualIP = VIP_Header + strCatg.Trim();
                    sysData.id = Convert.ToInt32(strCatg.Trim());
                    continue;
                }

                if (strCatg == "@ALIAS")
                {
                    // Alias is the only value allowed to be empty, so a null cell becomes "".
                    strCatg="";
                    if (DataGridView1.Rows[i].Cells[1].Value != null)
                        strCatg = DataGridView1.Rows[i].Cells[1].Value.ToString();
                    sysData.alias = strCatg.Trim();
                    continue;
                }

                if (strCatg == "@TIMEINTERVAL")
                {
                    strCatg = DataGridView1.Rows[i].Cells[1].Value.ToString();
                    sysData.timeInterval = strCatg.Trim();
                    continue;
                }

                if (strCatg == "@UARTDATAMAX")
                {
                    strCatg = DataGridView1.Rows[i].Cells[1].Value.ToString();
                    sysData.uartDataMax = strCatg.Trim();
                    continue;
                }
            }

            i = 0;
            // A fresh array each call, so entries from an earlier build never remain. Order is the
            // order of sending and of saving.
            sendCmdList = new string[20];
            sendCmdList[i++] = "@SIP=" + sysData.serverIP;
            sendCmdList[i++] = "@SPORT=" + sysData.port;
            sendCmdList[i++] = "@HEARTBEAT=" + sysData.heartbeat;
            sendCmdList[i++] = "@VIP=" + sysData.virtualIP;
            sendCmdList[i++] = "@ALIAS=" + sysData.alias;
            sendCmdList[i++] = "@TIMEINTERVAL=" + sysData.timeInterval;
            sendCmdList[i++] = "@UARTDATAMAX=" + sysData.uartDataMax;

        }
        /// <summary>
        /// Reads each system value from the device with sendGetData and stores the ones that are
        /// valid in sysData. It then reads both serial-port setups into strRS232. The bar moves in
        /// steps of 10 up to 70 and then jumps to 100. Any missing or rejected value marks the
        /// upload as failed, but the remaining reads still run.
        /// </summary>
        private void tspUpload_Click(object sender, EventArgs e)
        {
            String s;
            bool mResult = true;
 
            tspMainProgress.Maximum = 100;
            tspMainProgress.Value = 0;
            tspMainProgress.Visible = true;

            s = sendGetData("@SIP",stdTimeout);
            if (s == null)
            {
                mResult = false;
            }
            else
            {
                sysData.serverIP = s;
            }
            tspMainProgress.Value = 10;
            Application.DoEvents();

            s = sendGetData("@SPORT",stdTimeout);
            if (s == null)
            {
                mResult = false;
            }
            else
            {
                // The port is parsed as a number and a zero value is refused, leaving the old
                // sysData.port in place.
                int itmp = Convert.ToInt32(s);
                if (itmp == 0)
                {
                    mResult = false;
                }
                else
                {
                    sysData.port = s;
                }
            }
            tspMainProgress.Value = 20;
            Application.DoEvents();

            s = sendGetData("@HEARTBEAT", stdTimeout);
            if (s == null)
            {
                mResult = false;
            }
            else
            {
                int itmp = Convert.ToInt32(s);
                if (itmp == 0)
                {
                    mResult = false;
                }
                else
                {
                    sysData.heartbeat = s;
                }
            }
            tspMainProgress.Value = 30;
            Application.DoEvents();

            s = sendGetData("@VIP", stdTimeout);
            if (s == null)
            {
                mResult = false;
            }
            else if (s.Contains(VIP_Header))
            {
                sysData.virtualIP = s;
                sysData.id = Convert.ToInt32(s.Replace(VIP_Header, ""));
            }
            else
            {
                mResult = false;
            }
            tspMainProgress.Value = 40;
            Application.DoEvents();

            s = sendGetData("@ALIAS", stdTimeout);
            if (s == null)
            {
                mResult = false;
            }
            else
            {
                sysData.alias = s;
            }
            tspMainProgress.Value = 50;
            Application.DoEvents();

            s = sendGetData("@TIMEINTERVAL", stdTimeout);
            if (s == null)
            {
                mResult = false;
            }
            else
            {
                sysData.timeInterval = s;
            }
            tspMainProgress.Value = 60;
            Application.DoEvents();

            s = sendGetData("@UARTDATAMAX", stdTimeout);
            if (s == null)
            {
                mResult = false;
            }
            else
            {
                sysData.uartDataMax = s;
            }
            tspMainProgress.Value = 70;
            Application.DoEvents();

            //-----------
            s = sendRecvCom("@COMDATA1", stdTimeout);
            // The reply is expected as "!COMDATA1;baud;databits;parity;stop". After the split,
            // sa[1] to sa[4] fill rows 1 to 4 of port 0.
            if (s != null && s.Contains("!COMDATA1;"))
            {
                int i = 0;
                String[] sa = s.Split(';');

                strRS232[i][1][1] = sa[1];
                strRS232[i][2][1] = sa[2];

                // Parity codes map as 0 to none, 1 to odd and 2 to even. Any other code also shows
                // as none.
                if (sa[3] == "0")
                {
                    strRS232[i][3][1] = "none";
                }
                else if (sa[3] == "1")
                {
                    strRS232[i][3][1] = "odd";
                }
                else if (sa[3] == "2")
                {
                    strRS232[i][3][1] = "even";
                }
                else
                {
                    strRS232[i][3][1] = "none";
                }

                // A stop-bit value of "2" is kept, and anything else is shown as 1.
                if (sa[4].Trim() == "2")
                {
                    strRS232[i][4][1] = "2";
                }
                else
                {
                    strRS232[i][4][1] = "1";
                }
            }
            else
            {
                mResult = false;
            }

            s = sendRecvCom("@COMDATA2", stdTimeout);
            // Same parsing as COMDATA1, but it fills port index 1, which is the COM2 tree node.
            if (s != null && s.Contains("!COMDATA2;"))
            {
                int i = 1;
                String[] sa = s.Split(';');

                strRS232[i][1][1] = sa[1];
                strRS232[i][2][1] = sa[2];

                if (sa[3] == "0")
                {
                    strRS232[i][3][1] = "none";
                }
                else if (sa[3] == "1")
                {
                    strRS232[i][3][1] = "odd";
                }
                else if (sa[3] == "2")
                {
                    strRS232[i][3][1] = "even";
                }
                else
                {
                    strRS232[i][3][1] = "none";
                }

                if (sa[4].Trim() == "2")
                {
                    strRS232[i][4][1] = "2";
                }
                else
                {
                    strRS232[i][4][1] = "1";
                }
            }
            else
            {
                mResult = false;
            }
            //---------------
            tspMainProgress.Value = 100;
            Application.DoEvents();

            if (mResult == true)
            {
                setlblCmdStatus("normal", "Success to upload");
                MessageBox.Show("Success", "Upload Data");
            }
            else
            {
                setlblCmdStatus("error", "Fails to upload");
                MessageBox.Show("Fails to upload", "Upload Data");
            }

            // Clearing the selection first makes the reselection of the System node raise
            // AfterSelect, so the grid is rebuilt from the values just uploaded.
            tvSysPara.SelectedNode = null;
            tvSysPara.SelectedNode = tvSysPara.Nodes[0];
            tvSysPara.ExpandAll();
        }

        //recv data between ';' and '\r'
        //return null if fails
        public String sendGetData(String cmd,int timeout)
        {
            // Sends cmd and returns the text between the first and second ';' of the reply,
            // trimmed. For example, "!SPORT;11000" gives "11000". Returns null on timeout, error,
            // or a reply with no ';'.
            string test = sendRecvCom(cmd, timeout);
            if (test == null) return null;
            if (test.Contains(";") == false) return null;

            String[] sa = test.Split(';');
            return sa[1].Trim();
        }

        //recv data and fill to react data table 
        private void sendFillTab(String cmd, int timeout)
        {
            // Sends cmd and adds a grid row made of the command name and the second ';' field of
            // its reply, with an empty description.
            string test = sendRecvCom(cmd,timeout);

            String[] sa = test.Split(';');
            DataGridView1.Rows.Add(cmd, sa[1].Trim(), "");
        }


        private void tspExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Rebuilds the grid for the chosen tree node. The System node lists the sysData values,
        /// each tagged in column 3 with the key that checkData and data2Ram understand. COM1 and
        /// COM2 list their strRS232 port table, and any row marked "Read Only" is greyed and
        /// locked. Every row in that table is marked so.
        /// </summary>
        private void tvSysPara_AfterSelect(object sender, TreeViewEventArgs e)
        {
            int i, j;
            if (tvSysPara.SelectedNode == null) return;

            // Cleared for any non-null selection, so a node with another name leaves the grid
            // empty.
            DataGridView1.Rows.Clear();
            if (tvSysPara.SelectedNode.Name == "System")
            {
                DataGridView1.Rows.Add("Server IP", sysData.serverIP, "","@SIP");
                DataGridView1.Rows.Add("Server Port", sysData.port, "","@SPORT");
                DataGridView1.Rows.Add("Heartbeat Time", sysData.heartbeat,"","@HEARTBEAT");

                // This row is tagged @DEVICEID, not @VIP, so edits are checked as a 1 to 255
                // number and data2Ram rebuilds the virtual IP from it.
                DataGridView1.Rows.Add("Device ID", sysData.id.ToString(), "Unique ID for device, and it will be display as '127.0.20.id' in VxServer","@DEVICEID");
                DataGridView1.Rows.Add("Alias", sysData.alias, "Max. length=8", "@ALIAS");
                DataGridView1.Rows.Add("Time Interval", sysData.timeInterval, "1~5000 ms, default=50", "@TIMEINTERVAL");
                DataGridView1.Rows.Add("Data Length", sysData.uartDataMax, "10~1000 bytes, default=1000", "@UARTDATAMAX");
                return;
            }

            if (tvSysPara.SelectedNode.Name == "COM1")
            {
                for (i = 0, j = 0; j < strRS232[i].Length; j++)
                {
                    DataGridView1.Rows.Add(strRS232[i][j][0], strRS232[i][j][1], strRS232[i][j][2], strRS232[i][j][3]);
                    if (strRS232[i][j][2] == "Read Only")
                    {
                        DataGridView1.Rows[(DataGridView1.Rows.Count - 1)].DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
                        DataGridView1.Rows[(DataGridView1.Rows.Count - 1)].ReadOnly = true;
                    }
                }
                return;
            }
            if (tvSysPara.SelectedNode.Name == "COM2")
            {
                for (i = 1, j = 0; j < strRS232[i].Length; j++)
                {
                    DataGridView1.Rows.Add(strRS232[i][j][0], strRS232[i][j][1], strRS232[i][j][2], strRS232[i][j][3]);
                    if (strRS232[i][j][2] == "Read Only")
                    {
                        DataGridView1.Rows[(DataGridView1.Rows.Count - 1)].DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
                        DataGridView1.Rows[(DataGridView1.Rows.Count - 1)].ReadOnly = true;
                    }
                }
                return;
            }
        }


        /// <summary>
        /// The one place that talks to the port. It writes cmd plus CR and waits up to timeout
        /// milliseconds for a CR-terminated reply. The send and the reply are logged to txtDebug
        /// with the time. Returns the reply without the CR, or null on a timeout or any other
        /// exception.
        /// </summary>
        public string sendRecvCom(String cmd, int timeout)
        {
            string Res;
            int temp;

            // Pumps pending UI messages before the blocking write and read.
            Application.DoEvents();
            try
            {
                serialPort1.WriteLine(cmd);
                txtDebug.Text += "---- Send[" + DateTime.Now.ToString("HH:mm:ss") + "] ----\r\n";
                txtDebug.Text += cmd;
                txtDebug.Text += "\r\n";

                // The port timeout is swapped only for this call and put back after a successful
                // read.
                temp = serialPort1.ReadTimeout;
                serialPort1.ReadTimeout = timeout;
                Res = serialPort1.ReadLine();
                serialPort1.ReadTimeout = temp;
                txtDebug.Text += "\r\n---- receive[" + DateTime.Now.ToString("HH:mm:ss") + "] ----\r\n";
                txtDebug.Text += Res;
                txtDebug.Text += "\r\n";

                return Res;
            }
            catch (TimeoutException)
            {
                // Partial reply bytes are drained, so they cannot prefix the next command's reply.
                // Mono's ReadExisting waits and throws again when nothing is buffered.
                if (serialPort1.BytesToRead > 0)
                    Res = serialPort1.ReadExisting();
                txtDebug.Text += "\r\n---- receive timeout!!!! ----\r\n";
                return null;
            }
            catch (Exception ex)
            {
                txtDebug.Text += "\r\n---- exception!!!! ----\r\n";
                txtDebug.Text += ex.Message;
                txtDebug.Text += "\r\n----\r\n";
                return null;
            }
        }

        private void tspCSQ_Click(object sender, EventArgs e)
        {

            tspMainProgress.Visible = false;

            string test = sendRecvCom("@CSQ", stdTimeout);
            if (test == null)
            {
                setlblCmdStatus("error", "Read Signal value fails!!");
                MessageBox.Show("Read Signal value fails!!", "Signal");
                return;
            }
            if (test.Contains("!CSQ;"))
            {
                string[] sa;
                int iSignal,iItface;
                string mydata;

                sa = test.Split(';');
                iSignal = Convert.ToInt32(sa[1].Trim());
                iItface = Convert.ToInt32(sa[2].Trim());

                mydata = "Signal Quality = " + iSignal.ToString() + "%\n";
                if (iItface == 0) mydata += "Interface = 3G/GPRS";
                else mydata += "Interface = Ethernet";

                MessageBox.Show(mydata, "Signal Quality");
                return;
            }

            setlblCmdStatus("error", "Read Signal value fails!!");
            MessageBox.Show("Read Signal value fails!!", "Signal");
            return;
        }

        private void tspReboot_Click(object sender, EventArgs e)
        {
            DialogResult dr;
            dr = MessageBox.Show("Are you sure to reboot the device?", "", MessageBoxButtons.OKCancel);

            tspMainProgress.Visible = false;

            if (dr == System.Windows.Forms.DialogResult.OK)
            {
                if (sendCmd("@REBOOT", "OK", stdTimeout) == true)
                {
                    setlblCmdStatus("normal", "Reboot the device success, and disconnect!!");
                    MessageBox.Show("Reboot the device success, and disconnect!!", "Reboot");

                    //close port if reboot
                    if (serialPort1.IsOpen == true)
                    {
                        serialPort1.Close();
                    }
                    //Button Text
                    tspConnect.Text = "Connect";
                    tsplblPortStatus.Text = "COM Port Closed";

                    DisableConnectedFun();
                }
                else
                {
                    setlblCmdStatus("error", "Reboot the device fails!!"); 
                    MessageBox.Show("Reboot the device fails!!", "Reboot");
                }
            }
        }

        private void button5_Click(object sender, EventArgs e)
        {
            //clear debug string
            txtDebug.Clear();
        }

        /// <summary>
        /// "error" shows strMsg in red, "normal" in blue, and "clear" empties the label. Any other
        /// type string leaves the label unchanged.
        /// </summary>
        public void setlblCmdStatus(string type, String strMsg)
        {
            if (type == "error")
            {
                tsplblCmdStatus.Text = strMsg;
                tsplblCmdStatus.ForeColor = Color.Red;
                return;
            }

            if (type == "normal")
            {
                tsplblCmdStatus.Text = strMsg;
                tsplblCmdStatus.ForeColor = Color.Blue;
                return;
            }
            if (type == "clear")
            {
                tsplblCmdStatus.Text = null;
                tsplblCmdStatus.ForeColor = Color.Blue;
            }

        }

        /// <summary>
        /// Checks Value-column edits before they are committed. The row's tag in column 3 picks the
        /// rule in checkData. Cancelling keeps the user in the cell until the text passes.
        /// </summary>
        private void DataGridView1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            DataGridView dg = (DataGridView)sender;
            string ss = "";

            // Cleared on every validation, so an earlier error mark goes away once the value is
            // valid.
            dg.Rows[e.RowIndex].ErrorText = "";

            if (e.ColumnIndex != 1) return;

            string strcatg = dg.Rows[e.RowIndex].Cells[3].Value.ToString();
            string strData = e.FormattedValue.ToString();

            if (checkData(strcatg, strData, ref ss) == false)
            {
                dg.Rows[e.RowIndex].ErrorText = ss;
                e.Cancel = true;
                MessageBox.Show(ss, "Data Error");
                return;
            }
        }

        /// <summary>
        /// Checks one value against the rule for its key and puts the message in errorMsg when it
        /// fails. Ranges are: port 1 to 65535, heartbeat 10 to 65535, device ID 1 to 255, time
        /// interval 1 to 5000 and data length 10 to 1000, all inclusive. Text that does not parse
        /// as a whole number also fails. Keys with no rule, such as the COM rows, always pass.
        /// </summary>
        private bool checkData(string strKey, string strData, ref String errorMsg)
        {
            int itmp;
            if (strKey == "@SIP")
            {
                if (IsIP(strData) == false)
                {
                    errorMsg = "IP Error";
                    return false;
                }

                return true;
            }

            if (strKey == "@SPORT")
            {
                try
                {
                    itmp = Convert.ToInt32(strData);
                    if (itmp < 1 || itmp > 65535)
                    {
                        errorMsg = "Port range Error (1~65535)";
                        return false;
                    }
                }
                catch (Exception)
                {
                    errorMsg = "Please input a number (1~65535)";
                    return false;
                }

                return true;
            }

            if (strKey == "@HEARTBEAT")
            {
                try
                {
                    itmp = Convert.ToInt32(strData);
                    if (itmp < 10 || itmp > 65535)
                    {
                        errorMsg = "HeartBeat range Error (10~65535)";
                        return false;
                    }
                }
                catch (Exception)
                {
                    errorMsg = "Please input number (10~65535)";
                    return false;
                }

                return true;
            }

            if (strKey == "@VIP")
            {
                if (IsIP(strData) == false)
                {
                    errorMsg = "IP Error";
                    return false;
                }

                return true;
            }

            if (strKey == "@DEVICEID")
            {
                try
                {
                    itmp = Convert.ToInt32(strData);
                    if (itmp < 1 || itmp > 255)
                    {
                        errorMsg = "Device ID Error (1~255)";
                        return false;
                    }
                }
                catch (Exception)
                {
                    errorMsg = "Device ID Error (1~255)";
                    return false;
                }

                return true;
            }
            if (strKey == "@ALIAS")
            {
                // Length is checked before the pattern so that a long alias gets the length
                // message. The pattern itself allows an empty alias.
                if (strData.Length > 8)
                {
                    errorMsg = "Alias must less than 8 character";
                    return false;
                }
                if (System.Text.RegularExpressions.Regex.IsMatch(strData, @"^[a-zA-Z0-9_-]{0,8}$") == false)
                {
                    errorMsg = "Please use 'a-z', 'A-Z', '0-9', '-', '_'";
                    return false;
                }

                return true;
            }

            if (strKey == "@TIMEINTERVAL")
            {
                try
                {
                    itmp = Convert.ToInt32(strData);
                    if (itmp < 1 || itmp > 5000)
                    {
                        errorMsg = "Time Interval Error (1~5000)";
                        return false;
                    }
                }
                catch (Exception)
                {
                    errorMsg = "Time Interval Error (1~5000)";
                    return false;
                }

                return true;
            }

            if (strKey == "@UARTDATAMAX")
            {
                try
                {
                    itmp = Convert.ToInt32(strData);
                    if (itmp < 10 || itmp > 1000)
                    {
                        errorMsg = "Data Length Error (10~1000)";
                        return false;
                    }
                }
                catch (Exception)
                {
                    errorMsg = "Data Length Error (10~1000)";
                    return false;
                }

                return true;
            }

            return true;
        }

        /// <summary>
        /// Runs after validation has passed and copies the committed Value cell into sysData
        /// through data2Ram. An empty cell is passed on as "".
        /// </summary>
        private void DataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dg = (DataGridView)sender;
            string strCatg;
            string strData="";

            if (e.ColumnIndex != 1) return;
            strCatg = dg.Rows[e.RowIndex].Cells[3].Value.ToString();
            if (dg.Rows[e.RowIndex].Cells[1].Value != null)
                strData = dg.Rows[e.RowIndex].Cells[1].Value.ToString();


            data2Ram(strCatg, strData);
        }

        //Create a new project
        private void prjNew_Click(object sender, EventArgs e)
        {
            // Restores the defaults, then clears and reselects the System node so AfterSelect
            // redraws the grid with them.
            DefaultData();
            tvSysPara.SelectedNode = null;
            tvSysPara.SelectedNode = tvSysPara.Nodes[0];
            tvSysPara.ExpandAll();
        }

        //Save a project 
        private void prjSave_Click(object sender, EventArgs e)
        {
            tspMainProgress.Visible = false;

            // The open-file dialog is reused as a save picker. With CheckFileExists off, a new
            // file name can be typed.
            ofdOpenPrj.Title = "Export Parameters";
            ofdOpenPrj.CheckFileExists = false;
            ofdOpenPrj.Filter = "Paramater file(*.prj)|*.prj";
            ofdOpenPrj.InitialDirectory = Path.GetDirectoryName(Application.ExecutablePath);

            StreamWriter myData;
            if (ofdOpenPrj.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Written as UTF-16 (Encoding.Unicode), and prjOpen reads it back with the same
                // encoding. Any existing file is overwritten.
                myData = new StreamWriter(ofdOpenPrj.FileName, false, System.Text.Encoding.Unicode);

                // The name and the folder are split at the last backslash. The folder part keeps
                // its trailing separator.
                CurrentPrjName = ofdOpenPrj.FileName.Substring(ofdOpenPrj.FileName.LastIndexOf("\\") + 1);
                CurrentPrjPath = ofdOpenPrj.FileName.Substring(0, ofdOpenPrj.FileName.LastIndexOf("\\") + 1);

                tvSysPara.SelectedNode = tvSysPara.Nodes[0];
                tvSysPara.ExpandAll();
            }
            else
            {
                return;
            }

            //generate commad to write
            makeCmdList();
            for (int i = 0; i < sendCmdList.Length; i++)
            {
                if (sendCmdList[i] == null || sendCmdList[i] == "") continue;

                myData.WriteLine(sendCmdList[i]);
            }

            myData.Close();

            setlblCmdStatus("normal", "Export Finished");
            MessageBox.Show("Export Finished");
        }


        /// <summary>
        /// Load a project
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private string CurrentPrjName = "";
        private string CurrentPrjPath = "";
        /// <summary>
        /// Reads a project file line by line. Each "KEY=value" line is split at '=' into key and
        /// data, checked with checkData and, if valid, stored with data2Ram. Invalid lines are
        /// skipped and the import is reported as partly failed. Keys with no rule pass checkData
        /// and are then ignored by data2Ram.
        /// </summary>
        private void prjOpen_Click(object sender, EventArgs e)
        {
            StreamReader sr;
            String s;

            string[] sa;
            string key, data;
            string mret="";
            bool ret = true;

            tspMainProgress.Visible = false;

            ofdOpenPrj.Title = "Import Parameters";
            ofdOpenPrj.CheckFileExists = true;
            ofdOpenPrj.Filter = "Paramater file(*.prj)|*.prj";
            ofdOpenPrj.InitialDirectory = Path.GetDirectoryName(Application.ExecutablePath);

            if (ofdOpenPrj.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                sr = new StreamReader(ofdOpenPrj.FileName, System.Text.Encoding.Unicode);

                CurrentPrjName = ofdOpenPrj.FileName.Substring(ofdOpenPrj.FileName.LastIndexOf("\\") + 1);
                CurrentPrjPath = ofdOpenPrj.FileName.Substring(0, ofdOpenPrj.FileName.LastIndexOf("\\") + 1);
            }
            else
            {
                return;
            }

            //start read data from file
            while ((s = sr.ReadLine()) != null)
            {
                // Only the first two parts are used. A value containing '=' is cut at that sign.
                sa = s.Split('=');
                key = sa[0].Trim();
                data = sa[1].Trim();

                //if data is wrong, do not write, and warning!!
                if (checkData(key, data, ref mret) == false)
                {
                    ret = false;
                    continue;
                }
                data2Ram(key, data);
            }

            sr.Close();

            // Forces the grid to reload from sysData after the import.
            tvSysPara.SelectedNode = null;
            tvSysPara.SelectedNode = tvSysPara.Nodes[0];
            tvSysPara.ExpandAll();

            if (ret == true)
            {
                mret = "Import Finished";
                setlblCmdStatus("normal", mret);
                MessageBox.Show(mret);
            }
            else
            {
                mret = "some Parameterss Error";
                setlblCmdStatus("error", mret);
                MessageBox.Show(mret);
            }
            
        }

        /// <summary>
        ///  write a parameter to Memory for save or upload
        /// </summary>
        private void data2Ram(String strKey, String strData)
        {
            //store it in data structure
            if (strKey == "@SIP")
            {
                sysData.serverIP = strData;
                return;
            }
            if (strKey == "@SPORT")
            {
                sysData.port = strData;
                return;
            }
            if (strKey == "@HEARTBEAT")
            {
                sysData.heartbeat = strData;
                return;
            }
            if (strKey == "@VIP")
            {
                sysData.virtualIP = strData;
                // Takes the fourth dotted part as the ID. For example, VIP_Header + "9" gives id
                // 9.
                sysData.id = Convert.ToInt32(strData.Split('.')[3]);
                return;
            }
            if (strKey == "@DEVICEID")
            {
                sysData.id = Convert.ToInt32(strData);
                // The reverse of @VIP: an ID of "9" gives virtualIP VIP_Header + "9".
                sysData.virtualIP = VIP_Header + strData;
                return;
            }
            if (strKey == "@ALIAS")
            {
                sysData.alias = strData;
                return;
            }
            if (strKey == "@TIMEINTERVAL")
            {
                sysData.timeInterval = strData;
                return;
            }
            if (strKey == "@UARTDATAMAX")
            {
                sysData.uartDataMax = strData;
                return;
            }
        }

        /// <summary>
        /// All values are kept as the text that is sent to the device. Only id is numeric, and it
        /// is kept equal to the last part of virtualIP.
        /// </summary>
        public class SystemData
        {
            public string serverIP;
            public string port;
            public string heartbeat;
            public string virtualIP;
            public int id;
            public string alias;
            public string timeInterval;
            public string uartDataMax;
        }
    }
}
