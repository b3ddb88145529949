/*
 * Shows a test form with two jobs: it plays animations for bookkeeping movements, and it lists the
 * log files found on disk. Each single-movement button calls ShowAnimation with text looked up by
 * GetString. Each compound button (purchase and sales audits, returns, payments and stock
 * adjustments) fires several single-movement buttons in a fixed order and then shows a closing
 * message. On load, the form fills two list boxes by checking for one log file per month under
 * Frame.global_Set.save_log_Path. It then shows the memory-error-upload checkbox when CheckRight
 * returns 1.
 */
using System;
using System.IO;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Collections;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Frame;
using Common;
using Parameters;

namespace ItemsSetting
{
    public partial class Frm_TestAction :  Frame.FrmBaseFrame 
    {
        private static ArrayList Sql_Log;
        private Frame.Frm_进度条 _frm_进度条;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btn_调库动画;
        private System.Windows.Forms.Button btn_库存减少动画;
        private System.Windows.Forms.Button btn_现金增加;
        private System.Windows.Forms.Button btn_现金减少;
        private System.Windows.Forms.Button btn_库存增加;
        private System.Windows.Forms.Button btn_应付减少;
        private System.Windows.Forms.Button btn_应付增加;
        private System.Windows.Forms.Button btn_应收减少;
        private System.Windows.Forms.Button btn_应收增加;
        private System.Windows.Forms.Button btn_采购审核;
        private System.Windows.Forms.Button btn_报溢审核;
        private System.Windows.Forms.Button btn_报损审核;
        private System.Windows.Forms.Button btn_调库审核;
        private System.Windows.Forms.Button btn_应收收款;
        private System.Windows.Forms.Button btn_应付付款;
        private System.Windows.Forms.Button btn_销售退货;
        private System.Windows.Forms.Button btn_销售审核;
        private System.Windows.Forms.Button btn_采购退货;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevComponents.DotNetBar.BalloonTip balloonTip1;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
        private System.Windows.Forms.Button btn_顺序播放;
        private System.Windows.Forms.ListBox lst_显示日志列表;
        private System.Windows.Forms.Label lb_分类;
        private System.Windows.Forms.Button btn_删除日志;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.DataGridView dgv_sql_result;
        private System.Windows.Forms.Button btn_执行SQL;
        private System.Windows.Forms.TextBox txt_SQL;
        private System.Windows.Forms.Button btn_执行Execute;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Button btn_只列库存变化;
        private System.Windows.Forms.Button btn_ReadAll;
        private System.Windows.Forms.Button btn_读取程序日志;
        private System.Windows.Forms.ListBox lst_显示程序日志列表;
        private System.Windows.Forms.Button btn_删除程序日志;
        private System.Windows.Forms.Label lb_过滤;
        private System.Windows.Forms.ComboBox cb_分类;
        private System.Windows.Forms.Button btn_搜索;
        private System.Windows.Forms.MaskedTextBox txt_定位条件;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.MaskedTextBox txt_条件值;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cb_条件;
        public System.Windows.Forms.RichTextBox txt_显示日志;
        private System.Windows.Forms.CheckBox chk_写解密日志;
        private System.Windows.Forms.Label lb_进度;
        private System.Windows.Forms.Button btn_复制全部文本;
        private System.Windows.Forms.MaskedTextBox txt_指定商品ID;
        private System.Windows.Forms.Button btn_读指定商品ID;
        private System.Windows.Forms.CheckBox cb_通配符搜索;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chk_自动上传内存错误日志;
        private System.Windows.Forms.CheckBox checkBox1;

        /// <summary>
        /// InitializeComponent creates every control this class uses, so it has to run before the
        /// Load handler fills the lists.
        /// </summary>
        public Frm_TestAction()
        { 
            InitializeComponent();
        }

