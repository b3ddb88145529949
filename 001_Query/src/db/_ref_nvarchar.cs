/*
 * Declares an empty internal class 类ref_nvarchar in namespace db, with no members.
 */
namespace db
{
    class 类ref_nvarchar
    {



    }
}
