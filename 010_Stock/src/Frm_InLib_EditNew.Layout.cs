// Designer part of Frm_InLib_EditNew (receiving of new goods; no piece had one): creates the controls the window
// declares, the grid with its columns, header inputs above and buttons below, and the helpers its pieces call.
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Parameters;

namespace Stock
{
    public partial class Frm_InLib_EditNew
    {
        /// <summary>
        /// Columns are added in display order, and the six ID and state columns are hidden after
        /// the bars are built. The grid fills panel_Main, and the bottom bar docks at the bottom.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.deleted_帐 = new System.Collections.ArrayList();
            this.lst_回收项 = new System.Collections.Generic.List<DataGridViewRow>();
            this.panel_Bottom = new System.Windows.Forms.Panel();
            this.panel_Bottom.Name = "panel_Bottom";
            this.contextMenuStrip_回收站 = new System.Windows.Forms.ContextMenuStrip();
            this.contextMenuStrip_回收站.Name = "contextMenuStrip_回收站";
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel2.Name = "panel2";
            this.ImgPanel_Center = new System.Windows.Forms.Panel();
            this.ImgPanel_Center.Name = "ImgPanel_Center";
            this.panel_PicTop = new System.Windows.Forms.Panel();
            this.panel_PicTop.Name = "panel_PicTop";
            this.panel10 = new System.Windows.Forms.Panel();
            this.panel10.Name = "panel10";
            this.ImgPanel_Left2 = new System.Windows.Forms.Panel();
            this.ImgPanel_Left2.Name = "ImgPanel_Left2";
            this.ImgPanel_Left1 = new System.Windows.Forms.Panel();
            this.ImgPanel_Left1.Name = "ImgPanel_Left1";
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel7.Name = "panel7";
            this.ImgPanel_Right2 = new System.Windows.Forms.Panel();
            this.ImgPanel_Right2.Name = "ImgPanel_Right2";
            this.ImgPanel_Right1 = new System.Windows.Forms.Panel();
            this.ImgPanel_Right1.Name = "ImgPanel_Right1";
            this.panel14 = new System.Windows.Forms.Panel();
            this.panel14.Name = "panel14";
            this.ImgPanel_Bottom = new System.Windows.Forms.Panel();
            this.ImgPanel_Bottom.Name = "ImgPanel_Bottom";
            this.ImgPanel_LeftBottom = new System.Windows.Forms.Panel();
            this.ImgPanel_LeftBottom.Name = "ImgPanel_LeftBottom";
            this.ImgPanel_RightBottom = new System.Windows.Forms.Panel();
            this.ImgPanel_RightBottom.Name = "ImgPanel_RightBottom";
            this.panel13 = new System.Windows.Forms.Panel();
            this.panel13.Name = "panel13";
            this.ImgPanel_Top = new System.Windows.Forms.Panel();
            this.ImgPanel_Top.Name = "ImgPanel_Top";
            this.lb_PiaoTitle = new System.Windows.Forms.Label();
            this.lb_PiaoTitle.Name = "lb_PiaoTitle";
            this.lableLine2 = new Frame.MyControls.LableLine();
            this.lableLine2.Name = "lableLine2";
            this.lableLine1 = new Frame.MyControls.LableLine();
            this.lableLine1.Name = "lableLine1";
            this.ImgPanel_LeftTop = new System.Windows.Forms.Panel();
            this.ImgPanel_LeftTop.Name = "ImgPanel_LeftTop";
            this.ImgPanel_RightTop = new System.Windows.Forms.Panel();
            this.ImgPanel_RightTop.Name = "ImgPanel_RightTop";
            this.dtp_日期 = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.dtp_日期.Name = "dtp_日期";
            this.txt_供应商IME = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txt_供应商IME.Name = "txt_供应商IME";
            this.label4 = new System.Windows.Forms.Label();
            this.label4.Name = "label4";
            this.txt_票号 = new Frame.MyControls.LableLine();
            this.txt_票号.Name = "txt_票号";
            this.lb_采购员 = new System.Windows.Forms.Label();
            this.lb_采购员.Name = "lb_采购员";
            this.txt_供应商 = new Frame.MyControls.LableLine();
            this.txt_供应商.Name = "txt_供应商";
            this.lb_供应商 = new System.Windows.Forms.Label();
            this.lb_供应商.Name = "lb_供应商";
            this.label1 = new System.Windows.Forms.Label();
            this.label1.Name = "label1";
            this.btn_供应商 = new DevComponents.DotNetBar.ButtonX();
            this.btn_供应商.Name = "btn_供应商";
            this.label2 = new System.Windows.Forms.Label();
            this.label2.Name = "label2";
            this.cb_仓库 = new Common.MyComboBox();
            this.cb_仓库.Name = "cb_仓库";
            this.cb_采购员 = new Common.MyComboBox();
            this.cb_采购员.Name = "cb_采购员";
            this.txt_采购员 = new Frame.MyControls.LableLine();
            this.txt_采购员.Name = "txt_采购员";
            this.txt_仓库 = new Frame.MyControls.LableLine();
            this.txt_仓库.Name = "txt_仓库";
            this.dgv_Main = new System.Windows.Forms.DataGridView();
            this.dgv_Main.Name = "dgv_Main";
            this.btn_回收站 = new DevComponents.DotNetBar.ButtonX();
            this.btn_回收站.Name = "btn_回收站";
            this.btn_删除单据 = new DevComponents.DotNetBar.ButtonX();
            this.btn_删除单据.Name = "btn_删除单据";
            this.btn_打印入库单 = new DevComponents.DotNetBar.ButtonX();
            this.btn_打印入库单.Name = "btn_打印入库单";
            this.btn_审核入库 = new DevComponents.DotNetBar.ButtonX();
            this.btn_审核入库.Name = "btn_审核入库";
            this.btn_选择商品 = new DevComponents.DotNetBar.ButtonX();
            this.btn_选择商品.Name = "btn_选择商品";
            this.txt_金额 = new Frame.MyControls.LableLine();
            this.txt_金额.Name = "txt_金额";
            this.label6 = new System.Windows.Forms.Label();
            this.label6.Name = "label6";
            this.label7 = new System.Windows.Forms.Label();
            this.label7.Name = "label7";
            this.txt_数量 = new Frame.MyControls.LableLine();
            this.txt_数量.Name = "txt_数量";
            this.lb_金额 = new System.Windows.Forms.Label();
            this.lb_金额.Name = "lb_金额";
            this.txt_品种 = new Frame.MyControls.LableLine();
            this.txt_品种.Name = "txt_品种";
            this.lb_备注 = new System.Windows.Forms.Label();
            this.lb_备注.Name = "lb_备注";
            this.cb_备注 = new Common.MyComboBox();
            this.cb_备注.Name = "cb_备注";
            this.txt_备注 = new Frame.MyControls.LableLine();
            this.txt_备注.Name = "txt_备注";
            this.txt_日期 = new Frame.MyControls.LableLine();
            this.txt_日期.Name = "txt_日期";
            this.balloonTip_供应商 = new DevComponents.DotNetBar.BalloonTip();
            this.btn_小资料 = new Common.btn_SmallDoc();
            this.btn_小资料.Name = "btn_小资料";
            this.txt_单据号 = new Frame.TextNumBox();
            this.txt_单据号.Name = "txt_单据号";
            this.lb_单据号标示 = new System.Windows.Forms.Label();
            this.lb_单据号标示.Name = "lb_单据号标示";
            this.lb_单据号 = new Frame.MyControls.LableLine();
            this.lb_单据号.Name = "lb_单据号";
            this.btn_从Excel导入 = new DevComponents.DotNetBar.ButtonX();
            this.btn_从Excel导入.Name = "btn_从Excel导入";
            this.label5 = new System.Windows.Forms.Label();
            this.label5.Name = "label5";
            this.dgvToolButton_表格设置 = new Frame.MyControls.dgvToolButton();
            this.dgvToolButton_表格设置.Name = "dgvToolButton_表格设置";
            this.btn_商品菜单 = new DevComponents.DotNetBar.ButtonX();
            this.btn_商品菜单.Name = "btn_商品菜单";
            this.contextMenuStrip_设置序列号 = new System.Windows.Forms.ContextMenuStrip();
            this.contextMenuStrip_设置序列号.Name = "contextMenuStrip_设置序列号";
            this.填充分类ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.填充分类ToolStripMenuItem.Name = "填充分类ToolStripMenuItem";
            this.label3 = new System.Windows.Forms.Label();
            this.label3.Name = "label3";
            this.btn_打印价签 = new DevComponents.DotNetBar.ButtonX();
            this.btn_打印价签.Name = "btn_打印价签";
            this.btn_选择已有商品 = new DevComponents.DotNetBar.ButtonX();
            this.btn_选择已有商品.Name = "btn_选择已有商品";
            this.label8 = new System.Windows.Forms.Label();
            this.label8.Name = "label8";
            this.txt_重复检测 = new Frame.MyControls.LableLine();
            this.txt_重复检测.Name = "txt_重复检测";
            this.分类 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.分类.Name = "分类";
            this.分类.HeaderText = "分类";
            this.品名 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.品名.Name = "品名";
            this.品名.HeaderText = "品名";
            this.规格 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.规格.Name = "规格";
            this.规格.HeaderText = "规格";
            this.单位 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.单位.Name = "单位";
            this.单位.HeaderText = "单位";
            this.数量 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.数量.Name = "数量";
            this.数量.HeaderText = "数量";
            this.进价 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.进价.Name = "进价";
            this.进价.HeaderText = "进价";
            this.金额 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.金额.Name = "金额";
            this.金额.HeaderText = "金额";
            this.副数量 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.副数量.Name = "副数量";
            this.副数量.HeaderText = "副数量";
            this.副单位 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.副单位.Name = "副单位";
            this.副单位.HeaderText = "副单位";
            this.零售价 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.零售价.Name = "零售价";
            this.零售价.HeaderText = "零售价";
            this.品牌 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.品牌.Name = "品牌";
            this.品牌.HeaderText = "品牌";
            this.批号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.批号.Name = "批号";
            this.批号.HeaderText = "批号";
            this.序列号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.序列号.Name = "序列号";
            this.序列号.HeaderText = "序列号";
            this.条码 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.条码.Name = "条码";
            this.条码.HeaderText = "条码";
            this.商家编码 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.商家编码.Name = "商家编码";
            this.商家编码.HeaderText = "商家编码";
            this.商品资料 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.商品资料.Name = "商品资料";
            this.商品资料.HeaderText = "商品资料";
            this.有效期 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.有效期.Name = "有效期";
            this.有效期.HeaderText = "有效期";
            this.商品备注 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.商品备注.Name = "商品备注";
            this.商品备注.HeaderText = "商品备注";
            this.预警下限 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.预警下限.Name = "预警下限";
            this.预警下限.HeaderText = "预警下限";
            this.默认进价 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.默认进价.Name = "默认进价";
            this.默认进价.HeaderText = "默认进价";
            this.参考售价1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.参考售价1.Name = "参考售价1";
            this.参考售价1.HeaderText = "参考售价1";
            this.参考售价2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.参考售价2.Name = "参考售价2";
            this.参考售价2.HeaderText = "参考售价2";
            this.参考售价3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.参考售价3.Name = "参考售价3";
            this.参考售价3.HeaderText = "参考售价3";
            this.最低限价 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.最低限价.Name = "最低限价";
            this.最低限价.HeaderText = "最低限价";
            this.备注 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.备注.Name = "备注";
            this.备注.HeaderText = "备注";
            this.空白 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.空白.Name = "空白";
            this.空白.HeaderText = "空白";
            this.btn_删除行 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.btn_删除行.Name = "btn_删除行";
            this.btn_删除行.HeaderText = "btn_删除行";
            this.分类编号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.分类编号.Name = "分类编号";
            this.分类编号.HeaderText = "分类编号";
            this.商品ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.商品ID.Name = "商品ID";
            this.商品ID.HeaderText = "商品ID";
            this.入库票ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.入库票ID.Name = "入库票ID";
            this.入库票ID.HeaderText = "入库票ID";
            this.入库帐ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.入库帐ID.Name = "入库帐ID";
            this.入库帐ID.HeaderText = "入库帐ID";
            this.序号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.序号.Name = "序号";
            this.序号.HeaderText = "序号";
            this.要保存吗 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.要保存吗.Name = "要保存吗";
            this.要保存吗.HeaderText = "要保存吗";
            this.SuspendLayout();
            this.btn_删除行.Text = "删除";
            this.btn_删除行.UseColumnTextForButtonValue = true;
            this.dgv_Main.Columns.AddRange(new DataGridViewColumn[] { this.分类, this.品名, this.规格, this.单位, this.数量, this.进价, this.金额, this.副数量, this.副单位, this.零售价, this.品牌, this.批号, this.序列号, this.条码, this.商家编码, this.商品资料, this.有效期, this.商品备注, this.预警下限, this.默认进价, this.参考售价1, this.参考售价2, this.参考售价3, this.最低限价, this.备注, this.空白, this.btn_删除行, this.分类编号, this.商品ID, this.入库票ID, this.入库帐ID, this.序号, this.要保存吗 });
            this.dgv_Main.Dock = DockStyle.Fill;
            this.dgv_Main.RowHeadersWidth = 25;
            FlowLayoutPanel top = LoadExcelLayout.Bar(this.lb_PiaoTitle, this.txt_票号, this.dtp_日期, this.txt_供应商IME, this.btn_供应商, this.txt_供应商, this.cb_仓库, this.cb_采购员, this.txt_单据号, this.txt_重复检测);
            FlowLayoutPanel bottom = LoadExcelLayout.Bar(this.cb_备注, this.btn_小资料, this.txt_品种, this.txt_数量, this.txt_金额, this.btn_供应商, this.btn_回收站, this.btn_删除单据, this.btn_打印入库单, this.btn_审核入库, this.btn_选择商品, this.btn_从Excel导入, this.btn_商品菜单, this.btn_打印价签, this.btn_选择已有商品);
            bottom.Dock = DockStyle.Bottom;
            foreach (string n in new[] { "分类编号", "商品ID", "入库票ID", "入库帐ID", "序号", "要保存吗" }) this.dgv_Main.Columns[n].Visible = false;
            this.lb_PiaoTitle.Text = "新商品入库单";
            this.panel_Main.Dock = DockStyle.Fill;
            this.panel_Main.Controls.Add(this.dgv_Main);
            this.panel_Main.Controls.Add(top);
            this.panel_Main.Controls.Add(bottom);
            this.ClientSize = new Size(1000, 640);
            this.Name = "Frm_InLib_EditNew";
            this.Text = "新商品入库";
            this.ResumeLayout(false);
        }

