using Frame;

namespace Finance
{
    public partial class FrmD_CustomerPay : FrmBaseDialog
    {
    }
}
