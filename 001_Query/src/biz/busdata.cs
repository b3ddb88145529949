/*
 * Declares an empty internal class busdata in namespace biz, with no members.
 */
using Frame;
using Parameters;
namespace biz
{
    class busdata
    {

    }
}
