// ItemsSetting's string lookups by number and the type-token hook its code calls (PLAN.md "Hidden
// strings"); only ItemsSetting calls them. A lookup returns the number as text, a visible string
// comes back unchanged. Nothing here decodes anything.
using System;

namespace ItemsSetting._多语言
{
    public static class uiProvider
    {
        public static string GetString(int n) { return n.ToString(); }
        public static string GetString(string s) { return s; }
    }
}

namespace Frame.General
{
    public static class g_Language
    {
        public static string GetString(int n) { return n.ToString(); }
        public static string GetString(string s) { return s; }
    }
}

namespace ItemsSetting
{
    internal class JIeEb4un8IMKPGyRAi
    {
        internal class M3rVYw9C4dON5ByYfI
        {
            /// <summary>The type that a type token names in this assembly's module.</summary>
            internal static RuntimeTypeHandle ho5MQniNVVPVB(int token)
                => typeof(M3rVYw9C4dON5ByYfI).Module.ModuleHandle.GetRuntimeTypeHandleFromMetadataToken(token);
        }
    }
}
