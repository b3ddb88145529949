using DevComponents.DotNetBar;
using Frame;
using System.Windows.Forms;
using Common;
namespace Stock
{
    public partial class FrmD_工艺模板编辑 : FrmBaseDialog
    {
        
    }
}
