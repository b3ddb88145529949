/*
 * Sets up and runs the opening state of a point-of-sale form, working on a sale grid (dgv_Main), a
 * goods list and a warehouse picker. The load handler derives the operator's right flags first. It
 * then hides buttons for missing rights, loads the default customer, lays out the form and picks
 * the warehouse. After that it puts focus on the goods-code box, labels the buttons with their
 * shortcut keys and colours the grid from stored settings, and scales the interface when the
 * stored factor is above one. The warehouse picker keeps its last accepted choice in txt_仓库 and
 * refuses a change once goods are on screen.
 */
using Common;
using DevComponents.DotNetBar;
using Parameters;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
namespace Stock
{
    public partial class Frm_LibPOS : Frame.FrmBaseFrame
    {
         public Frm_LibPOS()
        {
            _printDoc = new System.Drawing.Printing.PrintDocument();
            _WindowState = System.Windows.Forms.FormWindowState.Maximized.ToString();
            this._postKey = new POSGlobalKey();
            // deleted_帐 and the hidden-column list start empty, so initKey makes no columns
            // visible from _str_隐藏列 unless it is filled before Load.
            deleted_帐 = new ArrayList();
            this._str_隐藏列 = "";
            this.InitializeComponent();
        }

        /// <summary>
        /// The rights must be set before initKey runs, because getButtonXList reads _IsHave_重复打印
        /// when it decides which buttons get key labels.
        /// </summary>
        private void Frm_POS_Load(object sender, EventArgs e)
        {
            // Each flag is true whenever an operator-rights object exists at all; the contents of
            // that object are not checked here.
            _IsHave_修改销售价权 = (Parameters.biz_Right.os_NowOperatorRights != null);
            _IsHave_低于进价销售权 = (Parameters.biz_Right.os_NowOperatorRights != null);
            _IsHave_低于普通限价销售权 = (Parameters.biz_Right.os_NowOperatorRights != null);
            _IsHave_赠品销售权 = (Parameters.biz_Right.os_NowOperatorRights != null);
            _IsHave_反审核权 = (Parameters.biz_Right.os_NowOperatorRights != null);
            _IsHave_重复打印 = (Parameters.biz_Right.os_NowOperatorRights != null);
            if (!_IsHave_反审核权)
            {
                this.btn_反审核.Visible = false;
            }
            if (!_IsHave_重复打印)
            {
                btn_重打.Visible = false;
            }

            _oCustomer = Parameters.biz_Customer.GetDefaultCustomer();
            this.Init初始化通用外观();
            if (!Common.testSomething._tested)
            {
                Common.testSomething._tested = true;
                if (!Common.testSomething._testHenHao)
                {
                    Parameters.db_Zhang_In zhangIn = new Parameters.db_Zhang_In();
                    DateTime dtNow = DateTime.Now;
                    if (zhangIn.IsOverdue(dtNow))
                    {
                        Common.testSomething._testHenHao = false;
                    }
                }
            }
            showDgv(null);
            txt_商品编码.Focus();
            txt_商品编码.Select();
            this.initKey();
            string str = Frame.global_Set.str_界面放大倍数.Replace("倍", "");
            double n界面放大倍数 = Convert.ToDouble(str);
            if (n界面放大倍数 > 1d)
            {
                this.set_界面放大((float)n界面放大倍数);
            }
        }

        /// <summary>
        /// Finds the first place where the flag letter is followed by optional spaces and digits,
        /// and returns the digits as an int; for "A 255 R 10 G 20 B 30" with flag "R", the match "R
        /// 10" yields 10. With no match the value is empty and Convert.ToInt32 throws.
        /// </summary>
        private int getColorInt(string str_color, string flag)
        {
            return Convert.ToInt32(Regex.Match(str_color, flag + @"\s*\d+").Value.Replace(flag, "").Replace(" ", "").Replace("#", ""));
        }

        /// <summary>
        /// Each listed button gets an opening parenthesis and at most the first three characters of
        /// its mapped key appended to its text; calling this twice would append the label again.
        /// </summary>
        private void initKey()
        {
            _postKey.SetPro(Frame.global_Set.PosKey);
            List<ButtonX> list_bx = getButtonXList();
            foreach (ButtonX item in list_bx)
            {
                string key = _postKey.GetPro(item.Text.ToString());
                if (key.Length >= 3)
                {
                    key = key.Substring(0, 3);
                }

                item.Text=(item.Text + "(" + key);
            }

            // Both colours default to Color.Empty, so when only one is stored the other is still
            // assigned as Color.Empty to the grid and every column.
            Color color_背景色 = Color.Empty;
            Color color_前景色 = Color.Empty;
            string str_colorStr = Frame.CommonX.LoadReg("", "", "", "");
            if (str_colorStr != "")
            {
                color_背景色 = Color.FromArgb(getColorInt(str_colorStr, "A"), getColorInt(str_colorStr, "R"), getColorInt(str_colorStr, "G"), getColorInt(str_colorStr, "B"));
            }
            str_colorStr = Frame.CommonX.LoadReg("", "", "", "");
            if (str_colorStr != "")
            {
                color_前景色 = Color.FromArgb(getColorInt(str_colorStr, "A"), getColorInt(str_colorStr, "R"), getColorInt(str_colorStr, "G"), getColorInt(str_colorStr, "B"));
            }

            if (color_前景色 != Color.Empty || color_背景色 != Color.Empty)
            {
                dgv_Main.DefaultCellStyle.ForeColor = color_前景色;
                dgv_Main.DefaultCellStyle.BackColor = color_背景色;
                for (int n = 0; n < dgv_Main.Columns.Count; n++)
                {
                    dgv_Main.Columns[n].DefaultCellStyle.ForeColor = color_前景色;
                    dgv_Main.Columns[n].DefaultCellStyle.BackColor = color_背景色;
                }
            }

            // Columns named in _str_隐藏列 are shown first, and then those named in the stored
            // POSGridColMissingHeaders list are hidden, so a name in both lists ends up hidden;
            // names that match no column are skipped.
            string[] strs_threatTypeArray = _str_隐藏列.Split(',');
            for (int n = 0; n < strs_threatTypeArray.Length; n++)
            {
                string value_re = strs_threatTypeArray[n];
                if (dgv_Main.Columns[value_re] != null)
                {
                    dgv_Main.Columns[value_re].Visible = true;
                }
            }

            string[] strs_hiddenArray = Frame.CommonX.LoadReg("", "", "POSGridColMissingHeaders", "").Split(',');
            for (int n = 0; n < strs_hiddenArray.Length; n++)
            {
                string value_re = strs_hiddenArray[n];
                if (dgv_Main.Columns[value_re] != null)
                {
                    dgv_Main.Columns[value_re].Visible = false;
                }
            }
        }

