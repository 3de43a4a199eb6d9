/*
 * Keeps the current channel's row, listChannelInfo[currentZone].Rows[currentChannel], in step with
 * the channel editing controls, and manages the receive group lists. KeyPress handlers filter
 * keystrokes, and Leave handlers check and commit text or selection when focus moves on.
 * CheckedChanged and SelectedIndexChanged handlers commit at once, and invalid text is replaced by
 * the value still held in the row. Receive groups live in parallel structures that share one
 * index: tree nodes under the receive group node, listRxGroupListName, listRxGroupListMember and
 * comboBox_RxGroupList items, where the combo box holds each group one slot later because its item
 * 0 is not a group. Add, delete, rename and navigation keep all of these aligned with
 * currentRxGroupList and then rebuild the member views.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Resources;
using System.Xml.XPath;
using System.Linq;
using System.Media;
using System.Net.Sockets;
using System.Net.NetworkInformation;

namespace ClientProgrammingSoftwave
{
	public partial class MainForm : Form
	{
		#region TextBox 射频频率输入
		/// <summary>
		/// Checks the typed receive frequency when the box loses focus. Text that does not parse,
		/// or lies outside FREQ_MIN to FREQ_MAX, is replaced by the value stored in the row, a
		/// warning is shown and the row is left unchanged.
		/// </summary>
		private void textBox_RxFreq_Leave(object sender, EventArgs e)
		{
			try
			{
				if((Convert.ToDouble(textBox_RxFreq.Text) < FREQ_MIN) || (Convert.ToDouble(textBox_RxFreq.Text) > FREQ_MAX))
				{
					textBox_RxFreq.Text = listChannelInfo[currentZone].Rows[currentChannel]["RxFreq"].ToString();
					MessageBox.Show("超出范围!", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
			}
			catch (Exception ex)
			{
				textBox_RxFreq.Text = listChannelInfo[currentZone].Rows[currentChannel]["RxFreq"].ToString();
				MessageBox.Show("输入错误!", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			//用decimal计算：double中输入的400.00055为400.000549999...，会变成400.00050
			decimal f = (decimal)Convert.ToDouble(textBox_RxFreq.Text);
			// Rounding to four places, then stepping back 0.00005 whenever the rounding went up,
			// floors the value to the largest multiple of 0.00005 not above it. Example: 400.00017
			// rounds to 400.0002, which is above, so it becomes 400.00015; 400.00012 rounds to
			// 400.0001, which is not above, so it stays 400.00010.
			decimal r = Math.Round(f, 4, MidpointRounding.AwayFromZero);
			if(r > f)
			{
				r -= 0.00005m;
			}
			// Five decimals keep the last digit of the 0.00005 step visible, and the row stores
			// this formatted string rather than a number.
			textBox_RxFreq.Text = string.Format("{0:F5}", r);
			listChannelInfo[currentZone].Rows[currentChannel]["RxFreq"] = textBox_RxFreq.Text;
		}

		/// <summary>
		/// Lets through only digits, '.' and Backspace (char 8), and at most one '.'. It allows at
		/// most nine characters unless some text is selected, because typing then replaces the
		/// selection instead of lengthening the text.
		/// </summary>
		private void textBox_TxFreq_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!char.IsNumber(e.KeyChar)&(e.KeyChar != 8) && e.KeyChar != '.')
			{
				e.Handled = true;
			}

			if ((e.KeyChar == '.') && (((TextBox)sender).Text.IndexOf('.') != -1))
			{
				e.Handled = true;
			}

			if ((textBox_TxFreq.Text.Length >= 9) && (e.KeyChar != 8))
			{
				if (textBox_TxFreq.SelectedText == "")
				{
					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// Same range check, fallback and 0.00005 flooring as the receive frequency, written to the
		/// TxFreq column.
		/// </summary>
		private void textBox_TxFreq_Leave(object sender, EventArgs e)
		{
			try
			{
				if ((Convert.ToDouble(textBox_TxFreq.Text) < FREQ_MIN) || (Convert.ToDouble(textBox_TxFreq.Text) > FREQ_MAX))
				{
					textBox_TxFreq.Text = listChannelInfo[currentZone].Rows[currentChannel]["TxFreq"].ToString();
					MessageBox.Show("超出范围!", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
			}
			catch (Exception ex)
			{
				textBox_TxFreq.Text = listChannelInfo[currentZone].Rows[currentChannel]["TxFreq"].ToString();
				MessageBox.Show("输入错误!", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			//用decimal计算：double中输入的400.00055为400.000549999...，会变成400.00050
			decimal f = (decimal)Convert.ToDouble(textBox_TxFreq.Text);
			decimal r = Math.Round(f, 4, MidpointRounding.AwayFromZero);
			if(r > f)
			{
				r -= 0.00005m;
			}
			textBox_TxFreq.Text = string.Format("{0:F5}", r);
			listChannelInfo[currentZone].Rows[currentChannel]["TxFreq"] = textBox_TxFreq.Text;
		}
		#endregion

		#region ComboBox 工作模式
		/// <summary>
		/// Switches the enabled controls between the digital set (index 1) and the analog set (any
		/// other index). It only changes the form; the mode itself reaches the row in
		/// comboBox_WorkMode_Leave.
		/// </summary>
		private void comboBox_WorkMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			//-----------------------特殊处理-----------------------------
			if (comboBox_WorkMode.SelectedIndex == 1)
			{
				// 工作模式：数字
				comboBox_TxLimit.Items[2] = "色码匹配";
				// Item 2 of the transmit limit list is relabelled per mode just above but keeps
				// its position, so the same stored TxLimit value 2 is shown under the digital or
				// the analog label.
				comboBox_Rx_CC.Enabled = true;
				comboBox_Tx_CC.Enabled = true;
				comboBox_TxLinkman.Enabled = true;
				comboBox_RxGroupList.Enabled = true;
				comboBox_SlotSelect.Enabled = true;
				checkBox_VoiceEncryptEnable.Enabled = true;
				// The key value box follows the checkbox, so it can be edited only while
				// encryption is turned on.
				numericUpDown_VoiceEncrypt.Enabled = checkBox_VoiceEncryptEnable.Checked;
				checkBox_TDMA.Enabled = true;
				comboBox_BandWidth.Enabled = false;
				comboBox_RxSubType.Enabled = false;
				comboBox_Rx_CTCSS.Enabled = false;
				comboBox_Rx_DCS.Enabled = false;
				comboBox_TxSubType.Enabled = false;
				comboBox_Tx_CTCSS.Enabled = false;
				comboBox_Tx_DCS.Enabled = false;
			}
			else
			{
				// 工作模式：模拟
				comboBox_TxLimit.Items[2] = "亚音匹配";
				comboBox_Rx_CC.Enabled = false;
				comboBox_Tx_CC.Enabled = false;
				comboBox_TxLinkman.Enabled = false;
				comboBox_RxGroupList.Enabled = false;
				comboBox_SlotSelect.Enabled = false;
				checkBox_VoiceEncryptEnable.Enabled = false;
				numericUpDown_VoiceEncrypt.Enabled = false;
				checkBox_TDMA.Enabled = false;
				comboBox_BandWidth.Enabled = true;
				comboBox_RxSubType.Enabled = true;
				// Repeats the rule of comboBox_RxSubType_SelectedIndexChanged: type 0 disables
				// both code boxes, 1 enables only CTCSS, and 2 or 3 enable only DCS. Any other
				// index, such as -1 with nothing selected, leaves both boxes as they were.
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
				comboBox_TxSubType.Enabled = true;
				// Same type-to-box rule for the transmit side.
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
			}
		}

		/// <summary>
		/// Leave handlers like this copy SelectedIndex into the row, so the column holds a position
		/// in the item list, and -1 is written when nothing is selected.
		/// </summary>
		private void comboBox_WorkMode_Leave(object sender, EventArgs e)
		{
			listChannelInfo[currentZone].Rows[currentChannel]["WorkMode"] = comboBox_WorkMode.SelectedIndex;
		}
		#endregion

		#region ComboBox 发射功率
		private void comboBox_PowerLevel_Leave(object sender, EventArgs e)
		{
			listChannelInfo[currentZone].Rows[currentChannel]["PowerLevel"] = comboBox_PowerLevel.SelectedIndex;
		}
		#endregion

		#region ComboBox 发射功能
		private void comboBox_TxLimit_Leave(object sender, EventArgs e)
		{
			listChannelInfo[currentZone].Rows[currentChannel]["TxLimit"] = comboBox_TxLimit.SelectedIndex;
		}
		#endregion

		#region ComboBox 色码监测
		private void comboBox_Rx_CC_Leave(object sender, EventArgs e)
		{
			listChannelInfo[currentZone].Rows[currentChannel]["Rx_CC"] = comboBox_Rx_CC.SelectedIndex;
		}
		#endregion

		#region ComboBox 色码发射
		private void comboBox_Tx_CC_Leave(object sender, EventArgs e)
		{
			listChannelInfo[currentZone].Rows[currentChannel]["Tx_CC"] = comboBox_Tx_CC.SelectedIndex;
		}
		#endregion

		#region ComboBox 联系人
		private void comboBox_TxLinkman_Leave(object sender, EventArgs e)
		{
			listChannelInfo[currentZone].Rows[currentChannel]["TxLinkman"] = comboBox_TxLinkman.SelectedIndex;
		}
		#endregion

		#region ComboBox 接收组列表
		private void comboBox_RxGroupList_Leave(object sender, EventArgs e)
		{
			listChannelInfo[currentZone].Rows[currentChannel]["RxGroupList"] = comboBox_RxGroupList.SelectedIndex;
		}
		#endregion

		#region CheckBox 加密通话使能
		/// <summary>
		/// CheckedChanged fires for changes made by code as well as by the user, and each one
		/// writes to the row that currentZone and currentChannel point to at that moment. Those
		/// indexes must therefore be set before the checkbox changes.
		/// </summary>
		private void checkBox_VoiceEncryptEnable_CheckedChanged(object sender, EventArgs e)
		{
			numericUpDown_VoiceEncrypt.Enabled = checkBox_VoiceEncryptEnable.Checked;
			listChannelInfo[currentZone].Rows[currentChannel]["VoiceEncryptEnable"] = checkBox_VoiceEncryptEnable.Checked;
		}
		#endregion

		#region NumericUpDown 加密通话
		/// <summary>
		/// Only digits and Backspace pass. The spin buttons and arrow keys do not raise KeyPress,
		/// so they still work.
		/// </summary>
		private void numericUpDown_VoiceEncrypt_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!char.IsNumber(e.KeyChar) & (e.KeyChar != 8))
			{
				e.Handled = true;
			}
		}

		private void numericUpDown_VoiceEncrypt_Leave(object sender, EventArgs e)
		{
			// Clearing the text does not clear Value, so an empty box is set to 0 here to make the
			// shown text and the stored number agree.
			if (string.IsNullOrEmpty(numericUpDown_VoiceEncrypt.Text))
			{
				numericUpDown_VoiceEncrypt.Value = 0;
			}
			listChannelInfo[currentZone].Rows[currentChannel]["VoiceEncrypt"] = numericUpDown_VoiceEncrypt.Value;
		}
		#endregion

		#region ComboBox 时隙
		private void comboBox_SlotSelect_Leave(object sender, EventArgs e)
		{
			listChannelInfo[currentZone].Rows[currentChannel]["SlotSelect"] = comboBox_SlotSelect.SelectedIndex;
		}
		#endregion

		#region CheckBox TDMA
		private void checkBox_TDMA_CheckedChanged(object sender, EventArgs e)
		{
			listChannelInfo[currentZone].Rows[currentChannel]["TDMA"] = checkBox_TDMA.Checked;
		}
		#endregion

		#region ComboBox 接收亚音频类型
		/// <summary>
		/// Enables the code box that matches the chosen type and stores the index at once, unlike
		/// the combo boxes that commit on Leave.
		/// </summary>
		private void comboBox_RxSubType_SelectedIndexChanged(object sender, EventArgs e)
		{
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
			listChannelInfo[currentZone].Rows[currentChannel]["RxSubType"] = comboBox_RxSubType.SelectedIndex;
		}
		#endregion

		#region ComboBox 接收CTCSS
		/// <summary>
		/// Same filter as the frequency box with a five-character limit, which is enough for a
		/// value such as 254.1.
		/// </summary>
		private void comboBox_Rx_CTCSS_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!char.IsNumber(e.KeyChar) & (e.KeyChar != 8) && e.KeyChar != '.')
			{
				e.Handled = true;
			}

			if ((e.KeyChar == '.') && (((ComboBox)sender).Text.IndexOf('.') != -1))
			{
				e.Handled = true;
			}

			if ((comboBox_Rx_CTCSS.Text.Length >= 5) && (e.KeyChar != 8))
			{
				if (comboBox_Rx_CTCSS.SelectedText == "")
				{
					e.Handled = true;
				}
			}
		}

		private void comboBox_Rx_CTCSS_Leave(object sender, EventArgs e)
		{
			double ctcss;
			// Accepts 63 to 254.1 and stores the value with one decimal; anything else restores
			// the row's text. Example: "67" is stored as "67.0", while "300" is replaced by the
			// stored Rx_CTCSS.
			if (!double.TryParse(comboBox_Rx_CTCSS.Text, out ctcss) || (ctcss < 63) || (ctcss > 254.1))
			{
				comboBox_Rx_CTCSS.Text = Convert.ToString(listChannelInfo[currentZone].Rows[currentChannel]["Rx_CTCSS"]);
			}
			else
			{
				comboBox_Rx_CTCSS.Text = string.Format("{0:F1}", ctcss);
				listChannelInfo[currentZone].Rows[currentChannel]["Rx_CTCSS"] = comboBox_Rx_CTCSS.Text;
			}
		}
		#endregion

		#region ComboBox 接收DCS
		/// <summary>
		/// Lets through only the octal digits 0 to 7 and Backspace, with at most three digits
		/// unless text is selected, so a code such as 754 can be typed but 8 or 9 cannot.
		/// </summary>
		private void comboBox_Rx_DCS_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (((e.KeyChar < '0') || (e.KeyChar > '7')) && e.KeyChar != 8)
			{
				e.Handled = true;
			}

			if ((comboBox_Rx_DCS.Text.Length >= 3) && (e.KeyChar != 8))
			{
				if (comboBox_Rx_DCS.SelectedText == "")
				{
					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// Stores the raw text, without the parsing and formatting used for CTCSS, so an empty or
		/// short code reaches the row exactly as typed.
		/// </summary>
		private void comboBox_Rx_DCS_Leave(object sender, EventArgs e)
		{
			// 未检验
			listChannelInfo[currentZone].Rows[currentChannel]["Rx_DCS"] = comboBox_Rx_DCS.Text;
		}
		#endregion

		#region ComboBox 发射亚音频类型
		/// <summary>
		/// Transmit version of the receive sub-audio handler, using the same type-to-box rule and
		/// storing TxSubType at once.
		/// </summary>
		private void comboBox_TxSubType_SelectedIndexChanged(object sender, EventArgs e)
		{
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
			listChannelInfo[currentZone].Rows[currentChannel]["TxSubType"] = comboBox_TxSubType.SelectedIndex;
		}
		#endregion

		#region ComboBox 发射CTCSS
		/// <summary>
		/// Same character, single-dot and five-character rules as the receive CTCSS box.
		/// </summary>
		private void comboBox_Tx_CTCSS_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!char.IsNumber(e.KeyChar) & (e.KeyChar != 8) && e.KeyChar != '.')
			{
				e.Handled = true;
			}

			if ((e.KeyChar == '.') && (((ComboBox)sender).Text.IndexOf('.') != -1))
			{
				e.Handled = true;
			}

			if ((comboBox_Tx_CTCSS.Text.Length >= 5) && (e.KeyChar != 8))
			{
				if (comboBox_Tx_CTCSS.SelectedText == "")
				{
					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// Same 63 to 254.1 range and one-decimal format as the receive side, written to Tx_CTCSS.
		/// </summary>
		private void comboBox_Tx_CTCSS_Leave(object sender, EventArgs e)
		{
			double ctcss;
			if (!double.TryParse(comboBox_Tx_CTCSS.Text, out ctcss) || (ctcss < 63) || (ctcss > 254.1))
			{
				comboBox_Tx_CTCSS.Text = Convert.ToString(listChannelInfo[currentZone].Rows[currentChannel]["Tx_CTCSS"]);
			}
			else 
			{
				comboBox_Tx_CTCSS.Text = string.Format("{0:F1}", ctcss);
				listChannelInfo[currentZone].Rows[currentChannel]["Tx_CTCSS"] = comboBox_Tx_CTCSS.Text;
			}
		}
		#endregion

		#region ComboBox 发射DCS
		/// <summary>
		/// Same octal-digit and three-digit limits as the receive DCS box.
		/// </summary>
		private void comboBox_Tx_DCS_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (((e.KeyChar < '0') || (e.KeyChar > '7')) && e.KeyChar != 8)
			{
				e.Handled = true;
			}

			if ((comboBox_Tx_DCS.Text.Length >= 3) && (e.KeyChar != 8))
			{
				if (comboBox_Tx_DCS.SelectedText == "")
				{
					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// Like the receive side, the raw text goes to Tx_DCS unparsed.
		/// </summary>
		private void comboBox_Tx_DCS_Leave(object sender, EventArgs e)
		{
			// 未检验
			listChannelInfo[currentZone].Rows[currentChannel]["Tx_DCS"] = comboBox_Tx_DCS.Text;
		}
		#endregion

		#region ComboBox 带宽
		private void comboBox_BandWidth_Leave(object sender, EventArgs e)
		{
			listChannelInfo[currentZone].Rows[currentChannel]["BandWidth"] = comboBox_BandWidth.SelectedIndex;
		}
		#endregion

		#region CheckBox 压扩
		private void checkBox_Compand_CheckedChanged(object sender, EventArgs e)
		{
			listChannelInfo[currentZone].Rows[currentChannel]["Compand"] = checkBox_Compand.Checked;
		}
		#endregion

		#region CheckBox 预加重
		private void checkBox_Emphasize_CheckedChanged(object sender, EventArgs e)
		{
			listChannelInfo[currentZone].Rows[currentChannel]["Emphasize"] = checkBox_Emphasize.Checked;
		}
		#endregion

		#region CheckBox 接收专用
		private void checkBox_OnlyRx_CheckedChanged(object sender, EventArgs e)
		{
			listChannelInfo[currentZone].Rows[currentChannel]["OnlyRx"] = checkBox_OnlyRx.Checked;
		}
		#endregion

		#region 界面刷新
		#region TreeView 添加接收组
		/// <summary>
		/// Adds a receive group under the node reached through a root's "数字服务" child and then its
		/// "接收组" child, and does nothing once RX_GROUP_LIST_SIZE groups exist.
		/// </summary>
		private void rxGroupListAdd()						// 接收组添加
		{
			foreach (TreeNode tn0 in treeView1.Nodes)
			{
				foreach (TreeNode tn1 in tn0.Nodes)
				{
					if (tn1.Text == "数字服务")
					{
						foreach (TreeNode tn2 in tn1.Nodes)
						{
							if (tn2.Text == "接收组")
							{
								if(listRxGroupListName.Count >= RX_GROUP_LIST_SIZE)
								{
									return;
								}
								string str = "";
								int i;
								// Picks the lowest-numbered default name that stringCompare
								// reports as not in the list. For example, with 接收组列表1 and 接收组列表3
								// taken, the new group is 接收组列表2. Because fewer than
								// RX_GROUP_LIST_SIZE names exist, at least one of the
								// RX_GROUP_LIST_SIZE candidates is always free.
								for (i = 1; i <= RX_GROUP_LIST_SIZE; i++)
								{
									str = "接收组列表" + i.ToString();
									if (!stringCompare(listRxGroupListName, str))
									{
										break;
									}
								}
								// The node is appended last, so its Index is the new last
								// position. That matches the slot the name, the combo item and the
								// member list get next, which keeps the parallel lists aligned.
								TreeNode tn3 = new TreeNode(str);//初始节点添加
								tn2.Nodes.Add(tn3);
								textBox_RxGroupListName.Text = tn3.Text;
								listRxGroupListName.Add(tn3.Text);
								currentRxGroupList = tn3.Index;
								//---comboBox显示---
								comboBox_RxGroupList.Items.Add(listRxGroupListName[currentRxGroupList]);
								// Each group owns the member list at its own index, and a new
								// group starts with an empty one.
								listRxGroupListMember.Add(new List<int>());
								// 刷新listView
								listViewRxGroupListInit();
								return;
							}
						}
					}
				}
			}
		}
		#endregion

		#region TreeView 删除接收组
		/// <summary>
		/// Deletes the group whose node text equals the name box. It refuses when only one group
		/// remains, so currentRxGroupList always has an entry to point at.
		/// </summary>
		private void rxGroupListDelete()							// 接收组删除
		{
			foreach (TreeNode tn0 in treeView1.Nodes)
			{
				foreach (TreeNode tn1 in tn0.Nodes)
				{
					if (tn1.Text == "数字服务")
					{
						foreach (TreeNode tn2 in tn1.Nodes)
						{
							if (tn2.Text == "接收组")
							{
								foreach (TreeNode tn3 in tn2.Nodes)
								{
									if (tn3.Text == textBox_RxGroupListName.Text)
									{
										if (listRxGroupListName.Count <= 1)
										{
											return;
										}
										int index = tn3.Index;	//先记下索引：节点删除后Index不再可靠(Mono下为0)
										tn2.Nodes.RemoveAt(index);
										listRxGroupListName.RemoveAt(index);
										currentRxGroupList = index;
										// Selection stays at the same position and moves back one
										// when the last group was removed. For example, with three
										// groups, deleting index 2 leaves two and selects index 1.
										if (currentRxGroupList == listRxGroupListName.Count) currentRxGroupList--;
										//---comboBox显示---
										textBox_RxGroupListName.Text = listRxGroupListName[currentRxGroupList];
										// Combo item index + 1 is the deleted group; if it is the
										// shown selection, the box falls back to item 0 before
										// that item is removed.
										if (comboBox_RxGroupList.SelectedIndex == (index + 1))
										{
											comboBox_RxGroupList.SelectedIndex = 0;
										}
										comboBox_RxGroupList.Items.RemoveAt(index + 1);
										foreach (DataTable dt in listChannelInfo)		// 信道所用的接收组随之前移，所用的被删则为"无"
										{
											foreach (DataRow dr in dt.Rows)
											{
												// Example: deleting index 1 turns a stored 2 into 0
												// and a stored 3 into 2, and leaves 0 and 1 as they
												// are. This runs over every zone's table, not only
												// the current one.
												int n = Convert.ToInt32(dr["RxGroupList"]);
												if (n > index) dr["RxGroupList"] = (n == index + 1) ? 0 : n - 1;
											}
										}
										// Removed last, so names and member lists have the same
										// length again before listViewRxGroupListInit rebuilds the
										// views.
										listRxGroupListMember.RemoveAt(index);
										// 刷新listView
										listViewRxGroupListInit();
										return;
									}
								}
							}
						}
					}
				}
			}
		}
		#endregion

		#region TreeView 按钮交互执行
		/// <summary>
		/// Moves currentRxGroupList to the first, previous, next or last group. Up at the first
		/// group and Down at the last one return early without refreshing.
		/// </summary>
		private void rxGroupListPosition(positionSet p)			//上下移动
		{
			switch (p)
			{
				case positionSet.First:
					currentRxGroupList = 0;
					break;
				case positionSet.Up:
					if (currentRxGroupList > 0)
					{
						currentRxGroupList--;
					}
					else
					{
						return;
					}
					break;
				case positionSet.Down:
					if (currentRxGroupList < (listRxGroupListName.Count - 1))
					{
						currentRxGroupList++;
					}
					else
					{
						return;
					}
					break;
				case positionSet.Last:
					currentRxGroupList = (listRxGroupListName.Count - 1);
					break;
			}
			// The name box and member views then follow the new index.
			textBox_RxGroupListName.Text = listRxGroupListName[currentRxGroupList];
            listViewRxGroupListInit();
		}
		#endregion

		#region TreeView 按钮事件
		/// <summary>
		/// These button handlers only forward to the navigation, add and delete helpers above.
		/// </summary>
		private void button_RxGroupListFirst_Click(object sender, EventArgs e)
		{
			rxGroupListPosition(positionSet.First);
		}

		private void button_RxGroupListUp_Click(object sender, EventArgs e)
		{
			rxGroupListPosition(positionSet.Up);
		}

		private void button_RxGroupListDown_Click(object sender, EventArgs e)
		{
			rxGroupListPosition(positionSet.Down);
		}

		private void button_RxGroupListLast_Click(object sender, EventArgs e)
		{
			rxGroupListPosition(positionSet.Last);
		}

		private void button_RxGroupListAdd_Click(object sender, EventArgs e)
		{
			rxGroupListAdd();
		}

		private void button_RxGroupListDelete_Click(object sender, EventArgs e)
		{
			rxGroupListDelete();
		}
		#endregion

		#region 接收组别名输入限制
		/// <summary>
		/// Limits the name by its GBK byte count, where ASCII characters take one byte and Chinese
		/// characters two. At exactly 15 bytes, a two-byte character is refused unless some text is
		/// selected. From INPUT_MAX_LENGTH_SIZE bytes up, any key but Backspace needs a selection
		/// at least as many bytes long as the new character. Pasting does not raise KeyPress, so
		/// the Leave handler checks the length again.
		/// </summary>
		private void textBox_RxGroupListName_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (Encoding.GetEncoding("GBK").GetByteCount(textBox_RxGroupListName.Text) == 15)
			{
				if (Encoding.GetEncoding("GBK").GetByteCount(e.KeyChar.ToString()) == 2)
				{
					if (Encoding.GetEncoding("GBK").GetByteCount(textBox_RxGroupListName.SelectedText) < 1)
					{
						e.Handled = true;
					}
				}
			}
			else if (Encoding.GetEncoding("GBK").GetByteCount(textBox_RxGroupListName.Text) >= INPUT_MAX_LENGTH_SIZE)
			{
				if (e.KeyChar != 8)
				{
					if (Encoding.GetEncoding("GBK").GetByteCount(e.KeyChar.ToString()) == 2)
					{
						if (Encoding.GetEncoding("GBK").GetByteCount(textBox_RxGroupListName.SelectedText) < 2)
						{
							e.Handled = true;
						}
					}
					if (Encoding.GetEncoding("GBK").GetByteCount(e.KeyChar.ToString()) == 1)
					{
						if (Encoding.GetEncoding("GBK").GetByteCount(textBox_RxGroupListName.SelectedText) < 1)
						{
							e.Handled = true;
						}
					}
				}
			}
		}
		#endregion

		#region 记录接收组别名原始字符串
		/// <summary>
		/// Saved so the Leave handler can tell whether the name really changed.
		/// </summary>
		private void textBox_RxGroupListName_Enter(object sender, EventArgs e)
		{
			focusText = textBox_RxGroupListName.Text;
		}
		#endregion

		#region 接收组别名修改
		private void textBox_RxGroupListName_Leave(object sender, EventArgs e)
		{
			// Without this check, an unchanged name would be tested against the list that already
			// holds it and reported as a duplicate.
			if (focusText != textBox_RxGroupListName.Text)
			{
				if (Encoding.GetEncoding("GBK").GetByteCount(textBox_RxGroupListName.Text) > INPUT_MAX_LENGTH_SIZE)
				{
					textBox_RxGroupListName.Text = listRxGroupListName[currentRxGroupList];
					MessageBox.Show("输入字数超出范围!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else if (!stringCompare(listRxGroupListName, textBox_RxGroupListName.Text))
				{
					// The node is reached by the fixed path Nodes[0].Nodes[3].Nodes[1], not by the
					// text search that add and delete use, so renaming depends on the tree keeping
					// that layout. The combo item sits one slot later than the group index.
					treeView1.Nodes[0].Nodes[3].Nodes[1].Nodes[currentRxGroupList].Text = textBox_RxGroupListName.Text;
					listRxGroupListName[currentRxGroupList] = textBox_RxGroupListName.Text;
					comboBox_RxGroupList.Items[currentRxGroupList + 1] = listRxGroupListName[currentRxGroupList];
				}
				else
				{
					textBox_RxGroupListName.Text = listRxGroupListName[currentRxGroupList];
					MessageBox.Show("别名已存在!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
		}
		#endregion

        #region 接收组成员列表1
        /// <summary>
        /// Paints every item in the default colours, then highlights the selected ones, then
        /// records the focused item's position. IndexOf returns -1 when no item has focus, which
        /// leaves the stored index unchanged.
        /// </summary>
        private void listView_RxGroupListUsableMember_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            foreach (ListViewItem n in listView_RxGroupListUsableMember.Items)  //颜色刷新
            {
                if (n != null)
                {
                    n.BackColor = SystemColors.Window;
                    n.ForeColor = Color.Black;
                }
            }
            foreach (ListViewItem n in listView_RxGroupListUsableMember.SelectedItems)  //颜色刷新
            {
                if (n != null)
                {
                    n.BackColor = SystemColors.MenuHighlight;   //待机背景色
                    n.ForeColor = Color.White;
                }
            }        
            int index = listView_RxGroupListUsableMember.Items.IndexOf(listView_RxGroupListUsableMember.FocusedItem);//存储选中项
            if ((index >= 0) && (index < listView_RxGroupListUsableMember.Items.Count))
            {
                listView_RxGroupListUsableMemberSelectedIndex = index;
            }
        }
        #endregion

        #region 接收组成员列表2
        /// <summary>
        /// A click on empty space clears the selection. When that happens the focused item is
        /// selected again, so one item stays selected, and its index is recorded as in the
        /// selection handler.
        /// </summary>
        private void listView_RxGroupListUsableMember_MouseUp(object sender, MouseEventArgs e)
        {
            if (listView_RxGroupListUsableMember.SelectedItems.Count == 0)              //若未选中指向的项，则选取焦点的项
            {
                if (listView_RxGroupListUsableMember.FocusedItem != null)
                {
                    ListViewItem curItem = listView_RxGroupListUsableMember.GetItemAt(e.X, e.Y);
                    if (curItem == null)                                                //若无选中项，则参数项获取焦点的项
                    {
                        listView_RxGroupListUsableMember.FocusedItem.Selected = true;
                
                    }
                }
            }
            int index = listView_RxGroupListUsableMember.Items.IndexOf(listView_RxGroupListUsableMember.FocusedItem);//存储选中项
            if ((index >= 0) && (index < listView_RxGroupListUsableMember.Items.Count))
            {
                listView_RxGroupListUsableMemberSelectedIndex = index;
            }
        }
        #endregion

        #region 接收组成员列表3
        /// <summary>
        /// Same colouring and index recording for the member list, stored in
        /// listView_RxGroupListMemberSelectedIndex.
        /// </summary>
        private void listView_RxGroupListMember_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            foreach (ListViewItem n in listView_RxGroupListMember.Items)  //颜色刷新
            {
                if (n != null)
                {
                    n.BackColor = SystemColors.Window;
                    n.ForeColor = Color.Black;
                }
            }
            foreach (ListViewItem n in listView_RxGroupListMember.SelectedItems)  //颜色刷新
            {
                if (n != null)
                {
                    n.BackColor = SystemColors.MenuHighlight;   //待机背景色
                    n.ForeColor = Color.White;
                }
            }
            int index = listView_RxGroupListMember.Items.IndexOf(listView_RxGroupListMember.FocusedItem);//存储选中项
            if ((index >= 0) && (index < listView_RxGroupListMember.Items.Count))
            {
                listView_RxGroupListMemberSelectedIndex = index;
            }
        }
        #endregion

        #region 接收组成员列表4
        /// <summary>
        /// Same re-selection rule for the member list, so a click on empty space keeps the focused
        /// member selected.
        /// </summary>
        private void listView_RxGroupListMember_MouseUp(object sender, MouseEventArgs e)
        {
            if (listView_RxGroupListMember.SelectedItems.Count == 0)                    //若未选中指向的项，则选取焦点的项
            {
                if (listView_RxGroupListMember.FocusedItem != null)
                {
                    ListViewItem curItem = listView_RxGroupListMember.GetItemAt(e.X, e.Y);
                    if (curItem == null)                                                //若无选中项，则参数项获取焦点的项
                    {
                        listView_RxGroupListMember.FocusedItem.Selected = true;

                    }
                }
            }
            int index = listView_RxGroupListMember.Items.IndexOf(listView_RxGroupListMember.FocusedItem);//存储选中项
            if ((index >= 0) && (index < listView_RxGroupListMember.Items.Count))
            {
                listView_RxGroupListMemberSelectedIndex = index;
            }
        }
        #endregion
		#endregion
	}
}
