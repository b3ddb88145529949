using System.Windows.Forms;
using Common;

namespace Stock
{
    /// <summary>
    /// 盘点界面
    /// </summary>
    public partial class Frm_分批盘点 : Frame.FrmBaseSizeFrame
    {
    }
}
