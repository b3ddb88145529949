/*
 * Service1 is a SOAP client proxy built on SoapHttpClientProtocol. Each remote operation appears
 * in two forms. The blocking method calls Invoke and casts entries of the returned object array.
 * The Async overloads call InvokeAsync with a lazily created SendOrPostCallback. When an async
 * call finishes, the matching private On...Completed method copies the InvokeCompletedEventArgs
 * into an operation-specific event args object and passes it to a delegate field, but only when
 * that field is set. Ref parameters are sent in the request and then overwritten from the results
 * array, and the blocking and async members of one operation pass the same name string, so the two
 * must be changed together.
 */
namespace Frame.Service1.Web1
{
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class Service1 : System.Web.Services.Protocols.SoapHttpClientProtocol {
		
		/// <remarks/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void EditWEJxcAsync(o_WEBJxc webjxc, string str_Err, object userState) {
            // The callback is built on first use and stored in the field, so later EditWEJxcAsync
            // calls reuse the same SendOrPostCallback instead of allocating a new one each time.
            if ((this.EditWEJxcOperationCompleted == null)) {
                this.EditWEJxcOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEditWEJxcOperationCompleted);
            }
            // Arguments go in parameter order, webjxc then str_Err. InvokeAsync returns at once,
            // and the reply reaches OnEditWEJxcOperationCompleted through the stored callback.
            // userState is carried into the completion args so a caller can match each reply to
            // its request.
            this.InvokeAsync("dA3l23Jkn7J1OLO0UXk", new object[] {
                        webjxc,
                        str_Err}, this.EditWEJxcOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the async edit call completes. It copies Results, Error, Cancelled and
        /// UserState from the base class's args into an EditWEJxcCompletedEventArgs without
        /// inspecting any of them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnEditWEJxcOperationCompleted(object arg) {
            // When bd is null the method does nothing, so neither the reply nor any Error it
            // carries is passed on.
            if ((this.bd != null)) {
                // The callback was registered through InvokeAsync, which hands it an
                // InvokeCompletedEventArgs, so this cast matches what the base class supplies.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.bd(this, new EditWEJxcCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/WebJxc_Client_QueryItems", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public o_WebJxc_PhoneItem[] WebJxc_Client_QueryItems(string cardName) {
            // Invoke blocks until the response arrives. A SOAP fault or transport failure surfaces
            // as an exception here, so the cast below runs only after a successful reply.
            object[] results = this.Invoke("da10Yl5JJ8P0NLQYnzg", new object[] {
                        cardName});
            // results[0] holds the deserialized return value. If that element is null, the cast
            // yields a null array rather than throwing, so callers must allow for null as well as
            // an empty array.
            return ((o_WebJxc_PhoneItem[])(results[0]));
        }
        
        /// <remarks/>

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void WebJxc_Client_QueryItemsAsync(string cardName) {
			// Forwards with a null userState, so the completion args for this call carry no caller
			// token.
			this.WebJxc_Client_QueryItemsAsync(cardName, null);
		}
		
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void WebJxc_Client_QueryItemsAsync(string cardName, object userState) {
            // The callback is created lazily, in the same way as for the other operations, and
            // then reused.
            if ((this.WebJxc_Client_QueryItemsOperationCompleted == null)) {
                this.WebJxc_Client_QueryItemsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWebJxc_Client_QueryItemsOperationCompleted);
            }
            // Uses the same name string as the blocking WebJxc_Client_QueryItems, with cardName as
            // the only argument.
            this.InvokeAsync("da10Yl5JJ8P0NLQYnzg", new object[] {
                        cardName}, this.WebJxc_Client_QueryItemsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completed call in WebJxc_Client_QueryItemsCompletedEventArgs. The item array
        /// sits at Results[0], in the same position as in the blocking version.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnWebJxc_Client_QueryItemsOperationCompleted(object arg) {
            // The completion is passed on only when be is non-null; otherwise the result is
            // discarded.
            if ((this.be != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.be(this, new WebJxc_Client_QueryItemsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/WebJxc_Client_RemoveItem", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string WebJxc_Client_RemoveItem(string cardName, string PhoneNumber) {
            // The two arguments go in order, cardName then PhoneNumber, matching the method
            // signature. The reply's first result is the server's string answer.
            object[] results = this.Invoke("MU0lCyz4vrBfsnxPSj0", new object[] {
                        cardName,
                        PhoneNumber});
            // A null result element casts to a null string, so callers must handle null as well as
            // the empty string.
            return ((string)(results[0]));
        }
        
        /// <remarks/>

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void WebJxc_Client_RemoveItemAsync(string cardName, string PhoneNumber) {
			// A null userState is supplied, so the caller gets no token back in the completion
			// args.
			this.WebJxc_Client_RemoveItemAsync(cardName, PhoneNumber, null);
		}
		
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void WebJxc_Client_RemoveItemAsync(string cardName, string PhoneNumber, object userState) {
            // The callback is set up once and reused by every later remove call.
            if ((this.WebJxc_Client_RemoveItemOperationCompleted == null)) {
                this.WebJxc_Client_RemoveItemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWebJxc_Client_RemoveItemOperationCompleted);
            }
            // Argument order must match the blocking method because both send the same name string
            // to the same operation.
            this.InvokeAsync("MU0lCyz4vrBfsnxPSj0", new object[] {
                        cardName,
                        PhoneNumber}, this.WebJxc_Client_RemoveItemOperationCompleted, userState);
        }
        
        /// <summary>
        /// Copies the base completion data into WebJxc_Client_RemoveItemCompletedEventArgs for the
        /// delegate in bf.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnWebJxc_Client_RemoveItemOperationCompleted(object arg) {
            // If bf is null, the remove result and any error are not delivered anywhere.
            if ((this.bf != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.bf(this, new WebJxc_Client_RemoveItemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MobileServiceInformation", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void MobileServiceInformation(string cardName, string cardPassword, ref string str_Err, ref string str_IP, ref string str_Port) {
            // The three ref strings are sent with the request, so their current values go to the
            // server as inputs alongside cardName and cardPassword.
            object[] results = this.Invoke("QgLFSqZQ91UZZG5ADYD", new object[] {
                        cardName,
                        cardPassword,
                        str_Err,
                        str_IP,
                        str_Port});
            // With a void return, the results array holds only the ref parameters, in declaration
            // order. For a three-element reply, results[0] becomes str_Err, results[1] str_IP and
            // results[2] str_Port.
            str_Err = ((string)(results[0]));
            str_IP = ((string)(results[1]));
            str_Port = ((string)(results[2]));
        }
        
        /// <remarks/>

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void MobileServiceInformationAsync(string cardName, string cardPassword, string str_Err, string str_IP, string str_Port) {
			// The async form takes the ref values by value. Updated strings come back only inside
			// the completion args' Results, never through these parameters.
			this.MobileServiceInformationAsync(cardName, cardPassword, str_Err, str_IP, str_Port, null);
		}
		
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void MobileServiceInformationAsync(string cardName, string cardPassword, string str_Err, string str_IP, string str_Port, object userState) {
            // The callback is created on first use and kept for every later
            // MobileServiceInformationAsync call.
            if ((this.MobileServiceInformationOperationCompleted == null)) {
                this.MobileServiceInformationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMobileServiceInformationOperationCompleted);
            }
            // Sends the five values in the same order as the blocking method, so the reply's
            // Results follow the same str_Err, str_IP, str_Port layout.
            this.InvokeAsync("QgLFSqZQ91UZZG5ADYD", new object[] {
                        cardName,
                        cardPassword,
                        str_Err,
                        str_IP,
                        str_Port}, this.MobileServiceInformationOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the outcome in MobileServiceInformationCompletedEventArgs. The three returned
        /// strings are at Results[0] to Results[2].
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnMobileServiceInformationOperationCompleted(object arg) {
            // The completion is passed on only when bg is set.
            if ((this.bg != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.bg(this, new MobileServiceInformationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/WebJxc_Client_Login", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string WebJxc_Client_Login(string cardName, string PhoneNumber) {
            // cardName and PhoneNumber are sent in that order, and the reply's first result is
            // returned as a string.
            object[] results = this.Invoke("M1HFSkbiljrf4IL9YW9", new object[] {
                        cardName,
                        PhoneNumber});
            // A missing or null result comes back as null rather than throwing.
            return ((string)(results[0]));
        }
        
        /// <remarks/>

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void WebJxc_Client_LoginAsync(string cardName, string PhoneNumber) {
			// Forwards with a null userState.
			this.WebJxc_Client_LoginAsync(cardName, PhoneNumber, null);
		}
		
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void WebJxc_Client_LoginAsync(string cardName, string PhoneNumber, object userState) {
            // The login completion callback is built once and stored for reuse.
            if ((this.WebJxc_Client_LoginOperationCompleted == null)) {
                this.WebJxc_Client_LoginOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWebJxc_Client_LoginOperationCompleted);
            }
            // Shares its name string with WebJxc_Client_Login, so renaming one without the other
            // splits the pair.
            this.InvokeAsync("M1HFSkbiljrf4IL9YW9", new object[] {
                        cardName,
                        PhoneNumber}, this.WebJxc_Client_LoginOperationCompleted, userState);
        }
        
        /// <summary>
        /// Repackages the base args as WebJxc_Client_LoginCompletedEventArgs for bh.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnWebJxc_Client_LoginOperationCompleted(object arg) {
            // Nothing is reported when bh is null.
            if ((this.bh != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.bh(this, new WebJxc_Client_LoginCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/WebJxc_ConnectInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public os_WEBJxc WebJxc_ConnectInfo(string cardName, string cardPassword, ref string str_Err) {
            // str_Err is sent as an input together with the card name and password, and is
            // rewritten from the reply.
            object[] results = this.Invoke("MyQ6LG8EKwfpUA9yWc0", new object[] {
                        cardName,
                        cardPassword,
                        str_Err});
            // Because this method has a return value, the return occupies results[0] and the ref
            // str_Err moves to results[1]. Swapping these two indexes would feed an os_WEBJxc into
            // a string cast and throw InvalidCastException.
            str_Err = ((string)(results[1]));
            // The return object sits at results[0]; a null element gives a null os_WEBJxc.
            return ((os_WEBJxc)(results[0]));
        }
        
        /// <remarks/>

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void WebJxc_ConnectInfoAsync(string cardName, string cardPassword, string str_Err) {
			// str_Err is passed by value here. Its updated value arrives only in the completion
			// Results, at index 1 after the return value.
			this.WebJxc_ConnectInfoAsync(cardName, cardPassword, str_Err, null);
		}
		
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void WebJxc_ConnectInfoAsync(string cardName, string cardPassword, string str_Err, object userState) {
            // The callback is created lazily and reused.
            if ((this.WebJxc_ConnectInfoOperationCompleted == null)) {
                this.WebJxc_ConnectInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWebJxc_ConnectInfoOperationCompleted);
            }
            // Same argument order as the blocking call: cardName, cardPassword, str_Err.
            this.InvokeAsync("MyQ6LG8EKwfpUA9yWc0", new object[] {
                        cardName,
                        cardPassword,
                        str_Err}, this.WebJxc_ConnectInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completed call in WebJxc_ConnectInfoCompletedEventArgs, with the same
        /// return-then-ref layout in Results.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnWebJxc_ConnectInfoOperationCompleted(object arg) {
            // The result is delivered only when bi is non-null.
            if ((this.bi != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.bi(this, new WebJxc_ConnectInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Get_DownLoadURL", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Get_DownLoadURL(string str_type) {
            // str_type is the single argument, and the reply's first result is returned as a
            // string.
            object[] results = this.Invoke("dylOhU4qykRjAosqblV", new object[] {
                        str_type});
            // A null result element casts to a null string.
            return ((string)(results[0]));
        }
        
        /// <remarks/>

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Get_DownLoadURLAsync(string str_type) {
			// Uses a null userState.
			this.Get_DownLoadURLAsync(str_type, null);
		}
		
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Get_DownLoadURLAsync(string str_type, object userState) {
            // The callback is created on the first call and reused afterwards.
            if ((this.Get_DownLoadURLOperationCompleted == null)) {
                this.Get_DownLoadURLOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGet_DownLoadURLOperationCompleted);
            }
            // Shares its name string with Get_DownLoadURL.
            this.InvokeAsync("dylOhU4qykRjAosqblV", new object[] {
                        str_type}, this.Get_DownLoadURLOperationCompleted, userState);
        }
        
        /// <summary>
        /// Copies the base completion data into Get_DownLoadURLCompletedEventArgs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnGet_DownLoadURLOperationCompleted(object arg) {
            // Skipped entirely when bj is null.
            if ((this.bj != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.bj(this, new Get_DownLoadURLCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Get_TestMsg", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Get_TestMsg(string part1, string sNumber) {
            // part1 and sNumber are sent in that order.
            object[] results = this.Invoke("s1uvyU3mDmDlwURktXz", new object[] {
                        part1,
                        sNumber});
            // The string result comes from results[0] and may be null.
            return ((string)(results[0]));
        }
        
        /// <remarks/>

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Get_TestMsgAsync(string part1, string sNumber) {
			// Forwards with a null userState.
			this.Get_TestMsgAsync(part1, sNumber, null);
		}
		
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Get_TestMsgAsync(string part1, string sNumber, object userState) {
            // The callback is built once per proxy instance.
            if ((this.Get_TestMsgOperationCompleted == null)) {
                this.Get_TestMsgOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGet_TestMsgOperationCompleted);
            }
            // Must keep the same argument order as Get_TestMsg, since both target one operation.
            this.InvokeAsync("s1uvyU3mDmDlwURktXz", new object[] {
                        part1,
                        sNumber}, this.Get_TestMsgOperationCompleted, userState);
        }
        
        /// <summary>
        /// Repackages the base args as Get_TestMsgCompletedEventArgs for bk.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnGet_TestMsgOperationCompleted(object arg) {
            // Nothing is passed on unless bk is set.
            if ((this.bk != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.bk(this, new Get_TestMsgCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/QueryXuanChuan", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public os_XuanChuan QueryXuanChuan(string cond, ref string str_Err) {
            // cond and the current str_Err are sent; str_Err is overwritten from the reply.
            object[] results = this.Invoke("bzMxLNssygI8WJu285w", new object[] {
                        cond,
                        str_Err});
            // Uses the same layout as WebJxc_ConnectInfo: the return value is at index 0 and the
            // ref string at index 1.
            str_Err = ((string)(results[1]));
            // A null return element gives a null os_XuanChuan rather than an exception.
            return ((os_XuanChuan)(results[0]));
        }
        
        /// <remarks/>

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void QueryXuanChuanAsync(string cond, string str_Err) {
			// Passes str_Err by value with a null userState, so the updated error text is
			// available only from the completion results.
			this.QueryXuanChuanAsync(cond, str_Err, null);
		}
	}
}
