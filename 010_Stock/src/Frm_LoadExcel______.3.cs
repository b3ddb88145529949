/*
 * Handles the wizard steps of the Excel new-goods stock-in form and fills in the goods category
 * columns of the grid dgv_Main. Clicking next runs the Excel file check, moves forward one tab,
 * then resolves each row's category. All goods types are queried once and matched by category
 * number first, then by name when exactly one type has that name. Rows with no match get their
 * category cells cleared. Clicking back moves one tab earlier and hides the category controls
 * again.
 */
using Frame;
using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common;
using Parameters;

namespace Stock
{
    public partial class Frm_LoadExcel_新商品入库 : FrmBaseFrame
    {
        /// <summary>
        /// Tries the patterns in order and returns true on the first match; "-1.5" and "3." both
        /// match the first pattern, and so does an empty string, because every part of that pattern
        /// is optional.
        /// </summary>
        private bool IsNumber(string strNumber)
        {
            Regex regex = new Regex(@"^[+-]?\d*[.]?\d*$");//double或int
            Regex regex1 = new Regex(@"^[+]?\d*[.]?\d*$");//double或int 大于等于零
            Regex regex2 = new Regex(@"^\d+$");//非负整数（正整数 + 0）
            Regex regex3 = new Regex(@"^[0-9]*$");//非负整数（正整数 + 0）
            Regex regex4 = new Regex(@"^\d+(\.\d+)?$");//非负浮点数（正浮点数 + 0）
            string patten = @"^\+?[0-9]*$";
            patten += @"|^\+?[0-9]*\.[0-9]*$";
            Regex regex5 = new Regex(patten);//非负浮点数（正浮点数 + 0）
            if (regex.IsMatch(strNumber))
                return true;
            if (regex1.IsMatch(strNumber))
                return true;
            if (regex2.IsMatch(strNumber))
                return true;
            if (regex3.IsMatch(strNumber))
                return true;
            if (regex4.IsMatch(strNumber))
                return true;
            if (regex5.IsMatch(strNumber))
                return true;
            return false;
        }
        private void btn_下一步_Click(object sender, EventArgs e)
        {
            // If the Excel file check fails, the handler stops here and leaves the tab and the
            // buttons unchanged.
            if (!Check_ExcelFile())
            {
                return;
            }
            Change_面板(true);
            // Category resolution runs after the tab change, on every next click that passes the
            // check.
            AutoSet_商品分类();
        }

        private void btn_上一步_Click(object sender, EventArgs e)
        {
            Change_面板(false);
        }

        /// <summary>
        /// When isNext is true it moves one tab forward and shows the category controls; when false
        /// it moves back and hides them. Import is enabled only while the last tab is selected.
        /// </summary>
        private void Change_面板(bool isNext)
        {
            if (isNext)
            {
                if (tabControl1.SelectedTabIndex < tabControl1.Tabs.Count - 1)
                {
                    tabControl1.SelectedTabIndex++;
                    btn_上一步.SetEnabled(true);
                    lb_提示.SetVisible(true);
                    chk_启用商品分类管理.SetVisible(true);

                    btn_选择分类.SetVisible(true);
                    btn_全选.SetVisible(true);
                    btn_全不选.SetVisible(true);
                }
                else
                {
                    btn_上一步.SetEnabled(true);
                    btn_下一步.SetEnabled(false);
                }
                // With three tabs, moving from index 1 to 2 lands on the last tab, so next is
                // disabled and import is enabled.
                if (tabControl1.SelectedTabIndex == tabControl1.Tabs.Count - 1)
                {
                    btn_下一步.SetEnabled(false);
                    btn_导入数据.SetEnabled(true);
                }
                else
                {
                    btn_导入数据.SetEnabled(false);
                }
                return;
            }

            if (tabControl1.SelectedTabIndex > 0)
            {
                tabControl1.SelectedTabIndex--;
                btn_下一步.SetEnabled(true);
                lb_提示.SetVisible(false);
                chk_启用商品分类管理.SetVisible(false);

                btn_选择分类.SetVisible(false);
                btn_全选.SetVisible(false);
                btn_全不选.SetVisible(false);
            }
            else
            {
                btn_上一步.SetEnabled(false);
                btn_下一步.SetEnabled(true);
            }
            // The first tab has nothing before it, so back stays disabled there.
            if (tabControl1.SelectedTabIndex == 0)
            {
                btn_上一步.SetEnabled(false);
            }
            btn_导入数据.SetEnabled(false);
            return;
        }

        private void AutoSet_商品分类()
        {
            string strID = "商品分类编号";
            Parameters.os_GoodsType osGoodsType = null;
            for (int i = 0; i < dgv_Main.Rows.Count; i++)
            {
                var typeID = dgv_Main.Rows[i].Cells[strID].Value;
                var typeName = dgv_Main.Rows[i].Cells["商品分类名称"].Value;

                // The goods types are queried on the first row and reused for the rest; an empty
                // grid causes no query at all.
                if (osGoodsType == null)
                {
                    osGoodsType = biz_GoodsType.QueryAll();
                }

                // A match on category number takes priority: the row takes that type's name and ID
                // even if its name cell held a different name.
                if (typeID != null && osGoodsType != null)
                {
                    var o = get_oGoodsType_分类编号(osGoodsType, typeID.ToString());
                    if (o != null)
                    {
                        dgv_Main.Rows[i].Cells["商品分类名称"].Value = o.名称;
                        dgv_Main.Rows[i].Cells["商品分类ID"].Value = o.分类ID;
                        continue;
                    }
                }

                if (typeName != null && osGoodsType != null)
                {
                    var o = get_oGoodsType_分类名称(osGoodsType, typeName.ToString());
                    if (o != null)
                    {
                        dgv_Main.Rows[i].Cells["商品分类ID"].Value = o.分类ID;
                        dgv_Main.Rows[i].Cells[strID].Value = o.分类编号;
                        continue;
                    }
                }

                // A row matched neither by number nor by name is cleared, and -1 marks its
                // category ID as unset.
                dgv_Main.Rows[i].Cells["商品分类名称"].Value = null;
                dgv_Main.Rows[i].Cells["商品分类ID"].Value = -1;
                dgv_Main.Rows[i].Cells[strID].Value = null;
            }
        }

        /// <summary>
        /// Scans the types in order and returns the first whose number equals the given text
        /// exactly, or null if none does.
        /// </summary>
        private Parameters.o_GoodsType get_oGoodsType_分类编号(os_GoodsType osGoodsType_分类编号, string TypeNumber)
        {
            for (int i = 0; i < osGoodsType_分类编号.objs.Length; i++)
            {
                if (osGoodsType_分类编号.objs[i].分类编号.Equals(TypeNumber))
                {
                    return osGoodsType_分类编号.objs[i];
                }
            }
            return null;
        }
        /// <summary>
        /// Collects every type with exactly this name and returns one only when the name is unique;
        /// no match or a duplicated name gives null, so the row is cleared.
        /// </summary>
        private Parameters.o_GoodsType get_oGoodsType_分类名称(os_GoodsType osGoodsType_分类名称, string TypeName)
        {
            List<Parameters.o_GoodsType> l = new List<Parameters.o_GoodsType>();
            for (int i = 0; i < osGoodsType_分类名称.objs.Length; i++)
            {
                if (osGoodsType_分类名称.objs[i].名称.Equals(TypeName))
                {
                    l.Add(osGoodsType_分类名称.objs[i]);
                }
            }
            if (l.Count == 1)
            {
                return (Parameters.o_GoodsType)l.ToArray()[0];
            }

            return null;
        }
    }
}
