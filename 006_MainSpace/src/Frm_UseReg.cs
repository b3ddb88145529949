/*
 * Decides whether the program is registered, shows the result in a dialog and also counts the
 * remaining trial days. testRegCodeOk first requires the dongle driver. It then accepts a detected
 * dongle, or else checks the saved registration code against the machine code in sUseCode through
 * Safety.checkNumber, testRegist and SeeCode. On success it writes Frame.global_Set.reg_type and
 * calls set_界面注册成功, which reads that same value to pick the visible controls. testInstallDateOk
 * works separately, from record counts and an encrypted first-run date, and every check depends on
 * sUseCode having been filled by the constructor.
 */
using System;
using System.Windows.Forms;

namespace MainSpace
{
    public class Frm_UseReg : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Machine code for this computer; SeeCode splits it on '-' and seeds its number from the
        /// first part.
        /// </summary>
        public string sUseCode = "";

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_UseCode;
        private System.Windows.Forms.Label label2;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_RegCode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel1;
        private DevComponents.DotNetBar.ButtonX btn_Ok;
        private DevComponents.DotNetBar.ButtonX btn_Cancel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel_RegYes;
        private System.Windows.Forms.Panel panel_RegNo;
        public System.Windows.Forms.Label lb_Version;
        private System.Windows.Forms.Panel panel_用户名注册码;
        private System.Windows.Forms.Label lb_加密锁ok;
        public System.Windows.Forms.LinkLabel lb_Link;
        private System.Windows.Forms.Label lb_注册说明;

        public Frm_UseReg()
        {
            InitializeComponent();
            // Filled after InitializeComponent and before Load fires, so the Load handler can
            // display it.
            sUseCode = Safety.sUseCode("");
        }

        private void Frm_UseReg_Load(object sender, EventArgs e)
        {
            // Frame.fenverel_Code._ErrCode is appended to the displayed machine code only;
            // sUseCode itself stays unchanged for the checks.
            txt_UseCode.Text = (sUseCode.Trim() + Frame.fenverel_Code._ErrCode);
            txt_RegCode.Text = (Frame.global_Set.reg_code).Trim();
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            // The entered code is only saved here; testRegCodeOk or test_code verify it on a later
            // call.
            Frame.global_Set.reg_code = txt_RegCode.Text.Trim();
            Frame.global_Set.SaveAll_LocalSetting();
            System.Windows.Forms.MessageBox.Show("您使用的是非法的软件，请联系软件供应商！");
            this.Close();
        }

        /// <summary>
        /// Reads "_软件信息.txt" by plain concatenation onto AppStartPath, removes "专家网络版" and trims; a
        /// missing file, blank content or a read exception each return a fixed message instead.
        /// </summary>
        public string get_下载来源()
        {
            string sFilePath;
            string sResult;

            sFilePath = Frame.global_Set.AppStartPath + "_软件信息.txt";

            if (!System.IO.File.Exists(sFilePath))
            {
                return "未加载[_软件信息.txt]";
            }

            sResult = "";
            try
            {
                Frame.MyFile_Read WinFile = new Frame.MyFile_Read(sFilePath);

                sResult = WinFile.ReadAll().Trim();
                sResult = sResult.Replace("专家网络版", "");
                WinFile.Close();

                if (sResult.Length < 1)
                {
                    sResult = "未知来源";
                }
            }
            catch
            {
                return "程序在读取 _软件信息.txt 文件时，遇到致命错误。";
            }
            return sResult;
        }

