/*
 * Looks up stock rows for a typed serial number and passes the chosen row, with the serial's
 * record, to a caller-supplied delegate that adds one detail line. Enter runs in two steps: the
 * first press after any edit queries and fills the grid (reFresh), and the next press clicks OK.
 * Up and Down move the grid selection while focus stays in the text box. The boolean _is可以添加
 * carries that state: TextChanged clears it, and Enter or the query button sets it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Parameters;

//功能描述:通过序列号添加商品
//创建时间:2009-12

namespace Stock
{
    public partial class FrmD_用序列号选商品 : Frame.FrmBaseDialog
    {
        /// <summary>
        /// 委托:添加明细
        /// </summary>
        public delegate string Add_一行商品_通过序列号(o_NowLib_serial oNowLib_serial, o_NowLib oNowLib);

        /// <summary>
        /// The caller must assign this before OK is clicked, because btn_Ok_Click invokes it
        /// directly. It returns "" on success and otherwise a message that is shown to the user.
        /// </summary>
        public Add_一行商品_通过序列号 add_一行商品_通过序列号;

        /// <summary>
        /// Serial numbers separated by commas. OK refuses any text that exactly matches one entry,
        /// and empty entries are skipped.
        /// </summary>
        public string str已使用序列号;

        /// <summary>
        /// True only after a query has run for the current text, so the next Enter adds the row
        /// instead of querying again.
        /// </summary>
        private bool _is可以添加;

        public FrmD_用序列号选商品()
        {
            InitializeComponent();

            str已使用序列号 = "";
        }

        private void FrmD_用序列号选商品_Load(object sender, EventArgs e)
        {
            // Only the designer columns are shown, bound by DataPropertyName, so the hidden 库存ID
            // column stays available to btn_Ok_Click.
            this.dgv_库存信息.AutoGenerateColumns = false;
        }

        private void FrmD_用序列号选商品_Shown(object sender, EventArgs e)
        {
            this.txt_序列号.Focus();
        }

        private void txt_序列号_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.Down == e.KeyCode)
            {
                if (null == this.dgv_库存信息.CurrentCell)
                {//dgv没有数据
                    return;
                }
                if ((this.dgv_库存信息.CurrentCell.RowIndex) < (this.dgv_库存信息.Rows.Count - 1))
                {
                    // The selection moves only while a lower row exists, so it stops at the last
                    // row.
                    this.dgv_库存信息.CurrentCell = this.dgv_库存信息.Rows[this.dgv_库存信息.CurrentCell.RowIndex + 1].Cells["批号"];
                }
                // The key is marked handled so the text box does not treat the arrow key itself.
                e.Handled = true;
            }
            else if (Keys.Up == e.KeyCode)
            {
                if (null == this.dgv_库存信息.CurrentCell)
                {
                    return;
                }
                if (this.dgv_库存信息.CurrentCell.RowIndex > 0)
                {
                    this.dgv_库存信息.CurrentCell = this.dgv_库存信息.Rows[this.dgv_库存信息.CurrentCell.RowIndex - 1].Cells["批号"];
                }
                e.Handled = true;
            }
            else if (Keys.Return == e.KeyCode)
            {
                // With no edit since the last query this adds the row; otherwise it queries first.
                if (this._is可以添加)
                {
                    this.btn_Ok.PerformClick();
                }
                else
                {
                    this.reFresh();
                }
                // After an add, the text is cleared and TextChanged resets the flag before this
                // line sets it again. Typing new text clears it once more.
                this._is可以添加 = true;
            }
            this.txt_序列号.Focus();
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            string str;
            string strMsg;
            this.txt_序列号.Focus();
            if ("" == this.txt_序列号.Text.Trim())
            {
                MessageBox.Show((string)btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(42256));
                return;
            }

            strMsg = "";
            // The text is compared untrimmed, so " 123" does not match "123".
            string[] strs = this.str已使用序列号.Split(',');
            for (int i = 0; i < strs.Length; i++)
            {
                string s = strs[i];
                if ("" == s)
                {
                    continue;
                }

                if (s == this.txt_序列号.Text)
                {
                    strMsg = (string)btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(42272);
                }
            }

            if ("" != strMsg)
            {
                MessageBox.Show(strMsg);
                return;
            }

            // Single quotes are doubled before the text is joined into the condition passed to
            // Query_oByCond. The same condition is built in reFresh.
            str = (string)btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(42288) + this.txt_序列号.Text.Replace("'", "''") + (string)btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(76);
            // In chain mode with a positive LimitLibID, that ID is appended to restrict the
            // lookup.
            if (Frame.global_Set.is_连锁模式 && Frame.global_Set.LimitLibID > 0)
            {
                str = str + (string)btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(16478) + Frame.global_Set.LimitLibID.ToString();
            }

            o_NowLib_serial _o_NowLib_serial = biz_NowLib_serial.Query_oByCond(str);
            if (null == _o_NowLib_serial)
            {
                this.txt_序列号.SelectAll();
                MessageBox.Show((string)btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(42302));
                return;
            }

            // A row must be selected, so OK fails until a query has filled the grid.
            if (null == this.dgv_库存信息.CurrentRow)
            {
                MessageBox.Show((string)btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(42326));
                return;
            }

            // The hidden 库存ID cell of the selected row picks the stock record.
            o_NowLib _o_NowLib = biz_NowLib.Query_oByID(this.dgv_库存信息.CurrentRow.Cells["库存ID"].Value.ToString());
            str = this.add_一行商品_通过序列号(_o_NowLib_serial, _o_NowLib);

            if ("" != str)
            {
                this.txt_序列号.SelectAll();
                MessageBox.Show(str);
                return;
            }

            // Success clears both the text and the grid, ready for the next serial.
            this.txt_序列号.Text = "";
            this.dgv_库存信息.DataSource = null;
        }

        private void txt_序列号_TextChanged(object sender, EventArgs e)
        {
            this._is可以添加 = false;
        }

        private void reFresh()
        {
            string str;
            DataSet ds;
            o_NowLib_serial oNowLib_serial;

            // The grid is cleared first, so a failed lookup or an empty result leaves it blank.
            this.dgv_库存信息.DataSource = null;

            str = (string)btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(42288) + this.txt_序列号.Text.Replace("'", "''") + (string)btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(76);

            if (Frame.global_Set.is_连锁模式 && Frame.global_Set.LimitLibID > 0)
            {
                str = str + (string)btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(16478) + Frame.global_Set.LimitLibID.ToString();
            }

            oNowLib_serial = biz_NowLib_serial.Query_oByCond(str);

            if (null == oNowLib_serial)
            {
                MessageBox.Show((string)btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(42352) + this.txt_序列号.Text + (string)btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(42372));
                return;
            }

            // A second condition uses the serial record's 商品ID and 仓库ID. 进价 is added only when the
            // cost-accounting setting is 平均价格或先进先出法.
            str = (string)btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(27348) + oNowLib_serial.商品ID.ToString() + (string)btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(42384) + oNowLib_serial.仓库ID.ToString();
            if (Frame.global_Set.str_成本核算 == Frame.Type_成本核算.平均价格或先进先出法.ToString())
            {
                str = str + (string)btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(42424) + oNowLib_serial.进价.ToString();
            }
            str = str + (string)btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(42466);

            ds = new db_NowLib().get_序列号管理(str);

            if (null == ds)
            {
                return;
            }

            if (0 == ds.Tables.Count)
            {
                return;
            }

            // Only the first table is bound.
            this.dgv_库存信息.DataSource = ds.Tables[0];
        }

        private void btn_查询_Click(object sender, EventArgs e)
        {
            // The flag is set first, so a later Enter adds the row without another query.
            this._is可以添加 = true;
            this.reFresh();
        }
    }
}
