/*
 * Runs SQL against a MySQL database through static helpers and starts or stops the Windows service
 * named ServerName. The string-based helpers make a fresh connection from StrSqlCon through
 * ConnectMySQL, open it if closed, run the SQL, close it, and pass any caught exception to
 * LogWrightMethod instead of throwing. Failure shows up as null for DataSet results, -1 for the
 * scalar, and only as a log message for the void helpers. AdapterFillDataSet and UpdateMySql share
 * a caller-supplied adapter and the table name "DataSet", so a fill through the adapter comes
 * before the matching update.
 */
using System;
using MySql.Data.MySqlClient;
using System.ServiceProcess;
using System.Data;
using System.Threading;

namespace Mivitix.Data
{
    /// <summary>
    /// MySQL数据库操作类
    /// 1.根据传入的SQL语句，操作数据库
    /// 2.连接数据库失败时，将错误信息写入界面动态库的日志系统中
    /// 3.增加日志回调函数LogDelegate
    /// </summary>
    public class MySQL
    {
        /// <summary>
        /// Signature of the logging callback: it receives one formatted message for each exception
        /// the helpers catch, and is assigned through LogDel.
        /// </summary>
        public delegate void LogDelegate(string s);

        //日志回调函数
        public static LogDelegate LogDel;

        //获取当前数据库服务对象名称
        public static string ServerName = "MySQL";

        public static string DataBase = "ManagerCenter";

        public static int ServerPort = 3306;

        //获取数据库服务连接连接字符串
        public static string StrSqlCon = "Database=ManagerCenter;Data Source=localhost;User Id=root;Password=YOUR_PASSWORD;Port=3306;CharSet=utf8;";

        //MySQL数据库连接对象
        public static MySqlConnection mySqlConnection;

        private static string con;


        /// <summary>
        /// Builds a new connection object on every call but does not open it; a connection string
        /// the constructor rejects returns null instead of throwing.
        /// </summary>
        public static MySqlConnection ConnectMySQL()
        {
            MySqlConnection cn;
            try
            {
                cn = new MySqlConnection(StrSqlCon);
            }
            catch (System.Exception ex)
            {
                return null;
            }
            return cn;
        }
        /// <summary>
        /// 执行MySQL语句返回的数据集
        /// </summary>
        /// <param name="da"></param>
        /// <param name="mySqlConnection"></param>
        /// <returns></returns>
        public static DataSet AdapterFillDataSet(MySqlDataAdapter da, MySqlConnection mySqlConnection)
        {
            bool isOpen = false;
            DataSet ds;
            // A null connection returns null before any work, the same result the catch block
            // gives, so callers cannot tell the two cases apart.
            if (mySqlConnection == null)
            {
                return null;
            }
            ds = new DataSet();
            try
            {
                // The connection is closed at the end of the normal path even if the caller passed
                // it in already open; isOpen stays true only when an exception lands between Open
                // and that Close.
                if (mySqlConnection.State == ConnectionState.Closed)
                {
                    mySqlConnection.Open();
                    isOpen = true;
                }
                // The builder registers itself with da and supplies the insert, update and delete
                // commands that UpdateMySql's da.Update needs; the local variable is not read
                // again.
                MySqlCommandBuilder builder = new MySqlCommandBuilder(da);
                // The result table is named "DataSet", the same name UpdateMySql passes to
                // da.Update.
                da.Fill(ds, "DataSet");
                mySqlConnection.Close();
                isOpen = false;
            }
            catch (System.Exception ex)
            {
                // 捕获连接数据库失败的时间，将错误信息写入日志

                LogWrightMethod("MySQL.AdapterFillDataSet", ex);
                return null;

            }
            finally
            {
                // True only when the try block threw after this method opened the connection, so
                // the connection is not left open.
                if (isOpen == true)
                {
                    //finally,如果连接沿着正常路径是开启状态，则关闭数据库连接。
                    mySqlConnection.Close();
                }
            }

            return ds;
        }
        public static void UpdateMySql(DataSet ds, MySqlDataAdapter da, MySqlConnection mySqlConnection)
        {
            bool isOpen = false;
            try
            {
                // With a null connection the method returns without logging anything.
                if (mySqlConnection != null)
                {
                    if (mySqlConnection.State == ConnectionState.Closed)
                    {
                        mySqlConnection.Open();
                        isOpen = true;
                    }
                    // Writes the added, changed and deleted rows of table "DataSet" back through
                    // da's commands; a missing table or missing commands throws here and is only
                    // logged.
                    da.Update(ds, "DataSet");
                    mySqlConnection.Close();
                    isOpen = false;
                }
            }
            catch (System.Exception ex)
            {
                // 捕获连接数据库失败的时间，将错误信息写入日志
                LogWrightMethod("MySQL.UpdateMySql", ex);
            }
            finally
            {
                if (isOpen == true)
                {
                    //finally,如果连接沿着正常路径是开启状态，则关闭数据库连接。
                    mySqlConnection.Close();
                }
            }
        }
        /// <summary>
        /// 日志写入回调函数
        /// </summary>
        /// <param name="s"></param>
        /// <param name="ex"></param>
        public static void LogWrightMethod(string s, System.Exception ex)
        {
            // With no callback assigned, every caught exception is dropped without trace.
            if (LogDel != null)
            {
                // For the SQL helpers, s is the SQL text itself, so the message shows the
                // statement that failed.
                LogDel(string.Format("执行{0} 发生异常,Message={1},异常信息={2}", s, ex.Message, ex.ToString()));
            }
        }
        /// <summary>
        /// 执行SQL，返回结果的第一行第一列
        /// </summary>
        /// <param name="Cmdsql"></param>
        /// <returns></returns>
        public static int ExecuteScalar(string Cmdsql)
        {
            MySqlConnection mySqlConnection = ConnectMySQL();
            bool isOpen = false;
            // Stays -1 when the connection is null, when any step throws, or when the result
            // cannot be converted.
            int res = -1;
            try
            {
                if (mySqlConnection != null)
                {
                    if (mySqlConnection.State == ConnectionState.Closed)
                    {
                        mySqlConnection.Open();
                        isOpen = true;
                    }
                    MySqlCommand mySqlCommand = new MySqlCommand(Cmdsql, mySqlConnection);
                    object obj = mySqlCommand.ExecuteScalar();//返回Object类型，表(查询)第一行第一列
                    mySqlConnection.Close(); //关闭数据库连接
                    isOpen = false;
                    // Conversion goes through the string form, so a result of 42 gives 42, while a
                    // null result, DBNull (empty string) or "3.5" throws, is logged and leaves -1;
                    // the connection was already closed before this line.
                    res = Convert.ToInt32(obj.ToString());
                }
            }
            catch (System.Exception ex)
            {
                // 捕获连接数据库失败的时间，将错误信息写入日志
                LogWrightMethod(Cmdsql, ex);
            }
            finally
            {
                if (isOpen == true)
                {
                    //finally,如果连接沿着正常路径是开启状态，则关闭数据库连接。
                    mySqlConnection.Close();
                }
            }
            return res;
        }
        /// <summary>
        /// 执行SQL，返回DataSet
        /// </summary>
        /// <param name="Cmdsql"></param>
        /// <returns></returns>
        public static DataSet QueryMySql(string Cmdsql)
        {
            MySqlConnection mySqlConnection = ConnectMySQL();
            bool isOpen = false;
            if (mySqlConnection == null)
            {
                return null;
            }
            DataSet ds = new DataSet();
            try
            {
                if (mySqlConnection.State == ConnectionState.Closed)
                {
                    mySqlConnection.Open();
                    isOpen = true;
                }
                MySqlDataAdapter da = new MySqlDataAdapter(Cmdsql, mySqlConnection);
                // Fill without a table name makes tables named "Table", "Table1" and so on, one
                // for each result set in Cmdsql.
                da.Fill(ds);
                mySqlConnection.Close(); //关闭数据库连接
                isOpen = false;

            }
            catch (System.Exception ex)
            {
                // 捕获连接数据库失败的时间，将错误信息写入日志
                LogWrightMethod(Cmdsql, ex);             
                // Failure returns null after logging, while success with no rows still returns a
                // non-null DataSet.
                return null;
            }
            finally
            {
                if (isOpen== true)
                {
                    //finally,如果连接沿着正常路径是开启状态，则关闭数据库连接。
                    mySqlConnection.Close();
                }
            }

            return ds;
        }

