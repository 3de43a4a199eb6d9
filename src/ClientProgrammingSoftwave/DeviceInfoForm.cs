/*
 * Dialog for the device type and frequency range held in the first row of MainForm's shared
 * dtDeviceInfo table. It reads that row to preselect both lists and writes both values back on OK,
 * so the table must hold at least one row.
 */
using System;
using System.Windows.Forms;

namespace ClientProgrammingSoftwave
{
    public partial class DeviceInfoForm : Form
    {
        public DeviceInfoForm()
        {
            InitializeComponent();

            //填充机型和频率范围
            this.comboBox_DeviceType.Items.AddRange(MainForm.DEVICE_TYPE);
            this.comboBox_FreqRange.Items.AddRange(MainForm.FREQ_RANGE);

            //选中当前的机型，无效时选第一项
            int typeIndex = this.comboBox_DeviceType.Items.IndexOf(Convert.ToString(MainForm.dtDeviceInfo.Rows[0]["DeviceType"]));
            // An unknown stored type makes IndexOf return -1, so the first type is shown, and OK
            // would then save that first type.
            this.comboBox_DeviceType.SelectedIndex = typeIndex >= 0 ? typeIndex : 0;

            //选中当前的频率范围，无效时选第一项
            int freqIndex;
            // A value that fails to parse or lies outside the list (for example 5 when the list
            // holds 3 ranges) falls back to index 0.
            if (!int.TryParse(Convert.ToString(MainForm.dtDeviceInfo.Rows[0]["FreqRangeIndex"]), out freqIndex)
                || freqIndex < 0 || freqIndex >= this.comboBox_FreqRange.Items.Count)
                freqIndex = 0;
            this.comboBox_FreqRange.SelectedIndex = freqIndex;
        }

        //确定：保存所选机型和频率范围
        private void button_OK_Click(object sender, EventArgs e)
        {
            // The type is saved as its displayed text but the range as its list position, matching
            // how the constructor reads each back.
            MainForm.dtDeviceInfo.Rows[0]["DeviceType"] = this.comboBox_DeviceType.Text;
            MainForm.dtDeviceInfo.Rows[0]["FreqRangeIndex"] = this.comboBox_FreqRange.SelectedIndex;
        }
    }
}
