// This program's own copies of the string lookups by number and the runtime hooks its code calls
// (PLAN.md "Hidden strings"): a lookup returns the number as text, the hooks do nothing. Nothing
// here decodes anything.
using System;

namespace service_Manage
{
    internal class btFy13pd5uf4WC4h18
    {
        internal class kgbOBx7BanbFa22Hp9
        {
            internal static object ol99ukmDA(int n) => n.ToString();
        }
    }

    internal class cJxwT5Abi5ieaPFhYb
    {
        internal class VGBw0HDkD6ecRxNgrT
        {
            internal static void P6jkLDxzVcN17() { }
        }
    }

    internal class JIeEb4un8IMKPGyRAi
    {
        internal class M3rVYw9C4dON5ByYfI
        {
            /// <summary>The type that a type token names in this assembly's module.</summary>
            internal static RuntimeTypeHandle PopkLDAiT8JO6(int token)
                => typeof(M3rVYw9C4dON5ByYfI).Module.ModuleHandle.GetRuntimeTypeHandleFromMetadataToken(token);
        }
    }

    public partial class Class_云备份功能函数
    {
        private static void SKeaEbdDw7n1hV9YIIT(object instance) { }
    }

    public partial class CommonX
    {
        public static string getgzcymc(int n) => n.ToString();
    }
}
