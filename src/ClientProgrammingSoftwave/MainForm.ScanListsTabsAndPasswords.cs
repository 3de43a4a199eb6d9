/*
 * Holds the form's shared static configuration state and the handlers for the receive-group-list,
 * scan-list, tab-navigation and password pages of the programming window. Scan lists live in three
 * parallel structures kept at matching indices: child nodes under the tree's scan node, the names
 * in listScanListName and one member DataTable per list in listScanListMember. The combo box holds
 * the same names shifted by one position. Member add and delete handlers edit the underlying list
 * first, then rebuild both the member and usable list views and restore a selection, so the
 * selected-index fields must stay inside each view's current item count. Text and password edits
 * are written back to row 0 of dtBaseConfigInfo or dtDeviceInfo when a control loses focus, so
 * those tables need a row 0 with the named columns before any handler runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace ClientProgrammingSoftwave
{
    public partial class MainForm : Form
    {
        #region 关联常量打包
        public static readonly string[] DEVICE_TYPE = { "DORRONOR-666D" };
        /// <summary>
        /// Frequency band labels kept as display text, each written as a low-high range in MHz.
        /// </summary>
        public static readonly string[] FREQ_RANGE = { "136-174MHz", "220-250MHz", "350-390MHz", "400-480MHz", "450-520MHz" };
        #endregion
        #region 常量打包

        /// <summary>
        /// Sizes channelNum, so per-zone channel counts can be indexed for zones 0 to 63.
        /// </summary>
        public const int ZONE_SIZE_MAX = 64;
        /// <summary>
        /// Cap on the members of one receive group list, checked before each add in
        /// button_RxGroupListMemberAdd_Click.
        /// </summary>
        public const int RX_GROUP_LIST_MEMBER_SIZE = 10;

        #endregion
        #region 变量初始化

        /// <summary>
        /// These fields are static, so every MainForm instance reads and writes the same
        /// configuration data.
        /// </summary>
        public static int zoneNum = 0;
        /// <summary>
        /// One channel count per zone slot, indexed by zone number.
        /// </summary>
        public static int[] channelNum = new int[ZONE_SIZE_MAX];
        public static int linkmanNum = 0;
        public static int rxGroupListNum = 0;
        public static int SMS_Num = 0;
        public static int scanListNum = 0;
        public static DataTable dtDeviceInfo = new DataTable();
        public static DataTable dtBaseConfigInfo = new DataTable();
        public static List<string> listZoneName = new List<string>();
        /// <summary>
        /// Indexed first by zone and then by channel, as the lookup in
        /// button_ScanListMemberAdd_Click shows.
        /// </summary>
        public static List<List<string>> listChannelName = new List<List<string>>();
        public static List<DataTable> listChannelInfo = new List<DataTable>();
        public static List<string> listRxGroupListName = new List<string>();
        /// <summary>
        /// Kept parallel to the tree's scan child nodes and to listScanListMember, so one index
        /// names the same scan list in all three.
        /// </summary>
        public static List<string> listScanListName = new List<string>();
        public static DataTable dtLinkman = new DataTable();
        public static DataTable dt_SMS = new DataTable();
        /// <summary>
        /// One list of integer member IDs per receive group list, indexed by currentRxGroupList.
        /// </summary>
        public static List<List<int>> listRxGroupListMember = new List<List<int>>();
        /// <summary>
        /// One table per scan list whose rows hold Zone and Channel indices rather than names.
        /// </summary>
        public static List<DataTable> listScanListMember = new List<DataTable>();
        //通讯参数
        public static string comPort = "无";
        //IP下载独有的参数
        public static string Public_IP_Address = "0.0.0.0";
        //密码验证参数
        public static string Public_LoginID = "";
        public static string Public_LoginPassword = "";

        public static bool PublicConfig_ToolStripMenu_Visable = false;
        public static bool PublicConfig_ToolStripButton_Visable = false;
        #endregion

        private TreeView treeView1;
        private TabControl tabControl1;

        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox groupBox7;
        private GroupBox groupBox12;
        private GroupBox groupBox13;
        private TextBox textBox_ScanListName;
        private GroupBox groupBox14;
        private GroupBox groupBox15;
        private ListView listView_RxGroupListMember;
        private ListView listView_RxGroupListUsableMember;
        private ListView listView_ScanListMember;
        private ListView listView_ScanListUsableMember;
        private ComboBox comboBox_ScanListSelect;
        private CheckBox checkBox_ChangePasswordEn;
        private TextBox textBox_ChangePassword;
        private TextBox textBox_ProgramPassword;
        private Button button_DisplayPassword;



        /// <summary>
        /// Scan list name as it was when the name box gained focus, compared on Leave to detect an
        /// edit.
        /// </summary>
        string focusText;



        /// <summary>
        /// Moves the highlighted usable entry into the current receive group list, then rebuilds
        /// both views and restores their selections.
        /// </summary>
        private void button_RxGroupListMemberAdd_Click(object sender, EventArgs e)
        {
            // A full list ignores the click and leaves both views untouched.
            if (listView_RxGroupListMember.Items.Count >= RX_GROUP_LIST_MEMBER_SIZE)
            {
                return;
            }

            if (listView_RxGroupListUsableMember.Items.Count > 0)
            {
                // The usable view's selected position is turned into a member ID by
                // toHighLightIndexFindID before it is stored, because the list holds IDs, not view
                // positions.
                listRxGroupListMember[currentRxGroupList].Add(toHighLightIndexFindID(listRxGroupListMember, currentRxGroupList,
                    listView_RxGroupListUsableMemberSelectedIndex));

                listViewRxGroupListMemberInit(listView_RxGroupListMember, listRxGroupListMember, currentRxGroupList);

                // The new ID was appended, so it is the last row of the rebuilt member view.
                listView_RxGroupListMemberSelectedIndex = listView_RxGroupListMember.Items.Count - 1;
                listView_RxGroupListMember.Items[listView_RxGroupListMemberSelectedIndex].Selected = true;
                listView_RxGroupListMember.Items[listView_RxGroupListMemberSelectedIndex].EnsureVisible();

                int count = listViewRxGroupListUsableMemberInit(listView_RxGroupListUsableMember, listRxGroupListMember, currentRxGroupList);

                if (count > 0)
                {
                    // The moved entry leaves the usable view one item shorter; if it was last, the
                    // index now equals count and steps back, e.g. 5 items with index 4 selected
                    // become 4 items with index 3.
                    if (listView_RxGroupListUsableMemberSelectedIndex == count)
                    {
                        listView_RxGroupListUsableMemberSelectedIndex--;
                    }
                    listView_RxGroupListUsableMember.Items[listView_RxGroupListUsableMemberSelectedIndex].Selected = true;
                    listView_RxGroupListUsableMember.Items[listView_RxGroupListUsableMemberSelectedIndex].EnsureVisible();
                }
            }
        }

        /// <summary>
        /// Removes the selected member from the current receive group list and puts the usable-view
        /// highlight on the entry that just came back.
        /// </summary>
        private void button_RxGroupListMemberDelete_Click(object sender, EventArgs e)
        {
            if (listView_RxGroupListMember.Items.Count <= 0)
                return;

            // The ID is read before RemoveAt, since the entry is gone afterwards and is needed to
            // find its new place in the usable view.
            int id = listRxGroupListMember[currentRxGroupList][listView_RxGroupListMemberSelectedIndex];
            listRxGroupListMember[currentRxGroupList].RemoveAt(listView_RxGroupListMemberSelectedIndex);
            listViewRxGroupListMemberInit(listView_RxGroupListMember, listRxGroupListMember, currentRxGroupList);

            if (listView_RxGroupListMember.Items.Count > 0)
            {
                // Deleting the last row leaves the index one past the end, so it moves to the new
                // last row.
                if (listView_RxGroupListMemberSelectedIndex == listView_RxGroupListMember.Items.Count)
                {
                    listView_RxGroupListMemberSelectedIndex--;
                }
                listView_RxGroupListMember.Items[listView_RxGroupListMemberSelectedIndex].Selected = true;
                listView_RxGroupListMember.Items[listView_RxGroupListMemberSelectedIndex].EnsureVisible();
            }

            int count = listViewRxGroupListUsableMemberInit(listView_RxGroupListUsableMember, listRxGroupListMember, currentRxGroupList);

            listView_RxGroupListUsableMemberSelectedIndex = findHighlightIndex(listRxGroupListMember, currentRxGroupList, id);

            // A position that findHighlightIndex cannot place inside the rebuilt view falls back
            // to the first entry.
            if (listView_RxGroupListUsableMemberSelectedIndex < 0 || listView_RxGroupListUsableMemberSelectedIndex >= count)
            {
                listView_RxGroupListUsableMemberSelectedIndex = 0;
            }
            listView_RxGroupListUsableMember.Items[listView_RxGroupListUsableMemberSelectedIndex].Selected = true;
            listView_RxGroupListUsableMember.Items[listView_RxGroupListUsableMemberSelectedIndex].EnsureVisible();
        }

        /// <summary>
        /// Appends a new scan list under the tree's scan node, picks a free default name and
        /// selects it as the current list.
        /// </summary>
        private void scanListAdd()
        {
            foreach (TreeNode node1 in treeView1.Nodes)
            {
                foreach (TreeNode node2 in node1.Nodes)
                {
                    if (node2.Text == "扫描信息")
                    {
                        // At SCAN_LIST_SIZE lists, nothing is added.
                        if (listScanListName.Count >= SCAN_LIST_SIZE)
                        {
                            return;
                        }

                        string scanListName = "";	//生成扫描列表别名，“扫描列表1—8”

                        // The loop stops at the first number whose name stringCompare reports
                        // false for, so a number freed by a deletion is reused before higher ones;
                        // with lists 1, 2 and 4 present, the new list becomes list 3.
                        for (int i = 1; i <= SCAN_LIST_SIZE; i++)
                        {
                            scanListName = "扫描列表" + i.ToString();

                            if (stringCompare(listScanListName, scanListName) == false)
                            {
                                break;
                            }
                        }

                        TreeNode scanListNode = new TreeNode(scanListName);
                        node2.Nodes.Add(scanListNode);
                        textBox_ScanListName.Text = scanListNode.Text;
                        listScanListName.Add(scanListNode.Text);
                        // The new node is the last child, so its Index equals the position just
                        // appended to listScanListName.
                        currentScanList = scanListNode.Index;
                        comboBox_ScanListSelect.Items.Add(listScanListName[currentScanList]);

                        // A member table is added before listViewScanListInit so the rebuilt view
                        // can find a table at currentScanList.
                        listScanListMemberDataTableAdd();
                        listViewScanListInit();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the scan list whose tree node text matches the name box, keeping the tree, name
        /// list, member tables and combo box aligned by index.
        /// </summary>
        private void scanListDelete()
        {
            foreach (TreeNode node1 in treeView1.Nodes)
            {
                foreach (TreeNode node2 in node1.Nodes)
                {
                    if (node2.Text == "扫描信息")
                    {
                        foreach (TreeNode node3 in node2.Nodes)
                        {
                            // Names are kept unique by the rename check, so at most one node
                            // matches.
                            if (node3.Text == textBox_ScanListName.Text)
                            {
                                // The last remaining scan list cannot be deleted.
                                if (listScanListName.Count <= 1)
                                {
                                    return;
                                }

                                int index = node3.Index;    //先记下索引：节点删除后Index不再可靠(Mono下为0)
                                node2.Nodes.RemoveAt(index);

                                listScanListName.RemoveAt(index);
                                listScanListMember.RemoveAt(index);

                                // Selection moves to the list that slid into the deleted slot, or
                                // to the new last list when the last was deleted; with 3 lists,
                                // deleting index 2 leaves 2 and selects index 1.
                                currentScanList = index;
                                if (currentScanList == listScanListName.Count)
                                {
                                    currentScanList--;
                                }
                                textBox_ScanListName.Text = listScanListName[currentScanList];

                                // Combo entry i+1 is scan list i, because one entry comes before
                                // the names; if the deleted list was the chosen one, the choice
                                // resets to entry 0 before the item is removed.
                                if (comboBox_ScanListSelect.SelectedIndex == index + 1)
                                {
                                    comboBox_ScanListSelect.SelectedIndex = 0;
                                }
                                comboBox_ScanListSelect.Items.RemoveAt(index + 1);
                                // The stored choice is written after the removal so it matches the
                                // combo box's current indexing.
                                dtBaseConfigInfo.Rows[0]["ScanListSelect"] = comboBox_ScanListSelect.SelectedIndex;

                                listViewScanListInit();
                                return;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Navigation targets for the first, previous, next and last buttons.
        /// </summary>
        enum positionSet { First, Up, Down, Last };
        /// <summary>
        /// Changes currentScanList and reloads the name box and list views; Up and Down return
        /// early at either end without refreshing.
        /// </summary>
        private void scanListPosition(positionSet p)
        {
            switch (p)
            {
                case positionSet.First:
                    currentScanList = 0; break;
                case positionSet.Up:
                    {
                        if (currentScanList > 0)
                        {
                            currentScanList--;
                        }
                        else
                        {
                            return;
                        }
                    }
                    break;
                case positionSet.Down:
                    {
                        if (currentScanList < listScanListName.Count - 1)
                        {
                            currentScanList++;
                        }
                        else
                        {
                            return;
                        }
                    }
                    break;
                case positionSet.Last:
                    // At least one list always exists, so Count - 1 is a valid index.
                    currentScanList = listScanListName.Count - 1; break;
                default: break;
            }
            textBox_ScanListName.Text = listScanListName[currentScanList];
            listViewScanListInit();
        }

        private void button_ScanListFirst_Click(object sender, EventArgs e)
        {
            scanListPosition(positionSet.First);
        }

        private void button_ScanListUp_Click(object sender, EventArgs e)
        {
            scanListPosition(positionSet.Up);
        }

        private void button_ScanListDown_Click(object sender, EventArgs e)
        {
            scanListPosition(positionSet.Down);
        }

        private void button_ScanlistLast_Click(object sender, EventArgs e)
        {
            scanListPosition(positionSet.Last);
        }

        private void button_ScanListAdd_Click(object sender, EventArgs e)
        {
            scanListAdd();
        }

        private void button_ScanListDelete_Click(object sender, EventArgs e)
        {
            scanListDelete();
        }

        /// <summary>
        /// Blocks keys that would push the name past its byte limit as measured in GBK, where a
        /// Chinese character takes two bytes and ASCII one.
        /// </summary>
        private void textBox_ScanListName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // At exactly 15 bytes, a two-byte character would make 17, so it is refused unless
            // selected text is about to be replaced; single-byte keys still pass.
            if (Encoding.GetEncoding("GBK").GetByteCount(textBox_ScanListName.Text) == 15)
            {
                if (Encoding.GetEncoding("GBK").GetByteCount(e.KeyChar.ToString()) == 2)
                {
                    if (Encoding.GetEncoding("GBK").GetByteCount(textBox_ScanListName.SelectedText) < 1)
                    {
                        e.Handled = true;
                    }
                }
            }
            else if (Encoding.GetEncoding("GBK").GetByteCount(textBox_ScanListName.Text) >= INPUT_MAX_LENGTH_SIZE)
            {
                // Key code 8 is Backspace, which is always allowed so a full name can be
                // shortened.
                if (e.KeyChar != 8)
                {
                    if (Encoding.GetEncoding("GBK").GetByteCount(e.KeyChar.ToString()) == 2)
                    {
                        // At the limit, a key is accepted only when the selection it replaces is
                        // at least as many bytes as the new character.
                        if (Encoding.GetEncoding("GBK").GetByteCount(textBox_ScanListName.SelectedText) < 2)
                        {
                            e.Handled = true;
                        }
                    }
                    if (Encoding.GetEncoding("GBK").GetByteCount(e.KeyChar.ToString()) == 1)
                    {
                        if (Encoding.GetEncoding("GBK").GetByteCount(textBox_ScanListName.SelectedText) < 1)
                        {
                            e.Handled = true;
                        }
                    }
                }
            }
        }

        private void textBox_ScanListName_Enter(object sender, EventArgs e)
        {
            focusText = textBox_ScanListName.Text;
        }

        /// <summary>
        /// Commits a changed name on focus loss, rejecting names that are too long or already used
        /// by restoring the stored name.
        /// </summary>
        private void textBox_ScanListName_Leave(object sender, EventArgs e)
        {
            if (focusText != textBox_ScanListName.Text)
            {
                // The byte limit is checked again here because text can arrive without passing
                // through KeyPress, for example by pasting.
                if (Encoding.GetEncoding("GBK").GetByteCount(textBox_ScanListName.Text) > INPUT_MAX_LENGTH_SIZE)
                {
                    textBox_ScanListName.Text = listScanListName[currentScanList];
                    MessageBox.Show("输入字数超出范围!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    if (stringCompare(listScanListName, textBox_ScanListName.Text) == false)
                    {
                        // Child 4 of the root is the scan node, the same node
                        // tabControl1_SelectedIndexChanged selects for tab 6; the tree, name list
                        // and combo entry are renamed together.
                        treeView1.Nodes[0].Nodes[4].Nodes[currentScanList].Text = textBox_ScanListName.Text;
                        listScanListName[currentScanList] = textBox_ScanListName.Text;
                        comboBox_ScanListSelect.Items[currentScanList + 1] = listScanListName[currentScanList];
                    }
                    else
                    {
                        textBox_ScanListName.Text = listScanListName[currentScanList];
                        MessageBox.Show("别名已存在!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }

        /// <summary>
        /// Paints selected rows with item colors instead of relying on the control's own highlight,
        /// then records the focused row as the usable selection.
        /// </summary>
        private void listView_ScanListUsableMember_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            foreach (ListViewItem item1 in listView_ScanListUsableMember.Items)
            {
                if (item1 != null)
                {
                    item1.BackColor = SystemColors.Window;
                    item1.ForeColor = Color.Black;
                }
            }

            foreach (ListViewItem item2 in listView_ScanListUsableMember.SelectedItems)
            {
                if (item2 != null)
                {
                    item2.BackColor = SystemColors.MenuHighlight;
                    item2.ForeColor = Color.White;
                }
            }

            // IndexOf yields -1 when no item is focused, which the range check skips, keeping the
            // previous index.
            int temp = listView_ScanListUsableMember.Items.IndexOf(listView_ScanListUsableMember.FocusedItem);

            if (temp >= 0 && temp < listView_ScanListUsableMember.Items.Count)
            {
                listView_ScanListUsableMemberSelectedIndex = temp;
            }
        }

        /// <summary>
        /// A click on empty space clears the selection; the focused item is reselected so an entry
        /// is still marked for the add button.
        /// </summary>
        private void listView_ScanListUsableMember_MouseUp(object sender, MouseEventArgs e)
        {
            if (listView_ScanListUsableMember.SelectedItems.Count == 0)
            {
                if (listView_ScanListUsableMember.FocusedItem != null)
                {
                    // GetItemAt returns null only when the mouse is released away from any item.
                    ListViewItem item = listView_ScanListUsableMember.GetItemAt(e.X, e.Y);
                    if (item == null)
                    {
                        listView_ScanListUsableMember.FocusedItem.Selected = true;
                    }
                }
            }

            int temp = listView_ScanListUsableMember.Items.IndexOf(listView_ScanListUsableMember.FocusedItem);

            if (temp >= 0 && temp < listView_ScanListUsableMember.Items.Count)
            {
                listView_ScanListUsableMemberSelectedIndex = temp;
            }
        }

        /// <summary>
        /// Same painting and index tracking as the usable view, for the current list's members.
        /// </summary>
        private void listView_ScanListMember_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            foreach (ListViewItem item1 in listView_ScanListMember.Items)
            {
                if (item1 != null)
                {
                    item1.BackColor = SystemColors.Window;
                    item1.ForeColor = Color.Black;
                }
            }

            foreach (ListViewItem item2 in listView_ScanListMember.SelectedItems)
            {
                if (item2 != null)
                {
                    item2.BackColor = SystemColors.MenuHighlight;
                    item2.ForeColor = Color.White;
                }
            }

            int temp = listView_ScanListMember.Items.IndexOf(listView_ScanListMember.FocusedItem);

            if (temp >= 0 && temp < listView_ScanListMember.Items.Count)
            {
                listView_ScanListMemberSelectedIndex = temp;
            }
        }

        /// <summary>
        /// Keeps one member selected after a click on empty space, as in the usable view's handler.
        /// </summary>
        private void listView_ScanListMember_MouseUp(object sender, MouseEventArgs e)
        {
            if (listView_ScanListMember.SelectedItems.Count == 0)
            {
                if (listView_ScanListMember.FocusedItem != null)
                {
                    ListViewItem item = listView_ScanListMember.GetItemAt(e.X, e.Y);
                    if (item == null)
                    {
                        listView_ScanListMember.FocusedItem.Selected = true;
                    }
                }
            }

            int temp = listView_ScanListMember.Items.IndexOf(listView_ScanListMember.FocusedItem);

            if (temp >= 0 && temp < listView_ScanListMember.Items.Count)
            {
                listView_ScanListMemberSelectedIndex = temp;
            }
        }

        /// <summary>
        /// Adds the highlighted usable channel to the current scan list as a zone and channel index
        /// pair.
        /// </summary>
        private void button_ScanListMemberAdd_Click(object sender, EventArgs e)
        {
            // A list already holding SCAN_LIST_MEMBER_SIZE rows ignores the click.
            if (listScanListMember[currentScanList].Rows.Count >= SCAN_LIST_MEMBER_SIZE)
            {
                return;
            }

            if (listView_ScanListUsableMember.Items.Count > 0)
            {
                // Usable items are shown as zone name, '-', channel name; for text "A-B", A is
                // looked up in listZoneName and B among that zone's channel names.
                string[] itemStrings = listView_ScanListUsableMember.Items[listView_ScanListUsableMemberSelectedIndex].Text.Split('-');

                DataRow row = listScanListMember[currentScanList].NewRow();
                int zoneIndex = findStringIndex(listZoneName, itemStrings[0]);
                row["Zone"] = zoneIndex;
                // The channel name is searched only within the zone just found, since channel
                // names are held per zone.
                row["Channel"] = findStringIndex(listChannelName[zoneIndex], itemStrings[1]);
                listScanListMember[currentScanList].Rows.Add(row);

                listViewScanListMemberInit(listView_ScanListMember, listScanListMember, currentScanList);

                // The new row was appended, so it is the last row of the rebuilt member view.
                listView_ScanListMemberSelectedIndex = listView_ScanListMember.Items.Count - 1;
                listView_ScanListMember.Items[listView_ScanListMemberSelectedIndex].Selected = true;
                listView_ScanListMember.Items[listView_ScanListMemberSelectedIndex].EnsureVisible();

                int count = listViewScanListUsableMemberInit(listView_ScanListUsableMember, listScanListMember, currentScanList);

                if (count > 0)
                {
                    // The added channel leaves the usable view, so a selection that was on its
                    // last item steps back by one.
                    if (listView_ScanListUsableMemberSelectedIndex == count)
                    {
                        listView_ScanListUsableMemberSelectedIndex--;
                    }
                    listView_ScanListUsableMember.Items[listView_ScanListUsableMemberSelectedIndex].Selected = true;
                    listView_ScanListUsableMember.Items[listView_ScanListUsableMemberSelectedIndex].EnsureVisible();
                }
            }
        }

        /// <summary>
        /// Removes the selected member from the current scan list and highlights the channel where
        /// it reappears in the usable view.
        /// </summary>
        private void button_ScanListMemberDelete_Click(object sender, EventArgs e)
        {
            if (listView_ScanListMember.Items.Count <= 0)
                return;

            // Zone and channel are read from columns 0 and 1 before the row is removed, since they
            // locate the returning entry afterwards.
            int zone = Convert.ToInt32(listScanListMember[currentScanList].Rows[listView_ScanListMemberSelectedIndex][0]);
            int channle = Convert.ToInt32(listScanListMember[currentScanList].Rows[listView_ScanListMemberSelectedIndex][1]);

            listScanListMember[currentScanList].Rows.RemoveAt(listView_ScanListMemberSelectedIndex);
            listViewScanListMemberInit(listView_ScanListMember, listScanListMember, currentScanList);

            if (listView_ScanListMember.Items.Count > 0)
            {
                // Deleting the last row leaves the index one past the end, so it moves to the new
                // last row.
                if (listView_ScanListMemberSelectedIndex == listView_ScanListMember.Items.Count)
                {
                    listView_ScanListMemberSelectedIndex--;
                }
                listView_ScanListMember.Items[listView_ScanListMemberSelectedIndex].Selected = true;
                listView_ScanListMember.Items[listView_ScanListMemberSelectedIndex].EnsureVisible();
            }

            int count = listViewScanListUsableMemberInit(listView_ScanListUsableMember, listScanListMember, currentScanList);

            listView_ScanListUsableMemberSelectedIndex = findHighlightIndex(listScanListMember, currentScanList, zone, channle);

            // A position findHighlightIndex cannot place inside the rebuilt view falls back to the
            // first entry.
            if (listView_ScanListUsableMemberSelectedIndex < 0 || listView_ScanListUsableMemberSelectedIndex >= count)
            {
                listView_ScanListUsableMemberSelectedIndex = 0;
            }
            listView_ScanListUsableMember.Items[listView_ScanListUsableMemberSelectedIndex].Selected = true;
            listView_ScanListUsableMember.Items[listView_ScanListUsableMemberSelectedIndex].EnsureVisible();
        }
        private void comboBox_ScanListSelect_Leave(object sender, EventArgs e)
        {
            // Stored as a combo index, where 0 is the leading entry and i+1 is scan list i.
            dtBaseConfigInfo.Rows[0]["ScanListSelect"] = comboBox_ScanListSelect.SelectedIndex;
        }

        /// <summary>
        /// Moves focus to the active tab's group box, which fires Leave on any edited field and so
        /// commits its text; tab 3 maps to groupBox14 and tab 4 to groupBox12, so box numbers do
        /// not follow tab order.
        /// </summary>
        private void tabPageSetFocus()
        {
            switch (tabControl1.SelectedIndex)
            {
                case 0: groupBox1.Focus(); break;
                case 1: groupBox2.Focus(); break;
                case 2: groupBox7.Focus(); break;
                case 3: groupBox14.Focus(); break;
                case 4: groupBox12.Focus(); break;
                case 5: groupBox15.Focus(); break;
                case 6: groupBox13.Focus(); break;
                default: break;
            }
        }

        private void tabPage_Click(object sender, EventArgs e)
        {
            tabPageSetFocus();
        }

        private void toolStrip1_Click(object sender, EventArgs e)
        {
            tabPageSetFocus();
        }

        private void menuStrip1_Click(object sender, EventArgs e)
        {
            tabPageSetFocus();
        }

        private void statusStrip1_Click(object sender, EventArgs e)
        {
            tabPageSetFocus();
        }

        /// <summary>
        /// Keeps the tree selection in step with the tab: tabs 0 to 2 map to root children 0 to 2,
        /// tabs 3 to 5 to the three children of node 3, and tab 6 to node 4.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (tabControl1.SelectedIndex)
            {
                case 0: treeView1.SelectedNode = treeView1.Nodes[0].Nodes[0]; break;
                case 1: treeView1.SelectedNode = treeView1.Nodes[0].Nodes[1]; break;
                case 2: treeView1.SelectedNode = treeView1.Nodes[0].Nodes[2]; break;
                case 3: treeView1.SelectedNode = treeView1.Nodes[0].Nodes[3].Nodes[0]; break;
                // The receive group list and scan list tabs rebuild their views on entry so they
                // show the current data.
                case 4: treeView1.SelectedNode = treeView1.Nodes[0].Nodes[3].Nodes[1]; listViewRxGroupListInit(); break;
                case 5: treeView1.SelectedNode = treeView1.Nodes[0].Nodes[3].Nodes[2]; break;
                case 6: treeView1.SelectedNode = treeView1.Nodes[0].Nodes[4]; listViewScanListInit(); break;
                default: break;
            }
        }
        //显示密码
        private void button_DisplayPassword_Click(object sender, EventArgs e)
        {
            // PasswordChar '\0' turns masking off, so each click toggles between plain and masked
            // text and relabels the button.
            if (textBox_ChangePassword.PasswordChar == '*')
            {
                textBox_ChangePassword.PasswordChar = '\0';
                button_DisplayPassword.Text = "隐藏密码";
            }
            else
            {
                textBox_ChangePassword.PasswordChar = '*';
                button_DisplayPassword.Text = "显示密码";
            }
        }
        //更改密码
        private void checkBox_ChangePasswordEn_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is stored in row 0 and also enables or disables the password box and the
            // show button together.
            dtDeviceInfo.Rows[0]["ChangePasswordEn"] = checkBox_ChangePasswordEn.Checked;
            textBox_ChangePassword.Enabled = checkBox_ChangePasswordEn.Checked;
            button_DisplayPassword.Enabled = checkBox_ChangePasswordEn.Checked;
        }
        //编程密码
        private void textBox_ProgramPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only ASCII letters, digits and Backspace (code 8) are accepted as typed input.
            if (((e.KeyChar >= 'a' && e.KeyChar <= 'z') || (e.KeyChar >= 'A' && e.KeyChar <= 'Z') || (e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == 8)))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void textBox_ProgramPassword_Leave(object sender, EventArgs e)
        {
            // The program password is copied into the device table when the box loses focus, not
            // on each key.
            dtDeviceInfo.Rows[0]["ProgramPassword"] = textBox_ProgramPassword.Text;
        }
        //更改密码
        private void textBox_ChangePassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same filter as the program password: ASCII letters, digits and Backspace only.
            if (((e.KeyChar >= 'a' && e.KeyChar <= 'z') || (e.KeyChar >= 'A' && e.KeyChar <= 'Z') || (e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == 8)))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void textBox_ChangePassword_Leave(object sender, EventArgs e)
        {
            // Copies the new password into row 0 of the device table on focus loss.
            dtDeviceInfo.Rows[0]["ChangePassword"] = textBox_ChangePassword.Text;
        }
    }
}
