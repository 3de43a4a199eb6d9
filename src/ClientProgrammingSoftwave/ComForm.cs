/*
 * Dialog listing this machine's serial ports. Choosing one and pressing OK stores its name in
 * MainForm's shared comPort field.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace ClientProgrammingSoftwave
{
    public partial class ComForm : Form
    {
        public ComForm()
        {
            InitializeComponent();

            //列出本机的串口，选中当前端口
            this.comboBox_Com.Items.AddRange(SerialPort.GetPortNames());
            // If MainForm.comPort is not among the listed ports, IndexOf returns -1, which leaves
            // nothing selected.
            this.comboBox_Com.SelectedIndex = this.comboBox_Com.Items.IndexOf(MainForm.comPort);
        }

        //确定：保存所选端口
        private void button_OK_Click(object sender, EventArgs e)
        {
            // With nothing selected, comPort keeps its old value.
            if (this.comboBox_Com.SelectedIndex >= 0)
                MainForm.comPort = this.comboBox_Com.Text;
        }
    }
}