        private List<ButtonX> getButtonXList()
        {
            List<ButtonX> listButtonX = new List<ButtonX>
            {
                btn_收款, btn_顾客, btn_挂单, btn_调单, btn_钱箱, btn_全清, btn_改数量, btn_改单价, btn_删除
            };
            // 重打 gets a key label only with the reprint right, matching the Load handler that
            // hides the button otherwise.
            if (_IsHave_重复打印)
            {
                listButtonX.Add(btn_重打);
            }
            listButtonX.Add(btn_赠品);
            listButtonX.Add(btn_反审核);
            listButtonX.Add(btn_POS设置);
            listButtonX.Add(btn_切换退货状态);
            return listButtonX;
        }

        private void Init初始化通用外观()
        {
            // The form is sized to the primary screen's working area, not the whole screen, so it
            // stays clear of the taskbar.
            this.Left = 0;
            this.Top = 0;
            this.Width = Screen.PrimaryScreen.WorkingArea.Width;
            this.Height = Screen.PrimaryScreen.WorkingArea.Height;
            this.dgv_Main.AllowUserToAddRows = false;
            this.dgv_Goods.AllowUserToAddRows = false;
            this.panel_GoodsList.Visible = false;
            // The stored value defaults to "1", which checks the hint box and shows panel_Buttons;
            // any other integer hides them, and a non-numeric value throws.
            int n常规配色 = Convert.ToInt32(Frame.CommonX.LoadReg("", "bool_常规配色", "", "1"));
            this.chk_显示提示.Checked = (n常规配色 == 1 ? true : false);
            this.panel_Buttons.Visible = this.chk_显示提示.Checked;
            ShowCustomerInf(false);
            this.txt_单号.Text = "便签单:" + Navi_POS._dttm;
            ShowLib();
            if (!this._IsHave_修改销售价权)
            {
                // Without the right to change the sale price, the 单价 column is locked and greyed.
                this.dgv_Main.Columns[ "单价" ].ReadOnly= true;
                this.dgv_Main.Columns["单价"].DefaultCellStyle.BackColor = Color.FromArgb(224, 224, 224);
            }
            // The comparison is exact and case-sensitive, so only the operator name "ADMIN" hides
            // the discount box and clears its label.
            if (Frame.global_Set.sNowOperatorName == "ADMIN")
            {
                this.txt_折扣.Visible = false;
                lb_折扣.Text = "";
            }
            this.lb_状态.Text = "";
        }

        /// <summary>
        /// Has three branches. For an Access database, or when no warehouse limit is set, the combo
        /// shows with the first item selected. With a nonzero LimitLibID, the warehouse is fixed by
        /// that value and shown only as the read-only label.
        /// </summary>
        private void ShowLib()
        {
            if (Frame.global_Set.isAccessDatabase)
            {
                if (this.cb_仓库.Items.Count != 0)
                {
                    this.cb_仓库.SelectedIndex = 0;
                }
                this.txt_仓库.Text = this.cb_仓库.Text;
                this.txt_仓库.Visible = false;
                this.cb_仓库.Visible = true;
                return;
            }
            if (Frame.global_Set.LimitLibID != 0 && true)
            {
                this.cb_仓库.SelectedValue = Frame.global_Set.LimitLibID;
                Frame.MyControls.LableLine line = this.txt_仓库;
                // The chained assignment stores the combo text in global_Set.Pos_OutLib as well as
                // showing it in txt_仓库.
                object obj2 = Frame.global_Set.Pos_OutLib = this.cb_仓库.Text;
                line.Text = (obj2).ToString();
                this.txt_仓库.Visible = true;
                this.cb_仓库.Visible = false;
                return;
            }
            if (this.cb_仓库.Items.Count != 0)
            {
                this.cb_仓库.SelectedIndex = 0;
            }
            this.txt_仓库.Text = this.cb_仓库.Text;
            this.txt_仓库.Visible = false;
            this.cb_仓库.Visible = true;
        }

        private void cb_仓库_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.dgv_Main.RowCount > 0 && cb_仓库.Text != txt_仓库.Text)
            {
                MessageBox.Show("");
                this.cb_仓库.Text = this.txt_仓库.Text;
                return;
            }
            if (this.dgv_Goods.Visible && cb_仓库.Text != txt_仓库.Text)
            {
                MessageBox.Show("");
                this.cb_仓库.Text = this.txt_仓库.Text;
                return;
            }
            this.txt_仓库.Text = this.cb_仓库.Text;
        }

        private void btn_顾客_Click(object sender, EventArgs e)
        {
            ChooseCustomer(true);
        }
    }
}
