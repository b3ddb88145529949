/*
 * Filters and views decrypted log files on a test form, and saves one checkbox setting. Enter in
 * the filter box clicks the search button, and the copy button puts the log text on the clipboard.
 * The product-ID button scans the log file selected in the list, decrypting each line and keeping
 * matching lines in both the log text box and Sql_Log. A progress form is shown only for files
 * over 100 lines and is closed after the scan.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Frame;

namespace ItemsSetting
{
    public partial class Frm_TestAction : FrmBaseFrame
    {
        private void txt_定位条件_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData includes modifier keys, so Shift+Enter or Ctrl+Enter does not trigger the
            // search.
            if (e.KeyData == Keys.Return)
            {
                this.btn_搜索.PerformClick();
            }
        }

        /// <summary>
        /// 复制全部文本
        /// </summary>
        private void btn_复制全部文本_Click(object sender, EventArgs e)
        {
           
            String str_FileData;

            // An empty log shows a message and returns before the clipboard is touched.
            if (txt_显示日志.Text=="")
            {

                MessageBox.Show("没有文本需要复制");
                return;
            }

            str_FileData = txt_显示日志.Text;

            // Each CRLF pair becomes a bare CR, so "a\r\nb" is copied as "a\rb".
            str_FileData = str_FileData.Replace("\r\n", "\r");
          
            Clipboard.SetText(str_FileData);
        }

        /// <summary>
        /// 读指定商品ID
        /// </summary>
        private void btn_读指定商品ID_Click(object sender, EventArgs e)
        {
            // Only an empty box is rejected; a single space still runs the filter.
            if (txt_指定商品ID.Text.Length < 1)
            {
                return;
            }

            this.Show_只列指定商品ID(txt_指定商品ID.Text);
        }


        /// <summary>
        /// 只显示指定商品ID的所有历史数据
        /// </summary>
        /// <param name="str_商品ID"></param>
        private void Show_只列指定商品ID(string str_商品ID)
        {
            Frame.SymmetryCrypt cr = new SymmetryCrypt(SymmetryCrypt.SymmetryProvEnum.RC2);

            //读取记录
            int i;
            String str_文本行 = "";
            String str_解密行;

            MyFile_Read MFR_日志;
            String str_文件明;
            Boolean flg_找到 = false;

            // With no file selected the view is cleared; a missing file returns below without
            // clearing it.
            if (lst_显示日志列表.SelectedIndex < 0)
            {
                this.txt_显示日志.Clear();
                return;
            }

            str_文件明 = this.lst_显示日志列表.Items[this.lst_显示日志列表.SelectedIndex].ToString();

            // The file name is appended directly, so save_log_Path needs a trailing separator.
            str_文件明 = global_Set.save_log_Path + str_文件明;

            if (!File.Exists(str_文件明))
            {
                return;
            }

            this.txt_显示日志.Clear();
            Sql_Log.Clear();

            MFR_日志 = new MyFile_Read(str_文件明);

            // A file of 100 lines or fewer shows no progress form.
            if (MFR_日志.linesCount>100)
            {
                this._frm_进度条 = new Frame.Frm_进度条();
                this._frm_进度条.Show();
                this._frm_进度条.Refresh();
            }

            i = 0;

            //逐行检查是否与指定商品ID有关
            while (true)
            {
                str_文本行 = MFR_日志.ReadLine();

                // Reading stops at the first null or empty line, so a blank line ends the scan
                // even if more lines follow.
                if (String.IsNullOrEmpty(str_文本行))
                {
                    break;
                }

                //解密
                str_解密行 = cr.DecryptString(str_文本行).Trim();

                // These session and BOM markers keep the line whatever the ID.
                if (str_解密行.Contains("KLC_订单->会话添加"))
                {
                    flg_找到 = true;
                }
                else if (str_解密行.Contains("入库单->会话添加"))
                {
                    flg_找到 = true;
                }
                else if (str_解密行.Contains("上传交易单.交易单ID=\"" + str_商品ID))
                {
                    flg_找到 = true;
                }
                else if (str_解密行.Contains("快率查BOM.SetValue"))
                {
                    flg_找到 = true;
                }

                // These checks require the closing quote, so they match the whole ID only.
                if (str_解密行.Contains("订单号=\"" + str_商品ID + "\""))
                {
                    flg_找到 = true;
                }

                if (str_解密行.Contains("货号=\"" + str_商品ID + "\""))
                {
                    flg_找到 = true;
                }

                if (str_解密行.Contains("物料ID=\"" + str_商品ID + "\""))
                {
                    flg_找到 = true;
                }

                if (flg_找到 == true)
                {
                    // The line is decrypted again without Trim, so the trimmed copy is used only
                    // for matching.
                    this.txt_显示日志.AppendText(cr.DecryptString(str_文本行));
                    Sql_Log.Add(cr.DecryptString(str_文本行));
                }

                i++;

                if (this._frm_进度条 != null)
                {
                    this._frm_进度条.AddValue(MFR_日志.linesCount, i);
                }

                // The flag is reset so that each line is judged on its own.
                flg_找到 = false;
            }

            MFR_日志.Close();

            if (this._frm_进度条 != null)
            {
                this._frm_进度条.Close();
                // Setting the field to null keeps a later scan from updating a closed form.
                this._frm_进度条 = null;
            }

        }

        /// <summary>
        /// 自动上传内存错误日志
        /// </summary>
        private void chk_自动上传内存错误日志_CheckedChanged(object sender, EventArgs e)
        {
            // Writes 1 or 0 to Config.ini each time the box changes.
            new IniFiles("Config.ini").WriteInteger("系统设置", "自动上传内存错误日志", chk_自动上传内存错误日志.Checked ? 1 : 0);
        }



        protected override void Dispose(bool disposing)
        {
            if ((disposing) && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
