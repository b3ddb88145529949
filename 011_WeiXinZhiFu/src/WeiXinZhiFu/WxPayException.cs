/*
 * Exception type that carries only a message string to its base class.
 */
using System;

namespace WeiXinZhiFu
{
    /**
    * 
    * 微信支付API异常类
    *
    */
    public class WxPayException : Exception
    {
        public WxPayException(string msg)
            : base(msg)
        {
        }
    }
}