        /// <summary>
        /// 执行SQL语句，不返回数据
        /// </summary>
        /// <param name="Cmdsql"></param>
        public static void OperateMySql(string Cmdsql)
        {
            MySqlConnection mySqlConnection = ConnectMySQL();

            bool isOpen = false;
            if (mySqlConnection == null)
            {
                // A null connection returns silently, with nothing logged.
                return;
            }
            try
            {
                if (mySqlConnection.State == ConnectionState.Closed)
                {
                    mySqlConnection.Open();
                    isOpen = true;
                }
                MySqlCommand mySqlCommand = mySqlConnection.CreateCommand();
                mySqlCommand.CommandText = Cmdsql;
                // The affected-row count is discarded, so callers get no sign of how many rows
                // changed or of failure.
                mySqlCommand.ExecuteNonQuery();
                mySqlConnection.Close();
                isOpen = false;                
            }
            catch (System.Exception ex)
            {
                // 捕获连接数据库失败的时间，将错误信息写入日志
                LogWrightMethod(Cmdsql, ex);            
            }
            finally
            {
                if (isOpen == true)
                {
                    //finally,如果连接沿着正常路径是开启状态，则关闭数据库连接。
                    mySqlConnection.Close();
                }
            }
        }

        /// <summary>
        /// 启动MySQL服务
        /// </summary>
        public static void MySQLServer_Start()
        {
            // Waits two seconds before listing the services, even when no matching service exists.
            Thread.Sleep(2000);
            ServiceController[] svrList = ServiceController.GetServices();
            for (int i = 0; i < svrList.Length; i++)
            {
                // Only a service whose name matches ServerName exactly and is Stopped gets Start,
                // so a service that is already running, or one still starting, is left alone.
                if (svrList[i].ServiceName.Equals(ServerName) && svrList[i].Status == ServiceControllerStatus.Stopped)
                {
                    // Start only requests the start and returns without waiting for the service to
                    // reach Running; the break stops at the first match.
                    svrList[i].Start();
                    break;
                }
            }
        }

        /// <summary>
        /// 停止MySQL服务
        /// </summary>
        public static void MySQLServer_Stop()
        {
            ServiceController[] svrList = ServiceController.GetServices();
            for (int i = 0; i < svrList.Length; i++)
            {
                // Only an exact name match in the Running state gets Stop, so a paused, stopping
                // or stopped service is left as it is.
                if (svrList[i].ServiceName.Equals(ServerName) && svrList[i].Status == ServiceControllerStatus.Running)
                {
                    svrList[i].Stop();
                    break;
                }
            }
            // The two-second pause follows the stop request, or the scan when nothing matched, and
            // no status check comes after it.
            Thread.Sleep(2000);
        }
    }
}
