/*
 * Declares part of a SOAP web service client proxy derived from SoapHttpClientProtocol, holding
 * one public completion event per service operation. The operations cover cloud users, cloud
 * servers and client checks, and each event is typed by its own handler delegate declared outside
 * this class.
 */
namespace Frame.Service1.Web1
{
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    public partial class Service1 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public event Add_CloudUserCompletedEventHandler Add_CloudUserCompleted;
        
        public event Get_CloudUsersCompletedEventHandler Get_CloudUsersCompleted;
        
        public event Edit_CloudUserCompletedEventHandler Edit_CloudUserCompleted;
        
        /// <summary>
        /// The cloud server events mirror the cloud user events above, with the same Add, Get and
        /// Edit operations.
        /// </summary>
        public event Add_CloudServerCompletedEventHandler Add_CloudServerCompleted;
        
        public event Get_CloudServersCompletedEventHandler Get_CloudServersCompleted;
        
        public event Edit_CloudServerCompletedEventHandler Edit_CloudServerCompleted;
        
        /// <summary>
        /// Check_ClientCheckNumber and Check_ClientCheck are separate events, so a handler attached
        /// to one never receives the other's notifications.
        /// </summary>
        public event Check_ClientCheckNumberCompletedEventHandler Check_ClientCheckNumberCompleted;
        
        public event Check_ClientCheckCompletedEventHandler Check_ClientCheckCompleted;
        
        public event Add_ClientCheckCompletedEventHandler Add_ClientCheckCompleted;
        
        public event Modify_ClientCheckCompletedEventHandler Modify_ClientCheckCompleted;
    }
}
