using System;
using System.Reflection;
namespace MetadataBinding
{
    /// <summary>
    /// Fills static delegate fields with delegates bound to methods looked up by metadata token,
    /// using the module that the static constructor caches.
    /// </summary>
    internal class MemberBinder
    {
        internal delegate void BindingCallback(object o);
        /// <summary>
        /// Manifest module that every token lookup in BindDelegates resolves against. It is set
        /// during static initialization, which the runtime completes before any member of the class
        /// is used.
        /// </summary>
        internal static object ManifestModule;

        /// <summary>
        /// Adds 33554432 (0x02000000, the TypeDef table prefix) to typemdt, so a typemdt of 5 gives
        /// token 0x02000005. Each public field of that type then receives a delegate whose delegate
        /// type is the resolved type itself. SetValue with a null target writes static fields.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BindDelegates(int typemdt)
        {
            Type type = ResolveType2(ManifestModule, 33554432 + typemdt);
            FieldInfo[] fields = type.GetFields();
            for (int i = 0; i < fields.Length; i++)
            {
                FieldInfo fi = fields[i];
                // Adding 100663296 (0x06000000) to the field token picks the method. Field token
                // 0x04000003 becomes 0x0A000003, a MemberRef row with the same index, so each
                // field maps to one method through its row number.
                MethodInfo mi = (MethodInfo)ResolveMethod2(ManifestModule, GetMetadataToken(fi) + 100663296);
                SetFieldValue(fi, null, (MulticastDelegate)CreateDelegate(type, mi));
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static MemberBinder()
        {
            // Must run before the token lookup on the next line.
            InitializeEnvironment();
            // Turns token 33554452 into a type handle and then a Type, and caches the manifest
            // module of that type's assembly.
            ManifestModule = GetManifestModule(GetTypeFromHandle(GetTypeHandleFromToken(33554452)).Assembly);
        }

        /// <summary>
        /// These wrappers cast their object arguments to the reflection types they need, so an
        /// argument of the wrong type throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Type ResolveType2(object e, int o)
        {
            return ((Module)e).ResolveType(o);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetMetadataToken(object e)
        {
            return ((MemberInfo)e).MetadataToken;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ResolveMethod2(object e, int o)
        {
            return ((Module)e).ResolveMethod(o);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateDelegate(Type e, object o)
        {
            return Delegate.CreateDelegate(e, (MethodInfo)o);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFieldValue(object e, object o, object t)
        {
            ((FieldInfo)e).SetValue(o, t);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeEnvironment()
        {
            Bootstrap.Initializer.EnsureLoaded();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static RuntimeTypeHandle GetTypeHandleFromToken(int token)
        {
            return Metadata.Resolution.TokenResolver.GetTypeHandle(token);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandle(RuntimeTypeHandle e)
        {
            return Type.GetTypeFromHandle(e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetManifestModule(object e)
        {
            return ((Assembly)e).ManifestModule;
        }
    }
}
