/*
 * Declares two private text-box grid column fields for this partial form class.
 */
using System.Windows.Forms;

namespace Query
{
    public partial class FrmQ_采购查询 : Frame.FrmBaseFrame
    {
        private DataGridViewTextBoxColumn 供应商ID;
        private DataGridViewTextBoxColumn 评价;
    }
}
