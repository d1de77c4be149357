/*
 * Points the shared Mivitix.Data connection string at another database by replacing its
 * Database=ManagerCenter part, then runs each statement in order. The original string is restored
 * in finally, even if a statement throws. Without that text, Replace leaves the string unchanged
 * and the statements hit the default database.
 */
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ManagerCenter.Tests
{
    /// <summary>Runs set-up and clean-up SQL on the test databases through Mivitix.Data.</summary>
    static class Db
    {
        public static void Run(string database, params string[] statements)
        {
            string saved = Mivitix.Data.MySQL.StrSqlCon;
            Mivitix.Data.MySQL.StrSqlCon = saved.Replace("Database=ManagerCenter", "Database=" + database);
            try
            {
                foreach (string s in statements) Mivitix.Data.MySQL.OperateMySql(s);
            }
            finally
            {
                Mivitix.Data.MySQL.StrSqlCon = saved;
            }
        }
    }
}
