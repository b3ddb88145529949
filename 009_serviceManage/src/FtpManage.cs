/*
 * Wraps FileClient.FtpClient with one set of server credentials to upload, download, list, delete
 * and create folders. Each operation builds a new FtpClient from the IP, user and password stored
 * by the constructor. Upload and download each have two forms. The blocking form returns the
 * client's result text directly. The other form copies its arguments into shared fields and starts
 * a caller-supplied BackgroundWorker, whose DoWork handler reads those fields and writes its
 * result to _return_Err. The methods treat an empty result string as success.
 */
using System.ComponentModel;

namespace service_Manage
{
    public class FtpManage
    {
        /// <summary>
        /// Credentials are set once in the constructor and passed to every FtpClient this class
        /// creates.
        /// </summary>
        private string _ftpIP;//ip地址
        private string _ftpUser;//用户名
        private string _ftpPassWord;//密码

        /// <summary>
        /// The Do_上传 and Do_下载 overloads fill these transfer fields, and the DoWork handlers read
        /// them on the worker thread, so they must be set before RunWorkerAsync.
        /// </summary>
        private string _localPath;              //本地文件路径
        private string _localFileName;          //本地文件名
        private string _ftpPath;                //ftp路径
        private string _ftpFileName;            //ftp文件名

        private FileClient.FtpClient client_上传;
        private FileClient.FtpClient client_下载;
        private BackgroundWorker _backgroundWorker_上传;//后台进度条线程
        private BackgroundWorker _backgroundWorker_下载;

        /// <summary>
        /// Holds the result text of the last upload or download. For the background overloads this
        /// field is the only place the outcome appears, written after the transfer call returns
        /// inside DoWork.
        /// </summary>
        public string _return_Err;              //后台线程返回错误信息

        /// <summary>
        /// 构造体
        /// </summary>
        /// <param name="serverIP">服务器IP</param>
        /// <param name="user">用户名</param>
        /// <param name="passWord">密码</param>
        public FtpManage(string serverIP, string user, string passWord)
        {
            _ftpIP = serverIP;
            _ftpUser = user;
            _ftpPassWord = passWord;

            // Every string field starts empty rather than null.
            _return_Err = "";
            _localPath = "";
            _localFileName = "";
            _ftpPath = "";
            _ftpFileName = "";
        }
        #region 上传
        /// <summary>
        /// 后台上传方法
        /// </summary>
        /// <param name="localPath">本地文件路径</param>
        /// <param name="localFileName">本地文件名</param>
        /// <param name="ftpPath">ftp路径</param>
        /// <param name="ftpFileName">保存ftp文件名</param>
        /// <returns></returns>
        public string Do_上传(string localPath, string localFileName, string ftpPath, string ftpFileName)
        {
            _localPath = localPath;
            _localFileName = localFileName;
            _ftpPath = ftpPath;
            _ftpFileName = ftpFileName;
            client_上传 = new FileClient.FtpClient(_ftpIP, _ftpUser, _ftpPassWord);
            // The local file path is a plain concatenation, so localPath must end with a
            // separator: "C:\\data\\" + "a.txt" gives "C:\\data\\a.txt", but "C:\\data" gives
            // "C:\\dataa.txt".
            _return_Err = client_上传.fileUpload(_localPath + _localFileName, _ftpPath, _ftpFileName);

            return _return_Err;
        }

        /// <summary>
        /// 后台上传方法
        /// </summary>
        /// <param name="localPath">本地文件路径</param>
        /// <param name="localFileName">本地文件名</param>
        /// <param name="ftpPath">ftp路径</param>
        /// <param name="ftpFileName">保存ftp文件名</param>
        /// <param name="backgroundWorker_上传">用于显示进度的线程</param>
        /// <returns></returns>
        public string Do_上传(string localPath, string localFileName, string ftpPath, string ftpFileName, ref BackgroundWorker backgroundWorker_上传)
        {
            // A null worker returns an error text. A busy worker returns a busy message before any
            // field changes, so the transfer already running keeps reading its own paths.
            if (backgroundWorker_上传 != null)
            {
                if (backgroundWorker_上传.IsBusy)
                {
                    return "工作线程正忙，请稍后再请求。";
                }
                else
                {
                    // These fields must be set before RunWorkerAsync below, because the DoWork
                    // handler reads them once it starts.
                    _localPath = localPath;
                    _localFileName = localFileName;
                    _ftpPath = ftpPath;
                    _ftpFileName = ftpFileName;

                    _backgroundWorker_上传 = backgroundWorker_上传;
                    // With these flags set, a ReportProgress call through this worker does not
                    // throw InvalidOperationException, and CancelAsync is accepted.
                    _backgroundWorker_上传.WorkerReportsProgress = true;
                    _backgroundWorker_上传.WorkerSupportsCancellation = true;

                    _backgroundWorker_上传.DoWork += new System.ComponentModel.DoWorkEventHandler(_backgroundWorker_上传_DoWork);
                    _backgroundWorker_上传.RunWorkerAsync();
                }
            }
            else
            {
                return "线程指针错误。";
            }

            // An empty return here only means the worker was started. The transfer result arrives
            // later in _return_Err.
            return "";
        }

        private void _backgroundWorker_上传_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs on the worker thread. It builds its own client and hands it the stored worker.
            client_上传 = new FileClient.FtpClient(_ftpIP, _ftpUser, _ftpPassWord);
            client_上传.Set_BackgroundWorker(_backgroundWorker_上传);
            _return_Err = client_上传.fileUpload(_localPath + _localFileName, _ftpPath, _ftpFileName);

        }
        #endregion
        #region 下载

