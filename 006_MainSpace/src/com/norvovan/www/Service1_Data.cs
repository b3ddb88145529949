// Written for the gaps of the shop program's client of the maker's web service (Service1.cs, Service1.2.cs): its
// constructor and SOAP header member, the backing fields, callbacks, delegates and result classes those pieces use,
// the data classes they send and get, and Get_PaySet, which the mobile-payment settings window calls. The service
// itself can't be had; its address is the appSettings key MainSpace_com_norvovan_www_Service1 (left empty).
namespace MainSpace.com.norvovan.www {
    using System;
    using System.ComponentModel;
    using System.Configuration;
    using System.Threading;
    using System.Xml.Serialization;

    public partial class Service1 {
        /// <summary>
        /// SOAP header value: Get_PaySet's SoapHeader attribute names this field, so whatever the
        /// caller assigns here before the call is sent in that request's header.
        /// </summary>
        public Frame.ServerRent.Web1.CertificationProxy CertificationProxyValue;

        private Add_CloudUserCompletedEventHandler ak;
        private Get_CloudUsersCompletedEventHandler al;
        private Edit_CloudUserCompletedEventHandler am;
        private Add_CloudServerCompletedEventHandler an;
        private Get_CloudServersCompletedEventHandler ao;
        private Edit_CloudServerCompletedEventHandler ap;
        private Check_ClientCheckNumberCompletedEventHandler aq;
        private Check_ClientCheckCompletedEventHandler ar;
        private Add_ClientCheckCompletedEventHandler at;
        private Modify_ClientCheckCompletedEventHandler au;

        private SendOrPostCallback Edit_CloudServerOperationCompleted;
        private SendOrPostCallback Check_ClientCheckNumberOperationCompleted;
        private SendOrPostCallback Check_ClientCheckOperationCompleted;
        private SendOrPostCallback Add_ClientCheckOperationCompleted;
        private SendOrPostCallback Modify_ClientCheckOperationCompleted;
        private SendOrPostCallback Get_ClientCheckPWDOperationCompleted;
        private SendOrPostCallback GET_WEBJxcOperationCompleted;

        public event Get_ClientCheckPWDCompletedEventHandler Get_ClientCheckPWDCompleted;
        public event GET_WEBJxcCompletedEventHandler GET_WEBJxcCompleted;

        /// <summary>
        /// The endpoint comes from the appSettings entry under this key. Unless Url is changed
        /// later, that entry decides where the calls go.
        /// </summary>
        public Service1() {
            this.Url = ConfigurationManager.AppSettings["MainSpace_com_norvovan_www_Service1"];
        }

        /// <summary>
        /// Starts AddWEJxc without waiting. The completion callback is an empty delegate, so the
        /// result, any error and userState go nowhere and no event is raised.
        /// </summary>
        public void AddWEJxcAsync(o_WEBJxc webjxc, string str_Err, object userState) {
            this.InvokeAsync("AddWEJxc", new object[] {
                        webjxc,
                        str_Err}, delegate { }, userState);
        }

