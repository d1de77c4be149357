/*
 * Stores and reads back the Security.Model types through OperateWithCon, using the
 * Mivitix.Data.MySQL connection string so that both data layers reach the same database. Test rows
 * carry sec_test names or id 9901, and Dispose deletes them from each table touched. Cases cover
 * nullable dates on account, generated keys on authority, and two-column keys on account_history
 * and t_role_authority, including value equality.
 */
using System;
using System.Linq;
using ManagerCenter.Security.Model;
using MyORM;
using Xunit;

namespace ManagerCenter.Tests
{
    public class SecurityModelTests : IDisposable
    {
        /// <summary>
        /// Static, so the string is read once for the class; xUnit still builds op afresh for each
        /// test instance.
        /// </summary>
        static readonly string Con = Mivitix.Data.MySQL.StrSqlCon;
        readonly OperateWithCon op = new OperateWithCon(Con);

        public void Dispose()
        {
            Db.Run("ManagerCenter", "DELETE FROM account WHERE ACCOUNT_NAME LIKE 'sec_test%'",
                "DELETE FROM account_history WHERE ACCOUNT_NAME='sec_test'",
                "DELETE FROM authority WHERE NAME='sec_test'", "DELETE FROM t_role_authority WHERE role_id=9901",
                "DELETE FROM t_role_type WHERE id=9901");
        }

        [Fact]
        public void AccountWithNullAndSetDatesIsStoredAndReadBack()
        {
            DateTime when = new DateTime(2024, 5, 6, 7, 8, 9);
            // The constructor arguments map in order to name, password, role type, legal flag,
            // login date and password-change date, as the comparison below confirms. The two rows
            // swap which date is null.
            op.InsertMethod(new account("sec_test1", "pw", 2, 1, null, when));
            op.InsertMethod(new account("sec_test2", "pw2", 3, 0, when, null));
            account a = op.SelectMethod<account>("ACCOUNT_NAME='sec_test1'").Single();
            Assert.Equal(new object[] { "pw", 2, 1, null, (DateTime?)when }, new object[] { a.PASSWD, a.role_type, a.legalflag, a.login_dt, a.mod_password_dt });
            a.PASSWD = "new";
            a.login_dt = when;
            op.UpdateMethod(a);
            account b = op.SelectMethod<account>("ACCOUNT_NAME='sec_test1'").Single();
            Assert.Equal("new", b.PASSWD);
            Assert.Equal(when, b.login_dt);
            Assert.Null(op.SelectMethod<account>("ACCOUNT_NAME='sec_test2'").Single().mod_password_dt);
        }

        [Fact]
        public void AuthorityGetsItsGeneratedId()
        {
            authority au = new authority(0, 1, 0, "sec_test", "Test");
            op.InsertMethod(au);
            Assert.True(au.AUTHORITY_ID > 0);
            Assert.Equal("Test", op.SelectMethod<authority>("AUTHORITY_ID=" + au.AUTHORITY_ID).Single().EN_NAME);
        }

        [Fact]
        public void TwoColumnKeysSelectTheirOwnRow()
        {
            op.InsertMulMethod(new object[] { new account_history("sec_test", "a"), new account_history("sec_test", "b"),
                new t_role_authority(9901, 1), new t_role_authority(9901, 2), new t_role_type(9901, "role") });
            // The delete matches on both key columns, so removing sec_test a leaves the b row that
            // has the same name.
            op.DeleteMethod(new account_history("sec_test", "a"));
            Assert.Equal("b", op.SelectMethod<account_history>("ACCOUNT_NAME='sec_test'").Single().PASSWD);
            op.DeleteMethod(new t_role_authority(9901, 2));
            Assert.Equal(1, op.SelectMethod<t_role_authority>("role_id=9901").Single().authority_id);
            Assert.Equal("role", op.SelectMethod<t_role_type>("id=9901").Single().name);
            // account_history compares by value. Two separate instances with equal fields are
            // equal, and Distinct keeps the two rows that differ.
            Assert.Equal(new account_history("sec_test", "a"), new account_history("sec_test", "a"));
            Assert.Equal(2, new[] { new account_history("sec_test", "a"), new account_history("sec_test", "b") }.Distinct().Count());
        }
    }
}
