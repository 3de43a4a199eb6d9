/*
 * Dialog that shows and edits the program password kept in the first row of MainForm's
 * dtDeviceInfo. Keystrokes are limited to ASCII letters, digits and Backspace, and OK writes the
 * text back.
 */
using System;
using System.Windows.Forms;

namespace ClientProgrammingSoftwave
{
    public partial class InputPasswordForm : Form
    {
        public InputPasswordForm()
        {
            InitializeComponent();

            //显示当前的编程密码
            this.textBox_ProgramPassword.Text = Convert.ToString(MainForm.dtDeviceInfo.Rows[0]["ProgramPassword"]);
        }

        //编程密码只允许输入字母、数字和退格
        private void textBox_ProgramPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only plain ASCII ranges pass, so accented or full-width letters are rejected.
            // Character 8 is Backspace, kept so typed text can still be erased.
            if (((e.KeyChar >= 'a' && e.KeyChar <= 'z') || (e.KeyChar >= 'A' && e.KeyChar <= 'Z') || (e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == 8)))
            {
                e.Handled = false;
            }
            else
            {
                // Marking the key handled stops it from reaching the text box.
                e.Handled = true;
            }
        }

        //确定：保存输入的编程密码
        private void button_OK_Click(object sender, EventArgs e)
        {
            // Whatever the box holds is saved, including an empty string.
            MainForm.dtDeviceInfo.Rows[0]["ProgramPassword"] = this.textBox_ProgramPassword.Text;
        }
    }
}
