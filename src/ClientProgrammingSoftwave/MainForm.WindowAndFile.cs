using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;

namespace ClientProgrammingSoftwave
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// 必要的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private bool cellEditingFlag = false;          //单元格编辑标志

        private int currentZone = 0;                   //当前信道域
        private int currentChannel = 0;                //当前信道
        private int currentRxGroupList = 0;            //当前接收组列表
        private int currentScanList = 0;               //当前扫描列表

        // 暂存树形列表状态
        private int listView_RxGroupListUsableMemberSelectedIndex = 0;
        private int listView_RxGroupListMemberSelectedIndex = 0;
        private int listView_ScanListUsableMemberSelectedIndex = 0;
        private int listView_ScanListMemberSelectedIndex = 0;
        /// <summary>
        /// 初始化主界面
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示列表
        /// </summary>
        private void display()
        {
            // display rebuilds every list from the data fields and resets all current selections
            // to 0. It must only run after the zone, channel, receive group and scan list name
            // lists each hold at least one entry. string.Split always returns at least one
            // element, so a loaded file satisfies this.
            PublicConfigToolStripMenuItem.Visible = PublicConfig_ToolStripMenu_Visable;
            toolStripButton_PublicConfig.Visible = PublicConfig_ToolStripButton_Visable;
            treeView1.Nodes[0].Text = Convert.ToString(dtDeviceInfo.Rows[0]["DeviceType"]);
            getDeviceInfo();

            // 联系人
            dataGridView1.Rows.Clear();
            comboBox_TxLinkman.Items.Clear();
            // "无" takes combo index 0, so combo index equals list index plus 1 for contacts,
            // receive groups and scan lists.
            comboBox_TxLinkman.Items.Add("无");
            comboBox_TxLinkman.SelectedIndex = 0;
            for (int i = 0; i < dtLinkman.Rows.Count; i++)
            {
                dataGridView1.Rows.Add(new object[] { dtLinkman.Rows[i][0], dtLinkman.Rows[i][1], dtLinkman.Rows[i][2] });
                comboBox_TxLinkman.Items.Add(dtLinkman.Rows[i][0]);
            }

            // 接收组
            foreach (TreeNode rootNode in treeView1.Nodes)
            {
                foreach (TreeNode node in rootNode.Nodes)
                {
                    // Tree sections are found by their display text. Renaming these nodes in the
                    // designer stops them from being refreshed.
                    if (node.Text != "数字服务")
                        continue;
                    foreach (TreeNode subNode in node.Nodes)
                    {
                        if (subNode.Text != "接收组")
                            continue;
                        subNode.Nodes.Clear();
                        comboBox_RxGroupList.Items.Clear();
                        comboBox_RxGroupList.Items.Add("无");
                        comboBox_RxGroupList.SelectedIndex = 0;
                        for (int i = 0; i < listRxGroupListName.Count; i++)
                        {
                            subNode.Nodes.Add(new TreeNode(listRxGroupListName[i]));
                            comboBox_RxGroupList.Items.Add(listRxGroupListName[i]);
                        }
                    }
                }
            }
            // The previous selection index may not exist in the reloaded list, so it restarts at
            // the first entry.
            currentRxGroupList = 0;
            listView_RxGroupListUsableMemberSelectedIndex = 0;
            listView_RxGroupListMemberSelectedIndex = 0;
            textBox_RxGroupListName.Text = listRxGroupListName[currentRxGroupList];
            listViewRxGroupListInit();

            // 短消息
            dataGridView2.Rows.Clear();
            for (int i = 0; i < dt_SMS.Rows.Count; i++)
                dataGridView2.Rows.Add(new object[] { dt_SMS.Rows[i][0] });

            // 扫描列表
            foreach (TreeNode rootNode in treeView1.Nodes)
            {
                foreach (TreeNode node in rootNode.Nodes)
                {
                    if (node.Text != "扫描信息")
                        continue;
                    node.Nodes.Clear();
                    comboBox_ScanListSelect.Items.Clear();
                    comboBox_ScanListSelect.Items.Add("无");
                    comboBox_ScanListSelect.SelectedIndex = 0;
                    for (int i = 0; i < listScanListName.Count; i++)
                    {
                        node.Nodes.Add(new TreeNode(listScanListName[i]));
                        comboBox_ScanListSelect.Items.Add(listScanListName[i]);
                    }
                }
            }
            currentScanList = 0;
            listView_ScanListUsableMemberSelectedIndex = 0;
            listView_ScanListMemberSelectedIndex = 0;
            textBox_ScanListName.Text = listScanListName[currentScanList];
            listViewScanListInit();

            // 通用设置
            getBaseconfigInfo();

            // 信道信息
            foreach (TreeNode rootNode in treeView1.Nodes)
            {
                foreach (TreeNode node in rootNode.Nodes)
                {
                    if (node.Text != "信道信息")
                        continue;
                    node.Nodes.Clear();
                    for (int i = 0; i < listZoneName.Count; i++)
                    {
                        TreeNode zoneNode = new TreeNode(listZoneName[i]);
                        node.Nodes.Add(zoneNode);
                        for (int j = 0; j < listChannelName[i].Count; j++)
                            zoneNode.Nodes.Add(new TreeNode(listChannelName[i][j]));
                    }
                }
            }
            currentZone = 0;
            currentChannel = 0;
            textBox_ZoneName.Text = listZoneName[currentZone];
            textBox_ChannelName.Text = listChannelName[currentZone][currentChannel];
            // Reads channel 0 of zone 0, which relies on every zone holding at least one channel.
            // The header check enforces this for loaded files.
            getListChannelInfo(currentZone, currentChannel);
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // 数据表初始化
            dataTableDeviceInfoAdd();
            dataTableBaseConfigInfoAdd();

            // Columns must exist before display fills the grids, so the tables are set up before
            // the first display call.
            dtLinkman.Columns.AddRange(new DataColumn[3] 
            { new DataColumn("CallName", typeof(string)),  //联系人名称
                new DataColumn("CallType", typeof(string)),  //呼叫类型；1–组呼 0–个呼
                new DataColumn("Call_ID", typeof(string)) }); //呼叫ID;

            dataGridView1.TopLeftHeaderCell.Value = "序号";//数据表表头

            listView_RxGroupListUsableMember.Columns.Add("", 135);    //选中列1
            listView_RxGroupListMember.Columns.Add("", 135);          //选中列2

            dt_SMS.Columns.AddRange(new DataColumn[1] { new DataColumn("SMS", typeof(string)) });//短消息表

            dataGridView2.TopLeftHeaderCell.Value = "序号";//数据表表头

            listView_ScanListUsableMember.Columns.Add("", 215);    //选中列1
            listView_ScanListMember.Columns.Add("", 215);          //选中列2

            // 初始化
            dtDeviceInfo.Rows[0]["DeviceType"] = DEVICE_TYPE[0];                   //设备类型
            dtDeviceInfo.Rows[0]["FreqRangeIndex"] = 3;                            //当前频段数组下标(UHF高频: 400-470MHz)
            // deviceInfoChange runs before defalutInit and display, since the defaults and lists
            // are built for the chosen device type and band.
            deviceInfoChange(Convert.ToString(dtDeviceInfo.Rows[0]["DeviceType"]),
                             Convert.ToInt32(dtDeviceInfo.Rows[0]["FreqRangeIndex"]));             //设备信息转换
            defalutInit();                                                        //初始化文件数据转换

            display(); // 显示列表

            treeView1.ExpandAll(); // 展开树形菜单

            // 初始化串口
            string[] port = System.IO.Ports.SerialPort.GetPortNames();   // 获取有效的串口名
            // With no serial ports, comPort keeps its existing value.
            if (port.Length > 0) comPort = port[0];                       // 设置默认端口
            // The time is set once here so the label is not blank for the first second before the
            // timer fires.
            toolStripStatusLabel_Time.Text = "  " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "  "; 
            toolStripStatusLabel_COM.Text = "  端口：" + comPort + "  ";
            timer1.Interval = 1000;
            timer1.Start();
        }
        /// <summary>
        /// 定时器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            toolStripStatusLabel_Time.Text = "  " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "  ";
        }

        /// <summary>
        /// 系统退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every close path goes through this prompt, including Close from the Quit menu.
            // Cancel keeps the form open.
            if (MessageBox.Show("确认要退出程序吗？", "提示信息", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                //说明可以直接关闭窗体
                e.Cancel = false;
            }
            else
            {
                //不可直接关闭窗体
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 退出，等同于Close窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void QuitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 菜单栏新建
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeviceInfoForm deviceInfo = new DeviceInfoForm();
            // Only on OK are the device type and band read back from dtDeviceInfo, and the whole
            // configuration rebuilt. Cancel leaves the current data unchanged.
            if (deviceInfo.ShowDialog() == DialogResult.OK)
            {
                deviceInfoChange(Convert.ToString(dtDeviceInfo.Rows[0]["DeviceType"]),
                                 Convert.ToInt32(dtDeviceInfo.Rows[0]["FreqRangeIndex"]));             //设备信息转换
                defalutInit();                                                        //初始化文件数据转换

                display(); // 显示列表

                treeView1.ExpandAll(); // 展开树形菜单
            }
            // Forms shown with ShowDialog are not disposed on close, so they are disposed here.
            deviceInfo.Dispose();
        }
        /// <summary>
        /// 工具栏新建
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_New_Click(object sender, EventArgs e)
        {
            DeviceInfoForm deviceInfo = new DeviceInfoForm();
            if (deviceInfo.ShowDialog() == DialogResult.OK)
            {
                deviceInfoChange(Convert.ToString(dtDeviceInfo.Rows[0]["DeviceType"]),
                                 Convert.ToInt32(dtDeviceInfo.Rows[0]["FreqRangeIndex"]));             //设备信息转换
                defalutInit();                                                        //初始化文件数据转换

                display(); // 显示列表

                treeView1.ExpandAll(); // 展开树形菜单
            }
            deviceInfo.Dispose();
        }


        //文件读取到程序
        void OpenFile()
        {
            // The name is cleared so the dialog does not preselect the last opened file.
            openFileDialog1.FileName = "";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // 记下当前配置：文件有误时恢复，不留半载入的数据
                object[] deviceInfoBackup = dtDeviceInfo.Rows[0].ItemArray, baseConfigInfoBackup = dtBaseConfigInfo.Rows[0].ItemArray;
                int[] channelNumBackup = (int[])channelNum.Clone();
                int zoneNumBackup = zoneNum, linkmanNumBackup = linkmanNum, SMS_NumBackup = SMS_Num;
                List<string> zoneNameBackup = new List<string>(listZoneName), rxGroupListNameBackup = new List<string>(listRxGroupListName), scanListNameBackup = new List<string>(listScanListName);
                // Shallow list copies are enough for names and receive group members. The load
                // clears the outer list and adds new inner lists, so the backed-up inner lists are
                // never modified.
                List<List<string>> channelNameBackup = new List<List<string>>(listChannelName);
                List<DataTable> channelInfoBackup = new List<DataTable>(listChannelInfo), scanListMemberBackup = new List<DataTable>(listScanListMember);
                List<List<int>> rxGroupListMemberBackup = new List<List<int>>(listRxGroupListMember);
                // Tables are copied in full and restored with Clear plus Merge, because the load
                // clears and refills these same table objects.
                DataTable linkmanBackup = dtLinkman.Copy(), SMS_Backup = dt_SMS.Copy();
                string[] publicConfigBackup = { Public_IP_Address, Public_LoginID, Public_LoginPassword };
                bool halfLoaded = false;
                try
                {
                    string fileName = openFileDialog1.FileName;
                    // 加到程序
                    List<string> fileLine = new List<string>();     //文件每行数据
                    int fileLineNum = 0;
                    using (StreamReader inputFile = new StreamReader(fileName))
                    {
                        string oneLine;
                        while (true)
                        {
                            oneLine = inputFile.ReadLine();
                            if (oneLine == null)
                                break;
                            fileLine.Add(oneLine);
                        }
                    }
                    // The first line is the device type, band index and optional password fields.
                    // A type not in DEVICE_TYPE is rejected before anything is changed.
                    string[] sections = fileLine[fileLineNum++].Split(',');
                    // 导入语言界面
                    int i;
                    for (i = 0; i < DEVICE_TYPE.Length; i++)
                        if (string.Equals(sections[0], DEVICE_TYPE[i]))
                            break;
                    if (i == DEVICE_TYPE.Length)
                    {
                        MessageBox.Show("打开文件错误!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    // From here on the in-memory configuration is being overwritten, so any early
                    // return or caught exception must trigger the restore in the finally block.
                    // The checks above this line change nothing and need no restore.
                    halfLoaded = true;
                    dtDeviceInfo.Rows[0]["DeviceType"] = sections[0];                            //设备类型
                    // Only the upper bound of the band index is checked here.
                    if (Convert.ToInt32(sections[1]) > FREQ_RANGE.Length - 1)
                    {
                        MessageBox.Show("打开文件错误!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    dtDeviceInfo.Rows[0]["FreqRangeIndex"] = sections[1];                           //频率范围标识 
                    // A device line with exactly four fields carries the configuration password
                    // and its enable flag. Any other length clears the password and disables it.
                    if (sections.Length == 4)
                    {
                        dtDeviceInfo.Rows[0]["ChangePassword"] = sections[2];
                        dtDeviceInfo.Rows[0]["ChangePasswordEn"] = sections[3];
                    }
                    else
                    {
                        dtDeviceInfo.Rows[0]["ChangePassword"] = "";
                        dtDeviceInfo.Rows[0]["ChangePasswordEn"] = false;
                    }

                    // 一级总标题
                    sections = fileLine[fileLineNum++].Split(',');
                    string[] headSections = sections;
                    // The header must have exactly 69 fields. Field 0 is the zone count, fields 1
                    // to 64 are per-zone channel counts, and fields 65 to 68 are the contact,
                    // receive group, message and scan list counts. SaveFile writes zoneNum plus
                    // ZONE_SIZE_MAX channel counts plus four counts, so a saved file only passes
                    // this check when those add up to 69.
                    if (sections.Length != 69)
                    {
                        MessageBox.Show("打开文件错误!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    if (Convert.ToInt32(sections[0]) < 1 || Convert.ToInt32(sections[0]) > ZONE_SIZE)//信道域数量
                    {
                        MessageBox.Show("打开文件错误!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    for (i = 0; i < ZONE_SIZE_MAX; i++)                                             //信道数量
                    {
                        if (i < Convert.ToInt32(sections[0]))
                            if (Convert.ToInt32(sections[1 + i]) < 1 || Convert.ToInt32(sections[1 + i]) > CHANNEL_SIZE)
                            {
                                MessageBox.Show("打开文件错误!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                    }
                    if (Convert.ToInt32(sections[65]) < 1 || Convert.ToInt32(sections[65]) > LINKMAN_SIZE)       //联系人数量
                    {
                        MessageBox.Show("打开文件错误!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    if (Convert.ToInt32(sections[66]) < 1 || Convert.ToInt32(sections[66]) > RX_GROUP_LIST_SIZE) //接收组列表数量
                    {
                        MessageBox.Show("打开文件错误!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    if (Convert.ToInt32(sections[67]) < 1 || Convert.ToInt32(sections[67]) > SMS_SIZE)            //短消息数量
                    {
                        MessageBox.Show("打开文件错误!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    if (Convert.ToInt32(sections[68]) < 1 || Convert.ToInt32(sections[68]) > SCAN_LIST_SIZE)                  //扫描列表数量
                    {
                        MessageBox.Show("打开文件错误!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    // 根据设备信息设置数据显示
                    deviceInfoChange(Convert.ToString(dtDeviceInfo.Rows[0]["DeviceType"]),
                                    Convert.ToInt32(dtDeviceInfo.Rows[0]["FreqRangeIndex"]));

                    // 通用设置
                    sections = fileLine[fileLineNum++].Split(',');
                    // The settings line must have at least as many fields as dtBaseConfigInfo has
                    // columns. Fields are assigned by position, so column order defines the file
                    // layout.
                    for (i = 0; i < dtBaseConfigInfo.Columns.Count; i++)
                        dtBaseConfigInfo.Rows[0][i] = sections[i];

                    // 信道信息
                    listZoneName.Clear();                                                         //域名称
                    sections = fileLine[fileLineNum++].Split(',');
                    for (i = 0; i < sections.Length; i++)
                        listZoneName.Add(sections[i]);
                    // The zone count comes from the number of names on this line, not from header
                    // field 0, which is only range-checked. Channel counts are likewise taken from
                    // each name line's length, not from header fields 1 to 64.
                    zoneNum = sections.Length;

                    listChannelName.Clear();                                                      //信道名称
                    for (i = 0; i < listZoneName.Count; i++)
                    {
                        List<string> listOneChannelName = new List<string>();
                        listChannelName.Add(listOneChannelName);
                        sections = fileLine[fileLineNum++].Split(',');
                        for (int j = 0; j < sections.Length; j++)
                            listOneChannelName.Add(sections[j]);

                        channelNum[i] = sections.Length;
                    }
                    listChannelInfo.Clear();                                                      //信道数据表
                    for (i = 0; i < zoneNum; i++)
                    {
                        listChannelInfoDataTableAdd();
                        for (int j = 0; j < channelNum[i]; j++)
                        {
                            DataRow r = listChannelInfo[i].NewRow();
                            listChannelInfo[i].Rows.Add(r);
                            sections = fileLine[fileLineNum++].Split(',');
                            // Each channel line is read by column position. Extra trailing fields
                            // are ignored, and missing ones end the load with a file error.
                            for (int k = 0; k < listChannelInfo[i].Columns.Count; k++)
                                listChannelInfo[i].Rows[j][k] = sections[k];
                        }
                    }

                    //联系人
                    dtLinkman.Rows.Clear();
                    // Contacts and messages are counted from the header (fields 65 and 67).
                    // Receive groups and scan lists are counted from their name lines. The file
                    // must keep these in step, or later lines are read as the wrong section.
                    linkmanNum = Convert.ToInt32(headSections[65]);                               //联系人数量
                    for (i = 0; i < linkmanNum; i++)
                    {
                        sections = fileLine[fileLineNum++].Split(',');
                        // Call type codes in the file are 6 for all call and 5 for private call.
                        // Any other number reads as group call, and SaveFile writes group call
                        // back as 4.
                        if (Convert.ToInt32(sections[1]) == 6)
                            sections[1] = "全呼";
                        else if (Convert.ToInt32(sections[1]) == 5)
                            sections[1] = "个呼";
                        else
                            sections[1] = "组呼";

                        dtLinkman.Rows.Add(sections[0], sections[1], sections[2]);
                    }

                    //接收组
                    listRxGroupListName.Clear();                                                  //接收组名称
                    sections = fileLine[fileLineNum++].Split(',');
                    for (i = 0; i < sections.Length; i++)
                        listRxGroupListName.Add(sections[i]);

                    listRxGroupListMember.Clear();
                    for (i = 0; i < listRxGroupListName.Count; i++)//接收组源联系人ID  //导入的每一条数据，就加装一次
                    {
                        listRxGroupListMember.Add(new List<int>());
                        sections = fileLine[fileLineNum++].Split(',');
                        // A line whose first field is "null" leaves this group with an empty
                        // member list. The list is still added, so group indexes stay aligned with
                        // listRxGroupListName.
                        if (sections[0] == "null")//此时的下一个变量比较特殊
                            continue;
                        for (int j = 0; j < sections.Length; j++)//这里和下一段是一个道理， 有几个联系人就加几次
                            listRxGroupListMember[i].Add(Convert.ToInt32(sections[j]));
                    }

                    //短消息
                    dt_SMS.Rows.Clear();
                    SMS_Num = Convert.ToInt32(headSections[67]);    //短消息数量
                    for (i = 0; i < SMS_Num; i++)
                    {
                        sections = fileLine[fileLineNum++].Split(',');
                        dt_SMS.Rows.Add(sections[0]);
                    }

                    //扫描列表
                    listScanListName.Clear();                                                     //扫描列表名称
                    sections = fileLine[fileLineNum++].Split(',');
                    for (i = 0; i < sections.Length; i++)
                        listScanListName.Add(sections[i]);

                    listScanListMember.Clear();                                                   //每一个扫描列表都有一个属于自己的信道汇总，打开文件时加载
                    for (i = 0; i < listScanListName.Count; i++)
                    {
                        listScanListMemberDataTableAdd();
                        sections = fileLine[fileLineNum++].Split(',');
                        // Scan list lines use the same "null" marker that SaveFile writes for an
                        // empty table. The table is created before the check, so indexes stay
                        // aligned with listScanListName.
                        if (sections[0] == "null")
                            continue;
                        for (int j = 0; j < sections.Length; j++)
                        {
                            // Each member is "zone-channel", so "2-7" adds the row (2, 7). A
                            // member without a dash throws IndexOutOfRangeException and is
                            // reported as a file error.
                            string[] detail = sections[j].Split('-');
                            listScanListMember[i].Rows.Add(Convert.ToInt32(detail[0]), Convert.ToInt32(detail[1]));
                        }
                    }

                    //服务器配置
                    sections = fileLine[fileLineNum++].Split(',');
                    Public_IP_Address = sections[0];
                    Public_LoginID = sections[1];
                    Public_LoginPassword = sections[2];

                    // Load order is fixed: device, header, settings, zones, channels, contacts,
                    // receive groups, messages, scan lists, server. SaveFile must write in exactly
                    // this order.
                    display(); // 显示列表
                    halfLoaded = false;
                }
                catch (IOException excp)
                {
                    MessageBox.Show(excp.ToString(), "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                catch (Exception excp) when (excp is FormatException || excp is OverflowException || excp is IndexOutOfRangeException || excp is ArgumentException)
                {
                    MessageBox.Show("打开文件错误!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);   // 字段缺失或不是数字
                }
                finally
                {
                    // Restore runs in finally, so it also covers the early returns after
                    // halfLoaded is set. It also covers exceptions not caught above, before they
                    // propagate.
                    if (halfLoaded)    // 未能完整打开：恢复原配置
                    {
                        dtDeviceInfo.Rows[0].ItemArray = deviceInfoBackup;
                        dtBaseConfigInfo.Rows[0].ItemArray = baseConfigInfoBackup;
                        // The backup is copied back into the existing channelNum array rather than
                        // replacing it.
                        channelNumBackup.CopyTo(channelNum, 0);
                        zoneNum = zoneNumBackup; linkmanNum = linkmanNumBackup; SMS_Num = SMS_NumBackup;
                        listZoneName.Clear(); listZoneName.AddRange(zoneNameBackup);
                        listChannelName.Clear(); listChannelName.AddRange(channelNameBackup);
                        listChannelInfo.Clear(); listChannelInfo.AddRange(channelInfoBackup);
                        listRxGroupListName.Clear(); listRxGroupListName.AddRange(rxGroupListNameBackup);
                        listRxGroupListMember.Clear(); listRxGroupListMember.AddRange(rxGroupListMemberBackup);
                        listScanListName.Clear(); listScanListName.AddRange(scanListNameBackup);
                        listScanListMember.Clear(); listScanListMember.AddRange(scanListMemberBackup);
                        dtLinkman.Clear(); dtLinkman.Merge(linkmanBackup);
                        dt_SMS.Clear(); dt_SMS.Merge(SMS_Backup);
                        Public_IP_Address = publicConfigBackup[0]; Public_LoginID = publicConfigBackup[1]; Public_LoginPassword = publicConfigBackup[2];
                        deviceInfoChange(Convert.ToString(dtDeviceInfo.Rows[0]["DeviceType"]),
                                        Convert.ToInt32(dtDeviceInfo.Rows[0]["FreqRangeIndex"]));
                        display();
                    }
                }
            }
        }

        /// <summary>
        /// 菜单栏打开模板数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFile();

        }
        /// <summary>
        /// 工具栏打开模板数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_Open_Click(object sender, EventArgs e)
        {
            OpenFile();

        }

        //将程序当前的数据保存到文件
        void SaveFile()
        {
            // The default save name is the device type.
            saveFileDialog1.FileName = Convert.ToString(dtDeviceInfo.Rows[0]["DeviceType"]);
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    string fileName = saveFileDialog1.FileName;   // 获取用户想要提供文件的名称
                    #region 第一层级机保存到文件
                    // 保存到文件
                    List<string> fileLine = new List<string>();     //文件每行数据
                    string chars;
                    // 设备信息(设备类型 + 频率范围标识 + 修改配置密码 + 密码状态)
                    chars = Convert.ToString(dtDeviceInfo.Rows[0]["DeviceType"]) + "," +
                            Convert.ToString(dtDeviceInfo.Rows[0]["FreqRangeIndex"]) + "," +
                            Convert.ToString(dtDeviceInfo.Rows[0]["ChangePassword"]) + "," +
                            Convert.ToString(dtDeviceInfo.Rows[0]["ChangePasswordEn"]);
                    fileLine.Add(chars);

                    // 一级菜单
                    chars = zoneNum.ToString() + ",";                  // 域数量
                    for (int i = 0; i < ZONE_SIZE_MAX; i++)            // 域i 信道数量
                        chars = chars + channelNum[i].ToString() + ",";
                    // Counts are taken from the live tables and lists, not from linkmanNum or
                    // SMS_Num, so the header always matches the rows written below.
                    chars = chars + dtLinkman.Rows.Count.ToString() + ",";    // 联系人数量
                    chars = chars + listRxGroupListName.Count.ToString() + ","; // 接收组列表数量
                    chars = chars + dt_SMS.Rows.Count.ToString() + ",";      // 短消息数量
                    chars = chars + listScanListName.Count.ToString();       // 扫描列表数量
                    fileLine.Add(chars);

                    // 通用设置
                    fileLine.Add(fileDataFormat(dtBaseConfigInfo, 0));

                    // 信道信息
                    fileLine.Add(fileDataFormat(listZoneName));               // 列表：信道域名
                    for (int i = 0; i < listZoneName.Count; i++)
                        fileLine.Add(fileDataFormat(listChannelName[i]));     // 列表：域i 信道名

                    // 信道数据
                    for (int i = 0; i < listZoneName.Count; i++)
                    {
                        // One line per channel name, in zone order. OpenFile reads channel lines
                        // using the counts from the channel name lines, so the names and
                        // listChannelInfo rows must stay the same length.
                        for (int j = 0; j < listChannelName[i].Count; j++)
                            fileLine.Add(fileDataFormat(listChannelInfo[i], j));// 信道数据
                    }

                    // 联系人
                    for (int i = 0; i < dtLinkman.Rows.Count; i++)
                    {
                        chars = dtLinkman.Rows[i][0].ToString();// 联系人名称
                        chars += ",";
                        if (dtLinkman.Rows[i][1].ToString() == "全呼")
                            chars += "6";
                        else if (dtLinkman.Rows[i][1].ToString() == "个呼")
                            chars += "5";
                        else
                            chars += "4";
                        chars += ",";
                        chars += dtLinkman.Rows[i][2].ToString();//ID
                        fileLine.Add(chars);
                    }

                    // 接收组
                    fileLine.Add(fileDataFormat(listRxGroupListName));         // 列表：接收组名
                    for (int i = 0; i < listRxGroupListName.Count; i++)
                        fileLine.Add(fileDataFormat(listRxGroupListMember[i]));//IDList

                    // 短消息
                    for (int i = 0; i < dt_SMS.Rows.Count; i++)
                        fileLine.Add(fileDataFormat(dt_SMS, i));  // 短消息内容

                    // 扫描信息
                    fileLine.Add(fileDataFormat(listScanListName));               // 列表：扫描列表名
                    for (int i = 0; i < listScanListName.Count; i++)              // 数据：信道域-信道
                    {
                        // An empty scan list is written as the literal "null", which OpenFile
                        // treats as an empty table.
                        if (listScanListMember[i].Rows.Count == 0)
                            fileLine.Add("null");
                        else
                        {
                            List<string> dataString = new List<string>();
                            for (int j = 0; j < listScanListMember[i].Rows.Count; j++)
                                dataString.Add(fileDataFormat(listScanListMember[i], j, "-"));
                            fileLine.Add(fileDataFormat(dataString));
                        }
                    }

                    // 服务器配置
                    chars = Public_IP_Address + ",";           // 服务器IP地址
                    chars = chars + Public_LoginID + ",";      // 服务器登录用户名
                    chars += Public_LoginPassword;             // 服务器登录密码
                    fileLine.Add(chars);
                    #endregion
                    // 保存到文件
                    using (StreamWriter outputFile = new StreamWriter(fileName))
                    {
                        foreach (string line in fileLine)
                            outputFile.WriteLine(line);
                    }
                }
                catch (IOException excp)
                {
                    MessageBox.Show(excp.ToString(), "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }

        }

        /// <summary>
        /// 菜单栏保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFile();

        }
        /// <summary>
        /// 工具栏保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_Save_Click(object sender, EventArgs e)
        {
            SaveFile();

        }

        /// <summary>
        /// 菜单栏读取
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ProgramForm programForm = new ProgramForm(false);    //读设备配置
            if (programForm.ShowDialog() == DialogResult.OK)     //返回ok 则读取成功
            {
                display(); // 显示列表
            }
            programForm.Dispose();

            // The password box is refreshed even when reading is cancelled, showing whatever
            // dtDeviceInfo holds.
            textBox_ProgramPassword.Text = Convert.ToString(dtDeviceInfo.Rows[0]["ProgramPassword"]);
        }

        /// <summary>
        /// 工具栏读取
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_Read_Click(object sender, EventArgs e)
        {
            ProgramForm programForm = new ProgramForm(false);    //读设备配置
            if (programForm.ShowDialog() == DialogResult.OK)     //返回ok 则读取成功
            {
                display(); // 显示列表
            }
            programForm.Dispose();

            textBox_ProgramPassword.Text = Convert.ToString(dtDeviceInfo.Rows[0]["ProgramPassword"]);
        }

        /// <summary>
        /// 菜单栏写入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WriteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The programming date is stamped before the dialog opens, so it changes even if
            // writing is cancelled or fails.
            dtDeviceInfo.Rows[0]["LastProgramDate"] = DateTime.Now.ToString("yyyy-MM-dd");
            ProgramForm programForm = new ProgramForm(true);   //写设备配置
            programForm.ShowDialog();
            programForm.Dispose();

            textBox_ProgramPassword.Text = Convert.ToString(dtDeviceInfo.Rows[0]["ProgramPassword"]);
        }
    }
}
