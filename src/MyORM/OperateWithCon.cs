/*
 * Offers the same MyORM-backed query and write helpers as the static Operate class, but as
 * instance methods that use a connection string given to the constructor, so several databases can
 * be reached side by side. Each call opens and disposes its own MySqlConnection, builds a MyORM on
 * it and passes work to the matching MyORM method. Query results are copied into a List<T>, with
 * null returned when MyORM returns null. It also adds an order-by query without a WHERE clause,
 * and a single insert that returns the count from InsertObjects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace MyORM
{
    //完成数据库的增删改查操作

    public class OperateWithCon
    {
        /// <summary>
        /// Set once by the constructor and read by every method when it opens its connection;
        /// nothing in this class changes it afterwards.
        /// </summary>
        private string con;

        /// <summary>
        /// The string is only stored, not checked, so a bad connection string fails only when a
        /// method calls Open.
        /// </summary>
        public OperateWithCon(string con)
        {
            this.con = con;
        }
        /// <summary>
        /// 查询返回一个对象列表
        /// </summary>
        public  List<T> SelectMethod<T>() where T : class//查询方法
        {
            // Each method opens a fresh connection, and the using block closes it even when MyORM
            // throws.
            using (MySql.Data.MySqlClient.MySqlConnection con1 =
                new MySql.Data.MySqlClient.MySqlConnection(con))
            {
                MyORM my = new MyORM(con1);
                con1.Open();
                object[] objs = my.ReadObjects(typeof(T), 16777215);
                // MyORM's null result is passed on as null, not turned into an empty list.
                if (objs != null)
                {
                    List<T> list = new List<T>();
                    //把获取的对象数组转换成T类型的对象，加入到集合中
                    foreach (object oj in objs)
                    {
                        // as T adds null for any element that is not a T, instead of throwing.
                        list.Add(oj as T);
                    }
                    return list;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// 写一个按sql语句查询的方法
        /// </summary>
        public List<T> SelectMethodBySql<T>(string sql) where T: class
        {
            using (MySql.Data.MySqlClient.MySqlConnection con1 =
                new MySql.Data.MySqlClient.MySqlConnection(con))
            {
                MyORM my = new MyORM(con1);
                con1.Open();
                // The caller's full SQL text goes to ReadObjectsBySql unchanged, and T only picks
                // the type the rows are built into.
                object[] objs = my.ReadObjectsBySql(typeof(T), 16777215, sql);
                if (objs != null)
                {
                    List<T> list = new List<T>();
                    //把获取的对象数组转换成T类型的对象，加入到集合中
                    foreach (object oj in objs)
                    {
                        list.Add(oj as T);
                    }
                    return list;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// 写一个含有条件的查询语句
        /// </summary>
        public List<T> SelectMethod<T>(string param) where T : class
        {
            using (MySql.Data.MySqlClient.MySqlConnection con1 =
                new MySql.Data.MySqlClient.MySqlConnection(con))
            {
                MyORM my = new MyORM(con1);
                con1.Open();
                // param goes to ReadObjects as given, and MyORM decides how it is applied as a
                // condition.
                object[] objs = my.ReadObjects(typeof(T), 16777215, param);
                if (objs != null)
                {
                    List<T> list = new List<T>();
                    //把获取的对象数组转换成T类型的对象，加入到集合中
                    foreach (object oj in objs)
                    {
                        list.Add(oj as T);
                    }
                    return list;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// 写一个用sql语句查询的没有where而有order by的语句
        /// </summary>
        public List<T> SelectMethodNoWhere<T>(string param) where T : class
        {
            using (MySql.Data.MySqlClient.MySqlConnection con1 =
                new MySql.Data.MySqlClient.MySqlConnection(con))
            {
                MyORM my = new MyORM(con1);
                con1.Open();
                // ReadObjectsNoWhere gets param unchanged, and MyORM decides where it goes in the
                // statement.
                object[] objs = my.ReadObjectsNoWhere(typeof(T), 16777215, param);
                if (objs != null)
                {
                    List<T> list = new List<T>();
                    //把获取的对象数组转换成T类型的对象，加入到集合中
                    foreach (object oj in objs)
                    {
                        list.Add(oj as T);
                    }
                    return list;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// 调用存储过程
        /// </summary>
        public List<T> SelectMethodByProc<T>(string proc, params System.Data.Common.DbParameter[] commandParameters) where T : class
        {
            using (MySql.Data.MySqlClient.MySqlConnection con1 =
                new MySql.Data.MySqlClient.MySqlConnection(con))
            {
                MyORM my = new MyORM(con1);
                con1.Open();
                 // The procedure name and the caller's parameter array are passed straight through
                 // to ReadObjectsByProc.
                 object[] objs = my.ReadObjectsByProc(typeof(T), proc, 65535, commandParameters);
                 if (objs != null)
                 {
                     List<T> list = new List<T>();
                    //把获取的对象数组转换成T类型的对象，加入到集合中
                     foreach (object oj in objs)
                     {
                         list.Add(oj as T);
                     }
                     return list;
                 }
                 else
                 {
                     return null;
                 }
            }
        }

        /// <summary>
        /// 调用存储过程进行带分页的查询
        /// </summary>
        /// <param name="StartIndex">开始行，从1开始</param>
        /// <param name="PageSize">一页的数量</param>
        public List<T> SelectMethodByProcPage<T>(string proc, int StartIndex, int PageSize, params System.Data.Common.DbParameter[] commandParameters) where T : class
        {
            // Builds a new array of the caller's parameters followed by @StartIndex and @PageSize.
            // With no caller parameters, StartIndex 21 and PageSize 10, it becomes
            // [@StartIndex=21, @PageSize=10]. Passing an explicit null array makes ToList throw.
            List<System.Data.Common.DbParameter> l = commandParameters.ToList();
            l.Add(new MySql.Data.MySqlClient.MySqlParameter("@StartIndex", MySql.Data.MySqlClient.MySqlDbType.Int32, 11) { Value = StartIndex });
            l.Add(new MySql.Data.MySqlClient.MySqlParameter("@PageSize", MySql.Data.MySqlClient.MySqlDbType.Int32, 11) { Value = PageSize });
            commandParameters = l.ToArray();
            using (MySql.Data.MySqlClient.MySqlConnection con1 =
                new MySql.Data.MySqlClient.MySqlConnection(con))
            {
                MyORM my = new MyORM(con1);
                con1.Open();
                // PageSize is passed here as the third argument, where SelectMethodByProc passes a
                // fixed value.
                object[] objs = my.ReadObjectsByProc(typeof(T), proc, PageSize, commandParameters);
                if (objs != null)
                {
                    List<T> list = new List<T>();
                    //把获取的对象数组转换成T类型的对象，加入到集合中
                    foreach (object oj in objs)
                    {
                        list.Add(oj as T);
                    }
                    return list;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// 插入方法
        /// </summary>
        public int InsertMethod<T>(T obj)
        {
            using (MySql.Data.MySqlClient.MySqlConnection con1 =
                new MySql.Data.MySqlClient.MySqlConnection(con))
            {
                con1.Open();
                MyORM my = new MyORM(con1);
                // Returns whatever count InsertObjects reports for the one-element list, unlike
                // the static Operate version, which drops it.
                int j = my.InsertObjects(new List<T>() { obj }, null);
                return j;
            }
        }

        /// <summary>
        /// 插入方法
        /// </summary>
        public void InsertMulMethod(System.Collections.IEnumerable obj)
        {
            using (MySql.Data.MySqlClient.MySqlConnection con1 =
                new MySql.Data.MySqlClient.MySqlConnection(con))
            {
                con1.Open();
                MyORM my = new MyORM(con1);
                // The whole sequence is inserted over one connection, and the result of
                // InsertObjects is dropped.
                my.InsertObjects(obj, null);
            }
        }

        /// <summary>
        /// 插入方法
        /// </summary>
        public void InsertMulMethodNoEx(System.Collections.IEnumerable obj)
        {
            using (MySql.Data.MySqlClient.MySqlConnection con1 =
                new MySql.Data.MySqlClient.MySqlConnection(con))
            {
                con1.Open();
                MyORM my = new MyORM(con1);
                // Differs from InsertMulMethod only in calling InsertObjectsNoEx, and the
                // difference is decided inside MyORM.
                my.InsertObjectsNoEx(obj, null);
            }
        }


        /// <summary>
        /// 更改方法
        /// </summary>
        public void UpdateMethod<T>(T obj)
        {
            using (MySql.Data.MySqlClient.MySqlConnection con1 =
                new MySql.Data.MySqlClient.MySqlConnection(con))
            {
                con1.Open();
                MyORM my = new MyORM(con1);
                // The one object is wrapped in a list because UpdateObjects takes a sequence.
                my.UpdateObjects(new List<T>() { obj });
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        public void DeleteMethod<T>(T obj)
        {
            using (MySql.Data.MySqlClient.MySqlConnection con1 =
                new MySql.Data.MySqlClient.MySqlConnection(con))
            {
                con1.Open();
                MyORM my = new MyORM(con1);
                // Deletion also goes through a one-element list.
                my.DeleteObjects(new List<T>() { obj });
            }
        }

        public void DeleteMulMethod(System.Collections.IEnumerable obj)
        {
            using (MySql.Data.MySqlClient.MySqlConnection con1 =
                new MySql.Data.MySqlClient.MySqlConnection(con))
            {
                con1.Open();
                MyORM my = new MyORM(con1);
                // The caller's sequence is passed unchanged to DeleteObjects.
                my.DeleteObjects(obj);
            }
        }
    }
}
