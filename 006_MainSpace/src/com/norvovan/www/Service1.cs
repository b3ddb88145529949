/*
 * A SOAP client class declares ten completion events, each with hand-written add and remove
 * accessors instead of compiler-generated ones. Each event keeps its subscribers as one multicast
 * delegate in its own backing field, and every accessor changes that field with the same lock-free
 * loop. The loop reads the field, builds a new delegate with Delegate.Combine or Delegate.Remove,
 * and publishes it with Interlocked.CompareExchange. If another thread changed the field in the
 * meantime, the loop retries. Subscribing or unsubscribing from several threads at once therefore
 * loses no handler, and no lock is taken.
 */
namespace MainSpace.com.norvovan.www {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    public partial class Service1 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Subscribers to Add_CloudUserCompleted are held as one combined delegate in ak; null
        /// there means nobody is subscribed.
        /// </summary>
        public event Add_CloudUserCompletedEventHandler Add_CloudUserCompleted
        {
            // NoInlining makes the JIT keep this accessor as a real call instead of folding its
            // body into the caller.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add
            {
                // Takes a snapshot of the current subscriber list; it may be null before the first
                // subscription.
                var handler2 = ak;
                Add_CloudUserCompletedEventHandler handler3;
                do
                {
                    // Remembers the snapshot this attempt is based on, so the swap below can tell
                    // whether ak changed in between.
                    handler3 = handler2;
                    // Delegate.Combine builds a new delegate and leaves the old one intact,
                    // because delegates are immutable. Example: if handler3 holds A and value is
                    // B, handler is a new list A, B. If handler3 is null, the result is value
                    // itself, and a null value returns handler3 unchanged.
                    var handler = (Add_CloudUserCompletedEventHandler)Delegate.Combine(handler3, value);
                    // CompareExchange stores handler into ak only if ak still equals handler3, and
                    // returns whatever ak held. Example: if another thread stored C after our
                    // read, C comes back, C differs from handler3, and the loop retries by
                    // combining onto C.
                    handler2 = System.Threading.Interlocked.CompareExchange(ref ak, handler, handler3);
                } while (handler2 != handler3);
            }
            // The remove accessor carries the same NoInlining setting as add.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove
            {
                // Reads the list the removal will be based on.
                var handler2 = ak;
                Add_CloudUserCompletedEventHandler handler3;
                do
                {
                    handler3 = handler2;
                    // Delegate.Remove drops the last occurrence of value from the invocation list.
                    // Example: removing A from A, B, A leaves A, B. If value is absent, handler3
                    // comes back unchanged, and removing the only entry yields null.
                    var handler = (Add_CloudUserCompletedEventHandler)Delegate.Remove(handler3, value);
                    // The same compare-and-swap as in add; the loop ends once ak is replaced with
                    // no interference from another thread.
                    handler2 = System.Threading.Interlocked.CompareExchange(ref ak, handler, handler3);
                } while (handler2 != handler3);
            }
        }
        
        /// <summary>
        /// Get_CloudUsersCompleted follows the identical pattern on al. Since each update swaps in
        /// a whole new delegate instead of changing one, a reader of al sees either the old list or
        /// the new one, never a half-built one.
        /// </summary>
        public event Get_CloudUsersCompletedEventHandler Get_CloudUsersCompleted
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add
            {
                // A null read here just means the first subscriber is being added.
                var handler2 = al;
                Get_CloudUsersCompletedEventHandler handler3;
                do
                {
                    handler3 = handler2;
                    // Adding the same handler twice puts it in the list twice, so it would be
                    // invoked twice until removed twice.
                    var handler = (Get_CloudUsersCompletedEventHandler)Delegate.Combine(handler3, value);
                    // If the exchange fails, handler is discarded and rebuilt from the newer value
                    // on the next pass.
                    handler2 = System.Threading.Interlocked.CompareExchange(ref al, handler, handler3);
                } while (handler2 != handler3);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove
            {
                var handler2 = al;
                Get_CloudUsersCompletedEventHandler handler3;
                do
                {
                    handler3 = handler2;
                    // Removing a handler that was never added leaves al's contents as they were,
                    // though the swap still runs.
                    var handler = (Get_CloudUsersCompletedEventHandler)Delegate.Remove(handler3, value);
                    handler2 = System.Threading.Interlocked.CompareExchange(ref al, handler, handler3);
                } while (handler2 != handler3);
            }
        }
        
