/*
 * Drives the program's main window through a shared MainWindow fixture to check the list editors
 * (contacts, receive-group lists, short messages and scan lists), and also how the tree follows
 * the tabs and what Quit does. Every action runs on the UI thread. Run, Edit and Rename start it
 * with BeginInvoke and keep answering message boxes with OK from the test thread, returning the
 * last text shown, so a null result means the program took the input. Results are read both from
 * the on-screen controls and from MainForm's static tables and lists, and the tests compare the
 * two to show grid and data stay in step. Because the window and those statics outlive a test,
 * most tests begin with w.New() to start from the default data: one contact, one receive-group
 * list, one message and one scan list.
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
    // Contacts, receive-group lists, short messages, scan lists, tree and tabs, quit.
    // Cell edits are driven as a person makes them (current cell, begin edit, type into the editing control,
    // end edit, click away); under Mono's DataGridView EndEdit commits the cell and raises CellEndEdit
    // before CellLeave, so the contacts grid checks in CellEndEdit and the messages grid in CellLeave.
    [Collection("MainForm")]
    public class ListTests
    {
        /// <summary>
        /// Control names of the contacts grid and the short-message grid, passed to Grid, Press,
        /// Edit and KeyPressHandlersAfterNextEdit.
        /// </summary>
        const string Contacts = "dataGridView1", Messages = "dataGridView2";
        /// <summary>
        /// xUnit passes one instance to every test of the MainForm collection, so what one test
        /// leaves behind is what the next one finds.
        /// </summary>
        readonly MainWindow w;
        public ListTests(MainWindow w) { this.w = w; }

        // runs act on the UI thread, answers every message box it shows with OK; gives the last message (null: none)
        string Run(Action act)
        {
            // BeginInvoke rather than Invoke: act may block inside a modal message box, and only
            // this thread can answer that box while the UI thread waits in it.
            var r = w.Form.BeginInvoke(act);
            string text = null;
            while (!r.IsCompleted) text = w.Answer("OK", 200) ?? text;
            // Control.EndInvoke rethrows an exception thrown by act, so such an exception fails
            // the test instead of being lost.
            w.Form.EndInvoke(r);
            return text;
        }

        DataGridView Grid(string name) => w.Get<DataGridView>(name);
        /// <summary>
        /// Walks child indexes from the tree's first root node. Node() with no path is that root,
        /// and Node(3, 1, 0) is child 0 of child 1 of the root's child 3.
        /// </summary>
        TreeNode Node(params int[] path) => w.Ui(() => path.Aggregate(w.Get<TreeView>("treeView1").Nodes[0], (n, i) => n.Nodes[i]));
        string[] ComboItems(string combo) => w.Ui(() => w.Get<ComboBox>(combo).Items.Cast<object>().Select(o => o.ToString()).ToArray());
        /// <summary>
        /// Reads the stored data rather than the grid, so tests can compare it with what Cells
        /// shows.
        /// </summary>
        string[] Column(DataTable t, int c) => t.Rows.Cast<DataRow>().Select(r => Convert.ToString(r[c])).ToArray();
        string[] Cells(string grid, int c) => w.Ui(() => Grid(grid).Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[c].Value)).ToArray());
        /// <summary>
        /// Reads a named int member of the form through the fixture; the tests read the
        /// current-index fields with it.
        /// </summary>
        int Field(string name) => w.Get<int>(name);
        string Box(string name) => w.Ui(() => w.Get<TextBox>(name).Text);
        string[] Children(params int[] path) => w.Ui(() => Node(path).Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());

        // clicks a tree node: the tree selects it, then reports AfterSelect by mouse
        void ClickNode(TreeNode n) => w.Ui(() =>
        {
            // Setting SelectedNode alone does not give the handler a mouse action, so the handler
            // is called next with TreeViewAction.ByMouse, as a real click reports.
            w.Get<TreeView>("treeView1").SelectedNode = n;
            w.Handler("treeView1_AfterSelect", new TreeViewEventArgs(n, TreeViewAction.ByMouse));
        });

        // clicks a cell and then a button of the program
        void Press(string button, string grid = null, int row = 0) => w.Ui(() =>
        {
            // The program's row buttons act on the current row, so that row is made current first.
            // Insert puts the new row before it, as ContactsAddInsertDeleteAndEdit shows.
            if (grid != null) Grid(grid).CurrentCell = Grid(grid)[0, row];
            w.Get<Button>(button).PerformClick();
        });

        /// <summary>
        /// The limit tests click more times than a list may grow, so the last clicks must be
        /// refused.
        /// </summary>
        void Times(int n, string button) { for (int i = 0; i < n; i++) w.Click(button); }

        // edits a cell: click it, start typing, the editing control gets the text (a combo cell: the item), Enter, click away
        string Edit(string grid, int col, int row, string text) => Run(() =>
        {
            var g = Grid(grid);
            // As a click would, the grid takes focus before the cell becomes current.
            g.Focus();
            g.CurrentCell = g[col, row];
            // BeginEdit(true) creates the editing control and selects its text, so the text set
            // next replaces the old value.
            g.BeginEdit(true);
            // A combo cell takes the item with matching text; text not in the list gives index -1
            // and leaves nothing chosen.
            if (g.EditingControl is ComboBox c) c.SelectedIndex = c.Items.IndexOf(text);
            else g.EditingControl.Text = text;
            // Commits the value. Under Mono this raises CellEndEdit, where the contacts grid runs
            // its checks.
            g.EndEdit();
            // Clearing the current cell leaves it and raises CellLeave, where the messages grid
            // checks. Without this step a messages edit would not be checked before Run returns.
            g.CurrentCell = null;
        });

        // a name box: focus it, type, leave it
        string Rename(string box, string text) => Run(() =>
        {
            // The Enter and Leave handlers are called by name around the typing, as focus moving
            // in and out would. Run returns the message shown for a refused name, or null.
            w.Handler(box + "_Enter");
            w.Get<TextBox>(box).Text = text;
            w.Handler(box + "_Leave");
        });

        // picks an item of a list view as a click does
        void Pick(string listView, int i) => w.Ui(() =>
        {
            // Both Focused and Selected are set, as a click gives. The member buttons then act on
            // the picked item.
            var item = w.Get<ListView>(listView).Items[i];
            item.Focused = true;
            item.Selected = true;
        });

        // a key typed into a text box (a cell's editing control too): false if the program blocks it
        bool Types(Control box, string text, char key) => w.Ui(() =>
        {
            // The text is set before the key so the check sees the length the key would extend.
            // w.Typed is true when the program lets the key through.
            box.Text = text;
            return w.Typed(box, key);
        });

        // the key-press handlers hung on a grid's editing control, after the grid shows it once more: .NET uses one
        // editing control for every edit of a grid (Mono makes a new one each time)
        int KeyPressHandlersAfterNextEdit(string grid, Control c) => w.Ui(() =>
        {
            // Raises EditingControlShowing again with the same control c, as .NET does on the next
            // edit. The count then shows whether showing it again adds a second key check.
            w.Handler(grid + "_EditingControlShowing", new DataGridViewEditingControlShowingEventArgs(c, Grid(grid).DefaultCellStyle));
            // Reads the control's private event list by reflection and takes the entry keyed by
            // Control's static KeyPressEvent field. No entry means no handler, counted as 0.
            return ((System.ComponentModel.EventHandlerList)typeof(System.ComponentModel.Component)
                .GetProperty("Events", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(c))[typeof(Control)
                .GetField("KeyPressEvent", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null)]?.GetInvocationList().Length ?? 0;
        });

        // ---------------------------------------------------------------- the editing itself

        [Fact]
        public void ContactsAddInsertDeleteAndEdit()
        {
            // Default data: one contact, 联系人1, a group call with ID 1.
            w.New();
            // Tab 3 is the contacts tab, as TreeAndTabsFollowEachOther maps it.
            w.Tab(3);
            w.Click("button_LinkmanAdd");
            Assert.Equal(new[] { "联系人1", "联系人2" }, Cells(Contacts, 0));
            // Inserting before row 0 makes 联系人3, the next unused number, with the next ID, 3,
            // ahead of the others.
            Press("button_LinkmanInsert", Contacts, 0);
            Assert.Equal(new[] { "联系人3", "联系人1", "联系人2" }, Cells(Contacts, 0));
            Assert.Equal(new[] { "组呼", "组呼", "组呼" }, Cells(Contacts, 1));
            Assert.Equal(new[] { "3", "1", "2" }, Cells(Contacts, 2));
            // Removes row 1, 联系人1; the table keeps the same order as the grid.
            Press("button_LinkmanDelete", Contacts, 1);
            Assert.Equal(new[] { "联系人3", "联系人2" }, Column(MainForm.dtLinkman, 0));

            // Each of these edits passes the checks, so no box appears and Run gives null.
            Assert.Null(Edit(Contacts, 0, 0, "张三"));
            // A combo cell, so the call type is picked as an item rather than typed.
            Assert.Null(Edit(Contacts, 1, 0, "个呼"));
            Assert.Null(Edit(Contacts, 2, 0, "4567"));
            Assert.Equal(new[] { "张三", "个呼", "4567" }, MainForm.dtLinkman.Rows[0].ItemArray.Select(Convert.ToString));
            Assert.Equal(new[] { "张三", "个呼", "4567" }, w.Ui(() => Grid(Contacts).Rows[0].Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray()));
            // The transmit-contact combo lists 无 and then every contact name, and it follows both
            // the rename and the deletion.
            Assert.Equal(new[] { "无", "张三", "联系人2" }, ComboItems("comboBox_TxLinkman"));
        }

        [Fact]
        public void ReceiveGroupListsAddDeleteMoveRenameAndMembers()
        {
            w.New();
            w.Tab(3);
            w.Click("button_LinkmanAdd");                                   // a second group contact, ID 2
            // Opens receive-group list 1, whose single member is 联系人1. Its usable list offers the
            // group contacts not yet in it.
            ClickNode(Node(3, 1, 0));
            Assert.Equal(new[] { "联系人1" }, w.Items("listView_RxGroupListMember"));
            Assert.Equal(new[] { "联系人2" }, w.Items("listView_RxGroupListUsableMember"));

            // Each add makes the next numbered name, updates the tree and the combo, and shows the
            // new list, so the current index ends at 2.
            Times(2, "button_RxGroupListAdd");
            Assert.Equal(new[] { "接收组列表1", "接收组列表2", "接收组列表3" }, MainForm.listRxGroupListName);
            Assert.Equal(new[] { "接收组列表1", "接收组列表2", "接收组列表3" }, Children(3, 1));
            Assert.Equal(new[] { "无", "接收组列表1", "接收组列表2", "接收组列表3" }, ComboItems("comboBox_RxGroupList"));
            Assert.Equal(2, Field("currentRxGroupList"));

            // First shows index 0, and Down then moves to index 1.
            w.Click("button_RxGroupListFirst");
            Assert.Equal("接收组列表1", Box("textBox_RxGroupListName"));
            w.Click("button_RxGroupListDown");
            Assert.Equal(1, Field("currentRxGroupList"));
            // The rename updates the name list, the tree node and combo item index + 1, since item
            // 0 is 无.
            Assert.Null(Rename("textBox_RxGroupListName", "近邻"));
            Assert.Equal(new[] { "接收组列表1", "近邻", "接收组列表3" }, MainForm.listRxGroupListName);
            Assert.Equal("近邻", w.Ui(() => Node(3, 1, 1).Text));
            Assert.Equal("近邻", ComboItems("comboBox_RxGroupList")[2]);

            Pick("listView_RxGroupListUsableMember", 1);                      // 联系人2
            w.Click("button_RxGroupListMemberAdd");
            // Members are stored as contact IDs: 联系人2 has ID 2. List 2 had no members, so its
            // usable list was 联系人1 and 联系人2, and index 1 picked 联系人2.
            Assert.Equal(new[] { 2 }, MainForm.listRxGroupListMember[1]);
            Assert.Equal(new[] { "联系人2" }, w.Items("listView_RxGroupListMember"));
            Assert.Equal(new[] { "联系人1" }, w.Items("listView_RxGroupListUsableMember"));
            // Only one member is left, so Delete removes it and both contacts become usable again.
            w.Click("button_RxGroupListMemberDelete");
            Assert.Empty(MainForm.listRxGroupListMember[1]);
            Assert.Equal(2, w.Ui(() => w.Get<ListView>("listView_RxGroupListUsableMember").Items.Count));

            w.Tab(2);                                                       // channel 1 uses 近邻, a new channel 2 接收组列表3
            foreach (int group in new[] { 2, 3 })
            {
                // Index 3 goes to a new channel 2, which becomes the shown channel.
                if (group == 3) w.Click("button_ChannelAdd");
                // The choice is written to the channel by calling the combo's Leave handler, as
                // moving focus away would.
                w.Ui(() => w.Get<ComboBox>("comboBox_RxGroupList").SelectedIndex = group);
                w.Handler("comboBox_RxGroupList_Leave");
            }
            // Shows 近邻 so that Delete removes it.
            ClickNode(Node(3, 1, 1));
            w.Click("button_RxGroupListDelete");                            // deletes 近邻, the one shown
            // Channel references follow the deletion. Channel 1 used 近邻 (2) and falls back to 0,
            // 无. Channel 2's 3 shifts down to 2 and still means 接收组列表3.
            Assert.Equal(new[] { 0, 2 }, MainForm.listChannelInfo[0].Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["RxGroupList"])));
            // The combo shows channel 2, the current channel, now at index 2.
            Assert.Equal(2, w.Ui(() => w.Get<ComboBox>("comboBox_RxGroupList").SelectedIndex));
            Assert.Equal(new[] { "接收组列表1", "接收组列表3" }, MainForm.listRxGroupListName);
            Assert.Equal(new[] { "接收组列表1", "接收组列表3" }, Children(3, 1));
            Assert.Equal(new[] { "无", "接收组列表1", "接收组列表3" }, ComboItems("comboBox_RxGroupList"));
            // List 1 keeps its member 联系人1, and the member list shrinks together with the name
            // list.
            Assert.Equal(new[] { 1 }, MainForm.listRxGroupListMember[0]);
            Assert.Equal(2, MainForm.listRxGroupListMember.Count);
            // After the deletion, the list that moved into that place, 接收组列表3, is shown.
            Assert.Equal("接收组列表3", Box("textBox_RxGroupListName"));
            // Up goes back to list 1, whose member 联系人1 is shown again.
            w.Click("button_RxGroupListUp");
            Assert.Equal(new[] { "联系人1" }, w.Items("listView_RxGroupListMember"));
            // Last goes to index 1, the end of the two lists left.
            w.Click("button_RxGroupListLast");
            Assert.Equal(1, Field("currentRxGroupList"));
        }

        [Fact]
        public void ShortMessagesAddInsertDeleteAndEdit()
        {
            w.New();
            w.Tab(5);
            // New messages hold Hello!, as the default one does.
            w.Click("button_SMS_Add");
            // Row 1 becomes 收到请回复. Its check runs in CellLeave, which Edit reaches by clearing the
            // current cell.
            Assert.Null(Edit(Messages, 0, 1, "收到请回复"));
            // Insert puts a new Hello! before row 1.
            Press("button_SMS_Insert", Messages, 1);
            Assert.Equal(new[] { "Hello!", "Hello!", "收到请回复" }, Column(MainForm.dt_SMS, 0));
            Assert.Equal(Column(MainForm.dt_SMS, 0), Cells(Messages, 0));
            // Deleting row 0 leaves grid and table matching again.
            Press("button_SMS_Delete", Messages, 0);
            Assert.Equal(new[] { "Hello!", "收到请回复" }, Column(MainForm.dt_SMS, 0));
            Assert.Equal(Column(MainForm.dt_SMS, 0), Cells(Messages, 0));
        }

        [Fact]
        public void ScanListsAddDeleteMoveRenameChannelsAndChoice()
        {
            w.New();
            w.Tab(2);
            w.Click("button_ChannelAdd");                                    // 区域1: 信道1, 信道2
            // Opens scan list 1. Its usable list names every channel as zone-channel.
            ClickNode(Node(4, 0));
            Assert.Equal(new[] { "区域1-信道1", "区域1-信道2" }, w.Items("listView_ScanListUsableMember"));
            Pick("listView_ScanListUsableMember", 1);
            w.Click("button_ScanListMemberAdd");
            Assert.Equal(new[] { "区域1-信道2" }, w.Items("listView_ScanListMember"));
            Assert.Equal(new[] { "区域1-信道1" }, w.Items("listView_ScanListUsableMember"));
            // A member is stored as a row of zone index and channel index, so 区域1-信道2 is 0, 1.
            Assert.Equal(new object[] { 0, 1 }, MainForm.listScanListMember[0].Rows[0].ItemArray.Select(v => (object)Convert.ToInt32(v)));
            // The single member is removed and both channels are usable again.
            w.Click("button_ScanListMemberDelete");
            Assert.Equal(0, MainForm.listScanListMember[0].Rows.Count);
            Assert.Equal(2, w.Items("listView_ScanListUsableMember").Length);

            Times(2, "button_ScanListAdd");
            Assert.Equal(new[] { "扫描列表1", "扫描列表2", "扫描列表3" }, MainForm.listScanListName);
            Assert.Equal(new[] { "扫描列表1", "扫描列表2", "扫描列表3" }, Children(4));
            Assert.Equal(new[] { "无", "扫描列表1", "扫描列表2", "扫描列表3" }, ComboItems("comboBox_ScanListSelect"));
            // First then Down shows list index 1, the one renamed next.
            w.Click("button_ScanListFirst");
            w.Click("button_ScanListDown");
            Assert.Null(Rename("textBox_ScanListName", "常用"));
            // The rename reaches the tree node and combo item 2, one past its list index because
            // of 无.
            Assert.Equal("常用", w.Ui(() => Node(4, 1).Text));
            Assert.Equal("常用", ComboItems("comboBox_ScanListSelect")[2]);

            // Chooses 扫描列表3. The Leave handler stores the combo index, 3, in the base config row.
            w.Ui(() => { w.Get<ComboBox>("comboBox_ScanListSelect").SelectedIndex = 3; w.Handler("comboBox_ScanListSelect_Leave"); });
            Assert.Equal(3, Convert.ToInt32(MainForm.dtBaseConfigInfo.Rows[0]["ScanListSelect"]));
            w.Click("button_ScanListDelete");                                // deletes 常用
            Assert.Equal(new[] { "扫描列表1", "扫描列表3" }, MainForm.listScanListName);
            Assert.Equal(new[] { "无", "扫描列表1", "扫描列表3" }, ComboItems("comboBox_ScanListSelect"));
            Assert.Equal("扫描列表3", w.Ui(() => w.Get<ComboBox>("comboBox_ScanListSelect").Text));
            // The stored choice follows the shift: 扫描列表3 moves from combo index 3 to 2, and the
            // combo still shows it.
            Assert.Equal(2, Convert.ToInt32(MainForm.dtBaseConfigInfo.Rows[0]["ScanListSelect"]));
            // Last shows the final list, now 扫描列表3.
            w.Click("button_ScanlistLast");
            Assert.Equal("扫描列表3", Box("textBox_ScanListName"));
        }

        [Fact]
        public void TreeAndTabsFollowEachOther()
        {
            w.New();
            w.Tab(2);
            w.Click("button_ZoneAdd");                                       // 区域2 with 信道1
            w.Click("button_ChannelAdd");                                    // 区域2: 信道1, 信道2
            w.Tab(4);
            // Tab 4 is receive-group lists and tab 6 is scan lists. One more of each gives two
            // lists to click below.
            w.Click("button_RxGroupListAdd");
            w.Tab(6);
            w.Click("button_ScanListAdd");
            var tree = w.Get<TreeView>("treeView1");
            var tabs = w.Get<TabControl>("tabControl1");
            Func<TreeNode> selected = () => w.Ui(() => tree.SelectedNode);
            Func<int> tab = () => w.Ui(() => tabs.SelectedIndex);

            // tree -> tabs, for every section; 数字服务 opens the contacts
            var sections = new[] { (Node(), 0), (Node(0), 0), (Node(1), 1), (Node(2), 2), (Node(3, 0), 3), (Node(3, 1), 4), (Node(3, 2), 5), (Node(4), 6) };
            foreach (var (node, index) in sections)
            {
                // First moves to some other tab (1 when the target is 0), so the check proves the
                // click itself changed the tab.
                w.Tab(index == 0 ? 1 : 0);
                ClickNode(node);
                Assert.Equal(index, tab());
            }
            // Node(3) opens tab 3, and the tree's selection moves to its first child, the contacts
            // node.
            ClickNode(Node(3));
            Assert.Equal(3, tab());
            Assert.Same(Node(3, 0), selected());

            // tabs -> tree
            var tabNodes = new[] { Node(0), Node(1), Node(2), Node(3, 0), Node(3, 1), Node(3, 2), Node(4) };
            // Walks tabs 6 down to 0. Starting from tab 3, left by the step above, every step is a
            // real change of tab.
            for (int i = 6; i >= 0; i--)
            {
                w.Tab(i);
                // Assert.Same checks for the very node object the tree selects, not just a node
                // with the same text.
                Assert.Same(tabNodes[i], selected());
            }

            // zones, channels, receive-group lists and scan lists open in their tab, which then selects its section in the tree
            for (int z = 0; z < 2; z++)
            {
                // Tab 0 first, so the click must be what moves the tab to 2.
                w.Tab(0);
                ClickNode(Node(2, z));
                Assert.Equal(2, tab());
                // The tree ends on the channels section node, not on the zone that was clicked.
                Assert.Same(Node(2), selected());
                // A zone opens with its first channel shown.
                Assert.Equal(new[] { "区域" + (z + 1), "信道1" }, new[] { Box("textBox_ZoneName"), Box("textBox_ChannelName") });
                Assert.Equal(new[] { z, 0 }, new[] { Field("currentZone"), Field("currentChannel") });
            }
            w.Tab(0);
            // Zone 2's second channel.
            ClickNode(Node(2, 1, 1));
            Assert.Equal(2, tab());
            Assert.Same(Node(2), selected());
            Assert.Equal(new[] { "区域2", "信道2" }, new[] { Box("textBox_ZoneName"), Box("textBox_ChannelName") });
            Assert.Equal(new[] { 1, 1 }, new[] { Field("currentZone"), Field("currentChannel") });
            // A channel under zone 1 brings both indexes back to 0.
            ClickNode(Node(2, 0, 0));
            Assert.Equal(new[] { 0, 0 }, new[] { Field("currentZone"), Field("currentChannel") });

            for (int l = 0; l < 2; l++)
            {
                w.Tab(0);
                ClickNode(Node(3, 1, l));
                Assert.Equal(4, tab());
                Assert.Same(Node(3, 1), selected());
                Assert.Equal("接收组列表" + (l + 1), Box("textBox_RxGroupListName"));
                Assert.Equal(l, Field("currentRxGroupList"));
                // Only list 1 has a member by default, 联系人1; the added list 2 is empty.
                Assert.Equal(l == 0 ? new[] { "联系人1" } : new string[0], w.Items("listView_RxGroupListMember"));

                w.Tab(0);
                ClickNode(Node(4, l));
                Assert.Equal(6, tab());
                Assert.Same(Node(4), selected());
                Assert.Equal("扫描列表" + (l + 1), Box("textBox_ScanListName"));
                Assert.Equal(l, Field("currentScanList"));
            }
        }

        [Fact]
        public void QuitAsksFirstAndCancelKeepsTheWindow()
        {
            // Expect answers the box with Cancel and gives its text. The menu item and closing the
            // window both ask the same question.
            Assert.Equal("确认要退出程序吗？", w.Expect(() => w.Get<ToolStripMenuItem>("QuitToolStripMenuItem").PerformClick(), "Cancel"));
            Assert.True(w.Ui(() => w.Form.Visible && !w.Form.IsDisposed));
            Assert.Equal("确认要退出程序吗？", w.Expect(() => w.Form.Close(), "Cancel"));
            Assert.True(w.Ui(() => w.Form.Visible && !w.Form.IsDisposed));
            // The form is also still listed in Application.OpenForms.
            Assert.Contains(w.Form, w.Ui(() => Application.OpenForms.Cast<Form>().ToArray()));
        }

        // ---------------------------------------------------------------- the checks the editing rests on

        [Fact]
        public void ContactChecks_NamesAndCount()
        {
            w.New();
            w.Tab(3);
            // Deleting the only contact is refused, so exactly one row stays.
            Press("button_LinkmanDelete", Contacts, 0);
            Assert.Single(Column(MainForm.dtLinkman, 0));                    // one contact stays

            w.Click("button_LinkmanAdd");
            // Giving row 1 the name of row 0 is refused, and both the grid and the table keep the
            // old name.
            Assert.Equal("别名已存在!", Edit(Contacts, 0, 1, "联系人1"));
            Assert.Equal(new[] { "联系人1", "联系人2" }, Cells(Contacts, 0));
            Assert.Equal(new[] { "联系人1", "联系人2" }, Column(MainForm.dtLinkman, 0));
            // Names hold at most 16 GBK bytes, 2 for each Chinese character and 1 for each ASCII
            // one. So 8 × 2 + 1 = 17 is refused, and 7 × 2 + 1 = 15 below is taken.
            Assert.Equal("输入字数超出范围!", Edit(Contacts, 0, 1, "一二三四五六七八9"));  // 17 GBK bytes
            Assert.Equal(new[] { "联系人1", "联系人2" }, Cells(Contacts, 0));
            Assert.Null(Edit(Contacts, 0, 1, "一二三四五六七8"));                    // 15 bytes
            // Renaming row 0 frees the name 联系人1.
            Assert.Null(Edit(Contacts, 0, 0, "Alice"));
            // 联系人1 is free again and IDs 1 and 2 are used, so the new row is 联系人1 with ID 3.
            w.Click("button_LinkmanAdd");                                    // the first free name and ID
            Assert.Equal(new[] { "Alice", "一二三四五六七8", "联系人1" }, Column(MainForm.dtLinkman, 0));
            Assert.Equal(new[] { "1", "2", "3" }, Column(MainForm.dtLinkman, 2));

            // Clicks LINKMAN_SIZE more times starting from three rows. The asserts expect the
            // table to stop at 128 rows, with all names and all IDs different.
            Times(MainForm.LINKMAN_SIZE, "button_LinkmanAdd");
            Assert.Equal(128, w.Ui(() => Grid(Contacts).Rows.Count));
            Assert.Equal(128, MainForm.dtLinkman.Rows.Count);
            // 无 plus the 128 names.
            Assert.Equal(129, ComboItems("comboBox_TxLinkman").Length);
            Assert.Equal(128, Column(MainForm.dtLinkman, 0).Distinct().Count());
            Assert.Equal(128, Column(MainForm.dtLinkman, 2).Distinct().Count());
            // Insert on a full table is refused too.
            Press("button_LinkmanInsert", Contacts, 5);
            Assert.Equal(128, MainForm.dtLinkman.Rows.Count);
        }

        [Fact]
        public void ContactChecks_CallTypeAndId()
        {
            w.New();
            w.Tab(3);
            Times(2, "button_LinkmanAdd");                                   // IDs 1, 2, 3, all group calls
            // Zero, one above the upper bound, letters and an empty cell each give the range
            // message and leave grid and table at 1, 2, 3.
            foreach (var bad in new[] { "0", "16776416", "abc", "" })
            {
                Assert.Equal("请输入1~16776415之间的整数！", Edit(Contacts, 2, 1, bad));
                Assert.Equal(new[] { "1", "2", "3" }, Cells(Contacts, 2));
                Assert.Equal(new[] { "1", "2", "3" }, Column(MainForm.dtLinkman, 2));
            }
            // The upper bound itself is accepted.
            Assert.Null(Edit(Contacts, 2, 1, "16776415"));
            // Row 2 already has group ID 3, so row 1 is refused and keeps 16776415.
            Assert.Equal("ID已存在!", Edit(Contacts, 2, 1, "3"));         // unique within a call type
            Assert.Equal(new[] { "1", "16776415", "3" }, Cells(Contacts, 2));
            Assert.Equal(new[] { "1", "16776415", "3" }, Column(MainForm.dtLinkman, 2));

            // a group ID change follows into the receive-group lists
            w.Tab(4);
            // Adds list 2 and shows it. Its usable list holds all three group contacts in row
            // order, so index 2 is 联系人3 and index 0 is then 联系人1.
            w.Click("button_RxGroupListAdd");
            Pick("listView_RxGroupListUsableMember", 2);                      // 联系人3, then 联系人1
            w.Click("button_RxGroupListMemberAdd");
            Pick("listView_RxGroupListUsableMember", 0);
            w.Click("button_RxGroupListMemberAdd");
            // Members keep the order they were added in, stored as IDs.
            Assert.Equal(new[] { 3, 1 }, MainForm.listRxGroupListMember[1]);
            w.Tab(3);
            // Changing 联系人1's ID from 1 to 100 rewrites that ID in every list holding it, in the
            // same position.
            Assert.Null(Edit(Contacts, 2, 0, "100"));
            Assert.Equal(new[] { 100 }, MainForm.listRxGroupListMember[0]);
            Assert.Equal(new[] { 3, 100 }, MainForm.listRxGroupListMember[1]);

            // call type: 全呼 takes ID 16777215 (read-only), only once; leaving it gives back a free ID
            Assert.Null(Edit(Contacts, 1, 2, "全呼"));
            // Row 2, 联系人3, became 全呼. Its ID is set to 16777215, outside the range typed IDs may
            // take, and its ID cell becomes read-only.
            Assert.Equal(new[] { "组呼", "组呼", "全呼" }, Cells(Contacts, 1));
            Assert.Equal("16777215", Convert.ToString(MainForm.dtLinkman.Rows[2][2]));
            Assert.True(w.Ui(() => Grid(Contacts)[2, 2].ReadOnly));
            // A second 全呼 is refused, and both grid and table keep 组呼.
            Assert.Equal("只能选择一个\"全呼\"!", Edit(Contacts, 1, 0, "全呼"));
            Assert.Equal(new[] { "组呼", "组呼", "全呼" }, Cells(Contacts, 1));
            Assert.Equal(new[] { "组呼", "组呼", "全呼" }, Column(MainForm.dtLinkman, 1));
            // Back to 个呼: ID 1 is free because row 0 now has 100, so row 2 gets 1 and its ID cell
            // is editable again.
            Assert.Null(Edit(Contacts, 1, 2, "个呼"));
            Assert.Equal(new[] { "个呼", "1" }, new[] { Cells(Contacts, 1)[2], Cells(Contacts, 2)[2] });
            Assert.False(w.Ui(() => Grid(Contacts)[2, 2].ReadOnly));
            Assert.Null(Edit(Contacts, 2, 2, "100"));                  // 个呼 100 beside 组呼 100
            Assert.Equal("ID已存在!", Edit(Contacts, 1, 0, "个呼"));        // 个呼 100 is taken: the first free ID
            // The call-type change is kept despite the message; only the ID is replaced, by 1, a
            // 个呼 ID not yet taken.
            Assert.Equal(new[] { "个呼", "1" }, MainForm.dtLinkman.Rows[0].ItemArray.Skip(1).Select(Convert.ToString));
            Assert.Equal(new[] { "个呼", "1" }, new[] { Cells(Contacts, 1)[0], Cells(Contacts, 2)[0] });
        }

        [Fact]
        public void ReceiveGroupListChecks()
        {
            w.New();
            w.Tab(3);
            Times(12, "button_LinkmanAdd");                                   // 13 group contacts, IDs 1..13
            Assert.Null(Edit(Contacts, 1, 12, "个呼"));                  // 联系人13 is no group
            ClickNode(Node(3, 1, 0));
            // List 1 already holds 联系人1, so 联系人2 to 联系人12 are offered: 11 contacts.
            Assert.Equal(11, w.Items("listView_RxGroupListUsableMember").Length); // group contacts only
            Assert.DoesNotContain("联系人13", w.Items("listView_RxGroupListUsableMember"));
            // Eleven clicks without picking. Membership stops at 10, IDs 1 to 10, leaving 联系人11
            // and 联系人12 usable.
            Times(11, "button_RxGroupListMemberAdd");
            Assert.Equal(10, MainForm.listRxGroupListMember[0].Count);        // at most 10 members
            Assert.Equal(Enumerable.Range(1, 10), MainForm.listRxGroupListMember[0]);
            Assert.Equal(new[] { "联系人11", "联系人12" }, w.Items("listView_RxGroupListUsableMember"));

            // Index 4 of the member list is ID 5.
            Pick("listView_RxGroupListMember", 4);
            w.Click("button_RxGroupListMemberDelete");
            Assert.Equal(new[] { 1, 2, 3, 4, 6, 7, 8, 9, 10 }, MainForm.listRxGroupListMember[0]);
            // The freed contact returns to the usable list in contact order, ahead of 联系人11 and
            // 联系人12.
            Assert.Equal(new[] { "联系人5", "联系人11", "联系人12" }, w.Items("listView_RxGroupListUsableMember"));

            // List names hold 16 GBK bytes as contact names do. 17 is refused and the box goes
            // back to the old name.
            Assert.Equal("输入字数超出范围!", Rename("textBox_RxGroupListName", "一二三四五六七八9"));
            Assert.Equal("接收组列表1", Box("textBox_RxGroupListName"));
            w.Click("button_RxGroupListAdd");
            // The new list 2 may not take list 1's name.
            Assert.Equal("别名已存在!", Rename("textBox_RxGroupListName", "接收组列表1"));
            Assert.Equal(new[] { "接收组列表1", "接收组列表2" }, MainForm.listRxGroupListName);

            // From two lists, RX_GROUP_LIST_SIZE more clicks. The asserts expect the count to stop
            // at 32, with distinct names, 32 tree nodes and 33 combo items counting 无.
            Times(MainForm.RX_GROUP_LIST_SIZE, "button_RxGroupListAdd");
            Assert.Equal(32, MainForm.listRxGroupListName.Count);             // at most 32
            Assert.Equal(32, MainForm.listRxGroupListName.Distinct().Count());
            Assert.Equal(32, Children(3, 1).Length);
            Assert.Equal(33, ComboItems("comboBox_RxGroupList").Length);
            // Deleting 32 times from 32 lists: the last delete is refused, and the surviving list
            // 1 keeps its 9 members.
            Times(32, "button_RxGroupListDelete");
            Assert.Equal(new[] { "接收组列表1" }, MainForm.listRxGroupListName);  // one stays
            Assert.Equal(9, MainForm.listRxGroupListMember.Single().Count);
            Assert.Equal(1, Children(3, 1).Length);
        }

        [Fact]
        public void ShortMessageChecks()
        {
            w.New();
            w.Tab(5);
            // Deleting the only message is refused.
            Press("button_SMS_Delete", Messages, 0);
            Assert.Single(Column(MainForm.dt_SMS, 0));                       // one stays

            // 19 Chinese characters are 38 GBK bytes.
            var hanzi19 = new string('汉', 19);
            // Messages hold up to 39 bytes, so 38 + 1 is taken. Then 40 ASCII letters, or 20
            // characters (40 bytes), are refused, and the old text stays in both table and grid.
            Assert.Null(Edit(Messages, 0, 0, hanzi19 + "a"));            // 39 GBK bytes
            Assert.Equal(hanzi19 + "a", Column(MainForm.dt_SMS, 0)[0]);
            Assert.Equal("输入字数超出范围!", Edit(Messages, 0, 0, new string('a', 40)));
            Assert.Equal(hanzi19 + "a", Column(MainForm.dt_SMS, 0)[0]);
            Assert.Equal(hanzi19 + "a", Cells(Messages, 0)[0]);
            Assert.Equal("输入字数超出范围!", Edit(Messages, 0, 0, hanzi19 + "汉"));
            Assert.Equal(hanzi19 + "a", Cells(Messages, 0)[0]);

            // From one message, SMS_SIZE more clicks. The asserts expect 20 rows in both table and
            // grid, and Insert on the full table is refused.
            Times(MainForm.SMS_SIZE, "button_SMS_Add");
            Assert.Equal(20, MainForm.dt_SMS.Rows.Count);                    // at most 20
            Assert.Equal(20, w.Ui(() => Grid(Messages).Rows.Count));
            Press("button_SMS_Insert", Messages, 3);
            Assert.Equal(20, MainForm.dt_SMS.Rows.Count);
        }

        [Fact]
        public void ScanListChecks()
        {
            w.New();
            w.Tab(2);
            Times(15, "button_ChannelAdd");                                  // 区域1: 16 channels
            w.Click("button_ZoneAdd");                                       // 区域2: 1 channel
            ClickNode(Node(4, 0));
            // Scan list 1 is empty, so all 17 channels are usable.
            Assert.Equal(17, w.Items("listView_ScanListUsableMember").Length);
            // Seventeen clicks, but membership stops at 16: the zone 1 channels in order. 区域2-信道1
            // stays usable.
            Times(17, "button_ScanListMemberAdd");
            Assert.Equal(16, MainForm.listScanListMember[0].Rows.Count);      // at most 16 channels
            Assert.Equal(Enumerable.Range(1, 16).Select(i => "区域1-信道" + i), w.Items("listView_ScanListMember"));
            Assert.Equal(new[] { "区域2-信道1" }, w.Items("listView_ScanListUsableMember"));

            // The 16-byte name limit here too; the box goes back to the old name.
            Assert.Equal("输入字数超出范围!", Rename("textBox_ScanListName", "一二三四五六七八9"));
            Assert.Equal("扫描列表1", Box("textBox_ScanListName"));
            w.Click("button_ScanListAdd");
            Assert.Equal("别名已存在!", Rename("textBox_ScanListName", "扫描列表1"));
            Assert.Equal(new[] { "扫描列表1", "扫描列表2" }, MainForm.listScanListName);

            // From two lists, SCAN_LIST_SIZE more clicks. The asserts expect 8 lists and 9 combo
            // items counting 无.
            Times(MainForm.SCAN_LIST_SIZE, "button_ScanListAdd");
            Assert.Equal(8, MainForm.listScanListName.Count);                 // at most 8
            Assert.Equal(9, ComboItems("comboBox_ScanListSelect").Length);
            // Chooses the eighth list, combo index 8, and stores it through Leave. Last shows that
            // same list, so Delete removes the chosen one.
            w.Ui(() => { w.Get<ComboBox>("comboBox_ScanListSelect").SelectedIndex = 8; w.Handler("comboBox_ScanListSelect_Leave"); });
            w.Click("button_ScanlistLast");
            w.Click("button_ScanListDelete");                                // the chosen one goes: 无 is chosen
            Assert.Equal(0, w.Ui(() => w.Get<ComboBox>("comboBox_ScanListSelect").SelectedIndex));
            Assert.Equal(0, Convert.ToInt32(MainForm.dtBaseConfigInfo.Rows[0]["ScanListSelect"]));
            // Eight deletes from seven lists: after six, only one list is left and the rest are
            // refused. List 1 keeps its 16 channels.
            Times(8, "button_ScanListDelete");
            Assert.Equal(new[] { "扫描列表1" }, MainForm.listScanListName);      // one stays
            Assert.Equal(16, MainForm.listScanListMember[0].Rows.Count);
            Assert.Equal(new[] { "无", "扫描列表1" }, ComboItems("comboBox_ScanListSelect"));
        }

        [Fact]
        public void TypingStopsAtTheLimits()
        {
            w.New();
            w.Tab(3);
            var g = Grid(Contacts);
            // Opens an edit of row 0 in column col and returns the editing control the grid made
            // for it.
            Func<int, Control> edit = col => w.Ui(() => { g.Focus(); g.CurrentCell = g[col, 0]; g.BeginEdit(true); return g.EditingControl; });
            var name = edit(0);
            // 15 ASCII bytes plus one letter is 16, allowed. A Chinese character would make 17,
            // and 8 characters are already 16, so both of those keys are blocked. Backspace still
            // goes through at the limit.
            Assert.True(Types(name, new string('a', 15), 'b'));
            Assert.False(Types(name, new string('a', 15), '汉'));                // 16 GBK bytes
            Assert.False(Types(name, new string('汉', 8), 'a'));
            Assert.True(Types(name, new string('汉', 8), '\b'));
            // Cancelling means the typed text is never committed, so no box appears.
            Assert.Null(Run(() => { g.CancelEdit(); g.EndEdit(); }));
            var id = edit(2);
            Assert.Equal(1, KeyPressHandlersAfterNextEdit(Contacts, id));   // one check per key, however often cells are edited
            // IDs take digits only, up to 8: an eighth digit goes in, while a ninth digit or a
            // letter is blocked.
            Assert.True(Types(id, "1234567", '8'));
            Assert.False(Types(id, "12345678", '9'));                       // 8 digits
            Assert.False(Types(id, "1", 'x'));
            Assert.True(Types(id, "12345678", '\b'));
            Assert.Null(Run(() => { g.CancelEdit(); g.EndEdit(); }));

            w.Tab(5);
            var g2 = Grid(Messages);
            var sms = w.Ui(() => { g2.Focus(); g2.CurrentCell = g2[0, 0]; g2.BeginEdit(true); return g2.EditingControl; });
            Assert.Equal(1, KeyPressHandlersAfterNextEdit(Messages, sms));
            // 18 × 2 + 1 + 2 = 39 goes in. 19 × 2 + 2 = 40 is blocked, 38 + 1 = 39 goes in, and 39
            // + 1 = 40 is blocked.
            Assert.True(Types(sms, new string('汉', 18) + "a", '汉'));          // 39 GBK bytes
            Assert.False(Types(sms, new string('汉', 19), '汉'));
            Assert.True(Types(sms, new string('汉', 19), 'a'));
            Assert.False(Types(sms, new string('a', 39), 'a'));
            // Also clears the current cell, so no edit of this grid stays open.
            Assert.Null(Run(() => { g2.CancelEdit(); g2.EndEdit(); g2.CurrentCell = null; }));

            // Both name boxes hold 16 bytes: 7 × 2 + 1 = 15 takes an ASCII letter (16) but not a
            // character (17), and 16 bytes take nothing more.
            foreach (var box in new[] { "textBox_RxGroupListName", "textBox_ScanListName" })
            {
                var t = w.Get<TextBox>(box);
                Assert.True(Types(t, new string('汉', 7) + "a", 'b'));
                Assert.False(Types(t, new string('汉', 7) + "a", '汉'));
                Assert.False(Types(t, new string('汉', 8), 'a'));
            }
            // Returns to the default data before the next test that shares this window.
            w.New();
        }
    }
}
