namespace ClientProgrammingSoftwave
{
    partial class PublicConfigForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PublicConfigForm));
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.textBox_IP_Addr1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_IP_Addr2 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox_IP_Addr3 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox_IP_Addr4 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.textBox_LoginID = new System.Windows.Forms.TextBox();
            this.textBox_LoginPassword = new System.Windows.Forms.TextBox();
            this.button_Write = new System.Windows.Forms.Button();
            this.button_Read = new System.Windows.Forms.Button();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.button_Cancel = new System.Windows.Forms.Button();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.textBox_IP_Addr1);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.textBox_IP_Addr2);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.textBox_IP_Addr3);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.textBox_IP_Addr4);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.textBox_LoginID);
            this.groupBox3.Controls.Add(this.textBox_LoginPassword);
            this.groupBox3.Location = new System.Drawing.Point(12, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(364, 109);
            this.groupBox3.TabIndex = 18;
            this.groupBox3.TabStop = false;
            // 
            // textBox_IP_Addr1
            // 
            this.textBox_IP_Addr1.Location = new System.Drawing.Point(96, 20);
            this.textBox_IP_Addr1.MaxLength = 3;
            this.textBox_IP_Addr1.Name = "textBox_IP_Addr1";
            this.textBox_IP_Addr1.Size = new System.Drawing.Size(46, 21);
            this.textBox_IP_Addr1.TabIndex = 1;
            this.textBox_IP_Addr1.TextChanged += new System.EventHandler(this.textBox_IP_Addr1_TextChanged);
            this.textBox_IP_Addr1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_IP_Addr1_KeyDown);
            this.textBox_IP_Addr1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_IP_Addr1_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(144, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(11, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = ".";
            // 
            // textBox_IP_Addr2
            // 
            this.textBox_IP_Addr2.Location = new System.Drawing.Point(157, 20);
            this.textBox_IP_Addr2.MaxLength = 3;
            this.textBox_IP_Addr2.Name = "textBox_IP_Addr2";
            this.textBox_IP_Addr2.Size = new System.Drawing.Size(46, 21);
            this.textBox_IP_Addr2.TabIndex = 2;
            this.textBox_IP_Addr2.TextChanged += new System.EventHandler(this.textBox_IP_Addr2_TextChanged);
            this.textBox_IP_Addr2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_IP_Addr2_KeyDown);
            this.textBox_IP_Addr2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_IP_Addr2_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(205, 27);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(11, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = ".";
            // 
            // textBox_IP_Addr3
            // 
            this.textBox_IP_Addr3.Location = new System.Drawing.Point(218, 20);
            this.textBox_IP_Addr3.MaxLength = 3;
            this.textBox_IP_Addr3.Name = "textBox_IP_Addr3";
            this.textBox_IP_Addr3.Size = new System.Drawing.Size(46, 21);
            this.textBox_IP_Addr3.TabIndex = 3;
            this.textBox_IP_Addr3.TextChanged += new System.EventHandler(this.textBox_IP_Addr3_TextChanged);
            this.textBox_IP_Addr3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_IP_Addr3_KeyDown);
            this.textBox_IP_Addr3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_IP_Addr3_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(270, 27);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(11, 12);
            this.label4.TabIndex = 5;
            this.label4.Text = ".";
            // 
            // textBox_IP_Addr4
            // 
            this.textBox_IP_Addr4.Location = new System.Drawing.Point(282, 20);
            this.textBox_IP_Addr4.MaxLength = 3;
            this.textBox_IP_Addr4.Name = "textBox_IP_Addr4";
            this.textBox_IP_Addr4.Size = new System.Drawing.Size(46, 21);
            this.textBox_IP_Addr4.TabIndex = 4;
            this.textBox_IP_Addr4.TextChanged += new System.EventHandler(this.textBox_IP_Addr4_TextChanged);
            this.textBox_IP_Addr4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_IP_Addr4_KeyDown);
            this.textBox_IP_Addr4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_IP_Addr4_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(49, 23);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 7;
            this.label5.Text = "IP地址";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(37, 50);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 9;
            this.label6.Text = "登陆账号";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(37, 77);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 11;
            this.label7.Text = "登陆密码";
            // 
            // textBox_LoginID
            // 
            this.textBox_LoginID.Location = new System.Drawing.Point(96, 47);
            this.textBox_LoginID.MaxLength = 15;
            this.textBox_LoginID.Name = "textBox_LoginID";
            this.textBox_LoginID.Size = new System.Drawing.Size(232, 21);
            this.textBox_LoginID.TabIndex = 5;
            this.textBox_LoginID.TextChanged += new System.EventHandler(this.textBox_LoginID_TextChanged);
            this.textBox_LoginID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_LoginID_KeyDown);
            this.textBox_LoginID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_LoginID_KeyPress);
            // 
            // textBox_LoginPassword
            // 
            this.textBox_LoginPassword.Location = new System.Drawing.Point(96, 74);
            this.textBox_LoginPassword.MaxLength = 15;
            this.textBox_LoginPassword.Name = "textBox_LoginPassword";
            this.textBox_LoginPassword.Size = new System.Drawing.Size(232, 21);
            this.textBox_LoginPassword.TabIndex = 6;
            this.textBox_LoginPassword.TextChanged += new System.EventHandler(this.textBox_LoginPassword_TextChanged);
            this.textBox_LoginPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_LoginPassword_KeyPress);
            // 
            // button_Write
            // 
            this.button_Write.Location = new System.Drawing.Point(158, 136);
            this.button_Write.Name = "button_Write";
            this.button_Write.Size = new System.Drawing.Size(75, 23);
            this.button_Write.TabIndex = 8;
            this.button_Write.Text = "写入";
            this.button_Write.UseVisualStyleBackColor = true;
            this.button_Write.Click += new System.EventHandler(this.button_Write_Click);
            // 
            // button_Read
            // 
            this.button_Read.Location = new System.Drawing.Point(51, 136);
            this.button_Read.Name = "button_Read";
            this.button_Read.Size = new System.Drawing.Size(75, 23);
            this.button_Read.TabIndex = 7;
            this.button_Read.Text = "读出";
            this.button_Read.UseVisualStyleBackColor = true;
            this.button_Read.Click += new System.EventHandler(this.button_Read_Click);
            // 
            // serialPort1
            // 
            this.serialPort1.BaudRate = 115200;
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(272, 136);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 19;
            this.button_Cancel.Text = "取消";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // PublicConfigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(389, 180);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_Write);
            this.Controls.Add(this.button_Read);
            this.Controls.Add(this.groupBox3);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PublicConfigForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "公网配置";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PublicConfigForm_FormClosing);
            this.Load += new System.EventHandler(this.PublicConfigForm_Load);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox textBox_IP_Addr1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox_IP_Addr2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox_IP_Addr3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox_IP_Addr4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBox_LoginID;
        private System.Windows.Forms.TextBox textBox_LoginPassword;
        private System.Windows.Forms.Button button_Write;
        private System.Windows.Forms.Button button_Read;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button button_Cancel;
    }
}
