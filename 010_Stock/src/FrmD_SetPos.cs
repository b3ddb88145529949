/*
 * Fills the POS settings dialog when it loads. Values come from the shared Frame.global_Set object
 * and from the POS/SetPos configuration section. Serial port names fill the cash drawer list, and
 * two stored colours are rebuilt through getColorInt. A grid of product column names gets its
 * hidden flags from the stored list. Shortcut keys are read through POSGlobalKey, and scale
 * barcode field positions are split out of comma pairs.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Frame;
using System.IO.Ports;
using Common;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;
namespace Stock
{
    public partial class FrmD_SetPos : Frame.FrmBaseDialog
    {
        /// <summary>
        /// Builds the controls, which the Load handler then fills in.
        /// </summary>
        public FrmD_SetPos()
        {
            InitializeComponent();
        }
        private void FrmD_SetPos_Load(object sender, EventArgs e)
        {
            #region 加载各个端口COM口
            // Only the cash drawer combo gets the port list; the customer display combo just gets
            // its stored text.
            if (System.IO.Ports.SerialPort.GetPortNames() != null)
            {
                foreach (string port in System.IO.Ports.SerialPort.GetPortNames())
                {

                    cb_钱箱端口.Items.Add(port);

                }

            }
            #endregion

            #region 赋值
            cb_钱箱端口.Text = Frame.global_Set.sMoneyBoxPort;//将钱箱端口赋值
            cb_客户显示屏端口.Text = Frame.global_Set.sCustomerDisplayPort;//将客显端口赋值
            txt_标题1.Text = Frame.global_Set.sReportTitle1;
            txt_标题2.Text = Frame.global_Set.sReportTitle2;
            txt_脚注1.Text = Frame.global_Set.sReportFootnote1;
            txt_脚注2.Text = Frame.global_Set.sReportFootnote2;
            cb_报表样式.Text = Frame.global_Set.sReportStyle;

            // Reset first, so that a missing config value leaves no colour selected.
            color_背景色.SelectedColor = Color.Empty;
            color_字体颜色.SelectedColor = Color.Empty;
            string str_背景色 = ReadConfigValue("POS", "SetPos", "BackColor", "");
            if (str_背景色 != "")
            {
                // FromArgb takes alpha, red, green, blue in that order; each part is pulled out of
                // the stored string by getColorInt with its own marker.
                color_背景色.SelectedColor = Color.FromArgb(getColorInt(str_背景色, DecodeString(39828)), getColorInt(str_背景色, DecodeString(39834)), getColorInt(str_背景色, DecodeString(39840)), getColorInt(str_背景色, DecodeString(39846)));//背景色
            }
            string str_字体颜色 = ReadConfigValue("POS", "SetPos", "FontColor", "");
            if (str_字体颜色 != "")
            {
                color_字体颜色.SelectedColor = Color.FromArgb(getColorInt(str_字体颜色, DecodeString(39828)), getColorInt(str_字体颜色, DecodeString(39834)), getColorInt(str_字体颜色, DecodeString(39840)), getColorInt(str_字体颜色, DecodeString(39846)));//字体颜色
            }

            chk_收款后打印销售单.Checked = Frame.global_Set.iPrintPiaoWithPay == 1;//收款后打印小票
            chk_自动打开钱箱.Checked = Frame.global_Set.iAutoUnLockMoneyBox == 1;//收款后打开钱箱
            chk_禁止切换仓库.Checked = Frame.global_Set.Pos_OutLib_Fixed;//禁止切换出库仓库
            chk_不显示预览直接打印.Checked = Frame.global_Set.is_Pos显示打印预览;//显示打印预览

            // Preview choice is only editable while printing after payment is on.
            chk_不显示预览直接打印.Enabled = chk_收款后打印销售单.Checked;
            cb_客显波特率.Text = Frame.global_Set.sCustomerDisplayPortBit;
            cb_客显兼容品牌.Text = Frame.global_Set.sCustomerDisplayBrand;
            cb_添加同一商品方式.Text = Frame.global_Set.addGoodsType;

            //隐藏POS界面上的某些列
            string[] str_商品设置列 = str_商品DGV列名.Split(',');
            // One grid row per comma-separated column name, in the same order.
            for (int i = 0; i < str_商品设置列.Length; i++)
            {
                int index = dgv_隐藏列.Rows.Add();
                dgv_隐藏列.Rows[index].Cells[DecodeString(37436)].Value = str_商品设置列[i];
            }

            // When the key is absent, Split on an empty string gives one empty entry, which
            // matches only a row whose name is empty.
            string[] str_隐藏列 = ReadConfigValue("POS", "SetPos", "HideColumns", "").Split(',');
            for (int j = 0; j < str_隐藏列.Length; j++)
            {
                string str_列 = str_隐藏列[j];

                #region 判断当前列是否在隐藏列中
                // Exact, case-sensitive match against every row; a name stored twice just sets the
                // same flag again.
                for (int i = 0; i < dgv_隐藏列.Rows.Count; i++)
                {
                    string str_列名显示 = dgv_隐藏列.Rows[i].Cells[DecodeString(37436)].Value.ToString();
                    if (str_列名显示 == str_列)
                    {
                        // The value 1 marks the column as hidden.
                        dgv_隐藏列.Rows[i].Cells[".NET隐藏"].Value = 1;
                    }
                }
                #endregion
            }
            #endregion

            #region 加载快捷键
            // LoadKeys must run before GetKey, since GetKey reads what PosKey held.
            POSGlobalKey posGlobalKey = new POSGlobalKey();
            posGlobalKey.LoadKeys(Frame.global_Set.PosKey);

            txt_全清.Text = posGlobalKey.GetKey("全清");
            txt_收款.Text = posGlobalKey.GetKey("收款");
            txt_顾客.Text = posGlobalKey.GetKey("顾客");
            txt_挂单.Text = posGlobalKey.GetKey("挂单");
            txt_钱箱.Text = posGlobalKey.GetKey("钱箱");
            txt_改数量.Text = posGlobalKey.GetKey("改数量");
            txt_改单价.Text = posGlobalKey.GetKey("改单价");
            txt_重打.Text = posGlobalKey.GetKey("重打");
            txt_POS设置.Text = posGlobalKey.GetKey("POS设置");
            txt_切换退货状态.Text = posGlobalKey.GetKey("切换退货状态");
            txt_删除.Text = posGlobalKey.GetKey("删除");
            txt_反审核.Text = posGlobalKey.GetKey("反审核");
            txt_赠品.Text = posGlobalKey.GetKey("赠品");
            txt_调单.Text = posGlobalKey.GetKey("调单");

            //仓库
            cb_仓库.Text = Frame.global_Set.Pos_OutLib;

            #endregion

            #region 电子秤
            cb_启用电子秤.Checked = Frame.global_Set.is_启用电子秤;

            //条码
            string[] str_条码 = Frame.global_Set.str_电子秤_商品条码.Split(',');
            // Stored as "start,end", for example "1,7" gives 1 and 7; any other number of parts
            // leaves both boxes unchanged.
            if (str_条码.Length == 2)
            {
                txt_条码_开始.Text = str_条码[0];
                txt_条码_结束.Text = str_条码[1];
            }

            //金额
            string[] str_金额 = Frame.global_Set.str_电子秤_金额.Split(',');
            // Same "start,end" pair layout as the barcode range.
            if (str_金额.Length == 2)
            {
                txt_金额_开始.Text = str_金额[0];
                txt_金额_结束.Text = str_金额[1];
            }
            txt_金额_小数位.Text = Frame.global_Set.str_电子秤_金额_小数位;

            //单价
            string[] str_单价 = Frame.global_Set.str_电子秤_单价.Split(',');
            // Same pair rule again; the decimal place count below is kept as its own setting.
            if (str_单价.Length == 2)
            {
                txt_单价_开始.Text = str_单价[0];
                txt_单价_结束.Text = str_单价[1];
            }
            txt_单价_小数位.Text = Frame.global_Set.str_电子秤_单价_小数位;

            #endregion
            cb_界面放大.Text = Frame.global_Set.str_界面放大倍数;//界面放大倍数
        }

        /// <summary>
        /// Matches the flag followed by a pattern, then strips the flag and two other markers and
        /// converts what is left to an int. If nothing matches, Value is empty and Convert.ToInt32
        /// throws a FormatException.
        /// </summary>
        private int getColorInt(string str_color, string flag)
        {
            return Convert.ToInt32(Regex.Match(str_color, flag + DecodeString(39874)).Value.Replace(flag, "").Replace(DecodeString(35436), "").Replace(DecodeString(15112), ""));
        }
    }
}
