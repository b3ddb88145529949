using System;
using System.Windows.Forms;
using Frame;
using DevComponents.DotNetBar;

namespace ItemsSetting
{
    /// <summary>
    /// 批量设定顾客类型窗体
    /// </summary>
    public partial class FrmD_选择顾客类型 : FrmBaseDialog
    {
        /// <summary>
        /// 选择的IDs
        /// </summary>
        public string _IDs = "";
        private bool _IsHave_顾客类型编辑权;
        /// <summary>
        /// 无参数构造方法
        /// </summary>
        public FrmD_选择顾客类型()
        {
            // The edit right is read once, when the dialog is built; a right granted or revoked
            // while the dialog is open is not seen until it is opened again.
            _IsHave_顾客类型编辑权 = Parameters.biz_Right.os_NowOperatorRights.HaveRight(
                "业务权限", "顾客类型编辑");
            InitializeComponent();
            Refresh_顾客类型();
        }

        /// <summary>
        /// 维护 按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_顾客类型_Click(object sender, EventArgs e)
        {
            if (_IsHave_顾客类型编辑权 == false)
            {
                MessageBox.Show("您没有客户类型编辑权，请与管理员联系！");
                return;
            }

            Frm_CustomerType frm = new Frm_CustomerType();
            frm.ShowDialog();
            // The combo box reloads its customer types after the maintenance
            // screen closes; the shown text is kept and written back so the choice survives the
            // reload when that name still exists.
            string name = cb_顾客类型.Text;
            Refresh_顾客类型();
            cb_顾客类型.Text = name;
        }

        /// <summary>
        /// Ok按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            int id;

            // Leading and trailing commas are removed first, so an input of only commas, such as
            // ",,", counts as no customers selected.
            _IDs = _IDs.Trim(',');
            if (_IDs != "")
            {   
                id = Frame.DataType.int_from_obj(cb_顾客类型.SelectedValue);
                // A selected value that is empty or converts below 1 is treated as no customer
                // type chosen.
                if (id < 1)
                {
                    MessageBox.Show("您没有选择顾客类型，请重新选择！");
                    cb_顾客类型.Focus();
                    // The OK button's DialogResult is None, so the dialog closes only when
                    // DialogResult is set to OK after a successful save.
                    this.DialogResult = DialogResult.None;
                    return;
                }

                if (new Parameters.db_Customer().Set_批量设定顾客类型(_IDs, id))
                {
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    MessageBox.Show("顾客类型批量设定为【" + cb_顾客类型.Text + "】失败，操作取消！");
                    this.DialogResult = DialogResult.None;
                }
            }
            else
            {
                MessageBox.Show("您没有选择顾客，请重新选择！");

                this.DialogResult = DialogResult.None;
            }

        }
    }
}
