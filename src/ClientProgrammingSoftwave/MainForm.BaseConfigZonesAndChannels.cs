/*
 * Keeps the radio's base settings and its zone and channel layout in step with the form's
 * controls. Base settings go into the single row of dtBaseConfigInfo when each control loses focus
 * or changes, and the ID, name and frequency boxes filter keys and check ranges first. Zones and
 * channels live in several structures that share the same indexes: tree nodes under the 信道信息 node,
 * listZoneName, listChannelName, listChannelInfo and channelNum. Every add, delete or rename
 * updates these structures together. currentZone and currentChannel mark the channel on screen;
 * the navigation and edit methods move them and then call getListChannelInfo to refresh the page,
 * and deleting a zone or channel also removes and renumbers matching rows of listScanListMember,
 * whose columns 0 and 1 hold zone and channel indexes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace ClientProgrammingSoftwave
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// 噪声抑制级
        /// </summary>
        private void comboBox_NoiseLevel_Leave(object sender, EventArgs e)
        {
            // Each combo box stores its SelectedIndex, not its text, into row 0 of
            // dtBaseConfigInfo. The value is written only when focus leaves the control, and an
            // empty selection is written as -1.
            dtBaseConfigInfo.Rows[0]["NoiseLevel"] = comboBox_NoiseLevel.SelectedIndex;
        }

        /// <summary>
        /// 节电方式
        /// </summary>
        private void comboBox_SavePowerMode_Leave(object sender, EventArgs e)
        {
            // The stored numbers are positions in the combo's item list, so reordering the items
            // changes what an already saved value means.
            dtBaseConfigInfo.Rows[0]["SavePowerMode"] = comboBox_SavePowerMode.SelectedIndex;
        }

        /// <summary>
        /// 发射超时时限
        /// </summary>
        private void comboBox_TOT_Leave(object sender, EventArgs e)
        {
            // Row 0 of dtBaseConfigInfo must exist before any of these controls can lose focus, or
            // the row indexer throws.
            dtBaseConfigInfo.Rows[0]["TOT"] = comboBox_TOT.SelectedIndex;
        }

        /// <summary>
        /// 本机ID输入框，只能输入数字，且小于8位
        /// </summary>
        private void textBox_LocalID_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace (char 8) get through; any other key is swallowed by
            // setting Handled.
            if (!(Char.IsNumber(e.KeyChar) || e.KeyChar == (char)8))
            {
                e.Handled = true;
            }
            // Once 8 characters are present, a further digit is accepted only when some text is
            // selected, because that digit replaces the selection instead of lengthening the text.
            // Backspace always passes.
            if (!(textBox_LocalID.Text.Length < 8 || e.KeyChar == (char)8))
            {
                if (textBox_LocalID.SelectedText == "")
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 本机ID输入完成后的判断
        /// </summary>
        private void textBox_LocalID_Leave(object sender, EventArgs e)
        {
            // Convert.ToInt32 throws on an empty or non-numeric string, so the catch below handles
            // a blank box the same way as an out-of-range number.
            try
            {
                // 判断输入值是否在规定范围内
                if (Convert.ToInt32(textBox_LocalID.Text) < 1 || Convert.ToInt32(textBox_LocalID.Text) > 16776415)
                {
                    // Out of range: the box is restored from the last stored LocalID and the row
                    // is left unchanged. Eight digits allow values up to 99999999, so this check,
                    // not the key filter, enforces the upper bound.
                    textBox_LocalID.Text = dtBaseConfigInfo.Rows[0]["LocalID"].ToString();
                    MessageBox.Show("请输入1~16776415之间的整数！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            catch (Exception)
            {
                // Parse failure, for example an empty box: same restore and message as the range
                // case.
                textBox_LocalID.Text = dtBaseConfigInfo.Rows[0]["LocalID"].ToString();
                MessageBox.Show("请输入1~16776415之间的整数！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // 判断完成
            textBox_LocalID.Text = Convert.ToInt32(textBox_LocalID.Text).ToString();
            // Reached only with a valid value. The text was re-rendered through int on the line
            // before, so leading zeros are dropped: "000123" is stored as "123". The ID is stored
            // as a string.
            dtBaseConfigInfo.Rows[0]["LocalID"] = textBox_LocalID.Text;
        }
        

        /// <summary>
        /// VOX电平
        /// </summary>
        private void comboBox_VoxLevel_Leave(object sender, EventArgs e)
        {
            dtBaseConfigInfo.Rows[0]["VoxLevel"] = comboBox_VoxLevel.SelectedIndex;
        }

        /// <summary>
        /// vox延时时间
        /// </summary>
        private void comboBox_VoxDelayTime_Leave(object sender, EventArgs e)
        {
            // Same pattern as the other combo boxes: the saved value is the item position at the
            // moment focus leaves.
            dtBaseConfigInfo.Rows[0]["VoxDelayTime"] = comboBox_VoxDelayTime.SelectedIndex;
        }

        /// <summary>
        /// 开机提示音
        /// </summary>
        private void comboBox_OpenAlertTone_Leave(object sender, EventArgs e)
        {
            dtBaseConfigInfo.Rows[0]["OpenAlertTone"] = comboBox_OpenAlertTone.SelectedIndex;
        }

        /// <summary>
        /// 低电提示音
        /// </summary>
        private void comboBox_LowBatAlertTone_Leave(object sender, EventArgs e)
        {
            dtBaseConfigInfo.Rows[0]["LowBatAlertTone"] = comboBox_LowBatAlertTone.SelectedIndex;
        }

        /// <summary>
        /// 按键提示音
        /// </summary>
        private void comboBox_KeyAlertTone_Leave(object sender, EventArgs e)
        {
            dtBaseConfigInfo.Rows[0]["KeyAlertTone"] = comboBox_KeyAlertTone.SelectedIndex;
        }

        /// <summary>
        /// 数字呼叫提示音
        /// </summary>
        private void comboBox_DigitCallAlertTone_Leave(object sender, EventArgs e)
        {
            dtBaseConfigInfo.Rows[0]["DigitCallAlertTone"] = comboBox_DigitCallAlertTone.SelectedIndex;
        }

        /// <summary>
        /// 短信提示音
        /// </summary>
        private void comboBox_SMS_AlertTone_Leave(object sender, EventArgs e)
        {
            dtBaseConfigInfo.Rows[0]["SMS_AlertTone"] = comboBox_SMS_AlertTone.SelectedIndex;
        }

        /// <summary>
        /// 语音播报
        /// </summary>
        private void comboBox_Voicebroadcast_Leave(object sender, EventArgs e)
        {
            dtBaseConfigInfo.Rows[0]["Voicebroadcast"] = comboBox_Voicebroadcast.SelectedIndex;
        }

        /// <summary>
        /// 长按时间
        /// </summary>
        private void comboBox_LongPressTime_Leave(object sender, EventArgs e)
        {
            dtBaseConfigInfo.Rows[0]["LongPressTime"] = comboBox_LongPressTime.SelectedIndex;
        }

        /// <summary>
        /// P1键短按
        /// </summary>
        private void comboBox_PF1_ShortPress_Leave(object sender, EventArgs e)
        {
            dtBaseConfigInfo.Rows[0]["PF1_ShortPress"] = comboBox_PF1_ShortPress.SelectedIndex;
        }

        /// <summary>
        /// P1键长按
        /// </summary>
        private void comboBox_PF1_LongPress_Leave(object sender, EventArgs e)
        {
            dtBaseConfigInfo.Rows[0]["PF1_LongPress"] = comboBox_PF1_LongPress.SelectedIndex;
        }

        /// <summary>
        /// P2键短按
        /// </summary>
        private void comboBox_PF2_ShortPress_Leave(object sender, EventArgs e)
        {
            dtBaseConfigInfo.Rows[0]["PF2_ShortPress"] = comboBox_PF2_ShortPress.SelectedIndex;
        }

        /// <summary>
        /// P2键长按
        /// </summary>
        private void comboBox_PF2_LongPress_Leave(object sender, EventArgs e)
        {
            dtBaseConfigInfo.Rows[0]["PF2_LongPress"] = comboBox_PF2_LongPress.SelectedIndex;
        }

        /// <summary>
        /// P1电台键短按
        /// </summary>
        private void comboBox_P1_ShortPress_Leave(object sender, EventArgs e)
        {
            dtBaseConfigInfo.Rows[0]["P1_ShortPress"] = comboBox_P1_ShortPress.SelectedIndex;
        }

        /// <summary>
        /// P1电台键长按
        /// </summary>
        private void comboBox_P1_LongPress_Leave(object sender, EventArgs e)
        {
            dtBaseConfigInfo.Rows[0]["P1_LongPress"] = comboBox_P1_LongPress.SelectedIndex;
        }

        /// <summary>
        /// P2电台键短按
        /// </summary>
        private void comboBox_P2_ShortPress_Leave(object sender, EventArgs e)
        {
            dtBaseConfigInfo.Rows[0]["P2_ShortPress"] = comboBox_P2_ShortPress.SelectedIndex;
        }

        /// <summary>
        /// P2电台键长按
        /// </summary>
        private void comboBox_P2_LongPress_Leave(object sender, EventArgs e)
        {
            dtBaseConfigInfo.Rows[0]["P2_LongPress"] = comboBox_P2_LongPress.SelectedIndex;
        }

        /// <summary>
        /// 语言显示
        /// </summary>
        private void comboBox_LanguageDisplay_Leave(object sender, EventArgs e)
        {
            dtBaseConfigInfo.Rows[0]["LanguageDisplay"] = comboBox_LanguageDisplay.SelectedIndex;
        }

        /// <summary>
        /// 背光亮度设定
        /// </summary>
        private void comboBox_BacklightLevel_Leave(object sender, EventArgs e)
        {
            dtBaseConfigInfo.Rows[0]["BacklightLevel"] = comboBox_BacklightLevel.SelectedIndex;
        }

        /// <summary>
        /// 背光时间
        /// </summary>
        private void comboBox_BacklightTime_Leave(object sender, EventArgs e)
        {
            dtBaseConfigInfo.Rows[0]["BacklightTime"] = comboBox_BacklightTime.SelectedIndex;
        }

        /// <summary>
        /// 自动锁键时间
        /// </summary>
        private void comboBox_LockKeyTime_Leave(object sender, EventArgs e)
        {
            dtBaseConfigInfo.Rows[0]["LockKeyTime"] = comboBox_LockKeyTime.SelectedIndex;
        }

        /// <summary>
        /// 遥开监测时间
        /// </summary>
        private void comboBox_RemoteMoniTime_Leave(object sender, EventArgs e)
        {
            dtBaseConfigInfo.Rows[0]["RemoteMoniTime"] = comboBox_RemoteMoniTime.SelectedIndex;
        }

        /// <summary>
        /// 通话挂断时间
        /// </summary>
        private void comboBox_CallHangTime_Leave(object sender, EventArgs e)
        {
            dtBaseConfigInfo.Rows[0]["CallHangTime"] = comboBox_CallHangTime.SelectedIndex;
        }

        /// <summary>
        /// 频率显示
        /// </summary>
        private void checkBox_FreqDisplay_CheckedChanged(object sender, EventArgs e)
        {
            // Unlike the combo boxes, this writes on CheckedChanged, so the row follows every
            // toggle at once and stores a bool rather than an index.
            dtBaseConfigInfo.Rows[0]["FreqDisplay"] = checkBox_FreqDisplay.Checked;
        }

        /// <summary>
        /// 插入一个区域，在当前插入
        /// </summary>
        private void zoneAdd()
        {
            // Walks the first two levels of the tree to find the node titled 信道信息; zones are its
            // children and channels are their children. If no such node exists, nothing happens.
            foreach (TreeNode node in treeView1.Nodes)
            {
                foreach (TreeNode parentNode in node.Nodes)
                {
                    if (parentNode.Text == "信道信息")
                    {
                        // zoneNum counts the zones. At ZONE_SIZE the method returns before any
                        // structure is touched, so the lists keep equal lengths.
                        if (zoneNum < ZONE_SIZE)
                        {
                            zoneNum++;
                        }
                        else
                        {
                            return;
                        }
                        // 区域加1
                        // 查找名字的存在
                        string tempStr = "";
                        // Picks the first default name 区域1, 区域2, ... for which stringCompare
                        // against listZoneName returns false, so a freed number is reused. With
                        // 区域1 and 区域3 present, the new zone is 区域2, even though its node is still
                        // appended last.
                        for (int i = 1; i <= ZONE_SIZE; i++)
                        {
                            tempStr = "区域" + i.ToString();
                            if (!stringCompare(listZoneName, tempStr))
                                break;
                        }
                        // 找名字
                        TreeNode zoneNode = new TreeNode(tempStr);
                        // 区域后加1
                        parentNode.Nodes.Add(zoneNode);
                        // 别名的tab加1
                        textBox_ZoneName.Text = zoneNode.Text;
                        // 列表中添加区域的名字
                        listZoneName.Add(zoneNode.Text);
                        // 当前区域
                        currentZone = zoneNode.Index;
                        // 区域信道等资料的绑定
                        listChannelInfoDataTableAdd();
                        // 添加新的区域后，将当前区域的频道数置为1
                        channelNum[currentZone] = 1;
                        // tab加1
                        TreeNode channelNode = new TreeNode("信道" + channelNum[currentZone].ToString());
                        // 区域后加1
                        zoneNode.Nodes.Add(channelNode);
                        // 频道的别名
                        textBox_ChannelName.Text = channelNode.Text;
                        // 列表中添加频道的别名
                        List<String> channelNameList = new List<string>();
                        // The new zone's channel-name list is appended at the same index as its
                        // listZoneName entry. The name is added right after; that still reaches
                        // the stored list because List is a reference type.
                        listChannelName.Add(channelNameList);
                        channelNameList.Add(channelNode.Text);
                        // 当前频道
                        currentChannel = channelNode.Index;
                        // 新建行
                        DataRow myRow = listChannelInfo[currentZone].NewRow();
                        // The new zone node was appended last, so currentZone is the last index
                        // and this first row lines up with channel node 0. listChannelInfoInit
                        // fills the row with defaults and getListChannelInfo shows it, so the row
                        // must exist before both calls.
                        listChannelInfo[currentZone].Rows.Add(myRow);
                        //填写列表页面的默认值
                        listChannelInfoInit(currentZone, currentChannel);
                        // 读表
                        getListChannelInfo(currentZone, currentChannel);

                        // 树的列表打开
                        treeView1.ExpandAll();
                        // Returns after the first 信道信息 node, so at most one zone is added per
                        // call.
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 当前区域删除
        /// </summary>
        private void zoneDelete()
        {
            // 找到信道信息
            foreach (TreeNode node in treeView1.Nodes)
            {
                foreach (TreeNode parentNode in node.Nodes)
                {
                    if (parentNode.Text == "信道信息")
                    {
                        // 找到当前区域
                        foreach (TreeNode zoneNode in parentNode.Nodes)
                        {
                            // The zone to delete is the one whose node text equals the zone name
                            // box. This relies on zone names being unique, which the rename
                            // handler enforces.
                            if (zoneNode.Text == textBox_ZoneName.Text)
                            {
                                // 删除当前区域
                                if (zoneNum > 1)
                                {
                                    // At least one zone is always kept: with zoneNum at 1 the
                                    // method returns without deleting anything.
                                    zoneNum--;
                                }
                                else
                                {
                                    return;
                                }
                                int zoneIndex = zoneNode.Index; //先记下索引：节点删除后Index不再可靠(Mono下为0)
                                // The tree node and the listZoneName, listChannelName and
                                // listChannelInfo entries are removed at one index, so all four
                                // stay aligned.
                                parentNode.Nodes.RemoveAt(zoneIndex);
                                listZoneName.RemoveAt(zoneIndex);
                                listChannelName.RemoveAt(zoneIndex);
                                // 删除区域的信息
                                listChannelInfo.RemoveAt(zoneIndex);
                                //删除区域后下面的区域上移
                                for (int i = zoneIndex; i < ZONE_SIZE - 1; i++)
                                {
                                    // channelNum is a fixed-size array, so later counts shift down
                                    // one slot and the freed last slot is zeroed. Example: counts
                                    // {3,5,2,0} with zone 1 deleted become {3,2,0,0}.
                                    channelNum[i] = channelNum[i + 1];
                                }
                                channelNum[ZONE_SIZE - 1] = 0;
                                

                                #region 插入、删除区域时处理扫描列表
                                // 扫描列表中区域号比要删除的区域大的都要减1
                                currentZone = zoneIndex;
                                // If the deleted zone was the last one, its index now equals the
                                // new zone count, so the selection steps back one. With 3 zones,
                                // deleting index 2 leaves zoneNum at 2 and selects zone 1.
                                // Otherwise the zone that moved up into the deleted slot is
                                // selected.
                                if (currentZone == zoneNum)
                                {
                                    currentZone--;
                                }
                                // The view resets to channel 0 of the selected zone; channelDelete
                                // never removes a zone's last channel, so that entry exists.
                                currentChannel = 0;
                                textBox_ZoneName.Text = listZoneName[currentZone];
                                textBox_ChannelName.Text = listChannelName[currentZone][currentChannel];
                                getListChannelInfo(currentZone, currentChannel);

                                // 删区域时，处理扫描列表
                                // 删除对应区域
                                for (int i = 0; i < listScanListMember.Count; i++)//遍历扫描列表
                                {
                                    // Scan-list rows whose column 0 names the deleted zone are
                                    // removed. j advances only when a row is kept, because
                                    // RemoveAt shifts the next row into slot j.
                                    for (int j = 0; j < listScanListMember[i].Rows.Count; )
                                    {
                                        int nZoneNum = Convert.ToInt32(listScanListMember[i].Rows[j][0]);
                                        if (nZoneNum == zoneIndex)
                                        {
                                            listScanListMember[i].Rows.RemoveAt(j);
                                        }
                                        else
                                        {
                                            j++;
                                        }
                                    }
                                }
                                // 将区域号大的往前提一个位置,减一
                                for (int i = 0; i < listScanListMember.Count; i++)//遍历扫描列表
                                {
                                    // Zone indexes above the deleted one drop by 1 to match the
                                    // shifted lists; with zone 1 deleted, a row for zone 3 becomes
                                    // zone 2. This pass must follow the removal pass, or rows
                                    // renumbered onto the deleted index would be removed too.
                                    for (int j = 0; j < listScanListMember[i].Rows.Count; j++)
                                    {
                                        int nZoneNum = Convert.ToInt32(listScanListMember[i].Rows[j][0]);
                                        if (nZoneNum > zoneIndex)
                                        {
                                            listScanListMember[i].Rows[j][0] = nZoneNum - 1;
                                        }
                                    }
                                }
                                #endregion

                                return;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 区域选择时的位置
        /// </summary>
        private void zonePosition(positionSet p)
        {
            // First and Last jump to an end; Up and Down move one zone. Every successful move
            // resets to channel 0, and at either end Up or Down returns early, leaving the
            // selection and the page unchanged.
            switch (p)
            {
                case positionSet.First:// 第一个
                    currentZone = 0;
                    currentChannel = 0;
                    break;
                case positionSet.Up:// 上一个
                    if (currentZone > 0)
                    {
                        currentZone--;
                    }
                    else
                    {
                        return;
                    }
                    currentChannel = 0;
                    break;
                case positionSet.Down:// 下一个
                    if (currentZone < listZoneName.Count - 1)
                    {
                        currentZone++;
                    }
                    else
                    {
                        return;
                    }
                    currentChannel = 0;
                    break;
                case positionSet.Last:// 最后一个
                    // Last is taken from listZoneName's count rather than zoneNum, so the name
                    // list has to stay in step with the counter.
                    currentZone = listZoneName.Count - 1;
                    currentChannel = 0;
                    break;
            }
            // 区域的别名显示
            textBox_ZoneName.Text = listZoneName[currentZone];
            // 在显示一下频道别名
            textBox_ChannelName.Text = listChannelName[currentZone][currentChannel];
            // 信道的列表页面读表
            getListChannelInfo(currentZone, currentChannel);
        }

        /// <summary>
        /// 当前区域下插入一个新的信道
        /// </summary>
        private void channelAdd()
        {
            foreach (TreeNode node in treeView1.Nodes)
            {
                foreach (TreeNode parentNode in node.Nodes)
                {
                    if (parentNode.Text == "信道信息")
                    {
                        // 找到当前区域
                        foreach (TreeNode zoneNode in parentNode.Nodes)
                        {
                            // The zone is found by the name in the zone box, and currentZone is
                            // re-derived from the matched node's index, so the new channel goes to
                            // the zone whose name is shown.
                            if (zoneNode.Text == textBox_ZoneName.Text)
                            {
                                // 对当前区域的信道数进行判断
                                currentZone = zoneNode.Index;
                                // Per-zone limit: a zone already holding CHANNEL_SIZE channels is
                                // left unchanged.
                                if (channelNum[currentZone] < CHANNEL_SIZE)
                                {
                                    channelNum[currentZone]++;
                                }
                                else
                                {
                                    return;
                                }

                                // 查找名字的存在
                                string tempStr = "";
                                // Same first-free naming as for zones, but checked only against
                                // this zone's channel names, so different zones can each have a
                                // 信道1.
                                for (int i = 1; i <= CHANNEL_SIZE; i++)
                                {
                                    tempStr = "信道" + i.ToString();
                                    if (!stringCompare(listChannelName[currentZone], tempStr))
                                        break;
                                }
                                // 找名字
                                // tab加1
                                TreeNode channelNode = new TreeNode(tempStr);
                                // 道后加1
                                zoneNode.Nodes.Add(channelNode);
                                // 频道的别名
                                textBox_ChannelName.Text = channelNode.Text;
                                // 列表中添加频道的别名
                                listChannelName[currentZone].Add(channelNode.Text);
                                // 当前频道
                                currentChannel = channelNode.Index;
                                // 新建行
                                DataRow myRow = listChannelInfo[currentZone].NewRow();
                                // The channel node was appended last, so currentChannel is the
                                // last index, and this row, also appended last, lines up with it
                                // before the defaults are filled and shown.
                                listChannelInfo[currentZone].Rows.Add(myRow);
                                //填写列表页面的默认值
                                listChannelInfoInit(currentZone, currentChannel);
                                // 读表
                                getListChannelInfo(currentZone, currentChannel);
                                return;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 删除当前区域下的信道
        /// </summary>
        private void channelDelete()
        {
            // 找到信道信息
            foreach (TreeNode node in treeView1.Nodes)
            {
                foreach (TreeNode parentNode in node.Nodes)
                {
                    if (parentNode.Text == "信道信息")
                    {
                        // 找到当前区域
                        foreach (TreeNode zoneNode in parentNode.Nodes)
                        {
                            // Zone and channel are both located by the names in the two boxes, so
                            // the channel deleted is the one on screen.
                            if (zoneNode.Text == textBox_ZoneName.Text)
                            {
                                currentZone = zoneNode.Index;
                                // 找到当前信道
                                foreach (TreeNode channelNode in zoneNode.Nodes)
                                {
                                    if (channelNode.Text == textBox_ChannelName.Text)
                                    {
                                        // 删除当前信道
                                        if (channelNum[currentZone] > 1)
                                        {
                                            // Each zone keeps at least one channel; deleting its
                                            // only channel is ignored.
                                            channelNum[currentZone]--;
                                        }
                                        else
                                        {
                                            return;
                                        }
                                        int channelIndex = channelNode.Index; //先记下索引(同区域删除)
                                        // The tree node, name-list entry and data row are removed
                                        // at one index so the three stay aligned.
                                        zoneNode.Nodes.RemoveAt(channelIndex);
                                        listChannelName[currentZone].RemoveAt(channelIndex);
                                        listChannelInfo[currentZone].Rows.RemoveAt(channelIndex);
                                        currentChannel = channelIndex;
                                        // The selection stays at the same index, which now holds
                                        // the following channel. If the last channel was deleted,
                                        // that index equals the new count and steps back: 4
                                        // channels, delete index 3, count becomes 3, index 2 is
                                        // selected.
                                        if (currentChannel == channelNum[currentZone])
                                        {
                                            currentChannel--;
                                        }
                                        textBox_ChannelName.Text = listChannelName[currentZone][currentChannel];
                                        getListChannelInfo(currentZone, currentChannel);

                                        #region 删除扫描列表中的相应信道
                                        // 删除扫描列表中的相应信道
                                        for (int listNum = 0; listNum < listScanListMember.Count; listNum++)
                                        {
                                            // Only rows whose zone column equals currentZone are
                                            // examined. Within those, entries for the deleted
                                            // channel are removed, and i advances only when the
                                            // row stays.
                                            for (int i = 0; i < listScanListMember[listNum].Rows.Count; )
                                            {
                                                if (Convert.ToInt32(listScanListMember[listNum].Rows[i][0]) == currentZone)
                                                {
                                                    int nChaNum = Convert.ToInt32(listScanListMember[listNum].Rows[i][1]);
                                                    if (nChaNum == channelIndex)
                                                    {
                                                        listScanListMember[listNum].Rows.RemoveAt(i);
                                                    }
                                                    else
                                                    {
                                                        i++;
                                                    }
                                                }
                                                else
                                                {
                                                    i++;
                                                }
                                            }
                                        }

                                        //将信道号大于被删除的信道号的往前提一个位置
                                        for (int listNum = 0; listNum < listScanListMember.Count; listNum++)
                                        {
                                            // Channel numbers above the deleted one then drop by
                                            // 1, in this zone only. Example: a zone's scan entries
                                            // for channels 1, 2 and 4, with channel 2 deleted, end
                                            // as 1 and 3.
                                            for (int i = 0; i < listScanListMember[listNum].Rows.Count; i++)
                                            {
                                                if (Convert.ToInt32(listScanListMember[listNum].Rows[i][0]) == currentZone)
                                                {
                                                    int nChaNum = Convert.ToInt32(listScanListMember[listNum].Rows[i][1]);
                                                    if (nChaNum > channelIndex)
                                                    {
                                                        listScanListMember[listNum].Rows[i][1] = nChaNum - 1;
                                                    }
                                                }
                                            }
                                        }
                                        #endregion
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 信道选择时的位置
        /// </summary>
        private void channelPosition(positionSet p)
        {
            // Moves within currentZone only. Up and Down return early at the ends without
            // refreshing the page.
            switch (p)
            {
                case positionSet.First:// 第一个
                    currentChannel = 0;
                    break;
                case positionSet.Up:// 上一个
                    if (currentChannel > 0)
                    {
                        currentChannel--;
                    }
                    else
                    {
                        return;
                    }
                    break;
                case positionSet.Down:// 下一个
                    // The bounds come from the current zone's name list, so it must hold exactly
                    // one name per channel.
                    if (currentChannel < listChannelName[currentZone].Count - 1)
                    {
                        currentChannel++;
                    }
                    else
                    {
                        return;
                    }
                    break;
                case positionSet.Last:// 最后一个
                    currentChannel = listChannelName[currentZone].Count - 1;
                    break;
            }
            // Only the channel name box and the page change; the zone name box is left as it was.
            textBox_ChannelName.Text = listChannelName[currentZone][currentChannel];
            // 信道的列表页面读表
            getListChannelInfo(currentZone, currentChannel);
        }

        /// <summary>
        /// 第一个区域
        /// </summary>
        private void button_ZoneFirst_Click(object sender, EventArgs e)
        {
            // The navigation and edit buttons only forward to the shared methods above, which do
            // all bounds checks.
            zonePosition(positionSet.First);
        }

        /// <summary>
        /// 上一个区域
        /// </summary>
        private void button_ZoneUp_Click(object sender, EventArgs e)
        {
            zonePosition(positionSet.Up);
        }

        /// <summary>
        /// 下一个区域
        /// </summary>
        private void button_ZoneDown_Click(object sender, EventArgs e)
        {
            zonePosition(positionSet.Down);
        }

        /// <summary>
        /// 最后一个区域
        /// </summary>
        private void button_ZoneLast_Click(object sender, EventArgs e)
        {
            zonePosition(positionSet.Last);
        }

        /// <summary>
        /// 插入区域
        /// </summary>
        private void button_ZoneAdd_Click(object sender, EventArgs e)
        {
            zoneAdd();
        }

        /// <summary>
        /// 删除当前区域
        /// </summary>
        private void button_ZoneDelete_Click(object sender, EventArgs e)
        {
            zoneDelete();
        }

        /// <summary>
        /// 第一个信道
        /// </summary>
        private void button_ChannelFirst_Click(object sender, EventArgs e)
        {
            channelPosition(positionSet.First);
        }

        /// <summary>
        /// 上一个信道
        /// </summary>
        private void button_ChannelUp_Click(object sender, EventArgs e)
        {
            channelPosition(positionSet.Up);
        }

        /// <summary>
        /// 下一个信道
        /// </summary>
        private void button_ChannelDown_Click(object sender, EventArgs e)
        {
            channelPosition(positionSet.Down);
        }

        /// <summary>
        /// 最后一个信道
        /// </summary>
        private void button_ChannelLast_Click(object sender, EventArgs e)
        {
            channelPosition(positionSet.Last);
        }

        /// <summary>
        /// 插入信道
        /// </summary>
        private void button_ChannelAdd_Click(object sender, EventArgs e)
        {
            channelAdd();
        }

        /// <summary>
        /// 删除当前信道
        /// </summary>
        private void button_ChannelDelete_Click(object sender, EventArgs e)
        {
            channelDelete();
        }

        /// <summary>
        /// 区域别名输入,最多16个字节；中文占2个
        /// </summary>
        private void textBox_ZoneName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Length is counted in GBK bytes: a Chinese character takes 2 and an ASCII character
            // 1. At exactly 15 bytes, a 2-byte character would make 17, so it is refused unless
            // some selected text will be replaced; a 1-byte character is still allowed.
            if (Encoding.GetEncoding("GBK").GetByteCount(textBox_ZoneName.Text) == 15)
            {
                if (Encoding.GetEncoding("GBK").GetByteCount(e.KeyChar.ToString()) == 2)
                {
                    if (Encoding.GetEncoding("GBK").GetByteCount(textBox_ZoneName.SelectedText) < 1)
                    {
                        e.Handled = true;
                    }
                }
            }
            else if (Encoding.GetEncoding("GBK").GetByteCount(textBox_ZoneName.Text) >= INPUT_MAX_LENGTH_SIZE)
            {
                // At or above INPUT_MAX_LENGTH_SIZE bytes, backspace always passes. Other keys
                // pass only if the selection they replace is at least as many bytes as the new
                // character.
                if (e.KeyChar != (char)8)
                {
                    if (Encoding.GetEncoding("GBK").GetByteCount(e.KeyChar.ToString()) == 2)
                    {
                        if (Encoding.GetEncoding("GBK").GetByteCount(textBox_ZoneName.SelectedText) < 2)
                        {
                            e.Handled = true;
                        }
                    }
                    if (Encoding.GetEncoding("GBK").GetByteCount(e.KeyChar.ToString()) == 1)
                    {
                        if (Encoding.GetEncoding("GBK").GetByteCount(textBox_ZoneName.SelectedText) < 1)
                        {
                            e.Handled = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 区域别名修改前将数据存下来，以便检测是否有变动
        /// </summary>
        private void textBox_ZoneName_Enter(object sender, EventArgs e)
        {
            // focusText is shared by the zone and channel name boxes. It is set on Enter and read
            // on Leave, so each Leave compares against the text that same box had on entry.
            focusText = textBox_ZoneName.Text;
        }

        /// <summary>
        /// 区域别名设置后的判断，不能超出长度，且不能和其他区域重复
        /// </summary>
        private void textBox_ZoneName_Leave(object sender, EventArgs e)
        {
            // Unchanged text skips all checks, which also keeps the duplicate test from rejecting
            // the zone's own unchanged name.
            if (focusText != textBox_ZoneName.Text) // 字符有变动时
            {
                // KeyPress sees one typed character at a time, so text that arrives another way,
                // such as a paste, is bounded only here.
                if (Encoding.GetEncoding("GBK").GetByteCount(textBox_ZoneName.Text) <= INPUT_MAX_LENGTH_SIZE)
                {
                    if (!stringCompare(listZoneName, textBox_ZoneName.Text))
                    {
                        // The tree node is addressed by position, the root's third child, while
                        // add and delete look it up by the text 信道信息; both must reach the same
                        // node. Tree and list are renamed together because add and delete match
                        // zones by name.
                        treeView1.Nodes[0].Nodes[2].Nodes[currentZone].Text = textBox_ZoneName.Text;
                        // 更新区域别名表
                        listZoneName[currentZone] = textBox_ZoneName.Text;
                    }
                    else
                    {
                        // A duplicate or over-long name is reverted to the stored name, and
                        // nothing else changes.
                        textBox_ZoneName.Text = listZoneName[currentZone];
                        MessageBox.Show("别名已存在!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    textBox_ZoneName.Text = listZoneName[currentZone];
                    MessageBox.Show("输入字数超出范围!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// 信道别名输入,最多16个字节；中文占2个
        /// </summary>
        private void textBox_ChannelName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same GBK byte rules as the zone name box.
            if (Encoding.GetEncoding("GBK").GetByteCount(textBox_ChannelName.Text) == 15)
            {
                if (Encoding.GetEncoding("GBK").GetByteCount(e.KeyChar.ToString()) == 2)
                {
                    if (Encoding.GetEncoding("GBK").GetByteCount(textBox_ChannelName.SelectedText) < 1)
                    {
                        e.Handled = true;
                    }
                }
            }
            else if (Encoding.GetEncoding("GBK").GetByteCount(textBox_ChannelName.Text) >= INPUT_MAX_LENGTH_SIZE)
            {
                if (e.KeyChar != (char)8)
                {
                    if (Encoding.GetEncoding("GBK").GetByteCount(e.KeyChar.ToString()) == 2)
                    {
                        if (Encoding.GetEncoding("GBK").GetByteCount(textBox_ChannelName.SelectedText) < 2)
                        {
                            e.Handled = true;
                        }
                    }
                    if (Encoding.GetEncoding("GBK").GetByteCount(e.KeyChar.ToString()) == 1)
                    {
                        if (Encoding.GetEncoding("GBK").GetByteCount(textBox_ChannelName.SelectedText) < 1)
                        {
                            e.Handled = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 信道别名修改前将数据存下来，以便检测是否有变动
        /// </summary>
        private void textBox_ChannelName_Enter(object sender, EventArgs e)
        {
            focusText = textBox_ChannelName.Text;
        }

        /// <summary>
        /// 信道别名设置后的判断，不能超出长度，且不能和本区域其他信道重复
        /// </summary>
        private void textBox_ChannelName_Leave(object sender, EventArgs e)
        {
            if (focusText != textBox_ChannelName.Text) // 字符有变动时
            {
                if (Encoding.GetEncoding("GBK").GetByteCount(textBox_ChannelName.Text) <= INPUT_MAX_LENGTH_SIZE)
                {
                    // Uniqueness is checked only within the current zone's channel names.
                    if (!stringCompare(listChannelName[currentZone], textBox_ChannelName.Text))
                    {
                        // Renames the node at [currentZone][currentChannel] under the same fixed
                        // tree position, so both indexes must match the channel on screen.
                        treeView1.Nodes[0].Nodes[2].Nodes[currentZone].Nodes[currentChannel].Text = textBox_ChannelName.Text;
                        // 更新信道别名表
                        listChannelName[currentZone][currentChannel] = textBox_ChannelName.Text;
                    }
                    else
                    {
                        textBox_ChannelName.Text = listChannelName[currentZone][currentChannel];
                        MessageBox.Show("别名已存在!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    textBox_ChannelName.Text = listChannelName[currentZone][currentChannel];
                    MessageBox.Show("输入字数超出范围!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// 接收频率输入框，只能输入数字和小数点
        /// </summary>
        private void textBox_RxFreq_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts digits, backspace and '.'; every other key is swallowed.
            if (!(Char.IsNumber(e.KeyChar) || e.KeyChar == (char)8 || e.KeyChar == '.'))
            {
                e.Handled = true;
            }

            // '.'只能输入1个
            if (e.KeyChar == '.' && ((TextBox)sender).Text.IndexOf('.') != -1)
            {
                // A second '.' is refused when the box already contains one.
                e.Handled = true;
            }

            // 限制最大输入
            if (!(textBox_RxFreq.Text.Length < 9 || e.KeyChar == (char)8))
            {
                // At 9 characters, further input other than backspace is accepted only when a
                // selection will be replaced, the same rule as the ID box.
                if (textBox_RxFreq.SelectedText == "")
                {
                    e.Handled = true;
                }
            }
        }
    }
}
