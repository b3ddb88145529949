/*
 * Sends a line of text to a customer pole display over a serial port. Display picks a command
 * sequence from the configured display brand in global_Set, opens the port, writes a line-select
 * escape and the text, and closes the port on every call. Port name and baud rate are kept in
 * static fields, so values passed once stay in force for later calls that pass empty strings.
 */
using System;
using System.IO.Ports;

namespace Frame
{
    public class PoleDisplayer
    {
        /// <summary>
        /// Defaults come from the static constructor; Display overwrites them whenever it gets
        /// non-empty port or rate text.
        /// </summary>
        private static string PORT_NAME;
        private static Int32 BAUD_RATE;

        static PoleDisplayer()
        {
            PORT_NAME = "COM1";
            BAUD_RATE = 2400;
        }
        /// <summary>
        /// 顾客显示器显示的字
        /// 这个方法在每次调用时, 如果没有打开客显
        /// 就打开一下, 调用完了, 再关闭.
        /// </summary>
        /// <param name="_text">要显示的字符串 不超过20个字节</param>
        /// <param name="_type">行号</param>
        public static void Display(string _text,PoleDisplayType _type,string port,string rate)
        {
            // Any exception, such as a missing port, a failed Open or a bad rate conversion, is
            // swallowed, so callers get no sign that nothing was shown.
            try
            {
                char c;
                SerialPort sp;
                string txt;

                // Only these two brand values produce output; any other brand setting makes the
                // call do nothing.
                if (global_Set.sCustomerDisplayBrand == "千禧鹤千中易商业软件")
                {
                    if (port != "")
                    {
                        PORT_NAME = port;
                    }
                    if (rate != "")
                    {
                        BAUD_RATE = DataType.strToInt(rate);
                    }
                    // Uses eight data bits, no parity and the SerialPort default stop bits; with
                    // the defaults this is COM1 at 2400 baud.
                    sp = new SerialPort(PORT_NAME, BAUD_RATE, Parity.None, 8);
                    sp.Open();

                    //打开串口超时后会自动关闭所以需要先判断
                    if (sp.IsOpen)
                    {
                        c = (char)0x1b;
                        //close display
                        sp.Write("" + c + "");
                        // The line number is the enum's integer value written as decimal text, so
                        // a value of 1 sends ESC, 's', '1'.
                        sp.Write("" + c + 's' + ((Int32)_type));

                        //display text
                        sp.Write("" + c + "Q" + "A" + _text + (char)13);
                    }
                    sp.Close();
                }
                else if (global_Set.sCustomerDisplayBrand == "用点阵客显器")
                {
                    if (port != "")
                    {
                        PORT_NAME = port;
                    }
                    if (rate != "")
                    {
                        BAUD_RATE = DataType.strToInt(rate);
                    }
                    sp = new SerialPort(PORT_NAME, BAUD_RATE, Parity.None, 8);
                    sp.Open();

                    //打开串口超时后会自动关闭所以需要先判断
                    if (sp.IsOpen)
                    {
                        // This brand starts with the form feed character (12) instead of a bare
                        // ESC before selecting the line.
                        sp.Write("" + (char)12);
                        c = (char)0x1b;
                        txt = "" + c + "s" + ((Int32)_type);
                        sp.Write(txt);

                        //display text
                        sp.Write("" + c + "Q" + "A" + _text + (char)13);
                    }
                    // The port is closed after each call so it does not stay held between calls,
                    // which means it is opened again on every Display.
                    sp.Close();
                }
            }
            catch
            { 
                //do nothing
            }
        }
    }
}
