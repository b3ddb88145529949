#pragma warning disable 1591

namespace Frame.Service1.Web1 {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    public partial class Service1 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void QueryXuanChuanAsync(string cond, string str_Err, object userState) {
            if ((this.QueryXuanChuanOperationCompleted == null)) {
                this.QueryXuanChuanOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryXuanChuanOperationCompleted);
            }
            this.InvokeAsync("QueryXuanChuan", new object[] {
                        cond,
                        str_Err}, this.QueryXuanChuanOperationCompleted, userState);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnQueryXuanChuanOperationCompleted(object arg) {
            if ((this.bl != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.bl(this, new QueryXuanChuanCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/addXuanChuan", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void addXuanChuan(o_XuanChuan xuanChuan, ref string str_Err) {
            object[] results = this.Invoke("addXuanChuan", new object[] {
                        xuanChuan,
                        str_Err});
            str_Err = ((string)(results[0]));
        }

        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void addXuanChuanAsync(o_XuanChuan xuanChuan, string str_Err) {
            this.addXuanChuanAsync(xuanChuan, str_Err, null);
        }

        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void addXuanChuanAsync(o_XuanChuan xuanChuan, string str_Err, object userState) {
            if ((this.addXuanChuanOperationCompleted == null)) {
                this.addXuanChuanOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddXuanChuanOperationCompleted);
            }
            this.InvokeAsync("addXuanChuan", new object[] {
                        xuanChuan,
                        str_Err}, this.addXuanChuanOperationCompleted, userState);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnaddXuanChuanOperationCompleted(object arg) {
            if ((this.bm != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.bm(this, new addXuanChuanCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/editXuanChuan", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void editXuanChuan(o_XuanChuan xuanChuan, ref string str_Err) {
            object[] results = this.Invoke("editXuanChuan", new object[] {
                        xuanChuan,
                        str_Err});
            str_Err = ((string)(results[0]));
        }

        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void editXuanChuanAsync(o_XuanChuan xuanChuan, string str_Err) {
            this.editXuanChuanAsync(xuanChuan, str_Err, null);
        }

        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void editXuanChuanAsync(o_XuanChuan xuanChuan, string str_Err, object userState) {
            if ((this.editXuanChuanOperationCompleted == null)) {
                this.editXuanChuanOperationCompleted = new System.Threading.SendOrPostCallback(this.OneditXuanChuanOperationCompleted);
            }
            this.InvokeAsync("editXuanChuan", new object[] {
                        xuanChuan,
                        str_Err}, this.editXuanChuanOperationCompleted, userState);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OneditXuanChuanOperationCompleted(object arg) {
            if ((this.bn != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.bn(this, new editXuanChuanCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/querySoftXuanChuan", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public o_XuanChuan querySoftXuanChuan(string str_leibie) {
            object[] results = this.Invoke("querySoftXuanChuan", new object[] {
                        str_leibie});
            return ((o_XuanChuan)(results[0]));
        }

        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void querySoftXuanChuanAsync(string str_leibie) {
            this.querySoftXuanChuanAsync(str_leibie, null);
        }

        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void querySoftXuanChuanAsync(string str_leibie, object userState) {
            if ((this.querySoftXuanChuanOperationCompleted == null)) {
                this.querySoftXuanChuanOperationCompleted = new System.Threading.SendOrPostCallback(this.OnquerySoftXuanChuanOperationCompleted);
            }
            this.InvokeAsync("querySoftXuanChuan", new object[] {
                        str_leibie}, this.querySoftXuanChuanOperationCompleted, userState);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnquerySoftXuanChuanOperationCompleted(object arg) {
            if ((this.bo != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.bo(this, new querySoftXuanChuanCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/querySoftXuanChuanDateTime", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public o_XuanChuan querySoftXuanChuanDateTime(string str_leibie, System.DateTime dt) {
            object[] results = this.Invoke("querySoftXuanChuanDateTime", new object[] {
                        str_leibie,
                        dt});
            return ((o_XuanChuan)(results[0]));
        }

        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void querySoftXuanChuanDateTimeAsync(string str_leibie, System.DateTime dt) {
            this.querySoftXuanChuanDateTimeAsync(str_leibie, dt, null);
        }

        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void querySoftXuanChuanDateTimeAsync(string str_leibie, System.DateTime dt, object userState) {
            if ((this.querySoftXuanChuanDateTimeOperationCompleted == null)) {
                this.querySoftXuanChuanDateTimeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnquerySoftXuanChuanDateTimeOperationCompleted);
            }
            this.InvokeAsync("querySoftXuanChuanDateTime", new object[] {
                        str_leibie,
                        dt}, this.querySoftXuanChuanDateTimeOperationCompleted, userState);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnquerySoftXuanChuanDateTimeOperationCompleted(object arg) {
            if ((this.bp != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.bp(this, new querySoftXuanChuanDateTimeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Query_SimpleService", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public os_SimpleService Query_SimpleService(string cond, ref string str_Err) {
            object[] results = this.Invoke("Query_SimpleService", new object[] {
                        cond,
                        str_Err});
            str_Err = ((string)(results[1]));
            return ((os_SimpleService)(results[0]));
        }

        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Query_SimpleServiceAsync(string cond, string str_Err) {
            this.Query_SimpleServiceAsync(cond, str_Err, null);
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Query_SimpleServiceAsync(string cond, string str_Err, object userState) {
            if ((this.Query_SimpleServiceOperationCompleted == null)) {
                this.Query_SimpleServiceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQuery_SimpleServiceOperationCompleted);
            }
            this.InvokeAsync("Query_SimpleService", new object[] {
                        cond,
                        str_Err}, this.Query_SimpleServiceOperationCompleted, userState);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnQuery_SimpleServiceOperationCompleted(object arg) {
            if ((this.bq != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.bq(this, new Query_SimpleServiceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Add_SimpleService", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Add_SimpleService(o_SimpleService oSimpleService) {
            object[] results = this.Invoke("Add_SimpleService", new object[] {
                        oSimpleService});
            return ((string)(results[0]));
        }

        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Add_SimpleServiceAsync(o_SimpleService oSimpleService) {
            this.Add_SimpleServiceAsync(oSimpleService, null);
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Add_SimpleServiceAsync(o_SimpleService oSimpleService, object userState) {
            if ((this.Add_SimpleServiceOperationCompleted == null)) {
                this.Add_SimpleServiceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAdd_SimpleServiceOperationCompleted);
            }
            this.InvokeAsync("Add_SimpleService", new object[] {
                        oSimpleService}, this.Add_SimpleServiceOperationCompleted, userState);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnAdd_SimpleServiceOperationCompleted(object arg) {
            if ((this.bt != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.bt(this, new Add_SimpleServiceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Modify_SimpleService", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Modify_SimpleService(o_SimpleService oSimpleService) {
            object[] results = this.Invoke("Modify_SimpleService", new object[] {
                        oSimpleService});
            return ((string)(results[0]));
        }

        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Modify_SimpleServiceAsync(o_SimpleService oSimpleService) {
            this.Modify_SimpleServiceAsync(oSimpleService, null);
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Modify_SimpleServiceAsync(o_SimpleService oSimpleService, object userState) {
            if ((this.Modify_SimpleServiceOperationCompleted == null)) {
                this.Modify_SimpleServiceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnModify_SimpleServiceOperationCompleted);
            }
            this.InvokeAsync("Modify_SimpleService", new object[] {
                        oSimpleService}, this.Modify_SimpleServiceOperationCompleted, userState);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnModify_SimpleServiceOperationCompleted(object arg) {
            if ((this.bu != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.bu(this, new Modify_SimpleServiceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Check_WenXinZhiFu", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Check_WenXinZhiFu(string cardName, string passWord) {
            object[] results = this.Invoke("Check_WenXinZhiFu", new object[] {
                        cardName,
                        passWord});
            return ((string)(results[0]));
        }

        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Check_WenXinZhiFuAsync(string cardName, string passWord) {
            this.Check_WenXinZhiFuAsync(cardName, passWord, null);
        }
    }
}

#pragma warning restore 1591