        /// <summary>
        /// Edit_CloudUserCompleted uses am as its backing field, with the same retrying add and
        /// remove.
        /// </summary>
        public event Edit_CloudUserCompletedEventHandler Edit_CloudUserCompleted
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add
            {
                var handler2 = am;
                Edit_CloudUserCompletedEventHandler handler3;
                do
                {
                    handler3 = handler2;
                    // Combine appends value after the existing entries, so handlers run in
                    // subscription order.
                    var handler = (Edit_CloudUserCompletedEventHandler)Delegate.Combine(handler3, value);
                    // Retries only happen under contention; with a single thread the first
                    // exchange always succeeds.
                    handler2 = System.Threading.Interlocked.CompareExchange(ref am, handler, handler3);
                } while (handler2 != handler3);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove
            {
                var handler2 = am;
                Edit_CloudUserCompletedEventHandler handler3;
                do
                {
                    handler3 = handler2;
                    var handler = (Edit_CloudUserCompletedEventHandler)Delegate.Remove(handler3, value);
                    handler2 = System.Threading.Interlocked.CompareExchange(ref am, handler, handler3);
                } while (handler2 != handler3);
            }
        }
        
        /// <summary>
        /// Add_CloudServerCompleted keeps its subscribers in an and changes them only through the
        /// loops below.
        /// </summary>
        public event Add_CloudServerCompletedEventHandler Add_CloudServerCompleted
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add
            {
                var handler2 = an;
                Add_CloudServerCompletedEventHandler handler3;
                do
                {
                    handler3 = handler2;
                    var handler = (Add_CloudServerCompletedEventHandler)Delegate.Combine(handler3, value);
                    // The loop condition compares references, so it fails only when an was
                    // replaced by a different delegate instance after the read.
                    handler2 = System.Threading.Interlocked.CompareExchange(ref an, handler, handler3);
                } while (handler2 != handler3);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove
            {
                var handler2 = an;
                Add_CloudServerCompletedEventHandler handler3;
                do
                {
                    handler3 = handler2;
                    var handler = (Add_CloudServerCompletedEventHandler)Delegate.Remove(handler3, value);
                    // Publishes the shortened list, or null once the last subscriber is gone.
                    handler2 = System.Threading.Interlocked.CompareExchange(ref an, handler, handler3);
                } while (handler2 != handler3);
            }
        }
        
        /// <summary>
        /// Get_CloudServersCompleted stores its combined handlers in ao, following the same
        /// lock-free pattern.
        /// </summary>
        public event Get_CloudServersCompletedEventHandler Get_CloudServersCompleted
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add
            {
                var handler2 = ao;
                Get_CloudServersCompletedEventHandler handler3;
                do
                {
                    handler3 = handler2;
                    // The cast is needed because Delegate.Combine is typed to return the base
                    // Delegate class.
                    var handler = (Get_CloudServersCompletedEventHandler)Delegate.Combine(handler3, value);
                    handler2 = System.Threading.Interlocked.CompareExchange(ref ao, handler, handler3);
                } while (handler2 != handler3);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove
            {
                var handler2 = ao;
                Get_CloudServersCompletedEventHandler handler3;
                do
                {
                    handler3 = handler2;
                    // Delegate.Remove likewise returns Delegate, so the result is cast back to the
                    // event's handler type.
                    var handler = (Get_CloudServersCompletedEventHandler)Delegate.Remove(handler3, value);
                    handler2 = System.Threading.Interlocked.CompareExchange(ref ao, handler, handler3);
                } while (handler2 != handler3);
            }
        }
        
        /// <summary>
        /// Edit_CloudServerCompleted uses ap, following the same add and remove loops.
        /// </summary>
        public event Edit_CloudServerCompletedEventHandler Edit_CloudServerCompleted
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add
            {
                var handler2 = ap;
                Edit_CloudServerCompletedEventHandler handler3;
                do
                {
                    handler3 = handler2;
                    var handler = (Edit_CloudServerCompletedEventHandler)Delegate.Combine(handler3, value);
                    // Each pass allocates a fresh combined delegate, so heavy contention costs
                    // extra allocations but never a lost update.
                    handler2 = System.Threading.Interlocked.CompareExchange(ref ap, handler, handler3);
                } while (handler2 != handler3);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove
            {
                var handler2 = ap;
                Edit_CloudServerCompletedEventHandler handler3;
                do
                {
                    handler3 = handler2;
                    var handler = (Edit_CloudServerCompletedEventHandler)Delegate.Remove(handler3, value);
                    handler2 = System.Threading.Interlocked.CompareExchange(ref ap, handler, handler3);
                } while (handler2 != handler3);
            }
        }
        
