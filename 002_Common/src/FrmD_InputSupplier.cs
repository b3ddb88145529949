/*
 * Dialog for entering or editing one supplier and its extra detail rows. Save copies the input
 * controls into an o_Supplier, sends it to biz_Supplier.保存供应商, and treats any non-empty returned
 * message as failure. After a successful save, it stores the queued detail rows under the
 * supplier's ID. The grid dgv_Main shows either the in-memory queue ListSupplierAppend or rows
 * reloaded from biz_SupplierAppend by 供应商ID. The add, edit and delete handlers pick between these
 * two sources using 信息ID == 0 and the operator type.
 */
using System.Windows.Forms;
using Parameters;
using Frame;

namespace Common
{
    public partial class FrmD_InputSupplier : FrmBaseDialog
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lb_Msg;
        private Frame.TextNumBox txt_拼音码;
        private System.Windows.Forms.Label lb_拼音码;
        private System.Windows.Forms.Label lb_名称;
        private Frame.TextNumBox txt_名称;
        private System.Windows.Forms.Label lb_地址;
        private Frame.TextNumBox txt_地址;
        private System.Windows.Forms.Label lb_联系人;
        private Frame.TextNumBox txt_联系人;
        private System.Windows.Forms.Label lb_联系电话;
        private Frame.TextNumBox txt_联系电话;
        private Frame.TextNumBox txt_供应商备注;
        private System.Windows.Forms.Label lb_供应商备注;
        private System.Windows.Forms.Label lb_应付额;
        private Frame.TextNumBox txt_应付额;
        private System.Windows.Forms.Label lb_期初应付额;
        private Frame.TextNumBox txt_期初应付额;
        private System.Windows.Forms.CheckBox chk_已停用;
        private System.Windows.Forms.CheckBox chk_默认供应商;
        private System.Windows.Forms.Label label1;
        private MyComboBox txt_供应商分类;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private btn_SmallDoc btn_小资料;
        private Frame.TextNumBox txt_税号;
        private Frame.TextNumBox txt_帐号;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private DevComponents.DotNetBar.TabControl tabControl1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel_供应商资料;
        private DevComponents.DotNetBar.TabItem tabItem_供应商资料;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel_附加信息;
        private DevComponents.DotNetBar.TabItem tabItem_附加信息;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_Main;
        private DevComponents.DotNetBar.ButtonX btn_删除;
        private DevComponents.DotNetBar.ButtonX btn_修改;
        private DevComponents.DotNetBar.ButtonX btn_新增;
        private System.Windows.Forms.DataGridViewTextBoxColumn 信息ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 供应商ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn 信息;
        private System.Windows.Forms.Label lb_预付款;
        private Frame.TextNumBox txt_预付款;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private DevComponents.DotNetBar.ButtonX btn_生成拼音码;
        private MyComboBox cb_默认付款方式;
        private System.Windows.Forms.Label label8;
        private Frame.TextNumBox txt_联系电话2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private Frame.TextNumBox txt_采购折扣;
        private System.Windows.Forms.Label label11;
        private Frame.TextNumBox txt_期初预付额;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;

