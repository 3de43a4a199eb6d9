/*
 * Handles the main window's toolbar, menu and tree-view events, and keeps two editable grids in
 * step with their DataTables: contacts in dataGridView1 with dtLinkman, and quick messages in
 * dataGridView2 with dt_SMS. Add, insert and delete change the grid row and then the table row at
 * the same index. For contacts they also change comboBox_TxLinkman one position further on, past
 * its leading item. An edit runs through EditingControlShowing, which stores the editing control
 * and sets cellEditingFlag, then KeyPress filtering, then CellLeave or CellEndEdit; whichever of
 * the two first finds the flag set validates and commits the value. Tree selection picks the tab
 * page and sets the current zone, channel, scan list or receive-group index used elsewhere in the
 * class.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;

namespace ClientProgrammingSoftwave
{
    public partial class MainForm : Form
    {
        #region 工具栏按钮
        /// <summary>
        /// Stamps today's date, as yyyy-MM-dd, into LastProgramDate of the first dtDeviceInfo row
        /// before the programming dialog opens, so the dialog sees the updated row.
        /// </summary>
        private void toolStripButton_Write_Click(object sender, EventArgs e)
        {
            //数据更新
            dtDeviceInfo.Rows[0]["LastProgramDate"] = DateTime.Now.ToString("yyyy-MM-dd");

            //显示“编程对话框”窗口
            ProgramForm programForm = new ProgramForm(true);
            // ShowDialog blocks until the dialog closes; a form shown modally is hidden rather
            // than disposed on close, so the explicit Dispose releases it.
            programForm.ShowDialog();
            programForm.Dispose();

            // Read only after the modal dialog returns, so the text box shows whatever
            // ProgramPassword holds at that point.
            textBox_ProgramPassword.Text = Convert.ToString(dtDeviceInfo.Rows[0]["ProgramPassword"]);
        }

        /// <summary>
        /// Opens the public settings dialog modally, disposes it, then reloads the program password
        /// text from dtDeviceInfo row 0.
        /// </summary>
        private void PublicConfigToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //显示“公共配置”窗口
            PublicConfigForm publicConfigForm = new PublicConfigForm();
            publicConfigForm.ShowDialog();
            publicConfigForm.Dispose();

            textBox_ProgramPassword.Text = Convert.ToString(dtDeviceInfo.Rows[0]["ProgramPassword"]);
        }

        /// <summary>
        /// Duplicates the menu handler above line for line; a change to one is not picked up by the
        /// other.
        /// </summary>
        private void toolStripButton_PublicConfig_Click(object sender, EventArgs e)
        {
            //显示“公共配置”窗口
            PublicConfigForm publicConfigForm = new PublicConfigForm();
            publicConfigForm.ShowDialog();
            publicConfigForm.Dispose();

            textBox_ProgramPassword.Text = Convert.ToString(dtDeviceInfo.Rows[0]["ProgramPassword"]);
        }
        #endregion

        #region "设置"菜单项
        /// <summary>
        /// The status bar text is rebuilt from the comPort field only when the dialog returns OK,
        /// so a cancelled dialog leaves the old port label in place.
        /// </summary>
        private void ComToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ComForm comForm = new ComForm();

            if (comForm.ShowDialog() == DialogResult.OK)
            {
                toolStripStatusLabel_COM.Text = "  端口：" + comPort + "  ";  //状态栏显示端口名字
            }

            comForm.Dispose();
        }
        #endregion

        #region "帮助"菜单项
        /// <summary>
        /// Modal about box, disposed once closed.
        /// </summary>
        private void AboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutForm aboutForm = new AboutForm();
            aboutForm.ShowDialog();
            aboutForm.Dispose();
        }
        #endregion

        #region 树形视图
        /// <summary>
        /// Maps the clicked tree node to a tab page. Only mouse selections are handled. Selections
        /// made in code, such as the one in the level 1 case, arrive with a different Action and
        /// fall through, so the handler does not re-enter itself. Node depth picks the case: level
        /// 0 is the root and level 1 its children. Nodes at levels 2 and 3 are told apart by their
        /// parent.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Action == TreeViewAction.ByMouse)
            {
                switch (e.Node.Level)
                {
                    case 0:
                        tabControl1.SelectedIndex = 0;
                        break;

                    case 1:
                        // Children 0 to 2 open the tab with the same index; child 3 opens tab 3
                        // and child 4 opens tab 6.
                        if (e.Node.Index == 0)
                        {
                            tabControl1.SelectedIndex = 0;
                        }
                        else if (e.Node.Index == 1)
                        {
                            tabControl1.SelectedIndex = 1;
                        }
                        else if (e.Node.Index == 2)
                        {
                            tabControl1.SelectedIndex = 2;
                        }
                        else if (e.Node.Index == 3)
                        {
                            tabControl1.SelectedIndex = 3;

                            // Moves the highlight to the first child of the root's fourth child,
                            // the node matching tab 3, so tree and tab agree. This selection is
                            // not by mouse, so the event it raises returns without effect.
                            treeView1.SelectedNode = treeView1.Nodes[0].Nodes[3].Nodes[0];
                        }
                        else if (e.Node.Index == 4)
                        {
                            tabControl1.SelectedIndex = 6;
                        }
                        break;

                    case 2:
                        // A level 2 node's meaning comes from its parent's position. Under child 2
                        // it is a zone, under child 3 one of three sub-pages (tabs 3 to 5), and
                        // under child 4 a scan list.
                        if (e.Node.Parent.Index == 2)
                        {
                            textBox_ZoneName.Text = e.Node.Text;
                            // Choosing a zone shows the name of its first channel,
                            // listChannelName[zone][0], which matches the channel index 0 set
                            // below.
                            textBox_ChannelName.Text = listChannelName[e.Node.Index][0];

                            //用于保存信道参数设置 begin
                            currentZone = e.Node.Index;
                            currentChannel = 0;
                            // Both current indices are assigned before getListChannelInfo is
                            // called with them, so the call and the fields refer to the same zone
                            // and channel.
                            getListChannelInfo(currentZone, currentChannel);
                            //用于保存信道参数设置 end

                            tabControl1.SelectedIndex = 2;
                        }
                        else if (e.Node.Parent.Index == 3)
                        {
                            if (e.Node.Index == 0)
                            {
                                tabControl1.SelectedIndex = 3;
                            }
                            else if (e.Node.Index == 1)
                            {
                                tabControl1.SelectedIndex = 4;
                            }
                            else if (e.Node.Index == 2)
                            {
                                tabControl1.SelectedIndex = 5;
                            }
                        }
                        else if (e.Node.Parent.Index == 4)
                        {
                            // The text box takes the node's text and currentScanList takes its
                            // position among its siblings. listViewScanListInit runs after both,
                            // once tab 6 is selected.
                            textBox_ScanListName.Text = e.Node.Text;

                            //用于保存扫描表设置 begin
                            currentScanList = e.Node.Index;
                            //用于保存扫描表设置 end

                            tabControl1.SelectedIndex = 6;
                            listViewScanListInit();//初始化listView
                        }
                        break;

                    case 3:
                        // Level 3 nodes are split by their parent's text. Under "接收组" they are
                        // receive-group lists shown on tab 4; every other level 3 node is taken as
                        // a channel whose parent is its zone.
                        if (e.Node.Parent.Text == "接收组")
                        {
                            textBox_RxGroupListName.Text = e.Node.Text;

                            //用于保存接收组列表设置 begin
                            currentRxGroupList = e.Node.Index;
                            //用于保存接收组列表设置 end

                            tabControl1.SelectedIndex = 4;
                            // Runs after currentRxGroupList has been set to the selected node's
                            // position.
                            listViewRxGroupListInit();//初始化listView
                        }
                        else
                        {
                            // For a channel node, the zone name and index come from the parent
                            // node, and the channel index comes from the node's place within it.
                            textBox_ZoneName.Text = e.Node.Parent.Text;
                            textBox_ChannelName.Text = e.Node.Text;

                            //用于保存信道参数设置 begin
                            currentZone = e.Node.Parent.Index;
                            currentChannel = e.Node.Index;
                            getListChannelInfo(currentZone, currentChannel);
                            //用于保存信道参数设置 end

                            tabControl1.SelectedIndex = 2;
                        }
                        break;
                }
            }
        }
        #endregion

        #region 通讯录Tab
        #region DataGridView
        /// <summary>
        /// Draws a 1-based row number in the row header after each row paints: row index 0 shows
        /// "1", index 9 shows "10". The rectangle is 4 pixels narrower than the header, so the
        /// right-aligned text keeps a small gap at the edge.
        /// </summary>
        private void dataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            Rectangle rowRectangle = new Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y, dataGridView1.RowHeadersWidth - 4, e.RowBounds.Height);

            //绘制行标头
            TextRenderer.DrawText(e.Graphics, string.Format("{0}", (e.RowIndex + 1)), dataGridView1.RowHeadersDefaultCellStyle.Font, rowRectangle, dataGridView1.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }
        #endregion

        #region 按键
        #region 增加
        /// <summary>
        /// Appends a contact unless the grid already holds LINKMAN_SIZE rows; at that limit the
        /// click does nothing. linkmanCompare adjusts the new grid row first, and only then are its
        /// three cells copied into a new dtLinkman row, so the table gets the adjusted values.
        /// </summary>
        private void button_LinkmanAdd_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count >= LINKMAN_SIZE)
            {
                //不处理
            }
            else
            {
                // Rows.Add returns the new row's index, which is then used for the grid, the table
                // and the combo.
                int rowIndex = dataGridView1.Rows.Add();                //增加行
                linkmanCompare(rowIndex);                               //比较别名(使重复的别名变成空)
                dataGridView1.CurrentCell = dataGridView1[0, rowIndex]; //设置当前行

                //同步更新dtLinkman
                dtLinkman.Rows.Add
                    (
                        dataGridView1.Rows[rowIndex].Cells[0].Value,
                        dataGridView1.Rows[rowIndex].Cells[1].Value,
                        dataGridView1.Rows[rowIndex].Cells[2].Value
                    );

                // dtLinkman.Rows[rowIndex] is the row just added only while table and grid have
                // the same row count. The combo item lands at the end, at index rowIndex + 1,
                // because the combo keeps one leading item before the contacts.
                comboBox_TxLinkman.Items.Add(dtLinkman.Rows[rowIndex][0]);  //增加comboBox_TxLinkman选项
            }
        }
        #endregion

        #region 插入
        /// <summary>
        /// Inserts a blank contact above the current row, shifting that row and all rows below it
        /// down by one. Example: with the cursor on row 2, the new row becomes 2 and the old row 2
        /// becomes 3. This holds in the grid and in dtLinkman, and in comboBox_TxLinkman offset by
        /// one, where the new item goes in at 3.
        /// </summary>
        private void button_LinkmanInsert_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count >= LINKMAN_SIZE)
            {
                //不处理
            }
            else
            {
                int rowIndex = dataGridView1.CurrentRow.Index;                  //获取当前行
                dataGridView1.Rows.Insert(rowIndex, new DataGridViewRow());     //插入行 
                linkmanCompare(rowIndex);                                       //比较别名(使重复的别名变成空)
                dataGridView1.CurrentCell = dataGridView1[0, rowIndex];         //设置当前行

                //同步更新dtLinkman
                DataRow dr = dtLinkman.NewRow();
                // The empty DataRow is placed first, and its three columns are filled afterwards
                // from the grid cells that linkmanCompare has already set.
                dtLinkman.Rows.InsertAt(dr, rowIndex);
                dtLinkman.Rows[rowIndex][0] = dataGridView1.Rows[rowIndex].Cells[0].Value;
                dtLinkman.Rows[rowIndex][1] = dataGridView1.Rows[rowIndex].Cells[1].Value;
                dtLinkman.Rows[rowIndex][2] = dataGridView1.Rows[rowIndex].Cells[2].Value;

                // The +1 skips the combo's leading item, so each combo index stays equal to its
                // row index plus one.
                comboBox_TxLinkman.Items.Insert(rowIndex + 1, dtLinkman.Rows[rowIndex][0]);    //插入comboBox_TxLinkman选项
            }
        }
        #endregion

        #region 删除
        /// <summary>
        /// Removes the current contact from the grid, dtLinkman and the combo at matching
        /// positions. When only one row is left nothing happens, so the last contact is never
        /// removed.
        /// </summary>
        private void button_LinkmanDelete_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count > 1)
            {
                int rowIndex = dataGridView1.CurrentRow.Index;

                if (rowIndex != -1)
                {
                    dataGridView1.Rows.RemoveAt(rowIndex);    //删除行

                    //同步更新dtLinkman
                    dtLinkman.Rows.RemoveAt(rowIndex);

                    //重新调整comboBox_TxLinkman.SelectedIndex，以防删除已选中项
                    if (comboBox_TxLinkman.SelectedIndex == rowIndex + 1)
                    {
                        // If the item about to be removed is the selected one, the selection falls
                        // back to the leading item 0 first. Example: deleting row 0 while the
                        // combo shows item 1 sets the selection to 0, then removes item 1.
                        comboBox_TxLinkman.SelectedIndex = 0;
                    }

                    comboBox_TxLinkman.Items.RemoveAt(rowIndex + 1);  //删除comboBox_TxLinkman选项
                }
            }
        }
        #endregion
        #endregion

        #region 自定义函数/事件
        #region dataGridView1_EditingControlShowing
        /// <summary>
        /// Runs when a contact cell enters edit mode. The grid's text editing control derives from
        /// TextBox and its combo editing control from ComboBox, so the base type name tells which
        /// kind was shown. The control is kept in textBoxControl or comboBoxControl, and the key,
        /// leave and end-edit handlers read it instead of the cell.
        /// </summary>
        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control.GetType().BaseType.Name == "TextBox")
            {
                textBoxControl = new TextBox();
                textBoxControl = (TextBox)e.Control;
                // Without the removal, each keystroke would run the check once more for every
                // earlier edit that reused this control.
                e.Control.KeyPress -= new KeyPressEventHandler(dataGridView1_CellKeyPress);    //编辑控件会重复使用，先去掉上次加上的
                e.Control.KeyPress += new KeyPressEventHandler(dataGridView1_CellKeyPress);
            }

            if (e.Control.GetType().BaseType.Name == "ComboBox")
            {
                comboBoxControl = new ComboBox();
                comboBoxControl = (ComboBox)e.Control;
            }

            // Set for any editing control. It is the only signal CellLeave and CellEndEdit use to
            // tell a finished edit from a mere focus change, and the same field is shared with
            // dataGridView2's handlers.
            cellEditingFlag = true;//单元格编辑标志.(用于单元格编辑完成后去,取对应的值)
        }
        #endregion

        #region dataGridView1_CellKeyPress
        /// <summary>
        /// Filters keystrokes while a contact cell is edited; setting e.Handled discards the key.
        /// Column 0 limits the name by its GBK byte count, where ASCII takes 1 byte and a Chinese
        /// character 2. Column 1 is a combo and passes every key. Column 2 allows only digits, up
        /// to 8 characters.
        /// </summary>
        private void dataGridView1_CellKeyPress(object sender, KeyPressEventArgs e)
        {
            switch (dataGridView1.CurrentCell.ColumnIndex)
            {
                case 0://nameColumn
                    // At exactly 15 bytes one more ASCII character still fits, but a 2-byte
                    // character would reach 17 bytes. So the 2-byte character is blocked unless
                    // some text is selected to be replaced.
                    if (Encoding.GetEncoding("GBK").GetByteCount(textBoxControl.Text) == 15)//GBK编码时，汉字为2字节，ASCII为1字节.(此处为最大字节16,即8个汉字或16个ASCII)
                    {
                        if (Encoding.GetEncoding("GBK").GetByteCount(e.KeyChar.ToString()) == 2)
                        {
                            if (Encoding.GetEncoding("GBK").GetByteCount(textBoxControl.SelectedText) < 1)//若当前输入的是双字节字符，且无文本被选中，则阻止.(例如：7个汉字和1个ASCII，再输入1个汉字，则阻止)
                            {
                                e.Handled = true;
                            }
                        }
                    }
                    else if (Encoding.GetEncoding("GBK").GetByteCount(textBoxControl.Text) >= INPUT_MAX_LENGTH_SIZE)
                    {
                        // Backspace, (char)8, always passes, so an over-long name can still be
                        // shortened.
                        if (e.KeyChar != (char)8)
                        {
                            // At the limit, a 2-byte character is allowed only when at least 2
                            // selected bytes will be replaced. Example: with one ASCII letter
                            // selected, typing a Chinese character is blocked; with a Chinese
                            // character selected, it passes.
                            if (Encoding.GetEncoding("GBK").GetByteCount(e.KeyChar.ToString()) == 2)
                            {
                                if (Encoding.GetEncoding("GBK").GetByteCount(textBoxControl.SelectedText) < 2)//若当前输入的是双字节字符，且被选中文本为单字节，则阻止.(例如：16个ASCII或1个汉字+12个ASCII+1个汉字，再输入1个汉字，则阻止)
                                {
                                    e.Handled = true;
                                }
                            }

                            // At the limit, a 1-byte character needs at least 1 selected byte to
                            // replace.
                            if (Encoding.GetEncoding("GBK").GetByteCount(e.KeyChar.ToString()) == 1)
                            {
                                if (Encoding.GetEncoding("GBK").GetByteCount(textBoxControl.SelectedText) < 1)//若当前输入的是单字节字符，且无文本被选中，则阻止.(例如：16个ASCII，再输入1个ASCII，则阻止)
                                {
                                    e.Handled = true;
                                }
                            }
                        }
                    }
                    break;

                case 1:

                    break;

                case 2://idColumn
                    // char.IsNumber decides which keys count as digits; every other key except
                    // backspace is discarded.
                    if (!(char.IsNumber(e.KeyChar) || e.KeyChar == (char)8))//(char)8是BackSpace
                    {
                        e.Handled = true;
                    }

                    // Independent of the check above. Once the text has 8 or more characters, any
                    // key but backspace is blocked unless a selection will be replaced. Example:
                    // typing "9" after "12345678" is blocked, but with "8" selected it gives
                    // "12345679".
                    if (!(textBoxControl.Text.Length < 8 || e.KeyChar == (char)8))
                    {
                        if (textBoxControl.SelectedText == "")
                        {
                            e.Handled = true;
                        }
                    }
                    break;
            }
        }
        #endregion

        #region dataGridView1_CellLeave
        /// <summary>
        /// Validates and commits the edited contact cell when focus leaves it. The flag is cleared
        /// before any work, so whichever of CellLeave and CellEndEdit runs second for the same edit
        /// returns at once. CellLeave fires before the grid commits the edit, so the editing
        /// control still holds the typed text and the cell still holds the old value. Rejecting an
        /// edit here therefore only needs to reset the control's text.
        /// </summary>
        private void dataGridView1_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (cellEditingFlag == false)
            {
                return;
            }

            cellEditingFlag = false;

            switch (e.ColumnIndex)
            {
                case 0://nameColumn
                    // No text editing control has been captured yet, so there is nothing to check.
                    if (textBoxControl == null)
                    {
                        break;
                    }

                    // Over the byte limit, the control's text is reset to the cell's old,
                    // uncommitted value and the user is warned; dtLinkman is left untouched.
                    if (Encoding.GetEncoding("GBK").GetByteCount(textBoxControl.Text) > INPUT_MAX_LENGTH_SIZE)
                    {
                        textBoxControl.Text = Convert.ToString(dataGridView1.CurrentCell.Value);

                        MessageBox.Show("输入字数超出范围!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (textBoxControl.Text != Convert.ToString(dtLinkman.Rows[e.RowIndex][e.ColumnIndex]))
                    {
                        // Only a changed name reaches this check. stringCompare searches column 0
                        // of dtLinkman for the new text, and a false result counts as unused. The
                        // name then goes into the table and into the combo item one position past
                        // the row.
                        if (!stringCompare(dtLinkman, 0, textBoxControl.Text))//比较
                        {
                            //若不相同，则同步更新dtLinkman
                            dtLinkman.Rows[e.RowIndex][e.ColumnIndex] = textBoxControl.Text;
                            comboBox_TxLinkman.Items[e.RowIndex + 1] = dtLinkman.Rows[e.RowIndex][e.ColumnIndex];
                        }
                        else
                        {
                            // If the name is already used, the control is reset to the name stored
                            // in dtLinkman.
                            textBoxControl.Text = Convert.ToString(dtLinkman.Rows[e.RowIndex][e.ColumnIndex]);
                            MessageBox.Show("别名已存在!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    break;

                case 1:
                    if (comboBoxControl == null)
                    {
                        break;
                    }

                    // Column 1 holds the call type, and nothing is done unless the chosen text
                    // differs from the type stored in dtLinkman.
                    if (comboBoxControl.Text != Convert.ToString(dtLinkman.Rows[e.RowIndex][e.ColumnIndex]))
                    {
                        if (comboBoxControl.Text == "全呼")//若用户选“全呼”,则需判断是否已存在
                        {
                            // A true result from ID_Compare is handled as that type and ID already
                            // being taken. A second "全呼" entry with ID 0xFFFFFF is therefore
                            // refused and the old type restored.
                            if (ID_Compare(dtLinkman, comboBoxControl.Text, 0xFFFFFF))
                            {
                                comboBoxControl.Text = Convert.ToString(dtLinkman.Rows[e.RowIndex][e.ColumnIndex]);
                                MessageBox.Show("只能选择一个\"全呼\"!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information); //若已存在，则提示用户
                            }
                            else
                            {
                                // 16777215 is 0xFFFFFF written as decimal text. The ID cell is
                                // made read-only so this entry cannot be moved off that ID, and
                                // both type and ID are copied to dtLinkman.
                                dataGridView1.Rows[e.RowIndex].Cells[2].Value = "16777215"; //若不存在，则另其ID为“全呼”的ID,并禁用ID
                                dataGridView1.Rows[e.RowIndex].Cells[2].ReadOnly = true;    //禁用ID

                                //同步更新dtLinkman
                                dtLinkman.Rows[e.RowIndex][e.ColumnIndex] = comboBoxControl.Text;
                                dtLinkman.Rows[e.RowIndex][2] = dataGridView1.Rows[e.RowIndex].Cells[2].Value;
                            }
                        }
                        else//若用户未选“全呼”
                        {
                            // When leaving the "全呼" type, the entry still carries 0xFFFFFF, so a
                            // fresh ID is chosen and the cell is unlocked.
                            if (Convert.ToInt32(dataGridView1.Rows[e.RowIndex].Cells[2].Value) == 0xFFFFFF)//若原有选项为“全呼”
                            {
                                int id = 1;//用于计算ID

                                // Takes the first ID from 1 to LINKMAN_SIZE that ID_Compare
                                // reports free for the new type. Example: if IDs 1 and 2 are
                                // already used for that type, id ends as 3. If every value up to
                                // LINKMAN_SIZE is taken, the loop runs out and id keeps
                                // LINKMAN_SIZE.
                                for (int i = 1; i <= LINKMAN_SIZE; i++)//每个通讯录的ID1~128都比较一次
                                {
                                    id = i;

                                    if (!ID_Compare(dtLinkman, comboBoxControl.Text, id))//若比较后，dtLinkman不存在此ID，则使能ID
                                    {
                                        break;//使能后，则退出循环，并显示ID.
                                    }
                                }

                                //显示ID并允许编辑
                                dataGridView1.Rows[e.RowIndex].Cells[2].Value = id.ToString();
                                dataGridView1.Rows[e.RowIndex].Cells[2].ReadOnly = false;//允许编辑

                                //同步更新dtLinkman
                                dtLinkman.Rows[e.RowIndex][e.ColumnIndex] = comboBoxControl.Text;
                                dtLinkman.Rows[e.RowIndex][2] = dataGridView1.Rows[e.RowIndex].Cells[2].Value;
                            }
                            else
                            {
                                // Switching between other types keeps the current ID unless it is
                                // already taken under the new type. In that case the same
                                // first-free search runs, the ID is replaced and the user is told;
                                // otherwise only the type is stored.
                                if (ID_Compare(dtLinkman, comboBoxControl.Text, Convert.ToInt32(dataGridView1.Rows[e.RowIndex].Cells[2].Value))) //比较comboBoxControl.Text是否存在相同ID
                                {
                                    int id = 1;//用于计算ID.

                                    for (int i = 1; i <= LINKMAN_SIZE; i++)//每个通讯录的ID1~128都比较一次
                                    {
                                        id = i;

                                        if (!ID_Compare(dtLinkman, comboBoxControl.Text, id))//若比较后，dtLinkman不存在此ID，则显示ID.
                                        {
                                            break;//显示后，则退出循环，并显示ID.
                                        }
                                    }

                                    //显示ID
                                    dataGridView1.Rows[e.RowIndex].Cells[2].Value = id.ToString();

                                    //同步更新dtLinkman
                                    dtLinkman.Rows[e.RowIndex][e.ColumnIndex] = comboBoxControl.Text;
                                    dtLinkman.Rows[e.RowIndex][2] = dataGridView1.Rows[e.RowIndex].Cells[2].Value;

                                    MessageBox.Show("ID已存在!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);//提示用户，ID已存在，自动修正为其他ID
                                }
                                else
                                {
                                    //同步更新dtLinkman
                                    dtLinkman.Rows[e.RowIndex][e.ColumnIndex] = comboBoxControl.Text;
                                }
                            }
                        }
                    }
                    break;

                case 2:
                    if (textBoxControl == null)
                    {
                        break;
                    }

                    try
                    {
                        // Convert.ToInt32 throws on empty, non-numeric or too-large text, and the
                        // catch below treats that like an out-of-range number. The upper bound
                        // 16776415 is below 16777215, so a typed ID can never equal the "全呼" ID.
                        if ((Convert.ToInt32(textBoxControl.Text) < 1) || (Convert.ToInt32(textBoxControl.Text) > 16776415))
                        {
                            textBoxControl.Text = Convert.ToString(dataGridView1.CurrentCell.Value);
                            MessageBox.Show("请输入1~16776415之间的整数！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // The break leaves the switch, so neither dtLinkman nor the receive
                            // groups change.
                            break;
                        }
                    }
                    catch (Exception)
                    {
                        textBoxControl.Text = Convert.ToString(dataGridView1.CurrentCell.Value);
                        MessageBox.Show("请输入1~16776415之间的整数！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    }

                    // An unchanged ID skips the rest, so it is not passed to ID_Compare again.
                    if (textBoxControl.Text != Convert.ToString(dtLinkman.Rows[e.RowIndex][e.ColumnIndex]))
                    {
                        // The uniqueness check pairs the type in column 1 of this grid row with
                        // the new number.
                        if (!ID_Compare(dtLinkman, dataGridView1.Rows[e.RowIndex].Cells[1].Value.ToString(), Convert.ToInt32(textBoxControl.Text)))//比较
                        {
                            // For a group-call entry, receive-group members holding the old ID are
                            // rewritten to the new one. The old ID is read from dtLinkman column
                            // 2, which is still unchanged at this point. The inner break stops at
                            // the first match in each list, so at most one member per list is
                            // rewritten.
                            if (dataGridView1.Rows[e.RowIndex].Cells[1].Value.ToString() == "组呼")//若该通讯录是“组呼”类型，则需检测该成员是否在接收组列表有“组ID”名字
                            {
                                for (int i = 0; i < listRxGroupListMember.Count; i++)
                                {
                                    for (int j = 0; j < listRxGroupListMember[i].Count; j++)
                                    {
                                        if (listRxGroupListMember[i][j] == Convert.ToInt32(dtLinkman.Rows[e.RowIndex][2]))
                                        {
                                            listRxGroupListMember[i][j] = Convert.ToInt32(textBoxControl.Text);
                                            break;
                                        }
                                    }
                                }
                            }

                            // The new ID reaches dtLinkman only here, after the receive groups
                            // have been rewritten from the old value.
                            dtLinkman.Rows[e.RowIndex][e.ColumnIndex] = textBoxControl.Text;
                        }
                        else
                        {
                            // If the ID is a duplicate, the control is reset to the stored ID.
                            textBoxControl.Text = Convert.ToString(dtLinkman.Rows[e.RowIndex][e.ColumnIndex]);
                            MessageBox.Show("ID已存在!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    break;
            }
        }
        #endregion

        #region dataGridView1_CellEndEdit
        //添加此函数主要是因为当用户在编辑单元格时，直接单击[增加]或[插入]按键，而又没来得及触发CellLeave事件时，这时若做添加行操作，则由于此时已添加了新行，故再次触发CellLeave事件时，单元格出现问题
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Runs the same checks as CellLeave when the edit ends, and returns at once if
            // CellLeave has already cleared the flag. The edit is already committed here, so each
            // rejection resets both the editing control and CurrentCell.Value. It restores from
            // dtLinkman rather than from the cell, because the cell now holds the rejected text.
            if (cellEditingFlag == false)
            {
                return;
            }

            // Cleared first, so a CellLeave that follows for the same edit does nothing.
            cellEditingFlag = false;

            switch (e.ColumnIndex)
            {
                case 0://nameColumn
                    if (textBoxControl == null)
                    {
                        break;
                    }

                    // Same byte limit as in CellLeave.
                    if (Encoding.GetEncoding("GBK").GetByteCount(textBoxControl.Text) > INPUT_MAX_LENGTH_SIZE)
                    {
                        // The stored name is written back to both the control and the committed
                        // cell.
                        textBoxControl.Text = Convert.ToString(dtLinkman.Rows[e.RowIndex][e.ColumnIndex]);
                        dataGridView1.CurrentCell.Value = textBoxControl.Text;

                        MessageBox.Show("输入字数超出范围!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (textBoxControl.Text != Convert.ToString(dtLinkman.Rows[e.RowIndex][e.ColumnIndex]))
                    {
                        // Same stringCompare rule as in CellLeave; on success the combo item one
                        // past the row is renamed.
                        if (!stringCompare(dtLinkman, 0, textBoxControl.Text))//比较
                        {
                            //若不相同，则同步更新dtLinkman
                            dtLinkman.Rows[e.RowIndex][e.ColumnIndex] = textBoxControl.Text;
                            comboBox_TxLinkman.Items[e.RowIndex + 1] = dtLinkman.Rows[e.RowIndex][e.ColumnIndex];
                        }
                        else
                        {
                            textBoxControl.Text = Convert.ToString(dtLinkman.Rows[e.RowIndex][e.ColumnIndex]);
                            dataGridView1.CurrentCell.Value = textBoxControl.Text;
                            MessageBox.Show("别名已存在!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    break;

                case 1:
                    if (comboBoxControl == null)
                    {
                        break;
                    }

                    if (comboBoxControl.Text != Convert.ToString(dtLinkman.Rows[e.RowIndex][e.ColumnIndex]))
                    {
                        if (comboBoxControl.Text == "全呼")//若用户选“全呼”,则需判断是否已存在
                        {
                            // A second "全呼" is refused, and the committed combo cell is set back
                            // to the stored type.
                            if (ID_Compare(dtLinkman, comboBoxControl.Text, 0xFFFFFF))
                            {
                                comboBoxControl.Text = Convert.ToString(dtLinkman.Rows[e.RowIndex][e.ColumnIndex]);
                                dataGridView1.CurrentCell.Value = dtLinkman.Rows[e.RowIndex][e.ColumnIndex];
                                MessageBox.Show("只能选择一个\"全呼\"!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information); //若已存在，则提示用户
                            }
                            else
                            {
                                // As in CellLeave, the ID is fixed at 0xFFFFFF and the cell
                                // locked.
                                dataGridView1.Rows[e.RowIndex].Cells[2].Value = "16777215"; //若不存在，则另其ID为“全呼”的ID,并禁用ID
                                dataGridView1.Rows[e.RowIndex].Cells[2].ReadOnly = true;    //禁用ID

                                //同步更新dtLinkman
                                dtLinkman.Rows[e.RowIndex][e.ColumnIndex] = comboBoxControl.Text;
                                dtLinkman.Rows[e.RowIndex][2] = dataGridView1.Rows[e.RowIndex].Cells[2].Value;
                            }
                        }
                        else//若用户未选“全呼”
                        {
                            // When leaving "全呼", the first free ID from 1 to LINKMAN_SIZE is
                            // assigned and the cell unlocked, exactly as in CellLeave.
                            if (Convert.ToInt32(dataGridView1.Rows[e.RowIndex].Cells[2].Value) == 0xFFFFFF)//若原有选项为“全呼”
                            {
                                int id = 1;//用于计算ID

                                for (int i = 1; i <= LINKMAN_SIZE; i++)//每个通讯录的ID1~128都比较一次
                                {
                                    id = i;

                                    if (!ID_Compare(dtLinkman, comboBoxControl.Text, id))//若比较后，dtLinkman不存在此ID，则使能ID
                                    {
                                        break;//使能后，则退出循环，并显示ID.
                                    }
                                }

                                //显示ID并允许编辑
                                dataGridView1.Rows[e.RowIndex].Cells[2].Value = id.ToString();
                                dataGridView1.Rows[e.RowIndex].Cells[2].ReadOnly = false;//允许编辑

                                //同步更新dtLinkman
                                dtLinkman.Rows[e.RowIndex][e.ColumnIndex] = comboBoxControl.Text;
                                dtLinkman.Rows[e.RowIndex][2] = dataGridView1.Rows[e.RowIndex].Cells[2].Value;
                            }
                            else
                            {
                                // If the current ID is taken under the new type, it is reassigned
                                // by the same search and the user is warned.
                                if (ID_Compare(dtLinkman, comboBoxControl.Text, Convert.ToInt32(dataGridView1.Rows[e.RowIndex].Cells[2].Value))) //比较comboBoxControl.Text是否存在相同ID
                                {
                                    int id = 1;//用于计算ID.

                                    for (int i = 1; i <= LINKMAN_SIZE; i++)//每个通讯录的ID1~128都比较一次
                                    {
                                        id = i;

                                        if (!ID_Compare(dtLinkman, comboBoxControl.Text, id))//若比较后，dtLinkman不存在此ID，则显示ID.
                                        {
                                            break;//显示后，则退出循环，并显示ID.
                                        }
                                    }

                                    //显示ID
                                    dataGridView1.Rows[e.RowIndex].Cells[2].Value = id.ToString();

                                    //同步更新dtLinkman
                                    dtLinkman.Rows[e.RowIndex][e.ColumnIndex] = comboBoxControl.Text;
                                    dtLinkman.Rows[e.RowIndex][2] = dataGridView1.Rows[e.RowIndex].Cells[2].Value;

                                    MessageBox.Show("ID已存在!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);//提示用户，ID已存在，自动修正为其他ID
                                }
                                else
                                {
                                    //同步更新dtLinkman
                                    dtLinkman.Rows[e.RowIndex][e.ColumnIndex] = comboBoxControl.Text;
                                }
                            }
                        }
                    }
                    break;

                case 2:
                    if (textBoxControl == null)
                    {
                        break;
                    }

                    try
                    {
                        // Same 1 to 16776415 range and parse handling as CellLeave. Rejected text
                        // is replaced by the stored ID in both the control and the cell.
                        if ((Convert.ToInt32(textBoxControl.Text) < 1) || (Convert.ToInt32(textBoxControl.Text) > 16776415))
                        {
                            textBoxControl.Text = Convert.ToString(dtLinkman.Rows[e.RowIndex][e.ColumnIndex]);
                            dataGridView1.CurrentCell.Value = textBoxControl.Text;
                            MessageBox.Show("请输入1~16776415之间的整数！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        }
                    }
                    catch (Exception)
                    {
                        textBoxControl.Text = Convert.ToString(dtLinkman.Rows[e.RowIndex][e.ColumnIndex]);
                        dataGridView1.CurrentCell.Value = textBoxControl.Text;
                        MessageBox.Show("请输入1~16776415之间的整数！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    }

                    if (textBoxControl.Text != Convert.ToString(dtLinkman.Rows[e.RowIndex][e.ColumnIndex]))
                    {
                        // Same uniqueness check, keyed on the row's type and the new ID.
                        if (!ID_Compare(dtLinkman, dataGridView1.Rows[e.RowIndex].Cells[1].Value.ToString(), Convert.ToInt32(textBoxControl.Text)))//比较
                        {
                            if (dataGridView1.Rows[e.RowIndex].Cells[1].Value.ToString() == "组呼")//若该通讯录是“组呼”类型，则需检测该成员是否在接收组列表有“组ID”名字
                            {
                                for (int i = 0; i < listRxGroupListMember.Count; i++)
                                {
                                    for (int j = 0; j < listRxGroupListMember[i].Count; j++)
                                    {
                                        // The old ID is still read from dtLinkman here, before the
                                        // table is updated below.
                                        if (listRxGroupListMember[i][j] == Convert.ToInt32(dtLinkman.Rows[e.RowIndex][2]))
                                        {
                                            listRxGroupListMember[i][j] = Convert.ToInt32(textBoxControl.Text);
                                            break;
                                        }
                                    }
                                }
                            }

                            // Committed only after the receive-group lists have been rewritten.
                            dtLinkman.Rows[e.RowIndex][e.ColumnIndex] = textBoxControl.Text;
                        }
                        else
                        {
                            textBoxControl.Text = Convert.ToString(dtLinkman.Rows[e.RowIndex][e.ColumnIndex]);
                            dataGridView1.CurrentCell.Value = textBoxControl.Text;
                            MessageBox.Show("ID已存在!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    break;
            }
        }
        #endregion
        #endregion
        #endregion

        #region 快捷短信管理Tab
        #region DataGridView
        /// <summary>
        /// Same 1-based row-number drawing as for the contact grid.
        /// </summary>
        private void dataGridView2_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            Rectangle rowRectangle = new Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y, dataGridView2.RowHeadersWidth - 4, e.RowBounds.Height);

            //绘制行标头
            TextRenderer.DrawText(e.Graphics, string.Format("{0}", (e.RowIndex + 1)), dataGridView2.RowHeadersDefaultCellStyle.Font, rowRectangle, dataGridView2.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }
        #endregion

        #region 按键
        #region 增加
        /// <summary>
        /// Appends a message unless SMS_SIZE rows already exist. The new row gets the default text
        /// "Hello!", so no message starts empty, and the same text is appended to dt_SMS.
        /// </summary>
        private void button_SMS_Add_Click(object sender, EventArgs e)
        {
            if (dataGridView2.Rows.Count >= SMS_SIZE)
            {
                //不处理
            }
            else
            {
                int rowIndex = dataGridView2.Rows.Add();                //增加行
                dataGridView2.Rows[rowIndex].Cells[0].Value = "Hello!";
                dataGridView2.CurrentCell = dataGridView2[0, rowIndex]; //设置当前行

                //同步更新dt_SMS
                dt_SMS.Rows.Add
                    (
                        dataGridView2.Rows[rowIndex].Cells[0].Value
                    );
            }
        }
        #endregion

        #region 插入
        /// <summary>
        /// Inserts a message with the default text above the current row, and a dt_SMS row at the
        /// same index, so grid and table positions keep matching. There is no combo to adjust here.
        /// </summary>
        private void button_SMS_Insert_Click(object sender, EventArgs e)
        {
            if (dataGridView2.Rows.Count >= SMS_SIZE)
            {
                //不处理
            }
            else
            {
                int rowIndex = dataGridView2.CurrentRow.Index;                  //获取当前行
                dataGridView2.Rows.Insert(rowIndex, new DataGridViewRow());     //插入行 
                dataGridView2.Rows[rowIndex].Cells[0].Value = "Hello!";
                dataGridView2.CurrentCell = dataGridView2[0, rowIndex];         //设置当前行

                //同步更新dt_SMS
                DataRow dr = dt_SMS.NewRow();
                dt_SMS.Rows.InsertAt(dr, rowIndex);
                // The DataRow is inserted empty, then its first column is filled from the grid
                // cell.
                dt_SMS.Rows[rowIndex][0] = dataGridView2.Rows[rowIndex].Cells[0].Value;
            }
        }
        #endregion

        #region 删除
        private void button_SMS_Delete_Click(object sender, EventArgs e)
        {
            // Keeps at least one message: with a single row left, the button does nothing.
            if (dataGridView2.Rows.Count > 1)
            {
                int rowIndex = dataGridView2.CurrentRow.Index;

                if (rowIndex != -1)
                {
                    dataGridView2.Rows.RemoveAt(rowIndex);    //删除行

                    //同步更新dt_SMS
                    dt_SMS.Rows.RemoveAt(rowIndex);
                }
            }
        }
        #endregion
        #endregion

        #region 自定义函数/事件
        #region dataGridView2_EditingControlShowing
        /// <summary>
        /// Captures the text editing control for the message grid. It writes the same
        /// textBoxControl and cellEditingFlag fields as the contact grid's handler, so the control
        /// shown last in either grid is the one the key and leave handlers inspect.
        /// </summary>
        private void dataGridView2_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            //动态添加允许输入事件
            if (e.Control.GetType().BaseType.Name == "TextBox")
            {
                textBoxControl = new TextBox();
                textBoxControl = (TextBox)e.Control;
                e.Control.KeyPress -= new KeyPressEventHandler(dataGridView2_CellKeyPress);    //编辑控件会重复使用，先去掉上次加上的
                e.Control.KeyPress += new KeyPressEventHandler(dataGridView2_CellKeyPress);
            }

            // Set for any edit, so dataGridView2_CellLeave knows there is text to check.
            cellEditingFlag = true;//用于单元格编辑完成后去,取对应的值
        }
        #endregion

        #region dataGridView2_CellKeyPress
        //按字符输入时，实时检测有效输入范围
        private void dataGridView2_CellKeyPress(object sender, KeyPressEventArgs e)
        {
            // Limits a message to 39 GBK bytes. At exactly 38 bytes one ASCII character still
            // fits, but a 2-byte character would reach 40, so it needs a selection to replace.
            // Example: 19 Chinese characters take 38 bytes, so a twentieth is blocked.
            if (Encoding.GetEncoding("GBK").GetByteCount(textBoxControl.Text) == 38)//GBK编码时，汉字为2字节，ASCII为1字节.(此处为最大字节39,即19个汉字+1个ASCII或39个ASCII)
            {
                if (Encoding.GetEncoding("GBK").GetByteCount(e.KeyChar.ToString()) == 2)
                {
                    if (Encoding.GetEncoding("GBK").GetByteCount(textBoxControl.SelectedText) < 1)//若当前输入的是双字节字符，且无文本被选中，则阻止.(例如：19个汉字，再输入1个汉字，则阻止)
                    {
                        e.Handled = true;
                    }
                }
            }
            else if (Encoding.GetEncoding("GBK").GetByteCount(textBoxControl.Text) >= 39)
            {
                // At 39 bytes or more, backspace always passes. A 2-byte character needs at least
                // 2 selected bytes, and a 1-byte character at least 1.
                if (e.KeyChar != (char)8)
                {
                    if (Encoding.GetEncoding("GBK").GetByteCount(e.KeyChar.ToString()) == 2)
                    {
                        if (Encoding.GetEncoding("GBK").GetByteCount(textBoxControl.SelectedText) < 2)//若当前输入的是双字节字符，且被选中文本为单字节，则阻止.(例如：39个ASCII或1个汉字+35个ASCII+1个汉字，再输入1个汉字，则阻止)
                        {
                            e.Handled = true;
                        }
                    }

                    if (Encoding.GetEncoding("GBK").GetByteCount(e.KeyChar.ToString()) == 1)
                    {
                        if (Encoding.GetEncoding("GBK").GetByteCount(textBoxControl.SelectedText) < 1)//若当前输入的是单字节字符，且无文本被选中，则阻止.(例如：39个ASCII，再输入1个ASCII，则阻止)
                        {
                            e.Handled = true;
                        }
                    }
                }
            }
        }
        #endregion

        #region dataGridView2_CellLeave
        //当输入完成后，再次检测有否超长值
        private void dataGridView2_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Acts only after an edit was started, and clears the flag so a repeated leave does
            // nothing.
            if (cellEditingFlag == false)
            {
                return;
            }

            cellEditingFlag = false;

            // Nothing to check if no text editing control has been captured.
            if (textBoxControl == null)
            {
                return;
            }

            // The keystroke filter looks at one character at a time, so the final length is
            // checked here. Example: 20 Chinese characters take 40 bytes, more than 39, so the
            // edit is reverted to the dt_SMS text in both control and cell.
            if (Encoding.GetEncoding("GBK").GetByteCount(textBoxControl.Text) > 39)
            {
                textBoxControl.Text = Convert.ToString(dt_SMS.Rows[e.RowIndex][e.ColumnIndex]);
                dataGridView2.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = textBoxControl.Text;
                MessageBox.Show("输入字数超出范围!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // Within the limit the text is stored in dt_SMS with no changed-value or duplicate
                // check, so identical messages are allowed.
                dt_SMS.Rows[e.RowIndex][e.ColumnIndex] = textBoxControl.Text;
            }
        }
        #endregion
        #endregion
        #endregion
    }
}
