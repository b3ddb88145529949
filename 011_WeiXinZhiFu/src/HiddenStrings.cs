// This part's own copies of the string lookups by number and the runtime hooks its code calls (PLAN.md
// "Hidden strings"): a lookup returns the number as text, the hooks do nothing. Nothing here decodes anything.
using System;

namespace ResourceStore
{
    internal class kgbOBx7BanbFa22Hp9
    {
        internal static string ol99ukmDA(int n) => n.ToString();
    }
}

namespace LocalizedStrings
{
    internal class kgbOBx7BanbFa22Hp9
    {
        internal static string ol99ukmDA(int n) => n.ToString();
    }

    internal class Table
    {
        internal static string GetString(int n) => n.ToString();
    }
}

namespace Bootstrap
{
    internal class Initializer
    {
        internal static void EnsureLoaded() { }
    }
}

namespace Metadata.Resolution
{
    internal class TokenResolver
    {
        /// <summary>The type that a type token names in this assembly's module.</summary>
        internal static RuntimeTypeHandle GetTypeHandle(int token)
            => typeof(TokenResolver).Module.ModuleHandle.GetRuntimeTypeHandleFromMetadataToken(token);
    }
}
