namespace Frame
{
    public partial class FrmBaseDialog : FrmBaseFrame
    {
    }
}
