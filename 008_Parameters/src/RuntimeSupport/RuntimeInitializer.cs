/*
 * Provides an Initialize entry point that returns immediately without touching any state. Its
 * constructors run nothing beyond an empty hook.
 */
#pragma warning disable
using System.Timers;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.ComponentModel.Design;
using System.Resources;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.SymbolStore;
using RuntimeSupport;
using MetadataSupport;
namespace RuntimeSupport
{
	internal partial class RuntimeInitializer
	{
		private static bool initialized;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Initialize()
		{
			// The body only returns, so calling this any number of times, in any order, has no
			// effect.
			return;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RuntimeInitializer()
		{
			nXbfnmxgfnedh7uCry4(this);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		static RuntimeInitializer()
		{
		}
		// Runtime hook called by the constructor; does nothing.
		private static void nXbfnmxgfnedh7uCry4(object o)
		{
		}
	}
}
