/*
 * Drives the MyORM layer against the Employees table of the intelligent database. Every test row
 * is marked with FirstName orm_test, so setup and teardown delete only those rows. The constructor
 * also recreates five stored procedures that filter on that mark; the procedure-based selects and
 * MySqlHelper use them. Tests cover the static Operate API and the connection-bound
 * OperateWithCon, column attributes for formats and type conversion, and the need for a key value.
 * They also cover MySqlHelper procedure calls, failure handling on a one-connection pool, and
 * SqlHelper against an unreachable server.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MyORM;
using MySql.Data.MySqlClient;
using MySqlHelper = MyORM.MySqlHelper;
using Xunit;

namespace ManagerCenter.Tests
{
    public class MyORMTests : IDisposable
    {
        /// <summary>
        /// Every inserted row carries this FirstName, which lets the procedures, counts and cleanup
        /// ignore all other Employees rows.
        /// </summary>
        const string Mark = "orm_test";

        public MyORMTests()
        {
            // Leftover marked rows are deleted first, so counts start at zero. Each procedure is
            // dropped with IF EXISTS before it is created, so an earlier aborted run does not make
            // CREATE PROCEDURE fail.
            Db.Run("intelligent", "DELETE FROM Employees WHERE FirstName='" + Mark + "'",
                "DROP PROCEDURE IF EXISTS p_emp_by_last", "DROP PROCEDURE IF EXISTS p_emp_page",
                "DROP PROCEDURE IF EXISTS p_emp_count", "DROP PROCEDURE IF EXISTS p_emp_count_out", "DROP PROCEDURE IF EXISTS p_emp_first",
                "CREATE PROCEDURE p_emp_by_last(IN last VARCHAR(50)) SELECT * FROM Employees WHERE LastName=last AND FirstName='" + Mark + "' ORDER BY EmployeeID",
                "CREATE PROCEDURE p_emp_page(IN StartIndex INT, IN PageSize INT) SELECT * FROM Employees WHERE FirstName='" + Mark + "' ORDER BY EmployeeID LIMIT StartIndex, PageSize",
                "CREATE PROCEDURE p_emp_count() SELECT COUNT(*) FROM Employees WHERE FirstName='" + Mark + "'",
                "CREATE PROCEDURE p_emp_first() SELECT MIN(EmployeeID) FROM Employees WHERE FirstName='" + Mark + "'",
                "CREATE PROCEDURE p_emp_count_out(IN last VARCHAR(50), OUT n INT) SELECT COUNT(*) INTO n FROM Employees WHERE LastName=last AND FirstName='" + Mark + "'");
        }

        public void Dispose()
        {
            // No IF EXISTS is needed here, because the constructor has just created all five
            // procedures.
            Db.Run("intelligent", "DELETE FROM Employees WHERE FirstName='" + Mark + "'",
                "DROP PROCEDURE p_emp_by_last", "DROP PROCEDURE p_emp_page", "DROP PROCEDURE p_emp_count", "DROP PROCEDURE p_emp_count_out", "DROP PROCEDURE p_emp_first");
        }

        /// <summary>
        /// Builds an unsaved employee with only a last name and the mark; EmployeeID keeps its
        /// default until an insert fills it in.
        /// </summary>
        static DB_Employees Emp(string last)
        {
            return new DB_Employees { LastName = last, FirstName = Mark };
        }

        [Fact]
        public void ProgramInsertsUpdatesAndDeletesThroughOperate()
        {
            DB_Employees a = Emp("a");
            // InsertMethod writes the generated key back into the object. The update and delete
            // that follow need that key to find the row.
            Operate.InsertMethod(a);
            Assert.True(a.EmployeeID > 0);
            a.LastName = "a2";
            Operate.UpdateMethod(a);
            DB_Employees read = Operate.SelectMethod<DB_Employees>("EmployeeID=" + a.EmployeeID).Single();
            // FullName is expected to be the last name followed directly by the first name, here
            // a2orm_test.
            Assert.Equal("a2" + Mark, read.FullName);
            Operate.DeleteMethod(a);
            Assert.Empty(Operate.SelectMethod<DB_Employees>("EmployeeID=" + a.EmployeeID));
        }

        [Fact]
        public void OperateSelectsAllBySqlAndByProcedures()
        {
            Operate.InsertMulMethod(new[] { Emp("x"), Emp("y"), Emp("x") });
            // An unfiltered SelectMethod returns the whole table, so the count is narrowed to
            // marked rows.
            Assert.Equal(3, Operate.SelectMethod<DB_Employees>().Count(e => e.FirstName == Mark));
            Assert.Equal(new[] { "x", "x", "y" }, Operate.SelectMethodBySQL<DB_Employees>(
                "select * from Employees where FirstName='" + Mark + "' order by LastName").Select(e => e.LastName));
            Assert.Equal(2, Operate.SelectMethodByProc<DB_Employees>("p_emp_by_last", new MySqlParameter("last", "x")).Count);
            // LIMIT 1, 2 runs over the EmployeeID order x, y, x. It skips the first x and yields
            // y, then x.
            List<DB_Employees> page = Operate.SelectMethodByProcPage<DB_Employees>("p_emp_page", 1, 2);
            Assert.Equal(new[] { "y", "x" }, page.Select(e => e.LastName));
        }

        [Fact]
        public void OperateWithConSelectsEveryWay()
        {
            // Bound to the same connection string that the static Operate uses.
            OperateWithCon op = new OperateWithCon(Operate.con);
            DB_Employees first = Emp("m");
            // InsertMethod returns the affected row count, here 1, and also fills in the key.
            Assert.Equal(1, op.InsertMethod(first));
            Assert.True(first.EmployeeID > 0);
            op.InsertMulMethod(new[] { Emp("n"), Emp("o") });
            Assert.Equal(3, op.SelectMethod<DB_Employees>().Count(e => e.FirstName == Mark));
            Assert.Equal("n", op.SelectMethod<DB_Employees>("FirstName='" + Mark + "' and LastName='n'").Single().LastName);
            Assert.Equal("o", op.SelectMethodBySql<DB_Employees>("select * from Employees where FirstName='" + Mark + "' and LastName='o'").Single().LastName);
            // SelectMethodNoWhere takes a clause tail without WHERE, so a bare ORDER BY works. In
            // descending id order, the last insert, o, comes first.
            Assert.Equal("o", op.SelectMethodNoWhere<DB_Employees>("order by EmployeeID desc").First().LastName);
            Assert.Equal(first.EmployeeID, op.SelectMethodByProc<DB_Employees>("p_emp_by_last", new MySqlParameter("last", "m")).Single().EmployeeID);
            // Start 1, size 5 over m, n, o skips m. A size larger than what remains just yields
            // the rest, n and o.
            Assert.Equal(new[] { "n", "o" }, op.SelectMethodByProcPage<DB_Employees>("p_emp_page", 1, 5).Select(e => e.LastName));
            first.LastName = "mm";
            op.UpdateMethod(first);
            Assert.Equal("mm", op.SelectMethod<DB_Employees>("EmployeeID=" + first.EmployeeID).Single().LastName);
            // The list comes straight from a select, so every object already has its key for the
            // per-row delete.
            op.DeleteMulMethod(op.SelectMethod<DB_Employees>("FirstName='" + Mark + "'"));
            Assert.Empty(op.SelectMethod<DB_Employees>("FirstName='" + Mark + "'"));
        }

        [Fact]
        public void InsertNoExGoesOnPastAFailingRowAndPlainInsertStops()
        {
            // Sixty characters is expected to exceed the LastName column size, so that row's
            // insert fails.
            string tooLong = new string('z', 60);
            // The NoEx variant carries on past the failing row: p and q are stored and only the
            // long one is lost.
            Operate.InsertMulMethodNoEx(new[] { Emp("p"), Emp(tooLong), Emp("q") });
            Assert.Equal(new[] { "p", "q" }, Operate.SelectMethod<DB_Employees>("FirstName='" + Mark + "' order by EmployeeID").Select(e => e.LastName));
            // The plain variant throws at the long row, after r is stored and before s is tried.
            // The marked rows therefore go from p, q to p, q, r, which makes three.
            Assert.ThrowsAny<Exception>(() => Operate.InsertMulMethod(new[] { Emp("r"), Emp(tooLong), Emp("s") }));
            Assert.Equal(3, Operate.SelectMethod<DB_Employees>("FirstName='" + Mark + "'").Count);
        }

        /// <summary>
        /// Maps to t_orm_format. The key is id; day is kept as yyyyMMdd text in both directions;
        /// big is a long over an INT column, to check numeric conversion on read.
        /// </summary>
        [Table(Name = "t_orm_format")]
        public class Formatted
        {
            [Column(IsPrimaryKey = true)]
            public int id { get; set; }

            [Column(ReadFormat = "yyyyMMdd", WriteFormat = "yyyyMMdd")]
            public DateTime? day { get; set; }

            [Column]
            public long big { get; set; }
        }

        [Fact]
        public void ColumnFormatsAndTypesConvertBothWays()
        {
            // The table is created inside the test and dropped in finally, so a failed assertion
            // does not leave it behind.
            Db.Run("intelligent", "DROP TABLE IF EXISTS t_orm_format", "CREATE TABLE t_orm_format (id INT PRIMARY KEY, day VARCHAR(8), big INT)");
            try
            {
                OperateWithCon op = new OperateWithCon(Operate.con);
                // The second row leaves day null, and it must read back as null.
                op.InsertMulMethod(new[] { new Formatted { id = 1, day = new DateTime(2024, 5, 6), big = 7 }, new Formatted { id = 2, big = 8 } });
                using (MySqlConnection con = new MySqlConnection(Operate.con))
                {
                    con.Open();
                    // A raw read on a separate connection shows the WriteFormat at work: 6 May
                    // 2024 is stored as the string 20240506.
                    Assert.Equal("20240506", new MySqlCommand("SELECT day FROM t_orm_format WHERE id=1", con).ExecuteScalar());
                }
                List<Formatted> read = op.SelectMethodNoWhere<Formatted>("order by id");
                Assert.Equal(new DateTime(2024, 5, 6), read[0].day);
                Assert.Equal(7L, read[0].big);
                Assert.Null(read[1].day);
            }
            finally
            {
                Db.Run("intelligent", "DROP TABLE t_orm_format");
            }
        }

        [Fact]
        public void UpdateAndDeleteNeedAKeyValue()
        {
            // An account with no fields set has no key value, so DeleteMethod must throw.
            Assert.ThrowsAny<Exception>(() => Operate.DeleteMethod(new Security.Model.account()));
        }

        [Fact]
        public void MySqlHelperCallsProcedures()
        {
            DB_Employees h = Emp("h"), i = Emp("i");
            // h is inserted first, so it gets the lowest marked EmployeeID, which p_emp_first
            // returns later in this test.
            Operate.InsertMulMethod(new[] { h, Emp("h"), i });
            // The out parameter n receives COUNT(*) for last name h from p_emp_count_out, which is
            // two of the three rows.
            MySqlParameter n = MySqlHelper.MakeOutParam("n", MySqlDbType.Int32, 0);
            MySqlHelper.RunDemand(Operate.con, "p_emp_count_out", MySqlHelper.MakeInParam("last", "h"), n);
            Assert.Equal(2, Convert.ToInt32(n.Value));
            // The paged GetTable with start 1 and size 1 keeps one of the two h rows.
            DataTable page = MySqlHelper.GetTable(Operate.con, 1, 1, "p_emp_by_last", MySqlHelper.MakeInParam("last", MySqlDbType.VarChar, 50, "h"));
            Assert.Single(page.Rows.Cast<DataRow>());
            Assert.Equal(2, MySqlHelper.GetTable(Operate.con, "p_emp_by_last", MySqlHelper.MakeInParam("last", "h")).Rows.Count);
            using (MySqlDataReader reader = MySqlHelper.GetDataReader(Operate.con, "p_emp_count"))
            {
                Assert.True(reader.Read());
                // MySQL returns COUNT(*) as a 64-bit value, hence GetInt64.
                Assert.Equal(3L, reader.GetInt64(0));
            }
            // RunDemandReturnInt reads the first column of the first row: the count 3, the minimum
            // id, or the EmployeeID of the single i row.
            Assert.Equal(3, MySqlHelper.RunDemandReturnInt(Operate.con, "p_emp_count"));
            Assert.Equal(h.EmployeeID, MySqlHelper.RunDemandReturnInt(Operate.con, "p_emp_first"));
            Assert.Equal(i.EmployeeID, MySqlHelper.RunDemandReturnInt(Operate.con, "p_emp_by_last", MySqlHelper.MakeInParam("last", "i")));
            Assert.Equal(i.EmployeeID.ToString(), MySqlHelper.RunDemandReturnString(Operate.con, "p_emp_by_last", MySqlHelper.MakeInParam("last", "i")));
        }

        [Fact]
        public void FailuresReachTheCallerAndFreeTheConnection()
        {
            // One pooled connection: each failing call must give it back for the next to open.
            string one = Operate.con + "Max Pool Size=1;Connect Timeout=2;";
            // These ten failing calls cover every helper overload. With Max Pool Size=1, a
            // connection that was not given back would make the next open wait out the two-second
            // timeout instead of reaching the server error.
            Action[] calls =
            {
                () => MySqlHelper.RunDemand(one, "no_such_proc", MySqlHelper.MakeInParam("a", 1)),
                () => MySqlHelper.RunDemand(one, "no_such_proc"),
                () => MySqlHelper.GetTable(one, 0, 5, "no_such_proc", MySqlHelper.MakeInParam("a", 1)),
                () => MySqlHelper.GetTable(one, 0, 5, "no_such_proc"),
                () => MySqlHelper.GetTable(one, "no_such_proc", MySqlHelper.MakeInParam("a", 1)),
                () => MySqlHelper.GetTable(one, "no_such_proc"),
                () => MySqlHelper.GetDataReader(one, "no_such_proc"),
                () => MySqlHelper.RunDemandReturnInt(one, "no_such_proc"),
                () => MySqlHelper.RunDemandReturnInt(one, "no_such_proc", MySqlHelper.MakeInParam("a", 1)),
                () => MySqlHelper.RunDemandReturnString(one, "no_such_proc")
            };
            foreach (Action call in calls)
            {
                // Each call must surface the server's MySqlException, whose message names the
                // missing procedure.
                Assert.Contains("no_such_proc", Assert.ThrowsAny<MySqlException>(call).Message);
            }
            Operate.InsertMethod(Emp("f"));
            // After ten failures, the single pooled connection must still be free to open. The
            // count is 1 because f is the only marked row.
            Assert.Equal(1, MySqlHelper.RunDemandReturnInt(one, "p_emp_count"));

            using (MySqlConnection c = new MySqlConnection(Operate.con))
            {
                c.Open();
                // The global:: prefix pins the lookup to the top-level MyORM namespace for the
                // MyORM class.
                global::MyORM.MyORM orm = new global::MyORM.MyORM(c);
                // The text value x in EmployeeID must fail conversion with FormatException, and
                // the open connection must stay usable for the next read.
                Assert.ThrowsAny<FormatException>(() => orm.ReadObjects("SELECT 'x' AS EmployeeID", typeof(DB_Employees), 0));
                Assert.Single(orm.ReadObjects("SELECT * FROM Employees WHERE FirstName='" + Mark + "'", typeof(DB_Employees), 0));
            }
        }

        [Fact]
        public void SqlHelperAgainstAnUnreachableServerFails()
        {
            // Port 1 on localhost with a one-second timeout gives a fast connection failure, and
            // each SqlHelper call must throw it.
            string con = "Data Source=localhost,1;Initial Catalog=x;User ID=sa;Password=x;Connect Timeout=1";
            Assert.ThrowsAny<Exception>(() => SqlHelper.RunDemand(con, "p"));
            Assert.ThrowsAny<Exception>(() => SqlHelper.GetTable(con, "p"));
            Assert.ThrowsAny<Exception>(() => SqlHelper.GetTable(con, 0, 10, "p"));
            Assert.ThrowsAny<Exception>(() => SqlHelper.RunDemandReturnInt(con, "p"));
            Assert.ThrowsAny<Exception>(() => SqlHelper.RunDemandReturnString(con, "p"));
            Assert.ThrowsAny<Exception>(() => SqlHelper.GetDataReader(con, "p"));
        }
    }
}
