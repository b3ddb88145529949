/*
 * Declares an empty internal class classFDynRefLk in namespace db, with no members.
 */
using Frame;
namespace db
{
    class classFDynRefLk
    {




    }
}
