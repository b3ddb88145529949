/*
 * The throw_Exception constructor never returns. For the two sales audit cases, a message that
 * starts with the name of E0001 becomes a NoSendMessageException without that prefix. Every other
 * message becomes a plain Exception.
 */
using System;


namespace Frame
{
    public class throw_Exception : Exception
    {
        public throw_Exception(string Msg, enum_业务 enum_业务)
        {
            switch (enum_业务)
            {
                case enum_业务.销售审核:
                    // For example, "E0001abc" gives a NoSendMessageException with message "abc".
                    if (Msg.StartsWith(enum_Exception.E0001.ToString()))
                    {
                        throw new NoSendMessageException(Msg.Substring(enum_Exception.E0001.ToString().Length));
                    }
                    break;
                case enum_业务.销售反审核:
                    if (Msg.StartsWith(enum_Exception.E0001.ToString()))
                    {
                        throw new NoSendMessageException(Msg.Substring(enum_Exception.E0001.ToString().Length));
                    }
                    break;
                default:
                    throw new Exception(Msg);

                     
            }

            // Reached when a sales case's message lacks the prefix.
            throw new Exception(Msg);
        }
    }


    /// <summary>
    /// 不发网络请求
    /// </summary>
    public class NoSendMessageException : System.Exception
    {
        public NoSendMessageException(string message)
            : base(message)
        {

        }
    }
}
