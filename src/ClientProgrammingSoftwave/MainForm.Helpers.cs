/*
 * Loads one channel's stored settings into the channel editor, checks lists and grids for
 * duplicate names and contact IDs, and fills the member and "usable" list views for receive group
 * lists and scan lists. The group-list code reads dtLinkman and the scan-list code reads
 * listZoneName, listChannelName and the per-list member tables. Each usable list is built by the
 * same filtered walk that toHighLightIndexFindID and findHighlightIndex repeat, so a position in
 * one matches a position in the other. The remaining helpers join table rows or lists into
 * comma-separated export text and build a minimal default configuration when nothing is loaded.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Collections.Generic;
using System.Linq;

namespace ClientProgrammingSoftwave
{
    public partial class MainForm : Form
    {
        //-------------------------------------------------------------
        private void getListChannelInfo(int zone, int channel)
        {
            // Reads row `channel` of the zone's table and pushes each field into its control. Each
            // combo-backed field is a stored index: if it is not below the combo's item count, a
            // default index is selected and written back into the row, so table and form stay in
            // agreement.
            textBox_RxFreq.Text = Convert.ToString(listChannelInfo[zone].Rows[channel]["RxFreq"]);                 //接收频率
            textBox_TxFreq.Text = Convert.ToString(listChannelInfo[zone].Rows[channel]["TxFreq"]);                 //发射频率

            // Only the upper bound is tested. For example, a stored 5 with a four-item combo falls
            // back to index 1 here, and row WorkMode becomes 1.
            if (Convert.ToInt32(listChannelInfo[zone].Rows[channel]["WorkMode"])
                < comboBox_WorkMode.Items.Count)                                                                     //工作模式
            {
                comboBox_WorkMode.SelectedIndex = Convert.ToInt32(listChannelInfo[zone].Rows[channel]["WorkMode"]);
            }
            else
            {
                // WorkMode, PowerLevel and BandWidth fall back to index 1. The other combos fall
                // back to index 0.
                comboBox_WorkMode.SelectedIndex = 1;
                listChannelInfo[zone].Rows[channel]["WorkMode"] = comboBox_WorkMode.SelectedIndex;
            }

            if (Convert.ToInt32(listChannelInfo[zone].Rows[channel]["PowerLevel"])
                < comboBox_PowerLevel.Items.Count)                                                                   //功率
            {
                comboBox_PowerLevel.SelectedIndex = Convert.ToInt32(listChannelInfo[zone].Rows[channel]["PowerLevel"]);
            }
            else
            {
                comboBox_PowerLevel.SelectedIndex = 1;
                listChannelInfo[zone].Rows[channel]["PowerLevel"] = comboBox_PowerLevel.SelectedIndex;
            }

            if (Convert.ToInt32(listChannelInfo[zone].Rows[channel]["TxLimit"]) 
                < comboBox_TxLimit.Items.Count)                                                                      //TX限时
            {
                comboBox_TxLimit.SelectedIndex = Convert.ToInt32(listChannelInfo[zone].Rows[channel]["TxLimit"]);
            }
            else
            {
                comboBox_TxLimit.SelectedIndex = 0;
                listChannelInfo[zone].Rows[channel]["TxLimit"] = comboBox_TxLimit.SelectedIndex;
            }

            if (Convert.ToInt32(listChannelInfo[zone].Rows[channel]["Rx_CC"]) 
                < comboBox_Rx_CC.Items.Count)                                                                        //CC接收
            {
                comboBox_Rx_CC.SelectedIndex = Convert.ToInt32(listChannelInfo[zone].Rows[channel]["Rx_CC"]);
            }
            else
            {
                comboBox_Rx_CC.SelectedIndex = 0;
                listChannelInfo[zone].Rows[channel]["Rx_CC"] = comboBox_Rx_CC.SelectedIndex;
            }

            if (Convert.ToInt32(listChannelInfo[zone].Rows[channel]["Tx_CC"])
                < comboBox_Tx_CC.Items.Count)                                                                        //CC发射
            {
                comboBox_Tx_CC.SelectedIndex = Convert.ToInt32(listChannelInfo[zone].Rows[channel]["Tx_CC"]);
            }
            else
            {
                comboBox_Tx_CC.SelectedIndex = 0;
                listChannelInfo[zone].Rows[channel]["Tx_CC"] = comboBox_Tx_CC.SelectedIndex;
            }

            if (Convert.ToInt32(listChannelInfo[zone].Rows[channel]["TxLinkman"])
                < comboBox_TxLinkman.Items.Count)                                                                    //联系人
            {
                comboBox_TxLinkman.SelectedIndex = Convert.ToInt32(listChannelInfo[zone].Rows[channel]["TxLinkman"]);
            }
            else
            {
                comboBox_TxLinkman.SelectedIndex = 0;
                listChannelInfo[zone].Rows[channel]["TxLinkman"] = comboBox_TxLinkman.SelectedIndex;
            }

            if (Convert.ToInt32(listChannelInfo[zone].Rows[channel]["RxGroupList"])
                < comboBox_RxGroupList.Items.Count)                                                                  //接收组列表
            {
                comboBox_RxGroupList.SelectedIndex = Convert.ToInt32(listChannelInfo[zone].Rows[channel]["RxGroupList"]);
            }
            else
            {
                comboBox_RxGroupList.SelectedIndex = 0;
                listChannelInfo[zone].Rows[channel]["RxGroupList"] = comboBox_RxGroupList.SelectedIndex;
            }

            checkBox_VoiceEncryptEnable.Checked = Convert.ToBoolean(listChannelInfo[zone].Rows[channel]["VoiceEncryptEnable"]);         //加密
            // The key spinner is editable only while encryption is ticked. Its value is still
            // loaded when it is disabled, so the stored key survives a toggle.
            numericUpDown_VoiceEncrypt.Enabled = checkBox_VoiceEncryptEnable.Checked;
            // NumericUpDown.Value throws ArgumentOutOfRangeException when the stored number lies
            // outside the control's Minimum/Maximum range.
            numericUpDown_VoiceEncrypt.Value = Convert.ToInt32(listChannelInfo[zone].Rows[channel]["VoiceEncrypt"]);

            if (Convert.ToInt32(listChannelInfo[zone].Rows[channel]["SlotSelect"])
                < comboBox_SlotSelect.Items.Count)                                                                    //时隙选择
            {
                comboBox_SlotSelect.SelectedIndex = Convert.ToInt32(listChannelInfo[zone].Rows[channel]["SlotSelect"]);
            }
            else
            {
                comboBox_SlotSelect.SelectedIndex = 0;
                listChannelInfo[zone].Rows[channel]["SlotSelect"] = comboBox_SlotSelect.SelectedIndex;
            }

            checkBox_TDMA.Checked = Convert.ToBoolean(listChannelInfo[zone].Rows[channel]["TDMA"]);                 //TDMA

            if (Convert.ToInt32(listChannelInfo[zone].Rows[channel]["RxSubType"]) < comboBox_RxSubType.Items.Count)        //接收静噪
            {
                comboBox_RxSubType.SelectedIndex = Convert.ToInt32(listChannelInfo[zone].Rows[channel]["RxSubType"]);
            }
            else
            {
                comboBox_RxSubType.SelectedIndex = 0;
                listChannelInfo[zone].Rows[channel]["RxSubType"] = comboBox_RxSubType.SelectedIndex;
            }
            // Both tone texts are loaded whatever the squelch type is. The switch below only
            // decides which of them the user may edit.
            comboBox_Rx_CTCSS.Text = Convert.ToString(listChannelInfo[zone].Rows[channel]["Rx_CTCSS"]);
            comboBox_Rx_DCS.Text = Convert.ToString(listChannelInfo[zone].Rows[channel]["Rx_DCS"]);
            // Sub-type 0 locks both tone boxes, 1 enables only CTCSS, and 2 or 3 enable only DCS.
            // Any other index leaves the enabled states as they were.
            switch (comboBox_RxSubType.SelectedIndex)
            {
                case 0:
                    comboBox_Rx_CTCSS.Enabled = false;
                    comboBox_Rx_DCS.Enabled = false;
                    break;
                case 1:
                    comboBox_Rx_CTCSS.Enabled = true;
                    comboBox_Rx_DCS.Enabled = false;
                    break;
                case 2:
                case 3:
                    comboBox_Rx_CTCSS.Enabled = false;
                    comboBox_Rx_DCS.Enabled = true;
                    break;
                default: break;
            }

            if (Convert.ToInt32(listChannelInfo[zone].Rows[channel]["TxSubType"]) < comboBox_TxSubType.Items.Count)        //发射静噪
            {
                comboBox_TxSubType.SelectedIndex = Convert.ToInt32(listChannelInfo[zone].Rows[channel]["TxSubType"]);
            }
            else
            {
                comboBox_TxSubType.SelectedIndex = 0;
                listChannelInfo[zone].Rows[channel]["TxSubType"] = comboBox_TxSubType.SelectedIndex;
            }
            comboBox_Tx_CTCSS.Text = Convert.ToString(listChannelInfo[zone].Rows[channel]["Tx_CTCSS"]);
            comboBox_Tx_DCS.Text = Convert.ToString(listChannelInfo[zone].Rows[channel]["Tx_DCS"]);
            // Same mapping as the receive side: 0 disables both, 1 enables CTCSS, and 2 or 3
            // enable DCS.
            switch (comboBox_TxSubType.SelectedIndex)
            {
                case 0:
                    comboBox_Tx_CTCSS.Enabled = false;
                    comboBox_Tx_DCS.Enabled = false;
                    break;
                case 1:
                    comboBox_Tx_CTCSS.Enabled = true;
                    comboBox_Tx_DCS.Enabled = false;
                    break;
                case 2:
                case 3:
                    comboBox_Tx_CTCSS.Enabled = false;
                    comboBox_Tx_DCS.Enabled = true;
                    break;
                default: break;
            }

            if (Convert.ToInt32(listChannelInfo[zone].Rows[channel]["BandWidth"])
                < comboBox_BandWidth.Items.Count)                                                                    //带宽
            {
                comboBox_BandWidth.SelectedIndex = Convert.ToInt32(listChannelInfo[zone].Rows[channel]["BandWidth"]);
            }
            else
            {
                comboBox_BandWidth.SelectedIndex = 1;
                listChannelInfo[zone].Rows[channel]["BandWidth"] = comboBox_BandWidth.SelectedIndex;
            }

            checkBox_Compand.Checked = Convert.ToBoolean(listChannelInfo[zone].Rows[channel]["Compand"]);                   //压扩
            checkBox_Emphasize.Checked = Convert.ToBoolean(listChannelInfo[zone].Rows[channel]["Emphasize"]);               //加重

            checkBox_OnlyRx.Checked = Convert.ToBoolean(listChannelInfo[zone].Rows[channel]["OnlyRx"]);                     //单收
        }
        /**************************************************************************************
         * 函数名：stringCompare(List<string> listStr, string str)
         * 功能：判断字符串列表中是否有相同字符串
        **************************************************************************************/
        private bool stringCompare(List<string> listStr, string str)
        {
            // Case-sensitive exact match against each entry. The method returns on the first hit,
            // and an empty list gives false.
            for (int i = 0; i < listStr.Count; i++)
            {
                if (listStr[i] == str)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Checks one grid column for an exact string. Rows whose cell has no value are skipped, so
        /// unset cells never count as a match.
        /// </summary>
        private bool stringCompare(DataGridView dgv, int column, string str)
        {
            string tmp = "";
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                if (dgv.Rows[i].Cells[column].Value == null) continue;
                tmp = dgv.Rows[i].Cells[column].Value.ToString();
                if (tmp == str)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// DataTable version of the same check. A DBNull cell turns into an empty string through
        /// ToString, so null and empty cells are both skipped, and searching for "" always gives
        /// false.
        /// </summary>
        private bool stringCompare(DataTable dt, int column, string str)
        {
            string tmp = "";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i][column].ToString() == "") continue;
                tmp = dt.Rows[i][column].ToString();
                if (tmp == str)
                {
                    return true;
                }
            }
            return false;
        }

        /**************************************************************************************
         * 函数名：ID_Compare(DataGridView dgv, string type, int id)
         * 功能：判断联系人中是否有重复ID
        **************************************************************************************/
        private bool ID_Compare(DataGridView dgv, string type, int id)
        {
            string cType = "";
            int cId;
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                if (dgv.Rows[i].Cells[1].Value == null) continue;
                cType = dgv.Rows[i].Cells[1].Value.ToString();
                if (cType == type)
                {
                    if (dgv.Rows[i].Cells[2].Value == null) continue;
                    cId = Convert.ToInt32(dgv.Rows[i].Cells[2].Value);
                    if (cId == id)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Same rule as the grid version, applied to a DataTable. Empty or DBNull type and ID cells
        /// are skipped.
        /// </summary>
        private bool ID_Compare(DataTable dt, string type, int id)
        {
            string cType = "";
            int cId;
            for (int i = 0; i < dt.Rows.Count; i++)
            {                
                if (dt.Rows[i][1].ToString() == "") continue;
                cType = dt.Rows[i][1].ToString();
                if (cType == type)
                {                    
                    if (dt.Rows[i][2].ToString() == "") continue;
                    cId = Convert.ToInt32(dt.Rows[i][2]);
                    if (cId == id)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /**************************************************************************************
         * 函数名：linkmanCompare(int index)
         * 功能：判断联系人是否有重复，修改联系人
        **************************************************************************************/
        private void linkmanCompare(int index)
        {
            string name = "";
            // Picks the lowest "联系人N" name, N from 1 to LINKMAN_SIZE, that no grid row uses yet.
            // The check includes row `index` itself. If 联系人1 and 联系人2 exist, the row gets 联系人3.
            // When every candidate is taken, `name` keeps the last one tried.
            for (int i = 1; i <= LINKMAN_SIZE; i++)
            {
                name = "联系人" + i;
                if (stringCompare(dataGridView1, 0, name) == false)
                {
                    break;
                }
            }
            dataGridView1.Rows[index].Cells[0].Value = name;

            // The type must be set before the ID search, because ID_Compare only looks for clashes
            // among rows of this same type.
            dataGridView1.Rows[index].Cells[1].Value = Column2.Items[1];
            int id = 1;
            // Takes the lowest ID from 1 to LINKMAN_SIZE that is free within the chosen type. If
            // IDs 1 and 3 exist, the row gets 2.
            for (int i = 1; i <= LINKMAN_SIZE; i++)
            {
                id = i;
                if (ID_Compare(dataGridView1, dataGridView1.Rows[index].Cells[1].Value.ToString(), id) == false)
                {
                    break;
                }
            }
            dataGridView1.Rows[index].Cells[2].Value = id.ToString();
        }
        /**************************************************************************************
         * 函数名：listViewRxGroupListMemberInit(ListView lv, List<List<int>> member, int index)
         * 功能：接收组列表成员初始化
        **************************************************************************************/
        private void listViewRxGroupListMemberInit(ListView lv, List<List<int>> member, int index)
        {
            lv.BeginUpdate();
            lv.Items.Clear();
            // `i` only moves forward when a group-call (组呼) contact with the member's ID is found.
            // Otherwise the member ID is removed from the list in place, and the same `i` then
            // points at the next ID. The loop therefore both fills the view and drops stale IDs
            // from `member[index]`.
            for (int i = 0; i < member[index].Count; )
            {
                int j;
                for (j = 0; j < dtLinkman.Rows.Count; j++)
                {
                    if (dtLinkman.Rows[j][1].ToString() == "组呼")
                    {
                        // Contacts are matched on column 2 (ID) and listed by column 0 (name).
                        // Only the first group-call contact with a given ID is used.
                        if (Convert.ToInt32(dtLinkman.Rows[j][2]) == member[index][i])
                        {
                            ListViewItem lst = new ListViewItem();
                            lst.Text = dtLinkman.Rows[j][0].ToString();
                            lv.Items.Add(lst);
                            i++;
                            break;
                        }
                    }
                }
                // `j` reaches the row count only when the inner loop never hit `break`, which
                // means no contact matched.
                if (j == dtLinkman.Rows.Count)
                {
                    member[index].RemoveAt(i);
                }
            }
            lv.EndUpdate();
        }
        /**************************************************************************************
         * 函数名：listViewRxGroupListUsableMemberInit(ListView lv, List<List<int>> member, int index)
         * 功能：接收组列表可用成员初始化
        **************************************************************************************/
        private int listViewRxGroupListUsableMemberInit(ListView lv, List<List<int>> member, int index)
        {
            // Lists, in dtLinkman order, every group-call contact whose ID is not in
            // `member[index]`, and returns how many were added. For example, with group IDs 5, 7
            // and 9 and members [7], the view shows the contacts with IDs 5 and 9 and the method
            // returns 2.
            lv.BeginUpdate();
            lv.Items.Clear();
            int cnt = 0;
            for (int i = 0; i < dtLinkman.Rows.Count; i++)
            {
                if (dtLinkman.Rows[i][1].ToString() == "组呼")
                {
                    int j = 0;
                    for (j = 0; j < member[index].Count; j++)
                    {
                        if (Convert.ToInt32(dtLinkman.Rows[i][2]) == member[index][j])
                        {
                            break;
                        }
                    }
                    if (j == member[index].Count)
                    {
                        ListViewItem lst = new ListViewItem();
                        lst.Text = dtLinkman.Rows[i][0].ToString();
                        lv.Items.Add(lst);
                        cnt++;
                    }
                }
            }
            lv.EndUpdate();
            return cnt;
        }
        /********************************************************************
         * function：listViewRxGroupListInit()
         * description：接收组列表初始化
        ********************************************************************/
        private void listViewRxGroupListInit()
        {
            // The usable list is built first, while the member list may still hold stale IDs. That
            // does not change the result, because any stale ID matches no group-call contact and
            // so cannot exclude one.
            int cnt = listViewRxGroupListUsableMemberInit(listView_RxGroupListUsableMember, listRxGroupListMember, currentRxGroupList);
            // When a list is non-empty, its first item is selected and scrolled into view. The
            // stored selected-index field is reset to 0 to match.
            if (cnt > 0)
            {
                listView_RxGroupListUsableMemberSelectedIndex = 0;
                listView_RxGroupListUsableMember.Items[listView_RxGroupListUsableMemberSelectedIndex].Selected = true;
                listView_RxGroupListUsableMember.Items[listView_RxGroupListUsableMemberSelectedIndex].EnsureVisible();
            }

            // Building the member view also removes member IDs that no longer have a group-call
            // contact, so listRxGroupListMember is cleaned from this point on.
            listViewRxGroupListMemberInit(listView_RxGroupListMember, listRxGroupListMember, currentRxGroupList);
            if (listView_RxGroupListMember.Items.Count > 0)
            {
                listView_RxGroupListMemberSelectedIndex = 0;
                listView_RxGroupListMember.Items[listView_RxGroupListMemberSelectedIndex].Selected = true;
                listView_RxGroupListMember.Items[listView_RxGroupListMemberSelectedIndex].EnsureVisible();
            }
        }
        /**************************************************************************************
         * 函数名：toHighLightIndexFindID(List<List<int>> member, int index, int highLightIndex)
         * 功能：寻找可用成员序列序号根据可加亮序列找出相应的ID
        **************************************************************************************/
        private int toHighLightIndexFindID(List<List<int>> member, int index, int highLightIndex)
        {
            // Maps a position in the usable list back to a contact ID, walking the same filter and
            // order as listViewRxGroupListUsableMemberInit. With group IDs 5, 7 and 9 and members
            // [7], highLightIndex 1 gives 9. A position past the end gives -1.
            int cnt = 0;
            for (int i = 0; i < dtLinkman.Rows.Count; i++)
            {
                if (dtLinkman.Rows[i][1].ToString() == "组呼")
                {
                    int j = 0;
                    for (j = 0; j < member[index].Count; j++)
                    {
                        if (Convert.ToInt32(dtLinkman.Rows[i][2]) == member[index][j])
                        {
                            break;
                        }
                    }
                    if (j == member[index].Count)
                    {
                        if (cnt == highLightIndex)
                        {
                            return Convert.ToInt32(dtLinkman.Rows[i][2]);
                        }
                        cnt++;
                    }
                }
            }
            return -1;
        }
        /**************************************************************************************
         * 函数名：listViewScanListMemberInit(ListView lv, List<DataTable> member, int index)
         * 功能：扫描列表成员初始化
        **************************************************************************************/
        private void listViewScanListMemberInit(ListView lv, List<DataTable> member, int index)
        {
            // Each member row holds a zone index in column 0 and a channel index in column 1. Each
            // row is shown as "zone name-channel name", in member-table order.
            lv.BeginUpdate();
            lv.Items.Clear();

            for (int i = 0; i < member[index].Rows.Count; i++)
            {
                // Both indices are used directly on listZoneName and listChannelName, so a row
                // pointing at a zone or channel that does not exist throws.
                int i_zone = Convert.ToInt32(member[index].Rows[i][0]);
                int i_channal = Convert.ToInt32(member[index].Rows[i][1]);
                ListViewItem lst = new ListViewItem();
                lst.Text = listZoneName[i_zone] + "-" + listChannelName[i_zone][i_channal];
                lv.Items.Add(lst);
            }

            lv.EndUpdate();
        }
        /**************************************************************************************
         * 函数名：listViewScanListUsableMemberInit(ListView lv, List<DataTable> member, int index)
         * 功能：扫描列表可用成员初始化
        **************************************************************************************/
        private int listViewScanListUsableMemberInit(ListView lv, List<DataTable> member, int index)
        {
            // Walks every zone and then every channel in it, listing each zone/channel pair not
            // found in the member table, and returns the count. For example, with zone 0 holding
            // two channels, zone 1 holding one, and member (0,1), the view shows (0,0) and (1,0)
            // and the method returns 2.
            lv.BeginUpdate();
            lv.Items.Clear();
            int cnt = 0;
            for (int i = 0; i < listZoneName.Count; i++)
            {
                for (int j = 0; j < listChannelName[i].Count; j++)
                {
                    int k;
                    for (k = 0; k < member[index].Rows.Count; k++)
                    {
                        if (i == Convert.ToInt32(member[index].Rows[k][0]) && j == Convert.ToInt32(member[index].Rows[k][1]))
                        {
                            break;
                        }
                    }
                    if (k == listScanListMember[index].Rows.Count)
                    {
                        ListViewItem lst = new ListViewItem();
                        lst.Text = listZoneName[i] + "-" + listChannelName[i][j];
                        lv.Items.Add(lst);
                        cnt++;
                    }
                }
            }

            lv.EndUpdate();
            return cnt;
        }
        /**************************************************************************************
         * 函数名：listViewScanListInit()
         * 功能：扫描列表初始化
        **************************************************************************************/
        private void listViewScanListInit()
        {
            // Same order as the receive group list: the usable view first, then the member view.
            // Each non-empty list has its first item selected and scrolled into view.
            int cnt = listViewScanListUsableMemberInit(listView_ScanListUsableMember, listScanListMember, currentScanList);
            if (cnt > 0)
            {
                listView_ScanListUsableMemberSelectedIndex = 0;
                listView_ScanListUsableMember.Items[listView_ScanListUsableMemberSelectedIndex].Selected = true;
                listView_ScanListUsableMember.Items[listView_ScanListUsableMemberSelectedIndex].EnsureVisible();
            }

            listViewScanListMemberInit(listView_ScanListMember, listScanListMember, currentScanList);
            if (listView_ScanListMember.Items.Count > 0)
            {
                listView_ScanListMemberSelectedIndex = 0;
                listView_ScanListMember.Items[listView_ScanListMemberSelectedIndex].Selected = true;
                listView_ScanListMember.Items[listView_ScanListMemberSelectedIndex].EnsureVisible();
            }
        }

        /**************************************************************************************
         * 函数名：findHighlightIndex(List<List<int>> member, int index, int id)
         * 功能：找出可加亮的序号
        **************************************************************************************/
        private int findHighlightIndex(List<List<int>> member, int index, int id)
        {
            // Returns the position the group-call contact with `id` has in the usable list, or
            // would have if it were not a member. Only usable contacts before it are counted. With
            // group IDs 5, 7 and 9 and members [7], id 9 gives 1 and id 7 also gives 1. An id with
            // no group-call contact gives -1.
            int cnt = 0;
            for (int i = 0; i < dtLinkman.Rows.Count; i++)
            {
                if (dtLinkman.Rows[i][1].ToString() == "组呼")
                {
                    if (Convert.ToInt32(dtLinkman.Rows[i][2]) == id)
                    {
                        return cnt;
                    }
                    int j = 0;
                    for (j = 0; j < member[index].Count; j++)
                    {
                        if (Convert.ToInt32(dtLinkman.Rows[i][2]) == member[index][j])
                        {
                            break;
                        }
                    }
                    if (j == member[index].Count)
                    {
                        cnt++;
                    }
                }
            }
            return -1;
        }
        /**************************************************************************************
         * 函数名：findHighlightIndex(List<DataTable> member, int index, int zone, int channel)
         * 功能：找出可加亮的序号
        **************************************************************************************/
        private int findHighlightIndex(List<DataTable> member, int index, int zone, int channel)
        {
            // Scan-list equivalent of the ID version. It counts usable zone/channel pairs that
            // come before (zone, channel) in zone-then-channel order. With zone 0 holding channels
            // 0 and 1, zone 1 holding channel 0, and member (0,1), the pair (1,0) gives 1. A pair
            // outside the lists gives -1.
            int cnt = 0;
            for (int i = 0; i < listZoneName.Count; i++)
            {
                for (int j = 0; j < listChannelName[i].Count; j++)
                {
                    if (i == zone && j == channel)
                    {
                        return cnt;
                    }
                    int k;
                    for (k = 0; k < member[index].Rows.Count; k++)
                    {
                        if (i == Convert.ToInt32(member[index].Rows[k][0]) && j == Convert.ToInt32(member[index].Rows[k][1]))
                        {
                            break;
                        }
                    }
                    if (k == listScanListMember[index].Rows.Count)
                    {
                        cnt++;
                    }
                }
            }
            return -1;
        }
        /***********************文件导出使用函数**********************/
        private string fileDataFormat(DataTable dt, int index)
        {
            // Joins every cell of row `index` with commas, with none after the last cell. A row A,
            // B, C becomes "A,B,C". Values are written as they are, with no quoting.
            string fileData = "";
            for (int j = 0; j < dt.Columns.Count - 1; j++)
            {
                fileData += dt.Rows[index][j].ToString();
                fileData += ",";
            }
            fileData += dt.Rows[index][dt.Columns.Count - 1];
            return fileData;
        }
        private string fileDataFormat(DataTable dt, int index, string split)
        {
            // Same join as the comma version, but with a caller-chosen separator placed between
            // cells.
            string fileData = "";
            for (int j = 0; j < dt.Columns.Count - 1; j++)
            {
                fileData += dt.Rows[index][j].ToString();
                fileData += split;
            }
            fileData += dt.Rows[index][dt.Columns.Count - 1];
            return fileData;
        }

        private string fileDataFormat(List<string> list)
        {
            string fileData = "";
            // An empty list returns the literal text "null" instead of an empty string, so the
            // exported field is never blank.
            if (list.Count == 0)
            {
                return "null";
            }
            for (int i = 0; i < list.Count - 1; i++)
            {
                fileData += list[i];
                fileData += ",";
            }
            fileData += list[list.Count - 1];
            return fileData;
        }
        /// <summary>
        /// Integer version of the list join. For example, [1, 2, 3] gives "1,2,3", and an empty
        /// list gives "null".
        /// </summary>
        private string fileDataFormat(List<int> list)
        {
            string fileData = "";
            if (list.Count == 0)
            {
                return "null";
            }
            for (int i = 0; i < list.Count - 1; i++)
            {
                fileData += list[i].ToString();
                fileData += ",";
            }
            fileData += list[list.Count - 1];
            return fileData;
        }

        /*********************************无配置文件载入时使用*************************/
        private void defalutInit()
        {
            // Builds the smallest complete configuration: one zone with one channel, one
            // group-call contact with ID 1, one receive group list holding that contact, one short
            // message, and one scan list.
            dtDeviceInfoInit();
            dtBaseConfigInfoInit();            

            //配置基本参数
            //--------------------------------------------------区域信道
            listZoneName.Clear();
            listZoneName.Add("区域1");
            // zoneNum and the name lists are kept in step by hand, so all of them describe exactly
            // one zone.
            zoneNum = 1;

            listChannelName.Clear();
            List<string> list1 = new List<string>();
            // list1 is added to listChannelName before it is filled. Because it is the same
            // object, "信道1" still appears under zone 0.
            listChannelName.Add(list1);
            list1.Add("信道1");            
            channelNum[0] = 1;
            // Zone 0 has just been given one channel, so only zones 1 to ZONE_SIZE_MAX-1 are
            // zeroed.
            for (int i = 1; i < ZONE_SIZE_MAX; i++)
            {
                channelNum[i] = 0;
            }

            listChannelInfo.Clear();
            // After Clear, the zone-0 table has to be added again before NewRow can be called on
            // listChannelInfo[0]. The blank row is also added before listChannelInfoInit(0, 0), so
            // that row 0 exists when it runs.
            listChannelInfoDataTableAdd();
            DataRow drw0 = listChannelInfo[0].NewRow();
            listChannelInfo[0].Rows.Add(drw0);
            listChannelInfoInit(0, 0);        

            //配置联系人
            //------------------------------------------------联系人
            dtLinkman.Rows.Clear();
            dtLinkman.Rows.Add("联系人1", "组呼", "1");
            //------------------------------------------------接收组列表
            listRxGroupListName.Clear();
            listRxGroupListName.Add("接收组列表1");
            listRxGroupListMember.Clear();
            List<int> list = new List<int>();
            // The member ID is read back from the new contact row, not written as a literal, so
            // the group list always refers to a contact that exists.
            list.Add(Convert.ToInt32(dtLinkman.Rows[0][2]));
            listRxGroupListMember.Add(list);
            //------------------------------------------------短消息
            dt_SMS.Rows.Clear();
            dt_SMS.Rows.Add("Hello!");

            //配置高级设置
            //-------------------------------------------------扫描列表
            listScanListName.Clear();
            listScanListName.Add("扫描列表1");
            listScanListMember.Clear();
            // The single scan list gets its member table from listScanListMemberDataTableAdd. No
            // zone/channel members are added here.
            listScanListMemberDataTableAdd();
        }
    }
}
