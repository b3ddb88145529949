/*
 * Declares an empty internal class DB_14chai_keys in namespace db, with no members.
 */
using System.Data.SqlClient;

namespace db
{
    class DB_14chai_keys
    {

    }
}
