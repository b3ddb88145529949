namespace Frame.Service1.Web1 {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    public partial class Service1 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private static void AddCompletedHandler<T>(ref T field, T value) where T : class {
            T current = field;
            T previous;
            do {
                previous = current;
                T combined = (T)(object)Delegate.Combine((Delegate)(object)previous, (Delegate)(object)value);
                current = System.Threading.Interlocked.CompareExchange<T>(ref field, combined, previous);
            } while ((object)current != (object)previous);
        }
        
        private static void RemoveCompletedHandler<T>(ref T field, T value) where T : class {
            T current = field;
            T previous;
            do {
                previous = current;
                T reduced = (T)(object)Delegate.Remove((Delegate)(object)previous, (Delegate)(object)value);
                current = System.Threading.Interlocked.CompareExchange<T>(ref field, reduced, previous);
            } while ((object)current != (object)previous);
        }
        
        /// <remarks/>
        public event Get_TestMsgCompletedEventHandler Get_TestMsgCompleted {
            add { AddCompletedHandler(ref bk, value); }
            remove { RemoveCompletedHandler(ref bk, value); }
        }
        
        /// <remarks/>
        public event QueryXuanChuanCompletedEventHandler QueryXuanChuanCompleted {
            add { AddCompletedHandler(ref bl, value); }
            remove { RemoveCompletedHandler(ref bl, value); }
        }
        
        /// <remarks/>
        public event addXuanChuanCompletedEventHandler addXuanChuanCompleted {
            add { AddCompletedHandler(ref bm, value); }
            remove { RemoveCompletedHandler(ref bm, value); }
        }
        
        /// <remarks/>
        public event editXuanChuanCompletedEventHandler editXuanChuanCompleted {
            add { AddCompletedHandler(ref bn, value); }
            remove { RemoveCompletedHandler(ref bn, value); }
        }
        
        /// <remarks/>
        public event querySoftXuanChuanCompletedEventHandler querySoftXuanChuanCompleted {
            add { AddCompletedHandler(ref bo, value); }
            remove { RemoveCompletedHandler(ref bo, value); }
        }
        
        /// <remarks/>
        public event querySoftXuanChuanDateTimeCompletedEventHandler querySoftXuanChuanDateTimeCompleted {
            add { AddCompletedHandler(ref bp, value); }
            remove { RemoveCompletedHandler(ref bp, value); }
        }
        
        /// <remarks/>
        public event Query_SimpleServiceCompletedEventHandler Query_SimpleServiceCompleted {
            add { AddCompletedHandler(ref bq, value); }
            remove { RemoveCompletedHandler(ref bq, value); }
        }
        
        /// <remarks/>
        public event Add_SimpleServiceCompletedEventHandler Add_SimpleServiceCompleted {
            add { AddCompletedHandler(ref bt, value); }
            remove { RemoveCompletedHandler(ref bt, value); }
        }
        
        /// <remarks/>
        public event Modify_SimpleServiceCompletedEventHandler Modify_SimpleServiceCompleted {
            add { AddCompletedHandler(ref bu, value); }
            remove { RemoveCompletedHandler(ref bu, value); }
        }
        
        /// <remarks/>
        public event Check_WenXinZhiFuCompletedEventHandler Check_WenXinZhiFuCompleted {
            add { AddCompletedHandler(ref bv, value); }
            remove { RemoveCompletedHandler(ref bv, value); }
        }
    }
}
