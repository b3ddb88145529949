// Fields of FrmQ_往来记录_应付 that its pieces use and none declares: the designer's component container, the
// supplier the ledger shows (set by RefreshAll) and the handlers behind its Boiled event.
namespace Finance
{
    public partial class FrmQ_往来记录_应付
    {
        private System.ComponentModel.IContainer components;
        private int _供应商ID;
        private BoiledEventHandler l;
    }
}
