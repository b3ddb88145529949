using System;
using System.ComponentModel;//BackgroundWorker
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace FileClient
{
    public class FtpClient
    {
        /// <summary>
        /// Total byte count of the current transfer; upload and download overwrite it at the start
        /// of each transfer, and MaxSize reads it.
        /// </summary>
        private long long_MaxSize;          //最大值   文件大小 总字节
        /// <summary>
        /// Running byte count of the current transfer; it is reset to zero before the first chunk,
        /// and SentSize reads it.
        /// </summary>
        private long long_SentSize;         //当前值   已经传输的大小
        /// <summary>
        /// When this is null, transfers run without progress reports and cannot be cancelled.
        /// </summary>
        private BackgroundWorker myWorker;
        /// <summary>
        /// Set this before calling fileUpload or fileDownload; ReportProgress throws if the worker
        /// does not allow progress reports, and the transfer catches that and returns its message
        /// as a failure.
        /// </summary>
        public void Set_BackgroundWorker(BackgroundWorker thisWorker) 
        {
            myWorker = thisWorker;
        }
        public long MaxSize
        {
            get { return this.long_MaxSize; }
        }
        public long SentSize
        {
            get { return this.long_SentSize; }
        }

        private string ftpUser;
        private string ftpPassword;
        private string ftpRootURL;//host 
        public FtpClient(string url, string userid, string password)
        {
            ftpUser = String.Empty;
            ftpPassword = String.Empty;
            ftpRootURL = String.Empty;
            ftpRootURL = "ftp://" + url + "/";
            ftpUser = userid;
            ftpPassword = password;
        }

        //Upload 
        public string fileUpload(System.IO.FileInfo localFile, string ftpPath, string ftpFileName)
        {
            // Returns "" when the whole file has been written, otherwise the exception message; a
            // cancellation also ends up here as the message of the exception thrown inside the
            // loop.
            String strInformation = "";
            FileStream stream = null;
            Stream requestStream = null;
            try
            {
                string str2 = String.Format("{0}{1}{2}", ftpRootURL, ftpPath, ftpFileName);
                System.Net.FtpWebRequest request = (System.Net.FtpWebRequest)WebRequest.Create(new Uri(str2));
                request.Credentials = new NetworkCredential(ftpUser, ftpPassword);
                request.UseBinary = true;
                request.KeepAlive = true;
                request.Method = WebRequestMethods.Ftp.UploadFile;
                // The declared length and the progress total both come from the local file's size
                // at this moment.
                request.ContentLength = localFile.Length;
                this.long_MaxSize = localFile.Length;      //需要上传文件的总大小
                // Data is read and sent in 16 KB (0x4000-byte) chunks.
                int count = 0x4000;
                byte[] buffer = new byte[count];
                stream = localFile.OpenRead();
                requestStream = request.GetRequestStream();
                // Reading the first chunk before the loop lets the loop stop on the zero-byte read
                // that marks end of file; an empty file sends nothing.
                int usedBufferCount = stream.Read(buffer, 0, count);
                this.long_SentSize = 0;//已经上传的大小 byte
                while (usedBufferCount != 0)
                {
                    //取消按钮应提前设置  拒绝后续操作
                    if (myWorker != null && myWorker.CancellationPending) 
                    { 
                        // Throwing sends control to the catch, so the cancellation text is
                        // returned as the result, and finally still closes both streams; the chunk
                        // already read is not sent.
                        throw new System.Exception("Centent:FtpClient_你取消上传功能，上传功能已经告终！"); 
                    }
                    // The count is raised before the chunk is written, so the reported progress
                    // includes the chunk being sent.
                    this.long_SentSize += usedBufferCount;
                    if (myWorker != null)
                    {
                        // For example, after the first 16384 bytes of a 65536-byte file the worker
                        // receives 16384*100/65536 = 25.
                        int int_buildint = do_计算进度百分比(this.long_SentSize, this.long_MaxSize);
                        myWorker.ReportProgress(int_buildint);
                    }
                    requestStream.Write(buffer, 0, usedBufferCount);
                    usedBufferCount = stream.Read(buffer, 0, count);
                }
            }
            catch (System.Exception exception)
            {//只返回原错误信息 不跳出提示窗口
                strInformation = exception.Message;//报错
            }
            finally
            {
                // The finally block runs after success, failure and cancellation, closing the
                // request stream first and then the local file.
                if (requestStream != null)
                {
                    requestStream.Close();
                }
                if (stream != null)
                {
                    stream.Close();
                }
            }
            return strInformation;
        }

        //Upload 
        public string fileUpload(string localPath, string ftpPath, string ftpFileName)
        {
            // Checks that the local file exists before any FTP request, so a missing file returns
            // a message with its path and never contacts the server.
            string strInformation="";
            try
            {
                System.IO.FileInfo localFile = new FileInfo(localPath);
                if (localFile.Exists) 
                {
                    strInformation = fileUpload(localFile, ftpPath, ftpFileName);
                }
                else 
                {
                    strInformation = "FtpClient_找不到指定文件！" + localPath;
                }
            }
            catch (System.Exception e)
            {//只返回原错误信息 不跳出提示窗口
                strInformation = e.Message;//报错
            }
            return strInformation;
        }


        //Download 
        public string fileDownload(string localPath, string localFileName, string ftpPath, string ftpFileName)
        {
            // Returns "" on success or the error text; the local file is created before anything
            // is fetched, so a failed or cancelled download can leave an empty or partial file.
            string strInformation="";
            FileStream fileStream = null;
            Stream stream2 = null;
            FtpWebResponse response2 = null;

            try
            {
                // The folder and file name are joined as given, so localPath needs its own
                // trailing separator.
                fileStream = new FileStream(localPath + localFileName, FileMode.Create);//写文件
                String str2 = ftpRootURL + ftpPath + ftpFileName;
                System.Net.FtpWebRequest request2 = (System.Net.FtpWebRequest)WebRequest.Create(new Uri(str2));
                request2.Credentials = new NetworkCredential(ftpUser, ftpPassword);
                request2.UseBinary = true;
                request2.Method = WebRequestMethods.Ftp.DownloadFile;
                // The download response is opened before the size is known; the size comes from a
                // separate SIZE request below.
                response2 = (FtpWebResponse)request2.GetResponse();
                stream2 = response2.GetResponseStream();
                decimal return_文件大小 = new decimal(0);
                // An error from the size query is returned at once, and the finally block still
                // closes the local file, the stream and the response.
                strInformation = GetFileSize(ftpPath, ftpFileName, ref return_文件大小);   //文件大小
                if (strInformation != "") { return strInformation; }    //返回错误信息

                // The decimal from GetFileSize holds a whole byte count, so its string form parses
                // as a long.
                this.long_MaxSize = long.Parse(return_文件大小.ToString());          //文件大小

                // The download reads in 2048-byte chunks, smaller than the upload's chunks.
                int bufferSize = 2048;
                byte[] buffer = new byte[bufferSize];
                int readCount = stream2.Read(buffer, 0, bufferSize);
                this.long_SentSize = 0;
                while (readCount > 0)
                {
                    if (myWorker != null && myWorker.CancellationPending)
                    { 
                        throw new System.Exception("Centent:FtpClient_你取消下载功能，上传功能已经告终！");
                    }
                    this.long_SentSize += readCount;
                    if (myWorker != null)
                    {
                        int int_buildint = do_计算进度百分比(this.long_SentSize, this.long_MaxSize);
                        myWorker.ReportProgress(int_buildint);
                    }

                    fileStream.Write(buffer, 0, readCount);
                    readCount = stream2.Read(buffer, 0, bufferSize);
                }
            }
            catch (System.Exception ioe)
            {
                //只返回原错误信息 不跳出提示窗口
                strInformation = ioe.Message;//报错
            }
            finally
            {
                // The local file is closed before the network stream and the response, on every
                // path out of the try block.
                if (fileStream != null)
                {
                    fileStream.Close();
                }
                if (stream2 != null)
                {
                    stream2.Close();
                }
                if (response2 != null)
                {
                    response2.Close();
                }
            }
            return strInformation;
        }

        //Delete 
        public string fileDelete(string ftpPath, string ftpName)
        {
            // Returns "" if the server accepted the DELE command, otherwise the exception message.
            string strInformation;
            Stream stream;
            System.IO.StreamReader sr;
            FtpWebResponse response;
            System.Net.FtpWebRequest request = null;
            strInformation = "";
            response = null;
            stream = null;
            sr = null;
            try
            {
                string str2 = ftpRootURL + ftpPath + ftpName;
                request = (System.Net.FtpWebRequest)WebRequest.Create(new Uri(str2));
                request.Credentials = new NetworkCredential(ftpUser, ftpPassword);
                // KeepAlive false drops the control connection after this single command.
                request.KeepAlive = false;
                request.Method = WebRequestMethods.Ftp.DeleteFile;
                response = (FtpWebResponse)request.GetResponse();
                stream = response.GetResponseStream();
                sr = new StreamReader(stream);
                string str = String.Empty;
                // The response body is read to its end and discarded; only the presence or absence
                // of an exception decides the result.
                sr.ReadToEnd();
            }
            catch (System.Exception exception)
            {
                //只返回原错误信息 不跳出提示窗口
                strInformation = exception.Message;//报错
            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                }
                if (stream != null)
                {
                    stream.Close();
                }
                if (response != null)
                {
                    response.Close();
                }
            }
            return strInformation;
        }

        //FileRename
        public bool fileRename(string ftpPath, string currentFileName, string newFileName)
        {
            return false;
        }

        //MakeDir
        public string MakeDir(string ftpPath)
        {
            try
            {
                //请求url   文件夹路径
                System.Net.FtpWebRequest request;
                // ftpPath names the new folder relative to the root and is appended with no
                // separator added; returns "" on success or the error text.
                request = (System.Net.FtpWebRequest)WebRequest.Create(new Uri(ftpRootURL + ftpPath));
                request.Credentials = new NetworkCredential(ftpUser, ftpPassword);
                request.UseBinary = true;
                request.Method = WebRequestMethods.Ftp.MakeDirectory;
                FtpWebResponse response = (FtpWebResponse)request.GetResponse();
                Stream stream = response.GetResponseStream();
                stream.Close();
                response.Close();
                return "";
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }

        //CheckFileExist
        public bool fileCheckExist(string ftpPath, string ftpName)
        {
            // Lists the names in ftpPath with NLST and looks for a line exactly equal to ftpName,
            // comparing case-sensitively.
            bool boolInformation;
            System.Net.FtpWebRequest request = null;
            WebResponse response = null;
            StreamReader sr = null;
            boolInformation = false;
            try
            {
                // Only the folder goes into the URL; the file name is matched against the listing
                // instead.
                string str2 = ftpRootURL + ftpPath;
                request = (System.Net.FtpWebRequest)WebRequest.Create(new Uri(str2));
                request.Credentials = new NetworkCredential(ftpUser, ftpPassword);
                request.Method = WebRequestMethods.Ftp.ListDirectory;
                request.KeepAlive = false;
                response = request.GetResponse();
                sr = new StreamReader(response.GetResponseStream());
                string str3 = sr.ReadLine();
                while (str3 != null)
                {
                    if (str3 == ftpName)
                    {
                        boolInformation = true;
                        break;
                    }
                    str3 = sr.ReadLine();
                }
            }
            catch (Exception)
            {
                // A failed listing, such as a missing folder, gives false, the same result as a
                // file that is not there.
                boolInformation = false;
            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                }
                if (response != null)
                {
                    response.Close();
                }
            }
            return boolInformation;
        }

        //GetFileSize
        public string GetFileSize(string ftpPath, string file, ref decimal return_文件大小)
        {
            //返回字符串可能是报错信息
            return_文件大小 = new decimal(0);

            // The size is reset to 0 first, so on failure the caller sees 0 along with the
            // returned message.
            try
            {
                System.Text.StringBuilder returnstringbuider = new System.Text.StringBuilder();
                System.Net.FtpWebRequest request = (System.Net.FtpWebRequest)System.Net.WebRequest.Create(new Uri(ftpRootURL + ftpPath + file));
                request.UseBinary = true;
                request.Credentials = new System.Net.NetworkCredential(ftpUser, ftpPassword);
                request.Method = System.Net.WebRequestMethods.Ftp.GetFileSize;
                // For a SIZE request, ContentLength of the response holds the file's byte count.
                return_文件大小 = new decimal(request.GetResponse().ContentLength);
                return "";
            }
            catch (System.Exception ed)
            {
                //返回错误信息
                return ed.Message;
            }
        }

        //GetFileList
        public string GetFileList(string ftpPath, ref string[] downloadFiles, bool is_返回文件明细列表)
        {
            try
            {
                System.Text.StringBuilder returnstringbuider = new System.Text.StringBuilder();
                // downloadFiles is cleared first, so it stays null if the request fails.
                downloadFiles = null; WebResponse response = null;
                //返回文件明细列表路径
                string responsePath = "";
                System.Net.FtpWebRequest request = (System.Net.FtpWebRequest)WebRequest.Create(new Uri(ftpRootURL + ftpPath));
                request.UseBinary = true;
                request.Credentials = new System.Net.NetworkCredential(ftpUser, ftpPassword);
                // The flag chooses between LIST, which returns full detail lines that
                // GetDirectorySize parses, and NLST, which returns names only.
                if (is_返回文件明细列表)
                {
                    request.Method = WebRequestMethods.Ftp.ListDirectoryDetails; //列出文件名及详细信息
                }
                else
                {
                    request.Method = WebRequestMethods.Ftp.ListDirectory;
                }
                response = request.GetResponse();
                System.IO.StreamReader streamreder = new System.IO.StreamReader(response.GetResponseStream());
                // The listing lines are joined with "\n" and later split again into the array.
                responsePath = streamreder.ReadLine();
                while (responsePath != null)
                {
                    //字符串变成List对象
                    returnstringbuider.Append(responsePath);
                    returnstringbuider.Append("\n");
                    responsePath = streamreder.ReadLine();
                }
                //替换掉最后的换行符
                if (returnstringbuider.Length > 0)
                {
                    // Removing the trailing "\n" keeps the split from adding an empty last
                    // element: "a\nb\n" becomes "a\nb" and then {"a","b"}; an empty listing stays
                    // "", which splits into one empty string, so downloadFiles is not null on
                    // success.
                    returnstringbuider.Remove(returnstringbuider.ToString().LastIndexOf('\n'), 1);
                }
                streamreder.Close();
                response.Close();
                //返回分割字符串数组
                downloadFiles = returnstringbuider.ToString().Split('\n');
                //返回正确应该是空字符串
                return "";
            }
            catch (Exception e)
            {
                //返回错误信息
                return e.Message;
            }
        }

        //GetDirectorySize
        public string GetDirectorySize(string ftpPath, ref decimal retrun_文件夹大小)
        {
            // Adds sizes in megabytes to the ref total, recursing into subfolders; the total is
            // added to, never reset, so the caller must start it at 0.
            string[] downloadFiles = null;
            string getlist_path = GetFileList(ftpPath, ref downloadFiles, true);
            // An error from the listing is returned as it stands, and the total is left unchanged.
            if (getlist_path != "")
            {
                return getlist_path; 
            }
            if (downloadFiles == null)
            {
                return "";
            }
            //根据返回的明细列表计算文件夹总大小
            //格式：“drwxr-xr-x    4 0        0            153 Jan 16  2015 2015年1月份打印发票”                              
            string[] array_明细 = downloadFiles;
            for (int i = 0; i < array_明细.Length; i++)          //存放的是文件夹列表数组
            {
                string str_明细 = array_明细[i];
                // The code takes element 3 of the split detail line as a folder name and element 2
                // as a file size.
                List<string> list_明细 = service_Manage.CommonX.return_ftp文件明细(str_明细);
                //包含drwx字符串的是文件夹
                if (str_明细.Contains("drwx"))
                {
                    // Any detail line that contains "drwx" is treated as a folder and everything
                    // else as a file.
                    string str_文件夹名 = list_明细[3];
                    // The nested call adds into the same accumulator, so the total includes every
                    // nested folder it reaches.
                    GetDirectorySize(ftpPath + str_文件夹名, ref retrun_文件夹大小);
                }
                else
                {
                    //文件  累加文件大小 MB
                    decimal decimal_文件大小 = new decimal(0);
                    try
                    {
                        // If the size field does not parse, the size stays 0 and the file adds
                        // nothing.
                        decimal_文件大小 = decimal.Parse(list_明细[2]);
                    }
                    catch
                    {
                    }
                    // Bytes are converted to megabytes by dividing by 1048576, so a 5242880-byte
                    // file adds 5.
                    decimal_文件大小 = decimal_文件大小 / new decimal(1048576);
                    retrun_文件夹大小 = retrun_文件夹大小 + decimal_文件大小;
                }
            }
            return "";
        }
        #region //外挂方法
        private int do_计算进度百分比(long sentSize, long MaxSize)
        {
            int returnint = 0;
            // A zero total returns 10 without dividing.
            if(MaxSize == 0){return 10;}
            returnint = 0;
            // The percentage is integer division and is truncated, for example 1000*100/3000 = 33;
            // any exception is swallowed and leaves 0.
            try
            {
                //计算下载的进度百分比
                returnint = (int)((sentSize * 100) / MaxSize);
            }
            catch
            {

            }
            return returnint;
        }
        #endregion
    }
}
