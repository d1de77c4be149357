using System;
using System.Data;
using MySql.Data.MySqlClient;

namespace MyORM
{
    /// <summary>
    /// Static helpers for calling MySQL stored procedures. Every call opens a fresh connection from
    /// ConnString and closes it again, also when it fails. Errors reach the caller.
    /// </summary>
    public class MySqlHelper
    {
        public MySqlHelper()
        { 
        }

        #region RunDemand 执行一条不返回结果的SqlCommand (执行存储过程)
        //功能：执行一条不返回结果的SqlCommand
        //参数：ConnString为链接数据库的连接string
        //返回值：无
        //参量：ConnString 数据库连接
        //参量：strStoredProcedure 存储内容(如Sql语句,存储过程名)
        //参量：commandParameters 命令参数
        public static void RunDemand(string ConnString, string strStoredProcedure, params MySqlParameter[] commandParameters)
        {
            try
            {
                bool blnOpened = false;
                // A new connection is created per call and never shared, so each call owns the
                // connection it opens.
                using MySqlConnection Conn = new MySqlConnection(ConnString);
                MySqlCommand cmd = new MySqlCommand(strStoredProcedure, Conn);
                //使用存储过程
                cmd.CommandType = CommandType.StoredProcedure;

                // A null entry in commandParameters is skipped. If the whole array is null, the
                // foreach throws and the procedure is never run.
                foreach (IDataParameter parameter in commandParameters)
                {
                    //检查未分配值的输入参数,将其分配以DBNull.Value.
                    if (parameter != null)
                    {
                        // 输入参数值
                        if ((parameter.Direction == ParameterDirection.InputOutput ||
                            parameter.Direction == ParameterDirection.Input) && (parameter.Value == null))
                        {
                            // An Input or InputOutput parameter whose Value is null is sent as
                            // DBNull.Value, which passes an SQL NULL to the procedure. Output
                            // parameters are left as they are.
                            parameter.Value = DBNull.Value;
                        }

                        // Parameters are added in array order. A parameter object can belong to
                        // only one collection, so the same instances cannot be passed to a second
                        // call while this command still holds them.
                        cmd.Parameters.Add(parameter);
                    }
                }

                // A freshly constructed connection is always Closed, so this branch always runs
                // and blnOpened ends up true.
                if (Conn.State != ConnectionState.Open) 
                {
                    Conn.Open();
                    blnOpened = true;
                }

                // Output parameter values are available on the passed-in parameter objects once
                // this returns.
                cmd.ExecuteNonQuery();

                // The connection is closed only when this method opened it. If ExecuteNonQuery
                // throws, this Close is skipped and the using declaration closes it.
                if (blnOpened) 
                {
                    Conn.Close();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        
        /// <summary>
        /// 执行一条不返回结果的SqlCommand
        /// </summary>
        /// <param name="ConnString">Conn连接数据库字符串</param>
        /// <param name="strStoredProcedure">存储过程名</param>
        public static void RunDemand(string ConnString, string strStoredProcedure)
        {
            // This is the same as the overload above, but the procedure is called with no
            // parameters.
            try
            {
                bool blnOpened = false;
                using MySqlConnection Conn = new MySqlConnection(ConnString);
                MySqlCommand cmd = new MySqlCommand(strStoredProcedure, Conn);
                //使用存储过程
                cmd.CommandType = CommandType.StoredProcedure;

                if (Conn.State != ConnectionState.Open)
                {
                    Conn.Open();
                    blnOpened = true;
                }

                cmd.ExecuteNonQuery();

                if (blnOpened)
                {
                    Conn.Close();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region GetTable 返回DataTable数据集(存储过程)
        //功能：返回DataTable数据集
        //参数：ConnString为链接数据库的连接string
        //返回值：返回DataTable类
        //参量：ConnString 数据库连接
        //参量：StartIndex 起始行
        //参量：PageSize 页大小
        //参量：strStoredProcedure 存储过程名
        //参量：commandParameters 命令参数
        public static DataTable GetTable(string ConnString, int StartIndex, int PageSize, string strStoredProcedure, params MySqlParameter[] commandParameters)
        {
            // Returns one page of rows.
            try
            {
                bool blnOpened = false;
                DataSet Ds;
                DataTable Table;
                using MySqlConnection Conn = new MySqlConnection(ConnString);
                // The adapter's SelectCommand carries the procedure name, and the parameters are
                // attached to that command.
                MySqlDataAdapter Adap = new MySqlDataAdapter(strStoredProcedure, Conn);
                Adap.SelectCommand.CommandType = CommandType.StoredProcedure;
                //为命令加入参数定义
                foreach (IDataParameter parameter in commandParameters)
                {
                    //检查未分配值的输入参数,将其分配以DBNull.Value.
                    if (parameter != null)
                    {
                        // 输入参数值
                        if ((parameter.Direction == ParameterDirection.InputOutput ||
                            parameter.Direction == ParameterDirection.Input) && (parameter.Value == null))
                        {
                            // A null input value becomes an SQL NULL, just as in RunDemand.
                            parameter.Value = DBNull.Value;
                        }

                        Adap.SelectCommand.Parameters.Add(parameter);
                    }
                }
                Ds = new DataSet();
                // The connection is opened here so that blnOpened records that this method owns
                // it. Fill would otherwise open and close it by itself.
                if (Conn.State != ConnectionState.Open)
                {
                    Conn.Open();
                    blnOpened = true;
                }
                // StartIndex is a zero-based record number and PageSize is the most rows to keep.
                // For example, StartIndex 20 and PageSize 10 keeps rows 21 to 30. The rows before
                // StartIndex are still read from the server and then discarded. PageSize 0 keeps
                // every row from StartIndex on, and a negative value throws.
                Adap.Fill(Ds, StartIndex, PageSize, "MyTable");
                // The table is looked up under the fixed name "MyTable". When the procedure
                // returns several result sets, only the first is returned here.
                Table = Ds.Tables["MyTable"];
                if (blnOpened)
                {
                    Conn.Close();
                }
                return Table;
            }

            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// 返回DataTable数据集
        /// </summary>
        /// <param name="ConnString">Conn连接数据库字符串</param>
        /// <param name="StartIndex">起始索引</param>
        /// <param name="PageSize">页大小</param>
        /// <param name="strStoredProcedure">存储过程名</param>
        public static DataTable GetTable(string ConnString, int StartIndex, int PageSize, string strStoredProcedure)
        {
            // This is the paging overload with no parameters. The same StartIndex and PageSize
            // rules apply.
            try
            {
                bool blnOpened = false;
                DataSet Ds;
                DataTable Table;
                using MySqlConnection Conn = new MySqlConnection(ConnString);
                MySqlDataAdapter Adap = new MySqlDataAdapter(strStoredProcedure, Conn);
                Adap.SelectCommand.CommandType = CommandType.StoredProcedure;

                Ds = new DataSet();
                if (Conn.State != ConnectionState.Open)
                {
                    Conn.Open();
                    blnOpened = true;
                }
                Adap.Fill(Ds, StartIndex, PageSize, "MyTable");
                Table = Ds.Tables["MyTable"];
                if (blnOpened)
                {
                    Conn.Close();
                }
                return Table;
            }

            catch (Exception)
            {
                throw;
            }

        }

        //功能：返回DataTable数据集
        //参数：ConnString为链接数据库的连接string
        //返回值：返回DataTable类
        //参量：ConnString 数据库连接
        //参量：strStoredProcedure 存储过程名
        //参量：commandParameters 命令参数
        public static DataTable GetTable(string ConnString, string strStoredProcedure, params MySqlParameter[] commandParameters)
        {
            // Returns every row of the procedure's first result set.
            try
            {
                bool blnOpened = false;
                DataSet Ds;
                DataTable Table;
                using MySqlConnection Conn = new MySqlConnection(ConnString);
                MySqlDataAdapter Adap = new MySqlDataAdapter(strStoredProcedure, Conn);
                Adap.SelectCommand.CommandType = CommandType.StoredProcedure;
                //为命令加入参数定义
                foreach (IDataParameter parameter in commandParameters)
                {
                    //检查未分配值的输入参数,将其分配以DBNull.Value.
                    if (parameter != null)
                    {
                        // 输入参数值
                        if ((parameter.Direction == ParameterDirection.InputOutput ||
                            parameter.Direction == ParameterDirection.Input) && (parameter.Value == null))
                        {
                            parameter.Value = DBNull.Value;
                        }

                        Adap.SelectCommand.Parameters.Add(parameter);
                    }
                }
                Ds = new DataSet();
                if (Conn.State != ConnectionState.Open)
                {
                    Conn.Open();
                    blnOpened = true;
                }
                // With no paging arguments, Fill loads all rows into "MyTable".
                Adap.Fill(Ds, "MyTable");
                Table = Ds.Tables["MyTable"];
                if (blnOpened)
                {
                    Conn.Close();
                }
                return Table;
            }

            catch (Exception)
            {
                throw;
            }

        }
        
        /// <summary>
        /// 返回DataTable数据集
        /// </summary>
        /// <param name="ConnString">Conn连接数据库字符串</param>
        /// <param name="strStoredProcedure">存储过程名</param>
        public static DataTable GetTable(string ConnString, string strStoredProcedure)
        {
            // Returns every row of a procedure that takes no parameters.
            try
            {
                bool blnOpened = false;
                DataSet Ds;
                DataTable Table;
                using MySqlConnection Conn = new MySqlConnection(ConnString);
                MySqlDataAdapter Adap = new MySqlDataAdapter(strStoredProcedure, Conn);
                Adap.SelectCommand.CommandType = CommandType.StoredProcedure;
                
                Ds = new DataSet();
                if (Conn.State != ConnectionState.Open)
                {
                    Conn.Open();
                    blnOpened = true;
                }
                Adap.Fill(Ds, "MyTable");
                Table = Ds.Tables["MyTable"];
                if (blnOpened)
                {
                    Conn.Close();
                }
                return Table;
            }

            catch (Exception)
            {
                throw;
            }

        }
        #endregion

        #region GetDataReader 返回DataReader数据集流(存储过程)
        //功能：返回DataReader数据集
        //参数：ConnString为链接数据库的连接string
        //返回值：返回MySqlDataReader类
        //参量：ConnString 数据库连接
        //参量：strStoredProcedure 存储过程名
        public static MySqlDataReader GetDataReader(string ConnString, string strStoredProcedure)
        {
            //判断当前连接状态是否打开
            bool blnOpened = false;
            // Open and execute errors reach the caller.
            MySqlDataReader myReader;
            MySqlConnection Conn = new MySqlConnection(ConnString);
            MySqlCommand cmd = new MySqlCommand(strStoredProcedure, Conn);
            cmd.CommandType = CommandType.StoredProcedure;
            //通过判断连接状态,打开连接
            if (Conn.State != ConnectionState.Open)
            {
                // The connection is always new here, so this branch always runs.
                Conn.Open();
                blnOpened = true;
            }
            //关闭读取器时一并关闭由本方法打开的连接
            try
            {
                myReader = blnOpened ? cmd.ExecuteReader(CommandBehavior.CloseConnection) : cmd.ExecuteReader();
            }
            catch (Exception)
            {
                // No reader reaches the caller, so the connection opened above is closed here.
                Conn.Close();
                throw;
            }

            // The caller owns the reader and must close or dispose it. Because
            // CommandBehavior.CloseConnection was used, closing the reader also closes the
            // connection. Leaving the reader open keeps that connection open.
            return myReader;
        }
        #endregion

        #region RunDemandReturnInt (得到受影响的行数INT类型值)
        //功能：得到受影响的行数(int类型值)
        //参数：ConnString为链接数据库的连接string
        //返回值：返回INT类型值
        //参量：ConnString 数据库连接
        //参量：strStoredProcedure 存储过程名
        public static int RunDemandReturnInt(string ConnString, string strStoredProcedure)
        {
            // Returns the first column of the first row as an int. The result is 0 for no row and
            // for NULL.
            try
            {
                bool blnOpened = false;
                int i = 0;
                using MySqlConnection Conn = new MySqlConnection(ConnString);
                MySqlCommand cmd = new MySqlCommand(strStoredProcedure, Conn);
                //使用存储过程
                cmd.CommandType = CommandType.StoredProcedure;

                if (Conn.State != ConnectionState.Open)
                {
                    Conn.Open();
                    blnOpened = true;
                }

                object objNum = cmd.ExecuteScalar();

                // A NULL in the first cell, or no rows at all, leaves i at 0.
                if ((objNum != null) && (objNum != DBNull.Value))
                {
                    // Any numeric scalar converts, an INT column or a COUNT(*) alike. A value
                    // outside the int range throws.
                    i = Convert.ToInt32(objNum);
                }

                if (blnOpened)
                {
                    Conn.Close();
                }

                return i;
            }
            catch (Exception)
            {
                throw;
            }
        }
        
        //功能：得到受影响的行数(int类型值)
        //参数：ConnString为链接数据库的连接string
        //返回值：返回INT类型值
        //参量：ConnString 数据库连接
        //参量：strStoredProcedure 存储过程名
        //参量：commandParameters 命令参数
        public static int RunDemandReturnInt(string ConnString, string strStoredProcedure, params MySqlParameter[] commandParameters)
        {
            // This overload takes parameters. The result is 0 for no row and for NULL.
            try
            {
                bool blnOpened = false;
                int i = 0;
                using MySqlConnection Conn = new MySqlConnection(ConnString);
                MySqlCommand cmd = new MySqlCommand(strStoredProcedure, Conn);
                //使用存储过程
                cmd.CommandType = CommandType.StoredProcedure;

                foreach (IDataParameter parameter in commandParameters)
                {
                    //检查未分配值的输入参数,将其分配以DBNull.Value.
                    if (parameter != null)
                    {
                        // 输入参数值
                        if ((parameter.Direction == ParameterDirection.InputOutput ||
                            parameter.Direction == ParameterDirection.Input) && (parameter.Value == null))
                        {
                            parameter.Value = DBNull.Value;
                        }

                        cmd.Parameters.Add(parameter);
                    }
                }

                if (Conn.State != ConnectionState.Open)
                {
                    Conn.Open();
                    blnOpened = true;
                }

                object objNum = cmd.ExecuteScalar();
                
                if ((objNum != null) && (objNum != DBNull.Value))
                {
                    // Convert.ToInt32 accepts any numeric or numeric string scalar. A value outside
                    // the int range throws.
                    i = Convert.ToInt32(objNum);
                }

                if (blnOpened)
                {
                    Conn.Close();
                }

                return i;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region RunDemandReturnString (得到字符串类型值)
        //功能：得到字符串类型值
        //参数：ConnString为链接数据库的连接string
        //返回值：返回字符串
        //参量：ConnString 数据库连接
        //参量：strStoredProcedure 存储过程名
        //参量：commandParameters 命令参数
        public static string RunDemandReturnString(string ConnString, string strStoredProcedure, params MySqlParameter[] commandParameters)
        {
            // Returns the first column of the first row as text. The result is "" for no row and
            // for NULL.
            try
            {
                bool blnOpened = false;
                string strResult = "";
                using MySqlConnection Conn = new MySqlConnection(ConnString);
                MySqlCommand cmd = new MySqlCommand(strStoredProcedure, Conn);
                //使用存储过程
                cmd.CommandType = CommandType.StoredProcedure;

                foreach (IDataParameter parameter in commandParameters)
                {
                    //检查未分配值的输入参数,将其分配以DBNull.Value.
                    if (parameter != null)
                    {
                        // 输入参数值
                        if ((parameter.Direction == ParameterDirection.InputOutput ||
                            parameter.Direction == ParameterDirection.Input) && (parameter.Value == null))
                        {
                            parameter.Value = DBNull.Value;
                        }

                        cmd.Parameters.Add(parameter);
                    }
                }

                if (Conn.State != ConnectionState.Open)
                {
                    Conn.Open();
                    blnOpened = true;
                }

                object objStr = cmd.ExecuteScalar();

                if ((objStr != null) && (objStr != DBNull.Value))
                {
                    // The value is formatted with ToString under the current culture. For example,
                    // a decimal or a date depends on the thread's culture settings.
                    strResult = objStr.ToString();
                }

                if (blnOpened)
                {
                    Conn.Close();
                }

                return strResult;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region 参数
        /// <summary>
        /// The MySqlDbType is inferred from the runtime type of Value. A null Value is turned into
        /// DBNull by the run methods before the call.
        /// </summary>
        public static MySqlParameter MakeInParam(string ParamName, object Value)
        {
            return (new MySqlParameter(ParamName, Value));
        }

        public static MySqlParameter MakeInParam(string ParamName, MySqlDbType DbType, int Size, object Value)
        {
            // This builds an Input parameter with an explicit type and size.
            return MakeParam(ParamName, DbType, Size, ParameterDirection.Input, Value);
        }

        public static MySqlParameter MakeOutParam(string ParamName, MySqlDbType DbType, int Size)
        {
            // The Value is left unset. The procedure's result is read back from this parameter's
            // Value after the call.
            return MakeParam(ParamName, DbType, Size, ParameterDirection.Output, null);
        }

        /// <summary>
        /// Builds a parameter with an explicit type. A Size of 0 or less uses the constructor
        /// without a size, so the provider picks its default length.
        /// </summary>
        public static MySqlParameter MakeParam(string ParamName, MySqlDbType DbType, Int32 Size, ParameterDirection Direction, object Value)
        {
            MySqlParameter param;

            if (Size > 0)
                param = new MySqlParameter(ParamName, DbType, Size);
            else
                param = new MySqlParameter(ParamName, DbType);

            param.Direction = Direction;
            // Value is assigned in every case except an Output parameter with a null value. An
            // InputOutput parameter with a null value gets null here, which the run methods then
            // replace with DBNull.
            if (!(Direction == ParameterDirection.Output && Value == null))
                param.Value = Value;

            return param;
        }

        #endregion
    }
}
