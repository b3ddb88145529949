namespace Frame.Service1.Web1 {
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;

    /// <remarks/>
    [GeneratedCode("System.Web.Services", "4.7.3062.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public partial class querySoftXuanChuanCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        public o_XuanChuan Result {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                RaiseIfFailed(this);
                return (o_XuanChuan)this.results[0];
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RaiseIfFailed(object c) {
            ((querySoftXuanChuanCompletedEventArgs)c).RaiseExceptionIfNecessary();
        }
    }

    /// <remarks/>
    [GeneratedCode("System.Web.Services", "4.7.3062.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public partial class querySoftXuanChuanDateTimeCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        public o_XuanChuan Result {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                RaiseIfFailed(this);
                return (o_XuanChuan)this.results[0];
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RaiseIfFailed(object c) {
            ((querySoftXuanChuanDateTimeCompletedEventArgs)c).RaiseExceptionIfNecessary();
        }
    }

    /// <remarks/>
    [GeneratedCode("System.Web.Services", "4.7.3062.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public partial class Query_SimpleServiceCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        public os_SimpleService Result {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                RaiseIfFailed(this);
                return (os_SimpleService)this.results[0];
            }
        }

        public string str_Err {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                RaiseIfFailed(this);
                return (string)this.results[1];
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RaiseIfFailed(object c) {
            ((Query_SimpleServiceCompletedEventArgs)c).RaiseExceptionIfNecessary();
        }
    }

    /// <remarks/>
    [GeneratedCode("System.Web.Services", "4.7.3062.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public partial class Add_SimpleServiceCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        public string Result {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                RaiseIfFailed(this);
                return (string)this.results[0];
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RaiseIfFailed(object c) {
            ((Add_SimpleServiceCompletedEventArgs)c).RaiseExceptionIfNecessary();
        }
    }

    /// <remarks/>
    [GeneratedCode("System.Web.Services", "4.7.3062.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public partial class Modify_SimpleServiceCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        public string Result {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                RaiseIfFailed(this);
                return (string)this.results[0];
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RaiseIfFailed(object c) {
            ((Modify_SimpleServiceCompletedEventArgs)c).RaiseExceptionIfNecessary();
        }
    }

    /// <remarks/>
    [GeneratedCode("System.Web.Services", "4.7.3062.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public partial class Check_WenXinZhiFuCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        /// <remarks/>
        public string Result {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                RaiseIfFailed(this);
                return (string)this.results[0];
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RaiseIfFailed(object c) {
            ((Check_WenXinZhiFuCompletedEventArgs)c).RaiseExceptionIfNecessary();
        }
    }

    /// <remarks/>
    [GeneratedCode("System.Web.Services", "4.7.3062.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public partial class Get_CardGameServerIPCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        public string Result {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                RaiseIfFailed(this);
                return (string)this.results[0];
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RaiseIfFailed(object c) {
            ((Get_CardGameServerIPCompletedEventArgs)c).RaiseExceptionIfNecessary();
        }
    }

    /// <remarks/>
    [GeneratedCode("System.Web.Services", "4.7.3062.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public partial class Get_PaySetCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        public o_PaySetAll Result {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                RaiseIfFailed(this);
                return (o_PaySetAll)this.results[0];
            }
        }

        public string str_Err {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                RaiseIfFailed(this);
                return (string)this.results[1];
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RaiseIfFailed(object c) {
            ((Get_PaySetCompletedEventArgs)c).RaiseExceptionIfNecessary();
        }
    }

    /// <remarks/>
    [DebuggerStepThrough]
    [GeneratedCode("System.Web.Services", "4.7.3062.0")]
    [DesignerCategory("code")]
    public partial class Get_PaySetPublic_PrivateCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        public o_PaySetPublic Result {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                RaiseIfFailed(this);
                return (o_PaySetPublic)this.results[0];
            }
        }

        public string str_Err {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                RaiseIfFailed(this);
                return (string)this.results[1];
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RaiseIfFailed(object c) {
            ((Get_PaySetPublic_PrivateCompletedEventArgs)c).RaiseExceptionIfNecessary();
        }
    }

    /// <remarks/>
    [GeneratedCode("System.Web.Services", "4.7.3062.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public partial class Get_ReportsCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;
        public os_Reports Result {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                RaiseIfFailed(this);
                return (os_Reports)this.results[0];
            }
        }

        public string str_Err {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                RaiseIfFailed(this);
                return (string)this.results[1];
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RaiseIfFailed(object c) {
            ((Get_ReportsCompletedEventArgs)c).RaiseExceptionIfNecessary();
        }
    }
}
