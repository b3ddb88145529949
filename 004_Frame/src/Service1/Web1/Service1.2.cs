using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Frame.Service1.Web1 {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="Service1Soap", Namespace="http://tempuri.org/")]
    public partial class Service1 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public event AddNewSeaIDCompletedEventHandler AddNewSeaIDCompleted {
            add {
                AddNewSeaIDCompletedEventHandler current = af;
                AddNewSeaIDCompletedEventHandler previous;
                do {
                    previous = current;
                    AddNewSeaIDCompletedEventHandler combined = (AddNewSeaIDCompletedEventHandler)System.Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref af, combined, previous);
                } while ((object)current != (object)previous);
            }
            remove {
                AddNewSeaIDCompletedEventHandler current = af;
                AddNewSeaIDCompletedEventHandler previous;
                do {
                    previous = current;
                    AddNewSeaIDCompletedEventHandler reduced = (AddNewSeaIDCompletedEventHandler)System.Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref af, reduced, previous);
                } while ((object)current != (object)previous);
            }
        }
        
        /// <remarks/>
        public event EditNewSeaIDCompletedEventHandler EditNewSeaIDCompleted {
            add {
                EditNewSeaIDCompletedEventHandler current = ag;
                EditNewSeaIDCompletedEventHandler previous;
                do {
                    previous = current;
                    EditNewSeaIDCompletedEventHandler combined = (EditNewSeaIDCompletedEventHandler)System.Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref ag, combined, previous);
                } while ((object)current != (object)previous);
            }
            remove {
                EditNewSeaIDCompletedEventHandler current = ag;
                EditNewSeaIDCompletedEventHandler previous;
                do {
                    previous = current;
                    EditNewSeaIDCompletedEventHandler reduced = (EditNewSeaIDCompletedEventHandler)System.Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref ag, reduced, previous);
                } while ((object)current != (object)previous);
            }
        }
        
        /// <remarks/>
        public event GetNewSeaIDs2CompletedEventHandler GetNewSeaIDs2Completed {
            add {
                GetNewSeaIDs2CompletedEventHandler current = ah;
                GetNewSeaIDs2CompletedEventHandler previous;
                do {
                    previous = current;
                    GetNewSeaIDs2CompletedEventHandler combined = (GetNewSeaIDs2CompletedEventHandler)System.Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref ah, combined, previous);
                } while ((object)current != (object)previous);
            }
            remove {
                GetNewSeaIDs2CompletedEventHandler current = ah;
                GetNewSeaIDs2CompletedEventHandler previous;
                do {
                    previous = current;
                    GetNewSeaIDs2CompletedEventHandler reduced = (GetNewSeaIDs2CompletedEventHandler)System.Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref ah, reduced, previous);
                } while ((object)current != (object)previous);
            }
        }
        
        /// <remarks/>
        public event GetNewSeaIDCompletedEventHandler GetNewSeaIDCompleted {
            add {
                GetNewSeaIDCompletedEventHandler current = ai;
                GetNewSeaIDCompletedEventHandler previous;
                do {
                    previous = current;
                    GetNewSeaIDCompletedEventHandler combined = (GetNewSeaIDCompletedEventHandler)System.Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref ai, combined, previous);
                } while ((object)current != (object)previous);
            }
            remove {
                GetNewSeaIDCompletedEventHandler current = ai;
                GetNewSeaIDCompletedEventHandler previous;
                do {
                    previous = current;
                    GetNewSeaIDCompletedEventHandler reduced = (GetNewSeaIDCompletedEventHandler)System.Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref ai, reduced, previous);
                } while ((object)current != (object)previous);
            }
        }
        
        /// <remarks/>
        public event GetNewSeaIDObjectCellCompletedEventHandler GetNewSeaIDObjectCellCompleted {
            add {
                GetNewSeaIDObjectCellCompletedEventHandler current = aj;
                GetNewSeaIDObjectCellCompletedEventHandler previous;
                do {
                    previous = current;
                    GetNewSeaIDObjectCellCompletedEventHandler combined = (GetNewSeaIDObjectCellCompletedEventHandler)System.Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref aj, combined, previous);
                } while ((object)current != (object)previous);
            }
            remove {
                GetNewSeaIDObjectCellCompletedEventHandler current = aj;
                GetNewSeaIDObjectCellCompletedEventHandler previous;
                do {
                    previous = current;
                    GetNewSeaIDObjectCellCompletedEventHandler reduced = (GetNewSeaIDObjectCellCompletedEventHandler)System.Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref aj, reduced, previous);
                } while ((object)current != (object)previous);
            }
        }
        
        /// <remarks/>
        public event Get_QQsCompletedEventHandler Get_QQsCompleted {
            add {
                Get_QQsCompletedEventHandler current = ak;
                Get_QQsCompletedEventHandler previous;
                do {
                    previous = current;
                    Get_QQsCompletedEventHandler combined = (Get_QQsCompletedEventHandler)System.Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref ak, combined, previous);
                } while ((object)current != (object)previous);
            }
            remove {
                Get_QQsCompletedEventHandler current = ak;
                Get_QQsCompletedEventHandler previous;
                do {
                    previous = current;
                    Get_QQsCompletedEventHandler reduced = (Get_QQsCompletedEventHandler)System.Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref ak, reduced, previous);
                } while ((object)current != (object)previous);
            }
        }
        
        /// <remarks/>
        public event Get_osXHKFCompletedEventHandler Get_osXHKFCompleted {
            add {
                Get_osXHKFCompletedEventHandler current = al;
                Get_osXHKFCompletedEventHandler previous;
                do {
                    previous = current;
                    Get_osXHKFCompletedEventHandler combined = (Get_osXHKFCompletedEventHandler)System.Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref al, combined, previous);
                } while ((object)current != (object)previous);
            }
            remove {
                Get_osXHKFCompletedEventHandler current = al;
                Get_osXHKFCompletedEventHandler previous;
                do {
                    previous = current;
                    Get_osXHKFCompletedEventHandler reduced = (Get_osXHKFCompletedEventHandler)System.Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref al, reduced, previous);
                } while ((object)current != (object)previous);
            }
        }
        
        /// <remarks/>
        public event Add_oXHKFCompletedEventHandler Add_oXHKFCompleted {
            add {
                Add_oXHKFCompletedEventHandler current = am;
                Add_oXHKFCompletedEventHandler previous;
                do {
                    previous = current;
                    Add_oXHKFCompletedEventHandler combined = (Add_oXHKFCompletedEventHandler)System.Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref am, combined, previous);
                } while ((object)current != (object)previous);
            }
            remove {
                Add_oXHKFCompletedEventHandler current = am;
                Add_oXHKFCompletedEventHandler previous;
                do {
                    previous = current;
                    Add_oXHKFCompletedEventHandler reduced = (Add_oXHKFCompletedEventHandler)System.Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref am, reduced, previous);
                } while ((object)current != (object)previous);
            }
        }
        
        /// <remarks/>
        public event Edit_oXHKFCompletedEventHandler Edit_oXHKFCompleted {
            add {
                Edit_oXHKFCompletedEventHandler current = an;
                Edit_oXHKFCompletedEventHandler previous;
                do {
                    previous = current;
                    Edit_oXHKFCompletedEventHandler combined = (Edit_oXHKFCompletedEventHandler)System.Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref an, combined, previous);
                } while ((object)current != (object)previous);
            }
            remove {
                Edit_oXHKFCompletedEventHandler current = an;
                Edit_oXHKFCompletedEventHandler previous;
                do {
                    previous = current;
                    Edit_oXHKFCompletedEventHandler reduced = (Edit_oXHKFCompletedEventHandler)System.Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref an, reduced, previous);
                } while ((object)current != (object)previous);
            }
        }
        
        /// <remarks/>
        public event Get_UserCloudServersCompletedEventHandler Get_UserCloudServersCompleted {
            add {
                Get_UserCloudServersCompletedEventHandler current = ao;
                Get_UserCloudServersCompletedEventHandler previous;
                do {
                    previous = current;
                    Get_UserCloudServersCompletedEventHandler combined = (Get_UserCloudServersCompletedEventHandler)System.Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref ao, combined, previous);
                } while ((object)current != (object)previous);
            }
            remove {
                Get_UserCloudServersCompletedEventHandler current = ao;
                Get_UserCloudServersCompletedEventHandler previous;
                do {
                    previous = current;
                    Get_UserCloudServersCompletedEventHandler reduced = (Get_UserCloudServersCompletedEventHandler)System.Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref ao, reduced, previous);
                } while ((object)current != (object)previous);
            }
        }
    }
}
