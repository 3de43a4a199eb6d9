using System;
using System.Data;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ClientProgrammingSoftwave;
using Xunit;

namespace ClientProgrammingSoftwave.Tests
{
    // File → New, Save and Open, Setting → port, Help → About
    [Collection("MainForm")]
    public class FileAndDialogTests
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        readonly MainWindow w;
        public FileAndDialogTests(MainWindow w) { this.w = w; }

        [Fact]
        public void NewOffersTypesAndRangesCancelKeepsOkResetsToTheRange()
        {
            w.New();
            w.Tab(2);
            w.Click("button_ZoneAdd");
            string[] types = null, ranges = null;
            w.Modal(() => w.Get<ToolStripItem>("toolStripButton_New").PerformClick(), () =>
            {
                var dialog = w.WaitForm(f => f is DeviceInfoForm);
                types = w.Ui(() => Items(dialog, "comboBox_DeviceType"));
                ranges = w.Ui(() => Items(dialog, "comboBox_FreqRange"));
                w.Ui(() => ((ComboBox)dialog.Controls.Find("comboBox_FreqRange", true)[0]).SelectedIndex = 0);
                w.Press(dialog, "取消");
            });
            Assert.Equal(new[] { "DORRONOR-666D" }, types);
            Assert.Equal(new[] { "136-174MHz", "220-250MHz", "350-390MHz", "400-480MHz", "450-520MHz" }, ranges);
            Assert.Equal(2, MainForm.listZoneName.Count);
            Assert.Equal("400-480MHz", w.Ui(() => w.Get<TextBox>("textBox_FreqRange").Text));

            w.New(0);
            Assert.Equal("136-174MHz", w.Ui(() => w.Get<TextBox>("textBox_FreqRange").Text));
            Assert.Equal(new[] { "区域1" }, w.Ui(() => Zones().Select(z => z.Text).ToArray()));
            Assert.Equal("136.02500", w.Ui(() => w.Get<TextBox>("textBox_RxFreq").Text));
            Assert.Equal("136.02500", MainForm.listChannelInfo[0].Rows[0]["TxFreq"]);
        }

