using System;
using System.Net;
using service_Manage.com.norvovan.www;

namespace service_Manage
{
    /// <summary>
    /// The account (新海账号) calls of the dynamic-IP service, made through the maker's web
    /// service proxy Service1. A failure comes back as text: one of the enum_Err numbers for the
    /// failures that stop the timed check, else the exception's message.
    /// </summary>
    public class Common
    {
        public enum enum_Err
        {
            连接超时 = 1,
            地址出错,
            新海服务器没有回应,
            http返回,
            远程服务关闭
        }

        private static Service1 _myService = new Service1();

        /// <summary>Asks the service to take this machine's address for the account; "" means done.</summary>
        public static string SetIP_新海账号(string str_账号, string str_密码)
        {
            string err = "";
            try
            {
                _myService.SetIP2(str_账号, str_密码, ref err);
            }
            catch (Exception ex)
            {
                err = To_错误(ex);
            }
            return err;
        }

        /// <summary>The address the service holds for the account; err is "" when it was read.</summary>
        public static string GetIP_新海账号(string str_账号, string str_密码, ref string err)
        {
            err = "";
            try
            {
                return _myService.GetIP2(str_账号, str_密码, ref err);
            }
            catch (Exception ex)
            {
                err = To_错误(ex);
                return "";
            }
        }

        /// <summary>Sends an address for the account; "" means done.</summary>
        public static string SetIP_New(string str_账号, string str_密码, string str_IP)
        {
            string err = "";
            try
            {
                _myService.SetIP_New(str_账号, str_密码, str_IP, ref err);
            }
            catch (Exception ex)
            {
                err = To_错误(ex);
            }
            return err;
        }

        private static string To_错误(Exception ex)
        {
            WebException we = ex as WebException;
            enum_Err code;
            if (we == null)
            {
                if (!(ex is InvalidOperationException || ex is UriFormatException || ex is ArgumentException))
                    return ex.Message;
                code = enum_Err.地址出错;
            }
            else if (we.Status == WebExceptionStatus.Timeout)
                code = enum_Err.连接超时;
            else if (we.Status == WebExceptionStatus.ProtocolError)
                code = enum_Err.http返回;
            else if (we.Status == WebExceptionStatus.ConnectionClosed || we.Status == WebExceptionStatus.ReceiveFailure)
                code = enum_Err.远程服务关闭;
            else if (we.Status == WebExceptionStatus.ConnectFailure || we.Status == WebExceptionStatus.NameResolutionFailure)
                code = enum_Err.新海服务器没有回应;
            else
                return ex.Message;
            return code.ToString("d");
        }
    }
}
