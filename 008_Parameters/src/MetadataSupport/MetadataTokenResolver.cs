/*
 * Resolves metadata tokens into runtime type and field handles against the first module of the
 * assembly that declares this class. The static constructor computes that module handle once and
 * stores it in a shared static field, and both resolve methods read it. Because of this, the first
 * call into the class runs that lookup before any token is resolved. The other helpers wrap
 * Type.GetTypeFromHandle, Assembly.GetModules and Module.ModuleHandle behind object-typed
 * parameters and cast inside.
 */
#pragma warning disable
using System;
using System.Timers;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Reflection;
using System.ComponentModel.Design;
using System.Resources;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.SymbolStore;
using RuntimeSupport;
using MetadataSupport;
namespace MetadataSupport
{
	internal partial class MetadataTokenResolver
	{
		/// <summary>
		/// Shared by both resolve methods and assigned only in the static constructor, so every
		/// token is resolved against the same module.
		/// </summary>
		internal static ModuleHandle moduleHandle;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RuntimeTypeHandle ResolveTypeHandle(int token)
		{
			// The token must belong to the module held in moduleHandle; a token that is not valid
			// there makes the runtime call throw.
			return moduleHandle.GetRuntimeTypeHandleFromMetadataToken(token);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RuntimeFieldHandle ResolveFieldHandle(int token)
		{
			return moduleHandle.GetRuntimeFieldHandleFromMetadataToken(token);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MetadataTokenResolver()
		{
			L2FwfMx2TZ3riIQuWAS(this);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		static MetadataTokenResolver()
		{
			// Chain: type handle, then Type, then its Assembly, then that assembly's modules array
			// cast to object[], then element 0, then that module's handle.
			moduleHandle = GetModuleHandle(((object[])GetModules(GetTypeFromHandle(typeof(MetadataTokenResolver).TypeHandle).Assembly))[0]);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		// Runtime hook called by the constructor; does nothing.
		private static void L2FwfMx2TZ3riIQuWAS(object o)
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ReturnTrue()
		{
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ReturnFalse()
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
			// A non-Assembly argument fails the cast with an InvalidCastException.
			return ((Assembly)e).GetModules();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static ModuleHandle GetModuleHandle(object e)
		{
			return ((Module)e).ModuleHandle;
		}
	}
}