        /// <summary>
        /// Fills both log lists first, then does the rights check, so the lists are filled whatever
        /// CheckRight returns.
        /// </summary>
        private void Frm_TestAction_Load(object sender, EventArgs e)
        {
            show_日志列表();
            show_程序日志列表();

            // The checkbox is shown only when CheckRight returns 1 for these fixed arguments; for
            // any other result it keeps the visibility set in the designer.
            if (CheckRight("manager", "admin", "PASSWORD_PLACEHOLDER", 0) == 1)
            {
                chk_自动上传内存错误日志.Visible = true;
                return;//超级用户管理用户
            }
        }



        /// <summary>
        /// The stock buttons pass ShowAnimation a single text, while the cash, receivable and
        /// payable buttons also pass GetString(101122) as a second argument.
        /// </summary>
        private void btn_库存增加_Click(object sender, EventArgs e)
        {
            ShowAnimation(GetString(101078));
        }
        private void btn_库存减少动画_Click(object sender, EventArgs e)
        {
            ShowAnimation(GetString(101090));
        }
        private void btn_调库动画_Click(object sender, EventArgs e)
        {
            ShowAnimation(GetString(101102));           
        }

        /// <summary>
        /// All six cash, receivable and payable handlers share the same second argument,
        /// GetString(101122); only the first text differs.
        /// </summary>
        private void btn_现金增加_Click(object sender, EventArgs e)
        {
            ShowAnimation(GetString(101110), GetString(101122));
        }

        private void btn_现金减少_Click(object sender, EventArgs e)
        {
            ShowAnimation(GetString(101134), GetString(101122));
        }

        private void btn_应收增加_Click(object sender, EventArgs e)
        {
            ShowAnimation(GetString(101146), GetString(101122));
        }

        private void btn_应收减少_Click(object sender, EventArgs e)
        {
            ShowAnimation(GetString(101158), GetString(101122));
        }

        private void btn_应付增加_Click(object sender, EventArgs e)
        {
            ShowAnimation(GetString(101170), GetString(101122));
        }

        private void btn_应付减少_Click(object sender, EventArgs e)
        {
            ShowAnimation(GetString(101182), GetString(101122));
        }

        /// <summary>
        /// PerformClick runs each button's Click handler synchronously, so the animations play in
        /// the listed order (stock up, cash down, payable up) before the message.
        /// Button.PerformClick raises Click only when the button can be selected, so a hidden or
        /// disabled button drops its step without any error.
        /// </summary>
        private void btn_采购审核_Click(object sender, EventArgs e)
        {
            btn_库存增加.PerformClick();
            btn_现金减少.PerformClick();
            btn_应付增加.PerformClick();
            ShowMessage(GetString(101194));//采购单的审核
        }

        /// <summary>
        /// Mirrors the purchase audit: stock goes down, cash goes up and payables go down.
        /// </summary>
        private void btn_采购退货_Click(object sender, EventArgs e)
        {
            btn_库存减少动画.PerformClick();
            btn_现金增加.PerformClick();
            btn_应付减少.PerformClick();
            ShowMessage(GetString(101194));
        }

        /// <summary>
        /// A sales audit plays stock down, cash up and receivables up.
        /// </summary>
        private void btn_销售审核_Click(object sender, EventArgs e)
        {
            btn_库存减少动画.PerformClick();
            btn_现金增加.PerformClick();
            btn_应收增加.PerformClick();
            ShowMessage(GetString(101194));
        }

        /// <summary>
        /// Reverses the sales audit: stock goes up, cash goes down and receivables go down.
        /// </summary>
        private void btn_销售退货_Click(object sender, EventArgs e)
        {
            btn_库存增加.PerformClick();
            btn_现金减少.PerformClick();
            btn_应收减少.PerformClick();
            ShowMessage(GetString(101194));
        }

        /// <summary>
        /// Only two movements are shown here: cash goes down and payables go down.
        /// </summary>
        private void btn_应付付款_Click(object sender, EventArgs e)
        {
            btn_现金减少.PerformClick();
            btn_应付减少.PerformClick();
            ShowMessage(GetString(101194));
        }

