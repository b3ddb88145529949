using System;
using Parameters;

namespace Stock
{
    /// <summary>
    /// Importing the goods of a sales slip from Excel (opened by Frm_OutLib_EditX; no part defined it): the same
    /// matching window as the sales-order import, handing its matched lines on as _oZhangOuts (goods, quantity,
    /// price, note).
    /// </summary>
    public class Frm_LoadExcel_销售出库商品导入 : Frm_LoadExcel_销售订单商品导入
    {
        public class 常规
        {
            public int 商品Id;
            public decimal 数量;
            public decimal 单价;
            public string 帐备注;
        }

        public class 行
        {
            public 常规 o常规 = new 常规();
        }

        public 行[] _oZhangOuts
        {
            get
            {
                if (_oZhangOutOrders == null) return null;
                行[] a = new 行[_oZhangOutOrders.Length];
                for (int i = 0; i < a.Length; i++)
                {
                    a[i] = new 行();
                    a[i].o常规.商品Id = _oZhangOutOrders[i].商品ID;
                    a[i].o常规.数量 = _oZhangOutOrders[i].数量;
                    a[i].o常规.单价 = _oZhangOutOrders[i].售价;
                    a[i].o常规.帐备注 = _oZhangOutOrders[i].帐备注;
                }
                return a;
            }
        }
    }
}