        /// <summary>
        /// 后台下载方法
        /// </summary>
        /// <param name="localPath">本地文件路径</param>
        /// <param name="localFileName">本地文件名</param>
        /// <param name="ftpPath">ftp路径</param>
        /// <param name="ftpFileName">保存ftp文件名</param>
        /// <returns></returns>
        public string Do_下载(string localPath, string localFileName, string ftpPath, string ftpFileName)
        {
            _localPath = localPath;
            _localFileName = localFileName;
            _ftpPath = ftpPath;
            _ftpFileName = ftpFileName;

            client_下载 = new FileClient.FtpClient(_ftpIP, _ftpUser, _ftpPassWord);
            // Unlike upload, download passes the local path and file name separately rather than
            // joining them.
            _return_Err = client_下载.fileDownload(_localPath, _localFileName, _ftpPath, _ftpFileName);
            return _return_Err;
        }

        /// <summary>
        /// 后台下载方法
        /// </summary>
        /// <param name="localPath">本地文件路径</param>
        /// <param name="localFileName">本地文件名</param>
        /// <param name="ftpPath">ftp路径</param>
        /// <param name="ftpFileName">保存ftp文件名</param>
        /// <param name="backgroundWorker_下载">用于显示进度的线程</param>
        /// <returns></returns>
        public string Do_下载(string localPath, string localFileName, string ftpPath, string ftpFileName, ref BackgroundWorker backgroundWorker_下载)
        {
            if (backgroundWorker_下载 != null)
            {
                if (backgroundWorker_下载.IsBusy)
                {
                    return "工作线程正忙，请稍后再请求。";
                }
                else
                {
                    // Same order as the upload overload: the paths are stored before the worker
                    // starts so its handler reads the values for this request.
                    _localPath = localPath;
                    _localFileName = localFileName;
                    _ftpPath = ftpPath;
                    _ftpFileName = ftpFileName;
                    _backgroundWorker_下载 = backgroundWorker_下载;
                    _backgroundWorker_下载.WorkerReportsProgress = true;
                    _backgroundWorker_下载.WorkerSupportsCancellation = true;

                    _backgroundWorker_下载.DoWork += new System.ComponentModel.DoWorkEventHandler(_backgroundWorker_下载_DoWork);
                    _backgroundWorker_下载.RunWorkerAsync();
                }
            }
            else
            {
                return "线程指针错误。";
            }

            // An empty result means only that the download was started; its outcome is written
            // later to _return_Err.
            return "";

        }

        private void _backgroundWorker_下载_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Mirrors the upload handler. The transfer result replaces whatever _return_Err held
            // before.
            client_下载 = new FileClient.FtpClient(_ftpIP, _ftpUser, _ftpPassWord);
            client_下载.Set_BackgroundWorker(_backgroundWorker_下载);
            _return_Err = client_下载.fileDownload(_localPath, _localFileName, _ftpPath, _ftpFileName);
        }

        #endregion

        /// <summary>
        /// 获取服务器文件列表
        /// </summary>
        /// <param name="ftpPath">ftp路径</param>
        /// <param name="is_返回明细列表">true：full detail list，false：just names</param>
        /// <param name="fileList">返回文件列表</param>
        /// <returns></returns>
        public string Do_获取服务器文件列表(string ftpPath, bool is_返回明细列表, ref string[] fileList)
        {
            FileClient.FtpClient ftpClient = new FileClient.FtpClient(_ftpIP, _ftpUser, _ftpPassWord);
            // The listing goes back to the caller through the ref array, and the returned string
            // carries the client's status text.
            string str_返回 = ftpClient.GetFileList(ftpPath, ref fileList, is_返回明细列表); ;
            return str_返回;
        }

        /// <summary>
        /// 删除服务器文件
        /// </summary>
        /// <param name="ftpPath">ftp路径</param>
        /// <param name="ftpName">ftp名称</param>
        /// <returns></returns>
        public string Do_删除服务器指定文件(string ftpPath, string ftpName)
        {
            FileClient.FtpClient ftpClient = new FileClient.FtpClient(_ftpIP, _ftpUser, _ftpPassWord);
            string str_返回 = "";
            str_返回 = ftpClient.fileDelete(ftpPath, ftpName);
            // Any non-empty text from fileDelete is returned unchanged; otherwise the method
            // returns an empty string.
            if (str_返回 != "")
            {
                return str_返回;
            }
            return "";
        }

        /// <summary>
        /// 检查并创建服务器上指定的文件夹
        /// </summary>
        /// <param name="ftpPath">ftp服务器根路径</param>
        /// <param name="str_卡号">检索符</param>
        /// <returns></returns>
        public string Do_检查并创建服务器指定文件夹(string ftpPath, string str_卡号)
        {
            string[] fileList = null;//用于取回文件路径
            FileClient.FtpClient ftpClient;
            string str_返回 = "";
            string[] str_list = null;
            string item;

            ftpClient = new FileClient.FtpClient(_ftpIP, _ftpUser, _ftpPassWord);
            // Requests names only (false) directly under ftpPath. A non-empty status ends the
            // method before any folder is created.
            str_返回 = ftpClient.GetFileList(ftpPath, ref fileList, false);

            if (str_返回 != "")
            {
                return str_返回;
            }

            str_list = fileList;
            foreach (var t in str_list)
            {
                item = t;

                // Exact ordinal string comparison: if a listed name equals str_卡号, the folder
                // counts as existing and nothing is created.
                if (item == str_卡号)
                {
                    return "";
                }
            }

            // The new folder path is a plain concatenation, so ftpPath needs its trailing slash:
            // "/root/" + "123" gives "/root/123". The result of MakeDir is returned as-is.
            return ftpClient.MakeDir(ftpPath + str_卡号);
        }
    }
}
