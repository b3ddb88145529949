/*
 * Holds the state of a dialog for adding goods in bulk: public fields for the operation type,
 * goods, stock record, customer ID, discount and permission flags, plus a field of type de_销售批量添加;
 * disposing releases the designer's component container before the base dialog.
 */
using System.Windows.Forms;

namespace Common
{
    public partial class FrmD_批量添加商品 : Frame.FrmBaseDialog
    {
        public en_操作类型 _strType;
        public Parameters.o_Goods _oGoods;
        public Parameters.o_NowLib _oNowLib;
        public string _sCustomerID;
        Parameters.o_Customer _oCustomer;

        /// <summary>
        /// 销售出库时，是否有低于进价销售的权限
        /// </summary>
        public bool _IsHave_低于进价销售权;
        /// <summary>
        /// 销售出库时，是否有修改价格的权限。
        /// </summary>
        public bool _IsHave_修改销售价权;
        /// <summary>
        /// 销售出库时，是否有查看利润的权限。
        /// </summary>
        public bool _IsHave_进价利润查看权;      
        /// <summary>
        /// 销售出库时，是否有赠品销售的权限。
        /// </summary>
        private bool _IsHave_赠品销售权;

        private DataGridView _dgv_Main;

        #region 带客户
        /// <summary>
        /// 销售出库时客户默认折扣
        /// </summary>
        public decimal dec_折扣;
        /// <summary>
        /// 销售出库时，在填写商品信息时,清空商品IDlable  标签名称
        /// </summary>
        public bool _IS清空商品ID为空;
        
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose; a finalizer call (disposing
            // false) goes straight to the base dialog.
            if (disposing)
            {
                // components starts as null, so it is disposed only if something assigned it.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }        
        public de_销售批量添加 do_de_销售批量添加;
    }
}
