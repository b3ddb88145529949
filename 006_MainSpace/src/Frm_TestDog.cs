/*
 * A Windows Forms test window for a hardware key, driven through Frame.DogFunction. Clicking
 * button1 checks for a device and opens it, then shows its hardware number. If the user PIN check
 * passes, it fills both text boxes with the Hard_MD5 and Soft_MD5 results for a fixed input, and
 * then closes the device. Two helpers turn byte buffers into text, one as characters and one as
 * hex. Native et_ entry points from Project9.dll are declared alongside them.
 */
namespace MainSpace
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public class Frm_TestDog : Form
    {
        private IContainer components;
        private Button button1;
        private Button button2;
        private TextBox textBox1;
        private TextBox textBox2;

        [DllImport("Project9.dll", EntryPoint="et_CloseToken")]
        public static extern uint et_CloseToken(uint hHandle);
        [DllImport("Project9.dll", EntryPoint="et_FindToken")]
        public static extern uint et_FindToken(byte[] pid, ref int count);
        [DllImport("Project9.dll", EntryPoint="et_GenPID")]
        public static extern uint et_GenPID(uint hHandle, int seedLen, byte[] pucSeedBuf, byte[] newpid);
        [DllImport("Project9.dll", EntryPoint="et_GenSOPIN")]
        public static extern uint et_GenSOPIN(uint hHandle, int seedLen, byte[] pucSeedBuf, byte[] newsopin);
        [DllImport("Project9.dll", EntryPoint="et_GetSN")]
        public static extern uint et_GetSN(uint hHandle, byte[] pucsn);
        [DllImport("Project9.dll", EntryPoint="et_OpenToken")]
        public static extern uint et_OpenToken(ref uint hHandle, byte[] pid, int index);
        [DllImport("Project9.dll", EntryPoint="et_Read")]
        public static extern uint et_Read(uint hHandle, ushort offset, int Len, byte[] pucReadBuf);
        [DllImport("Project9.dll", EntryPoint="et_Verify")]
        public static extern uint et_Verify(uint hHandle, int Flags, byte[] pucPIN);
        [DllImport("Project9.dll", EntryPoint="et_Write")]
        public static extern uint et_Write(uint hHandle, ushort offset, int Len, byte[] pucWriteBuf);
        [DllImport("Project9.dll", EntryPoint="et_ChangeUserPIN")]
        public static extern uint et_ChangeUserPIN(uint hHandle, byte[] pucoldPIN, byte[] pucnewPIN);
        
        
    
        public Frm_TestDog()
        {
            this.InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // A FindDog result below 1 is treated as no device present; the device is only opened,
            // and later closed, when at least one is found.
            if (Frame.DogFunction.FindDog() < 1)
            {
                MessageBox.Show("请插入密钥盘");
            }
            else if (!Frame.DogFunction.OpenDog())
            {
                MessageBox.Show("加密盘读取失败");
            }
            else
            {
                // textBox2 first shows the hardware number; when the PIN check succeeds it is
                // overwritten with the Soft_MD5 result.
                this.textBox2.Text = Frame.DogFunction.GetDog_HardNum();
                if (Frame.DogFunction.Check_UserPin())
                {
                    this.textBox1.Text = Frame.DogFunction.Hard_MD5(1, "88888888");
                    this.textBox2.Text = Frame.DogFunction.Soft_MD5("88888888", "SOFT_MD5_SEED_PLACEHOLDER");
                }
                else
                {
                    MessageBox.Show("口令错误");
                }
                // CloseDog runs whether or not the PIN check passed, but is not reached when
                // OpenDog failed.
                Frame.DogFunction.CloseDog();
            }
        }

        /// <summary>
        /// Copies the first len bytes as one character each, dropping every zero byte rather than
        /// stopping at the first, so {0x41, 0x00, 0x42} with len 3 gives "AB"; len must not exceed
        /// the array length or indexing throws.
        /// </summary>
        public string byteTostring(byte[] byTemp, int len)
        {
            string str = "";
            for (int i = 0; i < len; i++)
            {
                if (byTemp[i] != 0)
                {
                    str = str + ((char) byTemp[i]);
                }
            }
            return str;
        }

        /// <summary>
        /// Builds an uppercase hex string with each byte padded to two digits: {0x0A, 0xFF} gives
        /// "0a" and "ff", joined and upper-cased to "0AFF".
        /// </summary>
        private string StringFromByte(byte[] byTemp, int len)
        {
            string str="";
            string str1="";
            for(int i = 0; i < len; i++)
            {
                str1 = Convert.ToString(byTemp[i], 16);
                for (; str1.Length < 2;)
                {
                    str1 = "0" + str1;
                }
                str = str + str1;
            }
            return str.ToUpper();
        }

        private void button2_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Disposes the designer container's components only on an explicit dispose, then lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// SuspendLayout holds off layout passes while the four controls are placed, sized and
        /// wired to their click handlers, and ResumeLayout plus PerformLayout apply the layout once
        /// at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.button1 = new Button();
            this.textBox1 = new TextBox();
            this.textBox2 = new TextBox();
            this.button2 = new Button();
            base.SuspendLayout();
            this.button1.Location = new Point(0x74, 0x58);
            this.button1.Name = "button1";
            this.button1.Size = new Size(110, 0x24);
            this.button1.TabIndex = 0;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.textBox1.Location = new Point(0x17, 0xc);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(0x142, 0x15);
            this.textBox1.TabIndex = 2;
            this.textBox2.Location = new Point(0x17, 0x27);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new Size(0x142, 0x15);
            this.textBox2.TabIndex = 3;
            this.button2.Location = new Point(0x74, 130);
            this.button2.Name = "button2";
            this.button2.Size = new Size(110, 0x21);
            this.button2.TabIndex = 1;
            this.button2.Text = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x16f, 0xd1);
            base.Controls.Add(this.textBox2);
            base.Controls.Add(this.textBox1);
            base.Controls.Add(this.button2);
            base.Controls.Add(this.button1);
            base.Name = "Frm_TestDog";
            this.Text = "Frm_TestDog";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
