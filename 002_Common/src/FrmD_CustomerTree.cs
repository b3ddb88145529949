/*
 * Dialog for adding or editing one customer-tree category. Before showing it, the caller sets
 * _isNew, plus _EditTypeID when editing or _ParentType when adding. Load fills the caption and
 * fields from that mode. OK checks the name for duplicates, then builds or updates _oCustomerTree
 * and closes with DialogResult.OK for the caller to read.
 */
using System;
using System.Windows.Forms;
using Parameters;

namespace Common
{
    public partial class FrmD_CustomerTree : Frame.FrmBaseDialog
    {
        public bool _isNew = true;//添加或者编辑状态
        public int _EditTypeID;
        public o_CustomerTree _ParentType;
        public o_CustomerTree _oCustomerTree;//编辑对象

        public FrmD_CustomerTree()
        {
            InitializeComponent();
        }
        private void FrmD_CustomerTree_Load(object sender, EventArgs e)
        {
            if (_isNew)
            {
                lb_Caption.Text = "添加新品类";
                txt_编号.Text = "自动生成";
            }
            if (_isNew == false)
            {
                lb_Caption.Text = "编辑品类";
                // The record is looked up by ID as a string; if it is not found, both fields stay
                // empty.
                o_CustomerTree type = biz_CustomerTree.Query_oByID(_EditTypeID.ToString());
                if (type != null)
                {
                    txt_名称.Text = type.名称;
                    txt_编号.Text = type.分类编号;
                }
            }
            txt_名称.Focus();
        }
        /// <summary>
        /// The Ok button's DialogResult is None, so each early return keeps the dialog open.
        /// </summary>
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            if (txt_名称.Text.Trim() == "")
            {
                MessageBox.Show("名称不能为空!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Doubling single quotes keeps the name inside the SQL string literal, so O'Neil
            // becomes O''Neil.
            string strName = txt_名称.Text.Replace("'", "''");
            string strSQL = "";
            if (_isNew)
            {
                // With no parent, "%" matches every code. With parent code "01", the pattern "01%"
                // limits the duplicate search to that branch, the parent included.
                string strCode = "%";
                if (_ParentType != null)
                {
                    strCode = (_ParentType.分类编号 ?? "").Replace("'", "''") + "%";
                }
                strSQL = "select * from Base_Customer资料 where 名称='" + strName + "' and 分类编号 like '" + strCode + "'";
            }
            else
            {
                strSQL = "select * from Base_Customer资料 where 名称='" + strName + "' and 分类ID=" + _EditTypeID.ToString();
            }
            o_CustomerTree oType = (o_CustomerTree)biz_CustomerTree.Query_oByCond(strSQL);
            if (oType != null)
            {
                MessageBox.Show("编号冲突,可能在其他分区已经有此编号!", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txt_名称.Focus();
                return;
            }
            if (_isNew == false)
            {
                // Refetching the record means only 名称 changes and every other stored value is
                // kept.
                _oCustomerTree = (o_CustomerTree)biz_CustomerTree.Query_oByID(_EditTypeID.ToString());
                _oCustomerTree.名称 = txt_名称.Text;
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                return;
            }
            _oCustomerTree = new o_CustomerTree();
            // A 上级ID of 0 marks a top-level category.
            _oCustomerTree.上级ID = _ParentType == null ? 0 : _ParentType.分类ID;
            _oCustomerTree.名称 = txt_名称.Text;
            _oCustomerTree.分类编号 = new db_CustomerTree().Get新编号(_ParentType);
            o_CustomerTree CompType = (o_CustomerTree)biz_CustomerTree.Query_oByCond("Max(分类ID)");
            if (CompType != null)
            {
                // If the record found has 序号 5, the new one gets 6.
                _oCustomerTree.序号 = CompType.序号 + 1;
            }
            else
            {
                _oCustomerTree.序号 = 1;
            }
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
        #region 快捷键
        /// <summary>
        /// KeyPreview is on, so Escape reaches the form even when a text box has focus.
        /// </summary>
        private void FrmD_CustomerTree_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
        }
        /// <summary>
        /// Focus is set again here because Load runs before the form is visible.
        /// </summary>
        private void FrmD_CustomerTree_Shown(object sender, EventArgs e)
        {
            txt_名称.Focus();
        }
        #endregion

    }
}
