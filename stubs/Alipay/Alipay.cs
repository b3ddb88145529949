// Stands in for the "alipay" client library (Alipay face-to-face payment) that Frame.biz_移动支付 calls;
// no registry serves it and its server can't be had here. It contacts nothing: a payment is answered
// as not paid, unless a test's own call has marked that order paid (MarkPaid). Compiled into Frame.dll.
using System;
using System.Collections.Generic;

namespace alipay
{
    public class Log
    {
        public delegate void Write_Log(string msg);
        public static Write_Log write;
    }

    public class Parameter_SysInfo
    {
        public string alipay_public_key;
        public Parameter_SysInfo(string alipay_public_key) { this.alipay_public_key = alipay_public_key; }
    }

    public class Parameter_IsvInfo
    {
        public string app_id, private_key, pid, sub_pid, app_auth_token;
        public Parameter_IsvInfo(string app_id, string private_key, string pid, string sub_pid, string app_auth_token)
        {
            this.app_id = app_id; this.private_key = private_key; this.pid = pid; this.sub_pid = sub_pid; this.app_auth_token = app_auth_token;
        }
    }

    public class Parameter_Order_支付
    {
        public decimal decimal_订单金额;
        public string string_手机授权码;
        public string string_订单编号;
        public string string_订单名;
    }

    public class API_alipay
    {
        static readonly HashSet<string> paid = new HashSet<string>();

        /// <summary>For tests: the next payment of this order number is answered as paid.</summary>
        public static void MarkPaid(string orderNo) { lock (paid) paid.Add(orderNo); }

        public API_alipay(Parameter_SysInfo sys, Parameter_IsvInfo isv) { }

        /// <summary>Returns "" when paid (and the trade number in trade_no), else the failure text.</summary>
        public string AlipayTradePay(Parameter_Order_支付 order, ref string trade_no)
        {
            lock (paid)
            {
                if (order.string_订单编号 != null && paid.Remove(order.string_订单编号))
                {
                    trade_no = "ALI" + order.string_订单编号;
                    if (Log.write != null) Log.write("alipay paid: " + order.string_订单编号);
                    return "";
                }
            }
            if (Log.write != null) Log.write("alipay not paid: " + order.string_订单编号);
            return "未支付";
        }
    }
}
