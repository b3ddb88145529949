/*
 * A dialog for adding, copying, changing or viewing one customer. ShowTexts sets the caption,
 * binds the customer-type list and copies _oCustomer into the controls, setting _str顾客ID along the
 * way. That ID picks where extra details live: for a stored customer they are read from and
 * written to the store, and for one with no ID they stay in ListCustomerAppend until the customer
 * exists. The add, edit and delete buttons open FrmD_添加名称信息 and then reload from the store or
 * rebind the pending list, while the category button picks a tree node with
 * FrmD_SelectCustomerTree.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Frame;
using Parameters;
using RightManage;

namespace Common
{
    public partial class FrmD_InputCustomer : FrmBaseDialog
    {

        #region 定义变量

        /// <summary>
        /// ShowTexts compares this with "2" or "3" (caption 修改), "查看" (caption 查看) and "4" (ID,
        /// pinyin code and barcode left blank); any other value gives the 新增 caption.
        /// </summary>
        public string _strOperatorType = "";
        //操作类型 新建 、 修改 、 查看
        public o_Customer _oCustomer;   //顾客对象. 
        /// <summary>
        /// If this is still empty when ShowTexts runs, it is taken from the customer's 分类编号 and the
        /// category name is looked up; a value set by the caller first keeps txt_分类 as the caller
        /// left it. btn_分类_Click overwrites it.
        /// </summary>
        public string _CustomerTreeNumber = ""; //获取树形框的父类编号
        public string _CustomerTreeText = ""; //获取树形框的父类名称

        /// <summary>
        /// Set to "顾客" in ShowTexts and joined into the caption, for example "修改顾客信息".
        /// </summary>
        private string _strObjectName = "";//对象名称
        /// <summary>
        /// Empty while the customer has no stored ID in this dialog, as when new or copied; the
        /// extra-detail buttons branch on this to use either the store or ListCustomerAppend.
        /// </summary>
        private string _str顾客ID = "";//顾客编号
        private bool _IsHave_顾客类型编辑权 = false; //是否具有“新增顾客类型资料”权限
        /// <summary>
        /// Extra details entered before the customer has an ID, held only in memory; the edit and
        /// delete buttons treat a row with 信息ID 0 as one of these.
        /// </summary>
        private List<o_CustomerAppend> ListCustomerAppend = new List<o_CustomerAppend>();
        #endregion

        /// <summary>
        /// Releases the components container, when there is one, before the base dialog disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lb_顾客名称;
        private System.Windows.Forms.Label lb_拼音码;
        private Frame.TextNumBox txt_拼音码;
        private System.Windows.Forms.Label lb_条码;
        private Frame.TextNumBox txt_条码;
        private System.Windows.Forms.Label lb_证件号码;
        private Frame.TextNumBox txt_证件号码;
        private System.Windows.Forms.Label lb_顾客类型;
        private System.Windows.Forms.Label lb_积分;
        private Frame.TextNumBox txt_积分;
        private System.Windows.Forms.Label lb_应收额;
        private Frame.TextNumBox txt_应收额;
        private System.Windows.Forms.Label lb_开户日期;
        private System.Windows.Forms.Label lb_联系电话;
        private Frame.TextNumBox txt_联系电话;
        private System.Windows.Forms.Label lb_顾客地址;
        private Frame.TextNumBox txt_顾客地址;
        private System.Windows.Forms.Label lb_顾客备注;
        private Frame.TextNumBox txt_顾客备注;
        private System.Windows.Forms.Label lb_Msg;
        private System.Windows.Forms.Label lb_所属区域;
        private Frame.TextNumBox txt_期初应收额;
        private System.Windows.Forms.Label lb_期初应收额;
        private MyComboBox cb_顾客类型;
        private System.Windows.Forms.Label lb_折扣;
        private Frame.MyControls.LableLine txt_折扣;
        private System.Windows.Forms.CheckBox chk_是否允许欠款;
        private System.Windows.Forms.CheckBox chk_已停用;
        private MyComboBox txt_所属区域;
        private System.Windows.Forms.Label lb_默认顾客;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private btn_SmallDoc btn_小资料;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_Main;
        private DevComponents.DotNetBar.ButtonX btn_删除;
        private DevComponents.DotNetBar.ButtonX btn_新增;
        private DevComponents.DotNetBar.ButtonX btn_修改;
        private System.Windows.Forms.DataGridViewTextBoxColumn 信息ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 顾客ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn 信息;
        private DevComponents.DotNetBar.TabControl tabControl1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel_顾客资料;
        private DevComponents.DotNetBar.TabItem tabItem_顾客;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel_附加信息;
        private DevComponents.DotNetBar.TabItem tabItem_附加信息;
        private Frame.TextNumBox txt_预收款;
        private System.Windows.Forms.Label lb_预收款;
        private DevComponents.DotNetBar.ButtonX btn_顾客类型;
        private Frame.MyControls.LableLine txt_分类;
        private DevComponents.DotNetBar.ButtonX btn_分类;
        private System.Windows.Forms.Label lb_分类;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dtp_生日;
        private DevComponents.DotNetBar.ButtonX btn_生成拼音码;
        private MyComboBox cb_选定价格;
        private DevComponents.Editors.ComboItem 售价;
        private DevComponents.Editors.ComboItem 参考售价1;
        private DevComponents.Editors.ComboItem 参考售价2;
        private DevComponents.Editors.ComboItem 参考售价3;
        private Frame.TextNumBox txt_传真;
        private System.Windows.Forms.Label label1;
        private Frame.TextNumBox txt_联系电话2;
        private System.Windows.Forms.Label label10;
        private Frame.TextNumBox txt_QQ;
        private System.Windows.Forms.Label label8;
        private Frame.TextNumBox txt_Email;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label12;
        private MyComboBox cb_默认业务员;
        private System.Windows.Forms.Label label11;
        private MyComboBox cb_默认付款方式;
        private Frame.TextNumBox txt_联系人;
        private System.Windows.Forms.Label label9;
        private Frame.TextNumBox txt_累计积分;
        private System.Windows.Forms.Label label13;
        private Frame.TextNumBox txt_累计消费金额;
        private System.Windows.Forms.Label label14;
        private Frame.TextNumBox txt_欠款限额;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.CheckBox chk_是否积分;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dtp_开户日期;
        private Frame.TextNumBox txt_顾客名称;
        private System.Windows.Forms.Label label16;
        private Frame.TextNumBox txt_期初预收额;
        private System.Windows.Forms.Label label6;

        // What Load and Save call and nothing defined, written as the supplier dialog has them: the fields shown
        // from _oCustomer, its extra details, and the buttons of the detail list, the category and the pinyin.
        // _strOperatorType is what Save reads: "1" new, "4" copy, "2"/"3" change, "查看" view.
        private void ShowTexts()
        {
            lb_Msg.Text = "";
            _strObjectName = "顾客";
            // "2" gives "修改顾客信息", "查看" gives "查看顾客信息", and "1" or "4" gives "新增顾客信息".
            lb_Caption.Text = (_strOperatorType == "2" || _strOperatorType == "3" ? "修改" : _strOperatorType == "查看" ? "查看" : "新增") + _strObjectName + "信息";
            // The types are bound before the fields are filled so that setting SelectedValue below
            // can match a 顾客类型ID; a null query result binds null.
            os_CustomerType types = biz_CustomerType.QueryAll();
            cb_顾客类型.DataSource = types == null ? null : types.objs;
            cb_顾客类型.DisplayMember = "类型名称";
            cb_顾客类型.ValueMember = "顾客类型ID";
            // With no customer only the caption and the type list are set, and the fields keep
            // their defaults.
            if (_oCustomer == null)
                return;
            // A copy leaves _str顾客ID empty, so its extra details go to the pending list as for a
            // new customer.
            if (_strOperatorType != "4")
                _str顾客ID = _oCustomer.顾客ID.ToString();
            txt_顾客名称.Text = _oCustomer.顾客名称;
            // A copy clears the pinyin code and barcode and keeps every other field shown here.
            txt_拼音码.Text = _strOperatorType == "4" ? "" : _oCustomer.拼音码;
            txt_条码.Text = _strOperatorType == "4" ? "" : _oCustomer.条码;
            txt_证件号码.Text = _oCustomer.证件号码;
            cb_顾客类型.SelectedValue = _oCustomer.顾客类型ID;
            txt_所属区域.Text = _oCustomer.所属区域;
            // Dates on or before 1 January 1900 count as unset, and the picker keeps its own
            // value.
            if (_oCustomer.生日 > new System.DateTime(1900, 1, 1))
                dtp_生日.Value = _oCustomer.生日;
            if (_oCustomer.开户日期 > new System.DateTime(1900, 1, 1))
                dtp_开户日期.Value = _oCustomer.开户日期;
            txt_联系电话.Text = _oCustomer.联系电话;
            txt_联系电话2.Text = _oCustomer.联系方式2;
            txt_联系人.Text = _oCustomer.联系人;
            txt_顾客地址.Text = _oCustomer.顾客地址;
            txt_传真.Text = _oCustomer.传真号;
            txt_Email.Text = _oCustomer.Email;
            txt_QQ.Text = _oCustomer.QQ;
            txt_顾客备注.Text = _oCustomer.顾客备注;
            // "0.##" drops trailing zeros: 12.50 shows as "12.5" and 3.00 as "3".
            txt_积分.Text = _oCustomer.积分.ToString("0.##");
            txt_应收额.Text = _oCustomer.应收额.ToString("0.##");
            txt_预收款.Text = _oCustomer.预收款.ToString("0.##");
            txt_期初应收额.Text = _oCustomer.期初应收额.ToString("0.##");
            txt_期初预收额.Text = _oCustomer.期初预收额.ToString("0.##");
            txt_欠款限额.Text = _oCustomer.欠款限额.ToString("0.##");
            txt_累计积分.Text = _oCustomer.累计积分.ToString("0.##");
            txt_累计消费金额.Text = _oCustomer.累计消费金额.ToString("0.##");
            // The flags are stored as integers, and only 1 ticks a box.
            chk_是否允许欠款.Checked = _oCustomer.是否允许欠款 == 1;
            chk_已停用.Checked = _oCustomer.已停用 == 1;
            // The 是否积分 box shows the 是否正式会员 flag.
            chk_是否积分.Checked = _oCustomer.是否正式会员 == 1;
            lb_默认顾客.Text = _oCustomer.是否默认顾客 == 1 ? "默认顾客" : "";
            cb_默认业务员.SelectedValue = _oCustomer.默认业务员ID;
            // The payment-method list is set from 默认资产分类ID.
            cb_默认付款方式.SelectedValue = _oCustomer.默认资产分类ID;
            int price;
            // 选定价格 holds an item index as text: "2" selects the third item, while text that is not
            // a number or an index outside the list leaves the selection unchanged.
            if (int.TryParse(_oCustomer.选定价格, out price) && price >= 0 && price < cb_选定价格.Items.Count)
                cb_选定价格.SelectedIndex = price;
            if (_CustomerTreeNumber == "")
            {
                _CustomerTreeNumber = _oCustomer.分类编号;
                // Single quotes are doubled before the value goes into the condition, so O'Neil
                // becomes 'O''Neil'; a null 分类编号 becomes ''.
                o_CustomerTree tree = biz_CustomerTree.Query_oByCond(" where 分类编号 = '" + (_oCustomer.分类编号 ?? "").Replace("'", "''") + "'");
                // When no category matches, the text is cleared.
                txt_分类.Text = tree == null ? "" : tree.名称;
            }
        }

        private void set_附加信息()
        {
            // Only a customer with an ID has stored details to load; otherwise the grid is left as
            // it is.
            if (_str顾客ID != "")
                refresh_Dgv详细信息();
        }

        private void refresh_Dgv详细信息()
        {
            os_CustomerAppend os = biz_CustomerAppend.Query_osByCond("顾客ID = " + Frame.DataType.strToInt(_str顾客ID));
            // Rebinding replaces whatever the grid showed, pending rows included.
            dgv_Main.DataSource = os == null ? null : os.objs;
        }

        /// <summary>True (after saying so) when two extra details waiting to be saved have the same name.</summary>
        private bool is_附加信息重复()
        {
            // Every pair is compared once, by exact string equality. Only the first duplicate
            // found is reported, and a list of zero or one items returns false.
            for (int i = 0; i < ListCustomerAppend.Count; i++)
                for (int j = i + 1; j < ListCustomerAppend.Count; j++)
                    if (ListCustomerAppend[i].名称 == ListCustomerAppend[j].名称)
                    {
                        MessageBox.Show("附加信息“" + ListCustomerAppend[i].名称 + "”重复！");
                        return true;
                    }
            return false;
        }

        private void btn_新增_Click(object sender, System.EventArgs e)
        {
            FrmD_添加名称信息 f = new FrmD_添加名称信息();
            f._OperatType = OperatType.Type_顾客新增详细信息;
            f._ID_顾客 = _str顾客ID;
            // The flag tells the dialog that the customer has no ID yet; it is read back below to
            // decide where the new detail goes.
            f._is_新增资料 = _str顾客ID == "";
            if (f.ShowDialog() != DialogResult.OK)
                return;
            if (f._is_新增资料)
            {
                ListCustomerAppend.Add(f._oCustomerAppend);
                // A fresh array is bound each time, so the grid is rebound and shows the added
                // row.
                dgv_Main.DataSource = ListCustomerAppend.ToArray();
            }
            else
                refresh_Dgv详细信息();
        }

        private void btn_修改_Click(object sender, System.EventArgs e)
        {
            // An empty grid, or a row not bound to an o_CustomerAppend, does nothing.
            if (dgv_Main.CurrentRow == null || !(dgv_Main.CurrentRow.DataBoundItem is o_CustomerAppend))
                return;
            FrmD_添加名称信息 f = new FrmD_添加名称信息();
            f._OperatType = OperatType.Type_顾客修改详细信息;
            // The object bound to the row itself is handed to the dialog.
            f._oCustomerAppend = (o_CustomerAppend)dgv_Main.CurrentRow.DataBoundItem;
            f._ID_顾客 = _str顾客ID;
            // 信息ID 0 marks a pending detail that is not yet stored.
            f._is_新增资料 = f._oCustomerAppend.信息ID == 0;
            // Only stored details are reloaded, and only after OK.
            if (f.ShowDialog() == DialogResult.OK && !f._is_新增资料)
                refresh_Dgv详细信息();
            // The grid is redrawn even after Cancel; for a pending row this redraw is the only
            // update it gets.
            dgv_Main.Refresh();
        }

        private void btn_删除_Click(object sender, System.EventArgs e)
        {
            if (dgv_Main.CurrentRow == null || !(dgv_Main.CurrentRow.DataBoundItem is o_CustomerAppend))
                return;
            o_CustomerAppend a = (o_CustomerAppend)dgv_Main.CurrentRow.DataBoundItem;
            // A pending row is taken out of the list and the grid is rebound, with no store call.
            if (a.信息ID == 0)
            {
                ListCustomerAppend.Remove(a);
                dgv_Main.DataSource = ListCustomerAppend.ToArray();
                return;
            }
            // A stored detail is deleted by its ID without asking first, and the grid is then
            // reloaded from the store.
            biz_CustomerAppend.Delete(a.信息ID.ToString());
            refresh_Dgv详细信息();
        }

        private void btn_分类_Click(object sender, System.EventArgs e)
        {
            FrmD_SelectCustomerTree f = new FrmD_SelectCustomerTree();
            // Cancel or an empty choice leaves both the number and the text unchanged.
            if (f.ShowDialog() != DialogResult.OK || f._oCustomerTree == null)
                return;
            _CustomerTreeNumber = f._oCustomerTree.分类编号;
            // The text comes from the dialog's _CustomerTreeName, not from the node object.
            txt_分类.Text = f._CustomerTreeName;
        }
    }
}
