/*
 * Drives a serial-port session that either writes the editor's configuration into a radio or reads
 * one back, one request/response frame at a time. The Program button opens the port and sends a
 * handshake; each reply that passes the header, length, CRC and echo checks is stored in listByte
 * and advances cmdBlock/cmdPage/cmdPart in recieveDataHandle, which then builds and sends the next
 * frame through sendDataHandle. Bytes arrive on the port's event thread into RxDataBuff, and the
 * 10 ms UI timer hands them to the handler once three ticks pass with no new bytes, and resends or
 * aborts when a reply is late. A read session ends by decoding every stored reply into MainForm's
 * tables and lists in updateDataInit. programFlag must be cleared before Close is called, because
 * FormClosing cancels any close while it is set.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.IO.Ports;

namespace ClientProgrammingSoftwave
{
    /// <summary>
    /// Modal transfer form; the constructor argument picks write (true) or read (false). A read
    /// sets DialogResult to OK when the decoded data passed validation and to Cancel when it did
    /// not; the write path sets none.
    /// </summary>
    public class ProgramForm : Form
    {
        /// <summary>
        /// Idle ticks of timer1 after the last received chunk before the buffered bytes count as
        /// one finished packet, nominally 30 ms at 10 ms per tick.
        /// </summary>
        private const int RX_DATA_DELAY_TIME_CNT_SIZE = 3;
        /// <summary>
        /// Ticks to wait for a reply before acting on a timeout, nominally one second at 10 ms per
        /// tick.
        /// </summary>
        private const int TX_DATA_DELAY_TIME_CNT_SIZE = 100;
        /// <summary>
        /// Counts down once per timeout: starting at 2, the first timeout resends the frame and the
        /// second aborts, so each frame gets exactly one retry.
        /// </summary>
        private const int TX_DATA_REPEAT_CNT_SIZE = 2;

        /// <summary>
        /// Capacity of RxDataBuff; a chunk that would push one packet past this is read and
        /// discarded by serialPort1_DataReceived.
        /// </summary>
        private const int RX_DATA_BUFF_SIZE = 400;
        /// <summary>
        /// Size of the scratch array sendDataHandle builds each frame in; the largest payload plus
        /// the 8 bytes of header, length and CRC has to fit here.
        /// </summary>
        private const int TX_DATA_BUFF_SIZE = 400;


        /// <summary>
        /// Decremented by timer1_Tick; zero means no reply is being waited for, so no timeout can
        /// fire.
        /// </summary>
        private int txDataDelayTimeCnt = 0;	//发送串口延时计数                        
        /// <summary>
        /// Reloaded to TX_DATA_REPEAT_CNT_SIZE with each new frame; the password-error path sets
        /// this and txDataDelayTimeCnt to zero so no resend or abort happens while its dialogs are
        /// open.
        /// </summary>
        private int txDataRepeatCnt = 0;	//重发计数  
        
        /// <summary>
        /// Set to RX_DATA_DELAY_TIME_CNT_SIZE by each received chunk and counted down by the timer;
        /// reaching zero both marks the packet complete and tells the receiver that the next chunk
        /// starts a new packet.
        /// </summary>
        private int rxDataDelayTimeCnt = 0;	//接收串口延时计数  
        /// <summary>
        /// Bytes collected in the current packet; written on the serial event thread and read by
        /// the timer, both inside the RxDataBuff lock.
        /// </summary>
        private int rxDataCnt = 0;			//接收串口数据计数  

        /// <summary>
        /// Also serves as the lock object that guards itself, rxDataCnt and rxDataDelayTimeCnt
        /// between the serial thread and the UI timer.
        /// </summary>
        private byte[] RxDataBuff = new byte[RX_DATA_BUFF_SIZE];     //接收串口数据缓冲区

        //编程状态标志 false为读取 true为写入
        bool programState = false;

        /// <summary>
        /// Number of zone pages requested in block 3 (write) or 0x83 (read); set, clamped to
        /// 1..MainForm.ZONE_SIZE, when page 0 of block 2 or 0x82 is answered.
        /// </summary>
        private int ProgramZoneNum = 1;

        //true为执行编程操作
        bool programFlag = false;

        /// <summary>
        /// Copies of each accepted reply frame in arrival order; a read session decodes them from
        /// here through findUpdateData, and every finish or abort clears the list.
        /// </summary>
        List<byte[]> listByte = new List<byte[]>();

        /// <summary>
        /// Block, page and part of the frame last sent; a reply is accepted only when its bytes 2
        /// to 4 equal these, and a timeout resends exactly this triple.
        /// </summary>
        byte cmdBlock;
        byte cmdPage;
        byte cmdPart;

        /// <summary>
        /// true opens a write session and false a read session; the window and button captions are
        /// chosen to match.
        /// </summary>
        public ProgramForm(bool value)
        {
            InitializeComponent();
            programState = value;

            if (programState) 
            {
                this.Text = "写频";
                button_Program.Text = "写频";
            }
            else
            { 
                this.Text = "读频";
                button_Program.Text = "读频";
            }
            button_Cancel.Text = "取消";
        }

        /// <summary>
        /// Starts the 10 ms timer that assembles packets and tracks reply timeouts; the bar maximum
        /// set here holds until the zone count becomes known during the transfer.
        /// </summary>
        private void ProgramForm_Load(object sender, EventArgs e)
        {
            timer1.Interval = 10;
            timer1.Start();
            progressBar1.Maximum = MainForm.PROGRESS_MAX;

        }

        /// <summary>
        /// Runs on the UI thread each tick and does nothing unless a transfer is active; packet
        /// hand-off is handled before the reply timeout within the same tick.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (programFlag)//编程状态
            {
                #region 每隔30ms检测接收是否有数据
                if (rxDataDelayTimeCnt > 0)
                {
                    byte[] rxData = null;   //一包数据的副本，处理时串口线程可继续接收
                    int rxLen = 0;
                    // The decrement, zero test and snapshot happen under one lock so the serial
                    // thread cannot append bytes between them; the handler itself runs after the
                    // lock is released, leaving the serial thread free to keep receiving.
                    lock (RxDataBuff)
                    {
                        rxDataDelayTimeCnt--;
                        if (rxDataDelayTimeCnt == 0)
                        {
                            // Clone copies the whole 400-byte array, and rxLen marks how much of
                            // it is this packet. Example: a 14-byte reply gives rxLen 14; anything
                            // from byte 14 on is left over from older packets.
                            rxData = (byte[])RxDataBuff.Clone();
                            rxLen = rxDataCnt;
                        }
                    }
                    if (rxData != null)
                    {
                        // timer1 is a Forms timer, so this tick already runs on the UI thread and
                        // Invoke runs the handler here, synchronously, before the tick continues.
                        this.Invoke((MethodInvoker)(() =>
                        {
                            recieveDataHandle(rxData, rxLen);
                        }));
                    }
                }
                #endregion
                #region 发送应答超时
                // Checked after packet hand-off, so a reply accepted in this same tick has already
                // reloaded txDataDelayTimeCnt and is not treated as late.
                if (txDataDelayTimeCnt > 0)
                {
                    txDataDelayTimeCnt--;
                    if (txDataDelayTimeCnt == 0)
                    {
                        if (txDataRepeatCnt > 0)
                        {
                            txDataRepeatCnt--;
                            // Trace: the repeat count starts at 2; the first expiry drops it to 1
                            // and falls through to the resend, the second expiry drops it to 0 and
                            // ends the session here.
                            if (txDataRepeatCnt == 0)
                            {
                                /* 异常操作 显示异常提示框 之后关闭界面 */
                                programFlag = false;
                                listByte.Clear();
                                SerialPortCloseHandle();
                                // OK re-enables both buttons so the user can retry with the form
                                // still open; Cancel closes it, which FormClosing now allows
                                // because programFlag was cleared above.
                                if (MessageBox.Show("读写异常，检查连线是否正确或对讲机电源是否打开！", "提示信息", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                                {
                                    button_Program.Enabled = true;
                                    button_Cancel.Enabled = true;
                                }
                                else
                                {
                                    Close();
                                }

                                return;
                            }

                            // Resends the unchanged triple; a late reply to the first copy still
                            // matches and is accepted, and once the state has moved on, a reply to
                            // the second copy fails the echo check and is dropped.
                            sendDataHandle(cmdBlock, cmdPage, cmdPart);
                            txDataDelayTimeCnt = TX_DATA_DELAY_TIME_CNT_SIZE;
                        }
                    }
                }
                #endregion
            }

        }

        /// <summary>
        /// Starts a session: checks that a port is configured, reopens it under the current name,
        /// resets the state machine and timeout counters, and sends the block-0 handshake.
        /// </summary>
        private void button_Program_Click(object sender, EventArgs e)
        {
            // This literal in MainForm.comPort means no port is configured, so no session starts.
            if (MainForm.comPort == "无")
            {
                MessageBox.Show("端口不存在,请重新配置通信端口！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            //Opening port
            serialPort1.Close();
            // SerialPort does not allow PortName to change while the port is open, hence the Close
            // just before.
            serialPort1.PortName = MainForm.comPort;

            try
            {
                serialPort1.Open();
                // The buttons are disabled only after Open succeeds, so a failed open leaves the
                // form usable.
                button_Program.Enabled = false;
                button_Cancel.Enabled = false;
                //Set programFlag is true
                programFlag = true;
                // Drops replies kept from an earlier session that ended early, so findUpdateData
                // cannot match stale frames.
                listByte.Clear();

                //发送参数初始化
                txDataDelayTimeCnt = TX_DATA_DELAY_TIME_CNT_SIZE;
                txDataRepeatCnt = TX_DATA_REPEAT_CNT_SIZE;

                // The handshake is block 0 page 0 part 0, carrying one payload byte that tells the
                // radio whether this is a write (1) or a read (0).
                cmdBlock = 0;
                cmdPage = 0;
                cmdPart = 0;
                sendDataHandle(cmdBlock, cmdPage, cmdPart);

            }
            catch (System.Exception ex)
            {
                // Open failures such as a missing or busy port land here; programFlag is still
                // false in that case, so the form can still be closed.
                MessageBox.Show(ex.Message.ToString(), "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Has no effect during a transfer, because FormClosing cancels the close while programFlag
        /// is set.
        /// </summary>
        private void button_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Blocks closing while a transfer runs; each path in recieveDataHandle and timer1_Tick
        /// that ends a transfer clears programFlag before calling Close. Otherwise the port is
        /// closed on the way out.
        /// </summary>
        private void ProgramForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (programFlag == true)
            {
                e.Cancel = true;
            }
            else
                //Close port
                SerialPortCloseHandle();
        }

        /// <summary>
        /// SerialPort raises this on a worker thread, not the UI thread, which is why the shared
        /// buffer is locked. It appends whatever is waiting to the current packet and restarts the
        /// quiet-time countdown.
        /// </summary>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // BytesToRead can be zero when an earlier event already drained the bytes; nothing is
            // done then.
            int serialCnt = serialPort1.BytesToRead;
            if (serialCnt <= 0)
            {
                return;
            }
            else
            {
                lock (RxDataBuff)   //缓冲区和计数与定时器(界面线程)共用
                {
                    //距离上次数据接收到30ms内的数据为同一包数据
                    if (rxDataDelayTimeCnt == 0)
                    {
                        // A zero countdown means the timer has already taken the previous packet,
                        // or none was pending, so this chunk begins a new packet; otherwise it is
                        // appended to the one in progress.
                        rxDataCnt = 0;
                    }

                    byte[] buf = new byte[serialCnt];
                    // The bytes are taken off the port before the size check, so an oversized
                    // chunk is consumed instead of staying in the port's buffer.
                    serialPort1.Read(buf, 0, serialCnt);

                    // Example: 390 bytes held plus a 20-byte chunk exceeds 400, so the chunk is
                    // dropped and the countdown is not restarted; the 390 bytes are still
                    // delivered when the countdown runs out.
                    if ((rxDataCnt + serialCnt) > RX_DATA_BUFF_SIZE)
                    {
                        return;
                    }

                    for (int i = 0; i < serialCnt; i++)
                    {
                        //串口数据存到缓冲区
                        RxDataBuff[rxDataCnt++] = buf[i];
                    }
                    // Restarting the countdown on every chunk means a packet ends only after three
                    // ticks pass with no new bytes.
                    rxDataDelayTimeCnt = RX_DATA_DELAY_TIME_CNT_SIZE;
                }
            }
        }
        
        /// <summary>
        /// Validates one packet, keeps a copy, advances the block/page/part state for the current
        /// direction, then sends the next frame and steps the progress bar. Frame layout: bytes 0-1
        /// header, 2-4 block/page/part, 5 payload length N, payload from byte 6, then the CRC low
        /// byte at 6+N and high byte at 7+N.
        /// </summary>
        private void recieveDataHandle(byte[] buf, int len)
        {
            // Eight bytes is a frame with an empty payload; anything shorter cannot hold the
            // length byte and CRC.
            if (len < 8)
            {
                return;
            }
            // A packet without the fixed header is ignored; the running timeout then resends the
            // current frame.
            if ((buf[0] != 0x9E) || (buf[1] != 0xA7))
            {
                return;
            }
            // The declared length must fit in what arrived. Example: buf[5] = 20 needs at least 28
            // bytes; any bytes beyond 28 are kept in the copy but not checked.
            if (len < (buf[5] + 8))
            {
                return;
            }
            // The CRC covers header through payload, N+6 bytes, and is stored low byte first right
            // after it, the same way sendDataHandle appends it.
            ushort ccitt_crc16 = crc16(buf, buf[5] + 6);
            int receivedCcittCrc = (buf[buf[5] + 7] << 8) | (buf[buf[5] + 6]);
            ushort receivedCcittCrc16 = (ushort)receivedCcittCrc;
            if (ccitt_crc16 != receivedCcittCrc16)
            {
                return;
            }
            // A dropped packet leaves the reply timeout running, so the current frame is resent
            // unless a matching reply follows.
            if ((buf[2] != cmdBlock) || (buf[3] != cmdPage) || (buf[4] != cmdPart))//不是当前指令的应答(超时重发后迟到的重复应答)
            {
                return;
            }
            // The incoming array is a clone of the whole receive buffer, so only the first len
            // bytes are stored.
            byte []Bytestr = new byte[len];
            Array.Copy(buf, 0, Bytestr, 0, len);
            listByte.Add(Bytestr);

            // Keys on the echoed block: blocks 0 and 1 are shared, 2 to 7 and 0x20 belong to the
            // write sequence, 0x82 to 0x87 and 0xA0 to the read sequence. Each case sets the next
            // triple; cases that finish or abort return before the resend code below.
            switch (buf[2])
            {
                // Handshake acknowledged; both directions continue with block 1 page 0, whose
                // reply carries the radio's type string, range index and version.
                case 0x00:
                    cmdBlock = 1;
                    cmdPage = 0;
                    cmdPart = 0;
                    
                    break;
                case 0x01:
                    // Write direction: the radio's reported type and range index have to equal the
                    // editor's device info row before anything is written.
                    if (programState)//编程状态 检验密码
                    {
                        if (cmdPage == 0)//发送密码验证状态
                        {
                            // Reply payload layout used here and in updateDataInit: a 16-byte type
                            // string at offset 7, the range index at 23, and the version string
                            // starting at 24.
                            if (System.Convert.ToString(MainForm.dtDeviceInfo.Rows[0]["DeviceType"]) == byteArrayToString(buf, 7, 16) && System.Convert.ToByte(MainForm.dtDeviceInfo.Rows[0]["FreqRangeIndex"]) == buf[23])
                            {
                                // The first two bytes of the version field must be 'V' and '2';
                                // anything else closes the port and the form.
                                if (buf[24] != 'V' || buf[25] != '2')//版本判断
                                {
                                    programFlag = false;
                                    listByte.Clear();
                                    SerialPortCloseHandle();
                                    MessageBox.Show("软件版本不匹配，请使用其它版本客户端编程软件或对讲机升级到对应版本!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    Close();
                                    return;
                                }
                                // A non-zero byte 6 sends the program password next (page 1); zero
                                // skips it and goes to the password-change page when
                                // ChangePasswordEn is set, otherwise straight to block 2.
                                if (buf[6] > 0)
                                {
                                    cmdBlock = 1;
                                    cmdPage = 1;
                                    cmdPart = 0;
                                }
                                else
                                {
                                    if (System.Convert.ToBoolean(MainForm.dtDeviceInfo.Rows[0]["ChangePasswordEn"]))
                                    {
                                        cmdBlock = 1;
                                        cmdPage = 2;
                                        cmdPart = 0;
                                    }
                                    else
                                    {
                                        cmdBlock = 2;
                                        cmdPage = 0;
                                        cmdPart = 0;
                                    }
                                }
                            }
                            else//机型或频率范围不匹配 停止编程
                            {
                                programFlag = false;
                                listByte.Clear();
                                SerialPortCloseHandle();
                                MessageBox.Show("机型或频率范围不匹配!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                Close();
                                return;
                            }
                        }
                        else if (cmdPage == 1)
                        {
                            if (buf[6] > 0)//需要改变密码 跳到改变密码验证
                            {
                                // A page-1 reply with non-zero byte 6 accepts the password; what
                                // follows is the same ChangePasswordEn choice as after page 0.
                                if (System.Convert.ToBoolean(MainForm.dtDeviceInfo.Rows[0]["ChangePasswordEn"]))
                                {
                                    cmdBlock = 1;
                                    cmdPage = 2;
                                    cmdPart = 0;
                                }
                                else
                                {
                                    cmdBlock = 2;
                                    cmdPage = 0;
                                    cmdPart = 0;
                                }
                            }
                            else//编程密码错误  跳到重新请输入密码界面
                            {
                                // Zeroing both counters keeps timer1_Tick from resending or
                                // aborting while the modal message box and password dialog hold
                                // the UI thread.
                                txDataDelayTimeCnt = 0;/*停止*/
                                txDataRepeatCnt = 0;
                                if (MessageBox.Show("密码错误！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
                                {
                                    // After OK the next frame is page 1 again, built from the
                                    // device info row's ProgramPassword field; since that triple
                                    // equals the echoed one, the progress bar does not step for
                                    // the retry.
                                    InputPasswordForm inputPasswordForm = new InputPasswordForm();
                                    if (inputPasswordForm.ShowDialog() == DialogResult.OK)//密码重新输入完成 重新发送密码验证帧
                                    {
                                        inputPasswordForm.Dispose();
                                        cmdBlock = 1;
                                        cmdPage = 1;
                                        cmdPart = 0;
                                    }
                                    else//取消密码重新输入
                                    {
                                        // Declining to re-enter the password ends the session like
                                        // the other aborts: flag cleared, stored replies dropped,
                                        // port closed, form closed.
                                        inputPasswordForm.Dispose();
                                        programFlag = false;
                                        listByte.Clear();
                                        SerialPortCloseHandle();
                                        Close();
                                        return;
                                    }
                                }
                                else//取消提示密码错误框
                                {
                                    programFlag = false;
                                    listByte.Clear();
                                    SerialPortCloseHandle();
                                    Close();
                                    return;
                                }
                            }
                        }
                        else
                        {
                            // Reply to the page-2 password-change frame; the write moves on to
                            // block 2.
                            cmdBlock = 2;
                            cmdPage = 0;
                            cmdPart = 0;
                        }
                    }
                    else
                    {
                        // Read direction: the reported type and range index are handed to
                        // MainForm.deviceInfoChange instead of being compared, and a false result
                        // aborts the session.
                        if (cmdPage == 0)//发送密码验证状态
                        {
                            if (MainForm.deviceInfoChange(byteArrayToString(buf, 7, 16), buf[23]))
                            {
                                if (buf[24] != 'V' || buf[25] != '2')//版本判断
                                {
                                    programFlag = false;
                                    listByte.Clear();
                                    SerialPortCloseHandle();
                                    MessageBox.Show("软件版本不匹配，请使用其它版本客户端编程软件或对讲机升级到对应版本!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    Close();
                                    return;
                                }

                                // Unlike the write, the read never sends the password-change page:
                                // it goes to page 1 when byte 6 is non-zero and otherwise straight
                                // to block 0x82 page 0.
                                if (buf[6] > 0)
                                {
                                    cmdBlock = 1;
                                    cmdPage = 1;
                                    cmdPart = 0;
                                }
                                else
                                {
                                    cmdBlock = 130;
                                    cmdPage = 0;
                                    cmdPart = 0;
                                }
                            }
                            else//机型或频率范围不匹配 停止编程
                            {
                                programFlag = false;
                                listByte.Clear();
                                SerialPortCloseHandle();
                                MessageBox.Show("机型或频率范围不存在!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                Close();
                                return;
                            }
                        }
                        else if (cmdPage == 1)
                        {
                            // A non-zero byte 6 in the page-1 reply accepts the password and the
                            // read starts with block 0x82.
                            if (buf[6] > 0)
                            {
                                cmdBlock = 130;
                                cmdPage = 0;
                                cmdPart = 0;
                            }
                            else//编程密码错误  跳到重新请输入密码界面
                            {
                                // Same retry flow as the write direction: the timeout is
                                // suspended, and a re-entered password sends page 1 again.
                                txDataDelayTimeCnt = 0;/*停止*/
                                txDataRepeatCnt = 0;
                                if (MessageBox.Show("密码错误！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
                                {
                                    InputPasswordForm inputPasswordForm = new InputPasswordForm();
                                    if (inputPasswordForm.ShowDialog() == DialogResult.OK)//密码重新输入完成 重新发送密码验证帧
                                    {
                                        inputPasswordForm.Dispose();
                                        cmdBlock = 1;
                                        cmdPage = 1;
                                        cmdPart = 0;
                                    }
                                    else//取消密码重新输入
                                    {
                                        inputPasswordForm.Dispose();
                                        programFlag = false;
                                        listByte.Clear();
                                        SerialPortCloseHandle();
                                        Close();
                                        return;
                                    }
                                }
                                else//取消提示密码错误框
                                {
                                    programFlag = false;
                                    listByte.Clear();
                                    SerialPortCloseHandle();
                                    Close();
                                    return;
                                }
                            }
                        }
                        else
                        {
                            // Any other page of block 1 also continues with block 0x82.
                            cmdBlock = 130;
                            cmdPage = 0;
                            cmdPart = 0;
                        }
                    }
                    break;
                // Block 2 page 0 (counts) is followed by page 1 (base settings), then block 3;
                // answering page 0 fixes ProgramZoneNum and the bar maximum.
                case 0x02:
                    if (cmdPage >= 1)
                    {
                        cmdBlock = 3;
                        cmdPage = 0;
                        cmdPart = 0;
                    }
                    else
                    {
                        if (cmdPage == 0)
                        {
                            // Clamp: a zone count below 1 becomes 1 and one above
                            // MainForm.ZONE_SIZE becomes ZONE_SIZE.
                            if (MainForm.zoneNum >= 1)
                            {
                                if (MainForm.zoneNum <= MainForm.ZONE_SIZE)
                                {
                                    ProgramZoneNum = MainForm.zoneNum;
                                }
                                else
                                {
                                    ProgramZoneNum = MainForm.ZONE_SIZE;
                                }
                            }
                            else
                            {
                                ProgramZoneNum = 1;
                            }
                            // Example: 3 zones gives a maximum of 56 + 3 * 4 = 68, four steps per
                            // zone for the four parts of each zone page.
                            progressBar1.Maximum = 56 + ProgramZoneNum * 4;
                        }
                        cmdPage++;
                    }
                    break;
                // Walks parts 0-3 of each zone page, then the next zone, and moves to block 4
                // after part 3 of page ProgramZoneNum-1. Example: 2 zones sends (3,0,0) to (3,0,3)
                // and (3,1,0) to (3,1,3), eight frames.
                case 0x03:
                    if (cmdPart >= 3)
	                {
                        if (cmdPage >= (ProgramZoneNum-1))
                        {
                            cmdBlock = 4;
                            cmdPage = 0;
                            cmdPart = 0;
                        }
                        else
                        {
                            cmdPage++;
                            cmdPart = 0;
                        }
                    }else
	                {
                        cmdPart++;
	                }
                    break;
                // Parts 0-15 of page 0, then block 5; sendDataHandle packs eight contacts per
                // part.
                case 0x04:
                    if (cmdPart >= 15)
                    {
                        cmdBlock = 5;
                        cmdPage = 0;
                        cmdPart = 0;
                    }
                    else
                    {
                        cmdPart++;
                    }
                    break;
                // Pages 0-31, one receive group list per page, then block 6.
                case 0x05:
                    if (cmdPage >= 31)
                    {
                        cmdBlock = 6;
                        cmdPage = 0;
                        cmdPart = 0;
                    }
                    else
                    {
                        cmdPage++;
                    }
                    break;
                // Parts 0-4, four messages per part, then block 7.
                case 0x06:
                    if (cmdPart >= 4)
                    {
                        cmdBlock = 7;
                        cmdPage = 0;
                        cmdPart = 0;
                    }
                    else
                    {
                        cmdPart++;
                    }
                    break;
                // Pages 0-7, one scan list per page; after page 7 the write-complete frame, block
                // 0x20, is sent.
                case 0x07:
                    if (cmdPage >= 7)
                    {
                        cmdBlock = 32;
                        cmdPage = 0;
                        cmdPart = 0;
                    }
                    else
                    {
                        cmdPage++;
                    }
                    break;
                // Read counterpart of block 2: the page-0 reply's byte 6 is clamped into
                // ProgramZoneNum the same way MainForm.zoneNum is on the write side, then page 1
                // is requested, then 0x83.
                case 0x82:
                    if (cmdPage >= 1)
                    {
                        cmdBlock = 131;
                        cmdPage = 0;
                        cmdPart = 0;
                    }
                    else
                    {
                        if (cmdPage == 0)
                        {
                            if (buf[6] >= 1)
                            {
                                if (buf[6] <= MainForm.ZONE_SIZE)
                                {
                                    ProgramZoneNum = buf[6];
                                }
                                else
                                {
                                    ProgramZoneNum = MainForm.ZONE_SIZE;
                                }
                            }
                            else
                            {
                                ProgramZoneNum = 1;
                            }
                            progressBar1.Maximum = 56 + ProgramZoneNum * 4;
                        }
                        cmdPage++;
                    }
                   break;
                // Same zone and part walk as block 3, moving to 0x84 at the end.
                case 0x83:
                    if (cmdPart >= 3)
	                {
                        if (cmdPage >= (ProgramZoneNum-1))
                        {
                            cmdBlock = 132;
                            cmdPage = 0;
                            cmdPart = 0;
                        }
                        else
                        {
                            cmdPage++;
                            cmdPart = 0;
                        }
                    }else
	                {
                        cmdPart++;
	                }
                    break;
                // 0x84 to 0x87 repeat the part and page ranges of blocks 4 to 7; after page 7 of
                // 0x87 the read requests block 0xA0.
                case 0x84:
                    if (cmdPart >= 15)
                    {
                        cmdBlock = 133;
                        cmdPage = 0;
                        cmdPart = 0;
                    }
                    else
                    {
                        cmdPart++;
                    }
                    break;
                case 0x85:
                    if (cmdPage >= 31)
                    {
                        cmdBlock = 134;
                        cmdPage = 0;
                        cmdPart = 0;
                    }
                    else
                    {
                        cmdPage++;
                    }
                    break;
                case 0x86:
                    if (cmdPart >= 4)
                    {
                        cmdBlock = 135;
                        cmdPage = 0;
                        cmdPart = 0;
                    }
                    else
                    {
                        cmdPart++;
                    }
                    break;
                case 0x87:
                    if (cmdPage >= 7)
                    {
                        cmdBlock = 160;
                        cmdPage = 0;
                        cmdPart = 0;
                    }
                    else
                    {
                        cmdPage++;
                    }
                    break;
                // Reply to the write-complete frame means the write succeeded: the port is closed,
                // the form closes, and the return skips the resend below.
                case 0x20:
                    programFlag = false;
                    listByte.Clear();
                    SerialPortCloseHandle();
                    // Blocks the UI thread for 500 ms after the port is closed and before the
                    // success message appears.
                    Thread.Sleep(500);
                    MessageBox.Show("写频成功!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Close();
                    return;
                // Reply to 0xA0 ends the read; the port closes before decoding because no further
                // frames are needed.
                case 0xA0:
                    programFlag = false;
                    SerialPortCloseHandle();
                    object[] deviceInfo = MainForm.dtDeviceInfo.Rows[0].ItemArray;    //读出数据有误时恢复设备信息
                    // updateDataInit writes type, range, version and date into this row before it
                    // validates the counts, so on failure the saved ItemArray is put back and
                    // deviceInfoChange is rerun with the old type and range.
                    if(updateDataInit())
                    {
                         listByte.Clear();
                        MessageBox.Show("读频成功!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // OK marks a read whose data passed validation and was loaded into
                        // MainForm; the failure branch sets Cancel.
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                    else
                    {
                        listByte.Clear();
                        MainForm.dtDeviceInfo.Rows[0].ItemArray = deviceInfo;
                        MainForm.deviceInfoChange(System.Convert.ToString(MainForm.dtDeviceInfo.Rows[0]["DeviceType"]), System.Convert.ToByte(MainForm.dtDeviceInfo.Rows[0]["FreqRangeIndex"]));
                        MessageBox.Show("读频失败!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        DialogResult = DialogResult.Cancel;
                        Close();
                    }
                    return;
                // An echoed block with no case leaves the triple unchanged, so the same frame is
                // sent again below.
                default:
                    break;
            }

            //发送参数初始化
            txDataDelayTimeCnt = TX_DATA_DELAY_TIME_CNT_SIZE;
            // Each new frame reloads the full reply timeout and its single retry.
            txDataRepeatCnt = TX_DATA_REPEAT_CNT_SIZE;
            //发送指令参数
            sendDataHandle(cmdBlock, cmdPage, cmdPart);

            // Resets the bar if the next frame is the block-0 handshake.
            if (cmdBlock == 0)
            {
                progressBar1.Value = 0;
            }
            // The bar steps once per reply that moved the state on, found by comparing the echoed
            // triple with the new one; the limit check keeps Value from being set past Maximum,
            // which ProgressBar rejects with an exception.
            if (progressBar1.Value < progressBar1.Maximum)
            {
                if ((buf[2] != cmdBlock) || (buf[3] != cmdPage) || (buf[4] != cmdPart))
                {
                    progressBar1.Value += 1;
                }
            }
        }

        /// <summary>
        /// Builds one request frame for the given triple, fills the payload from MainForm's data
        /// for write blocks (read requests carry none), appends length and CRC, and writes it to
        /// the port. destIndex is the next free payload byte and the length is derived from it at
        /// the end, so each case only has to advance it.
        /// </summary>
        private void sendDataHandle(byte block, byte page, byte part)
        {
            byte[] buf = new byte[TX_DATA_BUFF_SIZE];
            int destIndex = 6;
            
            buf[0] = 0x9E;
            buf[1] = 0xA7;
            buf[2] = block;
            buf[3] = page;
            buf[4] = part;
            switch (block)
            {
                case 0x00:
                    if (programState)
                    {
                        // Handshake payload: 1 for write, 0 for read.
                        buf[destIndex++] = 1;
                    }
                    else
                        buf[destIndex++] = 0;
                    break;
                case 0x01:
                    if (page == 0)//请求密码验证
                    {
                        buf[5] = 0;//无数据
                    }
                    else if (page == 1)
                    {
                        // Password text is GBK-encoded and zero-padded to a 6-byte field.
                        stringToByteArray(System.Convert.ToString(MainForm.dtDeviceInfo.Rows[0]["ProgramPassword"]), buf, destIndex, 6);
                        destIndex += 6;
                    }
                    else if (page == 2)
                    {
                        stringToByteArray(System.Convert.ToString(MainForm.dtDeviceInfo.Rows[0]["ChangePassword"]), buf, destIndex, 6);
                        destIndex += 6;
                    }
                    break;
                case 0x02:
                    if (page == 0)
                    {
                        // Page 0 payload: zone count, one channel count for each of the
                        // ZONE_SIZE_MAX slots (zero past zoneNum), then the contact, receive
                        // group, message and scan list counts and five zero bytes; updateDataInit
                        // reads the 0x82 page-0 reply at the same offsets.
                        buf[destIndex++] = (byte)(MainForm.zoneNum);
                        for (int i = 0; i < MainForm.ZONE_SIZE_MAX; i++)
                        {
                            if (i < MainForm.zoneNum)
                            {
                                buf[destIndex++] = (byte)(MainForm.channelNum[i]);
                            }
                            else
                                buf[destIndex++] = 0;
                        }
                        buf[destIndex++] = (byte)(MainForm.dtLinkman.Rows.Count);
                        buf[destIndex++] = (byte)(MainForm.listRxGroupListName.Count);
                        buf[destIndex++] = (byte)(MainForm.dt_SMS.Rows.Count);
                        buf[destIndex++] = (byte)(MainForm.listScanListName.Count);
                        buf[destIndex++] = 0;
                        buf[destIndex++] = 0;
                        buf[destIndex++] = 0;
                        buf[destIndex++] = 0;
                        buf[destIndex++] = 0;
                    }
                    else if (page == 1)
                    {
                        // Page 1 payload: single-byte settings in a fixed order, with LocalID in
                        // three little-endian bytes and six alert switches sharing one byte;
                        // updateDataInit decodes the 0x82 page-1 reply in the same order.
                        int localId;
                        int configInformation;
                        
                        buf[destIndex++] = System.Convert.ToByte(MainForm.dtBaseConfigInfo.Rows[0]["NoiseLevel"]);
                        buf[destIndex++] = System.Convert.ToByte(MainForm.dtBaseConfigInfo.Rows[0]["SavePowerMode"]);
                        buf[destIndex++] = System.Convert.ToByte(MainForm.dtBaseConfigInfo.Rows[0]["TOT"]);
                        localId = System.Convert.ToInt32(MainForm.dtBaseConfigInfo.Rows[0]["LocalID"]);
                        // Example: LocalID 123456 (0x01E240) goes out as 0x40, 0xE2, 0x01; bits
                        // above 24 are dropped.
                        buf[destIndex++] = (byte)(localId);
                        buf[destIndex++] = (byte)(localId >> 8);
                        buf[destIndex++] = (byte)(localId >> 16);
                        
                        buf[destIndex++] = System.Convert.ToByte(MainForm.dtBaseConfigInfo.Rows[0]["VoxLevel"]);
                        buf[destIndex++] = System.Convert.ToByte(MainForm.dtBaseConfigInfo.Rows[0]["VoxDelayTime"]);

                        // Bits 0 to 5 carry OpenAlertTone, LowBatAlertTone, KeyAlertTone,
                        // DigitCallAlertTone, SMS_AlertTone and Voicebroadcast in that order.
                        // Example: only OpenAlertTone and KeyAlertTone set gives 0x05.
                        configInformation = System.Convert.ToInt16(MainForm.dtBaseConfigInfo.Rows[0]["OpenAlertTone"]);
                        configInformation |= (System.Convert.ToInt16(MainForm.dtBaseConfigInfo.Rows[0]["LowBatAlertTone"]) << 1);
                        configInformation |= (System.Convert.ToInt16(MainForm.dtBaseConfigInfo.Rows[0]["KeyAlertTone"]) << 2);
                        configInformation |= (System.Convert.ToInt16(MainForm.dtBaseConfigInfo.Rows[0]["DigitCallAlertTone"]) << 3);
                        configInformation |= (System.Convert.ToInt16(MainForm.dtBaseConfigInfo.Rows[0]["SMS_AlertTone"]) << 4);
                        configInformation |= (System.Convert.ToInt16(MainForm.dtBaseConfigInfo.Rows[0]["Voicebroadcast"]) << 5);
                        buf[destIndex++] = (byte)configInformation;
                        
                        buf[destIndex++] = System.Convert.ToByte(MainForm.dtBaseConfigInfo.Rows[0]["LongPressTime"]);

                        buf[destIndex++] = System.Convert.ToByte(MainForm.dtBaseConfigInfo.Rows[0]["PF1_ShortPress"]);
                        buf[destIndex++] = System.Convert.ToByte(MainForm.dtBaseConfigInfo.Rows[0]["PF1_LongPress"]);
                        buf[destIndex++] = System.Convert.ToByte(MainForm.dtBaseConfigInfo.Rows[0]["PF2_ShortPress"]);
                        buf[destIndex++] = System.Convert.ToByte(MainForm.dtBaseConfigInfo.Rows[0]["PF2_LongPress"]);
                        buf[destIndex++] = System.Convert.ToByte(MainForm.dtBaseConfigInfo.Rows[0]["P1_ShortPress"]);
                        buf[destIndex++] = System.Convert.ToByte(MainForm.dtBaseConfigInfo.Rows[0]["P1_LongPress"]);
                        buf[destIndex++] = System.Convert.ToByte(MainForm.dtBaseConfigInfo.Rows[0]["P2_ShortPress"]);
                        buf[destIndex++] = System.Convert.ToByte(MainForm.dtBaseConfigInfo.Rows[0]["P2_LongPress"]);

                        buf[destIndex++] = System.Convert.ToByte(MainForm.dtBaseConfigInfo.Rows[0]["LanguageDisplay"]);
                        buf[destIndex++] = System.Convert.ToByte(MainForm.dtBaseConfigInfo.Rows[0]["BacklightLevel"]);
                        buf[destIndex++] = System.Convert.ToByte(MainForm.dtBaseConfigInfo.Rows[0]["BacklightTime"]);
                        buf[destIndex++] = System.Convert.ToByte(MainForm.dtBaseConfigInfo.Rows[0]["LockKeyTime"]);
                        buf[destIndex++] = System.Convert.ToByte(MainForm.dtBaseConfigInfo.Rows[0]["RemoteMoniTime"]);
                        buf[destIndex++] = System.Convert.ToByte(MainForm.dtBaseConfigInfo.Rows[0]["ScanListSelect"]);

                        if (System.Convert.ToBoolean(MainForm.dtBaseConfigInfo.Rows[0]["FreqDisplay"]))
                        {
                            buf[destIndex++] = 1;
                        }
                        else
                            buf[destIndex++] = 0;
                        // After CallHangTime, 19 zero bytes fill the reserved tail, making the
                        // page-1 payload 45 bytes: 26 settings bytes plus the padding.
                        buf[destIndex++] = System.Convert.ToByte(MainForm.dtBaseConfigInfo.Rows[0]["CallHangTime"]);
                        //预留位
                        buf[destIndex++] = 0;
                        buf[destIndex++] = 0;
                        buf[destIndex++] = 0;
                        buf[destIndex++] = 0;
                        //预留位
                        buf[destIndex++] = 0;
                        buf[destIndex++] = 0;
                        buf[destIndex++] = 0;
                        buf[destIndex++] = 0;
                        buf[destIndex++] = 0;
                        //预留位
                        buf[destIndex++] = 0;
                        buf[destIndex++] = 0;
                        buf[destIndex++] = 0;
                        buf[destIndex++] = 0;
                        buf[destIndex++] = 0;
                        //预留位
                        buf[destIndex++] = 0;
                        buf[destIndex++] = 0;
                        buf[destIndex++] = 0;
                        buf[destIndex++] = 0;
                        buf[destIndex++] = 0;
                    }

                    break;
                case 0x03:
                    // Pages past zoneNum send an empty payload. Part 0 begins with the 17-byte
                    // zone name, and part p carries channels 4p to 4p+3 that exist. Example: a
                    // 6-channel zone sends channels 0-3 in part 0, 4-5 in part 1, and none in
                    // parts 2 and 3.
                    if (page < MainForm.zoneNum)
                    {
                        if (part == 0)
                        {
                            //区域名
                            stringToByteArray(MainForm.listZoneName[page], buf, destIndex, 17);
                            destIndex += 17;
                        }
                        //信道名
                        for (int i = (part * 4); (i - (part * 4)) < 4; i++)
                        {
                            if (i >= MainForm.channelNum[page])
                            {
                                break;
                            }
                            // Each channel record is 39 bytes: the 17-byte name, then 22 bytes of
                            // settings that updateDataInit reads back at the same offsets.
                            stringToByteArray(MainForm.listChannelName[page][i], buf, destIndex, 17);
                            destIndex += 17;
                            //Rx频率值
                            double x = System.Convert.ToDouble(MainForm.listChannelInfo[page].Rows[i]["RxFreq"]) ;
                            // Frequencies are multiplied by 1,000,000, rounded, and sent as four
                            // little-endian bytes; the result has to fit a signed 32-bit int.
                            // Example: 438.5 becomes 438500000.
                            int y = (int)Math.Round(x * 1000000);
                            buf[destIndex++] = (byte)y;
                            buf[destIndex++] = (byte)(y >> 8);
                            buf[destIndex++] = (byte)(y >> 16);
                            buf[destIndex++] = (byte)(y >> 24);
                            //Tx频率值
                            x = System.Convert.ToDouble(MainForm.listChannelInfo[page].Rows[i]["TxFreq"]);
                            y = (int)Math.Round(x * 1000000);
                            buf[destIndex++] = (byte)y;
                            buf[destIndex++] = (byte)(y >> 8);
                            buf[destIndex++] = (byte)(y >> 16);
                            buf[destIndex++] = (byte)(y >> 24);
                            //工作模式 4个
                            y = System.Convert.ToInt32(MainForm.listChannelInfo[page].Rows[i]["WorkMode"]);
                            y |= (System.Convert.ToInt32(MainForm.listChannelInfo[page].Rows[i]["PowerLevel"]) << 2);
                            y |= (System.Convert.ToInt32(MainForm.listChannelInfo[page].Rows[i]["TxLimit"]) << 3);
                            if (System.Convert.ToBoolean(MainForm.listChannelInfo[page].Rows[i]["OnlyRx"]))
                            {
                                y |= (1 << 5);
                            }
                            buf[destIndex++] = (byte)y;
                            //数字信令选择
                            y = System.Convert.ToInt32(MainForm.listChannelInfo[page].Rows[i]["Rx_CC"]);
                            y |= System.Convert.ToInt32(MainForm.listChannelInfo[page].Rows[i]["Tx_CC"]) << 4;
                            buf[destIndex++] = (byte)y;
                            //发射联系人选择 接收组列表选择
                            buf[destIndex++] = System.Convert.ToByte(MainForm.listChannelInfo[page].Rows[i]["TxLinkman"]);
                            buf[destIndex++] = System.Convert.ToByte(MainForm.listChannelInfo[page].Rows[i]["RxGroupList"]);
                            //语音加密ID
                            y = System.Convert.ToInt32(MainForm.listChannelInfo[page].Rows[i]["VoiceEncrypt"]);
                            buf[destIndex++] = (byte)y;
                            buf[destIndex++] = (byte)(y >> 8);
                            //接收CTCSS/DCS
                            y = System.Convert.ToInt32(MainForm.listChannelInfo[page].Rows[i]["RxSubType"]);
                            // Sub-tone word, little-endian: 0xFFFF for type 0, tenths of the tone
                            // for type 1, the code plus 0x2000 for type 2 and plus 0xA000 for type
                            // 3; updateDataInit tells these apart by the top four bits.
                            switch (y)
                            {
                                case 0://无
                                    buf[destIndex++] = 0xFF;
                                    buf[destIndex++] = 0xFF;
                                    break;
                                case 1:
                                    x = System.Convert.ToDouble(MainForm.listChannelInfo[page].Rows[i]["Rx_CTCSS"]);
                                    // Example: 88.5 gives 885 (0x0375), sent as 0x75, 0x03; the
                                    // int cast truncates any fraction left after multiplying by
                                    // 10.
                                    y  = (int)(x * 10);
                                    buf[destIndex++] = (byte)y;
                                    buf[destIndex++] = (byte)(y >> 8);
                                    break;
                                case 2:
                                    // Rx_DCS text is parsed as a decimal number. Example: "017"
                                    // gives 17 (0x11), sent as 0x2011; reading masks with 0x07FF
                                    // and formats three digits, giving "017" back.
                                    y = System.Convert.ToInt32(MainForm.listChannelInfo[page].Rows[i]["Rx_DCS"]);
                                    y |= 0x2000;
                                    buf[destIndex++] = (byte)y;
                                    buf[destIndex++] = (byte)(y >> 8);
                                    break;
                                case 3:
                                    y = System.Convert.ToInt32(MainForm.listChannelInfo[page].Rows[i]["Rx_DCS"]);
                                    y |= 0xA000;
                                    buf[destIndex++] = (byte)y;
                                    buf[destIndex++] = (byte)(y >> 8);
                                    break;
                                default: break;
                            }
                            //发射CTCSS/DCS
                            y = System.Convert.ToInt32(MainForm.listChannelInfo[page].Rows[i]["TxSubType"]);
                            switch (y)
                            {
                                case 0://无
                                    buf[destIndex++] = 0xFF;
                                    buf[destIndex++] = 0xFF;
                                    break;
                                case 1:
                                    x = System.Convert.ToDouble(MainForm.listChannelInfo[page].Rows[i]["Tx_CTCSS"]);
                                    y = (int)(x * 10);
                                    buf[destIndex++] = (byte)y;
                                    buf[destIndex++] = (byte)(y >> 8);
                                    break;
                                case 2:
                                    y = System.Convert.ToInt32(MainForm.listChannelInfo[page].Rows[i]["Tx_DCS"]);
                                    y |= 0x2000;
                                    buf[destIndex++] = (byte)y;
                                    buf[destIndex++] = (byte)(y >> 8);
                                    break;
                                case 3:
                                    y = System.Convert.ToInt32(MainForm.listChannelInfo[page].Rows[i]["Tx_DCS"]);
                                    y |= 0xA000;
                                    buf[destIndex++] = (byte)y;
                                    buf[destIndex++] = (byte)(y >> 8);
                                    break;
                                default: break;
                            }
                            //语音加密使能 长1
                            //窄宽带 宽1
                            //压扩	  压1
                            //预加重 预1
                            y = 0x00;
                            if (System.Convert.ToBoolean(MainForm.listChannelInfo[page].Rows[i]["VoiceEncryptEnable"]))
                            {
                                y = 1;
                            }
                            y |= (System.Convert.ToInt32(MainForm.listChannelInfo[page].Rows[i]["SlotSelect"]) << 1);
                            //TDMA
                            if(System.Convert.ToBoolean(MainForm.listChannelInfo[page].Rows[i]["TDMA"]))
                            {
                                y |= (1 << 3);
                            }
                            if (System.Convert.ToInt32(MainForm.listChannelInfo[page].Rows[i]["BandWidth"]) > 0)
                            {
                                y |= (1 << 4);
                            }
                            if (System.Convert.ToBoolean(MainForm.listChannelInfo[page].Rows[i]["Compand"]))
                            {
                                y |= (1 << 5);
                            }
                            if (System.Convert.ToBoolean(MainForm.listChannelInfo[page].Rows[i]["Emphasize"]))
                            {
                                y |= (1 << 6);
                            }
                            buf[destIndex++] = (byte)y;
                            //预留
                            buf[destIndex++] = 0;
                            buf[destIndex++] = 0;
                            buf[destIndex++] = 0;
                           
                        }

                    }
                    break;
                case 0x04:
                    // Contacts, eight per part: part p sends rows 8p to 8p+7 that exist. Each
                    // 22-byte entry is a one-based index, a call-type code, the 17-byte name from
                    // column 0 and the column 2 number in three little-endian bytes.
                    for (int i = (part * 8); (i - (part * 8)) < 8; i++)
                    {
                        if (i >= MainForm.dtLinkman.Rows.Count)
                        {
                            break;
                        }
                        buf[destIndex++] =  (byte)(i+1);
                        // Column 1 text equal to the first literal becomes 6, equal to the second
                        // becomes 5, anything else 4; updateDataInit maps 6 and 5 back to those
                        // literals and any other code to a third label.
                        if (MainForm.dtLinkman.Rows[i][1].ToString() == "全呼")
                        {
                            buf[destIndex++] = 6;
                        }
                        else if (MainForm.dtLinkman.Rows[i][1].ToString() == "个呼")
                        {
                            buf[destIndex++] = 5;
                        }
                        else
                        {
                            buf[destIndex++] = 0x04;
                        }
                        
                        stringToByteArray(MainForm.dtLinkman.Rows[i][0].ToString(), buf, destIndex, 17);
                        destIndex += 17;
                        int x = System.Convert.ToInt32(MainForm.dtLinkman.Rows[i][2]);
                        buf[destIndex++] = (byte)x;
                        buf[destIndex++] = (byte)(x >> 8);
                        buf[destIndex++] = (byte)(x >> 16);

                    }
                    break;
                case 0x05:
                    // One receive group list per page, empty for pages past the list count:
                    // 17-byte name, member count, then for each member its zero-based index byte
                    // and its number in three little-endian bytes.
                    if (page < MainForm.listRxGroupListName.Count)
                    {
                        stringToByteArray(MainForm.listRxGroupListName[page], buf, destIndex, 17);
                        destIndex += 17;
                        buf[destIndex++] = (byte)(MainForm.listRxGroupListMember[page].Count);
                        for (int i = 0; i < MainForm.listRxGroupListMember[page].Count; i++)
                        {
                            buf[destIndex++] = (byte)(i);
                            int x = MainForm.listRxGroupListMember[page][i];
                            buf[destIndex++] = (byte)(x);
                            buf[destIndex++] = (byte)(x >> 8);
                            buf[destIndex++] = (byte)(x >> 16);
                        }
                    }
                    break;
                case 0x06:
                    // Messages, four per part, each a 40-byte zero-padded field from column 0 of
                    // dt_SMS; part 4 covers rows 16 to 19.
                    for (int i = (part * 4); (i - (part * 4)) < 4; i++)
                    {
                        if (i >= MainForm.dt_SMS.Rows.Count)
                        {
                            break;
                        }
                        stringToByteArray(MainForm.dt_SMS.Rows[i][0].ToString(), buf, destIndex, 40);
                        destIndex += 40;


                    }
                    break;
                case 0x07:
                    // One scan list per page: 17-byte name, member count, then two bytes per
                    // member from columns 0 and 1, which updateDataInit loads back as Zone and
                    // Channel.
                    if (page < MainForm.listScanListName.Count)
                    {
                        stringToByteArray(MainForm.listScanListName[page], buf, destIndex, 17);
                        destIndex += 17;
                        buf[destIndex++] = (byte)(MainForm.listScanListMember[page].Rows.Count);
                        for (int i = 0; i < MainForm.listScanListMember[page].Rows.Count; i++)
                        {
                            buf[destIndex++] = System.Convert.ToByte(MainForm.listScanListMember[page].Rows[i][0]);
                            buf[destIndex++] = System.Convert.ToByte(MainForm.listScanListMember[page].Rows[i][1]);
                        }
                    }
                    break;
                // Read-side requests 0x82 to 0x87 carry no payload, so destIndex stays at 6 and
                // the computed length comes out zero.
                case 0x82:
                    buf[5] = 0;
                    break;
                case 0x83:
                    buf[5] = 0;
                    break;
                case 0x84:
                    buf[5] = 0;
                    break;
                case 0x85:
                    buf[5] = 0;
                    break;
                case 0x86:
                    buf[5] = 0;
                    break;
                case 0x87:
                    buf[5] = 0;
                    break;
                case 0x20://请求写频完成
                    // The LastProgramDate text goes out GBK-encoded in a 10-byte zero-padded
                    // field.
                    stringToByteArray(MainForm.dtDeviceInfo.Rows[0]["LastProgramDate"].ToString(), buf, destIndex, 10);
                    destIndex += 10;
                    break;
                case 0xA0://请求读频
                    buf[5] = 0;
                    break;
                default:
                    break;
            }

            //数据计算
            buf[5] = (byte)(destIndex - 6);

            // The length byte was just set to destIndex - 6, so the CRC covers header plus payload
            // and is written at 6+N (low) and 7+N (high); payloads must stay under 256 bytes for
            // that byte to hold N. Example: an empty payload gives N = 0, CRC at bytes 6 and 7,
            // and an 8-byte write.
            ushort ccitt_crc16 = crc16(buf, buf[5] + 6);
            buf[buf[5] + 6] = (byte)(ccitt_crc16);
            buf[buf[5] + 7] = (byte)(ccitt_crc16 >> 8);
            // With the port closed the frame is not sent and a message is shown instead.
            if (serialPort1.IsOpen == true)
            {
                //通过串口发送
                serialPort1.Write(buf, 0, (buf[5] + 8));
            }
            else
            {
                MessageBox.Show("串口未打开!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        /// <summary>
        /// Appends one empty channel table with the 23 columns filled from a zone's channel
        /// records; updateDataInit calls it once per zone, so table i of MainForm.listChannelInfo
        /// belongs to zone i. Frequencies, sub-tone values and VoiceEncrypt are held as strings.
        /// </summary>
        private void listChannelInfoDataTableAdd()
        {
            DataTable table = new DataTable();
            DataColumnCollection columns = table.Columns;
            DataColumn[] dataColumns = new DataColumn[23];
            dataColumns[0] = new DataColumn("RxFreq", typeof(string));
            dataColumns[1] = new DataColumn("TxFreq", typeof(string));
            dataColumns[2] = new DataColumn("WorkMode", typeof(int));
            dataColumns[3] = new DataColumn("PowerLevel", typeof(int));
            dataColumns[4] = new DataColumn("TxLimit", typeof(int));
            dataColumns[5] = new DataColumn("Rx_CC", typeof(int));
            dataColumns[6] = new DataColumn("Tx_CC", typeof(int));
            dataColumns[7] = new DataColumn("TxLinkman", typeof(int));
            dataColumns[8] = new DataColumn("RxGroupList", typeof(int));
            dataColumns[9] = new DataColumn("VoiceEncryptEnable", typeof(bool));
            dataColumns[10] = new DataColumn("VoiceEncrypt", typeof(string));
            dataColumns[11] = new DataColumn("SlotSelect", typeof(int));
            dataColumns[12] = new DataColumn("TDMA", typeof(bool));
            dataColumns[13] = new DataColumn("RxSubType", typeof(int));
            dataColumns[14] = new DataColumn("Rx_CTCSS", typeof(string));
            dataColumns[15] = new DataColumn("Rx_DCS", typeof(string));
            dataColumns[16] = new DataColumn("TxSubType", typeof(int));
            dataColumns[17] = new DataColumn("Tx_CTCSS", typeof(string));
            dataColumns[18] = new DataColumn("Tx_DCS", typeof(string));
            dataColumns[19] = new DataColumn("BandWidth", typeof(int));
            dataColumns[20] = new DataColumn("Compand", typeof(bool));
            dataColumns[21] = new DataColumn("Emphasize", typeof(bool));
            dataColumns[22] = new DataColumn("OnlyRx", typeof(bool));

            columns.AddRange(dataColumns);

            MainForm.listChannelInfo.Add(table);

        }

        /// <summary>
        /// Decodes the stored replies of a read session into MainForm. It fills the device info
        /// row, validates the counts in the 0x82 page-0 reply and returns false at the first
        /// out-of-range value; only after that does it overwrite zone, channel, contact, group,
        /// message and scan data, locating each section's frames with findUpdateData, and then
        /// returns true.
        /// </summary>
        private bool updateDataInit()
        {
            // Block 1 page 0 reply; the fields decoded here start at offset 7.
            int listByteIndex = findUpdateData(0x01, 0, 0);//查找数据位置
            int destIndex = 7;

            MainForm.dtDeviceInfo.Rows[0]["DeviceType"] = byteArrayToString(listByte[listByteIndex], destIndex, 16);
            destIndex += 16;
            // A range index past the end of MainForm.FREQ_RANGE is stored as 3.
            if (listByte[listByteIndex][destIndex] > (MainForm.FREQ_RANGE.Length - 1))
            {
                MainForm.dtDeviceInfo.Rows[0]["FreqRangeIndex"] = 3;
            }
            else
                MainForm.dtDeviceInfo.Rows[0]["FreqRangeIndex"] = listByte[listByteIndex][destIndex];
            destIndex++;
            // The 8-byte version field begins with the two characters checked during the session.
            MainForm.dtDeviceInfo.Rows[0]["SoftwareVersion"] = byteArrayToString(listByte[listByteIndex], destIndex, 8);
            destIndex += 8;

            // The 10-byte date text is repaired in place before use: offsets 4 and 7 are forced to
            // '-' and any other non-digit becomes '0'. Example: a field of zero bytes reads back
            // as "0000-00-00".
            for (int i = 0; i < 10; i++)
            {
                if (((i == 4) || (i == 7)))
                {
                    if (listByte[listByteIndex][destIndex + i] != '-')
                    {
                        listByte[listByteIndex][destIndex + i] = 0x2D;
                    }
                }
                else
                {
                    if ((listByte[listByteIndex][destIndex + i] < '0') || (listByte[listByteIndex][destIndex + i] > '9'))
                    {
                        listByte[listByteIndex][destIndex + i] = 0x30;
                    }
                }
            }
            MainForm.dtDeviceInfo.Rows[0]["LastProgramDate"] = byteArrayToString(listByte[listByteIndex], destIndex, 10);
            //基本信息	            
            listByteIndex = findUpdateData(0x82, 0, 0);
            // Counts from the 0x82 page-0 reply are checked before anything is stored: zone count
            // 1 to ZONE_SIZE, each used zone's channel count 1 to CHANNEL_SIZE, then the contact,
            // group, message and scan counts each from 1 to their MainForm limit.
            destIndex = 6;
            if ((listByte[listByteIndex][destIndex] < 1) || (listByte[listByteIndex][destIndex] > MainForm.ZONE_SIZE))
            {
                return false;
            }
            destIndex++;
            for (int i = 0; i < MainForm.ZONE_SIZE; i++)
            {
                if (i < listByte[listByteIndex][destIndex - 1])
                {
                    if ((listByte[listByteIndex][destIndex + i] < 1) || (listByte[listByteIndex][destIndex + i] > MainForm.CHANNEL_SIZE))
                    {
                        return false;
                    }
                }
            }
            // The skip is ZONE_SIZE_MAX bytes, the width sendDataHandle writes for the
            // channel-count area.
            destIndex += MainForm.ZONE_SIZE_MAX;
            if (listByte[listByteIndex][destIndex] < 1 || listByte[listByteIndex][destIndex] > MainForm.LINKMAN_SIZE)
            {
                return false;
            }
            else
            {
                destIndex++;
            }
            if (listByte[listByteIndex][destIndex] < 1 || listByte[listByteIndex][destIndex] > MainForm.RX_GROUP_LIST_SIZE)
            {
                return false;
            }
            else
            {
                destIndex++;
            }
            if (listByte[listByteIndex][destIndex] < 1 || listByte[listByteIndex][destIndex] > MainForm.SMS_SIZE)
            {
                return false;
            }
            else
            {
                destIndex++;
            }
            if (listByte[listByteIndex][destIndex] < 1 || listByte[listByteIndex][destIndex] > MainForm.SCAN_LIST_SIZE)
            {
                return false;
            }
            // Validation passed; the same offsets are read again, this time storing the values.
            destIndex = 6;
            //区域数
            MainForm.zoneNum = listByte[listByteIndex][destIndex];
            destIndex++;
            for (int i = 0; i < MainForm.ZONE_SIZE; i++)
            {
                if (i < MainForm.zoneNum)
                {
                    // Zones past the count get zero channels.
                    MainForm.channelNum[i] = listByte[listByteIndex][destIndex + i];
                }
                else
                    MainForm.channelNum[i] = 0;
            }
            destIndex += MainForm.ZONE_SIZE_MAX;

            MainForm.linkmanNum = listByte[listByteIndex][destIndex++];
            MainForm.rxGroupListNum = listByte[listByteIndex][destIndex++];
            MainForm.SMS_Num = listByte[listByteIndex][destIndex++];
            MainForm.scanListNum = listByte[listByteIndex][destIndex++];

            // Base settings from the 0x82 page-1 reply, in the order block 2 page 1 sends them.
            listByteIndex = findUpdateData(0x82, 0x01, 0x00);
            destIndex = 6;
            MainForm.dtBaseConfigInfo.Rows[0]["NoiseLevel"] = listByte[listByteIndex][destIndex++];
            MainForm.dtBaseConfigInfo.Rows[0]["SavePowerMode"] = listByte[listByteIndex][destIndex++];
            MainForm.dtBaseConfigInfo.Rows[0]["TOT"] = listByte[listByteIndex][destIndex++];
            int localId;
            // Three little-endian bytes, stored as text. Example: 0x40, 0xE2, 0x01 gives 123456.
            localId = listByte[listByteIndex][destIndex + 2] << 16;
            localId |= listByte[listByteIndex][destIndex + 1] << 8;
            localId |= listByte[listByteIndex][destIndex];
            MainForm.dtBaseConfigInfo.Rows[0]["LocalID"] = localId.ToString();
            destIndex += 3;

            MainForm.dtBaseConfigInfo.Rows[0]["VoxLevel"] = listByte[listByteIndex][destIndex++];
            MainForm.dtBaseConfigInfo.Rows[0]["VoxDelayTime"] = listByte[listByteIndex][destIndex++];
            // The shared alert byte is split back into its six bits, each stored as 0 or 1.
            MainForm.dtBaseConfigInfo.Rows[0]["OpenAlertTone"] = listByte[listByteIndex][destIndex] & 0x01;
            MainForm.dtBaseConfigInfo.Rows[0]["LowBatAlertTone"] = (listByte[listByteIndex][destIndex] & 0x02) >> 1;
            MainForm.dtBaseConfigInfo.Rows[0]["KeyAlertTone"] = (listByte[listByteIndex][destIndex] & 0x04) >> 2;
            MainForm.dtBaseConfigInfo.Rows[0]["DigitCallAlertTone"] = (listByte[listByteIndex][destIndex] & 0x08) >> 3;
            MainForm.dtBaseConfigInfo.Rows[0]["SMS_AlertTone"] = (listByte[listByteIndex][destIndex] & 0x10) >> 4;
            MainForm.dtBaseConfigInfo.Rows[0]["Voicebroadcast"] = (listByte[listByteIndex][destIndex] & 0x20) >> 5;
            destIndex++;
            
            MainForm.dtBaseConfigInfo.Rows[0]["LongPressTime"] = listByte[listByteIndex][destIndex++];
            MainForm.dtBaseConfigInfo.Rows[0]["PF1_ShortPress"] = listByte[listByteIndex][destIndex++];
            MainForm.dtBaseConfigInfo.Rows[0]["PF1_LongPress"] = listByte[listByteIndex][destIndex++];
            MainForm.dtBaseConfigInfo.Rows[0]["PF2_ShortPress"] = listByte[listByteIndex][destIndex++];
            MainForm.dtBaseConfigInfo.Rows[0]["PF2_LongPress"] = listByte[listByteIndex][destIndex++];
            MainForm.dtBaseConfigInfo.Rows[0]["P1_ShortPress"] = listByte[listByteIndex][destIndex++];
            MainForm.dtBaseConfigInfo.Rows[0]["P1_LongPress"] = listByte[listByteIndex][destIndex++];
            MainForm.dtBaseConfigInfo.Rows[0]["P2_ShortPress"] = listByte[listByteIndex][destIndex++];
            MainForm.dtBaseConfigInfo.Rows[0]["P2_LongPress"] = listByte[listByteIndex][destIndex++];

            MainForm.dtBaseConfigInfo.Rows[0]["LanguageDisplay"] = listByte[listByteIndex][destIndex++];
            MainForm.dtBaseConfigInfo.Rows[0]["BacklightLevel"] = listByte[listByteIndex][destIndex++];
            MainForm.dtBaseConfigInfo.Rows[0]["BacklightTime"] = listByte[listByteIndex][destIndex++];
            MainForm.dtBaseConfigInfo.Rows[0]["LockKeyTime"] = listByte[listByteIndex][destIndex++];
            MainForm.dtBaseConfigInfo.Rows[0]["RemoteMoniTime"] = listByte[listByteIndex][destIndex++];
            MainForm.dtBaseConfigInfo.Rows[0]["ScanListSelect"] = listByte[listByteIndex][destIndex++];
            if (listByte[listByteIndex][destIndex++] > 0)
            {
                MainForm.dtBaseConfigInfo.Rows[0]["FreqDisplay"] = true;
            }
            else
                MainForm.dtBaseConfigInfo.Rows[0]["FreqDisplay"] = false;

            MainForm.dtBaseConfigInfo.Rows[0]["CallHangTime"] = listByte[listByteIndex][destIndex];
            
            // Each zone name sits at offset 6 of part 0 of that zone's 0x83 page.
            MainForm.listZoneName.Clear();
            for (int i = 0; i < MainForm.zoneNum; i++)
            {
                listByteIndex = findUpdateData(0x83, (byte)i, 0x00);
                MainForm.listZoneName.Add(byteArrayToString(listByte[listByteIndex], 6, 17));
            }
            MainForm.listChannelName.Clear();
            MainForm.listChannelInfo.Clear();
            // A name list and a channel table are appended per zone in step, so index i in both
            // belongs to zone i.
            for (byte i = 0; i < MainForm.zoneNum; i++)
            {
                List<string> channelname = new List<string>();

                MainForm.listChannelName.Add(channelname);

                listChannelInfoDataTableAdd();

                int j;
                // k is the number of parts holding this zone's channels, rounded up, and the last
                // part holds the remainder. Example: 10 channels gives k = 3, read as 4, 4 and 2.
                int k = MainForm.channelNum[i] / 4;
                int m = MainForm.channelNum[i] % 4;
                if (m > 0)
                {
                    k++;
                }
                for (byte part = 0; part < k; part++)
                {
                    listByteIndex = findUpdateData(0x83, i, part);
                    int readNum;
                    if ((part == (k - 1)) && m > 0)
                    {
                        readNum = m;
                    }
                    else
                        readNum = 4;
                    // Part 0 data starts after the zone name at 6 + 17 = 23; later parts start at
                    // 6.
                    if (part == 0)
                    {
                        destIndex = 23;
                    }
                    else
                        destIndex = 6;
                    for (byte n = 0; n < readNum; n++)
                    {
                        channelname.Add(byteArrayToString(listByte[listByteIndex], destIndex, 17));
                        destIndex += 17;

                        // Rows are added in order, so part * 4 + n is the index of the row just
                        // added.
                        DataRow row = MainForm.listChannelInfo[i].NewRow();

                        MainForm.listChannelInfo[i].Rows.Add(row);
                        

                        //Rx相关参数
                        j = listByte[listByteIndex][destIndex + 3] << 24 | listByte[listByteIndex][destIndex + 2] << 16 | listByte[listByteIndex][destIndex + 1] << 8 | listByte[listByteIndex][destIndex];
                        // The four little-endian bytes are divided by one million and kept as
                        // five-decimal text. Example: 438500000 becomes "438.50000".
                        double x = j / 1e6;
                        MainForm.listChannelInfo[i].Rows[part * 4 + n]["RxFreq"] = string.Format("{0:F5}", x);

                        //Tx相关参数
                        j = listByte[listByteIndex][destIndex + 7] << 24 | listByte[listByteIndex][destIndex + 6] << 16 | listByte[listByteIndex][destIndex + 5] << 8 | listByte[listByteIndex][destIndex + 4];
                        x = j / 1e6;
                        MainForm.listChannelInfo[i].Rows[part * 4 + n]["TxFreq"] = string.Format("{0:F5}", x);

                        //工作模式 4个
                        MainForm.listChannelInfo[i].Rows[part * 4 + n]["WorkMode"] = listByte[listByteIndex][destIndex + 8] & 0x03;
                        MainForm.listChannelInfo[i].Rows[part * 4 + n]["PowerLevel"] = (listByte[listByteIndex][destIndex + 8] & 0x04) >> 2;
                        MainForm.listChannelInfo[i].Rows[part * 4 + n]["TxLimit"] = (listByte[listByteIndex][destIndex + 8] & 0x18) >> 3;
                        if ((listByte[listByteIndex][destIndex + 8] & 0x20) > 0)
                        {
                            MainForm.listChannelInfo[i].Rows[part * 4 + n]["OnlyRx"] = true;
                        }
                        else
                            MainForm.listChannelInfo[i].Rows[part * 4 + n]["OnlyRx"] = false;

                        //数字信令选择
                        MainForm.listChannelInfo[i].Rows[part * 4 + n]["Rx_CC"] = listByte[listByteIndex][destIndex + 9] & 0x0F;
                        MainForm.listChannelInfo[i].Rows[part * 4 + n]["Tx_CC"] = (listByte[listByteIndex][destIndex + 9] & 0xF0) >> 4;

                        //发射联系人选择 接收组列表选择
                        MainForm.listChannelInfo[i].Rows[part * 4 + n]["TxLinkman"] = listByte[listByteIndex][destIndex + 10];
                        MainForm.listChannelInfo[i].Rows[part * 4 + n]["RxGroupList"] = listByte[listByteIndex][destIndex + 11];
                        //语音加密Id
                        j = listByte[listByteIndex][destIndex + 13] << 8 |listByte[listByteIndex][destIndex + 12];
                        MainForm.listChannelInfo[i].Rows[part * 4 + n]["VoiceEncrypt"] = j;

                        //接收CTCSS/DCS相关参数
                        j = listByte[listByteIndex][destIndex + 15] << 8 | listByte[listByteIndex][destIndex + 14];
                        //接收CTCSS/DCS选择
                        switch (j & 0xF000)
                        {
                            // The top four bits pick the kind: 0x0 means a tone in tenths in the
                            // low 12 bits, 0x2 and 0xA a code in the low 11 bits, anything else
                            // (such as 0xFFFF) none; the field not in use gets the default text
                            // "63.0" or "017".
                            case 0x0000: //Rx CTCSS
                                MainForm.listChannelInfo[i].Rows[part * 4 + n]["RxSubType"] = 1;
                                j &= 0x0FFF;
                                x = j / 10.0;
                                MainForm.listChannelInfo[i].Rows[part * 4 + n]["Rx_CTCSS"] = string.Format("{0:F1}", x);
                                MainForm.listChannelInfo[i].Rows[part * 4 + n]["Rx_DCS"] = "017";
                                break;
                            case 0x2000: //Rx DCS
                                MainForm.listChannelInfo[i].Rows[part * 4 + n]["RxSubType"] = 2;
                                MainForm.listChannelInfo[i].Rows[part * 4 + n]["Rx_CTCSS"] = "63.0";
                                j &= 0x07FF;
                                MainForm.listChannelInfo[i].Rows[part * 4 + n]["Rx_DCS"] = string.Format("{0:D3}", j);
                                break;
                            case 0xA000://Rx DCS
                                MainForm.listChannelInfo[i].Rows[part * 4 + n]["RxSubType"] = 3;
                                MainForm.listChannelInfo[i].Rows[part * 4 + n]["Rx_CTCSS"] = "63.0";
                                j &= 0x07FF;
                                MainForm.listChannelInfo[i].Rows[part * 4 + n]["Rx_DCS"] = string.Format("{0:D3}", j);
                                break;
                            default: 	//No CTCSS/DCS
                                MainForm.listChannelInfo[i].Rows[part * 4 + n]["RxSubType"] = 0;
                                MainForm.listChannelInfo[i].Rows[part * 4 + n]["Rx_CTCSS"] = "63.0";
                                MainForm.listChannelInfo[i].Rows[part * 4 + n]["Rx_DCS"] = "017";
                                break;
                        }
                        //发射CTCSS/DCS相关参数
                        j = listByte[listByteIndex][destIndex + 17] << 8 | listByte[listByteIndex][destIndex + 16];
                        // The transmit sub-tone word is decoded the same way as the receive one.
                        switch (j & 0xF000)
                        {
                            case 0x0000: //Tx CTCSS
                                MainForm.listChannelInfo[i].Rows[part * 4 + n]["TxSubType"] = 1;
                                j &= 0x0FFF;
                                x = j / 10.0;
                                MainForm.listChannelInfo[i].Rows[part * 4 + n]["Tx_CTCSS"] = string.Format("{0:F1}", x);
                                MainForm.listChannelInfo[i].Rows[part * 4 + n]["Tx_DCS"] = "017";
                                break;
                            case 0x2000: //Tx DCS
                                MainForm.listChannelInfo[i].Rows[part * 4 + n]["TxSubType"] = 2;
                                MainForm.listChannelInfo[i].Rows[part * 4 + n]["Tx_CTCSS"] = "63.0";
                                j &= 0x07FF;
                                MainForm.listChannelInfo[i].Rows[part * 4 + n]["Tx_DCS"] = string.Format("{0:D3}", j);
                                break;
                            case 0xA000://Tx DCS
                                MainForm.listChannelInfo[i].Rows[part * 4 + n]["TxSubType"] = 3;
                                MainForm.listChannelInfo[i].Rows[part * 4 + n]["Tx_CTCSS"] = "63.0";
                                j &= 0x07FF;
                                MainForm.listChannelInfo[i].Rows[part * 4 + n]["Tx_DCS"] = string.Format("{0:D3}", j);
                                break;
                            default: 	//No CTCSS/DCS
                                MainForm.listChannelInfo[i].Rows[part * 4 + n]["TxSubType"] = 0;
                                MainForm.listChannelInfo[i].Rows[part * 4 + n]["Tx_CTCSS"] = "63.0";
                                MainForm.listChannelInfo[i].Rows[part * 4 + n]["Tx_DCS"] = "017";
                                break;
                        }
                        //语音加密使能 长1
                        //窄宽带 宽1
                        //压扩	  压1
                        //预加重 预1
                        if ((listByte[listByteIndex][destIndex + 18] & 0x01) > 0)
                        {
                            MainForm.listChannelInfo[i].Rows[part * 4 + n]["VoiceEncryptEnable"] = true;
                        }
                        else
                            MainForm.listChannelInfo[i].Rows[part * 4 + n]["VoiceEncryptEnable"] = false;
                        // SlotSelect occupies two bits; the value 3 is stored as 0.
                        j = (listByte[listByteIndex][destIndex + 18] & 0x06) >> 1;
                        if (j > 2)
                        {
                            j = 0;
                        }
                        MainForm.listChannelInfo[i].Rows[part * 4 + n]["SlotSelect"] = j;
                        if ((listByte[listByteIndex][destIndex + 18] & 0x08) > 0)
                        {
                            MainForm.listChannelInfo[i].Rows[part * 4 + n]["TDMA"] = true;
                        }
                        else
                            MainForm.listChannelInfo[i].Rows[part * 4 + n]["TDMA"] = false;

                        MainForm.listChannelInfo[i].Rows[part * 4 + n]["BandWidth"] = (listByte[listByteIndex][destIndex + 18] & 0x10) >> 4;
                        if ((listByte[listByteIndex][destIndex + 18] & 0x20) > 0)
                        {
                            MainForm.listChannelInfo[i].Rows[part * 4 + n]["Compand"] = true;
                        }
                        else
                            MainForm.listChannelInfo[i].Rows[part * 4 + n]["Compand"] = false;
                        if ((listByte[listByteIndex][destIndex + 18] & 0x40) > 0)
                        {
                            MainForm.listChannelInfo[i].Rows[part * 4 + n]["Emphasize"] = true;
                        }
                        else
                            MainForm.listChannelInfo[i].Rows[part * 4 + n]["Emphasize"] = false;
                        // 22 settings bytes after the 17-byte name complete the 39-byte channel
                        // record.
                        destIndex += 22;
                    }
                }
            }
            //联系人
            MainForm.dtLinkman.Rows.Clear();
            // Contacts come eight per 0x84 part, with the part count rounded up. Example: 19
            // contacts read parts 0 to 2 with 8, 8 and 3 entries.
            int list = MainForm.linkmanNum / 8;
            int remainder = MainForm.linkmanNum % 8;
            if (remainder > 0)
            {
                list++;
            }
            for (int i = 0; i < list; i++)
            {
                listByteIndex = findUpdateData(0x84, 0x00, (byte)i);
                destIndex = 6;
                int readNum;
                if ((i == (list - 1)) && (remainder > 0))
                {
                    readNum = remainder;
                }
                else
                    readNum = 8;
                for (int j = 0; j < readNum; j++)
                {
                    string[] value = new string[3];
                    // Skips the index byte; on the next write sendDataHandle numbers entries from
                    // their row order.
                    destIndex++;
                    if (listByte[listByteIndex][destIndex] == 0x06)
                    {
                        value[1] = "全呼";
                    }
                    else if (listByte[listByteIndex][destIndex] == 0x05)
                    {
                        value[1] = "个呼";
                    
                    }
                    else
                    {
                        value[1] = "组呼";
                    }
                    destIndex++;

                    value[0] = byteArrayToString(listByte[listByteIndex], destIndex, 17);
                    destIndex += 17;
                    // The number follows the name as three little-endian bytes.
                    int x = listByte[listByteIndex][destIndex + 2] << 16 | listByte[listByteIndex][destIndex + 1] << 8 | listByte[listByteIndex][destIndex];
                    value[2] = x.ToString();

                    MainForm.dtLinkman.Rows.Add(value);
                    destIndex += 3;

                }
            }
            //接收组列表
            MainForm.listRxGroupListName.Clear();
            MainForm.listRxGroupListMember.Clear();
            // One 0x85 page per group list: name at offset 6, member count at 23, then 4-byte
            // member entries whose first byte, the index, is skipped.
            for (int i = 0; i < MainForm.rxGroupListNum; i++)
            {
                listByteIndex = findUpdateData(0x85, (byte)i, 0);
                destIndex = 6;
                MainForm.listRxGroupListName.Add(byteArrayToString(listByte[listByteIndex], destIndex, 17));

                List<int> rxGroupListMember = new List<int>();
                MainForm.listRxGroupListMember.Add(rxGroupListMember);

                destIndex += 17;
                int memberSum = listByte[listByteIndex][destIndex];
                // A count above RX_GROUP_LIST_MEMBER_SIZE is treated as no members.
                if (memberSum > MainForm.RX_GROUP_LIST_MEMBER_SIZE)
                {
                    memberSum = 0;
                }
                destIndex++;
                for (int j = 0; j < memberSum; j++)
                {
                    int x = listByte[listByteIndex][destIndex + 3] << 16 | listByte[listByteIndex][destIndex + 2] << 8 | listByte[listByteIndex][destIndex + 1];
                    MainForm.listRxGroupListMember[i].Add(x);
                    destIndex += 4;
                }
            }
            //短消息
            MainForm.dt_SMS.Rows.Clear();
            // Messages, four per 0x86 part, 40 bytes each. Example: 6 messages read 4 from part 0
            // and 2 from part 1.
            int list_SMS = MainForm.SMS_Num / 4;
            int remainder_SMS = MainForm.SMS_Num % 4;
            if (remainder_SMS > 0)
            {
                list_SMS++;
            }
            for (int i = 0; i < list_SMS; i++)
            {
                listByteIndex = findUpdateData(0x86, 0x00, (byte)i);
                destIndex = 6;
                int readNum;
                if ((i == (list_SMS - 1)) && (remainder_SMS > 0))
                {
                    readNum = remainder_SMS;
                }
                else
                    readNum = 4;

                for (int j = 0; j < readNum; j++)
                {
                    string[] value = new string[1];
                    value[0] = byteArrayToString(listByte[listByteIndex], destIndex, 40);
                    destIndex += 40;

                    MainForm.dt_SMS.Rows.Add(value);

                }
            }
            //扫描列表
            MainForm.listScanListName.Clear();
            MainForm.listScanListMember.Clear();
            // One 0x87 page per scan list: name, member count (treated as zero above
            // SCAN_LIST_MEMBER_SIZE), then zone and channel byte pairs stored in a new two-column
            // table.
            for (int i = 0; i < MainForm.scanListNum; i++)
            {
                listByteIndex = findUpdateData(0x87, (byte)i, 0x00);
                destIndex = 6;
                MainForm.listScanListName.Add(byteArrayToString(listByte[listByteIndex], destIndex, 17));

                DataTable table = new DataTable();
                DataColumnCollection columns = table.Columns;
                DataColumn[] dataColumns = new DataColumn[2];
                dataColumns[0] = new DataColumn("Zone", typeof(int));
                dataColumns[1] = new DataColumn("Channel", typeof(int));

                columns.AddRange(dataColumns);

                MainForm.listScanListMember.Add(table);
                
                destIndex += 17;
                int memberSum = listByte[listByteIndex][destIndex];
                if (memberSum > MainForm.SCAN_LIST_MEMBER_SIZE)
                {
                    memberSum = 0;
                }
                destIndex++;
                for (int j = 0; j < memberSum; j++)
                {
                    MainForm.listScanListMember[i].Rows.Add(System.Convert.ToInt32(listByte[listByteIndex][destIndex]), System.Convert.ToInt32(listByte[listByteIndex][destIndex + 1]));

                    destIndex += 2;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns the index of the first stored reply whose bytes 2 to 4 equal the triple; with no
        /// match the loop runs out and the returned value equals listByte.Count.
        /// </summary>
        private int findUpdateData(byte block, byte page, byte part)
        {
            int readIndex;
            for (readIndex = 0; readIndex < listByte.Count; readIndex++)
            {
                if ((listByte[readIndex][2] == block) && (listByte[readIndex][3] == page))
                {
                    if (listByte[readIndex][4] == part)
                    {
                        break;
                    }
                }
            }
            return readIndex;
        }

        /// <summary>
        /// Computes the 16-bit checksum used in both directions over the first len bytes, starting
        /// from zero. For each data bit, most significant first, the register shifts left and is
        /// XORed with 0x1021 if its top bit was set, then XORed with 0x1021 again if the data bit
        /// is 1.
        /// </summary>
        private ushort crc16(byte[] ptr, int len)
        {
            int x;
            ushort crc;
            byte DataBit;
            crc = 0;
            for (x = 0; x < len; x++)
            {
                for (DataBit = 0x80; DataBit != 0; DataBit >>= 1)
                {
                    if ((crc & 0x8000) != 0)
                    {
                        crc <<= 1;
                        crc ^= 0x1021;
                    }
                    else
                        crc <<= 1;
                    if ((ptr[x] & DataBit) != 0)
                        crc ^= 0x1021;
                }
            }
            return crc;
        }

        /// <summary>
        /// Writes src as GBK into dest at destIndex and zero-fills the rest of a len-byte field.
        /// Every encoded byte is copied, and padding happens only when the encoding is shorter than
        /// len. Example: "AB" in a 17-byte field writes 2 bytes and then 15 zeros.
        /// </summary>
        private void stringToByteArray(string src, byte[] dest, int destIndex, int len)
        {
            byte[] data = Encoding.GetEncoding("GBK").GetBytes(src);
            Array.Copy(data, 0, dest, destIndex, data.Length);
            if ((len - data.Length) <= 0)
            {
                return;
            }
            for (int i = 0; i < len - data.Length; i++)
            {
                dest[i + destIndex + data.Length] = 0x00;
            }
        }

        /// <summary>
        /// Decodes a GBK field of up to len bytes, stopping at the first zero byte. Example: a
        /// 17-byte field holding "AB" and zeros gives "AB"; a field with no zero byte decodes all
        /// 17 bytes.
        /// </summary>
        private string byteArrayToString(byte[] src, int srcIndex, int len)
        {
            int n;

            for (n = 0; n < len; n++)
            {
                if (src[n + srcIndex] == 0x00)
                {
                    break;
                }
            }
            string dest = Encoding.GetEncoding("GBK").GetString(src.Skip(srcIndex).Take(n).ToArray());
            return dest;
        }

        /// <summary>
        /// Closes the port; an IOException from Close is shown in a message box rather than passed
        /// to the caller.
        /// </summary>
        private void SerialPortCloseHandle()
        {
            try
            {
                serialPort1.Close();
            }
            catch (System.IO.IOException ex)
            {
                MessageBox.Show(ex.ToString(), "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Container that owns serialPort1 and timer1, so disposing it releases both.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ProgressBar progressBar1;
        private Button button_Program;
        private Button button_Cancel;
        private SerialPort serialPort1;
        private System.Windows.Forms.Timer timer1;

        /// <summary>
        /// Disposes the component container, and with it the port and timer, before the base form
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls: the port runs at 115200 baud with 3000 ms read and
        /// write timeouts and its DataReceived event wired to serialPort1_DataReceived, and the
        /// bar's initial maximum of 88 is replaced in the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgramForm));
            this.progressBar1 = new ProgressBar();
            this.button_Program = new Button();
            this.button_Cancel = new Button();
            this.serialPort1 = new SerialPort(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(25, 23);
            this.progressBar1.Maximum = 88;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(326, 19);
            this.progressBar1.TabIndex = 0;
            // 
            // button_Program
            // 
            this.button_Program.Location = new System.Drawing.Point(69, 64);
            this.button_Program.Name = "button_Program";
            this.button_Program.Size = new System.Drawing.Size(75, 23);
            this.button_Program.TabIndex = 1;
            this.button_Program.UseVisualStyleBackColor = true;
            this.button_Program.Click += new System.EventHandler(this.button_Program_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(219, 64);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 2;
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // serialPort1
            // 
            this.serialPort1.BaudRate = 115200;
            this.serialPort1.ReadTimeout = 3000;
            this.serialPort1.WriteTimeout = 3000;
            this.serialPort1.DataReceived += new SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // ProgramForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(375, 102);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_Program);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgramForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "ProgramForm";
            this.FormClosing += new FormClosingEventHandler(this.ProgramForm_FormClosing);
            this.Load += new System.EventHandler(this.ProgramForm_Load);
            this.ResumeLayout(false);

        }

    }
}
