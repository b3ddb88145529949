/*
 * Drives a swipe-card payment through the WxPayApi calls and any follow-up steps it needs. Run
 * checks the amount in yuan, converts it to a whole number of hundredths and submits it. When the
 * first answer is neither a success nor a definite failure, Run polls Query every two seconds, up
 * to twenty times, and then falls back to Cancel. Query reduces an order-status reply to a code (0
 * stop, 1 paid, 2 keep waiting), and Run's loop branches on that code. Cancel and refund both call
 * refundquery first. All field names and most returned messages come from LookupString by number.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Threading;

namespace WeiXinZhiFu
{
    /// <summary>
    /// 刷卡支付
    /// </summary>
    public class MicroPay
    {
        #region 刷卡支付
        /// <summary>
        /// 微信刷卡支付
        /// </summary>
        /// <param name="payMoney">支付金额，单位元</param>
        /// <param name="auth_code">授权码</param>
        /// <param name="outTradeNo">LED订单号或者票号</param>
        /// <param name="str_body">商品信息</param>
        /// <param name="transaction_id">微信交易订单号</param>
        /// <returns></returns>
        public static string Run(decimal payMoney, string auth_code, string outTradeNo, string str_body, ref string transaction_id)
        {
            // Amounts above 999999 are refused before anything is sent; at that ceiling the
            // hundredfold value, 99999900, still fits in an int.
            if (IsGreater(payMoney, 999999))
            {
                return (string)LookupString(6408);
            }
            // The amount times 100 is formatted with the format string from LookupString(6436) and
            // parsed back as the int that becomes total_fee.
            decimal d金额 = Multiply(payMoney, 100);
            int money = ParseInt(d金额.ToString((string)LookupString(6436)));
            // The round trip must reproduce payMoney*100 exactly. For example, 12.34 gives 1234
            // and passes, while 12.345 gives 1234.5, which no int can equal, so that amount is
            // returned as an error naming payMoney instead of being charged.
            if (IsNotEqual(ToDecimal(money), Multiply(payMoney, 100)))
            {
                return (string)ConcatText(LookupString(6442), payMoney);
            }

            WxPayData data = new WxPayData();
            data.SetValue("auth_code", auth_code);//授权码
            data.SetValue("body", str_body);//商品信息
            data.SetValue("total_fee", money);//总金额
            data.SetValue("out_trade_no", outTradeNo);

            WxPayData result = WxPayApi.Micropay(data, 10);

            // A reply with no field LookupString(1196), or with the value LookupString(6476) in
            // it, ends the payment at once with the code from field 5122 (empty when absent); this
            // path runs before any signature check.
            if (!HasField(result, LookupString(1196)) || IsEqualString(GetField(result, LookupString(1196)).ToString(), LookupString(6476)))
            {
                string errcode = HasField(result, LookupString(5122)) ? GetField(result, LookupString(5122)).ToString() : "";
                LogError(LookupString(6488), errcode);
                return (string)JoinStrings(LookupString(6508), errcode);
            }

            //判断返回签名是否正确
            if (!VerifySign(result))
            {
                // Signature verification sits between the failure check and the success check, so
                // a reply that fails CheckSign is never reported as paid.
                LogError(LookupString(6488), "签名验证失败");
                return "签名验证失败";
            }

            // Immediate success needs fields 1196 and 5036 both equal to LookupString(1222);
            // transaction_id is written only on success returns, so on every other return the
            // caller's variable keeps its old value.
            if (IsEqualString(GetField(result, LookupString(1196)).ToString(), LookupString(1222)) &&
                IsEqualString(GetField(result, LookupString(5036)).ToString(), LookupString(1222)))
            {
                transaction_id = GetField(result, LookupString(2124)).ToString();
                return (string)LookupString(5924);
            }

            // Field 5146 decides whether the outcome is still open: only LookupString(6522) and
            // LookupString(6546) lead on to polling, and any other value is a final failure,
            // logged with the text RegexUntil extracts from the printed reply and returned with
            // field 5166.
            if (IsNotEqualString(GetField(result, LookupString(5146)).ToString(), LookupString(6522)) &&
                IsNotEqualString(GetField(result, LookupString(5146)).ToString(), LookupString(6546)))
            {
                string errCodeDes = HasField(result, LookupString(5166)) ? GetField(result, LookupString(5166)).ToString() : "";
                LogError(LookupString(6488), JoinThreeStrings(new RegexUntil().GetErr_Code_Des((string)ToPrintString(result)), LookupString(6572), errCodeDes));
                return (string)JoinStrings(LookupString(6508), errCodeDes);
            }

            //对订单进行查询，直到支付成功或者确定不再等待
            string _str_body = GetField(data, LookupString(1584)).ToString();
            //数值越大，尝试次数越多
            int tryMax = 20;
            // Because the test is tryMax-- > 0, the body runs at most 20 times, with tryMax going
            // from 19 down to 0 inside it. With a 2000 ms sleep after each pending answer, the
            // wait before cancelling is about 40 seconds plus query time. The order number queried
            // and later cancelled is read from field 1584 of the request data built above.
            while (tryMax-- > 0)
            {
                int succCode = 0;
                WxPayData queryResult = Query(_str_body, out succCode);
                // Code 2 covers both an explicitly pending trade and any reply Query cannot
                // classify, so both keep the loop going.
                if (succCode == 2)
                {
                    SleepMillis(2000);//睡眠2000毫秒
                    continue;
                }
                // Only code 1 counts as success here, and transaction_id then comes from the query
                // reply rather than the first Micropay reply.
                if (succCode == 1)
                {
                    transaction_id = GetField(queryResult, LookupString(2124)).ToString();
                    return (string)LookupString(5924);
                }

                // Code 0 ends the whole payment without retrying; the log label carries the
                // remaining tryMax, and the returned text uses field 6610 of the query reply when
                // present, else the description gathered here.
                string err = HasField(result, LookupString(5166)) ? GetField(result, LookupString(5166)).ToString() : "";
                LogError(ConcatText(LookupString(6584), tryMax), JoinStrings(new RegexUntil().GetErr_Code_Des((string)ToPrintString(result)), err));
                if (HasField(queryResult, LookupString(6610)))
                {
                    err = GetField(queryResult, LookupString(6610)).ToString();
                }
                return (string)JoinThreeStrings(LookupString(6646), err, LookupString(6662));
            }

            //多次查询仍未得到结果，撤销订单
            string str_错误原因 = "";
            // Reaching this point means every query returned code 2; which of the two messages is
            // returned depends only on Cancel's result, and the reason text it fills is not passed
            // on.
            if (Cancel(_str_body, ref str_错误原因))
            {
                return (string)LookupString(6688);
            }
            return (string)LookupString(6670);
        }
        #endregion

        #region 刷卡退款查询
        /// <summary>
        /// 刷卡退款查询订单状态
        /// </summary>
        /// <param name="out_trade_no"></param>
        /// <param name="is退款成功"></param>
        /// <returns></returns>
        public static string refundquery(string out_trade_no, ref bool is退款成功)
        {
            // Reports through two channels: is退款成功 is only ever set to true and never reset, so
            // callers must pass false in, as refund and Cancel do; the returned string is empty
            // when no error is seen and the LookupString(6764) message otherwise.
            WxPayData data = new WxPayData();
            data.SetValue("out_trade_no", out_trade_no);
            WxPayData result = WxPayApi.RefundQuery(data, 6);

            if (!HasField(result, LookupString(1196)) || IsEqualString(GetField(result, LookupString(1196)).ToString(), LookupString(6476)))
            {
                string errcode = HasField(result, LookupString(5122)) ? GetField(result, LookupString(5122)).ToString() : "";
                LogError(LookupString(6706), errcode);
                return (string)LookupString(6764);
            }

            // The failure and signature paths return before the flag is touched, so an unreadable
            // or unsigned reply leaves is退款成功 unchanged.
            if (!VerifySign(result))
            {
                LogError(LookupString(6706), "签名验证失败");
                return (string)LookupString(6764);
            }

            if (IsEqualString(GetField(result, LookupString(1196)).ToString(), LookupString(1222)) &&
                IsEqualString(GetField(result, LookupString(5036)).ToString(), LookupString(1222)))
            {
                // The flag is set before the error-description check below, so a reply with both
                // success codes and a non-empty field 5166 yields true together with an error
                // message; both callers in this class read only the flag.
                is退款成功 = true;
            }

            // An absent or empty field 5166 counts as no error and yields "".
            if (HasField(result, LookupString(5166)) && IsNotEqualString(GetField(result, LookupString(5166)).ToString(), ""))
            {
                LogError(LookupString(6776), GetField(result, LookupString(6838)).ToString());
                return (string)LookupString(6764);
            }

            return "";
        }
        #endregion

        /// <summary>
        /// 按票号查询订单状态
        /// </summary>
        /// <param name="str_piaoHao"></param>
        /// <returns></returns>
        public static string isKeFuKuan(string str_piaoHao)
        {
            int succCode;
            // The succCode from Query is ignored here; only the reply's fields decide the answer.
            WxPayData result = Query(str_piaoHao, out succCode);
            if (result == null)
            {
                return (string)LookupString(6868);
            }

            // An empty string is returned only when field 5146 equals LookupString(6888); any
            // other reply, including a paid one, yields the ticket number followed by the
            // LookupString(6918) text.
            if (HasField(result, LookupString(5146)) &&
                IsEqualString(GetField(result, LookupString(5146)).ToString(), LookupString(6888)))
            {
                return "";
            }

            return (string)JoinStrings(str_piaoHao, LookupString(6918));
        }

        #region 查询订单
        /// <summary>
        /// 查询订单
        /// </summary>
        /// <param name="out_trade_no">订单号</param>
        /// <param name="succCode">查询结果 0 结束查询 1 支付成功 2 继续查询</param>
        /// <returns></returns>
        public static WxPayData Query(string out_trade_no, out int succCode)
        {
            WxPayData data = new WxPayData();
            data.SetValue("out_trade_no", out_trade_no);
            WxPayData result = WxPayApi.OrderQuery(data, 6);

            // Fields 1196 and 5036 must both equal LookupString(1222) before the signature or the
            // trade-state field 6946 is examined; a bad signature gives 0, so Run stops instead of
            // trusting the reply.
            if (IsEqualString(GetField(result, LookupString(1196)).ToString(), LookupString(1222)) &&
                IsEqualString(GetField(result, LookupString(5036)).ToString(), LookupString(1222)))
            {
                if (!VerifySign(result))
                {
                    succCode = 0;
                    return result;
                }
                // Field 6946 maps 1222 to 1, 6522 to 2, and 6972 or 6988 to 0, while any other
                // state falls through. For example, a verified reply whose 6946 is
                // LookupString(6522) returns 2, and Run sleeps and asks again.
                if (IsEqualString(GetField(result, LookupString(6946)).ToString(), LookupString(1222)))
                {
                    succCode = 1;
                    return result;
                }
                if (IsEqualString(GetField(result, LookupString(6946)).ToString(), LookupString(6522)))
                {
                    succCode = 2;
                    return result;
                }
                if (IsEqualString(GetField(result, LookupString(6946)).ToString(), LookupString(6972)))
                {
                    succCode = 0;
                    return result;
                }
                if (IsEqualString(GetField(result, LookupString(6946)).ToString(), LookupString(6988)))
                {
                    succCode = 0;
                    return result;
                }
            }

            // Outside the success branch, field 5146 equal to LookupString(6888) is the one answer
            // that stops polling; the same value makes isKeFuKuan return "".
            if (HasField(result, LookupString(5146)) &&
                IsEqualString(GetField(result, LookupString(5146)).ToString(), LookupString(6888)))
            {
                succCode = 0;
                return result;
            }

            // Every remaining case, including an unsuccessful status with any other 5146 value,
            // defaults to 2, so Run keeps polling until its attempts run out.
            succCode = 2;
            return result;
        }
        #endregion

        #region 刷卡退款
        /// <summary>
        /// 退款
        /// </summary>
        /// <param name="str_微信订单号"></param>
        /// <param name="str_商户订单号"></param>
        /// <param name="str_商户退款单号"></param>
        /// <param name="dec_订单金额"></param>
        /// <param name="dec_申请退款金额"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool refund(string str_微信订单号, string str_商户订单号, string str_商户退款单号, int dec_订单金额, int dec_申请退款金额, ref string msg)
        {
            bool is退款成功 = false;
            // The refund is looked up by its refund number first. If that lookup already reports
            // success, refund returns true without sending another Refund request; the lookup's
            // message string is discarded.
            refundquery(str_商户退款单号, ref is退款成功);
            if (is退款成功)
            {
                return true;
            }

            //创建testdata保存向API传入的数据
            WxPayData testdata = new WxPayData();
            testdata.SetValue("transaction_id", str_微信订单号);//微信订单号 微信生成的订单号，在支付通知中有返回
            testdata.SetValue("out_trade_no", str_商户订单号);
            testdata.SetValue("out_refund_no", str_商户退款单号);//退款单号（商户内部订单号，与微信订单号关联的订单号）
            testdata.SetValue("total_fee", dec_订单金额);//订单总金额
            testdata.SetValue("refund_fee", dec_申请退款金额);//退款总金额，订单总金额，单位为分，只能为整数
            // sub_mch_id comes from WxPayConfig.SUBMCHID, so it is the same for every refund.
            testdata.SetValue("sub_mch_id", WxPayConfig.SUBMCHID);//子商户号

            WxPayData refundResult = WxPayApi.Refund(testdata, 6);//提交退款申请给API，接收返回数据

            // Success needs field 1196 and then field 5036 to equal LookupString(1222); msg is
            // written only on the two failure paths, taking field 5166 or "" when absent, while
            // the first path logs field 6838 instead.
            if (IsNotEqualString(GetField(refundResult, LookupString(1196)).ToString(), LookupString(1222)))
            {
                msg = HasField(refundResult, LookupString(5166)) ? GetField(refundResult, LookupString(5166)).ToString() : "";
                LogError(LookupString(7008), GetField(refundResult, LookupString(6838)).ToString());
                return false;
            }

            if (!IsEqualString(GetField(refundResult, LookupString(5036)).ToString(), LookupString(1222)))
            {
                msg = HasField(refundResult, LookupString(5166)) ? GetField(refundResult, LookupString(5166)).ToString() : "";
                LogError(LookupString(7060), msg);
                return false;
            }

            return true;
        }
        #endregion

        #region 撤销订单
        /// <summary>
        /// 撤销订单
        /// </summary>
        /// <param name="out_trade_no">店铺系统订单号</param>
        /// <param name="str_错误原因"></param>
        /// <param name="depth"></param>
        /// <returns></returns>
        public static bool Cancel(string out_trade_no, ref string str_错误原因, int depth = 5)
        {
            // From the default depth of 5, each retry adds one and a call at depth 11 returns
            // false, so one Cancel from Run sends Reverse at most six times (depths 5 through 10).
            if (depth > 10)
            {
                return false;
            }

            bool is退款成功 = false;
            // As in refund, a refund already reported successful for this order number counts as
            // cancelled, and no Reverse request is sent.
            refundquery(out_trade_no, ref is退款成功);
            if (is退款成功)
            {
                return true;
            }

            WxPayData data = new WxPayData();
            data.SetValue("out_trade_no", out_trade_no);
            WxPayData result = WxPayApi.Reverse(data, 6);

            // A status field other than LookupString(1222) fails at once, with field 5166 or "" as
            // the reason.
            if (IsNotEqualString(GetField(result, LookupString(1196)).ToString(), LookupString(1222)))
            {
                string s_errmsg = HasField(result, LookupString(5166)) ? GetField(result, LookupString(5166)).ToString() : "";
                str_错误原因 = s_errmsg;
                LogError(LookupString(7008), s_errmsg);
                return false;
            }

            // When field 7116 equals LookupString(7132), the reversal is retried immediately
            // through a recursive call one level deeper; that call's result and reason become this
            // call's.
            if (IsEqualString(GetField(result, LookupString(7116)).ToString(), LookupString(7132)))
            {
                return Cancel(out_trade_no, ref str_错误原因, depth = depth + 1);
            }

            if (IsEqualString(GetField(result, LookupString(5036)).ToString(), LookupString(1222)))
            {
                return true;
            }

            // Any other reply fails with field 5166, or "", as the reason.
            str_错误原因 = HasField(result, LookupString(5166)) ? GetField(result, LookupString(5166)).ToString() : "";
            LogError(LookupString(7060), str_错误原因);
            return false;
        }
        #endregion

        #region 辅助方法
        /// <summary>
        /// Each wrapper below performs one operation and is marked NoInlining, so it stays a
        /// separate method; the object-typed ones cast their arguments to WxPayData or string and
        /// throw InvalidCastException for a non-null argument of another type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static bool IsGreater(decimal e, decimal o) { return e > o; }
        /// <summary>
        /// Returns whatever ResourceStore.kgbOBx7BanbFa22Hp9.ol99ukmDA gives for the number;
        /// callers cast it to string or pass it to the other wrappers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object LookupString(int e)
        { return ResourceStore.kgbOBx7BanbFa22Hp9.ol99ukmDA(e); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static decimal Multiply(decimal e, decimal o) { return e * o; }
        /// <summary>
        /// int.Parse throws FormatException for text that is not an integer and OverflowException
        /// beyond int range, and Run catches neither.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static int ParseInt(object e) { return int.Parse((string)e); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static decimal ToDecimal(int e) { return (decimal)e; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static bool IsNotEqual(decimal e, decimal o) { return e != o; }
        /// <summary>
        /// string.Concat on objects calls ToString, so ConcatText can append a decimal or int such
        /// as payMoney or tryMax, whereas JoinStrings needs both arguments to be strings.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object ConcatText(object e, object o) { return string.Concat(e, o); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static bool HasField(object e, object o) { return ((WxPayData)e).IsSet((string)o); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object GetField(object e, object o) { return ((WxPayData)e).GetValue((string)o); }
        /// <summary>
        /// The string == operator compares contents ordinally, so these comparisons are
        /// case-sensitive.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static bool IsEqualString(object e, object o) { return (string)e == (string)o; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void LogError(object e, object o) { Log.Error((string)e, (string)o); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object JoinStrings(object e, object o) { return string.Concat((string)e, (string)o); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static bool VerifySign(object e) { return ((WxPayData)e).CheckSign(); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static bool IsNotEqualString(object e, object o) { return (string)e != (string)o; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object ToPrintString(object e) { return ((WxPayData)e).ToPrintStr(); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object JoinThreeStrings(object e, object o, object t) { return string.Concat((string)e, (string)o, (string)t); }
        /// <summary>
        /// Thread.Sleep blocks the calling thread, which in Run is the thread carrying out the
        /// whole payment during polling.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void SleepMillis(int e) { System.Threading.Thread.Sleep(e); }
        #endregion
    }
}
