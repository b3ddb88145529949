using System.Windows.Forms;

using Frame;
using RightManage;
using Parameters;

namespace Common
{
    /// <summary>
    /// 顾客资料录入
    /// </summary>
    public partial class FrmD_InputCustomer : FrmBaseDialog
    {
    }
}
