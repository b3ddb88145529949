/*
 * Drives an output device through raw Kernel32 calls. Open gets a write-only handle from
 * CreateFile and keeps it in iHandle. The two Write overloads send a string or a byte array
 * through WriteFile on that handle, and Close releases it. The order is Open, then any number of
 * Write calls, then Close. isUsed does not touch the stored handle; it probes a path by opening it
 * and closing it again.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Text;


namespace Frame
{
    public class LPTControl
    {
        /// <summary>
        /// Combined for _lopen in isUsed to ask for read-write access while letting other holders
        /// share the file.
        /// </summary>
        public const int OF_READWRITE = 2;
        public const int OF_SHARE_DENY_NONE = 0x00000040;
        /// <summary>
        /// Compared only with the IntPtr that _lopen returns; the Int32 handle from CreateFile is
        /// checked against -1 directly.
        /// </summary>
        public readonly IntPtr HFILE_ERROR = new IntPtr(-1);

        [DllImport("Kernel32.dll")]
        private static extern //控制文档打开方式的
        Int32 CreateFile(//返回值是打开文档的句柄
        String lpFileName, //文档的名字
        UInt32 dwDesiredAccess,//打开文档读取方式
        Int32 dwShareMode,//共享方式
        Int32 lpSecurityAttributes,//一般为0
        Int32 dwCreationDisposition,//对于外部设备只能是3
        Int32 dwFlagsAndAttributes,//属性，只能为0
        Int32 hTemplateFile//一般为0
        );

        [DllImport("Kernel32.dll")]
        private static extern Boolean WriteFile(//写数据的
        Int32 hFile,//句柄
        Byte[] lpBuffer,//要写入的数据
        Int32 nNumberOfBytesToWrite,//要写入的字节的长度
        ref Int32 lpNumberOfBytesWritten,//实际写入的字节数,引传的
        ref OVERLAPPED lpOverlapped//一个结构，也是引传的
        );

        [DllImport("Kernel32.dll")]
        private static extern Boolean CloseHandle(//关闭设备
        Int32 hObject//句柄
        );

        /// <summary>
        /// A zeroed instance is passed by reference to WriteFile. Open passes no overlapped flag,
        /// so the handle is synchronous and these fields stay zero.
        /// </summary>
        private struct OVERLAPPED
        {
            private Int32 Internal;
            private Int32 InternalHigh;
            private Int32 Offset;
            private Int32 OffSetHigh;
            private Int32 hEvent;
        }

        [DllImport("Kernel32.dll")]
        public static extern IntPtr _lopen(string lpPathName, int iReadWrite);

        [DllImport("Kernel32.dll")]
        public static extern bool CloseHandle(IntPtr hObject);
               
        [DllImport("Kernel32.dll", CharSet = CharSet.Auto)]
        public static extern Int32 GetShortPathName([MarshalAs(UnmanagedType.LPTStr)] string path, [MarshalAs(UnmanagedType.LPTStr)] StringBuilder shortPath, Int32 shortPathLength);

        /// <summary>
        /// Holds the handle from the latest Open. It is 0 until Open runs and -1 after a failed
        /// Open, which both Write overloads reject with an exception.
        /// </summary>
        private Int32 iHandle;

        public LPTControl()
        {
         
        }

        public Boolean Open(string PortName)//传入的端口号字符串
        {
            // Asks for write access with no sharing and OPEN_EXISTING. The device must already
            // exist, and if another holder has it open this call returns -1.
            iHandle = CreateFile(
                PortName,//需要打开的设备的端口号
                0X40000000,//只写
                0x0,//不共享
                0x0,//一般情况下为0
                3,//打开方式，OPEN_EXISTING
                0x0,//属性，只能为0
                0X0//一般为0
                );
            if (iHandle != -1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }//判断返回值，如果为-1就使操作失败，否则操作成功

        public Boolean Write(string Mystring)//传入需要发送的字符串
        {

            Int32 Written = 0;
            OVERLAPPED myOverlapped = new OVERLAPPED();

            // The text is turned into bytes with the runtime's default encoding, so the bytes sent
            // depend on that setting rather than on a fixed encoding.
            Byte[] bytes = Encoding.Default.GetBytes(Mystring);//创建字节数组

            if (iHandle == -1)//判断端口是否成功打开
            {
                throw new Exception("端口被占用！");
            }
            else
            {
                // Only WriteFile's success flag is returned. The count left in Written is
                // discarded, so callers cannot tell how many bytes actually went out.
                return WriteFile(
                iHandle,//取得句柄
                bytes,//要发送的数据
                bytes.Length,//数据长度
                ref Written,//返回实际发送的数量
                ref myOverlapped//返回的结构
                );

            }

        }//发送字符串
        
        public Boolean Write(byte[] mybyte)//传入需要打印的图片内的字节数组
        {

            Int32 Written = 0;
            OVERLAPPED myOverlapped = new OVERLAPPED();

            if (iHandle == -1)//判断端口是否成功打开
            {
                throw new Exception("端口被占用！");
            }
            else
            {
                // Same path as the string overload but without the encoding step, so the given
                // bytes reach the device unchanged.
                return WriteFile(
                iHandle,//取得句柄
                mybyte,//要发送的数据
                mybyte.Length,//数据长度
                ref Written,//返回实际发送的数量
                ref myOverlapped//返回的结构
            );
            }

        }//发送字节数组      
        public Boolean Close()//关闭端口
        {
            // iHandle is not reset here, so the field still holds the closed handle's value after
            // this call.
            return CloseHandle(iHandle);
        }//关闭端口
        public Boolean isUsed(string vFileName)//判断端口是否被打开 
        {
            // A path that does not exist counts as not in use rather than as an error.
            if (File.Exists(vFileName))//文件存在
            {
                // Read-write with share-deny-none fails when another holder blocks access, and
                // that failure is treated as the port being in use.
                IntPtr vHandle = _lopen(vFileName, OF_READWRITE | OF_SHARE_DENY_NONE);
                if (vHandle == HFILE_ERROR)//文件被占用
                    return true;
                else//文件没有被占用
                {
                    // The probe handle is released at once, so the check itself does not leave the
                    // file held.
                    CloseHandle( vHandle );
                    return false;
                }
             
            }
            else
                return false;
        }
                
    }
}
