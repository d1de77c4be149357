/*
 * Exercises the Mivitix.Data.MySQL static helpers against a scratch table, t_mivitix_test, in the
 * ManagerCenter database. The constructor drops and recreates the table and seeds rows 1 and 2
 * before each test, and Dispose drops it afterwards. The tests cover plain query, statement and
 * scalar calls, and a fill, edit and update round trip through one adapter and connection. They
 * also cover the failure path, where errors go to the LogDel hook and come back as null or -1
 * rather than as exceptions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Mivitix.Data;
using MySql.Data.MySqlClient;
using Xunit;

namespace ManagerCenter.Tests
{
    public class MivitixDataTests : IDisposable
    {
        public MivitixDataTests()
        {
            Db.Run("ManagerCenter", "DROP TABLE IF EXISTS t_mivitix_test",
                "CREATE TABLE t_mivitix_test (id INT PRIMARY KEY, name VARCHAR(20))",
                "INSERT INTO t_mivitix_test VALUES (1,'one'),(2,'two')");
        }

        public void Dispose()
        {
            // LogDel is set through the type, so every test shares it; clearing it stops later
            // tests from appending to the list left behind by the failure test.
            MySQL.LogDel = null;
            Db.Run("ManagerCenter", "DROP TABLE IF EXISTS t_mivitix_test");
        }

        [Fact]
        public void QueryScalarAndStatement()
        {
            MySQL.OperateMySql("UPDATE t_mivitix_test SET name='uno' WHERE id=1");
            DataSet ds = MySQL.QueryMySql("SELECT id, name FROM t_mivitix_test ORDER BY id");
            Assert.Equal(2, ds.Tables[0].Rows.Count);
            Assert.Equal("uno", ds.Tables[0].Rows[0]["name"]);
            Assert.Equal(2, MySQL.ExecuteScalar("SELECT COUNT(*) FROM t_mivitix_test"));
        }

        [Fact]
        public void AdapterFillThenUpdateWritesTheEditedRowBack()
        {
            MySqlConnection con = MySQL.ConnectMySQL();
            MySqlDataAdapter da = new MySqlDataAdapter("SELECT id, name FROM t_mivitix_test", con);
            // The filled table is looked up under the name DataSet, so the helper must fill under
            // that name. The edited row and the added row then go back through this same adapter
            // in UpdateMySql.
            DataSet ds = MySQL.AdapterFillDataSet(da, con);
            DataTable table = ds.Tables["DataSet"];
            table.Select("id = 2")[0]["name"] = "deux";
            table.Rows.Add(3, "trois");
            MySQL.UpdateMySql(ds, da, con);
            // UpdateMySql must leave the connection it was handed closed, even though the caller
            // opened nothing itself.
            Assert.Equal(ConnectionState.Closed, con.State);
            DataTable after = MySQL.QueryMySql("SELECT name FROM t_mivitix_test ORDER BY id").Tables[0];
            Assert.Equal(new object[] { "one", "deux", "trois" }, new[] { after.Rows[0][0], after.Rows[1][0], after.Rows[2][0] });
        }

        [Fact]
        public void BadSqlIsLoggedAndGivesNullOrMinusOne()
        {
            List<string> log = new List<string>();
            MySQL.LogDel = log.Add;
            // Failures come back as values: null for a data set and -1 for the scalar. The first
            // log entry must hold the failing SQL text.
            Assert.Null(MySQL.QueryMySql("SELECT nope FROM t_mivitix_test"));
            Assert.Equal(-1, MySQL.ExecuteScalar("SELECT FROM"));
            MySQL.OperateMySql("UPDATE no_such_table SET a=1");
            MySqlConnection con = MySQL.ConnectMySQL();
            Assert.Null(MySQL.AdapterFillDataSet(new MySqlDataAdapter("SELECT x FROM no_such_table", con), con));
            // A null connection also counts as a failure. Five failing calls here produce four log
            // entries.
            Assert.Null(MySQL.AdapterFillDataSet(new MySqlDataAdapter("SELECT 1", con), null));
            Assert.Equal(4, log.Count);
            Assert.Contains("SELECT nope FROM t_mivitix_test", log[0]);
            Assert.Contains("MySQL.AdapterFillDataSet", log[3]);
        }
    }
}
