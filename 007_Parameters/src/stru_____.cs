/*
 * Carries a payment's result: a message text and the ID of the payment record.
 */
namespace Parameters
{
    public class stru_付款返回
    {
        public stru_付款返回() { }
        public string strMsg;
        public int Int_付款记录ID;
    }
}
