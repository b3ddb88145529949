/*
 * Lists suppliers in a grid tab or a list-view tab, and opens the FrmD_InputSupplier dialog to
 * add, copy-add or modify one. On load it hides the grid, fills an image list and two button icons
 * from resources, and picks the start tab by an operator right. Shown and the query button both
 * call setListViewAndcount to fill the views. Add and Modification read the selected supplier's ID
 * from whichever tab is active and load it through biz_Supplier.Query_oByID. Each passes it to the
 * dialog with an operation string, and after any result but Cancel reloads the views and, in the
 * grid tab, reselects the row by ID.
 */
using System;
using System.Windows.Forms;
using Frame;
using Parameters;
using Common;
using System.ComponentModel;
using System.Drawing;

namespace ItemsSetting
{
    //供应商
    public partial class Frm_Supplier : FrmBaseFrame
    {
        public Frm_Supplier()
        {
            InitializeComponent();
        }

        //窗口load
        private void FrmQ_Supplier_Load(object sender, EventArgs e)
        {
            // This runs before the rights check, so the grid is hidden whichever tab that check
            // selects.
            dgv_Main.Visible = false;
            // The image keys and button icons are set here in Load, before the Shown handler does
            // the first fill of the views.
            InitImageList();
            //权限
            // The right is checked for the cost-graphic flag. Users without it get
            // only the table view and the 表格 button.
            // Only one of the two view buttons is shown at a time, and the start tab follows the
            // same right.
            if (Parameters.biz_Right.os_NowOperatorRights.HaveRight("业务权限", "成本类图形"))
            {
                btn_图形.Visible = true;
                btn_表格.Visible = false;
                tabControl1.SelectedTab = tabItem_图形;
            }
            else
            {
                btn_图形.Visible = false;
                btn_表格.Visible = true;
                tabControl1.SelectedTab = tabItem_表格;
            }
        }

        //供应商窗体
        private void Frm_Supplier_Shown(object sender, EventArgs e)
        {
            // Shown fires after the form is first displayed, so the first query runs once the
            // window is already on screen rather than during Load.
            setListViewAndcount();
        }

        //给gv加载图片
        private void InitImageList()
        {
            System.Drawing.Image mRolHead;//供应商

            // This is set before any image is added, so every image in the list is held at 32-bit
            // depth, keeping its alpha channel.
            imageListMain.ColorDepth = ColorDepth.Depth32Bit;

            // The same local is reused for four resources: the first two go into the image list
            // under fixed keys, and the last two become the icons of the two view buttons.
            mRolHead = (System.Drawing.Image)Properties.Resources.ResourceManager.GetObject("供应商");
            imageListMain.Images.Add("供应商IMAGE", mRolHead);

            mRolHead = (System.Drawing.Image)Properties.Resources.ResourceManager.GetObject("供应商增加");
            imageListMain.Images.Add("供应商增加IMAGE", mRolHead);

            mRolHead = (System.Drawing.Image)Properties.Resources.ResourceManager.GetObject("供应商期初应付额");
            btn_图形.Image = mRolHead;

            mRolHead = (System.Drawing.Image)Properties.Resources.ResourceManager.GetObject("供应商修改");
            btn_表格.Image = mRolHead;
        }

        //查询
        private void btn_查询_Click(object sender, EventArgs e)
        {
            setListViewAndcount();
        }

        //新增
        private void btn_新增_Click(object sender, EventArgs e)
        {
            Add(false);
        }

        //复制新增
        private void btn_复制新增_Click(object sender, EventArgs e)
        {
            Add(true);
        }

