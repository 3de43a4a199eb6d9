using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace ClientProgrammingSoftwave
{
    public partial class MainForm : Form
    {
        private IContainer components = null;
        public static readonly string[] DEVICE_TYPE = new string[11]
        {
      "DORRONOR-511 UHF",
      "DORRONOR-511 VHF",
      "DORRONOR-666D UHF",
      "DORRONOR-666D VHF",
      "DORRONOR-511D UHF",
      "DORRONOR-511D VHF",
      "DORRONOR-666S UHF",
      "DORRONOR-666S VHF",
      "DORRONOR-666-A DMR",
      "DORRONOR-666D TD",
      "DORRONOR-666S TD"
        };
        public static readonly string[] FREQ_RANGE = new string[13]
        {
      "400-470MHz",
      "350-390MHz",
      "320-340MHz",
      "480-520MHz",
      "66-88MHz",
      "100-136MHz",
      "136-174MHz",
      "400-425MHz",
      "450-490MHz",
      "480-520MHz",
      "520-580MHz",
      "470-600MHz",
      "350-390MHz"
        };
        public const int ZONE_SIZE_MAX = 64;
        public const int CHANNEL_SIZE = 16;
        public const int LINKMAN_SIZE = 128;
        public const int SMS_SIZE = 20;
        public const int RX_GROUP_LIST_SIZE = 32;
        public const int RX_GROUP_LIST_MEMBER_SIZE = 10;
        public const int SCAN_LIST_SIZE = 8;
        public const int SCAN_LIST_MEMBER_SIZE = 16;
        public const int INPUT_MAX_LENGTH_SIZE = 16;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem FileToolStripMenuItem;
        private ToolStripMenuItem ProgramToolStripMenuItem;
        private ToolStripMenuItem SettingToolStripMenuItem;
        private ToolStripMenuItem HelpToolStripMenuItem;
        private ToolStrip toolStrip1;
        private StatusStrip statusStrip1;
        private ToolStripMenuItem NewToolStripMenuItem;
        private ToolStripMenuItem OpenToolStripMenuItem;
        private ToolStripMenuItem SaveToolStripMenuItem;
        private ToolStripMenuItem QuitToolStripMenuItem;
        private ToolStripMenuItem ReadToolStripMenuItem;
        private ToolStripMenuItem WriteToolStripMenuItem;
        private ToolStripMenuItem ComToolStripMenuItem;
        private ToolStripMenuItem AboutToolStripMenuItem;
        private ToolStripButton toolStripButton_New;
        private ToolStripButton toolStripButton_Open;
        private ToolStripButton toolStripButton_Save;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButton_Read;
        private ToolStripButton toolStripButton_Write;
        private SplitContainer splitContainer1;
        private TreeView treeView1;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        public static int zoneNum = 0;
        public static int[] channelNum = new int[64];
        public static int linkmanNum = 0;
        public static int rxGroupListNum = 0;
        public static int SMS_Num = 0;
        public static int scanListNum = 0;
        public static DataTable dtDeviceInfo = new DataTable();
        public static DataTable dtBaseConfigInfo = new DataTable();
        public static List<string> listZoneName = new List<string>();
        public static List<List<string>> listChannelName = new List<List<string>>();
        public static List<DataTable> listChannelInfo = new List<DataTable>();
        public static List<string> listRxGroupListName = new List<string>();
        public static List<string> listScanListName = new List<string>();
        public static DataTable dtLinkman = new DataTable();
        public static DataTable dt_SMS = new DataTable();
        public static List<List<int>> listRxGroupListMember = new List<List<int>>();
        public static List<DataTable> listScanListMember = new List<DataTable>();
        public static string comPort = "";
        public static string Public_IP_Address = "";
        public static string Public_LoginID = "";
        public static string Public_LoginPassword = "";
        public static bool PublicConfig_ToolStripMenu_Visable = false;
        public static bool PublicConfig_ToolStripButton_Visable = false;
        public static int ZONE_SIZE = 0;
        public static int PROGRESS_MAX = 1013;
        public static int FREQ_MIN = 0;
        public static int FREQ_MAX = 0;
        private OpenFileDialog openFileDialog1;
        private SaveFileDialog saveFileDialog1;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private TabPage tabPage5;
        private TabPage tabPage6;
        private TabPage tabPage7;
        private TextBox textBox_SoftwareVersion;
        private Label label4;
        private TextBox textBox_DeviceType;
        private Label label2;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private ComboBox comboBox_SavePowerMode;
        private Label label8;
        private ComboBox comboBox_NoiseLevel;
        private Label label7;
        private TextBox textBox_LocalID;
        private Label label10;
        private ComboBox comboBox_TOT;
        private Label label9;
        private GroupBox groupBox3;
        private ComboBox comboBox_VoxDelayTime;
        private Label label12;
        private ComboBox comboBox_VoxLevel;
        private Label label11;
        private GroupBox groupBox4;
        private ComboBox comboBox_PF2_LongPress;
        private ComboBox comboBox_PF2_ShortPress;
        private Label label17;
        private Label label16;
        private ComboBox comboBox_PF1_LongPress;
        private Label label15;
        private ComboBox comboBox_PF1_ShortPress;
        private Label label14;
        private ComboBox comboBox_LongPressTime;
        private Label label13;
        private GroupBox groupBox5;
        private Label label21;
        private Label label20;
        private Label label19;
        private Label label18;
        private ComboBox comboBox_SMS_AlertTone;
        private ComboBox comboBox_DigitCallAlertTone;
        private ComboBox comboBox_KeyAlertTone;
        private ComboBox comboBox_LowBatAlertTone;
        private ComboBox comboBox_OpenAlertTone;
        private Label label22;
        private GroupBox groupBox6;
        private Label label23;
        private Label label26;
        private Label label25;
        private Label label24;
        private ComboBox comboBox_Voicebroadcast;
        private Label label27;
        private ComboBox comboBox_LockKeyTime;
        private ComboBox comboBox_BacklightTime;
        private ComboBox comboBox_BacklightLevel;
        private ComboBox comboBox_LanguageDisplay;
        private GroupBox groupBox7;
        private GroupBox groupBox8;
        private GroupBox groupBox9;
        private Label label31;
        private TextBox textBox_RxFreq;
        private Label label30;
        private TextBox textBox_ChannelName;
        private Label label29;
        private TextBox textBox_ZoneName;
        private Label label28;
        private GroupBox groupBox11;
        private GroupBox groupBox10;
        private Label label37;
        private Label label36;
        private Label label35;
        private ComboBox comboBox_TxLimit;
        private Label label34;
        private ComboBox comboBox_PowerLevel;
        private Label label33;
        private ComboBox comboBox_WorkMode;
        private Label label32;
        private TextBox textBox_TxFreq;
        private Label label41;
        private CheckBox checkBox_TDMA;
        private ComboBox comboBox_SlotSelect;
        private CheckBox checkBox_VoiceEncryptEnable;
        private ComboBox comboBox_RxGroupList;
        private Label label40;
        private Label label39;
        private Label label38;
        private ComboBox comboBox_TxLinkman;
        private ComboBox comboBox_Tx_CC;
        private ComboBox comboBox_Rx_CC;
        private Label label43;
        private ComboBox comboBox_TxSubType;
        private ComboBox comboBox_RxSubType;
        private Label label42;
        private CheckBox checkBox_Emphasize;
        private CheckBox checkBox_Compand;
        private ComboBox comboBox_BandWidth;
        private Button button_ZoneDelete;
        private Button button_ZoneAdd;
        private Button button_ZoneLast;
        private Button button_ZoneDown;
        private Button button_ZoneUp;
        private Button button_ZoneFirst;
        private Button button_ChannelDelete;
        private Button button_ChannelAdd;
        private Button button_ChannelLast;
        private Button button_ChannelDown;
        private Button button_ChannelUp;
        private Button button_ChannelFirst;
        private ComboBox comboBox_P2_LongPress;
        private ComboBox comboBox_P1_LongPress;
        private ComboBox comboBox_P1_ShortPress;
        private GroupBox groupBox12;
        private Button button_RxGroupListMemberDelete;
        private Button button_RxGroupListMemberAdd;
        private Label label51;
        private Label label50;
        private Button button_RxGroupListDelete;
        private Button button_RxGroupListAdd;
        private Button button_RxGroupListLast;
        private Button button_RxGroupListDown;
        private Button button_RxGroupListUp;
        private Button button_RxGroupListFirst;
        private TextBox textBox_RxGroupListName;
        private Label label49;
        private GroupBox groupBox13;
        private Button button_ScanListMemberDelete;
        private Button button_ScanListMemberAdd;
        private Label label52;
        private Label label53;
        private Button button_ScanListDelete;
        private Button button_ScanListAdd;
        private Button button_ScanlistLast;
        private Button button_ScanListDown;
        private Button button_ScanListUp;
        private Button button_ScanListFirst;
        private TextBox textBox_ScanListName;
        private Label label54;
        private GroupBox groupBox14;
        private Button button_LinkmanDelete;
        private Button button_LinkmanInsert;
        private Button button_LinkmanAdd;
        private DataGridView dataGridView1;
        private GroupBox groupBox15;
        private Button button_SMS_Delete;
        private Button button_SMS_Insert;
        private Button button_SMS_Add;
        private DataGridView dataGridView2;
        private DataGridViewTextBoxColumn Column4;
        private ToolTip toolTip1;
        private ListView listView_RxGroupListMember;
        private ListView listView_RxGroupListUsableMember;
        private ListView listView_ScanListMember;
        private ListView listView_ScanListUsableMember;
        private ComboBox comboBox_Tx_DCS;
        private ComboBox comboBox_Tx_CTCSS;
        private Label label56;
        private Label label57;
        private ComboBox comboBox_Rx_DCS;
        private ComboBox comboBox_Rx_CTCSS;
        private Label label55;
        private Label label44;
        private ToolStripStatusLabel toolStripStatusLabel_Time;
        private System.Windows.Forms.Timer timer1;
        private ToolStripStatusLabel toolStripStatusLabel_COM;
        private Label label59;
        private Label label58;
        private ComboBox comboBox_P2_ShortPress;
        private GroupBox groupBox16;
        private Label label45;
        private ComboBox comboBox_RemoteMoniTime;
        private CheckBox checkBox_OnlyRx;
        private NumericUpDown numericUpDown_VoiceEncrypt;
        private Label label46;
        private ComboBox comboBox_ScanListSelect;
        private Label label3;
        private TextBox textBox_FreqRange;
        private TextBox textBox_LastProgramDate;
        private Label label5;
        private GroupBox groupBox17;
        private CheckBox checkBox_ChangePasswordEn;
        private TextBox textBox_ChangePassword;
        private TextBox textBox_ProgramPassword;
        private Label label1;
        private Button button_DisplayPassword;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewComboBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private string focusText;
        private TextBox textBoxControl;
        private ComboBox comboBoxControl;
        private CheckBox checkBox_FreqDisplay;
        private ToolStripMenuItem PublicConfigToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolStripButton_PublicConfig;
        private Label label6;
        private ComboBox comboBox_CallHangTime;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
  }
}
