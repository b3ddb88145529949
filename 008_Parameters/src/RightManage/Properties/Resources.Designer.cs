namespace RightManage.Properties
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.Resources;
    using System.Runtime.CompilerServices;

    [CompilerGenerated, GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
    internal class Resources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        internal static Bitmap 员工_女
        {
            [DebuggerNonUserCode]
            get
            {
                object obj1 = ResourceManager.GetObject("员工_女", resourceCulture);
                return ((Bitmap)(obj1));
            }
        }

        internal static Bitmap 员工_女_无效
        {
            [DebuggerNonUserCode]
            get
            {
                object obj1 = ResourceManager.GetObject("员工_女_无效", resourceCulture);
                return ((Bitmap)(obj1));
            }
        }

        internal static Bitmap 员工_男
        {
            [DebuggerNonUserCode]
            get
            {
                object obj1 = ResourceManager.GetObject("员工_男", resourceCulture);
                return ((Bitmap)(obj1));
            }
        }

        internal static Bitmap 员工_男_无效
        {
            [DebuggerNonUserCode]
            get
            {
                object obj1 = ResourceManager.GetObject("员工_男_无效", resourceCulture);
                return ((Bitmap)(obj1));
            }
        }

        internal static Bitmap 图形
        {
            [DebuggerNonUserCode]
            get
            {
                object obj1 = ResourceManager.GetObject("图形", resourceCulture);
                return ((Bitmap)(obj1));
            }
        }

        internal static Bitmap 操作员_女
        {
            [DebuggerNonUserCode]
            get
            {
                object obj1 = ResourceManager.GetObject("操作员_女", resourceCulture);
                return ((Bitmap)(obj1));
            }
        }

        internal static Bitmap 操作员_女_无效
        {
            [DebuggerNonUserCode]
            get
            {
                object obj1 = ResourceManager.GetObject("操作员_女_无效", resourceCulture);
                return ((Bitmap)(obj1));
            }
        }

        internal static Bitmap 操作员_男
        {
            [DebuggerNonUserCode]
            get
            {
                object obj1 = ResourceManager.GetObject("操作员_男", resourceCulture);
                return ((Bitmap)(obj1));
            }
        }

        internal static Bitmap 操作员_男_无效
        {
            [DebuggerNonUserCode]
            get
            {
                object obj1 = ResourceManager.GetObject("操作员_男_无效", resourceCulture);
                return ((Bitmap)(obj1));
            }
        }

        internal static Bitmap 表格
        {
            [DebuggerNonUserCode]
            get
            {
                object obj1 = ResourceManager.GetObject("表格", resourceCulture);
                return ((Bitmap)(obj1));
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced), DebuggerNonUserCode]
        internal static ResourceManager ResourceManager
        {
            get
            {
                ResourceManager manager;
                if (resourceMan == null)
                {
                    manager = new ResourceManager("RightManage.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }

        [DebuggerNonUserCode]
        internal static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
    }
}
