// The rest of FrmD_工艺模板编辑 (process template editor) that no piece had: constructor, fields the pieces and
// Frm_工艺管理 use, the controls its designer part never created (name, remark, disabled flag, material and
// product grids with their buttons and menu), loading a template, adding goods, and the line store
// (db_GongYi_Detail). Columns are named <field><原料Tag|产品Tag> as Check_数量 and dgv_DeleteRowForMouse read them.
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Parameters;

namespace Stock
{
    public partial class FrmD_工艺模板编辑
    {
        /// <summary>Column names the pieces reach through frm_ifxxb (material grid).</summary>
        private static class frm_ifxxb
        {
            /// <summary>
            /// These names must match the columns New_明细表 builds for the material grid. The
            /// warehouse columns carry the 原料Tag suffix, and the code column uses the exact name
            /// passed as 编码列.
            /// </summary>
            public const string p_s_Columns_quantity = "数量";
            public const string p_s_Columns_diaohao = "原料编码";
            public const string p_s_Columns_LibID = "仓库ID原料Tag";
            public const string p_s_Columns_repertory = "仓库原料Tag";
        }

        /// <summary>
        /// Set by the caller before the dialog is shown. Load reads a stored template only when the
        /// mode is not "新增" and the ID is at least 1.
        /// </summary>
        public int _Int_工艺ID;
        public string _str_新增或修改 = "新增";
        public bool _bl_删除;
        /// <summary>
        /// Holds the template read in Load; it stays null for a new template or when the lookup
        /// finds nothing.
        /// </summary>
        private o_Gongyi _oGongyi;
        private IContainer components;
        private TextBoxX txt_工艺名称;
        private TextBoxX txt_备注;
        private CheckBox chk_停用;
        private DataGridViewX dgv_原料;
        private DataGridViewX dgv_产品;
        private ButtonX btn_增加原料;
        private ButtonX bnt_增加产品;
        private ButtonX btn_设置;
        private ContextMenuStrip contextMenuStrip_加工前右键菜单;

        /// <summary>
        /// InitializeComponent must run first, because Build_编辑控件 adds into panelEx1 and wires
        /// btn_Ok, which it expects to exist.
        /// </summary>
        public FrmD_工艺模板编辑()
        {
            InitializeComponent();
            Build_编辑控件();
        }

        /// <summary>
        /// Column names are the field name plus the grid's tag, such as "数量原料Tag". This lets shared
        /// handlers reach either grid by reading dgv.Tag. The code column is the exception and is
        /// named 原料编码 or 产品编码 as passed in.
        /// </summary>
        private DataGridViewX New_明细表(string tag, string 编码列)
        {
            DataGridViewX dgv = new DataGridViewX();
            dgv.Tag = tag;
            dgv.AllowUserToAddRows = false;
            dgv.Dock = DockStyle.Fill;
            dgv.Columns.Add(LayoutC.Col("ID" + tag, false, 40));
            dgv.Columns.Add(LayoutC.Col("状态" + tag, false, 40));
            dgv.Columns.Add(LayoutC.Col("商品ID" + tag, false, 40));
            dgv.Columns.Add(LayoutC.Col(编码列, true, 100));
            dgv.Columns.Add(LayoutC.Col("名称" + tag, true, 160));
            dgv.Columns.Add(LayoutC.Col("规格" + tag, true, 80));
            dgv.Columns.Add(LayoutC.Col("单位" + tag, true, 50));
            dgv.Columns.Add(LayoutC.Col("数量" + tag, true, 70));
            dgv.Columns.Add(LayoutC.Col("仓库ID" + tag, false, 40));
            dgv.Columns.Add(LayoutC.Col("仓库" + tag, true, 80));
            // Only the material grid gets the 克重 column, and its name has no tag suffix.
            if (tag == "原料Tag")
                dgv.Columns.Add(LayoutC.Col("克重", true, 60));
            // UseColumnTextForButtonValue shows "删除" on every row's button, whatever the cell
            // holds.
            DataGridViewButtonColumn del = new DataGridViewButtonColumn { Name = "删除" + tag, HeaderText = "删除", Text = "删除", UseColumnTextForButtonValue = true, Tag = "删除" + tag, Width = 50 };
            dgv.Columns.Add(del);
            // Only the tagged quantity column and the material grid's 克重 column stay editable;
            // every other column is read-only.
            foreach (DataGridViewColumn c in dgv.Columns)
                c.ReadOnly = !(c.Name == "数量" + tag || c.Name == "克重");
            dgv.Columns[编码列].Tag = 编码列;
            return dgv;
        }