        /// <summary>
        /// Returns true only for a detected dongle or when all three user-code checks pass; any
        /// exception gives false, and a false isDllFileOk logs and returns before the user-code
        /// path is tried.
        /// </summary>
        public bool testRegCodeOk()             //check regcode
        {
            bool isTest = false;     //注册码是否通过

            try
            {
                //判断产品是否带加密锁
                if (Frame.DogFunction.isDllFileOk == false)
                {
                    Frame.SaveLog.Write_App("加密锁驱动软件未安装，在加密锁插到USB口时，没有加载驱动软件", true);
                    return false;
                }

                if (Frame.DogFunction.SeeDog())
                {
                    Frame.global_Set.reg_type = "加密锁锁已注册";

                    // write_HardNumber runs only when is_HardNumber_Right returns the string "1",
                    // and always before the UI is marked registered.
                    if (Frame.DogFunction.is_HardNumber_Right() == "1")
                    {
                        Frame.DogFunction.write_HardNumber();
                    }
                    set_界面注册成功();
                    isTest = true;
                }
                else
                {
                    //判断此软件是否通过硬盘和和用户名注册
                    if (Safety.checkNumber(sUseCode))
                    {
                        if (testRegist(Frame.global_Set.reg_code))
                        {
                            if (SeeCode(Frame.global_Set.reg_code))
                            {
                                Frame.global_Set.reg_type = "用户名注册码已注册";
                                set_界面注册成功();
                                isTest = true;
                            }
                        }
                    }
                }
            }
            catch
            {
                isTest = false;
            }
            return isTest;
        }

        /// <summary>
        /// Locks the code box and hides the unregistered picture, register button, link and hint,
        /// then chooses the dongle label or the code panel; reg_type must match one of the three
        /// literals exactly, otherwise those two controls keep their current visibility.
        /// </summary>
        public void set_界面注册成功()
        {
            lb_Version.Text = (Frame.global_Set.en_版本名称.ToString() + "[单机版]");
            txt_RegCode.ReadOnly = true;
            txt_RegCode.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            panel_RegNo.Visible = false;
            btn_Ok.Enabled = false;
            lb_Link.Visible = false;
            lb_注册说明.Visible = false;

            if (Frame.global_Set.reg_type == "加密锁锁已注册")
            {
                lb_加密锁ok.Visible = true;
                panel_用户名注册码.Visible = false;
            }
            if (Frame.global_Set.reg_type == "用户名注册码已注册")
            {
                lb_加密锁ok.Visible = false;
                panel_用户名注册码.Visible = true;
            }
            if (Frame.global_Set.reg_type == "加密锁注册已加密锁ok")
            {
                lb_加密锁ok.Visible = true;
                panel_用户名注册码.Visible = false;
                lb_加密锁ok.Text = "已使用加密锁注册";
            }
        }

