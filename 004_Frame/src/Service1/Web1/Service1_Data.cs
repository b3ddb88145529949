// The data classes and delegates of the Service1 web service client (Service1*.cs, Reference.cs),
// which its pieces use and none defines: serialisable classes with the members the program uses.
namespace Frame.Service1.Web1 {
    using System;
    using System.Xml.Serialization;

    [Serializable]
    [XmlType(Namespace="http://tempuri.org/")]
    public partial class o_XuanChuan {
    }

    [Serializable]
    [XmlType(Namespace="http://tempuri.org/")]
    public partial class os_XuanChuan {
        /// <summary>
        /// XmlSerializer fills this from the reply's array element. When the reply carries no such
        /// element, the property keeps its default of null, so null is possible as well as an empty
        /// array.
        /// </summary>
        public o_XuanChuan[] objs { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://tempuri.org/")]
    public partial class o_SimpleService {
    }

    [Serializable]
    [XmlType(Namespace="http://tempuri.org/")]
    public partial class os_SimpleService {
        /// <summary>
        /// Same wrapper shape as os_XuanChuan.objs, here holding simple-service records.
        /// </summary>
        public o_SimpleService[] objs { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://tempuri.org/")]
    public partial class o_WEBJxc {
    }

    [Serializable]
    [XmlType(Namespace="http://tempuri.org/")]
    public partial class os_WEBJxc {
        /// <summary>
        /// Same wrapper shape again. WebJxc_ConnectInfoCompletedEventArgs hands this object out
        /// from results slot 0.
        /// </summary>
        public o_WEBJxc[] objs { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://tempuri.org/")]
    public partial class o_WebJxc_PhoneItem {
    }

    [Serializable]
    [XmlType(Namespace="http://tempuri.org/")]
    public partial class o_PaySetPublic {
    }

    [Serializable]
    [XmlType(Namespace="http://tempuri.org/")]
    public partial class o_PaySetAll {
    }

    [Serializable]
    [XmlType(Namespace="http://tempuri.org/")]
    public partial class o_Reports {
        /// <summary>
        /// XmlSerializer maps public read-write properties, each to an element named after the
        /// property in the tempuri.org namespace. Renaming one breaks the match with the service's
        /// XML.
        /// </summary>
        public string 报表名称 { get; set; }
        public string 标签 { get; set; }
        /// <summary>
        /// Byte arrays travel as base64 text in the XML and arrive here already decoded to raw
        /// bytes.
        /// </summary>
        public byte[] 图片内容 { get; set; }
        /// <summary>
        /// The report template content, carried the same way as the picture.
        /// </summary>
        public byte[] 报表内容 { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://tempuri.org/")]
    public partial class os_Reports {
        /// <summary>
        /// Wrapper array for the report list. It stays null when the reply has no such element.
        /// </summary>
        public o_Reports[] objs { get; set; }
    }

    /// <summary>Kind of report template the service gives (Common's report download).</summary>
    public enum enum_FunType {
        /// <summary>
        /// With no explicit values, these members are 0 to 5 in declaration order. XmlSerializer
        /// writes enum members by name, so renaming a member changes what goes over the wire, while
        /// reordering changes only the numbers inside the program.
        /// </summary>
        销售报表,
        发票报表纸,
        二联单报表纸,
        检测详情模板号,
        边角线报表纸,
        服务卡报表,
    }

    /// <summary>
    /// Handlers typed with plain AsyncCompletedEventArgs get only the error, cancellation and user
    /// state, with no reply value. The delegates that have their own argument class get the reply
    /// values through that class.
    /// </summary>
    public delegate void AddNewSeaIDCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void Add_ClientCheckCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void Add_CloudServerCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void Add_CloudUserCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// Add_SimpleService returns a value, so its completion uses a dedicated argument type instead
    /// of the plain one.
    /// </summary>
    public delegate void Add_SimpleServiceCompletedEventHandler(object sender, Add_SimpleServiceCompletedEventArgs e);
    public delegate void Add_oXHKFCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void Check_ClientCheckCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void Check_ClientCheckNumberCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// Raised by OnCheck_WenXinZhiFuOperationCompleted below, through field bv.
    /// </summary>
    public delegate void Check_WenXinZhiFuCompletedEventHandler(object sender, Check_WenXinZhiFuCompletedEventArgs e);
    public delegate void EditNewSeaIDCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void Edit_CloudServerCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void Edit_CloudUserCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void Edit_oXHKFCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetIPCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetIP2CompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetNewSeaIDCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetNewSeaIDObjectCellCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void GetNewSeaIDs2CompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void Get_CloudServersCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void Get_CloudUsersCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void Get_QQsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// Get_TestMsg's reply reaches the handler through the Result property of
    /// Get_TestMsgCompletedEventArgs.
    /// </summary>
    public delegate void Get_TestMsgCompletedEventHandler(object sender, Get_TestMsgCompletedEventArgs e);
    public delegate void Get_UserCloudServersCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void Get_osXHKFCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void Modify_ClientCheckCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void Modify_SimpleServiceCompletedEventHandler(object sender, Modify_SimpleServiceCompletedEventArgs e);
    /// <summary>
    /// QueryXuanChuan passes both records and error text, exposed by its argument class as Result
    /// and str_Err.
    /// </summary>
    public delegate void QueryXuanChuanCompletedEventHandler(object sender, QueryXuanChuanCompletedEventArgs e);
    public delegate void Query_SimpleServiceCompletedEventHandler(object sender, Query_SimpleServiceCompletedEventArgs e);
    public delegate void SetIPCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void SetIP2CompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void SetIP_FromMiberixCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void SetIP_NewCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    /// <summary>
    /// The add, edit and two query promotion calls all carry replies, so each of these four has its
    /// own argument class.
    /// </summary>
    public delegate void addXuanChuanCompletedEventHandler(object sender, addXuanChuanCompletedEventArgs e);
    public delegate void editXuanChuanCompletedEventHandler(object sender, editXuanChuanCompletedEventArgs e);
    public delegate void querySoftXuanChuanCompletedEventHandler(object sender, querySoftXuanChuanCompletedEventArgs e);
    public delegate void querySoftXuanChuanDateTimeCompletedEventHandler(object sender, querySoftXuanChuanDateTimeCompletedEventArgs e);

    // Completion arguments of the background calls: the reply array of InvokeAsync, read by name.
    public partial class EditWEJxcCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Holds the object array that the asynchronous call hands back. Each getter below casts
        /// one fixed slot of it.
        /// </summary>
        private object[] results;
        /// <summary>
        /// Internal, so only code in this assembly builds these arguments. The failure details go
        /// to the base class, and the reply array is kept as it is.
        /// </summary>
        internal EditWEJxcCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public string str_Err {
            get {
                // RaiseExceptionIfNecessary throws InvalidOperationException if the call was
                // cancelled, or TargetInvocationException wrapping Error if it failed, so no value
                // from a failed call is ever returned. Handlers should check Error and Cancelled
                // first to avoid the throw.
                this.RaiseExceptionIfNecessary();
                // Slot 0 is the string the service returns for the edit.
                return ((string)(this.results[0]));
            }
        }
    }

    public partial class WebJxc_Client_QueryItemsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal WebJxc_Client_QueryItemsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// The cast throws InvalidCastException if the slot holds another type; a null slot passes
        /// through as null.
        /// </summary>
        public o_WebJxc_PhoneItem[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((o_WebJxc_PhoneItem[])(this.results[0]));
            }
        }
    }

    public partial class WebJxc_Client_RemoveItemCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal WebJxc_Client_RemoveItemCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Same single-slot layout as the query above, but read as a string.
                return ((string)(this.results[0]));
            }
        }
    }

    public partial class MobileServiceInformationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal MobileServiceInformationCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// Three values come back: slot 0 is the error text, slot 1 the address and slot 2 the
        /// port. All three are strings, so swapping the indices would give each reader the wrong
        /// value without raising any error.
        /// </summary>
        public string str_Err {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
        public string str_IP {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
        /// <summary>
        /// The port arrives as a string, not a number, and is returned without conversion.
        /// </summary>
        public string str_Port {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[2]));
            }
        }
    }