        private void Build_编辑控件()
        {
            components = new Container();
            txt_工艺名称 = LayoutC.At(new TextBoxX(), "txt_工艺名称", "", 90, 50, 250, 23);
            txt_备注 = LayoutC.At(new TextBoxX(), "txt_备注", "", 420, 50, 300, 23);
            chk_停用 = LayoutC.At(new CheckBox(), "chk_停用", "停用", 740, 50, 80, 23);
            btn_增加原料 = LayoutC.At(new ButtonX(), "btn_增加原料", "增加原料", 5, 5, 90, 26);
            btn_设置 = LayoutC.At(new ButtonX(), "btn_设置", "设置", 100, 5, 70, 26);
            bnt_增加产品 = LayoutC.At(new ButtonX(), "bnt_增加产品", "增加产品", 5, 5, 90, 26);
            // The two tag strings must stay exactly "原料Tag" and "产品Tag". Add_商品, Load_明细 and the
            // column lookups compare against them.
            dgv_原料 = New_明细表("原料Tag", "原料编码");
            dgv_产品 = New_明细表("产品Tag", "产品编码");
            ToolStripMenuItem del = new ToolStripMenuItem("删除");
            ToolStripMenuItem lib = new ToolStripMenuItem("设置仓库");
            contextMenuStrip_加工前右键菜单 = new ContextMenuStrip(components);
            contextMenuStrip_加工前右键菜单.Items.AddRange(new ToolStripItem[] { del, lib });
            contextMenuStrip_加工前右键菜单.Opening += contextMenuStrip_加工前右键菜单_Opening;
            del.Click += ToolStripMenuItem_删除_Click;
            lib.Click += ToolStripMenuItem_设置仓库_Click;
            btn_增加原料.Click += (s, e) => Add_商品("原料Tag");
            bnt_增加产品.Click += bnt_增加产品_Click;
            btn_设置.Click += btn_设置_Click;
            dgv_原料.CellValueChanged += dgv_原料_CellValueChanged;
            dgv_产品.CellValueChanged += dgv_产品_CellValueChanged;
            // Both grids share the product grid's mouse-up handler, but only the material grid
            // handles mouse-down.
            dgv_原料.CellMouseUp += dgv_产品_CellMouseUp;
            dgv_产品.CellMouseUp += dgv_产品_CellMouseUp;
            dgv_原料.CellMouseDown += dgv_原料_CellMouseDown;
            dgv_原料.DataError += dgv_原料_DataError;
            dgv_产品.DataError += dgv_产品_DataError;
            // With DialogResult None, clicking OK runs btn_Ok_Click without closing the dialog
            // automatically.
            btn_Ok.DialogResult = DialogResult.None;
            btn_Ok.Click += btn_Ok_Click;

            Panel head = new Panel { Dock = DockStyle.Top, Height = 85 };
            head.Controls.AddRange(new Control[] { LayoutC.At(new Label(), "lb_工艺名称", "工艺名称:", 10, 53, 80, 20), txt_工艺名称,
                LayoutC.At(new Label(), "lb_备注", "备注:", 370, 53, 50, 20), txt_备注, chk_停用 });
            GroupBox g原料 = new GroupBox { Text = "加工前原料", Dock = DockStyle.Fill };
            Panel bar原料 = new Panel { Dock = DockStyle.Top, Height = 36 };
            bar原料.Controls.AddRange(new Control[] { btn_增加原料, btn_设置 });
            g原料.Controls.Add(dgv_原料);
            g原料.Controls.Add(bar原料);
            GroupBox g产品 = new GroupBox { Text = "加工后产品", Dock = DockStyle.Bottom, Height = 220 };
            Panel bar产品 = new Panel { Dock = DockStyle.Top, Height = 36 };
            bar产品.Controls.Add(bnt_增加产品);
            g产品.Controls.Add(dgv_产品);
            g产品.Controls.Add(bar产品);
            // The Fill group is added first, so it docks last and takes only the space the Top
            // header and the Bottom product group leave.
            panelEx1.Dock = DockStyle.Fill;
            panelEx1.Controls.Add(g原料);
            panelEx1.Controls.Add(g产品);
            panelEx1.Controls.Add(head);
            panelEx1.BringToFront();
        }

