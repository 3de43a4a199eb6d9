/*
 * Edits the network settings (four IP octets, a login ID and a login password) and moves them
 * between this dialog, static fields on MainForm and a device on a serial port. The text boxes
 * filter keys and copy every change into MainForm. The Read and Write buttons open the port and
 * send the first command frame. A 10 ms timer then drives the exchange: serialPort1_DataReceived
 * collects bytes under a lock, the timer passes a frame to recieveDataHandle once the line goes
 * quiet, and recieveDataHandle checks it, stores it in listByte and picks the next command. The
 * timer also resends a command or aborts when no reply arrives, and a finished read ends in
 * updateDataInit.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.IO.Ports;
using System.Collections.Generic;

namespace ClientProgrammingSoftwave
{
    public partial class PublicConfigForm : Form
    {
        /// <summary>
        /// Number of 10 ms timer ticks with no new serial bytes after which the collected bytes are
        /// treated as one complete reply frame, so roughly 30 ms of silence ends a frame.
        /// </summary>
        private const int RX_DATA_DELAY_TIME_CNT_SIZE = 3;
        /// <summary>
        /// Ticks to wait for a reply before the pending command is resent; at the 10 ms interval
        /// set in PublicConfigForm_Load this is about one second.
        /// </summary>
        private const int TX_DATA_DELAY_TIME_CNT_SIZE = 100;
        /// <summary>
        /// Attempt budget per command: each timeout decrements it, and the command is resent while
        /// it stays above zero. With 2, a command is sent once, resent once after the first
        /// timeout, and the transfer is abandoned at the second timeout.
        /// </summary>
        private const int TX_DATA_REPEAT_CNT_SIZE = 2;
        /// <summary>
        /// Capacity of RxDataBuff; a chunk that would push the collected count past this is read
        /// from the port and dropped.
        /// </summary>
        private const int RX_DATA_BUFF_SIZE = 400;
        /// <summary>
        /// Size of the scratch frame built by sendDataHandle; the largest frame it builds is the
        /// 77-byte 0x50 write frame.
        /// </summary>
        private const int TX_DATA_BUFF_SIZE = 400;

        /// <summary>
        /// Set by the button that started the transfer; recieveDataHandle branches on it between
        /// the write sequence (0x50, 0x20) and the read sequence (0xd0, 0xa0), and sendDataHandle
        /// sends it as the payload of command 0x00.
        /// </summary>
        private bool programState = false;                              //读取/写入状态,为1表示写入,为0表示读出
        /// <summary>
        /// True while a transfer is running: it enables the timer's receive and timeout handling
        /// and makes PublicConfigForm_FormClosing cancel the close. Every way a transfer ends
        /// (success, failure, timeout, user abort) sets it back to false.
        /// </summary>
        private bool programFlag = false;
        /// <summary>
        /// Ticks left before the pending command times out; zero means no timeout is armed.
        /// </summary>
        private int txDataDelayTimeCnt = 0;
        /// <summary>
        /// Remaining attempts for the pending command, reloaded from TX_DATA_REPEAT_CNT_SIZE
        /// whenever a new command is sent after a valid reply.
        /// </summary>
        private int txDataRepeatCnt = 0;
        /// <summary>
        /// Ticks of silence left before the bytes in RxDataBuff are handed on as a frame; each
        /// received chunk reloads it, and zero also tells serialPort1_DataReceived to start a new
        /// frame at index 0.
        /// </summary>
        private int rxDataDelayTimeCnt = 0;
        /// <summary>
        /// Number of valid bytes in RxDataBuff for the frame being collected.
        /// </summary>
        private int rxDataCnt = 0;
        /// <summary>
        /// Written by the serial receive thread and read by the UI timer; the array also serves as
        /// the lock object guarding itself, rxDataCnt and rxDataDelayTimeCnt.
        /// </summary>
        private byte[] RxDataBuff = new byte[RX_DATA_BUFF_SIZE];

        /// <summary>
        /// The command awaiting a reply. sendDataHandle writes these into bytes 2, 3 and 4 of each
        /// frame, and recieveDataHandle only accepts a reply whose bytes 2 to 4 match them, so they
        /// also decide what the timer resends.
        /// </summary>
        private byte cmdBlock, cmdPage, cmdPart;

        /// <summary>
        /// Copies of every accepted reply frame of the current transfer, in arrival order;
        /// updateDataInit later looks up the 0x01/0x00/0x00 and 0xd0/0x00/0x00 replies by their
        /// command bytes.
        /// </summary>
        private List<byte[]> listByte = new List<byte[]>();

        public PublicConfigForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Starts the 10 ms timer for the life of the dialog and fills the boxes from the settings
        /// held in MainForm.
        /// </summary>
        private void PublicConfigForm_Load(object sender, EventArgs e)
        {
            this.timer1.Interval = 10;
            this.timer1.Start();

            string[] ip;
            int value;

            // Splits the stored address on dots; anything that does not give exactly four parts is
            // shown as four zeros.
            ip = MainForm.Public_IP_Address.Split('.');

            if (ip.Length == 4)
            {
                // A part that is not an integer or exceeds 255 is replaced by "0", so the boxes do
                // not start with a value their TextChanged handlers would reject with a message.
                if (!int.TryParse(ip[0], out value) || value > 255)
                    ip[0] = "0";
                if (!int.TryParse(ip[1], out value) || value > 255)
                    ip[1] = "0";
                if (!int.TryParse(ip[2], out value) || value > 255)
                    ip[2] = "0";
                if (!int.TryParse(ip[3], out value) || value > 255)
                    ip[3] = "0";

                // Each assignment fires that box's TextChanged handler, which rebuilds
                // MainForm.Public_IP_Address from all four boxes; once the fourth box is set, the
                // stored address equals the cleaned-up value shown.
                this.textBox_IP_Addr1.Text = ip[0];
                this.textBox_IP_Addr2.Text = ip[1];
                this.textBox_IP_Addr3.Text = ip[2];
                this.textBox_IP_Addr4.Text = ip[3];
            }
            else
            {
                this.textBox_IP_Addr1.Text = "0";
                this.textBox_IP_Addr2.Text = "0";
                this.textBox_IP_Addr3.Text = "0";
                this.textBox_IP_Addr4.Text = "0";
            }

            // These assignments also fire the TextChanged handlers, which write the same values
            // straight back to MainForm.
            this.textBox_LoginID.Text = MainForm.Public_LoginID;
            this.textBox_LoginPassword.Text = MainForm.Public_LoginPassword;
        }

        /// <summary>
        /// While a transfer runs the close is refused, because the exchange still uses serialPort1
        /// and the boxes; otherwise the port is closed before the form goes.
        /// </summary>
        private void PublicConfigForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (programFlag)
                e.Cancel = true;
            else
                SerialPortCloseHandle();
        }

        /// <summary>
        /// Lets through only characters that char.IsNumber accepts, plus backspace (char 8); any
        /// other key is swallowed by marking it handled. The other three octet boxes use the same
        /// filter.
        /// </summary>
        private void textBox_IP_Addr1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((char.IsNumber(e.KeyChar)) || (e.KeyChar == (char)8))
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// Checks the octet after every edit. With MaxLength 3 the value can reach 999, so anything
        /// above 255 is reported and cleared. Text that Convert.ToInt32 cannot parse, such as
        /// pasted non-digits, lands in the catch and is cleared too. Clearing re-enters this
        /// handler with empty text, which skips the checks.
        /// </summary>
        private void textBox_IP_Addr1_TextChanged(object sender, EventArgs e)
        {
            if (this.textBox_IP_Addr1.Text != "")
            {
                try
                {
                    if (Convert.ToInt32(this.textBox_IP_Addr1.Text) > 255)
                    {
                        MessageBox.Show("IP输入超出范围!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.textBox_IP_Addr1.Text = "";
                    }
                }
                catch (Exception ep)
                {
                    MessageBox.Show("IP输入错误!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.textBox_IP_Addr1.Text = "";
                }
            }
            // Rebuilds the stored address from all four boxes on every change, empty ones
            // included, so an empty box leaves two adjacent dots in MainForm.Public_IP_Address;
            // button_Write_Click will not send while any box is empty.
            MainForm.Public_IP_Address = this.textBox_IP_Addr1.Text + "." + this.textBox_IP_Addr2.Text + "." + this.textBox_IP_Addr3.Text + "." + this.textBox_IP_Addr4.Text;
        }

        private void textBox_IP_Addr2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((char.IsNumber(e.KeyChar)) || (e.KeyChar == (char)8))
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// Same range check and write-back as the first octet, applied to the second.
        /// </summary>
        private void textBox_IP_Addr2_TextChanged(object sender, EventArgs e)
        {
            if (this.textBox_IP_Addr2.Text != "")
            {
                try
                {
                    if (Convert.ToInt32(this.textBox_IP_Addr2.Text) > 255)
                    {
                        MessageBox.Show("IP输入超出范围!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.textBox_IP_Addr2.Text = "";
                    }
                }
                catch (Exception ep)
                {
                    MessageBox.Show("IP输入错误!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.textBox_IP_Addr2.Text = "";
                }
            }
            MainForm.Public_IP_Address = this.textBox_IP_Addr1.Text + "." + this.textBox_IP_Addr2.Text + "." + this.textBox_IP_Addr3.Text + "." + this.textBox_IP_Addr4.Text;
        }

        private void textBox_IP_Addr3_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((char.IsNumber(e.KeyChar)) || (e.KeyChar == (char)8))
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// Same range check and write-back, applied to the third octet.
        /// </summary>
        private void textBox_IP_Addr3_TextChanged(object sender, EventArgs e)
        {
            if (this.textBox_IP_Addr3.Text != "")
            {
                try
                {
                    if (Convert.ToInt32(this.textBox_IP_Addr3.Text) > 255)
                    {
                        MessageBox.Show("IP输入超出范围!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.textBox_IP_Addr3.Text = "";
                    }
                }
                catch (Exception ep)
                {
                    MessageBox.Show("IP输入错误!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.textBox_IP_Addr3.Text = "";
                }
            }
            MainForm.Public_IP_Address = this.textBox_IP_Addr1.Text + "." + this.textBox_IP_Addr2.Text + "." + this.textBox_IP_Addr3.Text + "." + this.textBox_IP_Addr4.Text;
        }

        private void textBox_IP_Addr4_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((char.IsNumber(e.KeyChar)) || (e.KeyChar == (char)8))
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// Same range check and write-back, applied to the fourth octet.
        /// </summary>
        private void textBox_IP_Addr4_TextChanged(object sender, EventArgs e)
        {
            if (this.textBox_IP_Addr4.Text != "")
            {
                try
                {
                    if (Convert.ToInt32(this.textBox_IP_Addr4.Text) > 255)
                    {
                        MessageBox.Show("IP输入超出范围!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.textBox_IP_Addr4.Text = "";
                    }
                }
                catch (Exception ep)
                {
                    MessageBox.Show("IP输入错误!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.textBox_IP_Addr4.Text = "";
                }
            }
            MainForm.Public_IP_Address = this.textBox_IP_Addr1.Text + "." + this.textBox_IP_Addr2.Text + "." + this.textBox_IP_Addr3.Text + "." + this.textBox_IP_Addr4.Text;
        }

        /// <summary>
        /// Accepts only ASCII letters, ASCII digits and backspace. For typed input this keeps the
        /// character count, which sendDataHandle sends as the length byte, equal to the number of
        /// GBK-encoded bytes.
        /// </summary>
        private void textBox_LoginID_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((((e.KeyChar >= 'a') && (e.KeyChar <= 'z')) || ((e.KeyChar >= 'A') && (e.KeyChar <= 'Z')) || ((e.KeyChar >= '0') && (e.KeyChar <= '9'))) || (e.KeyChar == (char)8))
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// Copies every edit into MainForm.Public_LoginID, so the value is still there after the
        /// dialog closes.
        /// </summary>
        private void textBox_LoginID_TextChanged(object sender, EventArgs e)
        {
            MainForm.Public_LoginID = this.textBox_LoginID.Text;
        }

        /// <summary>
        /// Same character filter as the login ID box.
        /// </summary>
        private void textBox_LoginPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((((e.KeyChar >= 'a') && (e.KeyChar <= 'z')) || ((e.KeyChar >= 'A') && (e.KeyChar <= 'Z')) || ((e.KeyChar >= '0') && (e.KeyChar <= '9'))) || (e.KeyChar == (char)8))
                e.Handled = false;
            else
                e.Handled = true;
        }

        private void textBox_LoginPassword_TextChanged(object sender, EventArgs e)
        {
            MainForm.Public_LoginPassword = this.textBox_LoginPassword.Text;
        }

        /// <summary>
        /// Enter or the keypad decimal key moves focus to the next control in tab order (the octet
        /// boxes have TabIndex 1 to 4) and selects the second octet's text, so typing replaces it.
        /// </summary>
        private void textBox_IP_Addr1_KeyDown(object sender, KeyEventArgs e)
        {
            if((e.KeyCode == Keys.Return)||(e.KeyCode == Keys.Decimal))
            {
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
                this.textBox_IP_Addr2.SelectAll();
            }
        }

        private void textBox_IP_Addr2_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Return) || (e.KeyCode == Keys.Decimal))
            {
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
                this.textBox_IP_Addr3.SelectAll();
            }
        }

        private void textBox_IP_Addr3_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Return) || (e.KeyCode == Keys.Decimal))
            {
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
                this.textBox_IP_Addr4.SelectAll();
            }
        }

        /// <summary>
        /// The last octet advances only on Enter, moving on to the login ID box (TabIndex 5).
        /// </summary>
        private void textBox_IP_Addr4_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
                this.textBox_LoginID.SelectAll();
            }
        }

        /// <summary>
        /// Enter in the login ID box moves on to the password box; the password box has no KeyDown
        /// handler.
        /// </summary>
        private void textBox_LoginID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
                this.textBox_LoginPassword.SelectAll();
            }
        }

        /// <summary>
        /// Starts a read: refuses when MainForm.comPort holds its no-port value, otherwise opens
        /// the port and sends command 0x00/0x00/0x00 with the read flag.
        /// </summary>
        private void button_Read_Click(object sender, EventArgs e)
        {
            if (MainForm.comPort == "无")
            {
                MessageBox.Show("端口不存在,请重新配置通信端口！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // The port is closed before PortName is set because SerialPort does not allow changing
            // PortName while the port is open.
            serialPort1.Close();
            serialPort1.PortName = MainForm.comPort;
            try
            {
                // The buttons are disabled and programFlag is set only after Open succeeds; if
                // Open throws, the catch shows the error and the form stays idle with its buttons
                // enabled.
                serialPort1.Open();
                button_Read.Enabled = false;
                button_Write.Enabled = false;
                button_Cancel.Enabled = false;

                // programFlag arms the timer handling and blocks closing; listByte is emptied so
                // updateDataInit only sees replies from this transfer.
                programFlag = true;
                programState = false;
                listByte.Clear();

                //准备测试开始
                txDataDelayTimeCnt = TX_DATA_DELAY_TIME_CNT_SIZE;
                // Gives the first command the same timeout and attempt budget that
                // recieveDataHandle gives every later command.
                txDataRepeatCnt = TX_DATA_REPEAT_CNT_SIZE;
                cmdBlock = 0x00;
                cmdPage = 0x00;
                cmdPart = 0x00;
                sendDataHandle(cmdBlock, cmdPage, cmdPart);
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message.ToString(), "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
        }

        /// <summary>
        /// Starts a write with the same port setup as button_Read_Click, but only when all six
        /// boxes are filled, since the 0x50 frame carries every field.
        /// </summary>
        private void button_Write_Click(object sender, EventArgs e)
        {
            if ((this.textBox_IP_Addr1.Text == "") || (this.textBox_IP_Addr2.Text == "") || (this.textBox_IP_Addr3.Text == "") || (this.textBox_IP_Addr4.Text == "") || 
                (this.textBox_LoginID.Text == "") || (this.textBox_LoginPassword.Text == ""))
            {
                MessageBox.Show("数据不能为空!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;    
            }

            if (MainForm.comPort == "无")
            {
                MessageBox.Show("端口不存在,请重新配置通信端口！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            serialPort1.Close();
            serialPort1.PortName = MainForm.comPort;
            try
            {
                serialPort1.Open();
                button_Read.Enabled = false;
                button_Write.Enabled = false;
                button_Cancel.Enabled = false;

                programFlag = true;
                // True makes command 0x00 carry payload 1 and sends recieveDataHandle down the
                // write branch.
                programState = true;
                listByte.Clear();

                //准备测试开始
                txDataDelayTimeCnt = TX_DATA_DELAY_TIME_CNT_SIZE;
                txDataRepeatCnt = TX_DATA_REPEAT_CNT_SIZE;
                cmdBlock = 0x00;
                cmdPage = 0x00;
                cmdPart = 0x00;
                sendDataHandle(cmdBlock, cmdPage, cmdPart);
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message.ToString(), "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
        }

        /// <summary>
        /// The close goes through PublicConfigForm_FormClosing, which closes the port; this button
        /// is disabled during a transfer.
        /// </summary>
        private void button_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs every 10 ms on the UI thread and, while a transfer is active, does two separate
        /// jobs: it ends a received frame after RX_DATA_DELAY_TIME_CNT_SIZE quiet ticks, and it
        /// counts down the reply timeout for the pending command.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (programFlag)
            {
                if (rxDataDelayTimeCnt > 0)
                {
                    byte[] rxData = null;       //一包数据的副本，处理时串口线程可继续接收
                    int rxLen = 0;
                    // The countdown and the snapshot happen under the lock the receive thread
                    // uses, so a chunk arriving meanwhile either lands before the copy or, seeing
                    // a zero countdown, starts a new frame after it.
                    lock (RxDataBuff)
                    {
                        rxDataDelayTimeCnt--;
                        if (rxDataDelayTimeCnt == 0)
                        {
                            // Clone copies all 400 bytes; rxLen carries how many of them belong to
                            // this frame.
                            rxData = (byte[])RxDataBuff.Clone();
                            rxLen = rxDataCnt;
                        }
                    }
                    if (rxData != null)
                    {
                        // The timer already runs on the UI thread, so Invoke runs the handler
                        // synchronously here; the handler may show dialogs and change controls.
                        this.Invoke((Action)(() => { recieveDataHandle(rxData, rxLen); }));
                    }
                }
                // Timeout path, where zero means nothing is waiting. With the constants: the first
                // send arms 100 ticks and 2 attempts. After about 1 s the attempts drop to 1 and
                // the command is resent with another 100 ticks. After another second they reach 0
                // and the transfer is abandoned.
                if (txDataDelayTimeCnt > 0)
                {
                    txDataDelayTimeCnt--;
                    if (txDataDelayTimeCnt == 0)
                    {
                        if (txDataRepeatCnt > 0)
                        {
                            txDataRepeatCnt--;
                            if (txDataRepeatCnt == 0)
                            {
                                // Giving up clears the transfer state and closes the port, which
                                // re-enables the buttons; both answers to the message leave the
                                // buttons enabled.
                                programFlag = false;
                                listByte.Clear();
                                SerialPortCloseHandle();
                                if (MessageBox.Show("读写异常，检查连线是否正确或对讲机电源是否打开！", "提示信息", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                                {
                                    button_Read.Enabled = true;
                                    button_Write.Enabled = true;
                                    button_Cancel.Enabled = true;
                                }
                                else
                                {
                                    button_Read.Enabled = true;
                                    button_Write.Enabled = true;
                                    button_Cancel.Enabled = true;
                                }
                            }
                            else
                            {
                                // Resends the command held in cmdBlock, cmdPage and cmdPart. A
                                // late reply to the earlier copy still matches them and is
                                // accepted once; any further duplicate no longer matches after the
                                // command moves on.
                                sendDataHandle(cmdBlock, cmdPage, cmdPart);
                                txDataDelayTimeCnt = TX_DATA_DELAY_TIME_CNT_SIZE;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the SerialPort event thread, not the UI thread. Each call appends the waiting
        /// bytes to RxDataBuff and restarts the quiet-time countdown, so a frame split over several
        /// events is gathered into one buffer until the line has been silent for
        /// RX_DATA_DELAY_TIME_CNT_SIZE ticks.
        /// </summary>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            int num = serialPort1.BytesToRead;
            if (num <= 0)
                return;
            lock (RxDataBuff)           //缓冲区和计数与定时器(界面线程)共用
            {
                // A zero countdown means the timer has already taken the previous frame, or none
                // was started, so this chunk begins a new frame at index 0.
                if (rxDataDelayTimeCnt == 0)
                    rxDataCnt = 0;
                byte[] recieved_data = new byte[num];
                // The bytes are read from the port before the size check, so a chunk that does not
                // fit is consumed and discarded, and the countdown is not restarted for it.
                serialPort1.Read(recieved_data, 0, num);

                if ((rxDataCnt + num) > RX_DATA_BUFF_SIZE)
                    return;

                for (int i = 0; i < num; i++)
                {
                    RxDataBuff[rxDataCnt++] = recieved_data[i];
                }
                rxDataDelayTimeCnt = RX_DATA_DELAY_TIME_CNT_SIZE;
            }
        }

        /// <summary>
        /// Checks one collected frame and, if it answers the pending command, stores it and
        /// advances a state machine. Frame layout: bytes 0-1 fixed header, 2-4 command (block,
        /// page, part), 5 payload length N, 6 to N+5 payload, then the CRC low and high bytes. Read
        /// path: 0x00, 0x01/0x00, optional 0x01/0x01, 0xd0, 0xa0. Write path: 0x00, 0x01/0x00 with
        /// a device-type check, optional 0x01/0x01 and 0x01/0x02, 0x50, 0x20. A frame failing any
        /// check is dropped silently, leaving the retry to the timer.
        /// </summary>
        private void recieveDataHandle(byte[] buf, int len)
        {
            ushort ccitt_crc16;
            int receivedCcittCrc;
            ushort receivedCcittCrc16;
            byte[] data;
            InputPasswordForm inputPasswordForm;

            // Eight bytes is the smallest possible frame: six header bytes plus two CRC bytes,
            // with an empty payload.
            if (len < 8)
                return;

            if (buf[0] != 0x9e || buf[1] != 0xa7)
                return;

            // The frame must hold the declared payload plus its CRC; for example N = 69 needs at
            // least 77 bytes. Trailing bytes beyond that are ignored.
            if (len < (buf[5] + 8))
                return;

            // The CRC covers bytes 0 to N+5, and the received value is built low byte first from
            // the two bytes after the payload, the same order sendDataHandle writes.
            ccitt_crc16 = crc16(buf, buf[5] + 6);
            receivedCcittCrc = (buf[buf[5] + 7] << 8) | buf[buf[5] + 6];
            receivedCcittCrc16 = (ushort)receivedCcittCrc;

            if (ccitt_crc16 != receivedCcittCrc16)
                return;

            if (buf[2] != cmdBlock || buf[3] != cmdPage || buf[4] != cmdPart)     //不是当前指令的应答(超时重发后迟到的重复应答)
                return;

            // Only the first len bytes are kept, since the buffer passed in is a full 400-byte
            // copy.
            data = new byte[len];
            Array.Copy(buf, 0, data, 0, len);
            listByte.Add(data);

            // Dispatches on the reply's block byte, which equals cmdBlock after the check above;
            // each case either sets the next command or ends the transfer.
            switch (buf[2])
            {
                case 0x00:                                  //读出，发送FLAG查询
                    cmdBlock = 0x01;
                    cmdPage = 0x00;
                    cmdPart = 0x00;
                    break;
                case 0x01:                                  //FLAG返回            
                    if (programState)
                    {
                        // First flag reply of a write. Bytes 7 to 22 must spell the same device
                        // type as row 0 of MainForm.dtDeviceInfo, or the transfer stops with a
                        // mismatch message. Byte 6 above zero leads to the program password
                        // (0x01/0x01). Otherwise the change password (0x01/0x02) follows when
                        // ChangePasswordEn is set, and the parameters (0x50) when it is not.
                        if (cmdPage == 0x00)
                        {
                            if (string.Equals(Convert.ToString(MainForm.dtDeviceInfo.Rows[0]["DeviceType"]), byteArrayToString(buf, 7, 16)))
                            {
                                if (buf[6] > 0)                 //若程控保护开启则验证程控密码
                                {
                                    cmdBlock = 0x01;
                                    cmdPage = 0x01;
                                    cmdPart = 0x00;
                                }
                                else
                                {
                                    if (Convert.ToBoolean(MainForm.dtDeviceInfo.Rows[0]["ChangePasswordEn"]))
                                    {         //若修改密码保护开启则验证修改密码
                                        cmdBlock = 0x01;
                                        cmdPage = 0x02;
                                        cmdPart = 0x00;
                                    }
                                    else
                                    {
                                        cmdBlock = 0x50;
                                        cmdPage = 0x00;
                                        cmdPart = 0x00;
                                    }
                                }
                            }
                            else
                            {
                                programFlag = false;
                                listByte.Clear();
                                SerialPortCloseHandle();
                                MessageBox.Show("机型不匹配!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                        }
                        else if (cmdPage == 0x01)
                        {
                            // Reply to the program password: byte 6 above zero means it was
                            // accepted, and the same ChangePasswordEn choice as above follows.
                            if (buf[6] > 0)
                            {
                                if (Convert.ToBoolean(MainForm.dtDeviceInfo.Rows[0]["ChangePasswordEn"]))
                                {         //若修改密码保护开启则验证修改密码
                                    cmdBlock = 0x01;
                                    cmdPage = 0x02;
                                    cmdPart = 0x00;
                                }
                                else
                                {
                                    cmdBlock = 0x50;
                                    cmdPage = 0x00;
                                    cmdPart = 0x00;
                                }
                            }
                            else
                            {
                                // Zeroing both counters stops the timer from resending or aborting
                                // while the message and the password dialog are open.
                                txDataDelayTimeCnt = 0;
                                txDataRepeatCnt = 0;
                                if (MessageBox.Show("密码错误！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk) == DialogResult.OK)
                                {
                                    // On OK the program-password command is sent again, which
                                    // rereads ProgramPassword from MainForm.dtDeviceInfo; any
                                    // other result ends the transfer and closes the port.
                                    inputPasswordForm = new InputPasswordForm();
                                    if (inputPasswordForm.ShowDialog() == DialogResult.OK)
                                    {
                                        inputPasswordForm.Dispose();
                                        cmdBlock = 0x01;
                                        cmdPage = 0x01;
                                        cmdPart = 0x00;
                                    }
                                    else
                                    {
                                        inputPasswordForm.Dispose();
                                        programFlag = false;
                                        listByte.Clear();
                                        SerialPortCloseHandle();
                                        return;
                                    }
                                }
                                else
                                {
                                    programFlag = false;
                                    listByte.Clear();
                                    SerialPortCloseHandle();
                                    return;
                                }
                            }
                        }
                        else
                        {
                            // Reached by the reply to the change-password command (page 0x02),
                            // whose content is not checked; the parameters are written next.
                            cmdBlock = 0x50;
                            cmdPage = 0x00;
                            cmdPart = 0x00;
                        }
                    }
                    else
                    {
                        // Read branch: there is no device-type check and no change-password step,
                        // and when byte 6 is zero the read command 0xd0 follows the flag reply at
                        // once.
                        if (cmdPage == 0x00)
                        {
                            if (buf[6] > 0)                 //若程控保护开启则验证程控密码
                            {
                                cmdBlock = 0x01;
                                cmdPage = 0x01;
                                cmdPart = 0x00;
                            }
                            else
                            {
                                cmdBlock = 0xd0;
                                cmdPage = 0x00;
                                cmdPart = 0x00;
                            }
                        }
                        else if (cmdPage == 0x01)
                        {
                            if (buf[6] > 0)
                            {
                                cmdBlock = 0xd0;
                                cmdPage = 0x00;
                                cmdPart = 0x00;
                            }
                            else
                            {
                                // Same wrong-password handling as in the write branch.
                                txDataDelayTimeCnt = 0;
                                txDataRepeatCnt = 0;
                                if (MessageBox.Show("密码错误！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk) == DialogResult.OK)
                                {
                                    inputPasswordForm = new InputPasswordForm();
                                    if (inputPasswordForm.ShowDialog() == DialogResult.OK)
                                    {
                                        inputPasswordForm.Dispose();
                                        cmdBlock = 0x01;
                                        cmdPage = 0x01;
                                        cmdPart = 0x00;
                                    }
                                    else
                                    {
                                        inputPasswordForm.Dispose();
                                        programFlag = false;
                                        listByte.Clear();
                                        SerialPortCloseHandle();
                                        return;
                                    }
                                }
                                else
                                {
                                    programFlag = false;
                                    listByte.Clear();
                                    SerialPortCloseHandle();
                                    return;
                                }
                            }
                        }
                        else
                        {
                            // Any other page in the read branch also moves on to reading.
                            cmdBlock = 0xd0;
                            cmdPage = 0x00;
                            cmdPart = 0x00;
                        }
                    }
                    break;
                case 0x20:                                  //写入完成
                    programFlag = false;
                    listByte.Clear();
                    SerialPortCloseHandle();
                    // The port is already closed and the buttons re-enabled when this pauses the
                    // UI thread for 500 ms before the success message.
                    Thread.Sleep(500);
                    MessageBox.Show("写入成功!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                case 0x50:                                  //参数已写入，发送最后编程日期
                    cmdBlock = 0x20;
                    cmdPage = 0x00;
                    cmdPart = 0x00;
                    break;
                case 0xa0:                                  //读出完成
                    programFlag = false;
                    SerialPortCloseHandle();
                    object[] deviceInfo = MainForm.dtDeviceInfo.Rows[0].ItemArray;    //读出数据有误时恢复设备信息
                    // updateDataInit writes device fields into row 0 before it checks the IP, so
                    // on false the snapshot taken above puts back the whole row.
                    if (updateDataInit())
                    {
                        listByte.Clear();
                        MessageBox.Show("读出成功!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        listByte.Clear();
                        MainForm.dtDeviceInfo.Rows[0].ItemArray = deviceInfo;
                        MessageBox.Show("读出失败!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    return;
                case 0xd0:                                  //参数已读出
                    cmdBlock = 0xa0;
                    cmdPage = 0x00;
                    cmdPart = 0x00;
                    break;
                default:
                    break;
            }
            // Each case that breaks to here starts a fresh timeout and a full attempt budget for
            // the new command before sending it.
            txDataDelayTimeCnt = TX_DATA_DELAY_TIME_CNT_SIZE;
            txDataRepeatCnt = TX_DATA_REPEAT_CNT_SIZE;
            sendDataHandle(cmdBlock, cmdPage, cmdPart);
        }

        /// <summary>
        /// Builds one command frame in the layout recieveDataHandle parses and writes it to the
        /// port. tx_data_len starts at 6, just past the header and length byte, and each case
        /// appends its payload; the length byte and CRC are filled in last from the final length.
        /// </summary>
        private void sendDataHandle(byte block, byte page, byte part)
        {
            byte[] tx_data = new byte[TX_DATA_BUFF_SIZE];
            int tx_data_len = 6;
            string ip_address;
            ushort crc16code;

            tx_data[0] = 0x9e;
            tx_data[1] = 0xa7;
            tx_data[2] = block;
            tx_data[3] = page;
            tx_data[4] = part;

            switch (block)
            {
                case 0x00:                          //读出，发送FLAG查询
                    // A single payload byte: 1 for a write transfer, 0 for a read.
                    tx_data[tx_data_len++] = (byte)((programState == true) ? 0x01 : 0x00);
                    break;
                case 0x01:                          //发送程控密码
                    if (page == 0x00)
                    {
                        tx_data[5] = 0x00;
                    }
                    else if (page == 0x01)
                    {
                        // The stored password is GBK-encoded into a 6-byte field, zero-padded when
                        // shorter.
                        stringToByteArray(Convert.ToString(MainForm.dtDeviceInfo.Rows[0]["ProgramPassword"]), tx_data, tx_data_len, 6);
                        tx_data_len += 6;
                    }
                    else if (page == 0x02)
                    {
                        stringToByteArray(Convert.ToString(MainForm.dtDeviceInfo.Rows[0]["ChangePassword"]), tx_data, tx_data_len, 6);
                        tx_data_len += 6;
                    }
                    break;
                case 0x20:                          //写入完成发送最后编程日期
                    // LastProgramDate goes out as a 10-byte text field, the same width
                    // updateDataInit reads back from bytes 32 to 41 of the flag reply.
                    stringToByteArray(MainForm.dtDeviceInfo.Rows[0]["LastProgramDate"].ToString(), tx_data, tx_data_len, 10);
                    tx_data_len += 10;
                    break;
                case 0x50:                          //写入
                    // Payload layout, read back by updateDataInit: byte 6 IP text length, 7-22 IP
                    // text, 23 login ID length, 24-48 login ID, 49 password length, 50-74
                    // password. That is 69 payload bytes, so tx_data_len ends at 75 and the frame
                    // written is 77 bytes.
                    ip_address = textBox_IP_Addr1.Text + "." + textBox_IP_Addr2.Text + "." + textBox_IP_Addr3.Text + "." + textBox_IP_Addr4.Text;
                    tx_data[tx_data_len++] = (byte)ip_address.Length;
                    stringToByteArray(ip_address, tx_data, tx_data_len, 16);
                    tx_data_len += 16;
                    tx_data[tx_data_len++] = (byte)textBox_LoginID.TextLength;
                    stringToByteArray(textBox_LoginID.Text, tx_data, tx_data_len, 25);
                    tx_data_len += 25;
                    tx_data[tx_data_len++] = (byte)textBox_LoginPassword.TextLength;
                    stringToByteArray(textBox_LoginPassword.Text, tx_data, tx_data_len, 25);
                    tx_data_len += 25;
                    break;
                case 0xa0:                          //读出结束
                    tx_data[5] = 0x00;
                    break;
                case 0xd0:                          //读出
                    tx_data[5] = 0x00;
                    break;
                default:
                    break;
            }

            // Replaces any earlier value of byte 5 with the real payload length. Example: for
            // command 0x00 tx_data_len is 7, so byte 5 is 1, the CRC covers bytes 0-6 and goes
            // into bytes 7 and 8, and 9 bytes are written.
            tx_data[5] = (byte)(tx_data_len - 6);     //data len
            crc16code = crc16(tx_data, tx_data[5] + 6);       //crc
            tx_data[tx_data[5] + 6] = (byte)crc16code;
            tx_data[tx_data[5] + 7] = (byte)(crc16code >> 8);

            // If the port is not open a message is shown and nothing is sent; the timer's timeout
            // countdown still runs while programFlag is set.
            if (serialPort1.IsOpen)
            {
                serialPort1.Write(tx_data, 0, tx_data[5] + 8);
            }
            else
            {
                MessageBox.Show("串口未打开!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Copies a finished read into MainForm.dtDeviceInfo and the boxes, taking device data from
        /// the stored 0x01/0x00/0x00 flag reply and the network settings from the 0xd0 reply.
        /// Returns false only when the IP text does not split into four parts; device fields are
        /// written before that check.
        /// </summary>
        private bool updateDataInit()
        {
            int i;
            string[] ip;

            // Precondition: both replies are in listByte, since findUpdateData returns
            // listByte.Count when no frame matches.
            i = findUpdateData(0x01, 0x00, 0x00);
            MainForm.dtDeviceInfo.Rows[0]["DeviceType"] = byteArrayToString(listByte[i], 7, 16);
            // Byte 23 is a frequency range index; a value past the end of MainForm.FREQ_RANGE is
            // replaced by index 3.
            if (listByte[i][23] > (MainForm.FREQ_RANGE.Length - 1))
            {
                MainForm.dtDeviceInfo.Rows[0]["FreqRangeIndex"] = 3;      
            }
            else
            {
                MainForm.dtDeviceInfo.Rows[0]["FreqRangeIndex"] = listByte[i][23];
            }
            MainForm.dtDeviceInfo.Rows[0]["SoftwareVersion"] = byteArrayToString(listByte[i], 24, 8);
            // Rewrites bytes 32 to 41 in place into a DDDD-DD-DD shape: positions 4 and 7 are
            // forced to '-', and any other position that is not an ASCII digit becomes '0'. For
            // example a '/' at position 4 becomes '-', and a space at position 9 becomes '0'.
            for (int k = 0; k < 10; k++)
            {
                if ((k == 4) || (k == 7))
                {
                    if (listByte[i][32 + k] != '-')
                    {
                        listByte[i][32 + k] = 0x2d;
                    }
                }
                else
                {
                    if ((listByte[i][32 + k] < '0') || (listByte[i][32 + k] > '9'))
                    {
                        listByte[i][32 + k] = 0x30;
                    }
                }
            }
            MainForm.dtDeviceInfo.Rows[0]["LastProgramDate"] = byteArrayToString(listByte[i], 32, 10);

            i = findUpdateData(0xd0, 0x00, 0x00);
            // In the 0xd0 reply, byte 6 gives the IP text length and the text starts at byte 7,
            // matching the 0x50 layout built by sendDataHandle.
            ip = byteArrayToString(listByte[i], 7, listByte[i][6]).Split('.');

            if (ip.Length != 4)
                return false;

            // Each assignment fires the octet's TextChanged check, which clears, with a message, a
            // part that is not a number up to 255.
            this.textBox_IP_Addr1.Text = ip[0];
            this.textBox_IP_Addr2.Text = ip[1];
            this.textBox_IP_Addr3.Text = ip[2];
            this.textBox_IP_Addr4.Text = ip[3];

            // The login ID and password are read using their length bytes 23 and 49, stopping
            // earlier at a zero byte.
            this.textBox_LoginID.Text = byteArrayToString(listByte[i], 24, listByte[i][23]);
            this.textBox_LoginPassword.Text = byteArrayToString(listByte[i], 50, listByte[i][49]);

            // Stored again after all six boxes are set, so MainForm holds the values as the box
            // checks left them.
            MainForm.Public_IP_Address = this.textBox_IP_Addr1.Text + "." + this.textBox_IP_Addr2.Text + "." + this.textBox_IP_Addr3.Text + "." + this.textBox_IP_Addr4.Text;
            MainForm.Public_LoginID = this.textBox_LoginID.Text;
            MainForm.Public_LoginPassword = this.textBox_LoginPassword.Text;
            return true;
        }

        /// <summary>
        /// Linear search for the first stored frame whose bytes 2 to 4 equal the given command;
        /// returns listByte.Count when none matches.
        /// </summary>
        private int findUpdateData(byte block, byte page, byte part)
        {
            int index = 0;
            for (; index < listByte.Count; index++)
            {
                if ((listByte[index][2] == block) && (listByte[index][3] == page) && (listByte[index][4] == part))
                    break;
            }
            return index;
        }

        /// <summary>
        /// Bitwise CRC with polynomial 0x1021 and a zero start value, taking each byte from its
        /// most significant bit. For each bit the register is shifted left, folding in the
        /// polynomial when its top bit was set, and the polynomial is XORed in again when the data
        /// bit is 1. sendDataHandle and recieveDataHandle both apply it to the first N+6 bytes of a
        /// frame.
        /// </summary>
        private ushort crc16(byte[] ptr, int len)
        {
            int i;
            int index = 0;
            ushort crc = 0;

            while (len-- > 0)
            {
                for (i = 0x80; i > 0; i >>= 1)
                {
                    if ((crc & 0x8000) != 0)
                    {
                        crc <<= 1;
                        crc ^= 0x1021;
                    }
                    else
                    {
                        crc <<= 1;
                    }

                    if ((ptr[index] & i) != 0)
                    {
                        crc ^= 0x1021;
                    }
                }
                index++;
            }
            return crc;
        }

        /// <summary>
        /// GBK-encodes src into dest starting at destIndex and zero-fills up to len bytes. When the
        /// encoding is len bytes or longer nothing is padded, and every encoded byte is still
        /// copied.
        /// </summary>
        private void stringToByteArray(string src, byte[] dest, int destIndex, int len)
        {
            byte[] temp = Encoding.GetEncoding("GBK").GetBytes(src);

            Array.Copy(temp, 0, dest, destIndex, temp.Length);

            if ((len - temp.Length) > 0)
            {
                for (int i = 0; i < (len - temp.Length); i++)
                {
                    dest[i + destIndex + temp.Length] = 0x00;
                }
            }
        }

        /// <summary>
        /// Decodes at most len bytes from srcIndex as GBK, stopping at the first zero byte, so the
        /// padding written by stringToByteArray is dropped. Example: field bytes 'a', 'b', 0, 0
        /// with len 4 decode to "ab".
        /// </summary>
        private string byteArrayToString(byte[] src, int srcIndex, int len)
        {
            int i;
            string dest;

            for (i = 0; i < len; i++)
            {
                if (src[i + srcIndex] == 0x00)
                    break;
            }
            dest = Encoding.GetEncoding("GBK").GetString(src.Skip(srcIndex).Take(i).ToArray());
            return dest;
        }

        /// <summary>
        /// Shared last step of every transfer: closes the port and re-enables all three buttons,
        /// even when Close throws an IOException, which is only reported.
        /// </summary>
        private void SerialPortCloseHandle()        //关闭串口
        {
            try
            {
                serialPort1.Close();
            }
            catch (System.IO.IOException err)
            {
                MessageBox.Show(err.ToString(), "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            button_Read.Enabled = true;
            button_Write.Enabled = true;
            button_Cancel.Enabled = true;
        }
    }
}
