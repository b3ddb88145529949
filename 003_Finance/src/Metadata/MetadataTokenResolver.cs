/*
 * Resolves metadata tokens to runtime type and field handles, using the first module of the
 * assembly that declares MetadataTokenResolver. The static constructor finds that module through
 * the small wrapper methods below and caches its handle in a shared static field. Both resolve
 * methods read that field. The runtime runs the static constructor before any static member is
 * used, so the handle is always set before a lookup.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Finance.Metadata
{
    internal partial class MetadataTokenResolver
    {
        internal static ModuleHandle moduleHandle;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RuntimeTypeHandle ResolveTypeHandle(int token)
        {
            // The token must belong to the cached module.
            return MetadataTokenResolver.moduleHandle.GetRuntimeTypeHandleFromMetadataToken(token);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RuntimeFieldHandle ResolveFieldHandle(int token)
        {
            return MetadataTokenResolver.moduleHandle.GetRuntimeFieldHandleFromMetadataToken(token);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MetadataTokenResolver()
        {
            MetadataTokenResolver.EqYXksrfOEu6M8k4ZQ8O(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static MetadataTokenResolver()
        {
            // The chain goes from type handle to Type, then to Assembly, then to a Module array.
            // GetModules returns object, hence the cast, and index 0 picks the first module.
            MetadataTokenResolver.moduleHandle = MetadataTokenResolver.GetModuleHandle(((object[]) MetadataTokenResolver.GetModules(MetadataTokenResolver.GetTypeFromHandle(typeof (MetadataTokenResolver).TypeHandle).Assembly))[0]);
        }

        /// <summary>
        /// Returns a constant result with no side effects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandle(RuntimeTypeHandle e)
        {
            return Type.GetTypeFromHandle(e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetModules(object e)
        {
            return ((Assembly) e).GetModules();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ModuleHandle GetModuleHandle(object e)
        {
            return ((Module) e).ModuleHandle;
        }
    }
}
