using System.Windows.Forms;
using DevComponents.DotNetBar;
using RightManage;
using Frame.MyControls;
using Parameters;
using Common;
using DevComponents.DotNetBar.Controls;

namespace Stock
{
    public partial class Frm_拆分合并 : Frame.FrmBaseFrame
    {
    }
}
