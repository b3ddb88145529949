/*
 * Prepares the goods-selection dialog, resets its per-use state, and builds the query condition
 * for the goods list. Load_窗口控件状态设置 checks the rule and warehouse first and stops at the first
 * failure. It then sets captions, column and menu visibility from rights and global settings, and
 * chooses tree or code mode. Only after that does it allow grid refreshing and load the list once.
 * _Do_恢复窗口参数初始值 sets _rule to null, so a rule must be assigned after the reset or the load stops
 * at its first check. get_商品属性条件 concatenates text fragments around the code box contents and the
 * selected category.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Frame;
using Parameters;
using RightManage;
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Common
{
    public partial class FrmD_SelectGoodsX : Frame.FrmBaseDialog
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Load_窗口控件状态设置()
        {
            // Without a rule the method shows a message and returns, so every control keeps its
            // designer state.
            if (_rule == null)
            {
                MessageBox.Show(Get_文本(40492));
                return;
            }

            // Check_规则 returns an empty string when the rule fits its goods type and warehouse;
            // any other text is shown and setup stops.
            string 检查信息 = _rule.Check_规则(_rule.type_选择商品类型, _rule.int_仓库ID);
            if (检查信息 != "")
            {
                MessageBox.Show(Get_文本(40532) + 检查信息);
                return;
            }

            // A warehouse ID of zero or less skips the lookup, so _oLib keeps its value (null
            // after a reset) and lb_仓库 shows the no-warehouse text.
            if (_rule.int_仓库ID > 0)
            {
                _oLib = Get_仓库(_rule.int_仓库ID.ToString());
                if (_oLib == null)
                {
                    MessageBox.Show(Get_文本(40560) + _rule.int_仓库ID.ToString());
                    return;
                }
            }

            this.rb_按编码.Text = Get_文本(40592);
            // Get_文本(40618) is the default passed to Read_配置, and get_商品属性条件 tests whether this
            // radio caption contains it, so the caption set here also decides which query branch
            // runs.
            string 编码名称 = Read_配置(Get_文本(40338), Get_文本(40352), Get_文本(40606), Get_文本(40618));
            if (编码名称 != "" && 编码名称 != Get_文本(40628))
            {
                this.rb_按编码.Text = 编码名称 + Get_文本(40638);
            }

            // Refreshing stays off through the mode and combo changes below and is turned back on
            // just before the single explicit Refresh_商品资料列表 call.
            _Is_允许刷新Dgv数据 = false;
            // All three rights are checked under the same group key and kept in fields for use
            // after loading.
            _IsHave_低于进价销售权 = Is_有权限(Get_当前权限(), Get_文本(40646), Get_文本(40654));
            _IsHave_修改销售价权 = Is_有权限(Get_当前权限(), Get_文本(40646), Get_文本(40672));
            _IsHave_进价利润查看权 = Is_有权限(Get_当前权限(), Get_文本(40646), Get_文本(40688));
            this.lb_提示.Visible = _IsHave_进价利润查看权;
            // The column is named by a hidden string; it is the 进价 column the goods look-up (006) shows only with this right.
            this.dgv_NowLib.Columns["进价"].Visible = _IsHave_进价利润查看权;

            this.MenuItem_显示商品图片.Visible = Frame.global_Set.en_版本名称 != Frame.en_软件版本.套餐_小型总店;

            // The merge and split menus appear only when the version flag differs, the edition is
            // not 套餐_小型总店, and the user has the right.
            bool is_显示合并拆分 = Get_版本标识() != Get_文本(4780)
                && Frame.global_Set.en_版本名称 != Frame.en_软件版本.套餐_小型总店
                && Is_有权限(Get_当前权限(), Get_文本(672), Get_文本(40706));
            this.MenuItem_合并商品.Visible = is_显示合并拆分;
            this.MenuItem_拆分商品.Visible = is_显示合并拆分;

            this.MenuItem_查看数量.Enabled = !Frame.global_Set.is_显示虚拟库存;
            Set_列可见(this.dgv_NowLib, Get_文本(40732), Frame.global_Set.is_显示虚拟库存
                && Frame.global_Set.type_显示虚拟库存方式 == Get_文本(40718));

            // If the rule disables stock or virtual stock is off, this hides the column again,
            // overriding the choice made just above.
            if (!_rule.is_启用库存 || !Frame.global_Set.is_显示虚拟库存)
            {
                Set_列可见(this.dgv_NowLib, Get_文本(40732), false);
                // Named by a hidden string; the Shown handler hides this grid's 虚拟库存数量 column the same way.
                this.dgv_Goods.Columns["虚拟库存数量"].Visible = false;
                this.dgvToolButton_采购查询.Text = this.dgvToolButton_采购查询.Text + Get_文本(40770);
            }
            Set_列可见(this.dgv_NowLib, Get_文本(40790), Get_列显示设置());

            // Outside batch use the box is also unchecked, so a checked state restored from config
            // in _Do_恢复窗口参数初始值 has no effect.
            if (_strType.Trim() != "" && _dgv_Main != null && _rule.is_允许批量添加)
            {
                this.chk_批量添加商品.Visible = true;
            }
            else
            {
                this.chk_批量添加商品.Checked = false;
                this.chk_批量添加商品.Visible = false;
            }

            Set_列可见(this.dgv_NowLib, Get_文本(5602), _strType == Get_文本(40800) || _strType == Get_文本(40812));

            //提示类型    
            this.lb_仓库.Text = _oLib != null ? (Get_文本(40840) + _oLib.仓库名称 + Get_文本(5922)) : Get_文本(40824);

            // For example, a 25-character initial code with MaxLength 20 keeps only its first 20
            // characters.
            if (_IniCode.Length > this.txt_编码.MaxLength)
            {
                _IniCode = _IniCode.Substring(0, this.txt_编码.MaxLength);
            }
            this.txt_编码.Text = _IniCode;
            if (_IniCode != "")
            {
                _KeyEnter_Num = KeyEnterNumber.SelectGoods;
            }

            // Later calls override earlier ones, so precedence is initial code, then global mode,
            // then the radio and empty-text check. With global mode 按商品树 and a non-empty _IniCode,
            // the dialog ends in 按编码.
            if (this.rb_按分类树.Checked || this.txt_编码.Text.Trim() == "")
            {
                this.set_分类树或编码查询(Type_商品选择方式.按商品树);
            }
            else
            {
                this.set_分类树或编码查询(Type_商品选择方式.按编码);
            }
            if (Frame.global_Set.type_商品选择模式 == Type_商品选择方式.按编码.ToString())
            {
                this.set_分类树或编码查询(Type_商品选择方式.按编码);
            }
            if (Frame.global_Set.type_商品选择模式 == Type_商品选择方式.按商品树.ToString())
            {
                this.set_分类树或编码查询(Type_商品选择方式.按商品树);
            }
            if (_IniCode != "")
            {
                this.set_分类树或编码查询(Type_商品选择方式.按编码);
            }

            if (this.Tree_Goods.SelectedNode != null)
            {
                this.Tree_Goods.SelectedNode.EnsureVisible();
            }
            // Defaults to index 0 when nothing is stored.
            this.cb_数量显示类型.SelectedIndex = Read_配置整数(Get_文本(40338), Get_文本(40352), Get_文本(40852), 0);
            _Is_允许刷新Dgv数据 = true;
            Refresh_商品资料列表();

            if (is_商品选择窗口启用红色匹配渲染)
            {
                CommonFunction.Search_KeyWords(ref dgv_Goods, this.Font);
            }
            else
            {
                CommonFunction.Search_KeyWords_取消(ref dgv_Goods);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void _Do_恢复窗口参数初始值()
        {

            _IniCode = "";
            _IsHave_低于进价销售权 = false;
            _IsHave_修改销售价权 = false;
            _IsHave_进价利润查看权 = false;
            _sNowControl = Dictionary_主控件.商品资料.ToString();
            _dgv_Main = null;
            _rule = null;
            _oGoods = null;
            _商品ID = 0;

            // Only the batch-add checkbox is restored from config; every other field is cleared.
            this.chk_批量添加商品.Checked = Get_布尔值(Read_配置(Get_文本(40338), Get_文本(40352), Get_文本(40870), Get_文本(40886)));
            _oLib = null;
            _strType = "";
            _Dgv_当前选中 = null;
            _oNowLib = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string get_商品属性条件()
        {
            // Single quotes are doubled so the code can sit inside a quoted literal in the
            // condition text.
            string 编码 = this.txt_编码.Text.Replace("'", "''");
            string mchr_s = Get_文本(40900);
            if (this.rb_按编码.Checked)
            {
                // Custom-caption branch: three fragments wrap the code. When pinyin search is on,
                // both Get_编码查询方式 cases add the same fragment; only the non-pinyin fragments
                // differ.
                if (this.rb_按编码.Text.Contains(Get_文本(40618)))
                {
                    mchr_s = mchr_s + Get_文本(40912) + 编码 + Get_文本(40970);
                    mchr_s = mchr_s + Get_文本(40978) + 编码 + Get_文本(40970);
                    mchr_s = mchr_s + Get_文本(41034) + 编码 + Get_文本(41086);
                    mchr_s = mchr_s + Get_文本(41096);
                    if (Get_编码查询方式() == 1)
                    {
                        if (Is_拼音码查询())
                        {
                            mchr_s = mchr_s + Get_文本(41134) + Format_查询文本(编码) + Get_文本(41086);
                        }
                        else
                        {
                            mchr_s = mchr_s + Get_文本(41154) + Format_查询文本(编码) + Get_文本(41176);
                        }
                    }
                    else
                    {
                        if (Is_拼音码查询())
                        {
                            mchr_s = mchr_s + Get_文本(41134) + Format_查询文本(编码) + Get_文本(41086);
                        }
                        else
                        {
                            mchr_s = mchr_s + Get_文本(41188) + Format_查询文本(编码) + Get_文本(41198);
                        }
                    }
                    mchr_s = mchr_s + Get_文本(41206);
                }
                else if (this.txt_编码.Text.Contains(Get_文本(9902)) || this.txt_编码.Text.Contains(Get_文本(5634)))
                {
                    // The ASCII comma is used when the text contains Get_文本(9902), otherwise the
                    // full-width one. For example, "A,B" gives A in two fragments and B in one.
                    char[] 分隔符 = new char[1];
                    分隔符[0] = this.txt_编码.Text.Contains(Get_文本(9902)) ? ',' : '，';
                    string[] 编码组 = 编码.Split(分隔符);
                    string[] array = new string[8];
                    array[0] = mchr_s;
                    array[1] = Get_文本(41214);
                    array[2] = 编码组[0];
                    array[3] = Get_文本(41270);
                    array[4] = 编码组[0];
                    array[5] = Get_文本(41330);
                    array[6] = 编码组[1];
                    array[7] = Get_文本(40970);
                    mchr_s = string.Concat(array);
                }
                else
                {
                    // Without a custom caption or separator, the code goes into two fragments.
                    mchr_s = mchr_s + Get_文本(41392) + 编码 + Get_文本(40970);
                    mchr_s = mchr_s + Get_文本(41450) + 编码 + Get_文本(41504);
                }
            }

            // A root node (level 0) or an untagged node adds no category filter.
            if (this.rb_按分类树.Checked
                && this.Tree_Goods.SelectedNode != null
                && this.Tree_Goods.SelectedNode.Level != 0
                && this.Tree_Goods.SelectedNode.Tag != null)
            {
                Parameters.o_GoodsType o_GoodsType = (Parameters.o_GoodsType)this.Tree_Goods.SelectedNode.Tag;
                mchr_s = mchr_s + Get_文本(41514) + o_GoodsType.分类ID + Get_文本(40970);
            }
            // The closing fragment is appended in every mode, including when no code branch ran.
            mchr_s = mchr_s + Get_文本(41550);
            return mchr_s;
        }
    }
}
