using System.Windows.Forms;

using System.Data.SqlClient;
using Parameters;
using Common;
using Frame;


namespace Finance
{
    public partial class Frm_FinanceRecord : FrmBaseFrame
    {
    }
}
