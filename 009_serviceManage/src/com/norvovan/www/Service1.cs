namespace service_Manage.com.norvovan.www {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2558.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="Service1Soap", Namespace="http://tempuri.org/")]
    public partial class Service1 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public event Add_SimpleServiceCompletedEventHandler Add_SimpleServiceCompleted {
            add {
                Add_SimpleServiceCompletedEventHandler current = this.bk;
                Add_SimpleServiceCompletedEventHandler previous;
                do {
                    previous = current;
                    Add_SimpleServiceCompletedEventHandler combined = ((Add_SimpleServiceCompletedEventHandler)(System.Delegate.Combine(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange<Add_SimpleServiceCompletedEventHandler>(ref this.bk, combined, previous);
                } while (((object)(current) != (object)(previous)));
            }
            remove {
                Add_SimpleServiceCompletedEventHandler current = this.bk;
                Add_SimpleServiceCompletedEventHandler previous;
                do {
                    previous = current;
                    Add_SimpleServiceCompletedEventHandler reduced = ((Add_SimpleServiceCompletedEventHandler)(System.Delegate.Remove(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange<Add_SimpleServiceCompletedEventHandler>(ref this.bk, reduced, previous);
                } while (((object)(current) != (object)(previous)));
            }
        }
        
        public event Modify_SimpleServiceCompletedEventHandler Modify_SimpleServiceCompleted {
            add {
                Modify_SimpleServiceCompletedEventHandler current = this.bl;
                Modify_SimpleServiceCompletedEventHandler previous;
                do {
                    previous = current;
                    Modify_SimpleServiceCompletedEventHandler combined = ((Modify_SimpleServiceCompletedEventHandler)(System.Delegate.Combine(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange<Modify_SimpleServiceCompletedEventHandler>(ref this.bl, combined, previous);
                } while (((object)(current) != (object)(previous)));
            }
            remove {
                Modify_SimpleServiceCompletedEventHandler current = this.bl;
                Modify_SimpleServiceCompletedEventHandler previous;
                do {
                    previous = current;
                    Modify_SimpleServiceCompletedEventHandler reduced = ((Modify_SimpleServiceCompletedEventHandler)(System.Delegate.Remove(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange<Modify_SimpleServiceCompletedEventHandler>(ref this.bl, reduced, previous);
                } while (((object)(current) != (object)(previous)));
            }
        }
        
        public event Check_WenXinZhiFuCompletedEventHandler Check_WenXinZhiFuCompleted {
            add {
                Check_WenXinZhiFuCompletedEventHandler current = this.bm;
                Check_WenXinZhiFuCompletedEventHandler previous;
                do {
                    previous = current;
                    Check_WenXinZhiFuCompletedEventHandler combined = ((Check_WenXinZhiFuCompletedEventHandler)(System.Delegate.Combine(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange<Check_WenXinZhiFuCompletedEventHandler>(ref this.bm, combined, previous);
                } while (((object)(current) != (object)(previous)));
            }
            remove {
                Check_WenXinZhiFuCompletedEventHandler current = this.bm;
                Check_WenXinZhiFuCompletedEventHandler previous;
                do {
                    previous = current;
                    Check_WenXinZhiFuCompletedEventHandler reduced = ((Check_WenXinZhiFuCompletedEventHandler)(System.Delegate.Remove(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange<Check_WenXinZhiFuCompletedEventHandler>(ref this.bm, reduced, previous);
                } while (((object)(current) != (object)(previous)));
            }
        }
        
        public event Get_CardGameServerIPCompletedEventHandler Get_CardGameServerIPCompleted {
            add {
                Get_CardGameServerIPCompletedEventHandler current = this.bn;
                Get_CardGameServerIPCompletedEventHandler previous;
                do {
                    previous = current;
                    Get_CardGameServerIPCompletedEventHandler combined = ((Get_CardGameServerIPCompletedEventHandler)(System.Delegate.Combine(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange<Get_CardGameServerIPCompletedEventHandler>(ref this.bn, combined, previous);
                } while (((object)(current) != (object)(previous)));
            }
            remove {
                Get_CardGameServerIPCompletedEventHandler current = this.bn;
                Get_CardGameServerIPCompletedEventHandler previous;
                do {
                    previous = current;
                    Get_CardGameServerIPCompletedEventHandler reduced = ((Get_CardGameServerIPCompletedEventHandler)(System.Delegate.Remove(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange<Get_CardGameServerIPCompletedEventHandler>(ref this.bn, reduced, previous);
                } while (((object)(current) != (object)(previous)));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetIP", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SetIP(string userName, string passWord) {
            object[] results = this.Invoke("SetIP", new object[] {
                        userName,
                        passWord});
            return ((string)(results[0]));
        }
        
        public void SetIPAsync(string userName, string passWord) {
            this.SetIPAsync(userName, passWord, null);
        }
        
        public void SetIPAsync(string userName, string passWord, object userState) {
            if ((this.SetIPOperationCompleted == null)) {
                this.SetIPOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetIPOperationCompleted);
            }
            this.InvokeAsync("SetIP", new object[] {
                        userName,
                        passWord}, this.SetIPOperationCompleted, userState);
        }
        
        private void OnSetIPOperationCompleted(object arg) {
            if ((this.n != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.n(this, new SetIPCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetIP", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetIP(string userName, string passWord) {
            object[] results = this.Invoke("GetIP", new object[] {
                        userName,
                        passWord});
            return ((string)(results[0]));
        }
        
        public void GetIPAsync(string userName, string passWord) {
            this.GetIPAsync(userName, passWord, null);
        }
        
        public void GetIPAsync(string userName, string passWord, object userState) {
            if ((this.GetIPOperationCompleted == null)) {
                this.GetIPOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetIPOperationCompleted);
            }
            this.InvokeAsync("GetIP", new object[] {
                        userName,
                        passWord}, this.GetIPOperationCompleted, userState);
        }
        
        private void OnGetIPOperationCompleted(object arg) {
            if ((this.p != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.p(this, new GetIPCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetIP2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetIP2(string userName, string passWord, ref string str_Err) {
            object[] results = this.Invoke("SetIP2", new object[] {
                        userName,
                        passWord,
                        str_Err});
            str_Err = ((string)(results[0]));
        }
        
        public void SetIP2Async(string userName, string passWord, string str_Err) {
            this.SetIP2Async(userName, passWord, str_Err, null);
        }
        
        public void SetIP2Async(string userName, string passWord, string str_Err, object userState) {
            if ((this.SetIP2OperationCompleted == null)) {
                this.SetIP2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetIP2OperationCompleted);
            }
            this.InvokeAsync("SetIP2", new object[] {
                        userName,
                        passWord,
                        str_Err}, this.SetIP2OperationCompleted, userState);
        }
        
        private void OnSetIP2OperationCompleted(object arg) {
            if ((this.q != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.q(this, new SetIP2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetIP2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetIP2(string userName, string passWord, ref string str_Err) {
            object[] results = this.Invoke("GetIP2", new object[] {
                        userName,
                        passWord,
                        str_Err});
            str_Err = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        public void GetIP2Async(string userName, string passWord, string str_Err) {
            this.GetIP2Async(userName, passWord, str_Err, null);
        }
        
        public void GetIP2Async(string userName, string passWord, string str_Err, object userState) {
            if ((this.GetIP2OperationCompleted == null)) {
                this.GetIP2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetIP2OperationCompleted);
            }
            this.InvokeAsync("GetIP2", new object[] {
                        userName,
                        passWord,
                        str_Err}, this.GetIP2OperationCompleted, userState);
        }
        
        private void OnGetIP2OperationCompleted(object arg) {
            if ((this.r != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.r(this, new GetIP2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetIP_New", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetIP_New(string userName, string passWord, string str_IP, ref string str_Err) {
            object[] results = this.Invoke("SetIP_New", new object[] {
                        userName,
                        passWord,
                        str_IP,
                        str_Err});
            str_Err = ((string)(results[0]));
        }
        
        public void SetIP_NewAsync(string userName, string passWord, string str_IP, string str_Err) {
            this.SetIP_NewAsync(userName, passWord, str_IP, str_Err, null);
        }
        
        public void SetIP_NewAsync(string userName, string passWord, string str_IP, string str_Err, object userState) {
            if ((this.SetIP_NewOperationCompleted == null)) {
                this.SetIP_NewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetIP_NewOperationCompleted);
            }
            this.InvokeAsync("SetIP_New", new object[] {
                        userName,
                        passWord,
                        str_IP,
                        str_Err}, this.SetIP_NewOperationCompleted, userState);
        }
        
        private void OnSetIP_NewOperationCompleted(object arg) {
            if ((this.t != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.t(this, new SetIP_NewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
