/*
 * Lists the candidate fields for matching goods as checkbox rows, pre-ticks those named in a
 * stored setting, and on OK saves the ticked fields as one comma-separated string. Load builds the
 * rows and the OK click reads them back.
 */
using Frame;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Stock
{
    public partial class FrmD_选择商品匹配方式 : FrmBaseDialog
    {
        /// <summary>
        /// Set before the dialog loads to add or leave out the 批号 row; it defaults to true.
        /// </summary>
        public bool is使用批号;
        public FrmD_选择商品匹配方式()
            : base()
        {
            is使用批号 = true;
            InitializeComponent();
        }

        private void FrmD_选择商品匹配方式_Load(object sender, EventArgs e)
        {
            dgv_main.AutoGenerateColumns = false;
            String strTemp = (string)CommonX.LoadReg("Sales", "采购入库", "采购入库", "");

            List<string> list匹配方式 = new List<string>();
            list匹配方式.Add("商品名称");
            list匹配方式.Add("条码");
            list匹配方式.Add("图片");
            list匹配方式.Add("商品货号");
            list匹配方式.Add("商品自编码");
            list匹配方式.Add("名称_规格_型号");
            list匹配方式.Add("供应商货号");
            if (is使用批号)
            {
                list匹配方式.Add("批号");
            }

            for (int i = 0; i < list匹配方式.Count; i++)
            {
                DataGridViewRow dgvRow = dgv_main.Rows[dgv_main.Rows.Add()];
                // Ticking uses substring containment on the stored string, e.g. stored "条码,图片"
                // ticks both 条码 and 图片.
                if (strTemp.Contains(list匹配方式[i]))
                {
                    dgvRow.Cells["选择"].Value = 1;
                }
                else
                {
                    dgvRow.Cells["选择"].Value = 0;
                }
                dgvRow.Cells["匹配字段"].Value = list匹配方式[i];
            }
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            string strMathMethod = "";
            for (int i = 0; i < dgv_main.RowCount; i++)
            {
                // Rows filled on load hold int 1 or 0, and cells toggled by the user hold "1" or
                // "", so comparing the text with "1" covers both.
                if (!dgv_main.Rows[i].Cells["选择"].Value.ToString().Equals("1"))
                {
                    continue;
                }
                strMathMethod = (strMathMethod + dgv_main.Rows[i].Cells["匹配字段"].Value.ToString() + ",");
            }

            if (strMathMethod == "")
            {
                MessageBox.Show("请至少选择一个匹配字段!");
                // None keeps the dialog open so the user can change the selection.
                base.DialogResult = DialogResult.None;
                return;
            }

            // The trailing comma is dropped, e.g. "条码,图片," becomes "条码,图片"; if the save fails, an
            // error is shown and the dialog stays open.
            if (CommonX.SaveReg("Sales", "采购入库", "采购入库", strMathMethod.Substring(0, strMathMethod.Length - 1)))
            {
                base.DialogResult = DialogResult.OK;
                return;
            }
            MessageBox.Show("记录匹配方法发生错误");
            base.DialogResult = DialogResult.None;
        }
    }
}
