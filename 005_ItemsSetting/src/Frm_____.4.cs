/*
 * Lets the user view and edit per-goods commission settings in a grid and write them back. Loading
 * sets the grid column types, fills the goods-type tree and the query columns, loads goods and
 * salespeople, then turns sorting off. refresh_Dgv builds a WHERE clause from the tree and the
 * filter boxes, refills the grid and marks every row unchanged. The save handler writes only rows
 * not marked unchanged. The shared bl_是否修改 flag makes a reload ask to save pending edits first.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Frame;
using Parameters;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System.Data;
using Common;

namespace ItemsSetting
{
    public partial class Frm_提成设置 : FrmBaseFrame
    {

        public Frm_提成设置()
        {
            InitializeComponent();
        }

        private void Frm_提成设置_Load(object sender, EventArgs e)
        {
            #region dgv设置
            // Column value types are set before refresh_Dgv fills any rows, so cells are typed as
            // ints, strings and decimals rather than untyped objects.
            dgv_Main.Columns["GoodsID"].ValueType = typeof(int);
            dgv_Main.Columns["Code_D"].ValueType = typeof(string);
            dgv_Main.Columns["NAME"].ValueType = typeof(string);
            dgv_Main.Columns["BARCODE"].ValueType = typeof(string);
            dgv_Main.Columns["拼音码"].ValueType = typeof(string);
            dgv_Main.Columns["售价"].ValueType = typeof(decimal);
            dgv_Main.Columns["百分批提成"].ValueType = typeof(decimal);
            dgv_Main.Columns["单品提成金额"].ValueType = typeof(decimal);
            dgv_Main.Columns["备注"].ValueType = typeof(string);
            dgv_Main.Columns["是否修改Str"].ValueType = typeof(string);
            setDgvFormat(this.dgv_Main, false);
            setDgvFormat(dgv_业务员, false);
            #endregion

            #region GoodsType
            GoodsTypeTree.Refresh_Tree();
            #endregion
            btn_查询.refresh_Dgv所有列();

            #region 绑定数据
            this.refresh_Dgv();
            #endregion

            btn_查询业务员.PerformClick();
            setDgv_是否允许排序(false);
        }


        private void refresh_Dgv()
        {
            // With edits pending, OK saves them through the save button's handler before
            // reloading. Cancel clears the flag, so the reload goes ahead and the grid's edits are
            // discarded.
            if (bl_是否修改)
            {
                if (MessageBox.Show("数据已修改，是否保存？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    btn_保存.PerformClick();
                }
                else
                {
                    bl_是否修改 = false;
                }
            }

            // Starting with " 1=1" lets every filter below be appended as " AND ...". With no
            // filters set, the query becomes " where 1=1 AND " plus the query button's own
            // condition.
            string cmdText = " 1=1";

            // The change handler is detached while rows are filled, so writing cells here is not
            // seen as an edit. It is attached again at the end.
            dgv_Main.CellValueChanged -= new DataGridViewCellEventHandler(dgv_Main_CellValueChanged);

            // The root node (level 0) and nodes without an o_GoodsType tag add no type filter.
            if (GoodsTypeTree.SelectedNode != null && GoodsTypeTree.SelectedNode.Level != 0 && GoodsTypeTree.SelectedNode.Tag != null)
            {
                o_GoodsType goodsType = (o_GoodsType)GoodsTypeTree.SelectedNode.Tag;
                // GoodsClass is matched by prefix, so goods in any sub-type whose code starts with
                // the selected 分类编号 are included too.
                if (goodsType.分类ID > 0)
                    cmdText += " AND GoodsClass LIKE '" + goodsType.分类编号 + "%'";
            }

            // Single quotes are doubled, so input such as O'Neil becomes 'O''Neil' inside the LIKE
            // pattern.
            if (this.txt_品名.Text.Trim() != "")
                cmdText += " AND NAME LIKE '%" + this.txt_品名.Text.Trim().Replace("'", "''") + "%'";

            if (this.txt_拼音码.Text.Trim() != "")
                cmdText += " AND 拼音码 LIKE '%" + this.txt_拼音码.Text.Trim().Replace("'", "''") + "%'";

            if (this.txt_条码.Text.Trim() != "")
                cmdText += " AND BARCODE LIKE '%" + this.txt_条码.Text.Trim().Replace("'", "''") + "%'";

            cmdText += " AND " + btn_查询.getWhere();

            // With the box checked, goods whose 设置值 is null or 0 are left out.
            if (chk_仅显示设置商品.Checked)
            {
                cmdText += " AND ISNULL(设置值,0)<>0";
            }

            DataSet db = new db_TiCheng_Setting().Select_商品提成信息(" where" + cmdText);

            // Old rows are cleared only after the query returns. If it returns null, the grid
            // stays empty and the total text is blanked.
            this.dgv_Main.Rows.Clear();

            int i = 0;

            #region 绑定数据

            if (db != null)
            {
                for (i = 0; i < db.Tables[0].Rows.Count; i++)
                {
                    this.dgv_Main.Rows.Add();
                    // A newly added row is always the last one, so RowCount - 1 addresses it.
                    // Code_D also gets 商品ID, so failure messages in save list the goods ID.
                    DataGridViewRow row = this.dgv_Main.Rows[dgv_Main.RowCount - 1];
                    DataRow dr = db.Tables[0].Rows[i];
                    row.Cells["GoodsID"].Value = dr["商品ID"];
                    row.Cells["SPECIFICATIONS"].Value = dr["规格"];
                    row.Cells["Code_D"].Value = dr["商品ID"];
                    row.Cells["NAME"].Value = dr["品名"];
                    row.Cells["BARCODE"].Value = dr["条码"];
                    row.Cells["售价"].Value = dr["零售价"];
                    row.Cells["拼音码"].Value = dr["拼音码"];
                    row.Cells["百分批提成"].Value = dr["百分比提成"];
                    row.Cells["单品提成金额"].Value = dr["单品提成"];
                    row.Cells["备注"].Value = dr["备注"];
                    // A "否" here means the row is unchanged. Save skips every row whose 是否修改Str is
                    // "否", so rows fresh from a reload are never written back.
                    row.Cells["是否修改Str"].Value = "否";
                }
                this.txt_合计.Text = "共" + this.dgv_Main.Rows.Count + "项";
            }
            else
            {
                this.txt_合计.Text = "";
            }

            #endregion

            dgv_Main.ClearSelection();
            dgv_Main.CellValueChanged += new DataGridViewCellEventHandler(dgv_Main_CellValueChanged);
        }


        private void btn_保存_Click(object sender, EventArgs e)
        {
            if (dgv_Main.Rows.Count < 1)
            {
                return;
            }

            string goodsID = "";

            o_TiCheng_Setting o = null;

            string sqlstr = "";

            foreach (DataGridViewRow row in this.dgv_Main.Rows)
            {
                if (row.Cells["是否修改Str"].Value.ToString() == "否")
                    continue;
                // Here the flag records that at least one row was written, which decides the
                // message shown after the loop.
                bl_是否修改 = true;
                goodsID = row.Cells["GoodsID"].Value.ToString();
                // The existing setting is looked up by goods ID. Null means none exists yet, so a
                // new one is added; otherwise the found one is updated with the grid's values.
                o = biz_TiCheng_Setting.Query_oByID(goodsID);

                if (o == null)
                {
                    o = new o_TiCheng_Setting();
                    o.商品ID = Convert.ToInt32(goodsID);
                    o.单品提成 = DataType.decimal_from_obj(row.Cells["单品提成金额"].Value);
                    o.备注 = DataType.string_from_obj(row.Cells["备注"].Value);
                    o.百分比提成 = DataType.decimal_from_obj(row.Cells["百分批提成"].Value);
                    if (!biz_TiCheng_Setting.Add(o))
                        sqlstr += "新增失败：" + row.Cells["Code_D"].Value.ToString() + "\r\n";
                }
                else
                {
                    o.单品提成 = DataType.decimal_from_obj(row.Cells["单品提成金额"].Value);
                    o.备注 = DataType.string_from_obj(row.Cells["备注"].Value);
                    o.百分比提成 = DataType.decimal_from_obj(row.Cells["百分批提成"].Value);
                    if (!biz_TiCheng_Setting.Modify(o))
                        sqlstr += "修改失败：" + row.Cells["Code_D"].Value.ToString() + "\r\n";
                }
                // The row is marked unchanged whether or not the write succeeded, so the next save
                // skips it.
                row.Cells["是否修改Str"].Value = "否";
            }

            if (bl_是否修改)
            {
                // Failures are collected one line per goods ID and shown together. The success
                // message appears only when none failed.
                if (sqlstr != "")
                    MessageBoxEx.Show(sqlstr);
                else
                    MessageBox.Show("保存成功");
            }
            else
            {
                MessageBox.Show("没有需要保存的数据");
            }
            // The flag is cleared at the end so a following reload does not prompt to save.
            bl_是否修改 = false;
        }


        private void btn_查询_MagicQuery查询事件()
        {
            // The query control's event only reloads the grid, and that reload prompts first if
            // edits are pending.
            refresh_Dgv();
        }
    }
}
