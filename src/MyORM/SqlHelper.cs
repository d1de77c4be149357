/*
 * Every public method here builds a SqlCommand, or a SqlDataAdapter whose SelectCommand is used,
 * on a new SqlConnection with CommandType.StoredProcedure. The methods that take parameters first
 * replace null input values with DBNull and attach the caller's SqlParameter objects. Each method
 * then opens the connection, runs one of ExecuteNonQuery, Fill, ExecuteReader or ExecuteScalar,
 * and turns the result into nothing, a DataTable, a reader, an int or a string. MakeInParam,
 * MakeOutParam and MakeParam build the parameters these methods take, and output values come back
 * through those same objects. The class holds no fields, and GetDataReader is the only method
 * whose connection outlives the call, tied to the reader it returns.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace MyORM
{
    /// <summary>
    /// Static helpers for calling SQL Server stored procedures, in the same shape as the MySQL
    /// version. Each call opens its own connection and closes it again, also when it fails. Errors
    /// reach the caller.
    /// </summary>
    public class SqlHelper
    {
        /// <summary>
        /// There are no fields to set up, and every method is static, so no instance is needed to
        /// call them.
        /// </summary>
        public SqlHelper()
        {
        }

        #region RunDemand 执行一条不返回结果的SqlCommand (执行存储过程)
        //功能：执行一条不返回结果的SqlCommand
        //参数：ConnString为链接数据库的连接string
        //返回值：无
        //参量：ConnString 数据库连接
        //参量：strStoredProcedure 存储内容(如Sql语句,存储过程名)
        //参量：commandParameters 命令参数
        public static void RunDemand(string ConnString, string strStoredProcedure, params SqlParameter[] commandParameters)
        {
            // The catch only rethrows with throw;, which keeps the original stack trace, so
            // callers see the exception exactly as SqlClient raised it.
            try
            {
                bool blnOpened = false;
                using SqlConnection Conn = new SqlConnection(ConnString);
                // The caller's parameter objects stay attached to this command once added, and
                // SqlClient throws when one SqlParameter is added to a second collection, so a
                // parameter object can be passed to only one call.
                SqlCommand cmd = new SqlCommand(strStoredProcedure, Conn);

                //使用存储过程
                cmd.CommandType = CommandType.StoredProcedure;

                // Null entries are skipped. A null array makes the foreach throw before the
                // procedure runs.
                foreach (IDataParameter parameter in commandParameters)
                {
                    //检查未分配值的输入参数,将其分配以DBNull.Value.
                    if (parameter != null)
                    {
                        // 输入参数值
                        if ((parameter.Direction == ParameterDirection.InputOutput ||
                            parameter.Direction == ParameterDirection.Input) && (parameter.Value == null))
                        {
                            // SqlClient treats a parameter whose Value is null as not supplied, so
                            // a procedure with no default for it fails, while DBNull.Value sends
                            // SQL NULL. This writes to the caller's own object, and Output and
                            // ReturnValue parameters are left as they are.
                            parameter.Value = DBNull.Value;
                        }

                        cmd.Parameters.Add(parameter);
                    }
                }

                // A new SqlConnection starts Closed, so this branch runs on each call and
                // blnOpened ends true.
                if (Conn.State != ConnectionState.Open)
                {
                    Conn.Open();
                    blnOpened = true;
                }

                // Output and InputOutput values are written back into the caller's SqlParameter
                // objects, so after this method returns the caller reads them from the objects it
                // passed in.
                cmd.ExecuteNonQuery();

                // The connection is closed only when this method opened it. An exception from
                // ExecuteNonQuery skips this Close, and the using declaration closes it.
                if (blnOpened)
                {
                    Conn.Close();
                }
            }
            catch (Exception)
            {
                // By the time this rethrow runs, leaving the try block has already disposed the
                // connection through the using declaration.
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
            try
            {
                bool blnOpened = false;
                using SqlConnection Conn = new SqlConnection(ConnString);
                // With CommandType.StoredProcedure the command text is sent as a procedure name,
                // so strStoredProcedure must be only a name and not a SQL statement.
                SqlCommand cmd = new SqlCommand(strStoredProcedure, Conn);
                //使用存储过程
                cmd.CommandType = CommandType.StoredProcedure;

                if (Conn.State != ConnectionState.Open)
                {
                    Conn.Open();
                    blnOpened = true;
                }

                // With no parameters sent, only a procedure that declares none, or gives each of
                // them a default, runs without an error.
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
        public static DataTable GetTable(string ConnString, int StartIndex, int PageSize, string strStoredProcedure, params SqlParameter[] commandParameters)
        {
            // Returns one page of rows.
            try
            {
                bool blnOpened = false;
                DataSet Ds;
                DataTable Table;
                using SqlConnection Conn = new SqlConnection(ConnString);
                SqlDataAdapter Adap = new SqlDataAdapter(strStoredProcedure, Conn);
                // Fill runs this SelectCommand, so the parameters below go onto it rather than
                // onto a separate command.
                Adap.SelectCommand.CommandType = CommandType.StoredProcedure;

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
                // Fill skips StartIndex rows and keeps at most PageSize after them. StartIndex 0
                // with PageSize 25 gives the first 25 rows, PageSize 0 keeps all rows from
                // StartIndex on, and a negative value for either throws ArgumentException.
                Adap.Fill(Ds, StartIndex, PageSize, "MyTable");
                // The indexer returns null when no table of that name was made, as when the
                // procedure returns no result set, so callers should be ready for null. Any
                // further result sets go into other tables and are not returned.
                Table = Ds.Tables["MyTable"];
                if (blnOpened)
                {
                    Conn.Close();
                }
                // The DataTable holds its rows in memory and needs no connection, so it stays
                // readable after the connection is closed.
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
            try
            {
                bool blnOpened = false;
                DataSet Ds;
                DataTable Table;
                using SqlConnection Conn = new SqlConnection(ConnString);
                SqlDataAdapter Adap = new SqlDataAdapter(strStoredProcedure, Conn);
                Adap.SelectCommand.CommandType = CommandType.StoredProcedure;

                Ds = new DataSet();
                if (Conn.State != ConnectionState.Open)
                {
                    Conn.Open();
                    blnOpened = true;
                }
                // The paging works as in the overload with parameters: StartIndex 50 and PageSize
                // 50 keep the 51st to the 100th row.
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
        public static DataTable GetTable(string ConnString, string strStoredProcedure, params SqlParameter[] commandParameters)
        {
            // Returns all rows of the first result set.
            try
            {
                bool blnOpened = false;
                DataSet Ds;
                DataTable Table;
                using SqlConnection Conn = new SqlConnection(ConnString);
                SqlDataAdapter Adap = new SqlDataAdapter(strStoredProcedure, Conn);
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

                        // The same null-to-DBNull rule applies here as in RunDemand, so an unset
                        // input value reaches the procedure as SQL NULL.
                        Adap.SelectCommand.Parameters.Add(parameter);
                    }
                }
                Ds = new DataSet();
                if (Conn.State != ConnectionState.Open)
                {
                    Conn.Open();
                    blnOpened = true;
                }
                // All rows are loaded into memory before this returns, so memory use grows with
                // the size of the result.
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
            // Returns all rows of a procedure with no parameters.
            try
            {
                bool blnOpened = false;
                DataSet Ds;
                DataTable Table;
                using SqlConnection Conn = new SqlConnection(ConnString);
                SqlDataAdapter Adap = new SqlDataAdapter(strStoredProcedure, Conn);
                Adap.SelectCommand.CommandType = CommandType.StoredProcedure;
                
                Ds = new DataSet();
                if (Conn.State != ConnectionState.Open)
                {
                    Conn.Open();
                    blnOpened = true;
                }
                // A procedure that returns several result sets yields only the first here, under
                // the name MyTable.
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
        //返回值：返回SqlDataReader类
        //参量：ConnString 数据库连接
        //参量：strStoredProcedure 存储过程名
        public static SqlDataReader GetDataReader(string ConnString, string strStoredProcedure)
        {
            //判断当前连接状态是否打开
            bool blnOpened = false;
            // Connection and execution errors propagate to the caller.
            SqlDataReader myReader = null;
            // The connection is not in a using, because it must stay open after this method
            // returns while the reader uses it.
            SqlConnection Conn = new SqlConnection(ConnString);
            SqlCommand cmd = new SqlCommand(strStoredProcedure, Conn);
            cmd.CommandType = CommandType.StoredProcedure;
            //通过判断连接状态,打开连接
            if (Conn.State != ConnectionState.Open)
            {
                // If Open throws, no connection is held and the error goes straight to the caller,
                // and the try below guards only the execute step.
                Conn.Open();
                blnOpened = true;
            }
            //关闭读取器时一并关闭由本方法打开的连接
            try
            {
                // With CloseConnection, closing or disposing the returned reader also closes the
                // connection, so the caller must dispose the reader or the connection stays in
                // use.
                myReader = blnOpened ? cmd.ExecuteReader(CommandBehavior.CloseConnection) : cmd.ExecuteReader();
            }
            catch (Exception)
            {
                // No reader reaches the caller, so the connection opened above is closed here.
                Conn.Close();
                throw;
            }

            // No row has been read yet, so the caller moves through rows with Read and should
            // dispose the reader when done.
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
            // Returns the first cell as an int. The result is 0 for no row and for NULL.
            try
            {
                bool blnOpened = false;
                int i = 0;
                using SqlConnection Conn = new SqlConnection(ConnString);
                SqlCommand cmd = new SqlCommand(strStoredProcedure, Conn);
                //使用存储过程
                cmd.CommandType = CommandType.StoredProcedure;

                if (Conn.State != ConnectionState.Open)
                {
                    Conn.Open();
                    blnOpened = true;
                }

                // ExecuteScalar reads only the first column of the first row and ignores the rest,
                // so a procedure that returns a whole table yields just its top-left cell.
                object objNum = cmd.ExecuteScalar();

                // Both checks are needed, because null means no row came back while DBNull.Value
                // means the cell held SQL NULL.
                if ((objNum != null) && (objNum != DBNull.Value))
                {
                    // Any numeric scalar converts, an INT column, a bigint or a decimal alike. A
                    // value outside the int range throws.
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
        public static int RunDemandReturnInt(string ConnString, string strStoredProcedure, params SqlParameter[] commandParameters)
        {
            // This overload takes parameters. The result is 0 for no row and for NULL.
            try
            {
                bool blnOpened = false;
                int i = 0;
                using SqlConnection Conn = new SqlConnection(ConnString);
                SqlCommand cmd = new SqlCommand(strStoredProcedure, Conn);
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

                // Output parameter values are also written back once ExecuteScalar finishes, so
                // the caller can read them besides the returned int.
                object objNum = cmd.ExecuteScalar();
                
                if ((objNum != null) && (objNum != DBNull.Value))
                {
                    // Convert.ToInt32 converts any numeric scalar, such as a decimal, and rounds
                    // it to even. For example, 2.5 becomes 2 and 3.5 becomes 4. A value outside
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
        public static string RunDemandReturnString(string ConnString, string strStoredProcedure, params SqlParameter[] commandParameters)
        {
            // Returns the first cell as text. The result is "" for no row and for NULL.
            try
            {
                bool blnOpened = false;
                string strResult = "";
                using SqlConnection Conn = new SqlConnection(ConnString);
                SqlCommand cmd = new SqlCommand(strStoredProcedure, Conn);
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

                // The same first-cell rule applies as in RunDemandReturnInt, so extra columns and
                // rows are ignored.
                object objStr = cmd.ExecuteScalar();

                if ((objStr != null) && (objStr != DBNull.Value))
                {
                    // ToString follows the current culture for numbers and dates, so a decimal 1.5
                    // comes back as "1,5" under a culture that writes decimals with a comma. A
                    // varbinary cell comes back as "System.Byte[]".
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
        /// Value is typed object, so this always calls the (name, object) constructor, even for 0,
        /// which as a literal would bind to the SqlDbType overload. The direction is Input,
        /// SqlClient infers the type from the value, and a null Value is later sent as SQL NULL by
        /// the helpers above.
        /// </summary>
        public static SqlParameter MakeInParam(string ParamName, object Value)
        {
            return (new SqlParameter(ParamName,Value));
        }

        /// <summary>
        /// This forwards to MakeParam with Input direction. A null Value is kept, and the helpers
        /// above later turn it into DBNull.
        /// </summary>
        public static SqlParameter MakeInParam(string ParamName, SqlDbType DbType, int Size, object Value)
        {
            return MakeParam(ParamName, DbType, Size, ParameterDirection.Input, Value);
        }

        /// <summary>
        /// Size must be given for variable-length types such as NVarChar, because SqlClient rejects
        /// a string output parameter of size 0 when the command runs.
        /// </summary>
        public static SqlParameter MakeOutParam(string ParamName, SqlDbType DbType, int Size)
        {
            return MakeParam(ParamName, DbType, Size, ParameterDirection.Output, null);
        }

        public static SqlParameter MakeParam(string ParamName, SqlDbType DbType, Int32 Size, ParameterDirection Direction, object Value)
        {
            SqlParameter param;

            // A Size of 0 or below falls back to the constructor without a size, and SqlClient
            // then works out the size from the value.
            if (Size > 0)
                param = new SqlParameter(ParamName, DbType, Size);
            else
                param = new SqlParameter(ParamName, DbType);

            param.Direction = Direction;
            // Value is skipped only for an Output parameter with no value, which is the case
            // MakeOutParam always passes. Input, InputOutput and ReturnValue parameters always get
            // Value set, even to null.
            if (!(Direction == ParameterDirection.Output && Value == null))
                param.Value = Value;

            return param;
        }
        #endregion        
    }
}
