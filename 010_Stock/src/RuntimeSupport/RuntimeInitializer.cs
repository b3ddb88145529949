/*
 * Holds an initialization entry point with an empty body, a private static flag, and an empty
 * static constructor. The instance constructor hands itself to j5IYpXXOFgjMk5jvr3Ru.
 */
namespace RuntimeSupport
{
    internal partial class RuntimeInitializer
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RuntimeInitializer()
        {
            j5IYpXXOFgjMk5jvr3Ru(this);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static RuntimeInitializer()
        {
        }

        private static bool initialized;
    }
}
