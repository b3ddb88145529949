/*
 * A SOAP client for the server-rental web service. The constructor takes the endpoint from the
 * application setting when one is present. Each call sends its arguments synchronously through
 * Invoke, with CertificationProxyValue as the header, and casts the first result element to the
 * return type. The XML-serialized classes below describe the header and the returned records.
 */
namespace service_Manage.com.norvovan.www.ServerRent {
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    // Proxy of the maker's rented-server web service, with the calls 009 makes. Its address is a
    // setting of the program (service_Manage.exe.config).
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServerRentSoap", Namespace="http://tempuri.org/")]
    public partial class ServerRent : System.Web.Services.Protocols.SoapHttpClientProtocol {

        public ServerRent() {
            // When the setting is missing or empty, Url is not assigned here.
            string url = System.Configuration.ConfigurationManager.AppSettings["service_Manage_com_norvovan_www_ServerRent"];
            if (!string.IsNullOrEmpty(url))
                this.Url = url;
        }

        /// <summary>
        /// Whatever this holds when a method runs is serialized as that call's SOAP header, because
        /// the SoapHeader attributes on the methods name this property.
        /// </summary>
        public CertificationProxy CertificationProxyValue { get; set; }

        [System.Web.Services.Protocols.SoapHeaderAttribute("CertificationProxyValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ServerRent_GetByServer", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServerRentInfo[] ServerRent_GetByServer(int 服务器ID) {
            // Invoke blocks until the response arrives and returns the response parts in order,
            // with the return value at index 0; a SOAP fault surfaces as an exception here.
            object[] results = this.Invoke("ServerRent_GetByServer", new object[] {
                        服务器ID});
            return ((ServerRentInfo[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapHeaderAttribute("CertificationProxyValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ServerDoc_Query", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public os_ALiYunServer ServerDoc_Query(string cond) {
            object[] results = this.Invoke("ServerDoc_Query", new object[] {
                        cond});
            return ((os_ALiYunServer)(results[0]));
        }

        [System.Web.Services.Protocols.SoapHeaderAttribute("CertificationProxyValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateDB_BackupInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateDB_BackupInfo(int 服务器ID, string DBName) {
            // No return value is read, so the only sign of success is the absence of an exception.
            this.Invoke("UpdateDB_BackupInfo", new object[] {
                        服务器ID,
                        DBName});
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/", IsNullable=false)]
    public partial class CertificationProxy : System.Web.Services.Protocols.SoapHeader {
        /// <summary>
        /// Key and CardName together form the credential header sent with each call.
        /// </summary>
        public string Key { get; set; }
        public string CardName { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class ServerRentInfo {
        public string CardName { get; set; }
        public int 备份方案ID { get; set; }
        public string DBName { get; set; }
        public int 服务器ID { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class o_ALiYunServer {
        public int 阿里云服务器ID { get; set; }
        public string 名称 { get; set; }
        public string 外网IP { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class os_ALiYunServer {
        /// <summary>
        /// The query result comes wrapped in one object whose objs array holds the matching
        /// servers.
        /// </summary>
        public o_ALiYunServer[] objs { get; set; }
    }
}
