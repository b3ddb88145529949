/*
 * Collects one discount in a modal dialog. On OK, empty or negative input shows a message and
 * keeps the dialog open. Otherwise the parsed number is stored in the public dec_折扣 field and the
 * dialog closes with OK.
 */
using System;
using System.Windows.Forms;

namespace ItemsSetting
{
    public partial class FrmD_批量设置折扣 : Frame.FrmBaseDialog
    {

        public FrmD_批量设置折扣()
        {
            InitializeComponent();
        }

        private void FrmD_批量设置价格_Load(object sender, EventArgs e)
        {

        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            #region 数据验证
            if (txt_浮动比例.Text == "")
            {
                MessageBox.Show("折扣不能为空，请检查！");
                // Setting None stops this click from closing the modal dialog.
                this.DialogResult = DialogResult.None;
                return;
            }
            if (Frame.DataType.strToDecimal(txt_浮动比例.Text) < 0)
            {
                MessageBox.Show("折扣不能为负数，请检查！");
                this.DialogResult = DialogResult.None;
                return;
            }
            #endregion
            dec_折扣 = Frame.DataType.strToDecimal(txt_浮动比例.Text);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        /// <summary>
        /// Keeps 0 until a valid OK click sets it.
        /// </summary>
        public decimal dec_折扣 = 0;
    }
}
