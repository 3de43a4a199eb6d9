/*
 * Tests that go through the radio link push a full configuration into MainForm's static tables,
 * write it, reset the window and read it back, then compare the two snapshots. Dump is the
 * yardstick: it flattens every table into text lines, so one equality covers everything the read
 * must restore. Program opens ProgramForm modally from the menu and starts RaiseDataReceived on
 * the dialog's port before pressing its button. It then answers each message box and feeds
 * InputPasswordForm when the password is refused. Each test runs inside a Radio, which starts
 * radio.sh on Link and points MainForm.comPort at it before any dialog opens the port.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ClientProgrammingSoftwave;
using Xunit;

namespace ClientProgrammingSoftwave.Tests
{
    // Reading and writing the radio (ProgramForm) and its public-network settings (PublicConfigForm)
    // against the radio stand-in (stubs/radio/radio.sh). The test process runs with
    // LD_PRELOAD=stubs/radio/ptyioctl.so (see README), so that Mono opens the pty as a serial port.
    [Collection("MainForm")]
    public class RadioTests
    {
        /// <summary>
        /// Private fields and handlers of the dialogs (serialPort1, serialPort1_DataReceived,
        /// cmdBlock, listByte) are reached by name, so the flags take public and non-public members
        /// of either kind.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        /// <summary>
        /// The same path goes to radio.sh as its first argument and into MainForm.comPort, so the
        /// program's port and the script meet on one device.
        /// </summary>
        const string Link = "/dev/ttyUSB9";
        /// <summary>
        /// The window is shared by every test of the MainForm collection, static tables included,
        /// so each test begins with w.New to bring the defaults back.
        /// </summary>
        readonly MainWindow w;
        public RadioTests(MainWindow w) { this.w = w; }

        [Fact]
        public void WrittenConfigurationIsReadBack()
        {
            // Range index 3 on the radio side matches w.New()'s default, while w.New(0)
            // deliberately differs from it.
            using (new Radio("--range 3"))
            {
                // a radio never written has no zone: the read is refused and the window keeps its configuration and range
                w.New(0);
                // The snapshot is taken before the read so the refused read can be shown to leave
                // every table as it was.
                var kept = w.Ui(Dump);
                // The radio has never been written, so this read is refused.
                Assert.Equal(new[] { "读频失败!" }, Program("ReadToolStripMenuItem"));
                Assert.Equal(kept, w.Ui(Dump));
                // The lower frequency limit still equals 136 after the refused read, so range
                // index 0 chosen by New(0) stayed in force.
                Assert.Equal(136, MainForm.FREQ_MIN);

                // Range index 3 matches the radio, so the write below is accepted.
                w.New();
                w.Ui(Configure);
                Assert.Equal(new[] { "写频成功!" }, Program("WriteToolStripMenuItem"));
                var written = w.Ui(Dump);

                // Resetting to range 0 must change the snapshot, which NotEqual checks; otherwise
                // the equality after the read would prove nothing about what the read restored.
                w.New(0);
                Assert.NotEqual(written, w.Ui(Dump));
                Assert.Equal(new[] { "读频成功!" }, Program("ReadToolStripMenuItem"));
                Assert.Equal(written, w.Ui(Dump));

                // the window shows what was read
                var zones = w.Ui(() => w.Get<TreeView>("treeView1").Nodes[0].Nodes[2].Nodes.Cast<TreeNode>()
                    .Select(z => z.Text + ":" + string.Join(",", z.Nodes.Cast<TreeNode>().Select(c => c.Text))).ToArray());
                // Nodes[0].Nodes[2] is the channel branch of the tree; each zone prints as
                // name:channel names and must match the two zones Configure built.
                Assert.Equal(new[] { "区域甲:信道1,模拟CTCSS,模拟DCS,Ch4,数字5", "Zone2:单信道" }, zones);
                // Only the first three cells of each contact row are compared, as text, against
                // the Contacts table Configure wrote.
                Assert.Equal(Contacts, w.Ui(() => w.Get<DataGridView>("dataGridView1").Rows.Cast<DataGridViewRow>()
                    .Select(r => new[] { r.Cells[0].Value, r.Cells[1].Value, r.Cells[2].Value }.Select(Convert.ToString).ToArray()).ToArray()));
                Assert.Equal(Messages, w.Ui(() => w.Get<DataGridView>("dataGridView2").Rows.Cast<DataGridViewRow>()
                    .Select(r => Convert.ToString(r.Cells[0].Value)).ToArray()));
                // 16776415 is the local ID in Configure's base row and 430.12500 the RxFreq of the
                // first channel of the first zone.
                Assert.Equal(new[] { "16776415", "430.12500", "V2.00.01", "400-480MHz" }, w.Ui(() => new[] { "textBox_LocalID",
                    "textBox_RxFreq", "textBox_SoftwareVersion", "textBox_FreqRange" }.Select(n => w.Get<TextBox>(n).Text).ToArray()));
                // Scan2 is the second scan-list name Configure set.
                Assert.Equal("Scan2", w.Ui(() => w.Get<ComboBox>("comboBox_ScanListSelect").Text));
            }
        }

        [Fact]
        public void WrongPasswordIsAskedAgainAndThePasswordChanges()
        {
            // The radio accepts only 123456 at first.
            using (new Radio("--password 123456"))
            {
                w.New();
                // A wrong programming password, with a change to 654321 switched on.
                Password("111111", true, "654321");
                // The write is refused once; Program then types 123456 into InputPasswordForm and
                // the write goes through.
                Assert.Equal(new[] { "密码错误！", "写频成功!" }, Program("WriteToolStripMenuItem", "123456"));
                // The password typed into the prompt ends up in the device tab's box.
                Assert.Equal("123456", w.Ui(() => w.Get<TextBox>("textBox_ProgramPassword").Text));

                // the radio now takes the new password, and only that one
                Password("654321", false, "");
                // Without a change request, 654321 is now accepted at once, so the change took
                // effect.
                Assert.Equal(new[] { "写频成功!" }, Program("WriteToolStripMenuItem"));
                // The old password is now expected to fail.
                Password("123456", false, "");
                // the radio's first answer comes once more (late, to a repeated request) while the password is checked:
                // it is not taken for the password's answer
                bool repeated = false;
                // With password null, the prompt is cancelled after the refusal, so a single
                // refusal message is the whole result. beforeBytes runs on the polling thread
                // before each handler call and marshals to the UI thread to reach the dialog's
                // state.
                Assert.Equal(new[] { "密码错误！" }, Program("WriteToolStripMenuItem", null, d => w.Ui(() =>
                {
                    // The hook fires only once (repeated) and only while the dialog stands at
                    // block 1, page 1 of its exchange.
                    if (repeated || (byte)Field(d, "cmdBlock") != 1 || (byte)Field(d, "cmdPage") != 1) return;
                    // The latest entry of listByte is replayed through recieveDataHandle, with its
                    // own length as the count, ahead of the bytes really waiting on the port.
                    byte[] first = ((List<byte[]>)Field(d, "listByte")).Last();
                    d.GetType().GetMethod("recieveDataHandle", Any).Invoke(d, new object[] { first, first.Length });
                    repeated = true;
                })));
            }
        }

        [Fact]
        public void WriteToARadioOfAnotherFrequencyRangeStops()
        {
            // Radio range 2 against window range 3: the write is expected to produce only the
            // mismatch message.
            using (new Radio("--range 2"))
            {
                w.New(3);
                Assert.Equal(new[] { "机型或频率范围不匹配!" }, Program("WriteToolStripMenuItem"));
            }
        }

        [Fact]
        public void PublicNetworkSettingsAreWrittenAndReadBack()
        {
            // boxes and values are matched by index: fill writes v[i] into boxes[i].
            string[] boxes = { "textBox_IP_Addr1", "textBox_IP_Addr2", "textBox_IP_Addr3", "textBox_IP_Addr4", "textBox_LoginID", "textBox_LoginPassword" };
            string[] values = { "192", "168", "10", "254", "user01", "Pass99" };
            using (new Radio("--range 3"))
            {
                w.New();
                // the menu item is hidden for this device; its handler opens the dialog
                w.Modal(() => w.Handler("PublicConfigToolStripMenuItem_Click"), () =>
                {
                    var d = w.WaitForm(f => f is PublicConfigForm);
                    // The dialog's serial replies come only through this polling thread.
                    RaiseDataReceived(d);
                    // The finally presses 取消 even when an assertion throws, so the modal dialog
                    // closes and Modal's EndInvoke can return.
                    try
                    {
                        // Find searches all child levels; [0] throws if no such box exists.
                        Func<string, TextBox> box = n => (TextBox)d.Controls.Find(n, true)[0];
                        Action<string[]> fill = v => w.Ui(() => { for (int i = 0; i < boxes.Length; i++) box(boxes[i]).Text = v[i]; });
                        // press runs inside Expect's BeginInvoke, already on the UI thread, so it
                        // needs no Ui wrapper.
                        Action<string> press = b => MainWindow.Descendants(d).OfType<Button>().First(x => x.Text == b).PerformClick();

                        // Each Expect returns the text of the one message box its button opens.
                        Assert.Equal("读出失败!", w.Expect(() => press("读出")));    // nothing written yet
                        fill(values);
                        Assert.Equal("写入成功!", w.Expect(() => press("写入")));
                        // Six null texts, which the boxes show as empty.
                        fill(new string[6]);
                        Assert.Equal("数据不能为空!", w.Expect(() => press("写入")));
                        // The read after the refused empty write still returns the values written
                        // before.
                        Assert.Equal("读出成功!", w.Expect(() => press("读出")));
                        Assert.Equal(values, w.Ui(() => boxes.Select(n => box(n).Text).ToArray()));
                    }
                    finally { w.Press(d, "取消"); }
                });
            }
        }

        /// <summary>
        /// Nine contacts: names step from 甲 by char arithmetic, the call type cycles with i % 3,
        /// and IDs fall by 1234567 each (i = 0 gives 16776415, i = 8 gives 6899879). Rows 1, 4 and
        /// 7 are 组呼.
        /// </summary>
        static readonly string[][] Contacts = Enumerable.Range(0, 9).Select(i => new[]
            { "联系人" + (char)('甲' + i), new[] { "个呼", "组呼", "全呼" }[i % 3], (16776415 - i * 1234567).ToString() }).ToArray();
        /// <summary>
        /// Five messages, among them a 39-character one.
        /// </summary>
        static readonly string[] Messages = { "你好", "Message 2", new string('x', 39), "集合", "第五条短消息" };

        // a configuration with every part filled, in the static tables as the window's own code keeps them
        static void Configure()
        {
            // 29 values in column order: 27 combo indexes plus the local ID string and the
            // FreqDisplay flag. The method touches window-owned tables, so it is run through w.Ui.
            MainForm.dtBaseConfigInfo.Rows[0].ItemArray = new object[]
                { 5, 3, 9, "16776415", 7, 5, 0, 1, 0, 1, 0, 1, 4, 1, 2, 3, 4, 5, 6, 7, 1, 1, 4, 5, 4, 5, 2, false, 9 };
            // Six channel rows used in order across zones: five for the first zone, one for the
            // second.
            var channels = new[]
            {
                new object[] { "430.12500", "435.25000", 1, 0, 2, 5, 12, 3, 2, true, 65535, 1, true, 0, "63.0", "017", 0, "63.0", "017", 1, false, false, false },
                new object[] { "401.00000", "402.00000", 0, 1, 1, 0, 15, 1, 1, false, 0, 0, false, 1, "88.5", "017", 2, "63.0", "023", 0, true, true, false },
                new object[] { "479.98750", "479.98750", 0, 0, 0, 3, 3, 0, 0, false, 1234, 0, false, 3, "63.0", "754", 1, "254.1", "017", 1, false, true, true },
                new object[] { "450.00625", "460.00000", 0, 1, 0, 0, 0, 9, 0, false, 0, 0, false, 2, "63.0", "047", 3, "63.0", "431", 0, true, false, false },
                new object[] { "420.50000", "420.50000", 1, 0, 1, 15, 0, 0, 2, true, 7, 1, false, 0, "63.0", "017", 0, "63.0", "017", 1, false, false, false },
                new object[] { "470.00000", "471.00000", 1, 1, 0, 2, 2, 5, 1, false, 100, 0, true, 0, "63.0", "017", 1, "67.0", "017", 1, false, false, true },
            };
            var zones = new[] { new[] { "信道1", "模拟CTCSS", "模拟DCS", "Ch4", "数字5" }, new[] { "单信道" } };
            // The clone is taken before the lists are cleared; DataTable.Clone copies the columns
            // without rows, giving each zone an empty table of the same shape.
            var table = MainForm.listChannelInfo[0].Clone();
            MainForm.listZoneName.Clear(); MainForm.listZoneName.AddRange(new[] { "区域甲", "Zone2" });
            MainForm.listChannelName.Clear(); MainForm.listChannelInfo.Clear();
            // zoneNum and channelNum are kept in step with the lists they count.
            MainForm.zoneNum = zones.Length;
            // n is not reset per zone, so channels[n] runs across zones.
            for (int z = 0, n = 0; z < zones.Length; z++)
            {
                MainForm.channelNum[z] = zones[z].Length;
                MainForm.listChannelName.Add(zones[z].ToList());
                MainForm.listChannelInfo.Add(table.Clone());
                foreach (var c in zones[z]) MainForm.listChannelInfo[z].Rows.Add(channels[n++]);
            }
            MainForm.dtLinkman.Rows.Clear();
            foreach (var c in Contacts) MainForm.dtLinkman.Rows.Add(c);
            MainForm.listRxGroupListName.Clear(); MainForm.listRxGroupListName.AddRange(new[] { "接收组甲", "RxList2" });
            MainForm.listRxGroupListMember.Clear();
            // members are group-call contacts (the window drops others)
            MainForm.listRxGroupListMember.Add(new List<int> { int.Parse(Contacts[1][2]), int.Parse(Contacts[4][2]) });
            MainForm.listRxGroupListMember.Add(new List<int> { int.Parse(Contacts[7][2]) });
            MainForm.dt_SMS.Rows.Clear();
            foreach (var m in Messages) MainForm.dt_SMS.Rows.Add(m);
            MainForm.listScanListName.Clear(); MainForm.listScanListName.AddRange(new[] { "扫描甲", "Scan2" });
            var scan = MainForm.listScanListMember[0].Clone();
            MainForm.listScanListMember.Clear();
            // Each array holds (zone, channel) pairs: the first list is (0,0), (0,4), (1,0); the
            // second is (0,2).
            foreach (var members in new[] { new[] { 0, 0, 0, 4, 1, 0 }, new[] { 0, 2 } })
            {
                var t = scan.Clone();
                for (int i = 0; i < members.Length; i += 2) t.Rows.Add(members[i], members[i + 1]);
                MainForm.listScanListMember.Add(t);
            }
        }

        // every value the read must bring back, one line each
        static List<string> Dump()
        {
            // Convert.ToString turns every cell, bools and numbers included, into text, so rows
            // compare as plain strings joined by "|".
            Func<DataRow, string> row = r => string.Join("|", r.ItemArray.Select(Convert.ToString));
            var d = new List<string> { row(MainForm.dtBaseConfigInfo.Rows[0]),
                MainForm.dtDeviceInfo.Rows[0]["DeviceType"] + "|" + MainForm.dtDeviceInfo.Rows[0]["FreqRangeIndex"] + "|" + MainForm.dtDeviceInfo.Rows[0]["LastProgramDate"],
                "zones " + MainForm.zoneNum + ": " + string.Join(",", MainForm.channelNum.Take(MainForm.zoneNum)) };
            // The loop bound is listZoneName.Count, while the header line above uses zoneNum; a
            // disagreement between the two shows up in the snapshot.
            for (int z = 0; z < MainForm.listZoneName.Count; z++)
            {
                d.Add(MainForm.listZoneName[z]);
                for (int c = 0; c < MainForm.listChannelName[z].Count; c++)
                    d.Add(MainForm.listChannelName[z][c] + ": " + row(MainForm.listChannelInfo[z].Rows[c]));
            }
            d.AddRange(MainForm.dtLinkman.Rows.Cast<DataRow>().Select(row));
            // Group names and member lists are paired by index.
            d.AddRange(MainForm.listRxGroupListName.Select((n, i) => n + ": " + string.Join(",", MainForm.listRxGroupListMember[i])));
            d.AddRange(MainForm.dt_SMS.Rows.Cast<DataRow>().Select(row));
            d.AddRange(MainForm.listScanListName.Select((n, i) => n + ": " + string.Join(",", MainForm.listScanListMember[i].Rows.Cast<DataRow>().Select(row))));
            return d;
        }

        // device info tab, as a person fills it: programming password, change-password switch, new password
        void Password(string program, bool change, string changed)
        {
            // Setting Text does not move focus, so the two Leave handlers are run directly
            // afterwards, program password first.
            w.Ui(() =>
            {
                w.Get<TextBox>("textBox_ProgramPassword").Text = program;
                w.Get<CheckBox>("checkBox_ChangePasswordEn").Checked = change;
                w.Get<TextBox>("textBox_ChangePassword").Text = changed;
            });
            w.Handler("textBox_ProgramPassword_Leave");
            w.Handler("textBox_ChangePassword_Leave");
        }

        // Program → Write/Read: presses 写频/读频 in the dialog and answers its message boxes with OK; on
        // "密码错误！" gives InputPasswordForm the password (none: 取消). Returns the messages in turn.
        List<string> Program(string menu, string password = null, Action<Form> beforeBytes = null)
        {
            var texts = new List<string>();
            // The menu click runs modally on the UI thread while the second action drives the
            // dialog from the test thread.
            w.Modal(() => w.Get<ToolStripMenuItem>(menu).PerformClick(), () =>
            {
                var d = w.WaitForm(f => f is ProgramForm);
                // Polling is started before the button is pressed, so no reply waits unhandled.
                RaiseDataReceived(d, beforeBytes);
                // The dialog's title equals the text of its action button (写频 or 读频), so one
                // lookup serves both menus.
                w.Ui(() => MainWindow.Descendants(d).OfType<Button>().First(b => b.Text == d.Text).PerformClick());
                string text;
                // Each box is waited for up to 60 s; a null from Answer, meaning no box came, ends
                // the loop.
                while ((text = w.Answer("OK", 60000)) != null)
                {
                    texts.Add(text);
                    // Any message other than the password refusal is taken as the last one.
                    if (text != "密码错误！") break;
                    var input = w.WaitForm(f => f is InputPasswordForm);
                    // With no password the prompt is cancelled and nothing more is waited for.
                    if (password == null) { w.Press(input, "取消"); break; }
                    w.Ui(() => input.Controls.Find("textBox_ProgramPassword", true)[0].Text = password);
                    w.Press(input, "确定");
                }
                // The test waits for the dialog to close, so the menu's modal call has returned
                // before Modal calls EndInvoke.
                w.WaitClosed(d);
            });
            return texts;
        }

        // Mono never raises SerialPort.DataReceived; .NET raises it from a worker thread while bytes wait.
        // This plays that part of the runtime for the dialog's own port and handler, until the dialog is gone.
        // beforeBytes runs each time before bytes are handed on
        static void RaiseDataReceived(Form dialog, Action<Form> beforeBytes = null)
        {
            // Port and handler are looked up once; the thread below keeps using them until the
            // dialog is disposed.
            var port = (SerialPort)dialog.GetType().GetField("serialPort1", Any).GetValue(dialog);
            var handler = dialog.GetType().GetMethod("serialPort1_DataReceived", Any);
            new Thread(() =>
            {
                while (!dialog.IsDisposed)
                {
                    // The handler runs on this worker thread with the port as sender and null
                    // event args, after beforeBytes. It is called only when bytes wait on an open
                    // port.
                    try { if (port.IsOpen && port.BytesToRead > 0) { beforeBytes?.Invoke(dialog); handler.Invoke(dialog, new object[] { port, null }); } }
                    catch (Exception) when (!port.IsOpen) { }   // closed in between
                    // A 1 ms pause keeps the loop from spinning while the port is idle.
                    Thread.Sleep(1);
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Reads a field of the dialog's instance by name, private ones included.
        /// </summary>
        static object Field(Form dialog, string name) => dialog.GetType().GetField(name, Any).GetValue(dialog);

        // the radio stand-in (stubs/radio/radio.sh) on Link, for as long as the test runs; the program's port set to it
        sealed class Radio : IDisposable
        {
            readonly Process p;
            public Radio(string args)
            {
                // The search climbs parent directories from the test binaries until one holds
                // stubs/radio/radio.sh, then runs the script from there.
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(dir, "stubs/radio/radio.sh"))) dir = Path.GetDirectoryName(dir);
                // Standard output is redirected so the constructor can wait for the script's ready
                // line.
                p = Process.Start(new ProcessStartInfo("bash", "stubs/radio/radio.sh " + Link + " " + args)
                    { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardOutput = true });
                string line;
                // Lines are read until "ready" or end of output; if the script exits first, line
                // is null and the assert fails.
                while ((line = p.StandardOutput.ReadLine()) != null && line != "ready") { }
                Assert.Equal("ready", line);
                // The port name is set only once the script reports ready.
                MainForm.comPort = Link;
            }
            public void Dispose()
            {
                // kill with a negative id after "--" sends TERM to the whole process group
                // numbered p.Id, so children of the script end too; then up to 10 s are allowed
                // for bash to exit.
                Process.Start("kill", "-TERM -- -" + p.Id).WaitForExit();
                p.WaitForExit(10000);
            }
        }
    }
}
