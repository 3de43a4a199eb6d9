/*
 * Keeps the radio's programming settings in DataTables on the main form and moves them to and from
 * its controls. Device info and base configuration each live in a table with exactly one row,
 * which is read and written as Rows[0]. Scan-list members and channel settings are held as lists
 * with one table per call to their add methods. The column-adding methods must run before the
 * matching init and display methods. deviceInfoChange sets the static zone count, progress maximum
 * and frequency bounds that listChannelInfoInit later reads through FREQ_MIN.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ClientProgrammingSoftwave
{
    public partial class MainForm : Form
    {
        #region 窗体管理相关函数


        /// <summary>
        /// Sets the static ZONE_SIZE, PROGRESS_MAX, toolbar visibility flags and FREQ_MIN/FREQ_MAX
        /// from a device type name and a frequency-range index. It returns true only when
        /// deviceType equals DEVICE_TYPE[0] and freqRangeIndex is 0 to 4. The two checks are
        /// independent, so a failure in one still applies the other's settings. When false is
        /// returned, the fallback values are already in the statics.
        /// </summary>
        public static bool deviceInfoChange(String deviceType, int freqRangeIndex)
        {
            bool ret = true;
            int i;

            // Leaves i at the first exact, case-sensitive match, or at DEVICE_TYPE.Length when
            // nothing matches. If DEVICE_TYPE is empty the loop never runs and i stays 0.
            for (i = 0; i < DEVICE_TYPE.Length; i++)
            {
                if (string.Equals(deviceType, DEVICE_TYPE[i]))break;
            }

            // Only the first entry of DEVICE_TYPE gets the full zone count. A later entry, or no
            // match at all, falls to the else branch.
            if (i == 0)
            {
                ZONE_SIZE = ZONE_SIZE_MAX;
                // PROGRESS_MAX grows by 4 per zone on top of a fixed 56. With the else branch's 2
                // zones it is 56 + 2*4 = 64.
                PROGRESS_MAX = 56 + ZONE_SIZE * 4;
                // Both branches hide the public-config menu item and toolbar button, so the device
                // type does not change their visibility.
                PublicConfig_ToolStripMenu_Visable = false;
                PublicConfig_ToolStripButton_Visable = false;
            }
                
            else
            {
                // Any type other than DEVICE_TYPE[0], including an unknown one, is limited to 2
                // zones.
                ZONE_SIZE = 2;
                PROGRESS_MAX = 56 + ZONE_SIZE * 4;
                PublicConfig_ToolStripMenu_Visable = false;
                PublicConfig_ToolStripButton_Visable = false;
                // Reports the device type as not the first entry, while the 2-zone settings above
                // stay in effect.
                ret = false;
            }

            
            // Each index maps to a fixed lower and upper frequency bound. The same bounds are the
            // ones listChannelInfoInit uses to build a channel's starting frequency.
            switch (freqRangeIndex)
            {
                case 0:
                    FREQ_MIN = 136;
                    FREQ_MAX = 174;
                    break;
                case 1:
                    FREQ_MIN = 220;
                    FREQ_MAX = 250;
                    break;
                case 2:
                    FREQ_MIN =350;
                    FREQ_MAX = 390;
                    break;
                case 3:
                    FREQ_MIN =400;
                    FREQ_MAX = 480;
                    break;
                case 4:
                    FREQ_MIN =450;
                    FREQ_MAX = 520;
                    break;
                // An index outside 0 to 4, including a negative one, falls back to the 400 to 480
                // bounds of index 3 and makes the method return false.
                default:
                    FREQ_MIN = 400;
                    FREQ_MAX = 480;
                    ret = false;
                    break;
            }

            return ret;
        }

        
        /// <summary>
        /// Builds the seven device-info columns and appends the single row that every later Rows[0]
        /// access depends on. Call it exactly once per table: adding the same column names again
        /// throws DuplicateNameException.
        /// </summary>
        private void dataTableDeviceInfoAdd()//添加设备表列
        {
            dtDeviceInfo.Columns.AddRange(new DataColumn[]
                {
                new DataColumn("DeviceType",typeof(string)),//设备类型
                new DataColumn("FreqRangeIndex",typeof(int)),//频段设置表中索引
                new DataColumn("SoftwareVersion",typeof(string)),//软件版本
                new DataColumn("LastProgramDate",typeof(string)),//最后编程日期
                new DataColumn("ProgramPassword",typeof(string)),//编程密码
                new DataColumn("ChangePassword",typeof(string)),//更改密码
                new DataColumn("ChangePasswordEn", typeof(bool))//更改密码使能
                });

            // The new row's fields are DBNull until dtDeviceInfoInit or other code assigns them.
            DataRow row = dtDeviceInfo.NewRow();
            dtDeviceInfo.Rows.Add(row);
        }

        
        /// <summary>
        /// Fills in version, programming date, empty passwords and a cleared change-password flag.
        /// DeviceType and FreqRangeIndex are not set here, so they keep whatever was there before,
        /// which is DBNull on a fresh table.
        /// </summary>
        private void dtDeviceInfoInit()//初始化设备信息表值(需要放在tableLayoutPanel1面板层之后)
        {
            dtDeviceInfo.Rows[0]["SoftwareVersion"] = "V2.01.01";
            // Stores the current local date as a year-month-day string, not as a DateTime.
            dtDeviceInfo.Rows[0]["LastProgramDate"] = DateTime.Now.ToString("yyyy-MM-dd");
            dtDeviceInfo.Rows[0]["ProgramPassword"] = "";
            dtDeviceInfo.Rows[0]["ChangePassword"] = "";
            dtDeviceInfo.Rows[0]["ChangePasswordEn"] = false;
        }

        
        /// <summary>
        /// Copies row 0 of dtDeviceInfo into the device-info controls. Convert.ToString turns
        /// DBNull into an empty string. FreqRangeIndex is different: it is converted to int and
        /// used as an index into FREQ_RANGE, so it must already hold an in-range number, or the
        /// conversion or the array access throws.
        /// </summary>
        private void getDeviceInfo()//将device表值传递到设备信息框
        {
            textBox_DeviceType.Text = Convert.ToString(dtDeviceInfo.Rows[0]["DeviceType"]);
            // FreqRangeIndex is shown as the text stored in FREQ_RANGE at that index, not as the
            // number itself.
            textBox_FreqRange.Text = FREQ_RANGE[Convert.ToInt32(dtDeviceInfo.Rows[0]["FreqRangeIndex"])];
            textBox_SoftwareVersion.Text = Convert.ToString(dtDeviceInfo.Rows[0]["SoftwareVersion"]);
            textBox_LastProgramDate.Text = Convert.ToString(dtDeviceInfo.Rows[0]["LastProgramDate"]);
            textBox_ProgramPassword.Text = Convert.ToString(dtDeviceInfo.Rows[0]["ProgramPassword"]);
            textBox_ChangePassword.Text = Convert.ToString(dtDeviceInfo.Rows[0]["ChangePassword"]);
            // ChangePasswordEn must be a bool or a convertible value; DBNull would make
            // Convert.ToBoolean throw.
            checkBox_ChangePasswordEn.Checked = Convert.ToBoolean(dtDeviceInfo.Rows[0]["ChangePasswordEn"]);
            // The new-password box and the display-password button are enabled only while the
            // change-password flag is set. They take the checkbox's state right after it is loaded
            // from the table.
            textBox_ChangePassword.Enabled = checkBox_ChangePasswordEn.Checked;
            button_DisplayPassword.Enabled = checkBox_ChangePasswordEn.Checked;
        }

        #endregion

        #region 基本配置设置


        /// <summary>
        /// Builds the 29 base-configuration columns and appends one row. LocalID is a string and
        /// FreqDisplay a bool. The other 27 are ints that getBaseconfigInfo treats as combo-box
        /// indices. Like the device-info version, this must run once before the init and display
        /// methods touch Rows[0].
        /// </summary>
        private void dataTableBaseConfigInfoAdd()//添加基本配置信息表列
        {
            dtBaseConfigInfo.Columns.AddRange(new DataColumn[]
                {
                new DataColumn("NoiseLevel",typeof(int)),//噪声等级
                new DataColumn("SavePowerMode",typeof(int)),//省电模式
                new DataColumn("TOT",typeof(int)),//发射超时时间
                new DataColumn("LocalID",typeof(string)),//本机ID
                new DataColumn("VoxLevel",typeof(int)),//声控等级
                new DataColumn("VoxDelayTime",typeof(int)),//声控时间
                new DataColumn("OpenAlertTone",typeof(int)),//开机提示音
                new DataColumn("LowBatAlertTone",typeof(int)),//低电提示音
                new DataColumn("KeyAlertTone",typeof(int)),//按键提示音
                new DataColumn("DigitCallAlertTone",typeof(int)),//数码呼叫提示音
                new DataColumn("SMS_AlertTone",typeof(int)),//短信提示音
                new DataColumn("Voicebroadcast",typeof(int)),//语音广播
                new DataColumn("LongPressTime",typeof(int)),//长按时间
                new DataColumn("PF1_ShortPress",typeof(int)),//PF1按键短按
                new DataColumn("PF1_LongPress",typeof(int)),//PF1按键长按
                new DataColumn("PF2_ShortPress",typeof(int)),//PF2按键短按
                new DataColumn("PF2_LongPress",typeof(int)),//PF2按键长按
                new DataColumn("P1_ShortPress",typeof(int)),//P1按键短按
                new DataColumn("P1_LongPress",typeof(int)),//P1按键长按
                new DataColumn("P2_ShortPress",typeof(int)),//P2按键短按
                new DataColumn("P2_LongPress",typeof(int)),//P2按键长按
                new DataColumn("LanguageDisplay",typeof(int)),//语言显示
                new DataColumn("BacklightLevel",typeof(int)),//背光亮度
                new DataColumn("BacklightTime",typeof(int)),//背光时间
                new DataColumn("LockKeyTime",typeof(int)),//锁定键盘
                new DataColumn("RemoteMoniTime",typeof(int)),//远程监听时间
                new DataColumn("ScanListSelect",typeof(int)),//扫描表选择
                new DataColumn("FreqDisplay",typeof(bool)),//频率显示
                new DataColumn("CallHangTime",typeof(int))//呼叫呼叫时间
                });

            // Single row; all fields are DBNull until dtBaseConfigInfoInit assigns them.
            DataRow row = dtBaseConfigInfo.NewRow();
            dtBaseConfigInfo.Rows.Add(row);
        }

        
        /// <summary>
        /// Writes the starting value of every base-config column, so getBaseconfigInfo can convert
        /// each one without hitting DBNull. Most defaults equal the fallback index used in
        /// getBaseconfigInfo. VoxLevel is the exception: its default is 4 but its fallback there is
        /// 0.
        /// </summary>
        private void dtBaseConfigInfoInit()//初始化基本配置信息表值(需要放在tableLayoutPanel1面板层之后)
        {
            dtBaseConfigInfo.Rows[0]["NoiseLevel"] = 3;//噪声等级
            dtBaseConfigInfo.Rows[0]["SavePowerMode"] = 2;//省电模式
            dtBaseConfigInfo.Rows[0]["TOT"] = 6;//发射超时时间
            dtBaseConfigInfo.Rows[0]["LocalID"] = "1";//本机ID
            dtBaseConfigInfo.Rows[0]["VoxLevel"] = 4;//声控等级
            dtBaseConfigInfo.Rows[0]["VoxDelayTime"] = 2;// "声控时间
            dtBaseConfigInfo.Rows[0]["OpenAlertTone"] = 1;//开机提示音
            dtBaseConfigInfo.Rows[0]["LowBatAlertTone"] = 1;//低电提示音
            dtBaseConfigInfo.Rows[0]["KeyAlertTone"] = 1;//按键提示音
            dtBaseConfigInfo.Rows[0]["DigitCallAlertTone"] = 1;//数码呼叫提示音
            dtBaseConfigInfo.Rows[0]["SMS_AlertTone"] = 1;//短信提示音
            dtBaseConfigInfo.Rows[0]["Voicebroadcast"] = 1;//语音广播
            dtBaseConfigInfo.Rows[0]["LongPressTime"] = 1;//长按时间
            dtBaseConfigInfo.Rows[0]["PF1_ShortPress"] = 0;//PF1按键短按
            dtBaseConfigInfo.Rows[0]["PF1_LongPress"] = 0;//PF1按键长按
            dtBaseConfigInfo.Rows[0]["PF2_ShortPress"] = 0;//PF2按键短按
            dtBaseConfigInfo.Rows[0]["PF2_LongPress"] = 0;//PF2按键长按
            dtBaseConfigInfo.Rows[0]["P1_ShortPress"] = 0;//P1按键短按
            dtBaseConfigInfo.Rows[0]["P1_LongPress"] = 0;//P1按键长按
            dtBaseConfigInfo.Rows[0]["P2_ShortPress"] = 0;//P2按键短按
            dtBaseConfigInfo.Rows[0]["P2_LongPress"] = 0;//P2按键长按
            dtBaseConfigInfo.Rows[0]["LanguageDisplay"] = 0;//语言显示
            dtBaseConfigInfo.Rows[0]["BacklightLevel"] = 3;//背光亮度            
            dtBaseConfigInfo.Rows[0]["BacklightTime"] = 0;//背光时间
            dtBaseConfigInfo.Rows[0]["LockKeyTime"] = 0;//锁定键盘
            dtBaseConfigInfo.Rows[0]["RemoteMoniTime"] = 0;//远程监听时间
            dtBaseConfigInfo.Rows[0]["ScanListSelect"] = 0;//扫描表选择
            dtBaseConfigInfo.Rows[0]["FreqDisplay"] = true;//频率显示
            dtBaseConfigInfo.Rows[0]["CallHangTime"] = 3;//呼叫呼叫时间
        }

        
        /// <summary>
        /// Pushes row 0 into the base-config controls. Each int column is first checked against its
        /// combo box's Items.Count. An in-range value becomes SelectedIndex. Otherwise a fixed
        /// fallback index is selected and written back, so the table and the control agree
        /// afterwards. Only the upper bound is checked. Each fallback index must exist in its combo
        /// box, or the SelectedIndex setter throws ArgumentOutOfRangeException.
        /// </summary>
        private void getBaseconfigInfo()//将device表值传递到基本配置框
        {
            // Example: a stored NoiseLevel of 7 with five items fails 7 < 5, so index 3 is
            // selected and the row's NoiseLevel becomes 3.
            if (Convert.ToInt32(dtBaseConfigInfo.Rows[0]["NoiseLevel"]) < comboBox_NoiseLevel.Items.Count)
            {
                comboBox_NoiseLevel.SelectedIndex = Convert.ToInt32(dtBaseConfigInfo.Rows[0]["NoiseLevel"]);
            }
            else
            {
                comboBox_NoiseLevel.SelectedIndex = 3;
                // The value written back is the control's SelectedIndex, so the row ends up
                // holding whatever the combo box actually accepted.
                dtBaseConfigInfo.Rows[0]["NoiseLevel"] = comboBox_NoiseLevel.SelectedIndex;
            }

            if (Convert.ToInt32(dtBaseConfigInfo.Rows[0]["SavePowerMode"]) < comboBox_SavePowerMode.Items.Count)
            {
                comboBox_SavePowerMode.SelectedIndex = Convert.ToInt32(dtBaseConfigInfo.Rows[0]["SavePowerMode"]);
            }
            else
            {
                // SavePowerMode falls back to 2, the same value dtBaseConfigInfoInit writes.
                comboBox_SavePowerMode.SelectedIndex = 2;
                dtBaseConfigInfo.Rows[0]["SavePowerMode"] = comboBox_SavePowerMode.SelectedIndex;
            }
            if (Convert.ToInt32(dtBaseConfigInfo.Rows[0]["TOT"]) < comboBox_TOT.Items.Count)
            {
                comboBox_TOT.SelectedIndex = Convert.ToInt32(dtBaseConfigInfo.Rows[0]["TOT"]);
            }
            else
            {
                // TOT falls back to index 6, so its combo box needs at least seven items for this
                // branch to work.
                comboBox_TOT.SelectedIndex = 6;
                dtBaseConfigInfo.Rows[0]["TOT"] = comboBox_TOT.SelectedIndex;
            }

            // LocalID is a free string with no range or format check. DBNull shows as an empty
            // box.
            textBox_LocalID.Text = Convert.ToString(dtBaseConfigInfo.Rows[0]["LocalID"]);//直接将字符串赋值

            if (Convert.ToInt32(dtBaseConfigInfo.Rows[0]["VoxLevel"]) < comboBox_VoxLevel.Items.Count)
            {
                comboBox_VoxLevel.SelectedIndex = Convert.ToInt32(dtBaseConfigInfo.Rows[0]["VoxLevel"]);
            }
            else
            {
                // Unlike its default of 4, VoxLevel falls back to index 0 when the stored value is
                // out of range.
                comboBox_VoxLevel.SelectedIndex = 0;
                dtBaseConfigInfo.Rows[0]["VoxLevel"] = comboBox_VoxLevel.SelectedIndex;
            }

            if (Convert.ToInt32(dtBaseConfigInfo.Rows[0]["VoxDelayTime"]) < comboBox_VoxDelayTime.Items.Count)
            {
                comboBox_VoxDelayTime.SelectedIndex = Convert.ToInt32(dtBaseConfigInfo.Rows[0]["VoxDelayTime"]);
            }
            else
            {
                comboBox_VoxDelayTime.SelectedIndex = 2;
                dtBaseConfigInfo.Rows[0]["VoxDelayTime"] = comboBox_VoxDelayTime.SelectedIndex;
            }

            if (Convert.ToInt32(dtBaseConfigInfo.Rows[0]["OpenAlertTone"]) < comboBox_OpenAlertTone.Items.Count)
            {
                comboBox_OpenAlertTone.SelectedIndex = Convert.ToInt32(dtBaseConfigInfo.Rows[0]["OpenAlertTone"]);
            }
            else
            {
                // The tone settings from here to Voicebroadcast each fall back to index 1,
                // matching their defaults.
                comboBox_OpenAlertTone.SelectedIndex = 1;
                dtBaseConfigInfo.Rows[0]["OpenAlertTone"] = comboBox_OpenAlertTone.SelectedIndex;
            }

            if (Convert.ToInt32(dtBaseConfigInfo.Rows[0]["LowBatAlertTone"]) < comboBox_LowBatAlertTone.Items.Count)
            {
                comboBox_LowBatAlertTone.SelectedIndex = Convert.ToInt32(dtBaseConfigInfo.Rows[0]["LowBatAlertTone"]);
            }
            else
            {
                comboBox_LowBatAlertTone.SelectedIndex = 1;
                dtBaseConfigInfo.Rows[0]["LowBatAlertTone"] = comboBox_LowBatAlertTone.SelectedIndex; 
            }

            if (Convert.ToInt32(dtBaseConfigInfo.Rows[0]["KeyAlertTone"]) < comboBox_KeyAlertTone.Items.Count)
            {
                comboBox_KeyAlertTone.SelectedIndex = Convert.ToInt32(dtBaseConfigInfo.Rows[0]["KeyAlertTone"]);
            }
            else
            {
                comboBox_KeyAlertTone.SelectedIndex = 1;
                dtBaseConfigInfo.Rows[0]["KeyAlertTone"] = comboBox_KeyAlertTone.SelectedIndex;
            }

            if (Convert.ToInt32(dtBaseConfigInfo.Rows[0]["DigitCallAlertTone"]) < comboBox_DigitCallAlertTone.Items.Count)
            {
                comboBox_DigitCallAlertTone.SelectedIndex = Convert.ToInt32(dtBaseConfigInfo.Rows[0]["DigitCallAlertTone"]);
            }
            else
            {
                comboBox_DigitCallAlertTone.SelectedIndex = 1;
                dtBaseConfigInfo.Rows[0]["DigitCallAlertTone"] = comboBox_DigitCallAlertTone.SelectedIndex;
            }

            if (Convert.ToInt32(dtBaseConfigInfo.Rows[0]["SMS_AlertTone"]) < comboBox_SMS_AlertTone.Items.Count)
            {
                comboBox_SMS_AlertTone.SelectedIndex = Convert.ToInt32(dtBaseConfigInfo.Rows[0]["SMS_AlertTone"]);
            }
            else
            {
                comboBox_SMS_AlertTone.SelectedIndex = 1;
                dtBaseConfigInfo.Rows[0]["SMS_AlertTone"] = comboBox_SMS_AlertTone.SelectedIndex;
            }

            if (Convert.ToInt32(dtBaseConfigInfo.Rows[0]["Voicebroadcast"]) < comboBox_Voicebroadcast.Items.Count)
            {
                comboBox_Voicebroadcast.SelectedIndex = Convert.ToInt32(dtBaseConfigInfo.Rows[0]["Voicebroadcast"]);
            }
            else
            {
                comboBox_Voicebroadcast.SelectedIndex = 1;
                dtBaseConfigInfo.Rows[0]["Voicebroadcast"] = comboBox_Voicebroadcast.SelectedIndex;
            }

            if (Convert.ToInt32(dtBaseConfigInfo.Rows[0]["LongPressTime"]) < comboBox_LongPressTime.Items.Count)
            {
                comboBox_LongPressTime.SelectedIndex = Convert.ToInt32(dtBaseConfigInfo.Rows[0]["LongPressTime"]);
            }
            else
            {
                comboBox_LongPressTime.SelectedIndex = 1;
                dtBaseConfigInfo.Rows[0]["LongPressTime"] = comboBox_LongPressTime.SelectedIndex;
            }

            // The programmable-key settings for PF1, PF2, P1 and P2, short and long press, each
            // fall back to index 0.
            if (Convert.ToInt32(dtBaseConfigInfo.Rows[0]["PF1_ShortPress"]) < comboBox_PF1_ShortPress.Items.Count)
            {
                comboBox_PF1_ShortPress.SelectedIndex = Convert.ToInt32(dtBaseConfigInfo.Rows[0]["PF1_ShortPress"]);
            }
            else
            {
                comboBox_PF1_ShortPress.SelectedIndex = 0;
                dtBaseConfigInfo.Rows[0]["PF1_ShortPress"] = comboBox_PF1_ShortPress.SelectedIndex;
            }

            if (Convert.ToInt32(dtBaseConfigInfo.Rows[0]["PF1_LongPress"]) < comboBox_PF1_LongPress.Items.Count)
            {
                comboBox_PF1_LongPress.SelectedIndex = Convert.ToInt32(dtBaseConfigInfo.Rows[0]["PF1_LongPress"]);
            }
            else
            {
                comboBox_PF1_LongPress.SelectedIndex = 0;
                dtBaseConfigInfo.Rows[0]["PF1_LongPress"] = comboBox_PF1_LongPress.SelectedIndex;
            }

            if (Convert.ToInt32(dtBaseConfigInfo.Rows[0]["PF2_ShortPress"]) < comboBox_PF2_ShortPress.Items.Count)
            {
                comboBox_PF2_ShortPress.SelectedIndex = Convert.ToInt32(dtBaseConfigInfo.Rows[0]["PF2_ShortPress"]);
            }
            else
            {
                comboBox_PF2_ShortPress.SelectedIndex = 0;
                dtBaseConfigInfo.Rows[0]["PF2_ShortPress"] = comboBox_PF2_ShortPress.SelectedIndex;
            }

            if (Convert.ToInt32(dtBaseConfigInfo.Rows[0]["PF2_LongPress"]) < comboBox_PF2_LongPress.Items.Count)
            {
                comboBox_PF2_LongPress.SelectedIndex = Convert.ToInt32(dtBaseConfigInfo.Rows[0]["PF2_LongPress"]);
            }
            else
            {
                comboBox_PF2_LongPress.SelectedIndex = 0;
                dtBaseConfigInfo.Rows[0]["PF2_LongPress"] = comboBox_PF2_LongPress.SelectedIndex;
            }

            if (Convert.ToInt32(dtBaseConfigInfo.Rows[0]["P1_ShortPress"]) < comboBox_P1_ShortPress.Items.Count)
            {
                comboBox_P1_ShortPress.SelectedIndex = Convert.ToInt32(dtBaseConfigInfo.Rows[0]["P1_ShortPress"]);
            }
            else
            {
                comboBox_P1_ShortPress.SelectedIndex = 0;
                dtBaseConfigInfo.Rows[0]["P1_ShortPress"] = comboBox_P1_ShortPress.SelectedIndex;
            }

            if (Convert.ToInt32(dtBaseConfigInfo.Rows[0]["P1_LongPress"]) < comboBox_P1_LongPress.Items.Count)
            {
                comboBox_P1_LongPress.SelectedIndex = Convert.ToInt32(dtBaseConfigInfo.Rows[0]["P1_LongPress"]);
            }
            else
            {
                comboBox_P1_LongPress.SelectedIndex = 0;
                dtBaseConfigInfo.Rows[0]["P1_LongPress"] = comboBox_P1_LongPress.SelectedIndex;
            }

            if (Convert.ToInt32(dtBaseConfigInfo.Rows[0]["P2_ShortPress"]) < comboBox_P2_ShortPress.Items.Count)
            {
                comboBox_P2_ShortPress.SelectedIndex = Convert.ToInt32(dtBaseConfigInfo.Rows[0]["P2_ShortPress"]);
            }
            else
            {
                comboBox_P2_ShortPress.SelectedIndex = 0;
                dtBaseConfigInfo.Rows[0]["P2_ShortPress"] = comboBox_P2_ShortPress.SelectedIndex;
            }

            if (Convert.ToInt32(dtBaseConfigInfo.Rows[0]["P2_LongPress"]) < comboBox_P2_LongPress.Items.Count)
            {
                comboBox_P2_LongPress.SelectedIndex = Convert.ToInt32(dtBaseConfigInfo.Rows[0]["P2_LongPress"]);
            }
            else
            {
                comboBox_P2_LongPress.SelectedIndex = 0;
                dtBaseConfigInfo.Rows[0]["P2_LongPress"] = comboBox_P2_LongPress.SelectedIndex;
            }

            if (Convert.ToInt32(dtBaseConfigInfo.Rows[0]["LanguageDisplay"]) < comboBox_LanguageDisplay.Items.Count)
            {
                comboBox_LanguageDisplay.SelectedIndex = Convert.ToInt32(dtBaseConfigInfo.Rows[0]["LanguageDisplay"]);
            }
            else
            {
                comboBox_LanguageDisplay.SelectedIndex = 0;
                dtBaseConfigInfo.Rows[0]["LanguageDisplay"] = comboBox_LanguageDisplay.SelectedIndex;
            }

            if (Convert.ToInt32(dtBaseConfigInfo.Rows[0]["BacklightLevel"]) < comboBox_BacklightLevel.Items.Count)
            {
                comboBox_BacklightLevel.SelectedIndex = Convert.ToInt32(dtBaseConfigInfo.Rows[0]["BacklightLevel"]);
            }
            else
            {
                // BacklightLevel falls back to 3, the same as its default, so that combo box needs
                // at least four items.
                comboBox_BacklightLevel.SelectedIndex = 3;
                dtBaseConfigInfo.Rows[0]["BacklightLevel"] = comboBox_BacklightLevel.SelectedIndex;
            }

            if (Convert.ToInt32(dtBaseConfigInfo.Rows[0]["BacklightTime"]) < comboBox_BacklightTime.Items.Count)
            {
                comboBox_BacklightTime.SelectedIndex = Convert.ToInt32(dtBaseConfigInfo.Rows[0]["BacklightTime"]);
            }
            else
            {
                comboBox_BacklightTime.SelectedIndex = 0;
                dtBaseConfigInfo.Rows[0]["BacklightTime"] = comboBox_BacklightTime.SelectedIndex;
            }

            if (Convert.ToInt32(dtBaseConfigInfo.Rows[0]["LockKeyTime"]) < comboBox_LockKeyTime.Items.Count)
            {
                comboBox_LockKeyTime.SelectedIndex = Convert.ToInt32(dtBaseConfigInfo.Rows[0]["LockKeyTime"]);
            }
            else
            {
                comboBox_LockKeyTime.SelectedIndex = 0;
                dtBaseConfigInfo.Rows[0]["LockKeyTime"] = comboBox_LockKeyTime.SelectedIndex;
            }

            if (Convert.ToInt32(dtBaseConfigInfo.Rows[0]["RemoteMoniTime"]) < comboBox_RemoteMoniTime.Items.Count)
            {
                comboBox_RemoteMoniTime.SelectedIndex = Convert.ToInt32(dtBaseConfigInfo.Rows[0]["RemoteMoniTime"]);
            }
            else
            {
                comboBox_RemoteMoniTime.SelectedIndex = 0;
                dtBaseConfigInfo.Rows[0]["RemoteMoniTime"] = comboBox_RemoteMoniTime.SelectedIndex;
            }

            if (Convert.ToInt32(dtBaseConfigInfo.Rows[0]["ScanListSelect"]) < comboBox_ScanListSelect.Items.Count)
            {
                comboBox_ScanListSelect.SelectedIndex = Convert.ToInt32(dtBaseConfigInfo.Rows[0]["ScanListSelect"]);
            }
            else
            {
                comboBox_ScanListSelect.SelectedIndex = 0;
                dtBaseConfigInfo.Rows[0]["ScanListSelect"] = comboBox_ScanListSelect.SelectedIndex;
            }

            // FreqDisplay is a bool bound to a checkbox and has no range check. A DBNull here
            // would make Convert.ToBoolean throw.
            checkBox_FreqDisplay.Checked =  Convert.ToBoolean(dtBaseConfigInfo.Rows[0]["FreqDisplay"]);
            
            if (Convert.ToInt32(dtBaseConfigInfo.Rows[0]["CallHangTime"]) < comboBox_CallHangTime.Items.Count)
            {
                comboBox_CallHangTime.SelectedIndex = Convert.ToInt32(dtBaseConfigInfo.Rows[0]["CallHangTime"]);
            }
            else
            {
                // CallHangTime falls back to index 3, matching its default.
                comboBox_CallHangTime.SelectedIndex = 3;
                dtBaseConfigInfo.Rows[0]["CallHangTime"] = comboBox_CallHangTime.SelectedIndex;
            }
        }
        #endregion

        #region 扫描列表区域和信道
        /// <summary>
        /// Appends one empty table with Zone and Channel int columns to listScanListMember. Each
        /// call adds one table, so a table's position in the list is the order in which this was
        /// called, and callers must add rows themselves.
        /// </summary>
        private void listScanListMemberDataTableAdd()//添加扫描列表成员表的列
        {
            DataTable dt = new DataTable();
            dt.Columns.AddRange(new DataColumn[]
                {
                new DataColumn("Zone",typeof(int)),
                new DataColumn("Channel", typeof(int))
                });
            listScanListMember.Add(dt);
        }

        /// <summary>
        /// Linear search that returns the index of the first element equal to str, or -1 when none
        /// matches or the list is empty. String == compares ordinally and case-sensitively.
        /// Example: for ["A", "B", "A"] and "A" it returns 0, and for "a" it returns -1.
        /// </summary>
        private int findStringIndex(List<String> list, String str)//查找字符串在列表中的索引值
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (str == list[i]) return i;
            }

            return -1;
        }
        #endregion

        #region 信道模式设置


        /// <summary>
        /// Appends one channel table with 23 columns to listChannelInfo and adds no rows. The list
        /// index of the new table is the zone number that listChannelInfoInit takes. Rows must be
        /// added before a channel can be initialised.
        /// </summary>
        private void listChannelInfoDataTableAdd()//为信道表添加列
        {
            DataTable dt = new DataTable();
            dt.Columns.AddRange(new DataColumn[]
                {
                new DataColumn("RxFreq",typeof(string)),//接收频率区域
                new DataColumn("TxFreq", typeof(string)),//发射频率区域
                new DataColumn("WorkMode",typeof(int)),//工作模式(0数字 1模拟)
                new DataColumn("PowerLevel",typeof(int)),//发射功率(0高,1低)
                new DataColumn("TxLimit",typeof(int)),//发送限制时间(0不限制,分钟数:1/1H)
                new DataColumn("Rx_CC",typeof(int)),//接收颜色码
                new DataColumn("Tx_CC",typeof(int)),//发送颜色码
                new DataColumn("TxLinkman",typeof(int)),//发射联系人
                new DataColumn("RxGroupList",typeof(int)),//接收组列表
                new DataColumn("VoiceEncryptEnable",typeof(bool)),//语音加密使能位
                new DataColumn("VoiceEncrypt",typeof(int)),//语音加密
                new DataColumn("SlotSelect",typeof(int)),//时隙选择(0TS1 1TS2)
                new DataColumn("TDMA",typeof(bool)),//双时隙
                new DataColumn("RxSubType",typeof(int)),//接收亚音类型(0无、1CTCSS、2DCS)
                new DataColumn("Rx_CTCSS",typeof(string)),//接收CTCSS
                new DataColumn("Rx_DCS",typeof(string)),//接收DCS
                new DataColumn("TxSubType",typeof(int)),//发射亚音类型(0无、1CTCSS、2DCS)
                new DataColumn("Tx_CTCSS",typeof(string)),//发射CTCSS
                new DataColumn("Tx_DCS",typeof(string)),//发射DCS
                new DataColumn("BandWidth", typeof(int)),//带宽(0宽带、1窄带)
                new DataColumn("Compand", typeof(bool)),//压扩
                new DataColumn("Emphasize", typeof(bool)),//预加重/去加重
                new DataColumn("OnlyRx", typeof(bool))//仅接收
                });
            // Each call adds a separate table, so calling it N times yields zones 0 to N-1.
            listChannelInfo.Add(dt);
        }

        
        /// <summary>
        /// Resets one channel row to defaults. listChannelInfo[zone] must exist and already have a
        /// row at index channel, or the list or row indexer throws. It reads FREQ_MIN, so
        /// deviceInfoChange must have set the band first.
        /// </summary>
        private void listChannelInfoInit(int zone,int channel)//初始化信道表内容
        {
            // The first channel sits 0.025 above the band's lower bound. For range index 0, 136 +
            // 0.025 gives 136.025.
            double channelFreqMin = FREQ_MIN + 0.025;

            // The frequency is stored as a string with five decimals, for example "136.02500".
            // Receive and transmit start on the same frequency.
            listChannelInfo[zone].Rows[channel]["RxFreq"] = String.Format("{0:F5}", channelFreqMin);//信道频率
            listChannelInfo[zone].Rows[channel]["TxFreq"] = String.Format("{0:F5}", channelFreqMin);//信道频率
            // Taken together with the column codes, a fresh channel starts in work mode 1, at
            // power level 1, with no transmit limit.
            listChannelInfo[zone].Rows[channel]["WorkMode"] = 1;//工作模式
            listChannelInfo[zone].Rows[channel]["PowerLevel"] = 1;//发射功率
            listChannelInfo[zone].Rows[channel]["TxLimit"] = 0;//发送限制
            listChannelInfo[zone].Rows[channel]["Rx_CC"] = 1;//接收颜色码
            listChannelInfo[zone].Rows[channel]["Tx_CC"] = 1;//发送颜色码
            listChannelInfo[zone].Rows[channel]["TxLinkman"] = 1;//发射联系人
            listChannelInfo[zone].Rows[channel]["RxGroupList"] = 1;//接收群组列表
            // Encryption starts disabled with key index 0, on the first time slot, with dual-slot
            // off.
            listChannelInfo[zone].Rows[channel]["VoiceEncryptEnable"] = false;//语音加密使能位
            listChannelInfo[zone].Rows[channel]["VoiceEncrypt"] = 0;//语音加密
            listChannelInfo[zone].Rows[channel]["SlotSelect"] = 0;//时隙
            listChannelInfo[zone].Rows[channel]["TDMA"] = false;//双时隙
            // Both sub-tone types start at 0, but the CTCSS and DCS strings are still filled, so
            // those columns are never DBNull.
            listChannelInfo[zone].Rows[channel]["RxSubType"] = 0;//接收亚音类型
            listChannelInfo[zone].Rows[channel]["Rx_CTCSS"] = "63.0";//接收CTCSS
            listChannelInfo[zone].Rows[channel]["Rx_DCS"] = "017";//接收DCS
            listChannelInfo[zone].Rows[channel]["TxSubType"] = 0;//发射亚音类型
            listChannelInfo[zone].Rows[channel]["Tx_CTCSS"] = "63.0";//发射CTCSS
            listChannelInfo[zone].Rows[channel]["Tx_DCS"] = "017";//发射DCS
            // Bandwidth starts at 1, with companding, emphasis and receive-only all off.
            listChannelInfo[zone].Rows[channel]["BandWidth"] = 1;//带宽
            listChannelInfo[zone].Rows[channel]["Compand"] = false;//压扩
            listChannelInfo[zone].Rows[channel]["Emphasize"] = false;//预加重/去加重
            listChannelInfo[zone].Rows[channel]["OnlyRx"] = false;//仅接收
        }

        #endregion

    }

}