        private static decimal Num(string text)
        {
            decimal d;
            // Text that does not parse becomes 0, so "abc" and "" both give 0.
            return decimal.TryParse(text, out d) ? d : 0;
        }

        private static string Str(string text)
        {
            // null becomes "" before trimming.
            return (text ?? "").Trim();
        }

        /// <summary>Lines of goods already on file are shown grey and their goods columns can't be edited.</summary>
        private void Draw_单元格(DataGridViewRow row, bool is_已有商品)
        {
            foreach (string n in new[] { "品名", "规格", "单位", "条码", "商家编码", "品牌" })
            {
                // Goods already on file become read-only and grey (224,224,224); other goods stay
                // editable and white, so a line switches either way when its code changes.
                row.Cells[n].ReadOnly = is_已有商品;
                row.Cells[n].Style.BackColor = is_已有商品 ? Color.FromArgb(224, 224, 224) : Color.White;
            }
        }

        /// <summary>Finds the goods a line names by its barcode or seller code (in the cached goods table when given).</summary>
        private void Get_已存在商品(DataGridViewRow row, DataTable dt_商品资料缓存)
        {
            string 条码 = Str(getCellText(row.Cells["条码"])), 编码 = Str(getCellText(row.Cells["商家编码"]));
            if (条码 == "" && 编码 == "") { Draw_单元格(row, false); return; }
            // The barcode wins when both are filled; quotes are doubled so the value stays one
            // literal.
            string cond = 条码 != "" ? "条码='" + 条码.Replace("'", "''") + "'" : "商家编码='" + 编码.Replace("'", "''") + "'";
            int id = 0;
            if (dt_商品资料缓存 != null)
            {
                // The cached table is searched with DataTable.Select using the same condition;
                // only the first match's 商品ID is used.
                DataRow[] rows = dt_商品资料缓存.Select(cond);
                if (rows.Length > 0) id = Convert.ToInt32(rows[0]["商品ID"]);
            }
            else
            {
                o_Goods g = biz_Goods.Query_oByCond(" where " + cond);
                if (g != null) id = g.商品ID;
            }
            // When nothing is found, 商品ID keeps its earlier value, but the goods cells become
            // editable.
            if (id > 0) row.Cells["商品ID"].Value = id;
            Draw_单元格(row, id > 0);
        }

        /// <summary>Saves the lines: new ones ("" in 要保存吗) are added, others changed; deleted ones removed.</summary>
        private string save_all_zhang()
        {
            foreach (DataGridViewRow row in dgv_Main.Rows)
            {
                if (row.IsNewRow) continue;
                // Whether a line is added or changed is decided by 入库帐ID being 0, not by 要保存吗.
                bool isNew = Frame.DataType.int_from_obj(row.Cells["入库帐ID"].Value) == 0;
                // The first failed line stops the save and returns its 1-based number; later lines
                // and deletions are not processed.
                if (!saveRow(row, isNew ? "新增" : "修改")) return "第" + (row.Index + 1) + "行保存失败";
                row.Cells["要保存吗"].Value = "";
            }
            // Removals run only after every line has saved, and the list is emptied so they are
            // not repeated.
            foreach (string id in deleted_帐) biz_Zhang_InNew.Delete(id);
            deleted_帐.Clear();
            return "";
        }
    }
}
