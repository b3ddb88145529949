// The runtime hooks the two bootstrap classes call from their constructors (defined nowhere): as PLAN says, they
// do nothing.
namespace Finance.Bootstrap
{
    internal partial class ModuleInitializer
    {
        internal static void PgiTUCrfNUlCfL7Zu2CX(object instance)
        {
        }
    }
}

namespace Finance.Metadata
{
    internal partial class MetadataTokenResolver
    {
        internal static void EqYXksrfOEu6M8k4ZQ8O(object instance)
        {
        }
    }
}
