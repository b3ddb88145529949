// Client of the maker's error-log web service that SaveLog uploads SQL errors to (the proxy was not
// shipped; written in the generated form). Its address is the Frame_com_norvovan_www_DataErrorService
// setting, which points at this machine.
namespace Frame.com.norvovan.www
{
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    [WebServiceBinding(Name = "DataErrorServiceSoap", Namespace = "http://tempuri.org/")]
    public partial class DataErrorService : SoapHttpClientProtocol
    {
        public DataErrorService()
        {
            this.Url = global::Frame.Properties.Settings.Default.Frame_com_norvovan_www_DataErrorService;
        }

        [SoapDocumentMethod("http://tempuri.org/add_ErrorLog", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void add_ErrorLog(o_Error_Log item)
        {
            this.Invoke("add_ErrorLog", new object[] { item });
        }

        private System.Threading.SendOrPostCallback add_ErrorLogOperationCompleted;

        /// <summary>Sends in the background; nobody waits for the answer, so a failure is dropped.</summary>
        public void add_ErrorLogAsync(o_Error_Log item)
        {
            if (this.add_ErrorLogOperationCompleted == null)
                this.add_ErrorLogOperationCompleted = new System.Threading.SendOrPostCallback(this.Onadd_ErrorLogOperationCompleted);
            this.InvokeAsync("add_ErrorLog", new object[] { item }, this.add_ErrorLogOperationCompleted, null);
        }

        private void Onadd_ErrorLogOperationCompleted(object arg)
        {
        }
    }

    [Serializable]
    [XmlType(Namespace = "http://tempuri.org/")]
    public partial class o_Error_Log
    {
        public string 软件名称 { get; set; }
        public string 软件版本 { get; set; }
        public DateTime 保存时间 { get; set; }
        public string 用户编号 { get; set; }
        public DateTime 日志时间 { get; set; }
        public string 模块名称 { get; set; }
        public string 跟踪信息 { get; set; }
        public string sql语句 { get; set; }
        public string 异常信息 { get; set; }
    }
}