    public partial class WebJxc_Client_LoginCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal WebJxc_Client_LoginCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                // The login reply is a single string in slot 0.
                return ((string)(this.results[0]));
            }
        }
    }

    public partial class WebJxc_ConnectInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal WebJxc_ConnectInfoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// The record wrapper is in slot 0 and the error text in slot 1, the reverse of
        /// MobileServiceInformation, where the error text comes first.
        /// </summary>
        public os_WEBJxc Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((os_WEBJxc)(this.results[0]));
            }
        }
        public string str_Err {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
    }

    public partial class Get_DownLoadURLCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal Get_DownLoadURLCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                // The download address comes back as the only value, in slot 0.
                return ((string)(this.results[0]));
            }
        }
    }

    public partial class Get_TestMsgCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal Get_TestMsgCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                // The test message reply, read from slot 0.
                return ((string)(this.results[0]));
            }
        }
    }

    public partial class QueryXuanChuanCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal QueryXuanChuanCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// Same two-slot layout as WebJxc_ConnectInfo: records in slot 0, error text in slot 1.
        /// </summary>
        public os_XuanChuan Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((os_XuanChuan)(this.results[0]));
            }
        }
        public string str_Err {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
    }

    public partial class addXuanChuanCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal addXuanChuanCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// Adding a promotion returns only an error string. editXuanChuan below uses the same
        /// single-slot layout.
        /// </summary>
        public string str_Err {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    public partial class editXuanChuanCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal editXuanChuanCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public string str_Err {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    public partial class querySoftXuanChuanCompletedEventArgs {
        /// <summary>
        /// Keeps the reply array in results and passes the error, cancellation and user state to
        /// the base constructor, as the classes above do.
        /// </summary>
        internal querySoftXuanChuanCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class querySoftXuanChuanDateTimeCompletedEventArgs {
        /// <summary>
        /// Same constructor pattern, for the dated query of promotion entries.
        /// </summary>
        internal querySoftXuanChuanDateTimeCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class Query_SimpleServiceCompletedEventArgs {
        /// <summary>
        /// Same constructor pattern, for querying simple-service records.
        /// </summary>
        internal Query_SimpleServiceCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class Add_SimpleServiceCompletedEventArgs {
        /// <summary>
        /// Same pattern. The matching delegate, Add_SimpleServiceCompletedEventHandler, is declared
        /// above.
        /// </summary>
        internal Add_SimpleServiceCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class Modify_SimpleServiceCompletedEventArgs {
        /// <summary>
        /// Same pattern, for changing a simple-service record.
        /// </summary>
        internal Modify_SimpleServiceCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Each delegate here passes the argument class of the same name, so a handler can read that
    /// call's typed reply values.
    /// </summary>
    public delegate void EditWEJxcCompletedEventHandler(object sender, EditWEJxcCompletedEventArgs e);
    public delegate void WebJxc_Client_QueryItemsCompletedEventHandler(object sender, WebJxc_Client_QueryItemsCompletedEventArgs e);
    public delegate void WebJxc_Client_RemoveItemCompletedEventHandler(object sender, WebJxc_Client_RemoveItemCompletedEventArgs e);
    public delegate void MobileServiceInformationCompletedEventHandler(object sender, MobileServiceInformationCompletedEventArgs e);
    public delegate void WebJxc_Client_LoginCompletedEventHandler(object sender, WebJxc_Client_LoginCompletedEventArgs e);
    public delegate void WebJxc_ConnectInfoCompletedEventHandler(object sender, WebJxc_ConnectInfoCompletedEventArgs e);
    public delegate void Get_DownLoadURLCompletedEventHandler(object sender, Get_DownLoadURLCompletedEventArgs e);

    // The handler fields behind the completion events of Service1.2.cs, Service1Reference.cs and the
    // On...OperationCompleted callbacks, and the check the generated constructor and Url setter make.
    public partial class Service1 {
        /// <summary>
        /// Each field holds one delegate of the handler type it is declared with.
        /// OnCheck_WenXinZhiFuOperationCompleted shows how they are used: it reads bv and raises
        /// nothing while bv is null.
        /// </summary>
        private AddNewSeaIDCompletedEventHandler af;
        private EditNewSeaIDCompletedEventHandler ag;
        private GetNewSeaIDs2CompletedEventHandler ah;
        private GetNewSeaIDCompletedEventHandler ai;
        private GetNewSeaIDObjectCellCompletedEventHandler aj;
        private Get_QQsCompletedEventHandler ak;
        private Get_osXHKFCompletedEventHandler al;
        private Add_oXHKFCompletedEventHandler am;
        private Edit_oXHKFCompletedEventHandler an;
        private Get_UserCloudServersCompletedEventHandler ao;
        private EditWEJxcCompletedEventHandler bd;
        private WebJxc_Client_QueryItemsCompletedEventHandler be;
        private WebJxc_Client_RemoveItemCompletedEventHandler bf;
        private MobileServiceInformationCompletedEventHandler bg;
        private WebJxc_Client_LoginCompletedEventHandler bh;
        private WebJxc_ConnectInfoCompletedEventHandler bi;
        private Get_DownLoadURLCompletedEventHandler bj;
        private Get_TestMsgCompletedEventHandler bk;
        private QueryXuanChuanCompletedEventHandler bl;
        private addXuanChuanCompletedEventHandler bm;
        private editXuanChuanCompletedEventHandler bn;
        private querySoftXuanChuanCompletedEventHandler bo;
        private querySoftXuanChuanDateTimeCompletedEventHandler bp;
        private Query_SimpleServiceCompletedEventHandler bq;
        private Add_SimpleServiceCompletedEventHandler bt;
        private Modify_SimpleServiceCompletedEventHandler bu;
        /// <summary>
        /// Read by OnCheck_WenXinZhiFuOperationCompleted and invoked with the typed completion
        /// arguments.
        /// </summary>
        private Check_WenXinZhiFuCompletedEventHandler bv;

        /// <summary>
        /// The callback delegate is built on the first call and reused on later ones. InvokeAsync
        /// sends the request in the background, later hands that callback an
        /// InvokeCompletedEventArgs, and returns userState unchanged.
        /// </summary>
        public void Check_WenXinZhiFuAsync(string cardName, string passWord, object userState) {
            if ((this.Check_WenXinZhiFuOperationCompleted == null)) {
                this.Check_WenXinZhiFuOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheck_WenXinZhiFuOperationCompleted);
            }
            // The string names the web method. The arguments go as an object array in the order
            // cardName, passWord, which has to match the method's parameter order.
            this.InvokeAsync("Check_WenXinZhiFu", new object[] {
                        cardName,
                        passWord}, this.Check_WenXinZhiFuOperationCompleted, userState);
        }

        /// <summary>
        /// arg is the InvokeCompletedEventArgs that InvokeAsync produced. Its Results, Error,
        /// Cancelled and UserState are copied into the typed arguments; when bv is null, the
        /// completion is dropped.
        /// </summary>
        private void OnCheck_WenXinZhiFuOperationCompleted(object arg) {
            if ((this.bv != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.bv(this, new Check_WenXinZhiFuCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            // Both conditions must hold: localhost on a port below 1024, such as the default 80,
            // gives false.
            if (((wsUri.Port >= 1024) && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }

    public partial class Check_WenXinZhiFuCompletedEventArgs {
        /// <summary>
        /// Same constructor pattern. Check_WenXinZhiFuCompletedEventHandler passes this type.
        /// </summary>
        internal Check_WenXinZhiFuCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class Get_CardGameServerIPCompletedEventArgs {
        /// <summary>
        /// Same pattern, for the card-game server address reply.
        /// </summary>
        internal Get_CardGameServerIPCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class Get_PaySetCompletedEventArgs {
        /// <summary>
        /// Same pattern, for the payment settings reply.
        /// </summary>
        internal Get_PaySetCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class Get_PaySetPublic_PrivateCompletedEventArgs {
        /// <summary>
        /// Same pattern, for the public and private payment settings reply.
        /// </summary>
        internal Get_PaySetPublic_PrivateCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    public partial class Get_ReportsCompletedEventArgs {
        /// <summary>
        /// Same pattern, for the report list reply.
        /// </summary>
        internal Get_ReportsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
    }
}
