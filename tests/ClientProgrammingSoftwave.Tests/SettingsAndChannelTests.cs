/*
 * Each test changes the shared main window the way a user would and checks both the controls and
 * MainForm's static tables (dtBaseConfigInfo, dtDeviceInfo, listChannelInfo with the zone and
 * channel lists). Work selects the tab holding the control, focuses it, changes it and then
 * focuses treeView1, so the control's Leave handler stores or rejects the value. Refused does the
 * same but waits for the message box through Expect. Key sets up text and caret, calls the
 * control's own OnKeyPress and reports whether the key got through. Every test starts with w.New
 * because the window and its tables carry over from test to test.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClientProgrammingSoftwave;
using Xunit;

namespace ClientProgrammingSoftwave.Tests
{
    // General settings, zones and channels, device info and passwords, worked as a person
    // works them: the control is chosen on its tab, changed, and the focus moves on (its Leave runs); keys go
    // through the control's own KeyPress; buttons are pressed on their tab.
    [Collection("MainForm")]
    public class SettingsAndChannelTests
    {
        /// <summary>
        /// No Static flag here; the flags are used for the instance method getBaseconfigInfo.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        readonly MainWindow w;
        public SettingsAndChannelTests(MainWindow w) { this.w = w; }

        /// <summary>
        /// Base and Dev fetch row 0 on each use, so after w.New they refer to the fresh rows.
        /// </summary>
        static DataRow Base => MainForm.dtBaseConfigInfo.Rows[0];
        static DataRow Dev => MainForm.dtDeviceInfo.Rows[0];
        static DataRow Ch(int zone, int channel) => MainForm.listChannelInfo[zone].Rows[channel];

        T C<T>(string name) where T : class => w.Get<T>(name);
        string Text(string name) => w.Ui(() => C<Control>(name).Text);
        /// <summary>
        /// A control counts as on when its Enabled is true.
        /// </summary>
        bool On(string name) => w.Ui(() => C<Control>(name).Enabled);

        /// <summary>
        /// Every TabPage among the control's ancestors is selected, so the control is on a visible
        /// page and can take focus.
        /// </summary>
        void Show(Control c)
        {
            for (var p = c.Parent; p != null; p = p.Parent)
                if (p is TabPage page) C<TabControl>("tabControl1").SelectedTab = page;
        }

        /// <summary>
        /// Must run on the UI thread; the ContainsFocus assert catches a control that stayed on a
        /// hidden page or is disabled.
        /// </summary>
        void Enter(string name, Action<Control> change)
        {
            var c = C<Control>(name);
            Show(c);
            c.Focus();
            Assert.True(c.ContainsFocus, name + " takes no focus");
            change(c);
        }

        /// <summary>
        /// Moving focus to the tree is what raises the edited control's Leave.
        /// </summary>
        void Away() => C<TreeView>("treeView1").Focus();

        // change the control and move on; no message may come
        void Work(string name, Action<Control> change) { w.Ui(() => Enter(name, change)); w.Ui(Away); }
        /// <summary>
        /// Work calls Away through Ui, which waits for it to finish; a message box from the Leave
        /// handler would keep that call from returning, so expected refusals go through Refused
        /// instead.
        /// </summary>
        void Set(string name, string text) => Work(name, c => c.Text = text);
        void Pick(string name, int index) => Work(name, c => ((ComboBox)c).SelectedIndex = index);
        void Tick(string name, bool on) => Work(name, c => ((CheckBox)c).Checked = on);

        // change the control and move on; gives the message that comes
        string Refused(string name, string text)
        {
            // Enter and Away are split: Away runs through Expect's BeginInvoke, so the test thread
            // stays free to answer the box and return its text.
            w.Ui(() => Enter(name, c => c.Text = text));
            return w.Expect(Away);
        }

        /// <summary>
        /// The button's tab is selected before PerformClick.
        /// </summary>
        void Press(string name) => w.Ui(() => { var b = C<Button>(name); Show(b); b.PerformClick(); });

        // a key pressed in the control holding text (all of it selected, or the caret at its end): taken or refused
        bool Key(string name, char key, string text = "", bool selected = false) => w.Ui(() =>
        {
            var c = C<Control>(name);
            Show(c);
            // A null text keeps what the control already holds.
            if (text == null) text = c.Text; else c.Text = text;
            // The caret at the end makes the key append; selecting all makes it replace the whole
            // text.
            if (c is TextBoxBase t) { if (selected) t.SelectAll(); else t.Select(text.Length, 0); }
            if (c is ComboBox b) { if (selected) b.SelectAll(); else b.Select(text.Length, 0); }
            // Typed returns true when the program left the key unhandled.
            return w.Typed(c, key);
        });

        // the names in the tree under 信道信息, or under one of its zones
        string[] Zones(int zone = -1) => w.Ui(() =>
        {
            // Nodes[0].Nodes[2] is the channel branch: without a zone it gives the zone names,
            // with one the channel names of that zone.
            var n = C<TreeView>("treeView1").Nodes[0].Nodes[2];
            return (zone < 0 ? n : n.Nodes[zone]).Nodes.Cast<TreeNode>().Select(x => x.Text).ToArray();
        });
        string[] Channels(int zone) => Zones(zone);
        /// <summary>
        /// Reads the window's currentZone or currentChannel field.
        /// </summary>
        int Current(string what) => w.Get<int>("current" + what);

        // ---- the editing itself

        [Fact]
        public void GeneralSettingsAreStoredIntoTheConfiguration()
        {
            w.New();
            // Every base-config column except LocalID and FreqDisplay has a combo box named
            // comboBox_ plus the column name.
            var combos = MainForm.dtBaseConfigInfo.Columns.Cast<DataColumn>().Select(c => c.ColumnName).Except(new[] { "LocalID", "FreqDisplay" });
            Assert.Equal(27, combos.Count());
            foreach (var name in combos)
            {
                // The next index wraps: with n = 4 items and was = 3, the pick is 0, so every pick
                // is a real change.
                int n = w.Ui(() => C<ComboBox>("comboBox_" + name).Items.Count), was = Convert.ToInt32(Base[name]);
                Pick("comboBox_" + name, (was + 1) % n);
                Assert.Equal((was + 1) % n, Convert.ToInt32(Base[name]));
            }
            Set("textBox_LocalID", "4660");
            Assert.Equal("4660", Base["LocalID"]);
            // One above the upper limit is refused with this message, and the box keeps the stored
            // 4660.
            Assert.Equal("请输入1~16776415之间的整数！", Refused("textBox_LocalID", "16776416"));
            Assert.Equal("4660", Text("textBox_LocalID"));
            Tick("checkBox_FreqDisplay", false);
            Assert.False((bool)Base["FreqDisplay"]);
        }

        [Fact]
        public void ZonesAndChannelsAreEdited()
        {
            w.New();
            // The new zone becomes current, so the channel added next goes into zone index 1.
            Press("button_ZoneAdd");
            Press("button_ChannelAdd");
            Assert.Equal(new[] { "区域1", "区域2" }, Zones());
            Assert.Equal(new[] { "信道1", "信道2" }, Channels(1));
            Set("textBox_ChannelName", "呼叫台");
            Set("textBox_RxFreq", "433.5");
            // Index 0 is the analogue mode, which enables the sub-audio type.
            Pick("comboBox_WorkMode", 0);
            Assert.Equal(new[] { "信道1", "呼叫台" }, Channels(1));
            Assert.Equal("433.50000", Ch(1, 1)["RxFreq"]);
            Assert.Equal(0, Ch(1, 1)["WorkMode"]);
            Assert.True(On("comboBox_RxSubType"));
            Press("button_ZoneFirst");
            Assert.Equal("区域1", Text("textBox_ZoneName"));
            // Deleting the first zone moves the remaining one to index 0 along with its channel
            // data, so its second channel is found at Ch(0, 1).
            Press("button_ZoneDelete");
            Assert.Equal(new[] { "区域2" }, Zones());
            Assert.Equal("433.50000", Ch(0, 1)["RxFreq"]);
        }

        [Fact]
        public void PasswordsAreKeptAndShown()
        {
            w.New();
            // The change-password box stays disabled until its switch is ticked.
            Assert.False(On("textBox_ChangePassword"));
            Set("textBox_ProgramPassword", "ab12");
            Assert.Equal("ab12", Dev["ProgramPassword"]);
            Tick("checkBox_ChangePasswordEn", true);
            Assert.True(On("textBox_ChangePassword") && On("button_DisplayPassword"));
            Set("textBox_ChangePassword", "Zz9");
            Assert.Equal("Zz9", Dev["ChangePassword"]);
            Press("button_DisplayPassword");
            // PasswordChar '\0' shows the text plainly; the second press brings '*' back.
            Assert.Equal('\0', w.Ui(() => C<TextBox>("textBox_ChangePassword").PasswordChar));
            Assert.Equal("隐藏密码", Text("button_DisplayPassword"));
            Press("button_DisplayPassword");
            Assert.Equal('*', w.Ui(() => C<TextBox>("textBox_ChangePassword").PasswordChar));
            Assert.False(Key("textBox_ProgramPassword", '#'));
        }

        // ---- general settings: the checks they rest on

        [Fact]
        public void LocalIdTakesOnly1To16776415()
        {
            w.New();
            // Leading zeros are dropped: "0042" is both shown and stored as "42".
            foreach (var (typed, kept) in new[] { ("1", "1"), ("16776415", "16776415"), ("0042", "42") })
            {
                Set("textBox_LocalID", typed);
                Assert.Equal(kept, Text("textBox_LocalID"));
                Assert.Equal(kept, Base["LocalID"]);
            }
            // Zero, one above the limit and empty text are each refused, and the last good value,
            // 42, stays in box and row.
            foreach (var bad in new[] { "0", "16776416", "" })
            {
                Assert.Equal("请输入1~16776415之间的整数！", Refused("textBox_LocalID", bad));
                Assert.Equal("42", Text("textBox_LocalID"));
                Assert.Equal("42", Base["LocalID"]);
            }
            // Up to eight digits fit: a seventh after six passes, a ninth after eight is blocked,
            // unless all the text is selected and thus replaced.
            Assert.True(Key("textBox_LocalID", '7', "1234567"));
            Assert.False(Key("textBox_LocalID", '9', "12345678"));
            Assert.True(Key("textBox_LocalID", '9', "12345678", selected: true));
            Assert.True(Key("textBox_LocalID", '\b', "12345678"));
            Assert.False(Key("textBox_LocalID", 'a'));
            Assert.False(Key("textBox_LocalID", '-'));
        }

        [Fact]
        public void GeneralSettingsShowTheConfigurationAndMendIndexesOutOfRange()
        {
            w.New();
            // Values are set straight into the row; 99 is out of range for the three combos.
            Base["VoxLevel"] = 1; Base["TOT"] = 99; Base["NoiseLevel"] = 99; Base["CallHangTime"] = 99;
            Base["LocalID"] = "77"; Base["FreqDisplay"] = false;
            // Reflection calls the window's refresh of the general-settings controls from the row.
            w.Ui(() => typeof(MainForm).GetMethod("getBaseconfigInfo", Any).Invoke(w.Form, null));
            Assert.Equal(1, w.Ui(() => C<ComboBox>("comboBox_VoxLevel").SelectedIndex));
            // The three out-of-range indexes are mended to 6, 3 and 3 in the row itself, while
            // VoxLevel 1 is kept.
            Assert.Equal(new[] { 6, 3, 3 }, new[] { "TOT", "NoiseLevel", "CallHangTime" }.Select(n => Convert.ToInt32(Base[n])));
            Assert.Equal(6, w.Ui(() => C<ComboBox>("comboBox_TOT").SelectedIndex));
            Assert.Equal("77", Text("textBox_LocalID"));
            Assert.False(w.Ui(() => C<CheckBox>("checkBox_FreqDisplay").Checked));
            Tick("checkBox_FreqDisplay", true);
            Assert.True((bool)Base["FreqDisplay"]);
        }

        // ---- zones and channels: the checks they rest on

        [Fact]
        public void ZonesAndChannelsStopAtTheirLimitsAndTheLastOneStays()
        {
            w.New();
            // Channels stop at 16 per zone: 20 presses leave 16.
            for (int i = 0; i < 20; i++) Press("button_ChannelAdd");
            Assert.Equal(Enumerable.Range(1, 16).Select(i => "信道" + i), Channels(0));
            Assert.Equal(16, MainForm.channelNum[0]);
            // Deleting stops at the last channel, whose row stays.
            for (int i = 0; i < 20; i++) Press("button_ChannelDelete");
            Assert.Equal(new[] { "信道1" }, Channels(0));
            Assert.Equal(1, MainForm.listChannelInfo[0].Rows.Count);
            // Zones stop at ZONE_SIZE, both in the tree and in listChannelInfo.
            for (int i = 0; i < MainForm.ZONE_SIZE + 2; i++) Press("button_ZoneAdd");
            Assert.Equal(MainForm.ZONE_SIZE, Zones().Length);
            Assert.Equal(MainForm.ZONE_SIZE, MainForm.listChannelInfo.Count);
            for (int i = 0; i < MainForm.ZONE_SIZE + 2; i++) Press("button_ZoneDelete");
            Assert.Equal(new[] { "区域1" }, Zones());
            Assert.Equal(new[] { "区域1" }, MainForm.listZoneName);
            Assert.Single(MainForm.listChannelInfo);
            // The last zone left keeps one channel.
            Assert.Equal(1, MainForm.channelNum[0]);
        }

        [Fact]
        public void FirstUpDownLastMoveThroughZonesAndChannels()
        {
            w.New();
            // Zone 0 ends with three channels and zone 1 with two; the last add leaves zone 1,
            // channel 1 current.
            Press("button_ChannelAdd"); Press("button_ChannelAdd");
            Press("button_ZoneAdd"); Press("button_ChannelAdd");
            // Distinct frequencies 400, 401, 402 let At confirm the controls show the current
            // channel, not merely its name.
            for (int c = 0; c < 3; c++) Ch(0, c)["RxFreq"] = "40" + c + ".00000";
            void At(string zone, string channel, int z, int c)
            {
                Assert.Equal(new[] { zone, channel }, new[] { Text("textBox_ZoneName"), Text("textBox_ChannelName") });
                Assert.Equal(new[] { z, c }, new[] { Current("Zone"), Current("Channel") });
                Assert.Equal(Ch(z, c)["RxFreq"], Text("textBox_RxFreq"));
            }
            At("区域2", "信道2", 1, 1);
            // ZoneDown at the last zone stays put; ZoneUp moves and returns to the first channel
            // of the new zone.
            Press("button_ZoneDown"); At("区域2", "信道2", 1, 1);
            Press("button_ZoneUp"); At("区域1", "信道1", 0, 0);
            Press("button_ZoneUp"); At("区域1", "信道1", 0, 0);
            Press("button_ChannelUp"); At("区域1", "信道1", 0, 0);
            Press("button_ChannelDown"); At("区域1", "信道2", 0, 1);
            Press("button_ChannelLast"); At("区域1", "信道3", 0, 2);
            Press("button_ChannelDown"); At("区域1", "信道3", 0, 2);
            Press("button_ChannelFirst"); At("区域1", "信道1", 0, 0);
            // ZoneLast, too, lands on the first channel of the zone.
            Press("button_ZoneLast"); At("区域2", "信道1", 1, 0);
            Press("button_ZoneFirst"); At("区域1", "信道1", 0, 0);
        }

        [Fact]
        public void NamesTakeAtMost16GbkBytesAndAreUnique()
        {
            w.New();
            Press("button_ZoneAdd");
            Set("textBox_ZoneName", "中继台abcdefghij");              // 6 + 10 bytes
            Assert.Equal(new[] { "区域1", "中继台abcdefghij" }, Zones());
            Assert.Equal("中继台abcdefghij", MainForm.listZoneName[1]);
            // 17 bytes are one too many; a name already in the list is refused too, and the box
            // keeps the accepted name.
            Assert.Equal("输入字数超出范围!", Refused("textBox_ZoneName", "中继台abcdefghijk"));
            Assert.Equal("别名已存在!", Refused("textBox_ZoneName", "区域1"));
            Assert.Equal("中继台abcdefghij", Text("textBox_ZoneName"));
            Assert.Equal(new[] { "区域1", "中继台abcdefghij" }, Zones());

            Press("button_ChannelAdd");
            // Eight Chinese characters are two GBK bytes each, exactly 16 bytes.
            Set("textBox_ChannelName", "八个汉字八个汉字");
            Assert.Equal(new[] { "信道1", "八个汉字八个汉字" }, Channels(1));
            // Within one zone a channel name must be unique and fit in 16 bytes.
            Assert.Equal("输入字数超出范围!", Refused("textBox_ChannelName", "八个汉字八个汉字a"));
            Assert.Equal("别名已存在!", Refused("textBox_ChannelName", "信道1"));
            Assert.Equal(new[] { "信道1", "八个汉字八个汉字" }, MainForm.listChannelName[1]);
            Press("button_ZoneFirst");
            Set("textBox_ChannelName", "八个汉字八个汉字");                 // another zone may use it
            Assert.Equal(new[] { "八个汉字八个汉字" }, Channels(0));

            // Keys are checked against the byte count the text would reach: a two-byte '字' after
            // 14 bytes makes 16 and passes, after 15 it would make 17 and is blocked. A single
            // byte after 16 is blocked, backspace passes, and with all text selected the key
            // replaces it.
            foreach (var box in new[] { "textBox_ZoneName", "textBox_ChannelName" })
            {
                Assert.True(Key(box, '字', "abcdefghijklmn"));          // 14 bytes
                Assert.False(Key(box, '字', "abcdefghijklmno"));        // 15
                Assert.True(Key(box, 'p', "abcdefghijklmno"));
                Assert.False(Key(box, 'q', "abcdefghijklmnop"));       // 16
                Assert.True(Key(box, '\b', "abcdefghijklmnop"));
                Assert.True(Key(box, '字', "八个汉字八个汉字", selected: true));
            }
        }

        [Fact]
        public void FrequenciesOutsideTheRangeOrNotNumbersArePutBack()
        {
            w.New();
            foreach (var f in new[] { "textBox_RxFreq", "textBox_TxFreq" })
            {
                // Dropping the 8 characters of "textBox_" leaves the column name, RxFreq or
                // TxFreq.
                string col = f.Substring(8);
                Assert.Equal("400.02500", Ch(0, 0)[col]);
                // Values are shown and stored with five decimals and cut down to a multiple of
                // 0.00005: 433.12349 becomes 433.12345, 433.12344 becomes 433.12340, 400.00055
                // stays.
                foreach (var (typed, kept) in new[] { ("400", "400.00000"), ("480", "480.00000"), ("433.5", "433.50000"),
                    ("433.12349", "433.12345"), ("433.12344", "433.12340"), ("400.00055", "400.00055") })
                {
                    Set(f, typed);
                    Assert.Equal(kept, Text(f));
                    Assert.Equal(kept, Ch(0, 0)[col]);
                }
                // With the default range index 3 the bounds are 400 and 480, so values just
                // outside are refused with 超出范围!.
                foreach (var bad in new[] { "399.99999", "480.00001" })
                    Assert.Equal("超出范围!", Refused(f, bad));
                // Empty or non-numeric text gets 输入错误! instead.
                foreach (var bad in new[] { "", "abc" })
                    Assert.Equal("输入错误!", Refused(f, bad));
                // After the refusals the last accepted value remains in box and row.
                Assert.Equal("400.00055", Text(f));
                Assert.Equal("400.00055", Ch(0, 0)[col]);
                // A fifth decimal may be typed but not a sixth; a second '.' and letters are
                // blocked, backspace always passes.
                Assert.True(Key(f, '5', "433.0021"));
                Assert.False(Key(f, '5', "433.00215"));
                Assert.False(Key(f, '.', "433.1"));
                Assert.True(Key(f, '.', "433"));
                Assert.False(Key(f, 'e', "433"));
                Assert.True(Key(f, '\b', "433.00215"));
            }
            // Range index 0 accepts 150, which lies outside range 3.
            w.New(0);
            Set("textBox_RxFreq", "150");
            Assert.Equal("150.00000", Ch(0, 0)["RxFreq"]);
            // Range index 3 is restored for the tests that follow.
            w.New();
        }

        // the controls of the digital or of the analogue work mode are enabled, the others not
        void Mode(bool digital)
        {
            // Digital-only controls are enabled exactly when digital is true, analogue-only ones
            // exactly when it is false.
            foreach (var n in new[] { "comboBox_Rx_CC", "comboBox_Tx_CC", "comboBox_TxLinkman", "comboBox_RxGroupList",
                "comboBox_SlotSelect", "checkBox_VoiceEncryptEnable", "checkBox_TDMA" })
                Assert.True(On(n) == digital, n);
            foreach (var n in new[] { "comboBox_BandWidth", "comboBox_RxSubType", "comboBox_TxSubType" })
                Assert.True(On(n) != digital, n);
            // In digital mode the CTCSS and DCS boxes are off whatever the sub-audio type; in
            // analogue mode the encryption key box is off.
            if (digital)
                foreach (var n in new[] { "comboBox_Rx_CTCSS", "comboBox_Rx_DCS", "comboBox_Tx_CTCSS", "comboBox_Tx_DCS" })
                    Assert.False(On(n), n);
            else
                Assert.False(On("numericUpDown_VoiceEncrypt"));
            // Item 2 of the transmit-limit list is renamed with the mode.
            Assert.Equal(digital ? "色码匹配" : "亚音匹配", w.Ui(() => C<ComboBox>("comboBox_TxLimit").Items[2]));
        }

        [Fact]
        public void WorkModeAndSubAudioTypeEnableTheirControls()
        {
            w.New();
            // A new channel starts in digital mode.
            Mode(true);
            Pick("comboBox_WorkMode", 0);
            Mode(false);
            Assert.Equal(0, Ch(0, 0)["WorkMode"]);
            foreach (var side in new[] { "Rx", "Tx" })
            {
                string type = "comboBox_" + side + "SubType", ctcss = "comboBox_" + side + "_CTCSS", dcs = "comboBox_" + side + "_DCS";
                // CTCSS is enabled only for type 1, DCS for types 2 and 3, and type 0 enables
                // neither.
                for (int t = 0; t < 4; t++)
                {
                    Pick(type, t);
                    Assert.Equal(t, Ch(0, 0)[side + "SubType"]);
                    Assert.Equal(new[] { t == 1, t >= 2 }, new[] { On(ctcss), On(dcs) });
                }
                Pick(type, 1);
                Set(ctcss, "88.5");
                Assert.Equal("88.5", Ch(0, 0)[side + "_CTCSS"]);
                // "100" is stored and shown as "100.0".
                Set(ctcss, "100");
                // 62.9 and 254.2 lie just outside 63.0 to 254.1, and "x" is not a number; each is
                // put back to 100.0 without a message, since Set would hang on one.
                foreach (var bad in new[] { "62.9", "254.2", "x" })
                {
                    Set(ctcss, bad);
                    Assert.Equal("100.0", Text(ctcss));
                }
                Assert.Equal("100.0", Ch(0, 0)[side + "_CTCSS"]);
                // Nothing may follow "254.1", and no second '.' may be typed.
                Assert.False(Key(ctcss, '1', "254.1"));
                Assert.False(Key(ctcss, '.', "88.5"));
                Pick(type, 2);
                Set(dcs, "754");
                Assert.Equal("754", Ch(0, 0)[side + "_DCS"]);
                // DCS codes take at most three digits; '8' is blocked after "7", while '0' after
                // "75" passes.
                Assert.False(Key(dcs, '8', "7"));
                Assert.False(Key(dcs, '1', "754"));
                Assert.True(Key(dcs, '0', "75"));
            }
            Pick("comboBox_WorkMode", 1);
            Mode(true);
            Assert.Equal(1, Ch(0, 0)["WorkMode"]);
        }

        [Fact]
        public void ChannelParametersAreStored()
        {
            w.New();
            // Each pair is a combo name and the index to pick, stored as the same number in the
            // channel row.
            foreach (var (n, i) in new[] { ("PowerLevel", 0), ("TxLimit", 2), ("Rx_CC", 5), ("Tx_CC", 15), ("TxLinkman", 0),
                ("RxGroupList", 0), ("SlotSelect", 1) })
            {
                Pick("comboBox_" + n, i);
                Assert.Equal(i, Ch(0, 0)[n]);
            }
            // The encryption key box follows the encryption checkbox.
            Assert.False(On("numericUpDown_VoiceEncrypt"));
            Tick("checkBox_VoiceEncryptEnable", true);
            Assert.True(On("numericUpDown_VoiceEncrypt"));
            Work("numericUpDown_VoiceEncrypt", c => ((NumericUpDown)c).Value = 4321);
            Assert.Equal(4321, Ch(0, 0)["VoiceEncrypt"]);
            // Letters are blocked in the key box; a null text keeps its current value.
            Assert.False(Key("numericUpDown_VoiceEncrypt", 'x', null));
            Tick("checkBox_TDMA", true);
            Pick("comboBox_WorkMode", 0);
            Pick("comboBox_BandWidth", 0);
            foreach (var n in new[] { "Compand", "Emphasize", "OnlyRx" }) Tick("checkBox_" + n, true);
            Assert.Equal(new object[] { true, 0, true, true, true }, new[] { "TDMA", "BandWidth", "Compand", "Emphasize", "OnlyRx" }.Select(n => Ch(0, 0)[n]));
            // The new channel shows its own bandwidth, 1, not the 0 picked for the first channel.
            Press("button_ChannelAdd");
            Assert.Equal(1, w.Ui(() => C<ComboBox>("comboBox_BandWidth").SelectedIndex));
            // Back on the first channel, the controls are filled again from its stored row.
            Press("button_ChannelFirst");
            Assert.Equal(new[] { 0, 2, 5, 15, 1 }, new[] { "PowerLevel", "TxLimit", "Rx_CC", "Tx_CC", "SlotSelect" }.Select(n => w.Ui(() => C<ComboBox>("comboBox_" + n).SelectedIndex)));
            Assert.Equal(4321m, w.Ui(() => C<NumericUpDown>("numericUpDown_VoiceEncrypt").Value));
        }

        [Fact]
        public void DeletingAZoneOrAChannelRenumbersTheScanListMembers()
        {
            w.New();
            // Three zones of three channels each; RxFreq encodes zone and channel, e.g. zone 2,
            // channel 1 gives 421.00000.
            for (int z = 0; z < 3; z++)
            {
                if (z > 0) Press("button_ZoneAdd");
                Press("button_ChannelAdd"); Press("button_ChannelAdd");
                for (int c = 0; c < 3; c++) Ch(z, c)["RxFreq"] = $"4{z}{c}.00000";
            }
            // Rows of scan list 0 are (zone, channel) pairs.
            var members = MainForm.listScanListMember[0];
            foreach (var (z, c) in new[] { (0, 2), (1, 0), (1, 1), (2, 0), (2, 1), (2, 2) }) members.Rows.Add(z, c);
            int[][] Members() => members.Rows.Cast<DataRow>().Select(r => new[] { (int)r[0], (int)r[1] }).ToArray();

            // The middle zone, index 1, becomes current and is deleted.
            Press("button_ZoneFirst"); Press("button_ZoneDown");
            Press("button_ZoneDelete");
            Assert.Equal(new[] { "区域1", "区域3" }, Zones());
            Assert.Equal(new[] { "区域1", "区域3" }, MainForm.listZoneName);
            // The former third zone now sits at index 1; its channel counts shift down and the
            // freed slot is 0.
            Assert.Equal(new[] { "420.00000", "400.00000" }, new[] { Ch(1, 0)["RxFreq"], Ch(0, 0)["RxFreq"] });
            Assert.Equal(new[] { 3, 3, 0 }, MainForm.channelNum.Take(3));
            Assert.Equal("区域3", Text("textBox_ZoneName"));
            // Members of the deleted zone are dropped and those of zone 2 renumbered to 1: (0,2)
            // stays, (2,0), (2,1), (2,2) become (1,0), (1,1), (1,2).
            Assert.Equal(new[] { new[] { 0, 2 }, new[] { 1, 0 }, new[] { 1, 1 }, new[] { 1, 2 } }, Members());

            Press("button_ChannelDown");
            // Deleting channel 1 of that zone drops member (1,1) and renumbers (1,2) to (1,1); the
            // following channel, 信道3, becomes current.
            Press("button_ChannelDelete");
            Assert.Equal(new[] { "信道1", "信道3" }, Channels(1));
            Assert.Equal(new[] { "信道1", "信道3" }, MainForm.listChannelName[1]);
            Assert.Equal(new[] { "420.00000", "422.00000" }, MainForm.listChannelInfo[1].Rows.Cast<DataRow>().Select(r => r["RxFreq"]));
            Assert.Equal("信道3", Text("textBox_ChannelName"));
            Assert.Equal(new[] { new[] { 0, 2 }, new[] { 1, 0 }, new[] { 1, 1 } }, Members());
        }

        // ---- passwords: the checks they rest on

        [Fact]
        public void PasswordKeysAndSwitchingOff()
        {
            w.New();
            foreach (var box in new[] { "textBox_ProgramPassword", "textBox_ChangePassword" })
            {
                // The change-password box takes keys only after its switch is ticked.
                if (box.Contains("Change")) Tick("checkBox_ChangePasswordEn", true);
                // Letters, digits and backspace pass; space, punctuation, Chinese characters and
                // carriage return are blocked.
                foreach (var k in "azAZ09\b") Assert.True(Key(box, k), box + " " + (int)k);
                foreach (var k in " #-_.中\r") Assert.False(Key(box, k), box + " " + (int)k);
            }
            Assert.True((bool)Dev["ChangePasswordEn"]);
            // Switching off clears the flag in the device row and disables the new-password box
            // and its show button; the programming password stays editable.
            Tick("checkBox_ChangePasswordEn", false);
            Assert.False((bool)Dev["ChangePasswordEn"]);
            Assert.False(On("textBox_ChangePassword") || On("button_DisplayPassword"));
            Assert.True(On("textBox_ProgramPassword"));
        }
    }
}
