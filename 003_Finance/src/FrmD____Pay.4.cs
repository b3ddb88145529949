using System.Data.SqlClient;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Common;
using Frame;
using Parameters;

////////////////////////////////////////////
//---功能详述: 销售结算

namespace Finance
{
    /// <summary>
    /// 销售结算
    /// </summary>
    public partial class FrmD_销售_Pay : FrmBaseDialog
    {
    }
}