        /// <summary>
        /// Compared with "修改": when it matches and _oSupplier is set, Save updates that object
        /// instead of building a new one.
        /// </summary>
        public string _strOperatorType;
        public o_Supplier _oSupplier;
        private string _strObjectName;
        /// <summary>
        /// Held as text. An empty value makes the add handler queue rows locally. refresh_Dgv详细信息
        /// converts it with strToInt before querying.
        /// </summary>
        private string ID_供应商;
        /// <summary>
        /// Detail rows that have no 信息ID yet. Save stamps each one with the supplier ID and passes
        /// it to biz_SupplierAppend.Add.
        /// </summary>
        private System.Collections.Generic.List<o_SupplierAppend> ListSupplierAppend;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the base form handles the rest.
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // The saving and the extra-detail list the dialog calls (they were missing), written as the customer
        // dialog does them: the supplier is saved through biz_Supplier.保存供应商, extra details of a supplier
        // being added wait in ListSupplierAppend until it has an ID.
        private bool Save()
        {
            // A new o_Supplier starts with 供应商ID 0, which later decides whether opening balances
            // are written.
            o_Supplier o = (_strOperatorType == "修改" && _oSupplier != null) ? _oSupplier : new o_Supplier();
            o.名称 = txt_名称.Text.Trim();
            // A blank pinyin code is generated from the name and uppercased. It is written back
            // into the text box, so the user sees it and the next line reads it.
            if (txt_拼音码.Text.Trim() == "")
                txt_拼音码.Text = Frame.My_数据转换.ShuRuMa(o.名称).ToUpper();
            o.拼音码 = txt_拼音码.Text.Trim();
            o.地址 = txt_地址.Text;
            o.联系人 = txt_联系人.Text;
            o.联系电话 = txt_联系电话.Text;
            o.联系电话2 = txt_联系电话2.Text;
            o.供应商备注 = txt_供应商备注.Text;
            o.供应商分类 = txt_供应商分类.Text;
            o.税号 = txt_税号.Text;
            o.账号 = txt_帐号.Text;
            o.已停用 = chk_已停用.Checked ? 1 : 0;
            o.默认供应商 = chk_默认供应商.Checked ? 1 : 0;
            o.默认资产分类ID = Frame.DataType.int_from_obj(cb_默认付款方式.SelectedValue);
            // Entered as a percentage, so "95" is stored as 0.95.
            o.采购折扣 = Frame.DataType.strToDecimal(txt_采购折扣.Text) / 100;
            // Only a new supplier gets opening balances. Its current payable and prepayment start
            // equal to them, while an edit leaves all four untouched.
            if (o.供应商ID == 0)
            {
                o.期初应付额 = o.应付额 = Frame.DataType.strToDecimal(txt_期初应付额.Text);
                o.期初预付额 = o.预付款 = Frame.DataType.strToDecimal(txt_期初预付额.Text);
            }
            // id is passed by ref so the save can return the generated key. The returned string is
            // an error message, and empty means success.
            int id = o.供应商ID;
            lb_Msg.Text = biz_Supplier.保存供应商(o, ref id);
            if (lb_Msg.Text != "")
                return false;
            // Only a new supplier takes the returned key; an edited one keeps its own.
            if (o.供应商ID == 0)
                o.供应商ID = id;
            // Queued rows must run after the key is assigned, or they would be stored under 供应商ID
            // 0.
            foreach (o_SupplierAppend a in ListSupplierAppend)
            {
                a.供应商ID = o.供应商ID;
                biz_SupplierAppend.Add(a);
            }
            // Keeps the saved object available to whoever opened the dialog.
            _oSupplier = o;
            return true;
        }

        private void refresh_Dgv详细信息()
        {
            // The ID is converted to an integer before being placed into the where clause. A null
            // result clears the grid.
            os_SupplierAppend os = biz_SupplierAppend.Query_osByCond(" where 供应商ID = " + Frame.DataType.strToInt(ID_供应商));
            dgv_Main.DataSource = os == null ? null : os.objs;
        }

        private void btn_新增_Click(object sender, System.EventArgs e)
        {
            FrmD_添加名称信息 f = new FrmD_添加名称信息();
            f._OperatType = OperatType.Type_供应商新增详细信息;
            f._ID_供应商 = ID_供应商;
            // When there is no supplier ID or the supplier is not being edited, the row returned
            // by the dialog is queued rather than reloaded from storage.
            f._is_新增资料 = ID_供应商 == "" || _strOperatorType != "修改";
            if (f.ShowDialog() != DialogResult.OK)
                return;
            if (f._is_新增资料)
            {
                ListSupplierAppend.Add(f._oSupplierAppend);
                // The DataSource is cleared before a fresh array is assigned so the grid rebinds
                // and shows the new row.
                dgv_Main.DataSource = null;
                dgv_Main.DataSource = ListSupplierAppend.ToArray();
            }
            else
                refresh_Dgv详细信息();
        }

        private void btn_修改_Click(object sender, System.EventArgs e)
        {
            // Does nothing when no row is selected or the row is not bound to an o_SupplierAppend.
            if (dgv_Main.CurrentRow == null || !(dgv_Main.CurrentRow.DataBoundItem is o_SupplierAppend))
                return;
            FrmD_添加名称信息 f = new FrmD_添加名称信息();
            f._OperatType = OperatType.Type_供应商修改详细信息;
            f._oSupplierAppend = (o_SupplierAppend)dgv_Main.CurrentRow.DataBoundItem;
            f._ID_供应商 = ID_供应商;
            // A 信息ID of 0 marks a queued row that exists only in ListSupplierAppend.
            f._is_新增资料 = f._oSupplierAppend.信息ID == 0;
            if (f.ShowDialog() == DialogResult.OK && !f._is_新增资料)
                refresh_Dgv详细信息();
            // Redraws the grid so that in-place changes to a queued object become visible without
            // rebinding.
            dgv_Main.Refresh();
        }

        private void btn_删除_Click(object sender, System.EventArgs e)
        {
            if (dgv_Main.CurrentRow == null || !(dgv_Main.CurrentRow.DataBoundItem is o_SupplierAppend))
                return;
            o_SupplierAppend a = (o_SupplierAppend)dgv_Main.CurrentRow.DataBoundItem;
            // A queued row is only dropped from the list and the grid is rebound. A stored row is
            // deleted by its ID, and the grid is then reloaded.
            if (a.信息ID == 0)
            {
                ListSupplierAppend.Remove(a);
                dgv_Main.DataSource = ListSupplierAppend.ToArray();
                return;
            }
            biz_SupplierAppend.Delete(a.信息ID.ToString());
            refresh_Dgv详细信息();
        }
    }
}
