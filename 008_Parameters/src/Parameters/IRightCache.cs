/*
 * Contract for reading and saving an os_Right value.
 */
namespace Parameters
{
    public interface IRightCache
    {
        os_Right GetRights();
        void SaveRights(os_Right rights);
    }
}
