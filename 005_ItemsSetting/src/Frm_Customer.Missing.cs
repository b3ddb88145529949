// Members the customer window's pieces call that no file defines: the icon view's fill (one item per customer,
// grouped by customer type, Tag = 顾客ID), the query handler, the field the query control is kept in, and the
// editable-column look the price mode switches.
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ItemsSetting
{
    public partial class Frm_Customer
    {
        private Common.MagicQuery DB_Q;

        private void Query_销售单_MagicQuery查询事件()
        {
            refresh_列表和头像_并合计();
        }

        private void refresh_列表和头像(DataSet ds)
        {
            refresh_顾客类型列表();
            this.lstv_顾客.Items.Clear();
            if (ds == null)
                return;
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                ListViewItem item = new ListViewItem(dr["顾客名称"].ToString());
                item.Tag = dr["顾客ID"].ToString();
                item.ImageKey = "顾客头像";
                item.Group = getListViewGroup(Frame.DataType.int_from_obj(dr["顾客类型ID"]).ToString());
                this.lstv_顾客.Items.Add(item);
            }
        }

        /// <summary>An editable column is shown white and takes input; a read-only one is greyed.</summary>
        private static void DgvCellStyle_Colors_Edit(DataGridViewColumn column, bool editable)
        {
            column.ReadOnly = !editable;
            column.DefaultCellStyle.BackColor = editable ? Color.White : Color.WhiteSmoke;
        }
    }
}
