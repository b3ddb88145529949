namespace Frame
{
    public partial class FrmBaseDialog : FrmBaseFrame
    {
        public FrmBaseDialog()
        {
            InitializeComponent();
        }

    }
}
