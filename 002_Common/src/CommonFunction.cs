// Common's shared helpers that its windows and the other parts call as Common.CommonFunction (nothing defined it):
// the goods search condition, red marking of the searched text in a goods grid, re-selecting a row, the little
// action animation, and adding, renaming and deleting categories in a GoodsTree / CustomerTree.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Parameters;

namespace Common
{
    public static class CommonFunction
    {
        static string _KeyWords = "";

        /// <summary>
        /// Goods condition for a typed code (name, barcode, shop code or pinyin code containing it, as the goods
        /// look-up searches) and a category (its code and the codes under it); each part starts with " and ".
        /// </summary>
        public static string Get_商品查询条件(string code, o_GoodsType type)
        {
            string cond = "";
            code = (code ?? "").Trim().Replace("'", "''");
            if (code != "")
                cond += " and (品名 like '%" + code + "%' or 条码 like '%" + code + "%' or 商家编码 like '%" + code + "%' or 拼音码 like '%" + code + "%')";
            if (type != null)
                cond += " and 分类编号 like '" + (type.分类编号 ?? "").Replace("'", "''") + "%'";
            return cond;
        }

        /// <summary>The typed text as a goods name is matched (品名 like '%' + it + '%'): words typed apart must appear in that order.</summary>
        public static string sBianMa_Cond(string text)
        {
            return string.Join("%", (text ?? "").Split(new[] { ' ', '\u3000' }, StringSplitOptions.RemoveEmptyEntries));
        }

        /// <summary>Remembers the searched text; the grids set up below draw it in red.</summary>
        public static void Search_KeyWords(string keyWords, bool isActive)
        {
            _KeyWords = isActive ? (keyWords ?? "") : "";
        }

        /// <summary>Cells of the grid that contain the searched text are shown in red.</summary>
        public static void Search_KeyWords(ref DevComponents.DotNetBar.Controls.DataGridViewX dgv, Font font)
        {
            dgv.CellFormatting -= Dgv_CellFormatting;
            dgv.CellFormatting += Dgv_CellFormatting;
            dgv.Invalidate();
        }

        public static void Search_KeyWords_取消(ref DevComponents.DotNetBar.Controls.DataGridViewX dgv)
        {
            dgv.CellFormatting -= Dgv_CellFormatting;
            dgv.Invalidate();
        }

        static void Dgv_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (_KeyWords != "" && e.Value != null && e.Value.ToString().ToUpper().Contains(_KeyWords.ToUpper()))
                e.CellStyle.ForeColor = e.CellStyle.SelectionForeColor = Color.Red;
        }

        /// <summary>Makes the row whose cell in the named column holds the value current.</summary>
        public static void Set_DgvSelectedRow(DataGridView dgv, string columnName, string value)
        {
            foreach (DataGridViewRow row in dgv.Rows)
            {
                if (Convert.ToString(row.Cells[columnName].Value) != value)
                    continue;
                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (cell.Visible)
                    {
                        dgv.CurrentCell = cell;
                        return;
                    }
                }
            }
        }

        /// <summary>Shows the action window with the text and plays its animation.</summary>
        public static void PlayAction(string actionKind, string showText)
        {
            Frm_ActionForm f = new Frm_ActionForm();
            f._ActionKind = actionKind;
            f.lb_提示.Text = showText;
            f._lst_ActionType = new List<string>();
            f._lst_ShowText = new List<string>();
            f.Show();
            f.PlayAction();
        }

        /// <summary>Adds a category under the selected one (FrmD_GoodType / FrmD_CustomerTree); true when saved.</summary>
        public static bool TypeTree_AddType(TreeView tree)
        {
            object parent = tree.SelectedNode == null ? null : tree.SelectedNode.Tag;
            if (tree is CustomerTree)
            {
                FrmD_CustomerTree f = new FrmD_CustomerTree();
                f._ParentType = (o_CustomerTree)parent;
                return f.ShowDialog() == DialogResult.OK && f._oCustomerTree != null && biz_CustomerTree.Add(f._oCustomerTree);
            }
            FrmD_GoodType g = new FrmD_GoodType();
            g._isNew = true;
            g._ParentType = (o_GoodsType)parent;
            return g.ShowDialog() == DialogResult.OK && g._oGoodsType != null && biz_GoodsType.Add(g._oGoodsType);
        }

        /// <summary>Renames the selected category; true when saved.</summary>
        public static bool TypeTree_EditType(TreeView tree)
        {
            if (tree.SelectedNode == null || tree.SelectedNode.Tag == null)
                return false;
            if (tree is CustomerTree)
            {
                o_CustomerTree type = (o_CustomerTree)tree.SelectedNode.Tag;
                FrmD_CustomerTree f = new FrmD_CustomerTree();
                f._isNew = false;
                f._EditTypeID = type.分类ID;
                return f.ShowDialog() == DialogResult.OK && f._oCustomerTree != null && biz_CustomerTree.Modify(f._oCustomerTree);
            }
            FrmD_GoodType g = new FrmD_GoodType();
            g._isNew = false;
            g._EditTypeID = ((o_GoodsType)tree.SelectedNode.Tag).分类ID;
            return g.ShowDialog() == DialogResult.OK && g._oGoodsType != null && biz_GoodsType.Modify(g._oGoodsType);
        }

        /// <summary>Deletes the selected category with the goods / customers filed under it, after asking; true when deleted.</summary>
        public static bool TypeTree_DeleteType(TreeView tree)
        {
            if (tree.SelectedNode == null || tree.SelectedNode.Tag == null)
                return false;
            if (MessageBox.Show("删除分类“" + tree.SelectedNode.Text + "”？", "温馨提示", MessageBoxButtons.OKCancel) != DialogResult.OK)
                return false;
            if (tree is CustomerTree)
                return biz_CustomerTree.DeleteTypeAndCustomer(((o_CustomerTree)tree.SelectedNode.Tag).分类编号);
            return biz_GoodsType.DeleteTypeAndGoods(((o_GoodsType)tree.SelectedNode.Tag).分类编号);
        }
    }
}