        [Fact]
        public void SaveThenNewThenOpenBringsEveryValueBack()
        {
            w.New();
            string path = TempFile(), ip = MainForm.Public_IP_Address, id = MainForm.Public_LoginID, pw = MainForm.Public_LoginPassword;
            try
            {
                w.Tab(2);                                         // zone 2 with two channels, one of them changed
                w.Click("button_ZoneAdd");
                w.Click("button_ChannelAdd");
                w.Ui(() => w.Get<TextBox>("textBox_RxFreq").Text = "433.125");
                w.Handler("textBox_RxFreq_Leave");
                w.Ui(() => w.Get<ComboBox>("comboBox_PowerLevel").SelectedIndex = 0);
                w.Handler("comboBox_PowerLevel_Leave");
                w.Tab(3);
                w.Click("button_LinkmanAdd");                   // 联系人2, group call, ID 2
                w.Tab(4);
                w.Click("button_RxGroupListMemberAdd");
                w.Tab(5);
                w.Click("button_SMS_Add");
                w.Tab(6);
                w.Click("button_ScanListMemberAdd");
                w.Click("button_ScanListMemberAdd");
                w.Tab(1);
                w.Ui(() => w.Get<ComboBox>("comboBox_TOT").SelectedIndex = 2);
                w.Handler("comboBox_TOT_Leave");
                w.Ui(() => w.Get<TextBox>("textBox_LocalID").Text = "12345");
                w.Handler("textBox_LocalID_Leave");
                w.Ui(() => w.Get<CheckBox>("checkBox_FreqDisplay").Checked = false);
                w.Ui(() => w.Get<ComboBox>("comboBox_ScanListSelect").SelectedIndex = 1);
                w.Handler("comboBox_ScanListSelect_Leave");
                w.Tab(0);
                w.Ui(() => w.Get<CheckBox>("checkBox_ChangePasswordEn").Checked = true);
                w.Ui(() => w.Get<TextBox>("textBox_ChangePassword").Text = "abc123");
                w.Handler("textBox_ChangePassword_Leave");
                MainForm.Public_IP_Address = "10.1.2.3"; MainForm.Public_LoginID = "user"; MainForm.Public_LoginPassword = "secret";
                string saved = Config();
                Assert.Contains("433.12500", saved);

                w.Modal(() => w.Get<ToolStripItem>("SaveToolStripMenuItem").PerformClick(), () => Answer(path));
                w.New();
                MainForm.Public_IP_Address = ip; MainForm.Public_LoginID = id; MainForm.Public_LoginPassword = pw;
                Assert.NotEqual(saved, Config());

                w.Modal(() => w.Get<ToolStripItem>("toolStripButton_Open").PerformClick(), () => Answer(path));
                Assert.Equal(saved, Config());
                // and the window shows it
                Assert.Equal(new[] { "区域1:信道1", "区域2:信道1,信道2" },
                    w.Ui(() => Zones().Select(z => z.Text + ":" + string.Join(",", z.Nodes.Cast<TreeNode>().Select(c => c.Text))).ToArray()));
                Assert.Equal(new[] { "联系人1", "联系人2" }, w.Ui(() => w.Get<DataGridView>("dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[0].Value)).ToArray()));
                Assert.Equal(new[] { "联系人1", "联系人2" }, w.Items("listView_RxGroupListMember"));
                Assert.Equal(2, w.Ui(() => w.Get<DataGridView>("dataGridView2").Rows.Count));
                Assert.Equal(new[] { "区域1-信道1", "区域2-信道1" }, w.Items("listView_ScanListMember"));
                Assert.Equal(new object[] { 2, "12345", false, 1, true, "abc123" }, w.Ui(() => new object[] {
                    w.Get<ComboBox>("comboBox_TOT").SelectedIndex, w.Get<TextBox>("textBox_LocalID").Text,
                    w.Get<CheckBox>("checkBox_FreqDisplay").Checked, w.Get<ComboBox>("comboBox_ScanListSelect").SelectedIndex,
                    w.Get<CheckBox>("checkBox_ChangePasswordEn").Checked, w.Get<TextBox>("textBox_ChangePassword").Text }));
            }
            finally
            {
                MainForm.Public_IP_Address = ip; MainForm.Public_LoginID = id; MainForm.Public_LoginPassword = pw;
                File.Delete(path);
            }
        }

        [Fact]
        public void OpenRefusesAFileOfAnotherDeviceTypeOrRangeOrAMalformedOne()
        {
            w.New();
            string path = TempFile();
            try
            {
                w.Modal(() => w.Get<ToolStripItem>("toolStripButton_Save").PerformClick(), () => Answer(path));
                string[] lines = File.ReadAllLines(path);
                Assert.Equal("DORRONOR-666D,3,,False", lines[0]);
                w.Tab(2);
                w.Click("button_ZoneAdd");                      // the window now differs from the file
                string before = Config();
                string[] With(int line, string text) => lines.Select((l, i) => i == line ? text : l).ToArray();
                int contact = Array.FindIndex(lines, l => l.StartsWith("联系人1,"));
                foreach (string[] file in new[] { With(0, "DORRONOR-511,3,,False"), With(0, "DORRONOR-666D,5,,False"),
                    With(0, "DORRONOR-666D,0,,False").Take(lines.Length - 1).ToArray(),    // truncated: the last line is missing
                    With(contact, "联系人1,x,1"),                                        // a call type that is no number
                    With(1, "0" + lines[1].Substring(lines[1].IndexOf(','))) })          // no zone
                {
                    File.WriteAllLines(path, file);
                    string message = null;
                    w.Modal(() => w.Get<ToolStripItem>("OpenToolStripMenuItem").PerformClick(), () => { Answer(path); message = w.Answer(); });
                    Assert.Equal("打开文件错误!", message);
                    Assert.Equal(before, Config());
                    Assert.Equal(2, w.Ui(() => Zones().Count()));
                }
            }
            finally { File.Delete(path); }
        }

        [Fact]
        public void PortDialogListsThePortsAndOkSetsThePort()
        {
            w.New();
            string old = MainForm.comPort;
            var label = w.Get<ToolStripStatusLabel>("toolStripStatusLabel_COM");
            string oldLabel = w.Ui(() => label.Text);
            string[] ports = SerialPort.GetPortNames();
            try
            {
                MainForm.comPort = "无";                       // as when the cable is plugged in after the start
                foreach (string button in new[] { "取消", "确定" })
                {
                    string[] listed = null;
                    w.Modal(() => w.Get<ToolStripItem>("ComToolStripMenuItem").PerformClick(), () =>
                    {
                        var dialog = w.WaitForm(f => f is ComForm);
                        listed = w.Ui(() => Items(dialog, "comboBox_Com"));
                        w.Ui(() => { var c = (ComboBox)dialog.Controls.Find("comboBox_Com", true)[0]; c.SelectedIndex = c.Items.Count - 1; });
                        w.Press(dialog, button);
                    });
                    Assert.Equal(ports, listed);
                    string port = button == "确定" && ports.Length > 0 ? ports.Last() : "无";
                    Assert.Equal(port, MainForm.comPort);
                    Assert.Equal(button == "确定" ? "  端口：" + port + "  " : oldLabel, w.Ui(() => label.Text));
                }
            }
            finally
            {
                MainForm.comPort = old;
                w.Ui(() => label.Text = oldLabel);
            }
        }

        [Fact]
        public void AboutOpensAndCloses()
        {
            w.New();
            string[] texts = null;
            Form dialog = null;
            w.Modal(() => w.Get<ToolStripItem>("AboutToolStripMenuItem").PerformClick(), () =>
            {
                dialog = w.WaitForm(f => f is AboutForm);
                texts = w.Ui(() => MainWindow.Descendants(dialog).OfType<Label>().Select(l => l.Text).ToArray());
                w.Press(dialog, "确定");
            });
            Assert.Contains("DORRONOR-666D 写频软件", texts);
            Assert.Contains("版本：" + typeof(MainForm).Assembly.GetName().Version, texts);
            Assert.Empty(w.Ui(() => Application.OpenForms.OfType<AboutForm>().Where(f => f.Visible).ToArray()));
            Assert.True(dialog.IsDisposed);
        }

        // answers the Mono open/save file dialog as a person would: starts from the home folder ("Personal": Mono
        // opens in a missing Desktop when the folder it remembers is gone), types the path into "File name"
        // and presses Open/Save
        void Answer(string path)
        {
            var form = w.WaitForm(f => f.GetType().Name == "DialogForm");
            string button = w.Ui(() =>
            {
                var home = MainWindow.Descendants(form).First(c => c.GetType().Name == "PopupButton" && c.Text == "Personal");
                typeof(Control).GetMethod("OnClick", Any).Invoke(home, new object[] { EventArgs.Empty });
                var dialog = (FileDialog)form.GetType().GetField("owner", Any).GetValue(form);
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(dialog)).Text = path;
                return dialog is SaveFileDialog ? "Save" : "Open";
            });
            w.Press(form, button);
        }

        // the whole configuration the file carries, as text
        static string Config()
        {
            var s = new StringBuilder();
            void Table(DataTable t) { foreach (DataRow r in t.Rows) s.AppendLine(string.Join(",", r.ItemArray)); s.AppendLine("|"); }
            foreach (var t in new[] { MainForm.dtDeviceInfo, MainForm.dtBaseConfigInfo, MainForm.dtLinkman, MainForm.dt_SMS }
                .Concat(MainForm.listChannelInfo).Concat(MainForm.listScanListMember)) Table(t);
            foreach (var l in new[] { MainForm.listZoneName, MainForm.listRxGroupListName, MainForm.listScanListName }.Concat(MainForm.listChannelName))
                s.AppendLine(string.Join(",", l));
            foreach (var l in MainForm.listRxGroupListMember) s.AppendLine(string.Join(",", l));
            s.AppendLine(MainForm.zoneNum + ":" + string.Join(",", MainForm.channelNum));
            s.AppendLine(MainForm.Public_IP_Address + "," + MainForm.Public_LoginID + "," + MainForm.Public_LoginPassword);
            return s.ToString();
        }

        System.Collections.Generic.IEnumerable<TreeNode> Zones() => w.Get<TreeView>("treeView1").Nodes[0].Nodes[2].Nodes.Cast<TreeNode>();
        static string[] Items(Form dialog, string combo) => ((ComboBox)dialog.Controls.Find(combo, true)[0]).Items.Cast<object>().Select(x => x.ToString()).ToArray();
        static string TempFile() => Path.Combine(Path.GetTempPath(), "cps-" + Guid.NewGuid().ToString("N"));
    }
}
