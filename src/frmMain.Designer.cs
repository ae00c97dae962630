namespace SMS_Utility
{
    partial class frmMain
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器
        /// 修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SMS_Utility.frmMain));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("COM1");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("COM2");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("System", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2});
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblCOMNum = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblBaudrate = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsplblPortStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsplblCmdStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsplblFWVer = new System.Windows.Forms.ToolStripStatusLabel();
            this.tspMainProgress = new System.Windows.Forms.ToolStripProgressBar();
            this.ToolStp = new System.Windows.Forms.ToolStrip();
            this.tscbCOM = new System.Windows.Forms.ToolStripComboBox();
            this.tspConnect = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tspDownload = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tspUpload = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tspCSQ = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tspReboot = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ofdOpenPrj = new System.Windows.Forms.OpenFileDialog();
            this.menuStp = new System.Windows.Forms.MenuStrip();
            this.menuProject = new System.Windows.Forms.ToolStripMenuItem();
            this.prjNew = new System.Windows.Forms.ToolStripMenuItem();
            this.prjOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.prjSave = new System.Windows.Forms.ToolStripMenuItem();
            this.tspExit = new System.Windows.Forms.ToolStripMenuItem();
            this.tvSysPara = new System.Windows.Forms.TreeView();
            this.DataGridView1 = new System.Windows.Forms.DataGridView();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.button5 = new System.Windows.Forms.Button();
            this.txtDebug = new System.Windows.Forms.TextBox();
            this.Parameters = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Discription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmdHead = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusStrip1.SuspendLayout();
            this.ToolStp.SuspendLayout();
            this.menuStp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView1)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblCOMNum,
            this.lblBaudrate,
            this.tsplblPortStatus,
            this.tsplblCmdStatus,
            this.tsplblFWVer,
            this.tspMainProgress});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.SizingGrip = false;
            // 
            // lblCOMNum
            // 
            resources.ApplyResources(this.lblCOMNum, "lblCOMNum");
            this.lblCOMNum.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.lblCOMNum.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.lblCOMNum.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.lblCOMNum.Name = "lblCOMNum";
            // 
            // lblBaudrate
            // 
            this.lblBaudrate.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            resources.ApplyResources(this.lblBaudrate, "lblBaudrate");
            this.lblBaudrate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblBaudrate.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.lblBaudrate.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.lblBaudrate.Name = "lblBaudrate";
            // 
            // tsplblPortStatus
            // 
            resources.ApplyResources(this.tsplblPortStatus, "tsplblPortStatus");
            this.tsplblPortStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.tsplblPortStatus.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.tsplblPortStatus.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.tsplblPortStatus.Name = "tsplblPortStatus";
            // 
            // tsplblCmdStatus
            // 
            resources.ApplyResources(this.tsplblCmdStatus, "tsplblCmdStatus");
            this.tsplblCmdStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.tsplblCmdStatus.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.tsplblCmdStatus.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.tsplblCmdStatus.Name = "tsplblCmdStatus";
            // 
            // tsplblFWVer
            // 
            this.tsplblFWVer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tsplblFWVer.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.tsplblFWVer.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            resources.ApplyResources(this.tsplblFWVer, "tsplblFWVer");
            this.tsplblFWVer.Name = "tsplblFWVer";
            // 
            // tspMainProgress
            // 
            resources.ApplyResources(this.tspMainProgress, "tspMainProgress");
            this.tspMainProgress.Name = "tspMainProgress";
            // 
            // ToolStp
            // 
            this.ToolStp.AllowMerge = false;
            resources.ApplyResources(this.ToolStp, "ToolStp");
            this.ToolStp.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.ToolStp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tscbCOM,
            this.tspConnect,
            this.toolStripSeparator6,
            this.tspDownload,
            this.toolStripSeparator4,
            this.tspUpload,
            this.toolStripSeparator7,
            this.tspCSQ,
            this.toolStripSeparator1,
            this.tspReboot,
            this.toolStripSeparator2});
            this.ToolStp.Name = "ToolStp";
            // 
            // tscbCOM
            // 
            this.tscbCOM.AutoCompleteCustomSource.AddRange(new string[] {
            resources.GetString("tscbCOM.AutoCompleteCustomSource")});
            resources.ApplyResources(this.tscbCOM, "tscbCOM");
            this.tscbCOM.Name = "tscbCOM";
            this.tscbCOM.SelectedIndexChanged += new System.EventHandler(this.tsp_cobCOM_SelectedIndexChanged);
            this.tscbCOM.DropDown += new System.EventHandler(this.tscbCOM_DropDown);
            // 
            // tspConnect
            // 
            resources.ApplyResources(this.tspConnect, "tspConnect");
            this.tspConnect.Name = "tspConnect";
            this.tspConnect.Click += new System.EventHandler(this.tspConnect_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // tspDownload
            // 
            resources.ApplyResources(this.tspDownload, "tspDownload");
            this.tspDownload.Name = "tspDownload";
            this.tspDownload.Click += new System.EventHandler(this.tspDownload_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // tspUpload
            // 
            resources.ApplyResources(this.tspUpload, "tspUpload");
            this.tspUpload.Name = "tspUpload";
            this.tspUpload.Tag = "";
            this.tspUpload.Click += new System.EventHandler(this.tspUpload_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // tspCSQ
            // 
            resources.ApplyResources(this.tspCSQ, "tspCSQ");
            this.tspCSQ.Name = "tspCSQ";
            this.tspCSQ.Click += new System.EventHandler(this.tspCSQ_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tspReboot
            // 
            resources.ApplyResources(this.tspReboot, "tspReboot");
            this.tspReboot.Name = "tspReboot";
            this.tspReboot.Click += new System.EventHandler(this.tspReboot_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // ofdOpenPrj
            // 
            resources.ApplyResources(this.ofdOpenPrj, "ofdOpenPrj");
            // 
            // menuStp
            // 
            resources.ApplyResources(this.menuStp, "menuStp");
            this.menuStp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuProject,
            this.tspExit});
            this.menuStp.MdiWindowListItem = this.menuProject;
            this.menuStp.Name = "menuStp";
            // 
            // menuProject
            // 
            this.menuProject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.prjNew,
            this.prjOpen,
            this.prjSave});
            resources.ApplyResources(this.menuProject, "menuProject");
            this.menuProject.Name = "menuProject";
            // 
            // prjNew
            // 
            this.prjNew.Name = "prjNew";
            resources.ApplyResources(this.prjNew, "prjNew");
            this.prjNew.Click += new System.EventHandler(this.prjNew_Click);
            // 
            // prjOpen
            // 
            this.prjOpen.Name = "prjOpen";
            resources.ApplyResources(this.prjOpen, "prjOpen");
            this.prjOpen.Click += new System.EventHandler(this.prjOpen_Click);
            // 
            // prjSave
            // 
            this.prjSave.Name = "prjSave";
            resources.ApplyResources(this.prjSave, "prjSave");
            this.prjSave.Click += new System.EventHandler(this.prjSave_Click);
            // 
            // tspExit
            // 
            resources.ApplyResources(this.tspExit, "tspExit");
            this.tspExit.Name = "tspExit";
            this.tspExit.Click += new System.EventHandler(this.tspExit_Click);
            // 
            // tvSysPara
            // 
            this.tvSysPara.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.tvSysPara, "tvSysPara");
            this.tvSysPara.Name = "tvSysPara";
            treeNode1.Name = "COM1";
            treeNode1.Text = "COM1";
            treeNode2.Name = "COM2";
            treeNode2.Text = "COM2";
            treeNode3.Name = "System";
            treeNode3.Text = "System";
            this.tvSysPara.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode3});
            this.tvSysPara.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvSysPara_AfterSelect);
            // 
            // DataGridView1
            // 
            this.DataGridView1.AllowUserToAddRows = false;
            this.DataGridView1.AllowUserToDeleteRows = false;
            this.DataGridView1.AllowUserToResizeColumns = false;
            this.DataGridView1.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.DataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DataGridView1.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.DataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Parameters,
            this.Value,
            this.Discription,
            this.cmdHead});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DataGridView1.DefaultCellStyle = dataGridViewCellStyle3;
            this.DataGridView1.EnableHeadersVisualStyles = false;
            resources.ApplyResources(this.DataGridView1, "DataGridView1");
            this.DataGridView1.MultiSelect = false;
            this.DataGridView1.Name = "DataGridView1";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.DataGridView1.RowHeadersVisible = false;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.DataGridView1.RowTemplate.Height = 24;
            this.DataGridView1.TabStop = false;
            this.DataGridView1.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.DataGridView1_CellValidating);
            this.DataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView1_CellEndEdit);
            // 
            // groupBox5
            // 
            this.groupBox5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.groupBox5.Controls.Add(this.button5);
            this.groupBox5.Controls.Add(this.txtDebug);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // button5
            // 
            resources.ApplyResources(this.button5, "button5");
            this.button5.Name = "button5";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // txtDebug
            // 
            resources.ApplyResources(this.txtDebug, "txtDebug");
            this.txtDebug.Name = "txtDebug";
            // 
            // Parameters
            // 
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Parameters.DefaultCellStyle = dataGridViewCellStyle6;
            this.Parameters.FillWeight = 60F;
            resources.ApplyResources(this.Parameters, "Parameters");
            this.Parameters.Name = "Parameters";
            this.Parameters.ReadOnly = true;
            this.Parameters.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Parameters.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Value
            // 
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Value.DefaultCellStyle = dataGridViewCellStyle7;
            this.Value.FillWeight = 60F;
            resources.ApplyResources(this.Value, "Value");
            this.Value.Name = "Value";
            this.Value.ReadOnly = true;
            this.Value.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Discription
            // 
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Discription.DefaultCellStyle = dataGridViewCellStyle8;
            this.Discription.FillWeight = 80F;
            resources.ApplyResources(this.Discription, "Discription");
            this.Discription.Name = "Discription";
            this.Discription.ReadOnly = true;
            this.Discription.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cmdHead
            // 
            resources.ApplyResources(this.cmdHead, "cmdHead");
            this.cmdHead.Name = "cmdHead";
            // 
            // frmMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.tvSysPara);
            this.Controls.Add(this.DataGridView1);
            this.Controls.Add(this.ToolStp);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ToolStp.ResumeLayout(false);
            this.ToolStp.PerformLayout();
            this.menuStp.ResumeLayout(false);
            this.menuStp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView1)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lblBaudrate;
        private System.Windows.Forms.ToolStrip ToolStp;
        public System.Windows.Forms.ToolStripStatusLabel lblCOMNum;
        public System.Windows.Forms.ToolStripStatusLabel tsplblPortStatus;
        public System.Windows.Forms.ToolStripStatusLabel tsplblCmdStatus;
        private System.Windows.Forms.OpenFileDialog ofdOpenPrj;
        public System.Windows.Forms.ToolStripProgressBar tspMainProgress;
        private System.Windows.Forms.ToolStripComboBox tscbCOM;
        private System.Windows.Forms.MenuStrip menuStp;
        private System.Windows.Forms.ToolStripMenuItem menuProject;
        private System.Windows.Forms.ToolStripMenuItem prjNew;
        private System.Windows.Forms.ToolStripMenuItem prjOpen;
        private System.Windows.Forms.ToolStripMenuItem prjSave;
        private System.Windows.Forms.ToolStripMenuItem tspExit;
        private System.Windows.Forms.ToolStripButton tspUpload;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton tspDownload;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton tspConnect;
        private System.Windows.Forms.TreeView tvSysPara;
        private System.Windows.Forms.DataGridView DataGridView1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.TextBox txtDebug;
        public System.Windows.Forms.ToolStripStatusLabel tsplblFWVer;
        private System.Windows.Forms.ToolStripButton tspCSQ;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tspReboot;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Parameters;
        private System.Windows.Forms.DataGridViewTextBoxColumn Value;
        private System.Windows.Forms.DataGridViewTextBoxColumn Discription;
        private System.Windows.Forms.DataGridViewTextBoxColumn cmdHead;
    }
}
