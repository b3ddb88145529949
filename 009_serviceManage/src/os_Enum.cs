/*
 * Pairs an array of o_Enum items with a validity flag that starts false.
 */
namespace service_Manage
{
    public class os_Enum
    {
        public o_Enum[] objs;
        public bool isValid;
        public os_Enum()
        {
            isValid = false;
        }
    }
}
