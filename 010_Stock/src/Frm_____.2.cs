using System.Windows.Forms;
using DevComponents.DotNetBar;
using Common;
using RightManage;
namespace Stock
{
    public partial class Frm_简易盘点 : Frame.FrmBaseFrame
    {
    }
}