        /// <summary>
        /// Check_ClientCheckNumberCompleted's subscribers live in aq.
        /// </summary>
        public event Check_ClientCheckNumberCompletedEventHandler Check_ClientCheckNumberCompleted
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add
            {
                var handler2 = aq;
                Check_ClientCheckNumberCompletedEventHandler handler3;
                do
                {
                    handler3 = handler2;
                    var handler = (Check_ClientCheckNumberCompletedEventHandler)Delegate.Combine(handler3, value);
                    // The value the exchange returns becomes the next snapshot, so a retry needs
                    // no separate re-read of aq.
                    handler2 = System.Threading.Interlocked.CompareExchange(ref aq, handler, handler3);
                } while (handler2 != handler3);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove
            {
                var handler2 = aq;
                Check_ClientCheckNumberCompletedEventHandler handler3;
                do
                {
                    handler3 = handler2;
                    var handler = (Check_ClientCheckNumberCompletedEventHandler)Delegate.Remove(handler3, value);
                    handler2 = System.Threading.Interlocked.CompareExchange(ref aq, handler, handler3);
                } while (handler2 != handler3);
            }
        }
        
        /// <summary>
        /// Check_ClientCheckCompleted follows the same pattern with ar as its backing field.
        /// </summary>
        public event Check_ClientCheckCompletedEventHandler Check_ClientCheckCompleted
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add
            {
                var handler2 = ar;
                Check_ClientCheckCompletedEventHandler handler3;
                do
                {
                    handler3 = handler2;
                    var handler = (Check_ClientCheckCompletedEventHandler)Delegate.Combine(handler3, value);
                    handler2 = System.Threading.Interlocked.CompareExchange(ref ar, handler, handler3);
                } while (handler2 != handler3);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove
            {
                var handler2 = ar;
                Check_ClientCheckCompletedEventHandler handler3;
                do
                {
                    handler3 = handler2;
                    var handler = (Check_ClientCheckCompletedEventHandler)Delegate.Remove(handler3, value);
                    // If two threads remove different handlers at once, one swap fails and that
                    // thread reapplies its removal to the other's result, so both removals take
                    // effect.
                    handler2 = System.Threading.Interlocked.CompareExchange(ref ar, handler, handler3);
                } while (handler2 != handler3);
            }
        }
        
        /// <summary>
        /// Add_ClientCheckCompleted keeps its subscriber list in at.
        /// </summary>
        public event Add_ClientCheckCompletedEventHandler Add_ClientCheckCompleted
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add
            {
                var handler2 = at;
                Add_ClientCheckCompletedEventHandler handler3;
                do
                {
                    handler3 = handler2;
                    var handler = (Add_ClientCheckCompletedEventHandler)Delegate.Combine(handler3, value);
                    // A handler added while another thread is removing a different one survives,
                    // because whichever swap loses recomputes from the winner's list.
                    handler2 = System.Threading.Interlocked.CompareExchange(ref at, handler, handler3);
                } while (handler2 != handler3);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove
            {
                var handler2 = at;
                Add_ClientCheckCompletedEventHandler handler3;
                do
                {
                    handler3 = handler2;
                    var handler = (Add_ClientCheckCompletedEventHandler)Delegate.Remove(handler3, value);
                    handler2 = System.Threading.Interlocked.CompareExchange(ref at, handler, handler3);
                } while (handler2 != handler3);
            }
        }
        
        /// <summary>
        /// Modify_ClientCheckCompleted uses au and is the last of the ten events, following the
        /// same pattern.
        /// </summary>
        public event Modify_ClientCheckCompletedEventHandler Modify_ClientCheckCompleted
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add
            {
                var handler2 = au;
                Modify_ClientCheckCompletedEventHandler handler3;
                do
                {
                    handler3 = handler2;
                    var handler = (Modify_ClientCheckCompletedEventHandler)Delegate.Combine(handler3, value);
                    // Only a successful exchange changes au; a failed one leaves au untouched and
                    // tries again.
                    handler2 = System.Threading.Interlocked.CompareExchange(ref au, handler, handler3);
                } while (handler2 != handler3);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove
            {
                var handler2 = au;
                Modify_ClientCheckCompletedEventHandler handler3;
                do
                {
                    handler3 = handler2;
                    var handler = (Modify_ClientCheckCompletedEventHandler)Delegate.Remove(handler3, value);
                    // Once au holds null, later removals get null back from Delegate.Remove and
                    // store null again, which is harmless.
                    handler2 = System.Threading.Interlocked.CompareExchange(ref au, handler, handler3);
                } while (handler2 != handler3);
            }
        }
    }
}
