using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using Frame;
using Parameters;
using Parameters.ZiLiao;
namespace ItemsSetting
{
    public partial class Frm_LoadExcel_顾客资料 : FrmBaseFrame
    {
    }
}
