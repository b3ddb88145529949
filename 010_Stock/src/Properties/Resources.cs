/*
 * Gives typed, static access to the assembly's embedded resources under the name
 * Stock.Properties.Resources. A ResourceManager is created lazily on first use and then cached.
 * Each image property looks up its resource by name through that manager, using the Culture value
 * if one has been set, and casts the result to Bitmap.
 */
namespace Stock.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The manager is created only on the first call, and later calls return the cached
                // instance without building another.
                if ((object.ReferenceEquals(resourceMan, null))) {
                    // The base name must match the embedded .resources name, which is the
                    // namespace plus the file name, or the lookups below fail.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Stock.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        /// When this is left null, lookups use the current thread's UI culture, and setting it
        /// changes the culture for every property below.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap 订单分页1 {
            get {
                // If the name is absent, GetObject returns null, so the property returns null, and
                // a stored object that is not a Bitmap would make the cast throw.
                object obj = ResourceManager.GetObject("订单分页1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// This uses the same lookup pattern as above and differs only in the resource name.
        /// </summary>
        internal static System.Drawing.Bitmap 订单分页2 {
            get {
                object obj = ResourceManager.GetObject("订单分页2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 订单分页3 {
            get {
                object obj = ResourceManager.GetObject("订单分页3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 采购入库商品导入模板 {
            get {
                object obj = ResourceManager.GetObject("采购入库商品导入模板", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 销售出库商品导入模板 {
            get {
                object obj = ResourceManager.GetObject("销售出库商品导入模板", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
