using System.Web.Services;
using System.Web.Services.Protocols;

namespace Parameters.norvovan
{
    /// <summary>
    /// Client of the maker's usage-statistics web service (first-install report). Its address is the
    /// setting Parameters_norvovan_MyService; the caller may set Url and Timeout before calling.
    /// </summary>
    [WebServiceBinding(Name = "MyServiceSoap", Namespace = "http://tempuri.org/")]
    public class MyService : SoapHttpClientProtocol
    {
        public MyService()
        {
            this.Url = Parameters.Properties.Settings.Default.Parameters_norvovan_MyService;
        }

        /// <summary>Reports one installation; the service answers "" when it was taken, else the error text.</summary>
        [SoapDocumentMethod("http://tempuri.org/Update_Install", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string Update_Install(string str_用户号, string str_软件名称, string str_来源)
        {
            object[] results = this.Invoke("Update_Install", new object[] { str_用户号, str_软件名称, str_来源 });
            return (string)results[0];
        }
    }
}
