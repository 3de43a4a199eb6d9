namespace ClientProgrammingSoftwave
{
    partial class MainForm
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("设备信息");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("通用设置");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("信道信息");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("联系人");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("接收组");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("短消息");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("数字服务", new System.Windows.Forms.TreeNode[] {
            treeNode4,
            treeNode5,
            treeNode6});
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("扫描信息");
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("DORRONOR-666D", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode7,
            treeNode8});
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.FileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.QuitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ProgramToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ReadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.WriteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PublicConfigToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SettingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ComToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_New = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Open = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Save = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_Read = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Write = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_PublicConfig = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel_Time = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_COM = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_DeviceType = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox_FreqRange = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox_SoftwareVersion = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox_LastProgramDate = new System.Windows.Forms.TextBox();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_ProgramPassword = new System.Windows.Forms.TextBox();
            this.checkBox_ChangePasswordEn = new System.Windows.Forms.CheckBox();
            this.textBox_ChangePassword = new System.Windows.Forms.TextBox();
            this.button_DisplayPassword = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBox_NoiseLevel = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.comboBox_SavePowerMode = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.comboBox_TOT = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textBox_LocalID = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBox_CallHangTime = new System.Windows.Forms.ComboBox();
            this.label46 = new System.Windows.Forms.Label();
            this.comboBox_ScanListSelect = new System.Windows.Forms.ComboBox();
            this.checkBox_FreqDisplay = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.comboBox_VoxLevel = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.comboBox_VoxDelayTime = new System.Windows.Forms.ComboBox();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.label45 = new System.Windows.Forms.Label();
            this.comboBox_RemoteMoniTime = new System.Windows.Forms.ComboBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.comboBox_LongPressTime = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.comboBox_PF1_ShortPress = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.comboBox_PF1_LongPress = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.comboBox_PF2_ShortPress = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.comboBox_PF2_LongPress = new System.Windows.Forms.ComboBox();
            this.label58 = new System.Windows.Forms.Label();
            this.comboBox_P1_ShortPress = new System.Windows.Forms.ComboBox();
            this.comboBox_P1_LongPress = new System.Windows.Forms.ComboBox();
            this.label59 = new System.Windows.Forms.Label();
            this.comboBox_P2_ShortPress = new System.Windows.Forms.ComboBox();
            this.comboBox_P2_LongPress = new System.Windows.Forms.ComboBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label18 = new System.Windows.Forms.Label();
            this.comboBox_OpenAlertTone = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.comboBox_LowBatAlertTone = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.comboBox_KeyAlertTone = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.comboBox_DigitCallAlertTone = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.comboBox_SMS_AlertTone = new System.Windows.Forms.ComboBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label23 = new System.Windows.Forms.Label();
            this.comboBox_LanguageDisplay = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.comboBox_BacklightLevel = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.comboBox_BacklightTime = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.comboBox_LockKeyTime = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.comboBox_Voicebroadcast = new System.Windows.Forms.ComboBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label28 = new System.Windows.Forms.Label();
            this.textBox_ZoneName = new System.Windows.Forms.TextBox();
            this.button_ZoneFirst = new System.Windows.Forms.Button();
            this.button_ZoneUp = new System.Windows.Forms.Button();
            this.button_ZoneDown = new System.Windows.Forms.Button();
            this.button_ZoneLast = new System.Windows.Forms.Button();
            this.button_ZoneAdd = new System.Windows.Forms.Button();
            this.button_ZoneDelete = new System.Windows.Forms.Button();
            this.label29 = new System.Windows.Forms.Label();
            this.textBox_ChannelName = new System.Windows.Forms.TextBox();
            this.button_ChannelFirst = new System.Windows.Forms.Button();
            this.button_ChannelUp = new System.Windows.Forms.Button();
            this.button_ChannelDown = new System.Windows.Forms.Button();
            this.button_ChannelLast = new System.Windows.Forms.Button();
            this.button_ChannelAdd = new System.Windows.Forms.Button();
            this.button_ChannelDelete = new System.Windows.Forms.Button();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.label30 = new System.Windows.Forms.Label();
            this.textBox_RxFreq = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.textBox_TxFreq = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.comboBox_WorkMode = new System.Windows.Forms.ComboBox();
            this.label33 = new System.Windows.Forms.Label();
            this.comboBox_PowerLevel = new System.Windows.Forms.ComboBox();
            this.label34 = new System.Windows.Forms.Label();
            this.comboBox_TxLimit = new System.Windows.Forms.ComboBox();
            this.checkBox_OnlyRx = new System.Windows.Forms.CheckBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.label35 = new System.Windows.Forms.Label();
            this.comboBox_Rx_CC = new System.Windows.Forms.ComboBox();
            this.label36 = new System.Windows.Forms.Label();
            this.comboBox_Tx_CC = new System.Windows.Forms.ComboBox();
            this.label39 = new System.Windows.Forms.Label();
            this.comboBox_SlotSelect = new System.Windows.Forms.ComboBox();
            this.label37 = new System.Windows.Forms.Label();
            this.comboBox_TxLinkman = new System.Windows.Forms.ComboBox();
            this.label38 = new System.Windows.Forms.Label();
            this.comboBox_RxGroupList = new System.Windows.Forms.ComboBox();
            this.label40 = new System.Windows.Forms.Label();
            this.checkBox_VoiceEncryptEnable = new System.Windows.Forms.CheckBox();
            this.numericUpDown_VoiceEncrypt = new System.Windows.Forms.NumericUpDown();
            this.checkBox_TDMA = new System.Windows.Forms.CheckBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.label41 = new System.Windows.Forms.Label();
            this.comboBox_BandWidth = new System.Windows.Forms.ComboBox();
            this.checkBox_Compand = new System.Windows.Forms.CheckBox();
            this.checkBox_Emphasize = new System.Windows.Forms.CheckBox();
            this.label42 = new System.Windows.Forms.Label();
            this.comboBox_RxSubType = new System.Windows.Forms.ComboBox();
            this.label44 = new System.Windows.Forms.Label();
            this.comboBox_Rx_CTCSS = new System.Windows.Forms.ComboBox();
            this.label55 = new System.Windows.Forms.Label();
            this.comboBox_Rx_DCS = new System.Windows.Forms.ComboBox();
            this.label43 = new System.Windows.Forms.Label();
            this.comboBox_TxSubType = new System.Windows.Forms.ComboBox();
            this.label56 = new System.Windows.Forms.Label();
            this.comboBox_Tx_CTCSS = new System.Windows.Forms.ComboBox();
            this.label57 = new System.Windows.Forms.Label();
            this.comboBox_Tx_DCS = new System.Windows.Forms.ComboBox();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.button_LinkmanAdd = new System.Windows.Forms.Button();
            this.button_LinkmanInsert = new System.Windows.Forms.Button();
            this.button_LinkmanDelete = new System.Windows.Forms.Button();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.label49 = new System.Windows.Forms.Label();
            this.textBox_RxGroupListName = new System.Windows.Forms.TextBox();
            this.button_RxGroupListFirst = new System.Windows.Forms.Button();
            this.button_RxGroupListUp = new System.Windows.Forms.Button();
            this.button_RxGroupListDown = new System.Windows.Forms.Button();
            this.button_RxGroupListLast = new System.Windows.Forms.Button();
            this.button_RxGroupListAdd = new System.Windows.Forms.Button();
            this.button_RxGroupListDelete = new System.Windows.Forms.Button();
            this.label50 = new System.Windows.Forms.Label();
            this.listView_RxGroupListUsableMember = new System.Windows.Forms.ListView();
            this.button_RxGroupListMemberAdd = new System.Windows.Forms.Button();
            this.button_RxGroupListMemberDelete = new System.Windows.Forms.Button();
            this.label51 = new System.Windows.Forms.Label();
            this.listView_RxGroupListMember = new System.Windows.Forms.ListView();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.button_SMS_Add = new System.Windows.Forms.Button();
            this.button_SMS_Insert = new System.Windows.Forms.Button();
            this.button_SMS_Delete = new System.Windows.Forms.Button();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.label54 = new System.Windows.Forms.Label();
            this.textBox_ScanListName = new System.Windows.Forms.TextBox();
            this.button_ScanListFirst = new System.Windows.Forms.Button();
            this.button_ScanListUp = new System.Windows.Forms.Button();
            this.button_ScanListDown = new System.Windows.Forms.Button();
            this.button_ScanlistLast = new System.Windows.Forms.Button();
            this.button_ScanListAdd = new System.Windows.Forms.Button();
            this.button_ScanListDelete = new System.Windows.Forms.Button();
            this.label53 = new System.Windows.Forms.Label();
            this.listView_ScanListUsableMember = new System.Windows.Forms.ListView();
            this.button_ScanListMemberAdd = new System.Windows.Forms.Button();
            this.button_ScanListMemberDelete = new System.Windows.Forms.Button();
            this.label52 = new System.Windows.Forms.Label();
            this.listView_ScanListMember = new System.Windows.Forms.ListView();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_VoiceEncrypt)).BeginInit();
            this.groupBox11.SuspendLayout();
            this.groupBox14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.groupBox12.SuspendLayout();
            this.groupBox15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.groupBox13.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileToolStripMenuItem,
            this.ProgramToolStripMenuItem,
            this.SettingToolStripMenuItem,
            this.HelpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1000, 25);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.Click += new System.EventHandler(this.menuStrip1_Click);
            // 
            // FileToolStripMenuItem
            // 
            this.FileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NewToolStripMenuItem,
            this.OpenToolStripMenuItem,
            this.SaveToolStripMenuItem,
            this.QuitToolStripMenuItem});
            this.FileToolStripMenuItem.Name = "FileToolStripMenuItem";
            this.FileToolStripMenuItem.Size = new System.Drawing.Size(68, 22);
            this.FileToolStripMenuItem.Text = "文件(&F)";
            // 
            // NewToolStripMenuItem
            // 
            this.NewToolStripMenuItem.Name = "NewToolStripMenuItem";
            this.NewToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.NewToolStripMenuItem.Text = "新建(&N)";
            this.NewToolStripMenuItem.Click += new System.EventHandler(this.NewToolStripMenuItem_Click);
            // 
            // OpenToolStripMenuItem
            // 
            this.OpenToolStripMenuItem.Name = "OpenToolStripMenuItem";
            this.OpenToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.OpenToolStripMenuItem.Text = "打开(&O)";
            this.OpenToolStripMenuItem.Click += new System.EventHandler(this.OpenToolStripMenuItem_Click);
            // 
            // SaveToolStripMenuItem
            // 
            this.SaveToolStripMenuItem.Name = "SaveToolStripMenuItem";
            this.SaveToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.SaveToolStripMenuItem.Text = "保存(&S)";
            this.SaveToolStripMenuItem.Click += new System.EventHandler(this.SaveToolStripMenuItem_Click);
            // 
            // QuitToolStripMenuItem
            // 
            this.QuitToolStripMenuItem.Name = "QuitToolStripMenuItem";
            this.QuitToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.QuitToolStripMenuItem.Text = "退出(&X)";
            this.QuitToolStripMenuItem.Click += new System.EventHandler(this.QuitToolStripMenuItem_Click);
            // 
            // ProgramToolStripMenuItem
            // 
            this.ProgramToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ReadToolStripMenuItem,
            this.WriteToolStripMenuItem,
            this.PublicConfigToolStripMenuItem});
            this.ProgramToolStripMenuItem.Name = "ProgramToolStripMenuItem";
            this.ProgramToolStripMenuItem.Size = new System.Drawing.Size(68, 22);
            this.ProgramToolStripMenuItem.Text = "编程(&P)";
            // 
            // ReadToolStripMenuItem
            // 
            this.ReadToolStripMenuItem.Name = "ReadToolStripMenuItem";
            this.ReadToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.ReadToolStripMenuItem.Text = "读频(&R)";
            this.ReadToolStripMenuItem.Click += new System.EventHandler(this.ReadToolStripMenuItem_Click);
            // 
            // WriteToolStripMenuItem
            // 
            this.WriteToolStripMenuItem.Name = "WriteToolStripMenuItem";
            this.WriteToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.WriteToolStripMenuItem.Text = "写频(&W)";
            this.WriteToolStripMenuItem.Click += new System.EventHandler(this.WriteToolStripMenuItem_Click);
            // 
            // PublicConfigToolStripMenuItem
            // 
            this.PublicConfigToolStripMenuItem.Name = "PublicConfigToolStripMenuItem";
            this.PublicConfigToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.PublicConfigToolStripMenuItem.Text = "公网配置(&I)";
            this.PublicConfigToolStripMenuItem.Click += new System.EventHandler(this.PublicConfigToolStripMenuItem_Click);
            // 
            // SettingToolStripMenuItem
            // 
            this.SettingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ComToolStripMenuItem});
            this.SettingToolStripMenuItem.Name = "SettingToolStripMenuItem";
            this.SettingToolStripMenuItem.Size = new System.Drawing.Size(68, 22);
            this.SettingToolStripMenuItem.Text = "设置(&S)";
            // 
            // ComToolStripMenuItem
            // 
            this.ComToolStripMenuItem.Name = "ComToolStripMenuItem";
            this.ComToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.ComToolStripMenuItem.Text = "端口设置(&C)";
            this.ComToolStripMenuItem.Click += new System.EventHandler(this.ComToolStripMenuItem_Click);
            // 
            // HelpToolStripMenuItem
            // 
            this.HelpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AboutToolStripMenuItem});
            this.HelpToolStripMenuItem.Name = "HelpToolStripMenuItem";
            this.HelpToolStripMenuItem.Size = new System.Drawing.Size(68, 22);
            this.HelpToolStripMenuItem.Text = "帮助(&H)";
            // 
            // AboutToolStripMenuItem
            // 
            this.AboutToolStripMenuItem.Name = "AboutToolStripMenuItem";
            this.AboutToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.AboutToolStripMenuItem.Text = "关于(&A)";
            this.AboutToolStripMenuItem.Click += new System.EventHandler(this.AboutToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_New,
            this.toolStripButton_Open,
            this.toolStripButton_Save,
            this.toolStripSeparator1,
            this.toolStripButton_Read,
            this.toolStripButton_Write,
            this.toolStripSeparator2,
            this.toolStripButton_PublicConfig});
            this.toolStrip1.Location = new System.Drawing.Point(0, 25);
            this.toolStrip1.Size = new System.Drawing.Size(1000, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.Click += new System.EventHandler(this.toolStrip1_Click);
            // 
            // toolStripButton_New
            // 
            this.toolStripButton_New.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_New.Name = "toolStripButton_New";
            this.toolStripButton_New.Size = new System.Drawing.Size(36, 22);
            this.toolStripButton_New.Text = "新建";
            this.toolStripButton_New.Click += new System.EventHandler(this.toolStripButton_New_Click);
            // 
            // toolStripButton_Open
            // 
            this.toolStripButton_Open.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_Open.Name = "toolStripButton_Open";
            this.toolStripButton_Open.Size = new System.Drawing.Size(36, 22);
            this.toolStripButton_Open.Text = "打开";
            this.toolStripButton_Open.Click += new System.EventHandler(this.toolStripButton_Open_Click);
            // 
            // toolStripButton_Save
            // 
            this.toolStripButton_Save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_Save.Name = "toolStripButton_Save";
            this.toolStripButton_Save.Size = new System.Drawing.Size(36, 22);
            this.toolStripButton_Save.Text = "保存";
            this.toolStripButton_Save.Click += new System.EventHandler(this.toolStripButton_Save_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton_Read
            // 
            this.toolStripButton_Read.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_Read.Name = "toolStripButton_Read";
            this.toolStripButton_Read.Size = new System.Drawing.Size(36, 22);
            this.toolStripButton_Read.Text = "读频";
            this.toolStripButton_Read.Click += new System.EventHandler(this.toolStripButton_Read_Click);
            // 
            // toolStripButton_Write
            // 
            this.toolStripButton_Write.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_Write.Name = "toolStripButton_Write";
            this.toolStripButton_Write.Size = new System.Drawing.Size(36, 22);
            this.toolStripButton_Write.Text = "写频";
            this.toolStripButton_Write.Click += new System.EventHandler(this.toolStripButton_Write_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton_PublicConfig
            // 
            this.toolStripButton_PublicConfig.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_PublicConfig.Name = "toolStripButton_PublicConfig";
            this.toolStripButton_PublicConfig.Size = new System.Drawing.Size(60, 22);
            this.toolStripButton_PublicConfig.Text = "公网配置";
            this.toolStripButton_PublicConfig.Click += new System.EventHandler(this.toolStripButton_PublicConfig_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel_Time,
            this.toolStripStatusLabel_COM});
            this.statusStrip1.Location = new System.Drawing.Point(0, 678);
            this.statusStrip1.Size = new System.Drawing.Size(1000, 22);
            this.statusStrip1.TabIndex = 3;
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Text = "statusStrip1";
            this.statusStrip1.Click += new System.EventHandler(this.statusStrip1_Click);
            // 
            // toolStripStatusLabel_Time
            // 
            this.toolStripStatusLabel_Time.Name = "toolStripStatusLabel_Time";
            this.toolStripStatusLabel_Time.Size = new System.Drawing.Size(150, 17);
            // 
            // toolStripStatusLabel_COM
            // 
            this.toolStripStatusLabel_COM.Name = "toolStripStatusLabel_COM";
            this.toolStripStatusLabel_COM.Size = new System.Drawing.Size(150, 17);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 50);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.treeView1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer1.Size = new System.Drawing.Size(1000, 628);
            this.splitContainer1.SplitterDistance = 200;
            this.splitContainer1.TabIndex = 2;
            // 
            // treeView1
            // 
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.HideSelection = false;
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Name = "treeView1";
            treeNode1.Name = "节点0";
            treeNode1.Text = "设备信息";
            treeNode2.Name = "节点1";
            treeNode2.Text = "通用设置";
            treeNode3.Name = "节点2";
            treeNode3.Text = "信道信息";
            treeNode4.Name = "节点3";
            treeNode4.Text = "联系人";
            treeNode5.Name = "节点4";
            treeNode5.Text = "接收组";
            treeNode6.Name = "节点5";
            treeNode6.Text = "短消息";
            treeNode7.Name = "节点6";
            treeNode7.Text = "数字服务";
            treeNode8.Name = "节点7";
            treeNode8.Text = "扫描信息";
            treeNode9.Name = "节点8";
            treeNode9.Text = "DORRONOR-666D";
            this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode9});
            this.treeView1.Size = new System.Drawing.Size(200, 628);
            this.treeView1.TabIndex = 0;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(796, 628);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(788, 602);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "设备信息";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Click += new System.EventHandler(this.tabPage_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox2);
            this.tabPage2.Controls.Add(this.groupBox3);
            this.tabPage2.Controls.Add(this.groupBox16);
            this.tabPage2.Controls.Add(this.groupBox4);
            this.tabPage2.Controls.Add(this.groupBox5);
            this.tabPage2.Controls.Add(this.groupBox6);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(788, 602);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "通用设置";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.Click += new System.EventHandler(this.tabPage_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.groupBox7);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(788, 602);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "信道信息";
            this.tabPage3.UseVisualStyleBackColor = true;
            this.tabPage3.Click += new System.EventHandler(this.tabPage_Click);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.groupBox14);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(788, 602);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "联系人";
            this.tabPage4.UseVisualStyleBackColor = true;
            this.tabPage4.Click += new System.EventHandler(this.tabPage_Click);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.groupBox12);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(788, 602);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "接收组";
            this.tabPage5.UseVisualStyleBackColor = true;
            this.tabPage5.Click += new System.EventHandler(this.tabPage_Click);
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.groupBox15);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(788, 602);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "短消息";
            this.tabPage6.UseVisualStyleBackColor = true;
            this.tabPage6.Click += new System.EventHandler(this.tabPage_Click);
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.groupBox13);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(788, 602);
            this.tabPage7.TabIndex = 6;
            this.tabPage7.Text = "扫描信息";
            this.tabPage7.UseVisualStyleBackColor = true;
            this.tabPage7.Click += new System.EventHandler(this.tabPage_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.textBox_DeviceType);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.textBox_FreqRange);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.textBox_SoftwareVersion);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.textBox_LastProgramDate);
            this.groupBox1.Controls.Add(this.groupBox17);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(420, 300);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "设备信息";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "设备型号：";
            // 
            // textBox_DeviceType
            // 
            this.textBox_DeviceType.Location = new System.Drawing.Point(120, 28);
            this.textBox_DeviceType.Name = "textBox_DeviceType";
            this.textBox_DeviceType.ReadOnly = true;
            this.textBox_DeviceType.Size = new System.Drawing.Size(200, 21);
            this.textBox_DeviceType.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(24, 62);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "频率范围：";
            // 
            // textBox_FreqRange
            // 
            this.textBox_FreqRange.Location = new System.Drawing.Point(120, 58);
            this.textBox_FreqRange.Name = "textBox_FreqRange";
            this.textBox_FreqRange.ReadOnly = true;
            this.textBox_FreqRange.Size = new System.Drawing.Size(200, 21);
            this.textBox_FreqRange.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(24, 92);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 12);
            this.label4.TabIndex = 4;
            this.label4.Text = "软件版本：";
            // 
            // textBox_SoftwareVersion
            // 
            this.textBox_SoftwareVersion.Location = new System.Drawing.Point(120, 88);
            this.textBox_SoftwareVersion.Name = "textBox_SoftwareVersion";
            this.textBox_SoftwareVersion.ReadOnly = true;
            this.textBox_SoftwareVersion.Size = new System.Drawing.Size(200, 21);
            this.textBox_SoftwareVersion.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(24, 122);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(84, 12);
            this.label5.TabIndex = 6;
            this.label5.Text = "最后编程日期：";
            // 
            // textBox_LastProgramDate
            // 
            this.textBox_LastProgramDate.Location = new System.Drawing.Point(120, 118);
            this.textBox_LastProgramDate.Name = "textBox_LastProgramDate";
            this.textBox_LastProgramDate.ReadOnly = true;
            this.textBox_LastProgramDate.Size = new System.Drawing.Size(200, 21);
            this.textBox_LastProgramDate.TabIndex = 7;
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.label1);
            this.groupBox17.Controls.Add(this.textBox_ProgramPassword);
            this.groupBox17.Controls.Add(this.checkBox_ChangePasswordEn);
            this.groupBox17.Controls.Add(this.textBox_ChangePassword);
            this.groupBox17.Controls.Add(this.button_DisplayPassword);
            this.groupBox17.Location = new System.Drawing.Point(18, 160);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(384, 120);
            this.groupBox17.TabIndex = 8;
            this.groupBox17.TabStop = false;
            this.groupBox17.Text = "密码";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "编程密码：";
            // 
            // textBox_ProgramPassword
            // 
            this.textBox_ProgramPassword.Location = new System.Drawing.Point(102, 26);
            this.textBox_ProgramPassword.MaxLength = 6;
            this.textBox_ProgramPassword.Name = "textBox_ProgramPassword";
            this.textBox_ProgramPassword.PasswordChar = '*';
            this.textBox_ProgramPassword.Size = new System.Drawing.Size(150, 21);
            this.textBox_ProgramPassword.TabIndex = 1;
            this.textBox_ProgramPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_ProgramPassword_KeyPress);
            this.textBox_ProgramPassword.Leave += new System.EventHandler(this.textBox_ProgramPassword_Leave);
            // 
            // checkBox_ChangePasswordEn
            // 
            this.checkBox_ChangePasswordEn.AutoSize = true;
            this.checkBox_ChangePasswordEn.Location = new System.Drawing.Point(12, 64);
            this.checkBox_ChangePasswordEn.Name = "checkBox_ChangePasswordEn";
            this.checkBox_ChangePasswordEn.Size = new System.Drawing.Size(72, 16);
            this.checkBox_ChangePasswordEn.TabIndex = 2;
            this.checkBox_ChangePasswordEn.Text = "更改密码";
            this.checkBox_ChangePasswordEn.UseVisualStyleBackColor = true;
            this.checkBox_ChangePasswordEn.CheckedChanged += new System.EventHandler(this.checkBox_ChangePasswordEn_CheckedChanged);
            // 
            // textBox_ChangePassword
            // 
            this.textBox_ChangePassword.Location = new System.Drawing.Point(102, 62);
            this.textBox_ChangePassword.MaxLength = 6;
            this.textBox_ChangePassword.Name = "textBox_ChangePassword";
            this.textBox_ChangePassword.PasswordChar = '*';
            this.textBox_ChangePassword.Size = new System.Drawing.Size(150, 21);
            this.textBox_ChangePassword.TabIndex = 3;
            this.textBox_ChangePassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_ChangePassword_KeyPress);
            this.textBox_ChangePassword.Leave += new System.EventHandler(this.textBox_ChangePassword_Leave);
            // 
            // button_DisplayPassword
            // 
            this.button_DisplayPassword.Location = new System.Drawing.Point(268, 61);
            this.button_DisplayPassword.Name = "button_DisplayPassword";
            this.button_DisplayPassword.Size = new System.Drawing.Size(90, 23);
            this.button_DisplayPassword.TabIndex = 4;
            this.button_DisplayPassword.Text = "显示密码";
            this.button_DisplayPassword.UseVisualStyleBackColor = true;
            this.button_DisplayPassword.Click += new System.EventHandler(this.button_DisplayPassword_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.comboBox_NoiseLevel);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.comboBox_SavePowerMode);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.comboBox_TOT);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.textBox_LocalID);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.comboBox_CallHangTime);
            this.groupBox2.Controls.Add(this.label46);
            this.groupBox2.Controls.Add(this.comboBox_ScanListSelect);
            this.groupBox2.Controls.Add(this.checkBox_FreqDisplay);
            this.groupBox2.Location = new System.Drawing.Point(6, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(360, 250);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "基本设置";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(18, 28);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(60, 12);
            this.label7.TabIndex = 0;
            this.label7.Text = "静噪等级：";
            // 
            // comboBox_NoiseLevel
            // 
            this.comboBox_NoiseLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_NoiseLevel.FormattingEnabled = true;
            this.comboBox_NoiseLevel.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.comboBox_NoiseLevel.Location = new System.Drawing.Point(140, 24);
            this.comboBox_NoiseLevel.Name = "comboBox_NoiseLevel";
            this.comboBox_NoiseLevel.Size = new System.Drawing.Size(180, 20);
            this.comboBox_NoiseLevel.TabIndex = 1;
            this.comboBox_NoiseLevel.Leave += new System.EventHandler(this.comboBox_NoiseLevel_Leave);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(18, 58);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(60, 12);
            this.label8.TabIndex = 2;
            this.label8.Text = "省电模式：";
            // 
            // comboBox_SavePowerMode
            // 
            this.comboBox_SavePowerMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SavePowerMode.FormattingEnabled = true;
            this.comboBox_SavePowerMode.Items.AddRange(new object[] {
            "关闭",
            "1:1",
            "1:2",
            "1:4"});
            this.comboBox_SavePowerMode.Location = new System.Drawing.Point(140, 54);
            this.comboBox_SavePowerMode.Name = "comboBox_SavePowerMode";
            this.comboBox_SavePowerMode.Size = new System.Drawing.Size(180, 20);
            this.comboBox_SavePowerMode.TabIndex = 3;
            this.comboBox_SavePowerMode.Leave += new System.EventHandler(this.comboBox_SavePowerMode_Leave);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(18, 88);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(84, 12);
            this.label9.TabIndex = 4;
            this.label9.Text = "发射超时时间：";
            // 
            // comboBox_TOT
            // 
            this.comboBox_TOT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TOT.FormattingEnabled = true;
            this.comboBox_TOT.Items.AddRange(new object[] {
            "关闭",
            "15秒",
            "30秒",
            "45秒",
            "60秒",
            "90秒",
            "120秒",
            "180秒",
            "240秒",
            "300秒"});
            this.comboBox_TOT.Location = new System.Drawing.Point(140, 84);
            this.comboBox_TOT.Name = "comboBox_TOT";
            this.comboBox_TOT.Size = new System.Drawing.Size(180, 20);
            this.comboBox_TOT.TabIndex = 5;
            this.comboBox_TOT.Leave += new System.EventHandler(this.comboBox_TOT_Leave);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(18, 118);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(48, 12);
            this.label10.TabIndex = 6;
            this.label10.Text = "本机ID：";
            // 
            // textBox_LocalID
            // 
            this.textBox_LocalID.Location = new System.Drawing.Point(140, 114);
            this.textBox_LocalID.MaxLength = 8;
            this.textBox_LocalID.Name = "textBox_LocalID";
            this.textBox_LocalID.Size = new System.Drawing.Size(180, 21);
            this.textBox_LocalID.TabIndex = 7;
            this.textBox_LocalID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_LocalID_KeyPress);
            this.textBox_LocalID.Leave += new System.EventHandler(this.textBox_LocalID_Leave);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(18, 148);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(84, 12);
            this.label6.TabIndex = 8;
            this.label6.Text = "呼叫保持时间：";
            // 
            // comboBox_CallHangTime
            // 
            this.comboBox_CallHangTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CallHangTime.FormattingEnabled = true;
            this.comboBox_CallHangTime.Items.AddRange(new object[] {
            "1秒",
            "2秒",
            "3秒",
            "4秒",
            "5秒",
            "6秒",
            "7秒",
            "8秒",
            "9秒",
            "10秒"});
            this.comboBox_CallHangTime.Location = new System.Drawing.Point(140, 144);
            this.comboBox_CallHangTime.Name = "comboBox_CallHangTime";
            this.comboBox_CallHangTime.Size = new System.Drawing.Size(180, 20);
            this.comboBox_CallHangTime.TabIndex = 9;
            this.comboBox_CallHangTime.Leave += new System.EventHandler(this.comboBox_CallHangTime_Leave);
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(18, 178);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(60, 12);
            this.label46.TabIndex = 10;
            this.label46.Text = "扫描列表：";
            // 
            // comboBox_ScanListSelect
            // 
            this.comboBox_ScanListSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ScanListSelect.FormattingEnabled = true;
            this.comboBox_ScanListSelect.Location = new System.Drawing.Point(140, 174);
            this.comboBox_ScanListSelect.Name = "comboBox_ScanListSelect";
            this.comboBox_ScanListSelect.Size = new System.Drawing.Size(180, 20);
            this.comboBox_ScanListSelect.TabIndex = 11;
            this.comboBox_ScanListSelect.Leave += new System.EventHandler(this.comboBox_ScanListSelect_Leave);
            // 
            // checkBox_FreqDisplay
            // 
            this.checkBox_FreqDisplay.AutoSize = true;
            this.checkBox_FreqDisplay.Location = new System.Drawing.Point(20, 212);
            this.checkBox_FreqDisplay.Name = "checkBox_FreqDisplay";
            this.checkBox_FreqDisplay.Size = new System.Drawing.Size(72, 16);
            this.checkBox_FreqDisplay.TabIndex = 12;
            this.checkBox_FreqDisplay.Text = "频率显示";
            this.checkBox_FreqDisplay.UseVisualStyleBackColor = true;
            this.checkBox_FreqDisplay.CheckedChanged += new System.EventHandler(this.checkBox_FreqDisplay_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.comboBox_VoxLevel);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.comboBox_VoxDelayTime);
            this.groupBox3.Location = new System.Drawing.Point(6, 262);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(360, 90);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "声控设置";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(18, 28);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(60, 12);
            this.label11.TabIndex = 0;
            this.label11.Text = "声控等级：";
            // 
            // comboBox_VoxLevel
            // 
            this.comboBox_VoxLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_VoxLevel.FormattingEnabled = true;
            this.comboBox_VoxLevel.Items.AddRange(new object[] {
            "关闭",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.comboBox_VoxLevel.Location = new System.Drawing.Point(140, 24);
            this.comboBox_VoxLevel.Name = "comboBox_VoxLevel";
            this.comboBox_VoxLevel.Size = new System.Drawing.Size(180, 20);
            this.comboBox_VoxLevel.TabIndex = 1;
            this.comboBox_VoxLevel.Leave += new System.EventHandler(this.comboBox_VoxLevel_Leave);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(18, 58);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(60, 12);
            this.label12.TabIndex = 2;
            this.label12.Text = "声控延时：";
            // 
            // comboBox_VoxDelayTime
            // 
            this.comboBox_VoxDelayTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_VoxDelayTime.FormattingEnabled = true;
            this.comboBox_VoxDelayTime.Items.AddRange(new object[] {
            "0.5秒",
            "1.0秒",
            "1.5秒",
            "2.0秒",
            "2.5秒",
            "3.0秒"});
            this.comboBox_VoxDelayTime.Location = new System.Drawing.Point(140, 54);
            this.comboBox_VoxDelayTime.Name = "comboBox_VoxDelayTime";
            this.comboBox_VoxDelayTime.Size = new System.Drawing.Size(180, 20);
            this.comboBox_VoxDelayTime.TabIndex = 3;
            this.comboBox_VoxDelayTime.Leave += new System.EventHandler(this.comboBox_VoxDelayTime_Leave);
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.label45);
            this.groupBox16.Controls.Add(this.comboBox_RemoteMoniTime);
            this.groupBox16.Location = new System.Drawing.Point(6, 358);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(360, 60);
            this.groupBox16.TabIndex = 2;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "远程监听";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(18, 28);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(84, 12);
            this.label45.TabIndex = 0;
            this.label45.Text = "远程监听时间：";
            // 
            // comboBox_RemoteMoniTime
            // 
            this.comboBox_RemoteMoniTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RemoteMoniTime.FormattingEnabled = true;
            this.comboBox_RemoteMoniTime.Items.AddRange(new object[] {
            "10秒",
            "20秒",
            "30秒",
            "40秒",
            "50秒",
            "60秒"});
            this.comboBox_RemoteMoniTime.Location = new System.Drawing.Point(140, 24);
            this.comboBox_RemoteMoniTime.Name = "comboBox_RemoteMoniTime";
            this.comboBox_RemoteMoniTime.Size = new System.Drawing.Size(180, 20);
            this.comboBox_RemoteMoniTime.TabIndex = 1;
            this.comboBox_RemoteMoniTime.Leave += new System.EventHandler(this.comboBox_RemoteMoniTime_Leave);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Controls.Add(this.comboBox_LongPressTime);
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Controls.Add(this.comboBox_PF1_ShortPress);
            this.groupBox4.Controls.Add(this.label15);
            this.groupBox4.Controls.Add(this.comboBox_PF1_LongPress);
            this.groupBox4.Controls.Add(this.label16);
            this.groupBox4.Controls.Add(this.comboBox_PF2_ShortPress);
            this.groupBox4.Controls.Add(this.label17);
            this.groupBox4.Controls.Add(this.comboBox_PF2_LongPress);
            this.groupBox4.Controls.Add(this.label58);
            this.groupBox4.Controls.Add(this.comboBox_P1_ShortPress);
            this.groupBox4.Controls.Add(this.comboBox_P1_LongPress);
            this.groupBox4.Controls.Add(this.label59);
            this.groupBox4.Controls.Add(this.comboBox_P2_ShortPress);
            this.groupBox4.Controls.Add(this.comboBox_P2_LongPress);
            this.groupBox4.Location = new System.Drawing.Point(376, 6);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(390, 250);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "按键设置";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(18, 28);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(60, 12);
            this.label13.TabIndex = 0;
            this.label13.Text = "长按时间：";
            // 
            // comboBox_LongPressTime
            // 
            this.comboBox_LongPressTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LongPressTime.FormattingEnabled = true;
            this.comboBox_LongPressTime.Items.AddRange(new object[] {
            "1.0秒",
            "1.5秒",
            "2.0秒",
            "2.5秒",
            "3.0秒"});
            this.comboBox_LongPressTime.Location = new System.Drawing.Point(140, 24);
            this.comboBox_LongPressTime.Name = "comboBox_LongPressTime";
            this.comboBox_LongPressTime.Size = new System.Drawing.Size(110, 20);
            this.comboBox_LongPressTime.TabIndex = 1;
            this.comboBox_LongPressTime.Leave += new System.EventHandler(this.comboBox_LongPressTime_Leave);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(18, 58);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(66, 12);
            this.label14.TabIndex = 2;
            this.label14.Text = "PF1键短按：";
            // 
            // comboBox_PF1_ShortPress
            // 
            this.comboBox_PF1_ShortPress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PF1_ShortPress.FormattingEnabled = true;
            this.comboBox_PF1_ShortPress.Items.AddRange(new object[] {
            "无",
            "扫描",
            "监听",
            "紧急报警",
            "功率切换",
            "声控开关",
            "语音加密",
            "键盘锁定"});
            this.comboBox_PF1_ShortPress.Location = new System.Drawing.Point(140, 54);
            this.comboBox_PF1_ShortPress.Name = "comboBox_PF1_ShortPress";
            this.comboBox_PF1_ShortPress.Size = new System.Drawing.Size(110, 20);
            this.comboBox_PF1_ShortPress.TabIndex = 3;
            this.comboBox_PF1_ShortPress.Leave += new System.EventHandler(this.comboBox_PF1_ShortPress_Leave);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(18, 88);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(66, 12);
            this.label15.TabIndex = 4;
            this.label15.Text = "PF1键长按：";
            // 
            // comboBox_PF1_LongPress
            // 
            this.comboBox_PF1_LongPress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PF1_LongPress.FormattingEnabled = true;
            this.comboBox_PF1_LongPress.Items.AddRange(new object[] {
            "无",
            "扫描",
            "监听",
            "紧急报警",
            "功率切换",
            "声控开关",
            "语音加密",
            "键盘锁定"});
            this.comboBox_PF1_LongPress.Location = new System.Drawing.Point(140, 84);
            this.comboBox_PF1_LongPress.Name = "comboBox_PF1_LongPress";
            this.comboBox_PF1_LongPress.Size = new System.Drawing.Size(110, 20);
            this.comboBox_PF1_LongPress.TabIndex = 5;
            this.comboBox_PF1_LongPress.Leave += new System.EventHandler(this.comboBox_PF1_LongPress_Leave);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(18, 118);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(66, 12);
            this.label16.TabIndex = 6;
            this.label16.Text = "PF2键短按：";
            // 
            // comboBox_PF2_ShortPress
            // 
            this.comboBox_PF2_ShortPress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PF2_ShortPress.FormattingEnabled = true;
            this.comboBox_PF2_ShortPress.Items.AddRange(new object[] {
            "无",
            "扫描",
            "监听",
            "紧急报警",
            "功率切换",
            "声控开关",
            "语音加密",
            "键盘锁定"});
            this.comboBox_PF2_ShortPress.Location = new System.Drawing.Point(140, 114);
            this.comboBox_PF2_ShortPress.Name = "comboBox_PF2_ShortPress";
            this.comboBox_PF2_ShortPress.Size = new System.Drawing.Size(110, 20);
            this.comboBox_PF2_ShortPress.TabIndex = 7;
            this.comboBox_PF2_ShortPress.Leave += new System.EventHandler(this.comboBox_PF2_ShortPress_Leave);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(18, 148);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(66, 12);
            this.label17.TabIndex = 8;
            this.label17.Text = "PF2键长按：";
            // 
            // comboBox_PF2_LongPress
            // 
            this.comboBox_PF2_LongPress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PF2_LongPress.FormattingEnabled = true;
            this.comboBox_PF2_LongPress.Items.AddRange(new object[] {
            "无",
            "扫描",
            "监听",
            "紧急报警",
            "功率切换",
            "声控开关",
            "语音加密",
            "键盘锁定"});
            this.comboBox_PF2_LongPress.Location = new System.Drawing.Point(140, 144);
            this.comboBox_PF2_LongPress.Name = "comboBox_PF2_LongPress";
            this.comboBox_PF2_LongPress.Size = new System.Drawing.Size(110, 20);
            this.comboBox_PF2_LongPress.TabIndex = 9;
            this.comboBox_PF2_LongPress.Leave += new System.EventHandler(this.comboBox_PF2_LongPress_Leave);
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(18, 178);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(90, 12);
            this.label58.TabIndex = 10;
            this.label58.Text = "P1键短按/长按：";
            // 
            // comboBox_P1_ShortPress
            // 
            this.comboBox_P1_ShortPress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_P1_ShortPress.FormattingEnabled = true;
            this.comboBox_P1_ShortPress.Items.AddRange(new object[] {
            "无",
            "扫描",
            "监听",
            "紧急报警",
            "功率切换",
            "声控开关",
            "语音加密",
            "键盘锁定"});
            this.comboBox_P1_ShortPress.Location = new System.Drawing.Point(140, 174);
            this.comboBox_P1_ShortPress.Name = "comboBox_P1_ShortPress";
            this.comboBox_P1_ShortPress.Size = new System.Drawing.Size(110, 20);
            this.comboBox_P1_ShortPress.TabIndex = 11;
            this.comboBox_P1_ShortPress.Leave += new System.EventHandler(this.comboBox_P1_ShortPress_Leave);
            // 
            // comboBox_P1_LongPress
            // 
            this.comboBox_P1_LongPress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_P1_LongPress.FormattingEnabled = true;
            this.comboBox_P1_LongPress.Items.AddRange(new object[] {
            "无",
            "扫描",
            "监听",
            "紧急报警",
            "功率切换",
            "声控开关",
            "语音加密",
            "键盘锁定"});
            this.comboBox_P1_LongPress.Location = new System.Drawing.Point(260, 174);
            this.comboBox_P1_LongPress.Name = "comboBox_P1_LongPress";
            this.comboBox_P1_LongPress.Size = new System.Drawing.Size(110, 20);
            this.comboBox_P1_LongPress.TabIndex = 12;
            this.comboBox_P1_LongPress.Leave += new System.EventHandler(this.comboBox_P1_LongPress_Leave);
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(18, 208);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(90, 12);
            this.label59.TabIndex = 13;
            this.label59.Text = "P2键短按/长按：";
            // 
            // comboBox_P2_ShortPress
            // 
            this.comboBox_P2_ShortPress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_P2_ShortPress.FormattingEnabled = true;
            this.comboBox_P2_ShortPress.Items.AddRange(new object[] {
            "无",
            "扫描",
            "监听",
            "紧急报警",
            "功率切换",
            "声控开关",
            "语音加密",
            "键盘锁定"});
            this.comboBox_P2_ShortPress.Location = new System.Drawing.Point(140, 204);
            this.comboBox_P2_ShortPress.Name = "comboBox_P2_ShortPress";
            this.comboBox_P2_ShortPress.Size = new System.Drawing.Size(110, 20);
            this.comboBox_P2_ShortPress.TabIndex = 14;
            this.comboBox_P2_ShortPress.Leave += new System.EventHandler(this.comboBox_P2_ShortPress_Leave);
            // 
            // comboBox_P2_LongPress
            // 
            this.comboBox_P2_LongPress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_P2_LongPress.FormattingEnabled = true;
            this.comboBox_P2_LongPress.Items.AddRange(new object[] {
            "无",
            "扫描",
            "监听",
            "紧急报警",
            "功率切换",
            "声控开关",
            "语音加密",
            "键盘锁定"});
            this.comboBox_P2_LongPress.Location = new System.Drawing.Point(260, 204);
            this.comboBox_P2_LongPress.Name = "comboBox_P2_LongPress";
            this.comboBox_P2_LongPress.Size = new System.Drawing.Size(110, 20);
            this.comboBox_P2_LongPress.TabIndex = 15;
            this.comboBox_P2_LongPress.Leave += new System.EventHandler(this.comboBox_P2_LongPress_Leave);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label18);
            this.groupBox5.Controls.Add(this.comboBox_OpenAlertTone);
            this.groupBox5.Controls.Add(this.label19);
            this.groupBox5.Controls.Add(this.comboBox_LowBatAlertTone);
            this.groupBox5.Controls.Add(this.label20);
            this.groupBox5.Controls.Add(this.comboBox_KeyAlertTone);
            this.groupBox5.Controls.Add(this.label21);
            this.groupBox5.Controls.Add(this.comboBox_DigitCallAlertTone);
            this.groupBox5.Controls.Add(this.label22);
            this.groupBox5.Controls.Add(this.comboBox_SMS_AlertTone);
            this.groupBox5.Location = new System.Drawing.Point(376, 262);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(390, 180);
            this.groupBox5.TabIndex = 4;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "提示音";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(18, 28);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(72, 12);
            this.label18.TabIndex = 0;
            this.label18.Text = "开机提示音：";
            // 
            // comboBox_OpenAlertTone
            // 
            this.comboBox_OpenAlertTone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OpenAlertTone.FormattingEnabled = true;
            this.comboBox_OpenAlertTone.Items.AddRange(new object[] {
            "关闭",
            "开启"});
            this.comboBox_OpenAlertTone.Location = new System.Drawing.Point(140, 24);
            this.comboBox_OpenAlertTone.Name = "comboBox_OpenAlertTone";
            this.comboBox_OpenAlertTone.Size = new System.Drawing.Size(110, 20);
            this.comboBox_OpenAlertTone.TabIndex = 1;
            this.comboBox_OpenAlertTone.Leave += new System.EventHandler(this.comboBox_OpenAlertTone_Leave);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(18, 58);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(72, 12);
            this.label19.TabIndex = 2;
            this.label19.Text = "低电提示音：";
            // 
            // comboBox_LowBatAlertTone
            // 
            this.comboBox_LowBatAlertTone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LowBatAlertTone.FormattingEnabled = true;
            this.comboBox_LowBatAlertTone.Items.AddRange(new object[] {
            "关闭",
            "开启"});
            this.comboBox_LowBatAlertTone.Location = new System.Drawing.Point(140, 54);
            this.comboBox_LowBatAlertTone.Name = "comboBox_LowBatAlertTone";
            this.comboBox_LowBatAlertTone.Size = new System.Drawing.Size(110, 20);
            this.comboBox_LowBatAlertTone.TabIndex = 3;
            this.comboBox_LowBatAlertTone.Leave += new System.EventHandler(this.comboBox_LowBatAlertTone_Leave);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(18, 88);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(72, 12);
            this.label20.TabIndex = 4;
            this.label20.Text = "按键提示音：";
            // 
            // comboBox_KeyAlertTone
            // 
            this.comboBox_KeyAlertTone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_KeyAlertTone.FormattingEnabled = true;
            this.comboBox_KeyAlertTone.Items.AddRange(new object[] {
            "关闭",
            "开启"});
            this.comboBox_KeyAlertTone.Location = new System.Drawing.Point(140, 84);
            this.comboBox_KeyAlertTone.Name = "comboBox_KeyAlertTone";
            this.comboBox_KeyAlertTone.Size = new System.Drawing.Size(110, 20);
            this.comboBox_KeyAlertTone.TabIndex = 5;
            this.comboBox_KeyAlertTone.Leave += new System.EventHandler(this.comboBox_KeyAlertTone_Leave);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(18, 118);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(96, 12);
            this.label21.TabIndex = 6;
            this.label21.Text = "数字呼叫提示音：";
            // 
            // comboBox_DigitCallAlertTone
            // 
            this.comboBox_DigitCallAlertTone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DigitCallAlertTone.FormattingEnabled = true;
            this.comboBox_DigitCallAlertTone.Items.AddRange(new object[] {
            "关闭",
            "开启"});
            this.comboBox_DigitCallAlertTone.Location = new System.Drawing.Point(140, 114);
            this.comboBox_DigitCallAlertTone.Name = "comboBox_DigitCallAlertTone";
            this.comboBox_DigitCallAlertTone.Size = new System.Drawing.Size(110, 20);
            this.comboBox_DigitCallAlertTone.TabIndex = 7;
            this.comboBox_DigitCallAlertTone.Leave += new System.EventHandler(this.comboBox_DigitCallAlertTone_Leave);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(18, 148);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(72, 12);
            this.label22.TabIndex = 8;
            this.label22.Text = "短信提示音：";
            // 
            // comboBox_SMS_AlertTone
            // 
            this.comboBox_SMS_AlertTone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SMS_AlertTone.FormattingEnabled = true;
            this.comboBox_SMS_AlertTone.Items.AddRange(new object[] {
            "关闭",
            "开启"});
            this.comboBox_SMS_AlertTone.Location = new System.Drawing.Point(140, 144);
            this.comboBox_SMS_AlertTone.Name = "comboBox_SMS_AlertTone";
            this.comboBox_SMS_AlertTone.Size = new System.Drawing.Size(110, 20);
            this.comboBox_SMS_AlertTone.TabIndex = 9;
            this.comboBox_SMS_AlertTone.Leave += new System.EventHandler(this.comboBox_SMS_AlertTone_Leave);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label23);
            this.groupBox6.Controls.Add(this.comboBox_LanguageDisplay);
            this.groupBox6.Controls.Add(this.label24);
            this.groupBox6.Controls.Add(this.comboBox_BacklightLevel);
            this.groupBox6.Controls.Add(this.label25);
            this.groupBox6.Controls.Add(this.comboBox_BacklightTime);
            this.groupBox6.Controls.Add(this.label26);
            this.groupBox6.Controls.Add(this.comboBox_LockKeyTime);
            this.groupBox6.Controls.Add(this.label27);
            this.groupBox6.Controls.Add(this.comboBox_Voicebroadcast);
            this.groupBox6.Location = new System.Drawing.Point(6, 448);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(760, 90);
            this.groupBox6.TabIndex = 5;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "显示设置";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(18, 28);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(60, 12);
            this.label23.TabIndex = 0;
            this.label23.Text = "语言显示：";
            // 
            // comboBox_LanguageDisplay
            // 
            this.comboBox_LanguageDisplay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LanguageDisplay.FormattingEnabled = true;
            this.comboBox_LanguageDisplay.Items.AddRange(new object[] {
            "中文",
            "English"});
            this.comboBox_LanguageDisplay.Location = new System.Drawing.Point(110, 24);
            this.comboBox_LanguageDisplay.Name = "comboBox_LanguageDisplay";
            this.comboBox_LanguageDisplay.Size = new System.Drawing.Size(110, 20);
            this.comboBox_LanguageDisplay.TabIndex = 1;
            this.comboBox_LanguageDisplay.Leave += new System.EventHandler(this.comboBox_LanguageDisplay_Leave);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(250, 28);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(60, 12);
            this.label24.TabIndex = 2;
            this.label24.Text = "背光亮度：";
            // 
            // comboBox_BacklightLevel
            // 
            this.comboBox_BacklightLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BacklightLevel.FormattingEnabled = true;
            this.comboBox_BacklightLevel.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5"});
            this.comboBox_BacklightLevel.Location = new System.Drawing.Point(340, 24);
            this.comboBox_BacklightLevel.Name = "comboBox_BacklightLevel";
            this.comboBox_BacklightLevel.Size = new System.Drawing.Size(110, 20);
            this.comboBox_BacklightLevel.TabIndex = 3;
            this.comboBox_BacklightLevel.Leave += new System.EventHandler(this.comboBox_BacklightLevel_Leave);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(480, 28);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(60, 12);
            this.label25.TabIndex = 4;
            this.label25.Text = "背光时间：";
            // 
            // comboBox_BacklightTime
            // 
            this.comboBox_BacklightTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BacklightTime.FormattingEnabled = true;
            this.comboBox_BacklightTime.Items.AddRange(new object[] {
            "常亮",
            "5秒",
            "10秒",
            "15秒",
            "20秒",
            "30秒"});
            this.comboBox_BacklightTime.Location = new System.Drawing.Point(570, 24);
            this.comboBox_BacklightTime.Name = "comboBox_BacklightTime";
            this.comboBox_BacklightTime.Size = new System.Drawing.Size(110, 20);
            this.comboBox_BacklightTime.TabIndex = 5;
            this.comboBox_BacklightTime.Leave += new System.EventHandler(this.comboBox_BacklightTime_Leave);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(18, 58);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(60, 12);
            this.label26.TabIndex = 6;
            this.label26.Text = "键盘锁定：";
            // 
            // comboBox_LockKeyTime
            // 
            this.comboBox_LockKeyTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LockKeyTime.FormattingEnabled = true;
            this.comboBox_LockKeyTime.Items.AddRange(new object[] {
            "手动",
            "5秒",
            "10秒",
            "15秒",
            "30秒"});
            this.comboBox_LockKeyTime.Location = new System.Drawing.Point(110, 54);
            this.comboBox_LockKeyTime.Name = "comboBox_LockKeyTime";
            this.comboBox_LockKeyTime.Size = new System.Drawing.Size(110, 20);
            this.comboBox_LockKeyTime.TabIndex = 7;
            this.comboBox_LockKeyTime.Leave += new System.EventHandler(this.comboBox_LockKeyTime_Leave);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(250, 58);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(60, 12);
            this.label27.TabIndex = 8;
            this.label27.Text = "语音播报：";
            // 
            // comboBox_Voicebroadcast
            // 
            this.comboBox_Voicebroadcast.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Voicebroadcast.FormattingEnabled = true;
            this.comboBox_Voicebroadcast.Items.AddRange(new object[] {
            "关闭",
            "开启"});
            this.comboBox_Voicebroadcast.Location = new System.Drawing.Point(340, 54);
            this.comboBox_Voicebroadcast.Name = "comboBox_Voicebroadcast";
            this.comboBox_Voicebroadcast.Size = new System.Drawing.Size(110, 20);
            this.comboBox_Voicebroadcast.TabIndex = 9;
            this.comboBox_Voicebroadcast.Leave += new System.EventHandler(this.comboBox_Voicebroadcast_Leave);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.groupBox8);
            this.groupBox7.Controls.Add(this.groupBox9);
            this.groupBox7.Controls.Add(this.groupBox10);
            this.groupBox7.Controls.Add(this.groupBox11);
            this.groupBox7.Location = new System.Drawing.Point(6, 6);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(770, 540);
            this.groupBox7.TabIndex = 0;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "信道信息";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.label28);
            this.groupBox8.Controls.Add(this.textBox_ZoneName);
            this.groupBox8.Controls.Add(this.button_ZoneFirst);
            this.groupBox8.Controls.Add(this.button_ZoneUp);
            this.groupBox8.Controls.Add(this.button_ZoneDown);
            this.groupBox8.Controls.Add(this.button_ZoneLast);
            this.groupBox8.Controls.Add(this.button_ZoneAdd);
            this.groupBox8.Controls.Add(this.button_ZoneDelete);
            this.groupBox8.Controls.Add(this.label29);
            this.groupBox8.Controls.Add(this.textBox_ChannelName);
            this.groupBox8.Controls.Add(this.button_ChannelFirst);
            this.groupBox8.Controls.Add(this.button_ChannelUp);
            this.groupBox8.Controls.Add(this.button_ChannelDown);
            this.groupBox8.Controls.Add(this.button_ChannelLast);
            this.groupBox8.Controls.Add(this.button_ChannelAdd);
            this.groupBox8.Controls.Add(this.button_ChannelDelete);
            this.groupBox8.Location = new System.Drawing.Point(12, 20);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(746, 90);
            this.groupBox8.TabIndex = 0;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "区域/信道";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(12, 28);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(60, 12);
            this.label28.TabIndex = 0;
            this.label28.Text = "区域名称：";
            // 
            // textBox_ZoneName
            // 
            this.textBox_ZoneName.Location = new System.Drawing.Point(90, 24);
            this.textBox_ZoneName.Name = "textBox_ZoneName";
            this.textBox_ZoneName.Size = new System.Drawing.Size(150, 21);
            this.textBox_ZoneName.TabIndex = 1;
            this.textBox_ZoneName.Enter += new System.EventHandler(this.textBox_ZoneName_Enter);
            this.textBox_ZoneName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_ZoneName_KeyPress);
            this.textBox_ZoneName.Leave += new System.EventHandler(this.textBox_ZoneName_Leave);
            // 
            // button_ZoneFirst
            // 
            this.button_ZoneFirst.Location = new System.Drawing.Point(256, 23);
            this.button_ZoneFirst.Name = "button_ZoneFirst";
            this.button_ZoneFirst.Size = new System.Drawing.Size(70, 23);
            this.button_ZoneFirst.TabIndex = 2;
            this.button_ZoneFirst.Text = "首个";
            this.button_ZoneFirst.UseVisualStyleBackColor = true;
            this.button_ZoneFirst.Click += new System.EventHandler(this.button_ZoneFirst_Click);
            // 
            // button_ZoneUp
            // 
            this.button_ZoneUp.Location = new System.Drawing.Point(332, 23);
            this.button_ZoneUp.Name = "button_ZoneUp";
            this.button_ZoneUp.Size = new System.Drawing.Size(70, 23);
            this.button_ZoneUp.TabIndex = 3;
            this.button_ZoneUp.Text = "上一个";
            this.button_ZoneUp.UseVisualStyleBackColor = true;
            this.button_ZoneUp.Click += new System.EventHandler(this.button_ZoneUp_Click);
            // 
            // button_ZoneDown
            // 
            this.button_ZoneDown.Location = new System.Drawing.Point(408, 23);
            this.button_ZoneDown.Name = "button_ZoneDown";
            this.button_ZoneDown.Size = new System.Drawing.Size(70, 23);
            this.button_ZoneDown.TabIndex = 4;
            this.button_ZoneDown.Text = "下一个";
            this.button_ZoneDown.UseVisualStyleBackColor = true;
            this.button_ZoneDown.Click += new System.EventHandler(this.button_ZoneDown_Click);
            // 
            // button_ZoneLast
            // 
            this.button_ZoneLast.Location = new System.Drawing.Point(484, 23);
            this.button_ZoneLast.Name = "button_ZoneLast";
            this.button_ZoneLast.Size = new System.Drawing.Size(70, 23);
            this.button_ZoneLast.TabIndex = 5;
            this.button_ZoneLast.Text = "末个";
            this.button_ZoneLast.UseVisualStyleBackColor = true;
            this.button_ZoneLast.Click += new System.EventHandler(this.button_ZoneLast_Click);
            // 
            // button_ZoneAdd
            // 
            this.button_ZoneAdd.Location = new System.Drawing.Point(580, 23);
            this.button_ZoneAdd.Name = "button_ZoneAdd";
            this.button_ZoneAdd.Size = new System.Drawing.Size(70, 23);
            this.button_ZoneAdd.TabIndex = 6;
            this.button_ZoneAdd.Text = "增加";
            this.button_ZoneAdd.UseVisualStyleBackColor = true;
            this.button_ZoneAdd.Click += new System.EventHandler(this.button_ZoneAdd_Click);
            // 
            // button_ZoneDelete
            // 
            this.button_ZoneDelete.Location = new System.Drawing.Point(656, 23);
            this.button_ZoneDelete.Name = "button_ZoneDelete";
            this.button_ZoneDelete.Size = new System.Drawing.Size(70, 23);
            this.button_ZoneDelete.TabIndex = 7;
            this.button_ZoneDelete.Text = "删除";
            this.button_ZoneDelete.UseVisualStyleBackColor = true;
            this.button_ZoneDelete.Click += new System.EventHandler(this.button_ZoneDelete_Click);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(12, 58);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(60, 12);
            this.label29.TabIndex = 8;
            this.label29.Text = "信道名称：";
            // 
            // textBox_ChannelName
            // 
            this.textBox_ChannelName.Location = new System.Drawing.Point(90, 54);
            this.textBox_ChannelName.Name = "textBox_ChannelName";
            this.textBox_ChannelName.Size = new System.Drawing.Size(150, 21);
            this.textBox_ChannelName.TabIndex = 9;
            this.textBox_ChannelName.Enter += new System.EventHandler(this.textBox_ChannelName_Enter);
            this.textBox_ChannelName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_ChannelName_KeyPress);
            this.textBox_ChannelName.Leave += new System.EventHandler(this.textBox_ChannelName_Leave);
            // 
            // button_ChannelFirst
            // 
            this.button_ChannelFirst.Location = new System.Drawing.Point(256, 53);
            this.button_ChannelFirst.Name = "button_ChannelFirst";
            this.button_ChannelFirst.Size = new System.Drawing.Size(70, 23);
            this.button_ChannelFirst.TabIndex = 10;
            this.button_ChannelFirst.Text = "首个";
            this.button_ChannelFirst.UseVisualStyleBackColor = true;
            this.button_ChannelFirst.Click += new System.EventHandler(this.button_ChannelFirst_Click);
            // 
            // button_ChannelUp
            // 
            this.button_ChannelUp.Location = new System.Drawing.Point(332, 53);
            this.button_ChannelUp.Name = "button_ChannelUp";
            this.button_ChannelUp.Size = new System.Drawing.Size(70, 23);
            this.button_ChannelUp.TabIndex = 11;
            this.button_ChannelUp.Text = "上一个";
            this.button_ChannelUp.UseVisualStyleBackColor = true;
            this.button_ChannelUp.Click += new System.EventHandler(this.button_ChannelUp_Click);
            // 
            // button_ChannelDown
            // 
            this.button_ChannelDown.Location = new System.Drawing.Point(408, 53);
            this.button_ChannelDown.Name = "button_ChannelDown";
            this.button_ChannelDown.Size = new System.Drawing.Size(70, 23);
            this.button_ChannelDown.TabIndex = 12;
            this.button_ChannelDown.Text = "下一个";
            this.button_ChannelDown.UseVisualStyleBackColor = true;
            this.button_ChannelDown.Click += new System.EventHandler(this.button_ChannelDown_Click);
            // 
            // button_ChannelLast
            // 
            this.button_ChannelLast.Location = new System.Drawing.Point(484, 53);
            this.button_ChannelLast.Name = "button_ChannelLast";
            this.button_ChannelLast.Size = new System.Drawing.Size(70, 23);
            this.button_ChannelLast.TabIndex = 13;
            this.button_ChannelLast.Text = "末个";
            this.button_ChannelLast.UseVisualStyleBackColor = true;
            this.button_ChannelLast.Click += new System.EventHandler(this.button_ChannelLast_Click);
            // 
            // button_ChannelAdd
            // 
            this.button_ChannelAdd.Location = new System.Drawing.Point(580, 53);
            this.button_ChannelAdd.Name = "button_ChannelAdd";
            this.button_ChannelAdd.Size = new System.Drawing.Size(70, 23);
            this.button_ChannelAdd.TabIndex = 14;
            this.button_ChannelAdd.Text = "增加";
            this.button_ChannelAdd.UseVisualStyleBackColor = true;
            this.button_ChannelAdd.Click += new System.EventHandler(this.button_ChannelAdd_Click);
            // 
            // button_ChannelDelete
            // 
            this.button_ChannelDelete.Location = new System.Drawing.Point(656, 53);
            this.button_ChannelDelete.Name = "button_ChannelDelete";
            this.button_ChannelDelete.Size = new System.Drawing.Size(70, 23);
            this.button_ChannelDelete.TabIndex = 15;
            this.button_ChannelDelete.Text = "删除";
            this.button_ChannelDelete.UseVisualStyleBackColor = true;
            this.button_ChannelDelete.Click += new System.EventHandler(this.button_ChannelDelete_Click);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.label30);
            this.groupBox9.Controls.Add(this.textBox_RxFreq);
            this.groupBox9.Controls.Add(this.label31);
            this.groupBox9.Controls.Add(this.textBox_TxFreq);
            this.groupBox9.Controls.Add(this.label32);
            this.groupBox9.Controls.Add(this.comboBox_WorkMode);
            this.groupBox9.Controls.Add(this.label33);
            this.groupBox9.Controls.Add(this.comboBox_PowerLevel);
            this.groupBox9.Controls.Add(this.label34);
            this.groupBox9.Controls.Add(this.comboBox_TxLimit);
            this.groupBox9.Controls.Add(this.checkBox_OnlyRx);
            this.groupBox9.Location = new System.Drawing.Point(12, 116);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(746, 90);
            this.groupBox9.TabIndex = 1;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "基本参数";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(12, 28);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(90, 12);
            this.label30.TabIndex = 0;
            this.label30.Text = "接收频率(MHz)：";
            // 
            // textBox_RxFreq
            // 
            this.textBox_RxFreq.Location = new System.Drawing.Point(120, 24);
            this.textBox_RxFreq.MaxLength = 9;
            this.textBox_RxFreq.Name = "textBox_RxFreq";
            this.textBox_RxFreq.Size = new System.Drawing.Size(110, 21);
            this.textBox_RxFreq.TabIndex = 1;
            this.textBox_RxFreq.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_RxFreq_KeyPress);
            this.textBox_RxFreq.Leave += new System.EventHandler(this.textBox_RxFreq_Leave);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(12, 58);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(90, 12);
            this.label31.TabIndex = 2;
            this.label31.Text = "发射频率(MHz)：";
            // 
            // textBox_TxFreq
            // 
            this.textBox_TxFreq.Location = new System.Drawing.Point(120, 54);
            this.textBox_TxFreq.MaxLength = 9;
            this.textBox_TxFreq.Name = "textBox_TxFreq";
            this.textBox_TxFreq.Size = new System.Drawing.Size(110, 21);
            this.textBox_TxFreq.TabIndex = 3;
            this.textBox_TxFreq.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_TxFreq_KeyPress);
            this.textBox_TxFreq.Leave += new System.EventHandler(this.textBox_TxFreq_Leave);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(256, 28);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(60, 12);
            this.label32.TabIndex = 4;
            this.label32.Text = "工作模式：";
            // 
            // comboBox_WorkMode
            // 
            this.comboBox_WorkMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_WorkMode.FormattingEnabled = true;
            this.comboBox_WorkMode.Items.AddRange(new object[] {
            "模拟",
            "数字"});
            this.comboBox_WorkMode.Location = new System.Drawing.Point(330, 24);
            this.comboBox_WorkMode.Name = "comboBox_WorkMode";
            this.comboBox_WorkMode.Size = new System.Drawing.Size(110, 20);
            this.comboBox_WorkMode.TabIndex = 5;
            this.comboBox_WorkMode.SelectedIndexChanged += new System.EventHandler(this.comboBox_WorkMode_SelectedIndexChanged);
            this.comboBox_WorkMode.Leave += new System.EventHandler(this.comboBox_WorkMode_Leave);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(256, 58);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(60, 12);
            this.label33.TabIndex = 6;
            this.label33.Text = "发射功率：";
            // 
            // comboBox_PowerLevel
            // 
            this.comboBox_PowerLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PowerLevel.FormattingEnabled = true;
            this.comboBox_PowerLevel.Items.AddRange(new object[] {
            "高",
            "低"});
            this.comboBox_PowerLevel.Location = new System.Drawing.Point(330, 54);
            this.comboBox_PowerLevel.Name = "comboBox_PowerLevel";
            this.comboBox_PowerLevel.Size = new System.Drawing.Size(110, 20);
            this.comboBox_PowerLevel.TabIndex = 7;
            this.comboBox_PowerLevel.Leave += new System.EventHandler(this.comboBox_PowerLevel_Leave);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(466, 28);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(60, 12);
            this.label34.TabIndex = 8;
            this.label34.Text = "发射限制：";
            // 
            // comboBox_TxLimit
            // 
            this.comboBox_TxLimit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TxLimit.FormattingEnabled = true;
            this.comboBox_TxLimit.Items.AddRange(new object[] {
            "无限制",
            "信道空闲",
            "色码匹配"});
            this.comboBox_TxLimit.Location = new System.Drawing.Point(540, 24);
            this.comboBox_TxLimit.Name = "comboBox_TxLimit";
            this.comboBox_TxLimit.Size = new System.Drawing.Size(110, 20);
            this.comboBox_TxLimit.TabIndex = 9;
            this.comboBox_TxLimit.Leave += new System.EventHandler(this.comboBox_TxLimit_Leave);
            // 
            // checkBox_OnlyRx
            // 
            this.checkBox_OnlyRx.AutoSize = true;
            this.checkBox_OnlyRx.Location = new System.Drawing.Point(468, 56);
            this.checkBox_OnlyRx.Name = "checkBox_OnlyRx";
            this.checkBox_OnlyRx.Size = new System.Drawing.Size(60, 16);
            this.checkBox_OnlyRx.TabIndex = 10;
            this.checkBox_OnlyRx.Text = "仅接收";
            this.checkBox_OnlyRx.UseVisualStyleBackColor = true;
            this.checkBox_OnlyRx.CheckedChanged += new System.EventHandler(this.checkBox_OnlyRx_CheckedChanged);
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.label35);
            this.groupBox10.Controls.Add(this.comboBox_Rx_CC);
            this.groupBox10.Controls.Add(this.label36);
            this.groupBox10.Controls.Add(this.comboBox_Tx_CC);
            this.groupBox10.Controls.Add(this.label39);
            this.groupBox10.Controls.Add(this.comboBox_SlotSelect);
            this.groupBox10.Controls.Add(this.label37);
            this.groupBox10.Controls.Add(this.comboBox_TxLinkman);
            this.groupBox10.Controls.Add(this.label38);
            this.groupBox10.Controls.Add(this.comboBox_RxGroupList);
            this.groupBox10.Controls.Add(this.label40);
            this.groupBox10.Controls.Add(this.checkBox_VoiceEncryptEnable);
            this.groupBox10.Controls.Add(this.numericUpDown_VoiceEncrypt);
            this.groupBox10.Controls.Add(this.checkBox_TDMA);
            this.groupBox10.Location = new System.Drawing.Point(12, 212);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(746, 150);
            this.groupBox10.TabIndex = 2;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "数字参数";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(12, 28);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(60, 12);
            this.label35.TabIndex = 0;
            this.label35.Text = "接收色码：";
            // 
            // comboBox_Rx_CC
            // 
            this.comboBox_Rx_CC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Rx_CC.FormattingEnabled = true;
            this.comboBox_Rx_CC.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15"});
            this.comboBox_Rx_CC.Location = new System.Drawing.Point(100, 24);
            this.comboBox_Rx_CC.Name = "comboBox_Rx_CC";
            this.comboBox_Rx_CC.Size = new System.Drawing.Size(110, 20);
            this.comboBox_Rx_CC.TabIndex = 1;
            this.comboBox_Rx_CC.Leave += new System.EventHandler(this.comboBox_Rx_CC_Leave);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(12, 58);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(60, 12);
            this.label36.TabIndex = 2;
            this.label36.Text = "发射色码：";
            // 
            // comboBox_Tx_CC
            // 
            this.comboBox_Tx_CC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Tx_CC.FormattingEnabled = true;
            this.comboBox_Tx_CC.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15"});
            this.comboBox_Tx_CC.Location = new System.Drawing.Point(100, 54);
            this.comboBox_Tx_CC.Name = "comboBox_Tx_CC";
            this.comboBox_Tx_CC.Size = new System.Drawing.Size(110, 20);
            this.comboBox_Tx_CC.TabIndex = 3;
            this.comboBox_Tx_CC.Leave += new System.EventHandler(this.comboBox_Tx_CC_Leave);
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(12, 88);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(60, 12);
            this.label39.TabIndex = 4;
            this.label39.Text = "时隙选择：";
            // 
            // comboBox_SlotSelect
            // 
            this.comboBox_SlotSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SlotSelect.FormattingEnabled = true;
            this.comboBox_SlotSelect.Items.AddRange(new object[] {
            "时隙1",
            "时隙2"});
            this.comboBox_SlotSelect.Location = new System.Drawing.Point(100, 84);
            this.comboBox_SlotSelect.Name = "comboBox_SlotSelect";
            this.comboBox_SlotSelect.Size = new System.Drawing.Size(110, 20);
            this.comboBox_SlotSelect.TabIndex = 5;
            this.comboBox_SlotSelect.Leave += new System.EventHandler(this.comboBox_SlotSelect_Leave);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(250, 28);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(72, 12);
            this.label37.TabIndex = 6;
            this.label37.Text = "发射联系人：";
            // 
            // comboBox_TxLinkman
            // 
            this.comboBox_TxLinkman.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TxLinkman.FormattingEnabled = true;
            this.comboBox_TxLinkman.Location = new System.Drawing.Point(340, 24);
            this.comboBox_TxLinkman.Name = "comboBox_TxLinkman";
            this.comboBox_TxLinkman.Size = new System.Drawing.Size(150, 20);
            this.comboBox_TxLinkman.TabIndex = 7;
            this.comboBox_TxLinkman.Leave += new System.EventHandler(this.comboBox_TxLinkman_Leave);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(250, 58);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(72, 12);
            this.label38.TabIndex = 8;
            this.label38.Text = "接收组列表：";
            // 
            // comboBox_RxGroupList
            // 
            this.comboBox_RxGroupList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RxGroupList.FormattingEnabled = true;
            this.comboBox_RxGroupList.Location = new System.Drawing.Point(340, 54);
            this.comboBox_RxGroupList.Name = "comboBox_RxGroupList";
            this.comboBox_RxGroupList.Size = new System.Drawing.Size(150, 20);
            this.comboBox_RxGroupList.TabIndex = 9;
            this.comboBox_RxGroupList.Leave += new System.EventHandler(this.comboBox_RxGroupList_Leave);
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(250, 88);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(60, 12);
            this.label40.TabIndex = 10;
            this.label40.Text = "加密密钥：";
            // 
            // checkBox_VoiceEncryptEnable
            // 
            this.checkBox_VoiceEncryptEnable.AutoSize = true;
            this.checkBox_VoiceEncryptEnable.Location = new System.Drawing.Point(520, 26);
            this.checkBox_VoiceEncryptEnable.Name = "checkBox_VoiceEncryptEnable";
            this.checkBox_VoiceEncryptEnable.Size = new System.Drawing.Size(72, 16);
            this.checkBox_VoiceEncryptEnable.TabIndex = 11;
            this.checkBox_VoiceEncryptEnable.Text = "语音加密";
            this.checkBox_VoiceEncryptEnable.UseVisualStyleBackColor = true;
            this.checkBox_VoiceEncryptEnable.CheckedChanged += new System.EventHandler(this.checkBox_VoiceEncryptEnable_CheckedChanged);
            // 
            // numericUpDown_VoiceEncrypt
            // 
            this.numericUpDown_VoiceEncrypt.Location = new System.Drawing.Point(340, 84);
            this.numericUpDown_VoiceEncrypt.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_VoiceEncrypt.Name = "numericUpDown_VoiceEncrypt";
            this.numericUpDown_VoiceEncrypt.Size = new System.Drawing.Size(150, 21);
            this.numericUpDown_VoiceEncrypt.TabIndex = 12;
            this.numericUpDown_VoiceEncrypt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericUpDown_VoiceEncrypt_KeyPress);
            this.numericUpDown_VoiceEncrypt.Leave += new System.EventHandler(this.numericUpDown_VoiceEncrypt_Leave);
            // 
            // checkBox_TDMA
            // 
            this.checkBox_TDMA.AutoSize = true;
            this.checkBox_TDMA.Location = new System.Drawing.Point(520, 56);
            this.checkBox_TDMA.Name = "checkBox_TDMA";
            this.checkBox_TDMA.Size = new System.Drawing.Size(60, 16);
            this.checkBox_TDMA.TabIndex = 13;
            this.checkBox_TDMA.Text = "双时隙";
            this.checkBox_TDMA.UseVisualStyleBackColor = true;
            this.checkBox_TDMA.CheckedChanged += new System.EventHandler(this.checkBox_TDMA_CheckedChanged);
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.label41);
            this.groupBox11.Controls.Add(this.comboBox_BandWidth);
            this.groupBox11.Controls.Add(this.checkBox_Compand);
            this.groupBox11.Controls.Add(this.checkBox_Emphasize);
            this.groupBox11.Controls.Add(this.label42);
            this.groupBox11.Controls.Add(this.comboBox_RxSubType);
            this.groupBox11.Controls.Add(this.label44);
            this.groupBox11.Controls.Add(this.comboBox_Rx_CTCSS);
            this.groupBox11.Controls.Add(this.label55);
            this.groupBox11.Controls.Add(this.comboBox_Rx_DCS);
            this.groupBox11.Controls.Add(this.label43);
            this.groupBox11.Controls.Add(this.comboBox_TxSubType);
            this.groupBox11.Controls.Add(this.label56);
            this.groupBox11.Controls.Add(this.comboBox_Tx_CTCSS);
            this.groupBox11.Controls.Add(this.label57);
            this.groupBox11.Controls.Add(this.comboBox_Tx_DCS);
            this.groupBox11.Location = new System.Drawing.Point(12, 368);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(746, 150);
            this.groupBox11.TabIndex = 3;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "模拟参数";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(12, 28);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(36, 12);
            this.label41.TabIndex = 0;
            this.label41.Text = "带宽：";
            // 
            // comboBox_BandWidth
            // 
            this.comboBox_BandWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BandWidth.FormattingEnabled = true;
            this.comboBox_BandWidth.Items.AddRange(new object[] {
            "宽带",
            "窄带"});
            this.comboBox_BandWidth.Location = new System.Drawing.Point(100, 24);
            this.comboBox_BandWidth.Name = "comboBox_BandWidth";
            this.comboBox_BandWidth.Size = new System.Drawing.Size(110, 20);
            this.comboBox_BandWidth.TabIndex = 1;
            this.comboBox_BandWidth.Leave += new System.EventHandler(this.comboBox_BandWidth_Leave);
            // 
            // checkBox_Compand
            // 
            this.checkBox_Compand.AutoSize = true;
            this.checkBox_Compand.Location = new System.Drawing.Point(14, 58);
            this.checkBox_Compand.Name = "checkBox_Compand";
            this.checkBox_Compand.Size = new System.Drawing.Size(48, 16);
            this.checkBox_Compand.TabIndex = 2;
            this.checkBox_Compand.Text = "压扩";
            this.checkBox_Compand.UseVisualStyleBackColor = true;
            this.checkBox_Compand.CheckedChanged += new System.EventHandler(this.checkBox_Compand_CheckedChanged);
            // 
            // checkBox_Emphasize
            // 
            this.checkBox_Emphasize.AutoSize = true;
            this.checkBox_Emphasize.Location = new System.Drawing.Point(14, 88);
            this.checkBox_Emphasize.Name = "checkBox_Emphasize";
            this.checkBox_Emphasize.Size = new System.Drawing.Size(102, 16);
            this.checkBox_Emphasize.TabIndex = 3;
            this.checkBox_Emphasize.Text = "预加重/去加重";
            this.checkBox_Emphasize.UseVisualStyleBackColor = true;
            this.checkBox_Emphasize.CheckedChanged += new System.EventHandler(this.checkBox_Emphasize_CheckedChanged);
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(250, 28);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(84, 12);
            this.label42.TabIndex = 4;
            this.label42.Text = "接收亚音类型：";
            // 
            // comboBox_RxSubType
            // 
            this.comboBox_RxSubType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RxSubType.FormattingEnabled = true;
            this.comboBox_RxSubType.Items.AddRange(new object[] {
            "无",
            "CTCSS",
            "DCS正码",
            "DCS反码"});
            this.comboBox_RxSubType.Location = new System.Drawing.Point(350, 24);
            this.comboBox_RxSubType.Name = "comboBox_RxSubType";
            this.comboBox_RxSubType.Size = new System.Drawing.Size(110, 20);
            this.comboBox_RxSubType.TabIndex = 5;
            this.comboBox_RxSubType.SelectedIndexChanged += new System.EventHandler(this.comboBox_RxSubType_SelectedIndexChanged);
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(250, 58);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(66, 12);
            this.label44.TabIndex = 6;
            this.label44.Text = "接收CTCSS：";
            // 
            // comboBox_Rx_CTCSS
            // 
            this.comboBox_Rx_CTCSS.FormattingEnabled = true;
            this.comboBox_Rx_CTCSS.Items.AddRange(new object[] {
            "67.0",
            "69.3",
            "71.9",
            "74.4",
            "77.0",
            "79.7",
            "82.5",
            "85.4",
            "88.5",
            "91.5",
            "94.8",
            "97.4",
            "100.0",
            "103.5",
            "107.2",
            "110.9",
            "114.8",
            "118.8",
            "123.0",
            "127.3",
            "131.8",
            "136.5",
            "141.3",
            "146.2",
            "151.4",
            "156.7",
            "159.8",
            "162.2",
            "165.5",
            "167.9",
            "171.3",
            "173.8",
            "177.3",
            "179.9",
            "183.5",
            "186.2",
            "189.9",
            "192.8",
            "196.6",
            "199.5",
            "203.5",
            "206.5",
            "210.7",
            "218.1",
            "225.7",
            "229.1",
            "233.6",
            "241.8",
            "250.3",
            "254.1"});
            this.comboBox_Rx_CTCSS.Location = new System.Drawing.Point(350, 54);
            this.comboBox_Rx_CTCSS.Name = "comboBox_Rx_CTCSS";
            this.comboBox_Rx_CTCSS.Size = new System.Drawing.Size(110, 20);
            this.comboBox_Rx_CTCSS.TabIndex = 7;
            this.comboBox_Rx_CTCSS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_Rx_CTCSS_KeyPress);
            this.comboBox_Rx_CTCSS.Leave += new System.EventHandler(this.comboBox_Rx_CTCSS_Leave);
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(250, 88);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(54, 12);
            this.label55.TabIndex = 8;
            this.label55.Text = "接收DCS：";
            // 
            // comboBox_Rx_DCS
            // 
            this.comboBox_Rx_DCS.FormattingEnabled = true;
            this.comboBox_Rx_DCS.Items.AddRange(new object[] {
            "023",
            "025",
            "026",
            "031",
            "032",
            "036",
            "043",
            "047",
            "051",
            "053",
            "054",
            "065",
            "071",
            "072",
            "073",
            "074",
            "114",
            "115",
            "116",
            "122",
            "125",
            "131",
            "132",
            "134",
            "143",
            "145",
            "152",
            "155",
            "156",
            "162",
            "165",
            "172",
            "174",
            "205",
            "212",
            "223",
            "225",
            "226",
            "243",
            "244",
            "245",
            "246",
            "251",
            "252",
            "255",
            "261",
            "263",
            "265",
            "266",
            "271",
            "274",
            "306",
            "311",
            "315",
            "325",
            "331",
            "332",
            "343",
            "346",
            "351",
            "356",
            "364",
            "365",
            "371",
            "411",
            "412",
            "413",
            "423",
            "431",
            "432",
            "445",
            "446",
            "452",
            "454",
            "455",
            "462",
            "464",
            "465",
            "466",
            "503",
            "506",
            "516",
            "523",
            "526",
            "532",
            "546",
            "565",
            "606",
            "612",
            "624",
            "627",
            "631",
            "632",
            "654",
            "662",
            "664",
            "703",
            "712",
            "723",
            "731",
            "732",
            "734",
            "743",
            "754"});
            this.comboBox_Rx_DCS.Location = new System.Drawing.Point(350, 84);
            this.comboBox_Rx_DCS.Name = "comboBox_Rx_DCS";
            this.comboBox_Rx_DCS.Size = new System.Drawing.Size(110, 20);
            this.comboBox_Rx_DCS.TabIndex = 9;
            this.comboBox_Rx_DCS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_Rx_DCS_KeyPress);
            this.comboBox_Rx_DCS.Leave += new System.EventHandler(this.comboBox_Rx_DCS_Leave);
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(490, 28);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(84, 12);
            this.label43.TabIndex = 10;
            this.label43.Text = "发射亚音类型：";
            // 
            // comboBox_TxSubType
            // 
            this.comboBox_TxSubType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TxSubType.FormattingEnabled = true;
            this.comboBox_TxSubType.Items.AddRange(new object[] {
            "无",
            "CTCSS",
            "DCS正码",
            "DCS反码"});
            this.comboBox_TxSubType.Location = new System.Drawing.Point(590, 24);
            this.comboBox_TxSubType.Name = "comboBox_TxSubType";
            this.comboBox_TxSubType.Size = new System.Drawing.Size(110, 20);
            this.comboBox_TxSubType.TabIndex = 11;
            this.comboBox_TxSubType.SelectedIndexChanged += new System.EventHandler(this.comboBox_TxSubType_SelectedIndexChanged);
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(490, 58);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(66, 12);
            this.label56.TabIndex = 12;
            this.label56.Text = "发射CTCSS：";
            // 
            // comboBox_Tx_CTCSS
            // 
            this.comboBox_Tx_CTCSS.FormattingEnabled = true;
            this.comboBox_Tx_CTCSS.Items.AddRange(new object[] {
            "67.0",
            "69.3",
            "71.9",
            "74.4",
            "77.0",
            "79.7",
            "82.5",
            "85.4",
            "88.5",
            "91.5",
            "94.8",
            "97.4",
            "100.0",
            "103.5",
            "107.2",
            "110.9",
            "114.8",
            "118.8",
            "123.0",
            "127.3",
            "131.8",
            "136.5",
            "141.3",
            "146.2",
            "151.4",
            "156.7",
            "159.8",
            "162.2",
            "165.5",
            "167.9",
            "171.3",
            "173.8",
            "177.3",
            "179.9",
            "183.5",
            "186.2",
            "189.9",
            "192.8",
            "196.6",
            "199.5",
            "203.5",
            "206.5",
            "210.7",
            "218.1",
            "225.7",
            "229.1",
            "233.6",
            "241.8",
            "250.3",
            "254.1"});
            this.comboBox_Tx_CTCSS.Location = new System.Drawing.Point(590, 54);
            this.comboBox_Tx_CTCSS.Name = "comboBox_Tx_CTCSS";
            this.comboBox_Tx_CTCSS.Size = new System.Drawing.Size(110, 20);
            this.comboBox_Tx_CTCSS.TabIndex = 13;
            this.comboBox_Tx_CTCSS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_Tx_CTCSS_KeyPress);
            this.comboBox_Tx_CTCSS.Leave += new System.EventHandler(this.comboBox_Tx_CTCSS_Leave);
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(490, 88);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(54, 12);
            this.label57.TabIndex = 14;
            this.label57.Text = "发射DCS：";
            // 
            // comboBox_Tx_DCS
            // 
            this.comboBox_Tx_DCS.FormattingEnabled = true;
            this.comboBox_Tx_DCS.Items.AddRange(new object[] {
            "023",
            "025",
            "026",
            "031",
            "032",
            "036",
            "043",
            "047",
            "051",
            "053",
            "054",
            "065",
            "071",
            "072",
            "073",
            "074",
            "114",
            "115",
            "116",
            "122",
            "125",
            "131",
            "132",
            "134",
            "143",
            "145",
            "152",
            "155",
            "156",
            "162",
            "165",
            "172",
            "174",
            "205",
            "212",
            "223",
            "225",
            "226",
            "243",
            "244",
            "245",
            "246",
            "251",
            "252",
            "255",
            "261",
            "263",
            "265",
            "266",
            "271",
            "274",
            "306",
            "311",
            "315",
            "325",
            "331",
            "332",
            "343",
            "346",
            "351",
            "356",
            "364",
            "365",
            "371",
            "411",
            "412",
            "413",
            "423",
            "431",
            "432",
            "445",
            "446",
            "452",
            "454",
            "455",
            "462",
            "464",
            "465",
            "466",
            "503",
            "506",
            "516",
            "523",
            "526",
            "532",
            "546",
            "565",
            "606",
            "612",
            "624",
            "627",
            "631",
            "632",
            "654",
            "662",
            "664",
            "703",
            "712",
            "723",
            "731",
            "732",
            "734",
            "743",
            "754"});
            this.comboBox_Tx_DCS.Location = new System.Drawing.Point(590, 84);
            this.comboBox_Tx_DCS.Name = "comboBox_Tx_DCS";
            this.comboBox_Tx_DCS.Size = new System.Drawing.Size(110, 20);
            this.comboBox_Tx_DCS.TabIndex = 15;
            this.comboBox_Tx_DCS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_Tx_DCS_KeyPress);
            this.comboBox_Tx_DCS.Leave += new System.EventHandler(this.comboBox_Tx_DCS_Leave);
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.dataGridView1);
            this.groupBox14.Controls.Add(this.button_LinkmanAdd);
            this.groupBox14.Controls.Add(this.button_LinkmanInsert);
            this.groupBox14.Controls.Add(this.button_LinkmanDelete);
            this.groupBox14.Location = new System.Drawing.Point(6, 6);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(600, 540);
            this.groupBox14.TabIndex = 0;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "联系人";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3});
            this.dataGridView1.Location = new System.Drawing.Point(12, 20);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersWidth = 60;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(480, 508);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.dataGridView1.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellLeave);
            this.dataGridView1.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView1_EditingControlShowing);
            this.dataGridView1.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView1_RowPostPaint);
            // 
            // button_LinkmanAdd
            // 
            this.button_LinkmanAdd.Location = new System.Drawing.Point(506, 20);
            this.button_LinkmanAdd.Name = "button_LinkmanAdd";
            this.button_LinkmanAdd.Size = new System.Drawing.Size(80, 23);
            this.button_LinkmanAdd.TabIndex = 1;
            this.button_LinkmanAdd.Text = "增加";
            this.button_LinkmanAdd.UseVisualStyleBackColor = true;
            this.button_LinkmanAdd.Click += new System.EventHandler(this.button_LinkmanAdd_Click);
            // 
            // button_LinkmanInsert
            // 
            this.button_LinkmanInsert.Location = new System.Drawing.Point(506, 56);
            this.button_LinkmanInsert.Name = "button_LinkmanInsert";
            this.button_LinkmanInsert.Size = new System.Drawing.Size(80, 23);
            this.button_LinkmanInsert.TabIndex = 2;
            this.button_LinkmanInsert.Text = "插入";
            this.button_LinkmanInsert.UseVisualStyleBackColor = true;
            this.button_LinkmanInsert.Click += new System.EventHandler(this.button_LinkmanInsert_Click);
            // 
            // button_LinkmanDelete
            // 
            this.button_LinkmanDelete.Location = new System.Drawing.Point(506, 92);
            this.button_LinkmanDelete.Name = "button_LinkmanDelete";
            this.button_LinkmanDelete.Size = new System.Drawing.Size(80, 23);
            this.button_LinkmanDelete.TabIndex = 3;
            this.button_LinkmanDelete.Text = "删除";
            this.button_LinkmanDelete.UseVisualStyleBackColor = true;
            this.button_LinkmanDelete.Click += new System.EventHandler(this.button_LinkmanDelete_Click);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "别名";
            this.Column1.Name = "Column1";
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column1.Width = 160;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "呼叫类型";
            this.Column2.Items.AddRange(new object[] {
            "个呼",
            "组呼",
            "全呼"});
            this.Column2.Name = "Column2";
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column2.Width = 100;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "ID";
            this.Column3.Name = "Column3";
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column3.Width = 120;
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.label49);
            this.groupBox12.Controls.Add(this.textBox_RxGroupListName);
            this.groupBox12.Controls.Add(this.button_RxGroupListFirst);
            this.groupBox12.Controls.Add(this.button_RxGroupListUp);
            this.groupBox12.Controls.Add(this.button_RxGroupListDown);
            this.groupBox12.Controls.Add(this.button_RxGroupListLast);
            this.groupBox12.Controls.Add(this.button_RxGroupListAdd);
            this.groupBox12.Controls.Add(this.button_RxGroupListDelete);
            this.groupBox12.Controls.Add(this.label50);
            this.groupBox12.Controls.Add(this.listView_RxGroupListUsableMember);
            this.groupBox12.Controls.Add(this.button_RxGroupListMemberAdd);
            this.groupBox12.Controls.Add(this.button_RxGroupListMemberDelete);
            this.groupBox12.Controls.Add(this.label51);
            this.groupBox12.Controls.Add(this.listView_RxGroupListMember);
            this.groupBox12.Location = new System.Drawing.Point(6, 6);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(600, 540);
            this.groupBox12.TabIndex = 0;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "接收组列表";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(12, 28);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(72, 12);
            this.label49.TabIndex = 0;
            this.label49.Text = "接收组名称：";
            // 
            // textBox_RxGroupListName
            // 
            this.textBox_RxGroupListName.Location = new System.Drawing.Point(100, 24);
            this.textBox_RxGroupListName.Name = "textBox_RxGroupListName";
            this.textBox_RxGroupListName.Size = new System.Drawing.Size(150, 21);
            this.textBox_RxGroupListName.TabIndex = 1;
            this.textBox_RxGroupListName.Enter += new System.EventHandler(this.textBox_RxGroupListName_Enter);
            this.textBox_RxGroupListName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_RxGroupListName_KeyPress);
            this.textBox_RxGroupListName.Leave += new System.EventHandler(this.textBox_RxGroupListName_Leave);
            // 
            // button_RxGroupListFirst
            // 
            this.button_RxGroupListFirst.Location = new System.Drawing.Point(12, 56);
            this.button_RxGroupListFirst.Name = "button_RxGroupListFirst";
            this.button_RxGroupListFirst.Size = new System.Drawing.Size(70, 23);
            this.button_RxGroupListFirst.TabIndex = 2;
            this.button_RxGroupListFirst.Text = "首个";
            this.button_RxGroupListFirst.UseVisualStyleBackColor = true;
            this.button_RxGroupListFirst.Click += new System.EventHandler(this.button_RxGroupListFirst_Click);
            // 
            // button_RxGroupListUp
            // 
            this.button_RxGroupListUp.Location = new System.Drawing.Point(88, 56);
            this.button_RxGroupListUp.Name = "button_RxGroupListUp";
            this.button_RxGroupListUp.Size = new System.Drawing.Size(70, 23);
            this.button_RxGroupListUp.TabIndex = 3;
            this.button_RxGroupListUp.Text = "上一个";
            this.button_RxGroupListUp.UseVisualStyleBackColor = true;
            this.button_RxGroupListUp.Click += new System.EventHandler(this.button_RxGroupListUp_Click);
            // 
            // button_RxGroupListDown
            // 
            this.button_RxGroupListDown.Location = new System.Drawing.Point(164, 56);
            this.button_RxGroupListDown.Name = "button_RxGroupListDown";
            this.button_RxGroupListDown.Size = new System.Drawing.Size(70, 23);
            this.button_RxGroupListDown.TabIndex = 4;
            this.button_RxGroupListDown.Text = "下一个";
            this.button_RxGroupListDown.UseVisualStyleBackColor = true;
            this.button_RxGroupListDown.Click += new System.EventHandler(this.button_RxGroupListDown_Click);
            // 
            // button_RxGroupListLast
            // 
            this.button_RxGroupListLast.Location = new System.Drawing.Point(240, 56);
            this.button_RxGroupListLast.Name = "button_RxGroupListLast";
            this.button_RxGroupListLast.Size = new System.Drawing.Size(70, 23);
            this.button_RxGroupListLast.TabIndex = 5;
            this.button_RxGroupListLast.Text = "末个";
            this.button_RxGroupListLast.UseVisualStyleBackColor = true;
            this.button_RxGroupListLast.Click += new System.EventHandler(this.button_RxGroupListLast_Click);
            // 
            // button_RxGroupListAdd
            // 
            this.button_RxGroupListAdd.Location = new System.Drawing.Point(336, 56);
            this.button_RxGroupListAdd.Name = "button_RxGroupListAdd";
            this.button_RxGroupListAdd.Size = new System.Drawing.Size(70, 23);
            this.button_RxGroupListAdd.TabIndex = 6;
            this.button_RxGroupListAdd.Text = "增加";
            this.button_RxGroupListAdd.UseVisualStyleBackColor = true;
            this.button_RxGroupListAdd.Click += new System.EventHandler(this.button_RxGroupListAdd_Click);
            // 
            // button_RxGroupListDelete
            // 
            this.button_RxGroupListDelete.Location = new System.Drawing.Point(412, 56);
            this.button_RxGroupListDelete.Name = "button_RxGroupListDelete";
            this.button_RxGroupListDelete.Size = new System.Drawing.Size(70, 23);
            this.button_RxGroupListDelete.TabIndex = 7;
            this.button_RxGroupListDelete.Text = "删除";
            this.button_RxGroupListDelete.UseVisualStyleBackColor = true;
            this.button_RxGroupListDelete.Click += new System.EventHandler(this.button_RxGroupListDelete_Click);
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(12, 96);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(72, 12);
            this.label50.TabIndex = 8;
            this.label50.Text = "可用联系人：";
            // 
            // listView_RxGroupListUsableMember
            // 
            this.listView_RxGroupListUsableMember.Location = new System.Drawing.Point(12, 114);
            this.listView_RxGroupListUsableMember.FullRowSelect = true;
            this.listView_RxGroupListUsableMember.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listView_RxGroupListUsableMember.HideSelection = false;
            this.listView_RxGroupListUsableMember.MultiSelect = false;
            this.listView_RxGroupListUsableMember.Name = "listView_RxGroupListUsableMember";
            this.listView_RxGroupListUsableMember.Size = new System.Drawing.Size(160, 300);
            this.listView_RxGroupListUsableMember.TabIndex = 9;
            this.listView_RxGroupListUsableMember.UseCompatibleStateImageBehavior = false;
            this.listView_RxGroupListUsableMember.View = System.Windows.Forms.View.Details;
            this.listView_RxGroupListUsableMember.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listView_RxGroupListUsableMember_ItemSelectionChanged);
            this.listView_RxGroupListUsableMember.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listView_RxGroupListUsableMember_MouseUp);
            // 
            // button_RxGroupListMemberAdd
            // 
            this.button_RxGroupListMemberAdd.Location = new System.Drawing.Point(186, 200);
            this.button_RxGroupListMemberAdd.Name = "button_RxGroupListMemberAdd";
            this.button_RxGroupListMemberAdd.Size = new System.Drawing.Size(90, 23);
            this.button_RxGroupListMemberAdd.TabIndex = 10;
            this.button_RxGroupListMemberAdd.Text = "添加 >>";
            this.button_RxGroupListMemberAdd.UseVisualStyleBackColor = true;
            this.button_RxGroupListMemberAdd.Click += new System.EventHandler(this.button_RxGroupListMemberAdd_Click);
            // 
            // button_RxGroupListMemberDelete
            // 
            this.button_RxGroupListMemberDelete.Location = new System.Drawing.Point(186, 240);
            this.button_RxGroupListMemberDelete.Name = "button_RxGroupListMemberDelete";
            this.button_RxGroupListMemberDelete.Size = new System.Drawing.Size(90, 23);
            this.button_RxGroupListMemberDelete.TabIndex = 11;
            this.button_RxGroupListMemberDelete.Text = "<< 删除";
            this.button_RxGroupListMemberDelete.UseVisualStyleBackColor = true;
            this.button_RxGroupListMemberDelete.Click += new System.EventHandler(this.button_RxGroupListMemberDelete_Click);
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(290, 96);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(72, 12);
            this.label51.TabIndex = 12;
            this.label51.Text = "接收组成员：";
            // 
            // listView_RxGroupListMember
            // 
            this.listView_RxGroupListMember.Location = new System.Drawing.Point(290, 114);
            this.listView_RxGroupListMember.FullRowSelect = true;
            this.listView_RxGroupListMember.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listView_RxGroupListMember.HideSelection = false;
            this.listView_RxGroupListMember.MultiSelect = false;
            this.listView_RxGroupListMember.Name = "listView_RxGroupListMember";
            this.listView_RxGroupListMember.Size = new System.Drawing.Size(160, 300);
            this.listView_RxGroupListMember.TabIndex = 13;
            this.listView_RxGroupListMember.UseCompatibleStateImageBehavior = false;
            this.listView_RxGroupListMember.View = System.Windows.Forms.View.Details;
            this.listView_RxGroupListMember.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listView_RxGroupListMember_ItemSelectionChanged);
            this.listView_RxGroupListMember.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listView_RxGroupListMember_MouseUp);
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.dataGridView2);
            this.groupBox15.Controls.Add(this.button_SMS_Add);
            this.groupBox15.Controls.Add(this.button_SMS_Insert);
            this.groupBox15.Controls.Add(this.button_SMS_Delete);
            this.groupBox15.Location = new System.Drawing.Point(6, 6);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(600, 540);
            this.groupBox15.TabIndex = 0;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "短消息";
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.AllowUserToResizeRows = false;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column4});
            this.dataGridView2.Location = new System.Drawing.Point(12, 20);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.RowHeadersWidth = 60;
            this.dataGridView2.RowTemplate.Height = 23;
            this.dataGridView2.Size = new System.Drawing.Size(480, 508);
            this.dataGridView2.TabIndex = 0;
            this.dataGridView2.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellLeave);
            this.dataGridView2.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView2_EditingControlShowing);
            this.dataGridView2.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView2_RowPostPaint);
            // 
            // button_SMS_Add
            // 
            this.button_SMS_Add.Location = new System.Drawing.Point(506, 20);
            this.button_SMS_Add.Name = "button_SMS_Add";
            this.button_SMS_Add.Size = new System.Drawing.Size(80, 23);
            this.button_SMS_Add.TabIndex = 1;
            this.button_SMS_Add.Text = "增加";
            this.button_SMS_Add.UseVisualStyleBackColor = true;
            this.button_SMS_Add.Click += new System.EventHandler(this.button_SMS_Add_Click);
            // 
            // button_SMS_Insert
            // 
            this.button_SMS_Insert.Location = new System.Drawing.Point(506, 56);
            this.button_SMS_Insert.Name = "button_SMS_Insert";
            this.button_SMS_Insert.Size = new System.Drawing.Size(80, 23);
            this.button_SMS_Insert.TabIndex = 2;
            this.button_SMS_Insert.Text = "插入";
            this.button_SMS_Insert.UseVisualStyleBackColor = true;
            this.button_SMS_Insert.Click += new System.EventHandler(this.button_SMS_Insert_Click);
            // 
            // button_SMS_Delete
            // 
            this.button_SMS_Delete.Location = new System.Drawing.Point(506, 92);
            this.button_SMS_Delete.Name = "button_SMS_Delete";
            this.button_SMS_Delete.Size = new System.Drawing.Size(80, 23);
            this.button_SMS_Delete.TabIndex = 3;
            this.button_SMS_Delete.Text = "删除";
            this.button_SMS_Delete.UseVisualStyleBackColor = true;
            this.button_SMS_Delete.Click += new System.EventHandler(this.button_SMS_Delete_Click);
            // 
            // Column4
            // 
            this.Column4.HeaderText = "短消息内容";
            this.Column4.Name = "Column4";
            this.Column4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column4.Width = 400;
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.label54);
            this.groupBox13.Controls.Add(this.textBox_ScanListName);
            this.groupBox13.Controls.Add(this.button_ScanListFirst);
            this.groupBox13.Controls.Add(this.button_ScanListUp);
            this.groupBox13.Controls.Add(this.button_ScanListDown);
            this.groupBox13.Controls.Add(this.button_ScanlistLast);
            this.groupBox13.Controls.Add(this.button_ScanListAdd);
            this.groupBox13.Controls.Add(this.button_ScanListDelete);
            this.groupBox13.Controls.Add(this.label53);
            this.groupBox13.Controls.Add(this.listView_ScanListUsableMember);
            this.groupBox13.Controls.Add(this.button_ScanListMemberAdd);
            this.groupBox13.Controls.Add(this.button_ScanListMemberDelete);
            this.groupBox13.Controls.Add(this.label52);
            this.groupBox13.Controls.Add(this.listView_ScanListMember);
            this.groupBox13.Location = new System.Drawing.Point(6, 6);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(600, 540);
            this.groupBox13.TabIndex = 0;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "扫描列表";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(12, 28);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(84, 12);
            this.label54.TabIndex = 0;
            this.label54.Text = "扫描列表名称：";
            // 
            // textBox_ScanListName
            // 
            this.textBox_ScanListName.Location = new System.Drawing.Point(110, 24);
            this.textBox_ScanListName.Name = "textBox_ScanListName";
            this.textBox_ScanListName.Size = new System.Drawing.Size(150, 21);
            this.textBox_ScanListName.TabIndex = 1;
            this.textBox_ScanListName.Enter += new System.EventHandler(this.textBox_ScanListName_Enter);
            this.textBox_ScanListName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_ScanListName_KeyPress);
            this.textBox_ScanListName.Leave += new System.EventHandler(this.textBox_ScanListName_Leave);
            // 
            // button_ScanListFirst
            // 
            this.button_ScanListFirst.Location = new System.Drawing.Point(12, 56);
            this.button_ScanListFirst.Name = "button_ScanListFirst";
            this.button_ScanListFirst.Size = new System.Drawing.Size(70, 23);
            this.button_ScanListFirst.TabIndex = 2;
            this.button_ScanListFirst.Text = "首个";
            this.button_ScanListFirst.UseVisualStyleBackColor = true;
            this.button_ScanListFirst.Click += new System.EventHandler(this.button_ScanListFirst_Click);
            // 
            // button_ScanListUp
            // 
            this.button_ScanListUp.Location = new System.Drawing.Point(88, 56);
            this.button_ScanListUp.Name = "button_ScanListUp";
            this.button_ScanListUp.Size = new System.Drawing.Size(70, 23);
            this.button_ScanListUp.TabIndex = 3;
            this.button_ScanListUp.Text = "上一个";
            this.button_ScanListUp.UseVisualStyleBackColor = true;
            this.button_ScanListUp.Click += new System.EventHandler(this.button_ScanListUp_Click);
            // 
            // button_ScanListDown
            // 
            this.button_ScanListDown.Location = new System.Drawing.Point(164, 56);
            this.button_ScanListDown.Name = "button_ScanListDown";
            this.button_ScanListDown.Size = new System.Drawing.Size(70, 23);
            this.button_ScanListDown.TabIndex = 4;
            this.button_ScanListDown.Text = "下一个";
            this.button_ScanListDown.UseVisualStyleBackColor = true;
            this.button_ScanListDown.Click += new System.EventHandler(this.button_ScanListDown_Click);
            // 
            // button_ScanlistLast
            // 
            this.button_ScanlistLast.Location = new System.Drawing.Point(240, 56);
            this.button_ScanlistLast.Name = "button_ScanlistLast";
            this.button_ScanlistLast.Size = new System.Drawing.Size(70, 23);
            this.button_ScanlistLast.TabIndex = 5;
            this.button_ScanlistLast.Text = "末个";
            this.button_ScanlistLast.UseVisualStyleBackColor = true;
            this.button_ScanlistLast.Click += new System.EventHandler(this.button_ScanlistLast_Click);
            // 
            // button_ScanListAdd
            // 
            this.button_ScanListAdd.Location = new System.Drawing.Point(336, 56);
            this.button_ScanListAdd.Name = "button_ScanListAdd";
            this.button_ScanListAdd.Size = new System.Drawing.Size(70, 23);
            this.button_ScanListAdd.TabIndex = 6;
            this.button_ScanListAdd.Text = "增加";
            this.button_ScanListAdd.UseVisualStyleBackColor = true;
            this.button_ScanListAdd.Click += new System.EventHandler(this.button_ScanListAdd_Click);
            // 
            // button_ScanListDelete
            // 
            this.button_ScanListDelete.Location = new System.Drawing.Point(412, 56);
            this.button_ScanListDelete.Name = "button_ScanListDelete";
            this.button_ScanListDelete.Size = new System.Drawing.Size(70, 23);
            this.button_ScanListDelete.TabIndex = 7;
            this.button_ScanListDelete.Text = "删除";
            this.button_ScanListDelete.UseVisualStyleBackColor = true;
            this.button_ScanListDelete.Click += new System.EventHandler(this.button_ScanListDelete_Click);
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(12, 96);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(60, 12);
            this.label53.TabIndex = 8;
            this.label53.Text = "可用信道：";
            // 
            // listView_ScanListUsableMember
            // 
            this.listView_ScanListUsableMember.Location = new System.Drawing.Point(12, 114);
            this.listView_ScanListUsableMember.FullRowSelect = true;
            this.listView_ScanListUsableMember.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listView_ScanListUsableMember.HideSelection = false;
            this.listView_ScanListUsableMember.MultiSelect = false;
            this.listView_ScanListUsableMember.Name = "listView_ScanListUsableMember";
            this.listView_ScanListUsableMember.Size = new System.Drawing.Size(240, 300);
            this.listView_ScanListUsableMember.TabIndex = 9;
            this.listView_ScanListUsableMember.UseCompatibleStateImageBehavior = false;
            this.listView_ScanListUsableMember.View = System.Windows.Forms.View.Details;
            this.listView_ScanListUsableMember.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listView_ScanListUsableMember_ItemSelectionChanged);
            this.listView_ScanListUsableMember.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listView_ScanListUsableMember_MouseUp);
            // 
            // button_ScanListMemberAdd
            // 
            this.button_ScanListMemberAdd.Location = new System.Drawing.Point(262, 200);
            this.button_ScanListMemberAdd.Name = "button_ScanListMemberAdd";
            this.button_ScanListMemberAdd.Size = new System.Drawing.Size(70, 23);
            this.button_ScanListMemberAdd.TabIndex = 10;
            this.button_ScanListMemberAdd.Text = "添加 >>";
            this.button_ScanListMemberAdd.UseVisualStyleBackColor = true;
            this.button_ScanListMemberAdd.Click += new System.EventHandler(this.button_ScanListMemberAdd_Click);
            // 
            // button_ScanListMemberDelete
            // 
            this.button_ScanListMemberDelete.Location = new System.Drawing.Point(262, 240);
            this.button_ScanListMemberDelete.Name = "button_ScanListMemberDelete";
            this.button_ScanListMemberDelete.Size = new System.Drawing.Size(70, 23);
            this.button_ScanListMemberDelete.TabIndex = 11;
            this.button_ScanListMemberDelete.Text = "<< 删除";
            this.button_ScanListMemberDelete.UseVisualStyleBackColor = true;
            this.button_ScanListMemberDelete.Click += new System.EventHandler(this.button_ScanListMemberDelete_Click);
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(342, 96);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(60, 12);
            this.label52.TabIndex = 12;
            this.label52.Text = "扫描成员：";
            // 
            // listView_ScanListMember
            // 
            this.listView_ScanListMember.Location = new System.Drawing.Point(342, 114);
            this.listView_ScanListMember.FullRowSelect = true;
            this.listView_ScanListMember.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listView_ScanListMember.HideSelection = false;
            this.listView_ScanListMember.MultiSelect = false;
            this.listView_ScanListMember.Name = "listView_ScanListMember";
            this.listView_ScanListMember.Size = new System.Drawing.Size(240, 300);
            this.listView_ScanListMember.TabIndex = 13;
            this.listView_ScanListMember.UseCompatibleStateImageBehavior = false;
            this.listView_ScanListMember.View = System.Windows.Forms.View.Details;
            this.listView_ScanListMember.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listView_ScanListMember_ItemSelectionChanged);
            this.listView_ScanListMember.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listView_ScanListMember_MouseUp);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DORRONOR-666D 写频软件";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_VoiceEncrypt)).EndInit();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