        /// <summary>
        /// Plays cash up and then receivables down. Every compound handler ends with the same
        /// GetString(101194) message.
        /// </summary>
        private void btn_应收付款_Click(object sender, EventArgs e)
        {
            btn_现金增加.PerformClick();
            btn_应收减少.PerformClick();
            ShowMessage(GetString(101194));
        }

        /// <summary>
        /// Plays only the stock-transfer animation and adds no cash or account movement.
        /// </summary>
        private void btn_调库审核_Click(object sender, EventArgs e)
        {
            btn_调库动画.PerformClick();
            ShowMessage(GetString(101194)); 
        }

        /// <summary>
        /// Plays only the stock-decrease animation.
        /// </summary>
        private void btn_报损审核_Click(object sender, EventArgs e)
        {
            btn_库存减少动画.PerformClick();
            ShowMessage(GetString(101194)); 
        }

        /// <summary>
        /// Plays only the stock-increase animation.
        /// </summary>
        private void btn_报溢审核_Click(object sender, EventArgs e)
        {
            btn_库存增加.PerformClick();
            ShowMessage(GetString(101194)); 
           
        }

        private void btn_顺序播放_Click(object sender, EventArgs e)
        {
            // Plays a sequence in one PlayAnimations call with four strings, the second of them
            // empty, instead of chaining PerformClick calls.
            PlayAnimations(GetString(101078), "", GetString(101216), GetString(101238));
            ShowMessage(GetString(101194)); 
        }



        /// <summary>
        /// Checks for one log file per month, from 2009 through 2049: 41 years times 12 months is
        /// 492 File.Exists calls. Names are the prefix GetString(98412), then yyyyMM, then the
        /// suffix GetString(98428).
        /// </summary>
        private void show_日志列表()
        {
            // Clearing the list first means calling this again does not add duplicate entries.
            lst_显示日志列表.Items.Clear();
            int years = 2009;
            while (years < 2050)
            {
                int mounths = 1;
                while (mounths <= 12)
                {
                    string date = years.ToString();
                    // Pads single-digit months so each stamp is always six characters: month 3 of
                    // 2009 gives "200903", and month 11 gives "200911".
                    if (mounths < 10)
                    {
                        date += "0" + mounths.ToString();
                    }
                    else
                    {
                        date += mounths.ToString();
                    }
                    date = GetString(98412) + date + GetString(98428);
                    // The directory and file name are joined by plain concatenation, so any path
                    // separator must already be part of save_log_Path or of the prefix.
                    string str_显示 = Frame.global_Set.save_log_Path + date;
                    if (File.Exists(str_显示))
                    {
                        // The list keeps the file name without the directory, in order of year and
                        // then month.
                        lst_显示日志列表.Items.Add(date);
                    }//end if
                    mounths++;
                }//end while
                years++;
            }//end while

        }//end show_日志列表 
        /// <summary>
        /// Runs the same monthly scan as show_日志列表 but uses the prefix GetString(101256), with the
        /// same suffix and directory. If the date range or padding changes in one method, it must
        /// change in the other too.
        /// </summary>
        private void show_程序日志列表()
        {
            lst_显示程序日志列表.Items.Clear();
            int years = 2009;
            while (years < 2050)
            {
                int mounths = 1;
                while (mounths <= 12)
                {
                    string date = years.ToString();
                    if (mounths < 10)
                    {
                        date += "0" + mounths.ToString();
                    }
                    else
                    {
                        date += mounths.ToString();
                    }
                    // The same suffix as the first scan, so only the prefix tells the two kinds of
                    // log file apart.
                    date = GetString(101256) + date + GetString(98428);
                    string str_显示 = Frame.global_Set.save_log_Path + date;
                    if (File.Exists(str_显示))
                    {
                        // Entries go to the second list box, so each kind of log is shown in its
                        // own list.
                        lst_显示程序日志列表.Items.Add(date);
                    }//end if
                    mounths++;
                }//end while
                years++;
            }//end while

        }//end show_程序日志列表

        private void listBox_显示日志列表_Click(object sender, EventArgs e)
        {

        }
    }
}
