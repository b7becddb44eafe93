/*
 * Holds the SQLite helper that the DAO subclasses create in their constructors.
 */
using DataContext;

namespace Persistence
{
    public class DAOBase
    {
        public SQLiteDatabase _sqlite;
    }
}
