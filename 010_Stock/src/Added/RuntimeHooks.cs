// The runtime hooks that MetadataSupport.ModuleTokenResolver and RuntimeSupport.RuntimeInitializer call from their
// constructors (PLAN.md "Hidden strings": runtime calls do nothing).
namespace MetadataSupport
{
    internal partial class ModuleTokenResolver
    {
        private static void EcFSVCXOCm0AEpnj5FeT(object instance) { }
    }
}

namespace RuntimeSupport
{
    internal partial class RuntimeInitializer
    {
        private static void j5IYpXXOFgjMk5jvr3Ru(object instance) { }
    }
}