        /// <summary>
        /// With IsCopyNew false the dialog gets a null supplier and the "新增" operation. With true
        /// it gets the selected supplier, freshly loaded and with its balances zeroed, and "复制".
        /// </summary>
        void Add(bool IsCopyNew)
        {
            o_Supplier oSupplier;
            string id;
            oSupplier = null;
            id = "";
            if (IsCopyNew)
            {
                // The two tab checks are separate ifs. If neither tab is selected, oSupplier stays
                // null and the not-found message is shown.
                if (tabControl1.SelectedTab == tabItem_表格)
                {
                    if (dgv_Main.Rows.Count < 1) { return; }
                    if (dgv_Main.SelectedRows.Count < 1) { return; }
                    // The column name is built from _strObjectName, so with "供应商" this reads the
                    // "供应商ID" cell. Changing either the field or the grid column breaks the
                    // lookup.
                    id = dgv_Main.SelectedRows[0].Cells[_strObjectName + "ID"].Value.ToString();
                    oSupplier = biz_Supplier.Query_oByID(id);
                }
                if (tabControl1.SelectedTab == tabItem_图形)
                {
                    if (lstv_供应商.Items.Count < 1) { return; }
                    if (lstv_供应商.SelectedItems.Count < 1) { return; }
                    // In the list view the supplier ID is carried in each item's Name, not in a
                    // subitem.
                    id = lstv_供应商.SelectedItems[0].Name.ToString();
                    oSupplier = biz_Supplier.Query_oByID(id);
                }
                // Null here means either no tab matched or the query gave back null for that ID.
                if (oSupplier == null)
                {
                    MessageBox.Show("没有找到该" + _strObjectName + "的相关信息");
                    return;
                }
                //复制时金额清零
                oSupplier.应付额 = 0m;
                // The six money fields are zeroed on the loaded object before the dialog sees it.
                // The copy therefore starts with no balances while its other fields carry over.
                oSupplier.预付款 = 0m;
                oSupplier.期初应付额 = 0m;
                oSupplier.期初已付额 = 0m;
                oSupplier.期初欠款额 = 0m;
                oSupplier.期初优惠额 = 0m;
            }
            FrmD_InputSupplier FrmD = new FrmD_InputSupplier();
            FrmD._oSupplier = oSupplier;
            if (IsCopyNew)
            {
                FrmD._strOperatorType = "复制";
            }
            else
            {
                FrmD._strOperatorType = "新增";
            }
            // Every result other than Cancel counts as saved and triggers the reload.
            if (FrmD.ShowDialog() == DialogResult.Cancel) { return; }
            setListViewAndcount();

            if (tabControl1.SelectedTab == tabItem_表格)
            {
                // For a plain add, _oSupplier was passed in as null, so this line depends on the
                // dialog having filled it in. The reselect comes after the reload so the saved row
                // is already in the grid.
                CommonFunction.Set_DgvSelectedRow(dgv_Main, "供应商ID", FrmD._oSupplier.供应商ID.ToString());
            }
        }

        //修改
        private void btn_修改_Click(object sender, EventArgs e)
        {
            Modification();
        }

        //修改
        void Modification()
        {
            o_Supplier oSupplier;
            string id;
            oSupplier = null;
            id = "";
            // This uses the same tab-based lookup as copy-add: grid cell in the 表格 tab, item Name
            // in the 图形 tab.
            if (tabControl1.SelectedTab == tabItem_表格)
            {
                if (dgv_Main.Rows.Count < 1) { return; }
                if (dgv_Main.SelectedRows.Count < 1) { return; }
                id = dgv_Main.SelectedRows[0].Cells[_strObjectName + "ID"].Value.ToString();
                oSupplier = biz_Supplier.Query_oByID(id);
            }
            if (tabControl1.SelectedTab == tabItem_图形)
            {
                if (lstv_供应商.Items.Count < 1) { return; }
                if (lstv_供应商.SelectedItems.Count < 1) { return; }
                id = lstv_供应商.SelectedItems[0].Name.ToString();
                oSupplier = biz_Supplier.Query_oByID(id);
            }
            if (oSupplier == null)
            {
                MessageBox.Show("没有找到该" + _strObjectName + "的相关信息");
                return;
            }
            //--
            FrmD_InputSupplier FrmD = new FrmD_InputSupplier();
            FrmD._oSupplier = oSupplier;
            // Unlike Add, the dialog always receives a non-null supplier here, since the null case
            // returned above.
            FrmD._strOperatorType = "修改";
            if (FrmD.ShowDialog() == DialogResult.Cancel) { return; }
            setListViewAndcount();

            if (tabControl1.SelectedTab == tabItem_表格)
            {
                // This reselects by the ID captured before the dialog opened, which assumes a
                // modification keeps the same supplier ID.
                CommonFunction.Set_DgvSelectedRow(dgv_Main, "供应商ID", id);
            }
        }