        /// <summary>
        /// Document/literal, wrapped: the request is one element named after the method, with each
        /// parameter as a child element. The parameter names therefore have to match the service's.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("CertificationProxyValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Get_PaySet", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public o_PaySetAll Get_PaySet(string cardNum, string passWord, ref string err) {
            // Blocks until the service answers. The arguments go in the service's parameter order,
            // and err is sent as well as returned because it is a ref parameter.
            object[] results = this.Invoke("Get_PaySet", new object[] {
                        cardNum,
                        passWord,
                        err});
            // The protocol gives the method's return value at index 0 and each ref or out
            // parameter after it in declared order, so err is index 1. A response of a different
            // shape would fail on these casts.
            err = ((string)(results[1]));
            return ((o_PaySetAll)(results[0]));
        }
    }

    /// <summary>
    /// Add_CloudUser, Get_CloudUsers, Edit_CloudUser and Add_CloudServer use the plain
    /// AsyncCompletedEventArgs; the rest use their own subclasses of Service1CompletedEventArgs.
    /// </summary>
    public delegate void Add_CloudUserCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void Get_CloudUsersCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void Edit_CloudUserCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void Add_CloudServerCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
    public delegate void Get_CloudServersCompletedEventHandler(object sender, Get_CloudServersCompletedEventArgs e);
    public delegate void Edit_CloudServerCompletedEventHandler(object sender, Edit_CloudServerCompletedEventArgs e);
    public delegate void Check_ClientCheckNumberCompletedEventHandler(object sender, Check_ClientCheckNumberCompletedEventArgs e);
    public delegate void Check_ClientCheckCompletedEventHandler(object sender, Check_ClientCheckCompletedEventArgs e);
    public delegate void Add_ClientCheckCompletedEventHandler(object sender, Add_ClientCheckCompletedEventArgs e);
    public delegate void Modify_ClientCheckCompletedEventHandler(object sender, Modify_ClientCheckCompletedEventArgs e);
    public delegate void Get_ClientCheckPWDCompletedEventHandler(object sender, Get_ClientCheckPWDCompletedEventArgs e);
    public delegate void GET_WEBJxcCompletedEventHandler(object sender, GET_WEBJxcCompletedEventArgs e);

    /// <summary>The result of an asynchronous call: the call's return values in order.</summary>
    public class Service1CompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// The call's values in the order the protocol returns them: the return value first, then
        /// the out and ref parameters.
        /// </summary>
        private readonly object[] results;
        internal Service1CompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// RaiseExceptionIfNecessary throws a TargetInvocationException wrapping Error if the call
        /// failed, or an InvalidOperationException if it was cancelled, so a value is read only
        /// from a completed call. An index out of range also throws.
        /// </summary>
        protected object Result(int i) {
            this.RaiseExceptionIfNecessary();
            return this.results[i];
        }
    }
    /// <summary>
    /// Adds nothing to its base; the separate type gives each completed event its own argument
    /// type.
    /// </summary>
    public class Get_CloudServersCompletedEventArgs : Service1CompletedEventArgs {
        internal Get_CloudServersCompletedEventArgs(object[] r, Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    public class Edit_CloudServerCompletedEventArgs : Service1CompletedEventArgs {
        internal Edit_CloudServerCompletedEventArgs(object[] r, Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    public class Check_ClientCheckNumberCompletedEventArgs : Service1CompletedEventArgs {
        internal Check_ClientCheckNumberCompletedEventArgs(object[] r, Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    public class Check_ClientCheckCompletedEventArgs : Service1CompletedEventArgs {
        internal Check_ClientCheckCompletedEventArgs(object[] r, Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    public class Add_ClientCheckCompletedEventArgs : Service1CompletedEventArgs {
        internal Add_ClientCheckCompletedEventArgs(object[] r, Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    public class Modify_ClientCheckCompletedEventArgs : Service1CompletedEventArgs {
        internal Modify_ClientCheckCompletedEventArgs(object[] r, Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    public class Get_ClientCheckPWDCompletedEventArgs : Service1CompletedEventArgs {
        internal Get_ClientCheckPWDCompletedEventArgs(object[] r, Exception e, bool c, object u) : base(r, e, c, u) { }
    }
    public class GET_WEBJxcCompletedEventArgs : Service1CompletedEventArgs {
        internal GET_WEBJxcCompletedEventArgs(object[] r, Exception e, bool c, object u) : base(r, e, c, u) { }
    }

    [Serializable]
    [XmlType(Namespace="http://tempuri.org/")]
    public partial class o_CloudServer {
    }

    [Serializable]
    [XmlType(Namespace="http://tempuri.org/")]
    public partial class o_WEBJxc {
    }

    [Serializable]
    [XmlType(Namespace="http://tempuri.org/")]
    public partial class os_WEBJxc {
        /// <summary>
        /// XmlSerializer writes this as an element named objs with one child per o_WEBJxc; a null
        /// array is left out.
        /// </summary>
        public o_WEBJxc[] objs;
    }

    /// <summary>The mobile-payment parameters the service hands out: the maker's public ones and the shop's own.</summary>
    [Serializable]
    [XmlType(Namespace="http://tempuri.org/")]
    public partial class o_PaySetAll {
        /// <summary>
        /// Either part stays null when the response has no matching element, so readers must check
        /// both.
        /// </summary>
        public o_PaySetPublic oPublic;
        public o_PaySet oPaySet;
    }

    [Serializable]
    [XmlType(Namespace="http://tempuri.org/")]
    public partial class o_PaySetPublic {
        /// <summary>
        /// XmlSerializer maps each public field to an element of the same name in this namespace.
        /// Renaming a field changes what is read and written, and it no longer matches the service.
        /// </summary>
        public string wx应用AppID;
        public string wx商户号;
        public string wx商户支付秘钥;
        public string ali开发者AppID;
        public string ali系统商PID;
        public string ali开发者私钥;
        public string ali支付宝公钥;
    }

    [Serializable]
    [XmlType(Namespace="http://tempuri.org/")]
    public partial class o_PaySet {
        /// <summary>
        /// Stored as an int, not a bool, as the service sends it; its values are not interpreted
        /// here.
        /// </summary>
        public int wx已停用;
        public string wx子商户账号;
        public int ali已停用;
        public string aliAppAuthToken;
        public string ali子商户PID;
    }
}
