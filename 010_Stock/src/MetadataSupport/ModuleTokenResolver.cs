/*
 * Resolves metadata tokens of this assembly's first module into runtime type and field handles.
 * The static constructor finds that module by going from this class's type handle to its Type,
 * then to its Assembly, then to the Assembly's module array, and then to element zero. It caches
 * that module's ModuleHandle in a shared static field. Both resolve methods read that field, and
 * the runtime runs the type initializer before either one looks up a token.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace MetadataSupport
{
    internal partial class ModuleTokenResolver
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static RuntimeTypeHandle ResolveTypeHandle(int token)
        {
            // The token is looked up only in the cached module, so it must come from that module's
            // metadata.
            return ModuleTokenResolver.moduleHandle.GetRuntimeTypeHandleFromMetadataToken(token);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static RuntimeFieldHandle ResolveFieldHandle(int token)
        {
            return ModuleTokenResolver.moduleHandle.GetRuntimeFieldHandleFromMetadataToken(token);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ModuleTokenResolver()
        {
            EcFSVCXOCm0AEpnj5FeT(this);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static ModuleTokenResolver()
        {
            // The cast to object[] succeeds because GetModules returns a Module array, which array
            // covariance lets an object[] cast accept.
            ModuleTokenResolver.moduleHandle = GetModuleHandle(((object[])GetAssemblyModules(TypeFromHandle(typeof(ModuleTokenResolver).TypeHandle).Assembly))[0]);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Type TypeFromHandle(RuntimeTypeHandle handle)
        {
            return System.Type.GetTypeFromHandle(handle);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAssemblyModules(object assembly)
        {
            // The argument is typed as object, so passing anything other than an Assembly throws
            // InvalidCastException at the cast.
            return ((System.Reflection.Assembly)assembly).GetModules();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.ModuleHandle GetModuleHandle(object module)
        {
            return ((System.Reflection.Module)module).ModuleHandle;
        }

        /// <summary>
        /// Written once by the static constructor and read by ResolveTypeHandle and
        /// ResolveFieldHandle.
        /// </summary>
        internal static System.ModuleHandle moduleHandle;
    }
}