        //内部变量
        private string _strObjectName = "供应商";//供应商

        //控件
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The control fields below are the ones InitializeComponent populates. The tab control,
        /// grid, list view and the two view buttons are the ones the handlers above read or toggle.
        /// </summary>
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_Main;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lb_供应商名称;
        private Frame.TextNumBox txt_供应商名称;
        private System.Windows.Forms.Label lb_拼音码;
        private Frame.TextNumBox txt_电话拼音码;
        private System.Windows.Forms.Label label1;
        private Frame.TextBoxLine txt_合计;
        private DevComponents.DotNetBar.ButtonX btn_删除;
        private DevComponents.DotNetBar.ButtonX btn_修改;
        private DevComponents.DotNetBar.ButtonX btn_新增;
        private DevComponents.DotNetBar.ButtonX btn_查询;
        private Frame.MyControls.dgvToolButton dgvToolButton1;
        private DevComponents.DotNetBar.ButtonX btn_复制新增;
        private DevComponents.DotNetBar.ButtonX btn_修改期初应付额;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.TabControl tabControl1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tabItem_表格;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.TabItem tabItem_图形;
        /// <summary>
        /// This is the view of the 图形 tab. Add and Modification take the selected supplier's ID
        /// from its items' Name.
        /// </summary>
        private System.Windows.Forms.ListView lstv_供应商;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        /// <summary>
        /// Only one of this button and btn_表格 is visible, chosen by the operator right at load.
        /// </summary>
        private DevComponents.DotNetBar.ButtonX btn_图形;
        private DevComponents.DotNetBar.ButtonX btn_表格;
        private System.Windows.Forms.ImageList imageListMain;
        private DevComponents.DotNetBar.ButtonX btn_导入数据;
        private DevComponents.DotNetBar.ButtonX btn_修改期初预付额;
        /// <summary>
        /// The selection helper is called with "供应商ID", matching this column's name, to find the
        /// row to reselect.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn 供应商ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn 拼音码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 供应商分类;
        private System.Windows.Forms.DataGridViewTextBoxColumn 地址;
        private System.Windows.Forms.DataGridViewTextBoxColumn 联系人;
        private System.Windows.Forms.DataGridViewTextBoxColumn 联系电话;
        private System.Windows.Forms.DataGridViewTextBoxColumn 联系电话2;
        private System.Windows.Forms.DataGridViewTextBoxColumn 应付额;
        private System.Windows.Forms.DataGridViewTextBoxColumn 预付款;
        private System.Windows.Forms.DataGridViewTextBoxColumn 期初应付额;
        private System.Windows.Forms.DataGridViewTextBoxColumn 期初已付额;
        private System.Windows.Forms.DataGridViewTextBoxColumn 期初欠款额;
        private System.Windows.Forms.DataGridViewTextBoxColumn 期初优惠额;
        private System.Windows.Forms.DataGridViewTextBoxColumn 期初预付额;
        private System.Windows.Forms.DataGridViewTextBoxColumn 最近采购日期;
        private System.Windows.Forms.DataGridViewTextBoxColumn 默认供应商;
        private System.Windows.Forms.DataGridViewTextBoxColumn 默认付款方式;
        private System.Windows.Forms.DataGridViewTextBoxColumn 已停用;
        private System.Windows.Forms.DataGridViewTextBoxColumn 账号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 税号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 供应商备注;
        private System.Windows.Forms.CheckBox chk_显示停用;
    }
}
