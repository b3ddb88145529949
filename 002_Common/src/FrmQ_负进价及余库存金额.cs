// The list the system settings show before switching the cost method (Common.FrmQ_负进价及余库存金额; nothing defined
// it): the goods with a negative cost price and their remaining stock value in _dt, OK goes on, Cancel keeps the old method.
namespace Common
{
    public class FrmQ_负进价及余库存金额 : FrmD_整单提示
    {
        public FrmQ_负进价及余库存金额()
        {
            this.lb_Caption.Text = "负进价及余库存金额";
            this.Name = "FrmQ_负进价及余库存金额";
        }
    }
}
