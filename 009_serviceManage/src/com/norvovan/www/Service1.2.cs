/*
 * Gives the Service1 SOAP client its configurable endpoint, its credential header property,
 * callback fields for its asynchronous IP operations, and two synchronous calls that list cloud
 * backup servers. Both calls send their arguments through Invoke with CertificationProxyValue as
 * the SOAP header. They copy the service's error text back into the ref parameter from the second
 * result slot and return the os_CloudServer wrapper from the first. The file also declares the
 * completed-event delegates and the event-argument classes that carry each asynchronous call's raw
 * results array.
 */
namespace service_Manage.com.norvovan.www {
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    // Rest of the Service1 proxy that Service1.cs leans on: the address, the credential header,
    // the backing fields of its events and the cloud-server calls that the backup classes make.
    public partial class Service1 {

        /// <summary>
        /// There is one SendOrPostCallback per IP operation (SetIP, GetIP, SetIP2, GetIP2,
        /// SetIP_New), and each stays null until something assigns it.
        /// </summary>
        private System.Threading.SendOrPostCallback SetIPOperationCompleted;
        private System.Threading.SendOrPostCallback GetIPOperationCompleted;
        private System.Threading.SendOrPostCallback SetIP2OperationCompleted;
        private System.Threading.SendOrPostCallback GetIP2OperationCompleted;
        private System.Threading.SendOrPostCallback SetIP_NewOperationCompleted;
        /// <summary>
        /// Backing store of CertificationProxyValue; it is null until the caller sets it.
        /// </summary>
        private CertificationProxy certificationProxyValueField;
        private Add_SimpleServiceCompletedEventHandler bk;
        private Modify_SimpleServiceCompletedEventHandler bl;
        private Check_WenXinZhiFuCompletedEventHandler bm;
        private Get_CardGameServerIPCompletedEventHandler bn;
        private SetIPCompletedEventHandler n;
        private GetIPCompletedEventHandler p;
        private SetIP2CompletedEventHandler q;
        private GetIP2CompletedEventHandler r;
        private SetIP_NewCompletedEventHandler t;

        // The address is a setting of the program (service_Manage.exe.config), as a web reference
        // with dynamic URL behaviour keeps it.
        public Service1() {
            // As in the ServerRent client, a missing or empty setting leaves Url unassigned here.
            string url = System.Configuration.ConfigurationManager.AppSettings["service_Manage_com_norvovan_www_Service1"];
            if (!string.IsNullOrEmpty(url))
                this.Url = url;
        }

        /// <summary>
        /// A plain property over certificationProxyValueField; the SoapHeader attributes below name
        /// it, so its value at call time is sent as each call's header.
        /// </summary>
        public CertificationProxy CertificationProxyValue {
            get {
                return this.certificationProxyValueField;
            }
            set {
                this.certificationProxyValueField = value;
            }
        }

        /// <summary>
        /// Lists the cloud servers of a card: CardName and PWD travel as request parameters, while
        /// the header carries its own credential.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("CertificationProxyValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Get_UserCloudServers", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public os_CloudServer Get_UserCloudServers(string CardName, string PWD, ref string Err) {
            // Err is sent with its incoming value too, because a ref parameter is both an input
            // and an output of the SOAP call.
            object[] results = this.Invoke("Get_UserCloudServers", new object[] {
                        CardName,
                        PWD,
                        Err});
            // Output parts follow the return value, so results[1] is the updated Err and replaces
            // the caller's text with whatever the service returns, null included.
            Err = ((string)(results[1]));
            return ((os_CloudServer)(results[0]));
        }

        /// <summary>
        /// Works like Get_UserCloudServers, but it selects servers by the condition string cond
        /// instead of a card and password.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("CertificationProxyValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Get_CloudServers", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public os_CloudServer Get_CloudServers(string cond, ref string Err) {
            object[] results = this.Invoke("Get_CloudServers", new object[] {
                        cond,
                        Err});
            // As above, results[1] overwrites Err and results[0] is the returned wrapper, which is
            // null if the response carries none.
            Err = ((string)(results[1]));
            return ((os_CloudServer)(results[0]));
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/", IsNullable=false)]
    public partial class CertificationProxy : System.Web.Services.Protocols.SoapHeader {
        /// <summary>
        /// Has the same shape as the ServerRent namespace's header class but is a separate type, so
        /// the two are not interchangeable.
        /// </summary>
        public string Key { get; set; }
        public string CardName { get; set; }
    }

    // One FTP server of a backup plan.
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class o_CloudServer {
        public int 自动编号ID { get; set; }
        public string 备份服务器IP { get; set; }
        public string FTP账号 { get; set; }
        public string 密码 { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class os_CloudServer {
        /// <summary>
        /// Stays null when the response has no objs element, so callers should check it before
        /// iterating.
        /// </summary>
        public o_CloudServer[] objs { get; set; }
    }

    /// <summary>
    /// Completed-event delegates, one per asynchronous operation; each receives the proxy as sender
    /// along with its typed event arguments.
    /// </summary>
    public delegate void SetIPCompletedEventHandler(object sender, SetIPCompletedEventArgs e);
    public delegate void GetIPCompletedEventHandler(object sender, GetIPCompletedEventArgs e);
    public delegate void SetIP2CompletedEventHandler(object sender, SetIP2CompletedEventArgs e);
    public delegate void GetIP2CompletedEventHandler(object sender, GetIP2CompletedEventArgs e);
    public delegate void SetIP_NewCompletedEventHandler(object sender, SetIP_NewCompletedEventArgs e);
    public delegate void Add_SimpleServiceCompletedEventHandler(object sender, Add_SimpleServiceCompletedEventArgs e);
    public delegate void Modify_SimpleServiceCompletedEventHandler(object sender, Modify_SimpleServiceCompletedEventArgs e);
    public delegate void Check_WenXinZhiFuCompletedEventHandler(object sender, Check_WenXinZhiFuCompletedEventArgs e);
    public delegate void Get_CardGameServerIPCompletedEventHandler(object sender, Get_CardGameServerIPCompletedEventArgs e);

    public partial class SetIPCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// The finished call's raw results array, stored in the order Invoke returns it.
        /// </summary>
        private object[] results;
        /// <summary>
        /// The base AsyncCompletedEventArgs keeps the exception, the cancelled flag and the
        /// caller's userState; this constructor only adds the results.
        /// </summary>
        internal SetIPCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
    }
    public partial class GetIPCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal GetIPCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
    }
    public partial class SetIP2CompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal SetIP2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
    }
    public partial class GetIP2CompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal GetIP2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
    }
    public partial class SetIP_NewCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal SetIP_NewCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
    }
    public partial class Add_SimpleServiceCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        internal Add_SimpleServiceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
    }
    public partial class Modify_SimpleServiceCompletedEventArgs {
        /// <summary>
        /// Same constructor shape as the classes above: the results array is stored after the base
        /// class records the exception, the cancellation and the user state.
        /// </summary>
        internal Modify_SimpleServiceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
    }
    public partial class Check_WenXinZhiFuCompletedEventArgs {
        internal Check_WenXinZhiFuCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
    }
    public partial class Get_CardGameServerIPCompletedEventArgs {
        internal Get_CardGameServerIPCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
    }
}
