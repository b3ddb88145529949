/*
 * Holds a static flag that the static constructor sets to true before any instance is created.
 * Initialize does nothing, and each new instance is passed to PgiTUCrfNUlCfL7Zu2CX.
 */
using System.Runtime.CompilerServices;

namespace Finance.Bootstrap
{
    internal partial class ModuleInitializer
    {
        private static bool isEnabled;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ModuleInitializer()
        {
            ModuleInitializer.PgiTUCrfNUlCfL7Zu2CX(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static ModuleInitializer()
        {
            ModuleInitializer.isEnabled = true;
        }
    }
}
