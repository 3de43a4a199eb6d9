/*
 * Shows an about dialog whose version label is filled from the version number of the assembly
 * containing this form.
 */
using System;
using System.Windows.Forms;

namespace ClientProgrammingSoftwave
{
    public partial class AboutForm : Form
    {
        public AboutForm()
        {
            InitializeComponent();

            //显示程序版本
            this.label_Version.Text = "版本：" + typeof(AboutForm).Assembly.GetName().Version.ToString();
        }
    }
}