        /// <summary>An existing template (_Int_工艺ID) is read with its lines; a new one starts empty.</summary>
        private void FrmD_工艺模板编辑_Load(object sender, EventArgs e)
        {
            lb_Caption.Text = Text = _str_新增或修改 == "新增" ? "新增工艺模板" : "修改工艺模板";
            // A new template, or one without a valid ID, keeps empty fields and grids.
            if (_str_新增或修改 == "新增" || _Int_工艺ID < 1)
                return;
            os_Gongyi os = new os_Gongyi();
            if (!os.Mapping(new db_Gongyi().SelectByID(_Int_工艺ID.ToString())))
                return;
            _oGongyi = os.objs[0];
            txt_工艺名称.Text = _oGongyi.工艺名称;
            txt_备注.Text = _oGongyi.备注;
            chk_停用.Checked = _oGongyi.是否停用 == "0";
            Load_明细(dgv_原料, "原料Tag", "原料编码");
            Load_明细(dgv_产品, "产品Tag", "产品编码");
        }

        private void Load_明细(DataGridViewX dgv, string tag, string 编码列)
        {
            // The line store is queried once per tag: one call returns the materials and the other
            // the products. A null DataSet leaves that grid empty; otherwise its first table is
            // read.
            DataSet ds = new db_GongYi_Detail().Get_明细(_Int_工艺ID.ToString(), tag);
            if (ds == null)
                return;
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                DataGridViewRow row = dgv.Rows[dgv.Rows.Add()];
                row.Cells["ID" + tag].Value = dr["工艺明细ID"];
                // Stored lines keep their 工艺明细ID and are marked "已保存". Lines added by Add_商品 get
                // ID 0 and "新增". Save_一行明细 relies on ID > 0 to choose Update over Insert.
                row.Cells["状态" + tag].Value = "已保存";
                row.Cells["商品ID" + tag].Value = dr["商品ID"];
                row.Cells[编码列].Value = dr["商家编码"];
                row.Cells["名称" + tag].Value = dr["品名"];
                row.Cells["规格" + tag].Value = dr["规格"];
                row.Cells["单位" + tag].Value = dr["单位"];
                row.Cells["数量" + tag].Value = dr["数量"];
                row.Cells["仓库ID" + tag].Value = dr["仓库ID"];
                row.Cells["仓库" + tag].Value = dr["仓库"];
                if (tag == "原料Tag")
                    row.Cells["克重"].Value = dr["数量"];
            }
        }

        /// <summary>Picks goods and adds them as a material or product line (a line per goods).</summary>
        private void Add_商品(string tag)
        {
            DataGridViewX dgv = tag == "原料Tag" ? dgv_原料 : dgv_产品;
            Common.FrmD_SelectGoodsX frm = new Common.FrmD_SelectGoodsX();
            // Cancelling the picker, or getting no goods back, adds nothing.
            if (frm.ShowDialog() != DialogResult.OK || frm._oGoods == null)
                return;
            o_Goods oGoods = frm._oGoods;
            // A false result from the existence check stops the add before any row is created.
            if (!Check_检查是否存在商品(dgv, oGoods, tag))
                return;
            DataGridViewRow row = dgv.Rows[dgv.Rows.Add()];
            row.Cells["ID" + tag].Value = 0;
            row.Cells["状态" + tag].Value = "新增";
            row.Cells["商品ID" + tag].Value = oGoods.商品ID;
            row.Cells[tag == "原料Tag" ? "原料编码" : "产品编码"].Value = oGoods.商家编码;
            row.Cells["名称" + tag].Value = oGoods.品名;
            row.Cells["规格" + tag].Value = oGoods.规格;
            row.Cells["单位" + tag].Value = oGoods.单位;
            // A new line starts at quantity 1. The warehouse is filled only when the picker
            // returned a stock batch, and the name is left blank if that warehouse lookup finds
            // nothing.
            row.Cells["数量" + tag].Value = 1;
            if (frm._oNowLib != null)
            {
                o_Lib oLib = biz_Lib.Query_oByID(frm._oNowLib.仓库ID.ToString());
                row.Cells["仓库ID" + tag].Value = frm._oNowLib.仓库ID;
                row.Cells["仓库" + tag].Value = oLib == null ? "" : oLib.仓库名称;
            }
        }

        private bool Delete_明细(string 工艺明细ID)
        {
            return new db_GongYi_Detail().Delete(工艺明细ID);
        }

        /// <summary>True when the template has no valid code to hang its lines on.</summary>
        private bool Check_明细(string 工艺ID)
        {
            // For example, "", "abc" and "0" all give true, while "12" gives false.
            int id;
            return !int.TryParse(工艺ID, out id) || id < 1;
        }

        private bool Save_一行明细(o_GongYi_Detail o)
        {
            // New lines carry ID 0 and are inserted; lines with a positive ID are updated.
            return o.工艺明细ID > 0 ? new db_GongYi_Detail().Update(o) : new db_GongYi_Detail().Insert(o);
        }
    }
}