        /// <summary>
        /// Same three checks as the user-code branch of testRegCodeOk, without the dongle check and
        /// without touching reg_type or the UI.
        /// </summary>
        public bool test_code()
        {
            if (Safety.checkNumber(sUseCode))
            {
                if (testRegist(Frame.global_Set.reg_code))
                {
                    if (SeeCode(Frame.global_Set.reg_code))      //是否存在
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Needs at least four '-'-separated parts: the first three are joined and cut to 30
        /// characters, and the fourth must equal ChkHexCode of that string. For "AB-CD-EF-X1" it
        /// compares "X1" with ChkHexCode("ABCDEF"); fewer parts throw and return false, and parts
        /// after the fourth are ignored.
        /// </summary>
        public bool testRegist(string regCode)
        {
            string sCode,regNext;
            regCode = regCode.Trim();

            string[] sRegCodeResult;
            try
            {
                sRegCodeResult = regCode.Split(new char[] { '-' });

                sCode = sRegCodeResult[0] + sRegCodeResult[1] + sRegCodeResult[2];
                if (sCode.Length > 30)
                {
                    sCode = sCode.Substring(0, 30);
                }
                regNext = sRegCodeResult[3];
                return (regNext == Frame.CommFun.ChkHexCode(sCode));
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns remaining days, 0 meaning none; more than 200 in-records or more than 600
        /// out-records give 0 before any date is read.
        /// </summary>
        public int testInstallDateOk()        //判断能否继续使用，剩余天数
        {
            int daysCanUse;
            Parameters.db_Piao_In firstInfo;
            Parameters.db_Piao_Out lastInfo;
            int sumFirstLines;
            int sumLastLines;       //终止的行数

            firstInfo = new Parameters.db_Piao_In();
            lastInfo = new Parameters.db_Piao_Out();

            sumFirstLines = firstInfo.GetCountLines();
            sumLastLines = lastInfo.GetCountLines();

            if (sumFirstLines > 200)
            {
                return 0;
            }

            if (sumLastLines > 600)
            {
                return 0;
            }

            string sDate = Frame.IniSetting.LoadGlobalSet("FirstSetting", "DateTime", "");
            Frame.SymmetryCrypt symmetry = new Frame.SymmetryCrypt(Frame.SymmetryCrypt.SymmetryProvEnum.DES);

            // First run: today's date is stored DES-encrypted under FirstSetting/DateTime and the
            // full 30 days are returned.
            if (sDate == "")
            {
                sDate = symmetry.EncryptString(System.DateTime.Today.ToString("yyyy年MM月dd日"));

                Frame.IniSetting.SaveGlobalSet("FirstSetting", "DateTime", sDate);
                return 30;
            }

            sDate = symmetry.DecryptString(sDate);
            // A stored value that decrypts to an empty string gives 0.
            if (sDate == "")
            {
                return 0;
            }

            try
            {
                // Text that Convert.ToDateTime cannot parse falls to the catch and gives 0.
                DateTime lastDate = System.Convert.ToDateTime(sDate);

                DateTime minDate = firstInfo.GetMinDate();

                if (minDate == System.DateTime.MinValue)
                {
                    // No in-records yet (GetMinDate returns MinValue) gives the full 30 days.
                    daysCanUse = 30;
                }
                //判断是否篡改的是系统时间输入了很大的天数
                else if (lastDate.AddDays(-90) > minDate)
                {
                    // Reached when the stored first-run date is more than 90 days after the
                    // earliest record date.
                    daysCanUse = 0;
                }
                else
                {
                    DateTime maxDate = firstInfo.GetMaxDate();

                    if (maxDate == System.DateTime.MinValue)
                    {
                        daysCanUse = 0;
                    }
                    else
                    {
                        // Counts whole days from the first-run date to the latest record. First
                        // run on the 1st and latest record on the 11th give 10, so 30 - 10 = 20;
                        // more than 30 elapsed days give a negative result.
                        TimeSpan needTime = (maxDate - lastDate);

                        //计算能使用的天数
                        daysCanUse = 30 - needTime.Days;
                    }
                }
            }
            catch
            {
                daysCanUse = 0;
            }
            return daysCanUse;
        }

        /// <summary>
        /// Seeds System.Random from the first machine-code part XOR a constant plus
        /// Frame.safeSetting.xor_add, then requires the first registration-code part to equal the
        /// first Next(10000, 99999) value as a decimal string; a non-numeric part throws and
        /// returns false.
        /// </summary>
        public bool SeeCode(string regCode)         //判断code注册码是否存在
        {
            string[] CodeId9, RegCodeResult;

            try
            {
                CodeId9 = sUseCode.Split(new char[] { '-' });
                RegCodeResult = regCode.Split(new char[] { '-' });

                int seedNumber = (System.Convert.ToInt32(CodeId9[0]) ^ 964632) + Frame.safeSetting.xor_add;

                System.Random seed = new Random(seedNumber);

                return (RegCodeResult[0] == seed.Next(10000, 99999).ToString());

            }
            catch
            {
                return false;
            }
        }

        #region 联系方式
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // A source-specific page takes precedence; the fixed page opens only when that method
            // returns false.
            if (do_跳转到baizhu营销联系方式())
            {
                return;
            }

            //跳转到网站
            string sWeb = "http://word.docer.com/www/downres/0/product/114.html";

            try
            {
                System.Diagnostics.Process.Start(sWeb);
            }
            catch
            {
                // If the default handler fails, the same address is passed to IExplore.exe.
                System.Diagnostics.Process.Start("IExplore.exe", sWeb);
            }
        }



        /// <summary>
        /// Opens a page and returns true only when sSoftSource is "norvalor_too"; for every other
        /// source it returns false without starting anything.
        /// </summary>
        public static bool do_跳转到baizhu营销联系方式()
        {
            string sWeb;

            if ((Frame.global_Set.sSoftSource == "norvalor_too"))
            {
                sWeb = "http://www.sales-contact.example";
            }
            else
            {
                return false;
            }

            try
            {
                System.Diagnostics.Process.Start(sWeb);
            }
            catch
            {
                System.Diagnostics.Process.Start("IExplore.exe", sWeb);
            }
            return true;
        }

        #endregion 联系方式


        private void Frm_UseReg_MouseDoubleClick(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// The code panel and register button start hidden in InitializeComponent; double-clicking
        /// the unregistered picture reveals them.
        /// </summary>
        private void panel_RegNo_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            panel_用户名注册码.Visible = true;
            btn_Ok.Visible = true;
        }

        private void label3_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Only a right-button double-click shows the user number and the download source.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                string sUser = Frame.global_Set.Used_用户号;
                string a = get_下载来源();
                MessageBox.Show("用户号：" + sUser
                                + "\n下载来源：" + a);

            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// panel_RegNo is added before panel_RegYes at the same location, so it lies in front, and
        /// hiding it in set_界面注册成功 reveals panel_RegYes; Enter maps to btn_Ok and Escape to
        /// btn_Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_UseReg));
            this.label1 = new System.Windows.Forms.Label();
            this.txt_UseCode = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_RegCode = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label3 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_Ok = new DevComponents.DotNetBar.ButtonX();
            this.lb_Version = new System.Windows.Forms.Label();
            this.lb_Link = new System.Windows.Forms.LinkLabel();
            this.btn_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.label4 = new System.Windows.Forms.Label();
            this.panel_RegYes = new System.Windows.Forms.Panel();
            this.panel_RegNo = new System.Windows.Forms.Panel();
            this.panel_用户名注册码 = new System.Windows.Forms.Panel();
            this.lb_加密锁ok = new System.Windows.Forms.Label();
            this.lb_注册说明 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel_用户名注册码.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "机器码：";
            // 
            // txt_UseCode
            // 
            this.txt_UseCode.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.txt_UseCode.Border.Class = "TextBoxBorder";
            this.txt_UseCode.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_UseCode.Location = new System.Drawing.Point(73, 3);
            this.txt_UseCode.Name = "txt_UseCode";
            this.txt_UseCode.ReadOnly = true;
            this.txt_UseCode.Size = new System.Drawing.Size(259, 24);
            this.txt_UseCode.TabIndex = 2;
            this.txt_UseCode.Text = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 14);
            this.label2.TabIndex = 0;
            this.label2.Text = "注册码：";
            // 
            // txt_RegCode
            // 
            this.txt_RegCode.BackColor = System.Drawing.SystemColors.Window;
            this.txt_RegCode.Border.Class = "TextBoxBorder";
            this.txt_RegCode.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_RegCode.Location = new System.Drawing.Point(73, 37);
            this.txt_RegCode.Name = "txt_RegCode";
            this.txt_RegCode.Size = new System.Drawing.Size(259, 24);
            this.txt_RegCode.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("黑体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(249, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 20);
            this.label3.TabIndex = 0;
            this.label3.Text = "软件注册";
            this.label3.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.label3_MouseDoubleClick);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.label3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(597, 42);
            this.panel1.TabIndex = 2;
            // 
            // btn_Ok
            // 
            this.btn_Ok.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_Ok.Location = new System.Drawing.Point(374, 189);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(103, 30);
            this.btn_Ok.TabIndex = 0;
            this.btn_Ok.Text = "注册";
            this.btn_Ok.Visible = false;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // lb_Version
            // 
            this.lb_Version.AutoSize = true;
            this.lb_Version.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.lb_Version.Location = new System.Drawing.Point(45, 182);
            this.lb_Version.Name = "lb_Version";
            this.lb_Version.Size = new System.Drawing.Size(49, 14);
            this.lb_Version.TabIndex = 5;
            this.lb_Version.Text = "版本";
            // 
            // lb_Link
            // 
            this.lb_Link.AutoSize = true;
            this.lb_Link.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_Link.Location = new System.Drawing.Point(6, 204);
            this.lb_Link.Name = "lb_Link";
            this.lb_Link.Size = new System.Drawing.Size(128, 15);
            this.lb_Link.TabIndex = 6;
            this.lb_Link.TabStop = true;
            this.lb_Link.Text = "联系软件供应商";
            this.lb_Link.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(483, 189);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(103, 30);
            this.btn_Cancel.TabIndex = 7;
            this.btn_Cancel.Text = "关闭";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(72, 241);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(425, 12);
            this.label4.TabIndex = 8;
            this.label4.Text = "请将机器码发送给软件供应商以获取注册码";
            // 
            // panel_RegYes
            // 
            this.panel_RegYes.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel_RegYes.BackgroundImage")));
            this.panel_RegYes.Location = new System.Drawing.Point(3, 48);
            this.panel_RegYes.Name = "panel_RegYes";
            this.panel_RegYes.Size = new System.Drawing.Size(128, 128);
            this.panel_RegYes.TabIndex = 9;
            // 
            // panel_RegNo
            // 
            this.panel_RegNo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel_RegNo.BackgroundImage")));
            this.panel_RegNo.Location = new System.Drawing.Point(3, 48);
            this.panel_RegNo.Name = "panel_RegNo";
            this.panel_RegNo.Size = new System.Drawing.Size(128, 128);
            this.panel_RegNo.TabIndex = 10;
            this.panel_RegNo.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.panel_RegNo_MouseDoubleClick);
            // 
            // panel_用户名注册码
            // 
            this.panel_用户名注册码.Controls.Add(this.txt_RegCode);
            this.panel_用户名注册码.Controls.Add(this.label2);
            this.panel_用户名注册码.Controls.Add(this.txt_UseCode);
            this.panel_用户名注册码.Controls.Add(this.label1);
            this.panel_用户名注册码.Location = new System.Drawing.Point(147, 92);
            this.panel_用户名注册码.Name = "panel_用户名注册码";
            this.panel_用户名注册码.Size = new System.Drawing.Size(400, 64);
            this.panel_用户名注册码.TabIndex = 11;
            this.panel_用户名注册码.Visible = false;
            // 
            // lb_加密锁ok
            // 
            this.lb_加密锁ok.AutoSize = true;
            this.lb_加密锁ok.ForeColor = System.Drawing.Color.Blue;
            this.lb_加密锁ok.Location = new System.Drawing.Point(144, 74);
            this.lb_加密锁ok.Name = "lb_加密锁ok";
            this.lb_加密锁ok.Size = new System.Drawing.Size(301, 14);
            this.lb_加密锁ok.TabIndex = 12;
            this.lb_加密锁ok.Text = "加密锁已注册";
            this.lb_加密锁ok.Visible = false;
            // 
            // lb_注册说明
            // 
            this.lb_注册说明.AutoSize = true;
            this.lb_注册说明.ForeColor = System.Drawing.Color.DimGray;
            this.lb_注册说明.Location = new System.Drawing.Point(144, 102);
            this.lb_注册说明.Name = "lb_注册说明";
            this.lb_注册说明.Size = new System.Drawing.Size(322, 14);
            this.lb_注册说明.TabIndex = 13;
            this.lb_注册说明.Text = "请输入注册码后点击注册按钮";
            // 
            // Frm_UseReg
            // 
            this.AcceptButton = this.btn_Ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(597, 256);
            this.Controls.Add(this.panel_用户名注册码);
            this.Controls.Add(this.lb_注册说明);
            this.Controls.Add(this.lb_加密锁ok);
            this.Controls.Add(this.panel_RegNo);
            this.Controls.Add(this.panel_RegYes);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.lb_Link);
            this.Controls.Add(this.lb_Version);
            this.Controls.Add(this.btn_Ok);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_UseReg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "软件注册";
            this.Load += new System.EventHandler(this.Frm_UseReg_Load);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Frm_UseReg_MouseDoubleClick);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel_用户名注册码.ResumeLayout(false);
            this.panel_用户名注册码.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
