/*
 * Maps objects to rows by reflection over TableAttribute and ColumnAttribute, and runs reads,
 * inserts, updates and deletes over the one DbConnection passed to the constructor. GetBindInfo
 * builds each type's binding once (table name, mapped fields, column list) and caches it in a
 * static table that every instance shares; both the readers and the write paths take their field
 * lists from it. Reads end in ReadObjects(string, Type, int) or ReadObjectsByProc(string, Type,
 * ...), which match result columns to fields by name and copy each row into a new instance. Writes
 * build one positional-parameter statement per object and add up the affected-row counts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Reflection;
using System.Linq.Expressions;
using System.Linq;

using MySql.Data.MySqlClient;

namespace MyORM
{
	/// <summary>
	/// MyORM的摘要说明。
	/// </summary>
	public class MyORM
	{
		/// <summary>
		/// Set once by the constructor, and every command is created from it. ReadObjectsByProc
		/// casts it to MySqlConnection, so that path needs a MySQL connection.
		/// </summary>
		private DbConnection myConnection;

		// 缓存已经绑定了数据的类型信息
		static private Hashtable myBufferedInfos = new Hashtable();
        /// <summary>
        /// 获得绑定的类型信息
        /// </summary>
        /// <param name="ObjectType">对象类型</param>
        /// <returns></returns>
        private TableBindInfo GetBindInfo(Type ObjectType)
        {
            // Builds a type's binding once and stores it in the static myBufferedInfos table,
            // which all MyORM instances share. A null type is rejected before the cache is
            // touched.
            if (ObjectType == null)
            {
                throw new ArgumentNullException("ObjectType");
            }
            //检测是否已经绑定过了
            TableBindInfo info = (TableBindInfo)myBufferedInfos[ObjectType];
            // On a cache hit, every caller gets the same TableBindInfo object. This is why the
            // readers lock it before they write FieldIndex values into its fields.
            if (info != null)
            {
                return info;
            }
            // 未绑定, 做绑定处理     
            TableAttribute TableAttrib = (TableAttribute)Attribute.GetCustomAttribute(ObjectType, typeof(TableAttribute));
            // Types without a TableAttribute get no binding and are not cached, so each later call
            // repeats the attribute lookup and returns null again.
            if (TableAttrib == null)
            {
                // 没有绑定到数据表
                return null;
            }

            // 创建绑定
            if (TableAttrib.Name == null)
            {
                // 类名
                TableAttrib.Name = ObjectType.Name;
            }

            // The table name falls back to the class name when the attribute's Name is null or
            // only whitespace. DB_Employees carries Name "Employees", so its TableName is
            // "Employees".
            TableBindInfo TableInfo = new TableBindInfo();
            TableInfo.ObjectType = ObjectType;
            TableInfo.Attribute = TableAttrib;
            TableInfo.TableName = TableAttrib.Name;
            if (TableInfo.TableName == null || TableInfo.TableName.Trim().Length == 0)
            {
                // 数据表名
                TableInfo.TableName = ObjectType.Name;
            }
            // 创建字段名列表,用于构造Select
            StringBuilder fieldNameList = new StringBuilder();
            // One FieldBindInfo is collected for each public instance property that carries a
            // ColumnAttribute. Properties without one, such as DB_Employees.FullName, are not
            // mapped.
            ArrayList fields = new ArrayList();

            // 绑定字段
            PropertyInfo[] properties = ObjectType.GetProperties(BindingFlags.Public | BindingFlags.Instance);
            foreach (PropertyInfo p in properties)
            {
                ColumnAttribute ColumnAttrib = (ColumnAttribute)Attribute.GetCustomAttribute(p, typeof(ColumnAttribute));
                if (ColumnAttrib != null)
                {
                    if (ColumnAttrib.Name == null)
                    {
                        ColumnAttrib.Name = p.Name;
                    }
                    FieldBindInfo fieldInfo = new FieldBindInfo();
                    fieldInfo.Attribute = ColumnAttrib;
                    // The column name falls back to the property name when the attribute gives
                    // none or gives only whitespace.
                    fieldInfo.FieldName = ColumnAttrib.Name;

                    if (fieldInfo.FieldName == null || fieldInfo.FieldName.Trim().Length == 0)
                    {
                        fieldInfo.FieldName = p.Name;
                    }
                    // 拼接字段名          
                    if (fieldNameList.Length > 0)
                    {
                        // fieldNameList becomes a comma-joined column list in the order reflection
                        // returns the properties. For DB_Employees in declared order it is
                        // "EmployeeID,LastName,FirstName".
                        fieldNameList.Append(",");
                    }
                    fieldNameList.Append(FixFieldName(fieldInfo.FieldName));

                    // Fill Information
                    fieldInfo.Property = p;
                    fieldInfo.ValueType = p.PropertyType;

                    fieldInfo.DefaultValue = GetDefaultValue(p);
                    fields.Add(fieldInfo);

                }
            }
            // Fields keeps the reflected property order, and the insert, update and condition
            // builders all emit columns and placeholders in this same order.
            TableInfo.Fields = (FieldBindInfo[])fields.ToArray(typeof(FieldBindInfo));
            TableInfo.FieldNameList = fieldNameList.ToString();

            // 放入字典表中,以备再次快速存取; Hashtable 只允许一个线程同时写入
            lock (myBufferedInfos)
            {
                // Only writes are serialized, by locking the Hashtable. If two threads build the
                // same type at once, the later store replaces the earlier entry.
                myBufferedInfos[ObjectType] = TableInfo;
            }
            return TableInfo;
        }

		private Object GetDefaultValue(PropertyInfo p)
		{
			return "";
		}


		/// <summary>
		/// 读取数据节并返回
		/// </summary>
		/// <param name="ObjectType">要读取的数据对象类型</param>
		/// <param name="MaxObjectCount">读取的最大记录数量</param>
		/// <returns></returns>
		public Object[] ReadObjects( Type ObjectType , int MaxObjectCount )
		{

			// Reads the whole table of a mapped type with "select * from" plus the table name, for
			// example "select * from Employees". It returns null when the type has no
			// TableAttribute, and MaxObjectCount caps the result as in ReadObjects(string, Type,
			// int).
			TableAttribute TableAttrib = (TableAttribute)Attribute.GetCustomAttribute( ObjectType , typeof(TableAttribute ) );
			if( TableAttrib == null )
			{
				// 没有绑定数据表名,不处理
				return null;
			}

			if( TableAttrib.Name == null )
			{
				// 数据表名
				TableAttrib.Name = ObjectType.Name;
			}

			// 拼接SQL
			String strSQL = String.Format( "select * from {0}" , TableAttrib.Name );

			return this.ReadObjects( strSQL , ObjectType , MaxObjectCount );
		}

		/// <summary>
		/// 通过SQL语句读取指定数据对象
		/// </summary>
		/// <param name="ObjectType">要读取的数据对象类型</param>
		/// <param name="MaxObjectCount">读取的最大记录数量</param>
		/// <returns></returns>
		public Object[] ReadObjectsBySql( Type ObjectType , int MaxObjectCount,String sql)
		{
			
			// Unlike ReadObjectsBySQL, this overload requires a TableAttribute and returns null
			// without one. The sql text runs unchanged; the table name filled in below is not
			// placed in it.
			TableAttribute TableAttrib = (TableAttribute )Attribute.GetCustomAttribute(ObjectType , typeof(TableAttribute ) );
			if( TableAttrib == null )
			{
				// 没有绑定数据表名,不处理
				return null;
			}

			if( TableAttrib.Name == null )
			{
				// 数据表名
				TableAttrib.Name = ObjectType.Name;
			}

			return this.ReadObjects( sql , ObjectType , MaxObjectCount );
		}

        /// <summary>
        /// 通过存储过程读取指定数据
        /// </summary>
        /// <param name="ObjectType"></param>
        /// <param name="proc"></param>
        /// <param name="MaxObjectCount"></param>
        /// <param name="commandParameters"></param>
        /// <returns></returns>
        public Object[] ReadObjectsByProc(Type ObjectType, string proc, int MaxObjectCount, params DbParameter[] commandParameters) 
        {
            // Requires a TableAttribute (it returns null without one), then hands off to the
            // overload that takes the procedure name first.
            TableAttribute TableAttrib = (TableAttribute)Attribute.GetCustomAttribute(ObjectType, typeof(TableAttribute));
            if (TableAttrib == null)
            {
                // 没有绑定数据表名,不处理
                return null;
            }

            if (TableAttrib.Name == null)
            {
                // 数据表名
                TableAttrib.Name = ObjectType.Name;
            }


            return this.ReadObjectsByProc(proc, ObjectType, MaxObjectCount, commandParameters);
        }

        /// <summary>
        /// 通过存储过程读取数据对象
        /// </summary>
        /// <param name="strStoredProcedure"></param>
        /// <param name="ObjectType"></param>
        /// <param name="MaxObjectCount"></param>
        /// <param name="commandParameters"></param>
        /// <returns></returns>
        public Object[] ReadObjectsByProc(string strStoredProcedure, Type ObjectType, int MaxObjectCount, params DbParameter[] commandParameters)
        {
            // Records whether this call opened the connection. Only a connection opened here is
            // closed again, both after Fill and in the catch block.
            bool IsNeedCloseConn = false;
            // Any exception in this block, including the argument checks below, is caught and
            // becomes a null return instead of propagating.
            try
            {
                if (strStoredProcedure == null)
                {
                    throw new ArgumentNullException("strStoredProcedure");
                }

                if (ObjectType == null)
                {
                    throw new ArgumentNullException("ObjectType");
                }

                this.CheckBindInfo(ObjectType, false);


                this.CheckConnection();
                // Runs strStoredProcedure by name as a stored procedure on the shared connection.
                // Null entries in commandParameters are skipped.
                MySqlDataAdapter sda = new MySqlDataAdapter(strStoredProcedure, (MySqlConnection)myConnection);
                sda.SelectCommand.CommandType = CommandType.StoredProcedure;
                foreach (IDataParameter parameter in commandParameters)
                {
                    if (parameter != null)
                    {
                        // 检查未分配值的输被参数,将其分配以DBNull.Value.
                        if ((parameter.Direction == ParameterDirection.InputOutput || parameter.Direction == ParameterDirection.Input) && (parameter.Value == null))
                        {
                            parameter.Value = DBNull.Value;
                        }

                        sda.SelectCommand.Parameters.Add(parameter);
                    }
                }
                DataSet ds = new DataSet();
                // A connection that is already open is left open for the caller.
                if (this.myConnection.State != ConnectionState.Open)
                {
                    this.myConnection.Open();
                    IsNeedCloseConn = true;
                }
                // Results go into a table named "MyTable" inside a throwaway DataSet. Only that
                // table is read, so only the procedure's first result set is mapped.
                sda.Fill(ds, "MyTable");
                DataTable results = ds.Tables["MyTable"];
                if (IsNeedCloseConn)
                {
                    this.myConnection.Close();
                }
                ArrayList objlist = new ArrayList();
                // 获得与类匹配的所有数据
                TableBindInfo info = GetBindInfo(ObjectType);

                // Instances come from Activator.CreateInstance, so ObjectType needs a public
                // parameterless constructor.
                Object ObjInstance;
                // FieldIndex lives on the cached FieldBindInfo objects that all callers share. The
                // index reset, the column matching and the row copying therefore all happen under
                // a lock on the binding.
                lock (info)
                {
                    // 指定字段读取顺序
                    foreach (FieldBindInfo fieldInfo in info.Fields)
                    {
                        // Reset to -1 so that fields with no matching column in this result are
                        // skipped by InnerReadValues.
                        fieldInfo.FieldIndex = -1;
                    }
                    int index = 0;
                    foreach (DataColumn col in results.Columns)
                    {

                        String ColName = col.ColumnName;


                        // Names match case-insensitively. If two result columns match one field,
                        // the later column's index wins.
                        foreach (FieldBindInfo fieldInfo in info.Fields)
                        {
                            // 修改字段序列
                            if (EqualsFieldName(ColName, fieldInfo.FieldName))
                            {
                                fieldInfo.FieldIndex = index;
                            }
                        }
                        index++;
                    }


                    // 读取所有数据
                    foreach (DataRow reader in results.Rows)
                    {
                        // 创建新实例
                        ObjInstance = Activator.CreateInstance(ObjectType);
                        // 读取数据
                        if (InnerReadValues(ObjInstance, info, reader) > 0)
                        {
                            // Rows whose copy set no field are dropped, so they neither appear in
                            // the result nor count toward MaxObjectCount.
                            objlist.Add(ObjInstance);
                        }
                        // 判断读取个数

                        if (MaxObjectCount > 0 && objlist.Count == MaxObjectCount)
                        {
                            // A MaxObjectCount of 0 or less reads every row; with 3, reading stops
                            // right after the third object is added.
                            break;
                        }
                    }
                }
                // Returns an object[], not an array of ObjectType, so callers cast each element.
                return objlist.ToArray();
                
               
            }
            catch (Exception)
            {
                // 关闭本方法打开的连接
                if (IsNeedCloseConn)
                {
                    this.myConnection.Close();
                }
                return null;
            }
        }

        /// <summary>
		/// 读取数据节并返回
		/// </summary>
		/// <param name="ObjectType">要读取的数据对象类型</param>
		/// <param name="MaxObjectCount">读取的最大记录数量</param>
		/// <returns></returns>
		public Object[] ReadObjects( Type ObjectType , int MaxObjectCount , String param)
		{

			// param is placed after "where" exactly as given. Table Employees with param
			// "EmployeeID = 1" gives "select * from Employees where EmployeeID = 1".
			TableAttribute TableAttrib = (TableAttribute )Attribute.GetCustomAttribute(ObjectType , typeof(TableAttribute ) );
			if( TableAttrib == null )
			{
				// 没有绑定数据表名,不处理
				return null;
			}

			if( TableAttrib.Name == null )
			{
				// 数据表名
				TableAttrib.Name = ObjectType.Name;
			}

			// 拼接SQL
			String strSQL = String.Format("select * from {0} where {1}",TableAttrib.Name , param );

			return this.ReadObjects( strSQL , ObjectType , MaxObjectCount );
		}

		/// <summary>
		/// 读SQL读取数据对象
		/// </summary>
		/// <param name="ObjectType"></param>
		/// <param name="MaxObjectCount"></param>
		/// <param name="sql"></param>
		/// <returns></returns>
		public Object[] ReadObjectsBySQL( Type ObjectType , int MaxObjectCount,String sql)
		{
			// Passes sql straight through with no TableAttribute check, so unmapped types reach
			// the core reader. Compare ReadObjectsBySql, which returns null for them.
			return this.ReadObjects( sql , ObjectType , MaxObjectCount );
		}

		/// <summary>
		/// 读取数据节并返回
		/// </summary>
		/// <param name="ObjectType">要读取的数据对象类型</param>
		/// <param name="MaxObjectCount">读取的最大记录数量</param>
		/// <returns></returns>
		public Object[] ReadObjectsNoWhere( Type ObjectType , int MaxObjectCount , String param)
		{

			// param follows the table name with no keyword added, so it can carry its own clause.
			// "order by LastName" gives "select * from Employees order by LastName".
			TableAttribute TableAttrib = (TableAttribute )Attribute.GetCustomAttribute(ObjectType , typeof(TableAttribute ) );
			if( TableAttrib == null )
			{
				// 没有绑定数据表名,不处理
				return null;
			}

			if( TableAttrib.Name == null )
			{
				// 数据表名
				TableAttrib.Name = ObjectType.Name;
			}

			// 拼接SQL
			String strSQL = String.Format( "select * from {0} {1}",TableAttrib.Name , param );

			return this.ReadObjects( strSQL , ObjectType , MaxObjectCount );
		}

		/// <summary>
		/// 读取数据并直接返回
		/// </summary>
		/// <param name="strSQL"></param>
		/// <param name="ObjectType"></param>
		/// <param name="MaxObjectCount"></param>
		/// <returns></returns>
		public Object[] ReadObjects( String strSQL , Type ObjectType , int MaxObjectCount )
		{
			// The core reader that every SQL-based overload above ends in. It does not open
			// myConnection itself, so the connection must already be open.
			if( strSQL == null )
			{
				throw new ArgumentNullException("strSQL");
			}

			if( ObjectType == null )
			{
				throw new ArgumentNullException( "ObjectType" );
			}

			this.CheckBindInfo( ObjectType , false );		
			

			this.CheckConnection( );

			using( IDbCommand cmd = this.myConnection.CreateCommand() )
			{
				// ExecuteReader asks for a single row when exactly one object is wanted, and for a
				// single result set otherwise. With SingleResult, only the first result set of a
				// multi-statement strSQL is read.
				cmd.CommandText = strSQL;
				using IDataReader reader = cmd.ExecuteReader(
					MaxObjectCount == 1 ? 			// 如果读进单个对象
					CommandBehavior.SingleRow :		// 则设置为一行
					CommandBehavior.SingleResult	// 否则设置为单结果集
					);

				ArrayList objlist = new ArrayList();

				// 获得与类匹配的所有数据
				TableBindInfo info = this.GetBindInfo( ObjectType );

				// Activator.CreateInstance below needs a public parameterless constructor on
				// ObjectType.
				Object ObjInstance;
				// Locked for the same reason as in ReadObjectsByProc: the shared binding's
				// FieldIndex values are rewritten for this reader's column layout.
				lock( info )
				{
					// 指定字段读取顺序
					foreach( FieldBindInfo fieldInfo in info.Fields )
					{
						fieldInfo.FieldIndex = -1;
					}

					// Maps each reader ordinal to the field whose name matches. For "select
					// FirstName, EmployeeID from Employees", FirstName gets 0, EmployeeID gets 1
					// and LastName stays -1.
					for( int i = 0 ; i < reader.FieldCount ; i ++ )
					{
						// 获取列名
						String ColName = reader.GetName( i );


						foreach( FieldBindInfo fieldInfo in info.Fields )
						{
							// 修改字段序列
							if( EqualsFieldName( ColName , fieldInfo.FieldName ) )
							{
								fieldInfo.FieldIndex = i;
							}
						}
					}


					// 读取所有数据
					while( reader.Read( ) )
					{
						// 创建新实例
						ObjInstance = Activator.CreateInstance( ObjectType );
						// 读取数据
						if( this.InnerReadValues( ObjInstance , info , reader  ) > 0 )
						{
							// Objects with no field copied are left out of the result.
							objlist.Add( ObjInstance );
						}
						// 判断读取个数

						if( MaxObjectCount > 0 && objlist.Count == MaxObjectCount )
						{
							// Stops once MaxObjectCount objects have been added; 0 or less means
							// no cap.
							break;
						}
				
					}
				}
				// The reader is closed before returning, and the using declaration also disposes
				// it when the block ends.
				reader.Close( );
				return objlist.ToArray();
			}
		}

		private bool EqualsFieldName(string name, string p)
		{
			// Ordinal and case-insensitive, so "employeeid" matches "EmployeeID".
			return String.Equals( name , p , StringComparison.OrdinalIgnoreCase );
		}

	


		private void CheckBindInfo(Type ObjectType, bool p)
		{
		}

		/// <summary>
		/// 从数据库读取数据直接返回新的实体对象
		/// </summary>
		/// <param name="ObjInstance"></param>
		/// <param name="info"></param>
		/// <param name="reader"></param>
		/// <returns></returns>
		private int InnerReadValues( Object ObjInstance , TableBindInfo info , IDataReader reader )
		{
			// Copies the reader's current row into ObjInstance. It returns how many fields were
			// processed, and callers treat 0 as no match and discard the object.
			if( ObjInstance == null )
			{
				throw new ArgumentNullException( "ObjectInstance" );
			}

			if( info == null )
			{
				throw new ArgumentNullException( "info" );
			}


			if( reader == null )
			{
				throw new ArgumentNullException( "reader" );
			}

			int ReadAbleFields = 0;
			foreach( FieldBindInfo p in info.Fields )
			{
				if(! p.Property.CanWrite )
				{
					// 如果该属性是只读属性则不做处理
					continue;
				}

				if( p.FieldIndex < 0 )
				{
					// 如果该字段没有指定不做处理
					continue;
				}


				Object value = reader.GetValue( p.FieldIndex );

				// 转换数据库的字段值为对象属性值
				value = p.FromDataBase( value );


				try
				{
					// SetValue throws ArgumentException when the value cannot be converted to the
					// property type. The property is then set to null only if the converted value
					// is an empty string; otherwise it keeps its prior value.
					p.Property.SetValue( ObjInstance , value , null );
				}
				catch( ArgumentException )
				{
					// 如果设置失败则设置为空
					if (value.Equals(""))
					{
						p.Property.SetValue(ObjInstance, null, null);
					}
					
				}
	

				// Counts every writable field with a matching column, whether or not SetValue
				// succeeded.
				ReadAbleFields ++;
			}

			return ReadAbleFields;
		}

		/// <summary>
		/// 从数据库读取数据直接返回新的实体对象
		/// </summary>
		/// <param name="ObjInstance"></param>
		/// <param name="info"></param>
		/// <param name="reader"></param>
		/// <returns></returns>
		private int InnerReadValues(Object ObjInstance, TableBindInfo info, DataRow reader)
		{
			// DataRow counterpart used by ReadObjectsByProc. It indexes the row by FieldIndex,
			// which was set from the DataTable's column order. Unlike the IDataReader version, any
			// SetValue exception propagates, and ReadObjectsByProc turns it into a null result.
			if (ObjInstance == null)
			{
				throw new ArgumentNullException("ObjectInstance");
			}

			if (info == null)
			{
				throw new ArgumentNullException("info");
			}


			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}

			int ReadAbleFields = 0;
			foreach (FieldBindInfo p in info.Fields)
			{
				if (!p.Property.CanWrite)
				{
					// 如果该属性是只读属性则不做处理
					continue;
				}

				if (p.FieldIndex < 0)
				{
					// 如果该字段没有指定不做处理
					continue;
				}


				// A null cell arrives here as DBNull.Value, since that is what DataRow indexers
				// return for nulls.
				Object value = reader[p.FieldIndex];

				// 转换数据库的字段值为对象属性值
				value = p.FromDataBase(value);

				p.Property.SetValue(ObjInstance, value, null);

				ReadAbleFields++;
			}
			return ReadAbleFields;
		}

		/// <summary>
		/// The connection is stored without being opened. ReadObjects and the write methods use it
		/// as given, while ReadObjectsByProc opens it if it is closed.
		/// </summary>
		public MyORM( DbConnection myConnection )
		{
			this.myConnection = myConnection;
		}

		/// <summary>
		/// Inserts each object with its own INSERT and returns the sum of the ExecuteNonQuery
		/// counts. An exception on any object stops the loop and propagates to the caller.
		/// </summary>
		public int InsertObjects( IEnumerable Objects , String TableName)
		{
			if(Objects == null)
			{
				throw new ArgumentNullException("Objects");
			}

			// 确保这个集合中的类型已经绑定
			this.CheckBindInfo( Objects , false );


			// 把集合转换为ArrayList,以便返回处理
			ArrayList objectlist = new ArrayList();

			
			// The collection is copied first so it is enumerated only once, and an empty
			// collection returns 0 before any command is created.
			foreach( Object thisObj in Objects )
			{
				objectlist.Add( thisObj );
			}

			// 如果该集合为空,则不再调用任何处理
			if( objectlist.Count == 0 )
			{
				return 0;
			}

			this.CheckConnection( );
			
			String strLastSQL = null;
			int nInsertedCount = 0;
			using( IDbCommand cmd = this.myConnection.CreateCommand() )
			{
				// 遍历集合
				foreach( Object thisObj in objectlist ) 
				{
					// The binding is looked up per object, so a mixed collection sends each object
					// to its own type's table unless TableName overrides it.
					TableBindInfo info = GetBindInfo( thisObj.GetType() );

					String strTableName = TableName;
					
					// A null or whitespace TableName falls back to the bound table name for every
					// object.
					if(strTableName == null || TableName.Trim().Length == 0)
					{
						strTableName = info.TableName;
					}


					// 创建插入语句
					ArrayList parameters           = new ArrayList( );
					// 分别提取各个列
					StringBuilder sb = new StringBuilder( );
					StringBuilder sb2 = new StringBuilder( );
					List<FieldBindInfo> fieldinfos = new List<FieldBindInfo>();
					FieldBindInfo DbGeneratedField = null ;
					// Builds placeholders in sb and column names in sb2 side by side, one entry
					// per field that has a value. The IsDbGenerated field is never sent, but it is
					// kept for the key read-back below.
					foreach( FieldBindInfo fieldInfo in info.Fields )
					{
						if( fieldInfo.Attribute.IsDbGenerated )
						{
							DbGeneratedField = fieldInfo;
							continue;
						}

						if( !fieldInfo.Property.CanRead )
						{
							throw new Exception( "属性 " + fieldInfo.Property.Name + " 是不可写的" );
						}

						Object Value = fieldInfo.Property.GetValue( thisObj , null );

                        
						// Null and DBNull values are left out entirely. The column then takes its
						// database default, and objects with different null fields produce
						// different SQL.
						if( Value == null || DBNull.Value.Equals( Value ) )
						{
							continue;
						}

						parameters.Add( fieldInfo.ToDataBase( Value ) );

						fieldinfos.Add( fieldInfo );


						if( sb.Length > 0 )
						{
							sb.Append( " , ");
							sb2.Append(" , ");
						}

						sb.Append( " ? " );
                        // Only this insert method wraps column names in backticks, which is MySQL
                        // identifier quoting; InsertObjectsNoEx and InsertObjectsNew send names
                        // bare.
                        sb2.Append("`" + FixFieldName(fieldInfo.FieldName) + "`");
					}
					// An employee with LastName "A" and FirstName "B" gives Insert Into Employees
					// ( `LastName` , `FirstName` ) Values ( ? , ? ) in property order, leaving
					// EmployeeID to the database.
					sb.Insert( 0 , "Insert Into " + FixTableName( strTableName ) + " ( " + sb2.ToString() + " ) Values ( " );
					sb.Append( " ) "  );

					// 拼接共用语句
					String thisSQL = sb.ToString();
					// When consecutive objects produce identical SQL, the command text and
					// parameter objects are reused and only their values are overwritten below. A
					// different statement rebuilds the parameter collection.
					if( thisSQL != strLastSQL )
					{
						strLastSQL = thisSQL;
						cmd.Parameters.Clear();
						cmd.CommandText = thisSQL;
						
						for(int k = 0 ; k < parameters.Count ; k ++ )
						{
							cmd.Parameters.Add( cmd.CreateParameter() );
						}
					}


					
					// Values are assigned by position, matching the order of the ? placeholders
					// built above.
					for( int k = 0 ; k < parameters.Count ; k ++ )
					{
						((IDataParameter) cmd.Parameters[k]).Value = parameters[k];
					}

					// 执行插入
					nInsertedCount += cmd.ExecuteNonQuery();

					// 如果该对象含有自动生成的实体,则将使用对方式返回插入序列
					//ExecuteNonQuery完成自动获取
					if( DbGeneratedField != null )
					{
                        // 判断是否为Mysql
                        if (cmd is MySql.Data.MySqlClient.MySqlCommand)
                        {
                            // After ExecuteNonQuery, the MySqlCommand's LastInsertedId is read.
                            // Any value other than -1 is cast to int and written to the
                            // IsDbGenerated property, so the caller's object carries its new key.
                            long nGenerateID = (cmd as MySql.Data.MySqlClient.MySqlCommand).LastInsertedId;
                            if (nGenerateID != -1)
                            {
                                // 置入该属性
                                DbGeneratedField.Property.SetValue(thisObj, (int)nGenerateID, null);
                            }

                        }

					}
				}

				return nInsertedCount;
			}
		}

        /// <summary>
        /// 如果出现错误行立即返回并准备继续执行接下来的插入操作
        /// </summary>
        /// <param name="Objects"></param>
        /// <param name="TableName"></param>
        /// <returns></returns>
        public int InsertObjectsNoEx(IEnumerable Objects, String TableName)
        {
            // Builds each statement and reads back the key as InsertObjects does, except that each
            // object runs in its own try block whose catch swallows every exception. A failing
            // object is skipped and the rest are still inserted, and the return value sums only
            // the ExecuteNonQuery counts that completed.
            if (Objects == null)
            {
                throw new ArgumentNullException("Objects");
            }

            // 确保这个集合中的类型已经绑定
            this.CheckBindInfo(Objects, false);


            // 把集合转换为ArrayList,以便返回处理
            ArrayList objectlist = new ArrayList();


            foreach (Object thisObj in Objects)
            {
                objectlist.Add(thisObj);
            }

            // 如果该集合为空,则不再调用任何处理
            if (objectlist.Count == 0)
            {
                return 0;
            }

            this.CheckConnection();

            String strLastSQL = null;
            int nInsertedCount = 0;
            using (IDbCommand cmd = this.myConnection.CreateCommand())
            {
                // 遍历集合
                foreach (Object thisObj in objectlist)
                {
                    try
                    {
                        TableBindInfo info = GetBindInfo(thisObj.GetType());

                        String strTableName = TableName;

                        if (strTableName == null || TableName.Trim().Length == 0)
                        {
                            strTableName = info.TableName;
                        }


                        // 创建插入语句
                        ArrayList parameters = new ArrayList();
                        // 分别提取各个列
                        StringBuilder sb = new StringBuilder();
                        StringBuilder sb2 = new StringBuilder();
                        List<FieldBindInfo> fieldinfos = new List<FieldBindInfo>();
                        FieldBindInfo DbGeneratedField = null;
                        foreach (FieldBindInfo fieldInfo in info.Fields)
                        {
                            if (fieldInfo.Attribute.IsDbGenerated)
                            {
                                DbGeneratedField = fieldInfo;
                                continue;
                            }

                            if (!fieldInfo.Property.CanRead)
                            {
                                throw new Exception("属性 " + fieldInfo.Property.Name + " 是不可写的");
                            }

                            Object Value = fieldInfo.Property.GetValue(thisObj, null);


                            if (Value == null || DBNull.Value.Equals(Value))
                            {
                                continue;
                            }

                            parameters.Add(fieldInfo.ToDataBase(Value));

                            fieldinfos.Add(fieldInfo);


                            if (sb.Length > 0)
                            {
                                sb.Append(" , ");
                                sb2.Append(" , ");
                            }

                            sb.Append(" ? ");
                            sb2.Append(FixFieldName(fieldInfo.FieldName));
                        }
                        sb.Insert(0, "Insert Into " + FixTableName(strTableName) + " ( " + sb2.ToString() + " ) Values ( ");
                        sb.Append(" ) ");

                        // 拼接共用语句
                        String thisSQL = sb.ToString();
                        if (thisSQL != strLastSQL)
                        {
                            strLastSQL = thisSQL;
                            cmd.Parameters.Clear();
                            cmd.CommandText = thisSQL;

                            for (int k = 0; k < parameters.Count; k++)
                            {
                                cmd.Parameters.Add(cmd.CreateParameter());
                            }
                        }



                        for (int k = 0; k < parameters.Count; k++)
                        {
                            ((IDataParameter)cmd.Parameters[k]).Value = parameters[k];
                        }

                        // 执行插入
                        nInsertedCount += cmd.ExecuteNonQuery();

                        // 如果该对象含有自动生成的实体,则将使用对方式返回插入序列
                        //ExecuteNonQuery完成自动获取
                        if (DbGeneratedField != null)
                        {
                            // 判断是否为Mysql
                            if (cmd is MySql.Data.MySqlClient.MySqlCommand)
                            {
                                long nGenerateID = (cmd as MySql.Data.MySqlClient.MySqlCommand).LastInsertedId;
                                if (nGenerateID != -1)
                                {
                                    // 置入该属性
                                    DbGeneratedField.Property.SetValue(thisObj, (int)nGenerateID, null);
                                }
                            }

                        }
                    }
                    catch (Exception)
                    {
                    }
                    

                }

                return nInsertedCount;
            }
        }

        /// <summary>
        /// 批量插入
        /// </summary>
        /// <param name="Objects"></param>
        /// <param name="TableName"></param>
        /// <returns></returns>
        public int InsertObjectsNew(IEnumerable Objects, String TableName)
        {
            // Builds the same INSERT per object as InsertObjects, with IsDbGenerated fields
            // skipped. The generated key is never read back into the objects, and column names are
            // not quoted.
            if (Objects == null)
            {
                throw new ArgumentNullException("Objects");
            }

            // 确保这个集合中的类型已经绑定
            this.CheckBindInfo(Objects, false);


            // 把集合转换为ArrayList,以便返回处理     
            ArrayList objectlist = new ArrayList();


            foreach (Object thisObj in Objects)
            {
                objectlist.Add(thisObj);
            }

            // 如果该集合为空,则不再调用任何处理
            if (objectlist.Count == 0)
            {
                return 0;
            }

            this.CheckConnection();

            String strLastSQL = null;
            int nInsertedCount = 0;
            using (IDbCommand cmd = this.myConnection.CreateCommand())
            {
                // 遍历集合
                foreach (Object thisObj in objectlist)
                {
                    TableBindInfo info = GetBindInfo(thisObj.GetType());

                    String strTableName = TableName;

                    if (strTableName == null || TableName.Trim().Length == 0)
                    {
                        strTableName = info.TableName;
                    }


                    // 创建插入语句
                    ArrayList parameters = new ArrayList();
                    // 分别提取各个列
                    StringBuilder sb = new StringBuilder();
                    StringBuilder sb2 = new StringBuilder();
                    List<FieldBindInfo> fieldinfos = new List<FieldBindInfo>();
                    foreach (FieldBindInfo fieldInfo in info.Fields)
                    {
                        if (fieldInfo.Attribute.IsDbGenerated)
                        {
                            continue;
                        }

                        if (!fieldInfo.Property.CanRead)
                        {
                            throw new Exception("属性 " + fieldInfo.Property.Name + " 是不可写的");
                        }

                        Object Value = fieldInfo.Property.GetValue(thisObj, null);

                        if (Value == null || DBNull.Value.Equals(Value))
                        {
                            continue;
                        }

                        parameters.Add(fieldInfo.ToDataBase(Value));

                        fieldinfos.Add(fieldInfo);

                        if (sb.Length > 0)
                        {
                            sb.Append(" , ");
                            sb2.Append(" , ");
                        }

                        sb.Append(" ? ");
                        sb2.Append(FixFieldName(fieldInfo.FieldName)); 
                    }
                    sb.Insert(0, "Insert Into " + FixTableName(strTableName) + " ( " + sb2.ToString() + " ) Values ( ");
                    sb.Append(" ) ");

                    // 拼接共用语句
                    String thisSQL = sb.ToString();
                    // Consecutive objects with the same non-null fields share one command text and
                    // one parameter set.
                    if (thisSQL != strLastSQL)
                    {
                        strLastSQL = thisSQL;
                        cmd.Parameters.Clear();
                        cmd.CommandText = thisSQL;

                        for (int k = 0; k < parameters.Count; k++)
                        {
                            cmd.Parameters.Add(cmd.CreateParameter());
                        }
                    }

                    for (int k = 0; k < parameters.Count; k++)
                    {
                        ((IDataParameter)cmd.Parameters[k]).Value = parameters[k];
                    }


                    // 执行插入  
                    nInsertedCount += cmd.ExecuteNonQuery();
                }

                return nInsertedCount;
            }
        }

		/// <summary>
		/// Maps a CLR type to a MySqlDbType: int becomes Int32, while both String and DateTime
		/// become VarString. Any other type throws ArgumentException.
		/// </summary>
		private MySqlDbType GetFieldType(Type type)
		{
			MySqlDbType ft;

			if(type == typeof(int))
			{
                ft = MySqlDbType.Int32;

			}
			else if( type == typeof( String ) )
			{
                ft = MySqlDbType.VarString;
			}
			else if( type == typeof( DateTime ) )
			{
                ft = MySqlDbType.VarString;
			}
			else
			{
				throw new ArgumentException(String.Format("{0}类型未知",type.ToString()) );
			}

			return ft;
		}

		/// <summary>
		/// Returns the table name unchanged, so it reaches the SQL exactly as bound.
		/// </summary>
		private String FixTableName( String TableName )
		{
            return TableName;
		}

		/// <summary>
		/// Returns the column name unchanged. The column list, INSERT, UPDATE and WHERE builders
		/// all pass names through here.
		/// </summary>
		public static string FixFieldName( String p )
		{
            return p;
		}

		/// <summary>
		/// Overridable hook. The insert methods call it with false, and UpdateObjects and
		/// DeleteObjects call it with true; the base version accepts any collection.
		/// </summary>
		protected virtual void CheckBindInfo( IEnumerable Objects , bool p )
		{
		}


		private void CheckConnection()
		{
		}

		/// <summary>
		/// Updates each object by primary key with one UPDATE per object and returns the summed
		/// affected-row counts. Unlike inserts, null values are not skipped: every bound field,
		/// including the key and any IsDbGenerated field, is written.
		/// </summary>
		public int UpdateObjects( IEnumerable Objects )
		{
			if( Objects == null )
			{
				throw new ArgumentNullException("Objects");
			}

			// 各个对象的绑定是不同的,但应该只更新一种表
			this.CheckBindInfo( Objects , true );


			this.CheckConnection( );

			
			int nUpdatedCount = 0;
			using( IDbCommand cmd = this.myConnection.CreateCommand() )
			{
				// Objects is enumerated directly, so an empty collection runs no statement and
				// returns 0.
				foreach( Object thisObj in Objects )
				{
					TableBindInfo info = GetBindInfo( thisObj.GetType() );


					// 创建更新语句
					ArrayList useableParameters = new ArrayList();
					StringBuilder sbUpdate = new StringBuilder( );
					
					// 拼接字段
					foreach( FieldBindInfo fieldInfo in info.Fields )
					{
						// Each field adds "Name = ?" and its value in field order. The SET values
						// fill useableParameters before BuildCondition appends the key values,
						// which matches the placeholder order of the final SQL.
						Object Value = fieldInfo.Property.GetValue( thisObj , null );

						if( sbUpdate.Length > 0 )
						{
							// Assignments are separated by " , " plus a newline; this only changes
							// the SQL layout.
							sbUpdate.Append( " , " + Environment.NewLine );
						}
						sbUpdate.Append( FixFieldName( fieldInfo.FieldName ) + " = ? " );

						useableParameters.Add( fieldInfo.ToDataBase( Value ) );
					}

					// 拼接表名
					sbUpdate.Insert( 0 , "Update " + FixTableName( info.TableName ) + " Set " );

					// 拼接条件
					String condition = this.BuildCondition( thisObj , useableParameters );

					// For DB_Employees in property order this gives Update Employees Set
					// EmployeeID = ? , LastName = ? , FirstName = ? Where EmployeeID = ?, with
					// four parameters, the last being the key again.
					sbUpdate.Append( " Where " + condition );


					String thissql = sbUpdate.ToString();

					// 生成执行语句 
					cmd.Parameters.Clear();
					// Parameters are rebuilt for every object, unlike the insert methods, which
					// reuse them for identical statements.
					cmd.CommandText = thissql;

					foreach( Object value in useableParameters )
					{
						IDataParameter param = cmd.CreateParameter(  );
						cmd.Parameters.Add( param );
						param.Value = value;
					}


					// 执行语句
					nUpdatedCount += cmd.ExecuteNonQuery();
				}
			}


			return nUpdatedCount;
		}

		/// <summary>
		/// Builds an AND of "Key = ?" terms over the IsPrimaryKey fields and appends their
		/// converted values to values, so the caller's list grows in placeholder order. A null or
		/// DBNull key throws, and so does a type with no key field. As a result, updates and
		/// deletes never run without a WHERE clause.
		/// </summary>
		private String BuildCondition( Object obj , ArrayList values)
		{
			TableBindInfo info = GetBindInfo( obj.GetType() );

			StringBuilder sb = new StringBuilder();
			foreach( FieldBindInfo fieldinfo in info.Fields )
			{
				if( ! fieldinfo.Attribute.IsPrimaryKey )
				{
					continue;
				}

				Object value = fieldinfo.Property.GetValue( obj , null);
				if( value == null || DBNull.Value.Equals( value ) )
				{
					throw new Exception("关键字段属性 " + fieldinfo.Property.Name + " 未指定值");
				}

				if( sb.Length > 0 )
				{
					sb.Append( " And " );
				}

				// Composite keys give, for example, "A = ? And B = ?" in field order.
				sb.Append( FixFieldName( fieldinfo.FieldName ) );
				sb.Append( " = ? " );

                values.Add(fieldinfo.ToDataBase(value));
			}
			if( sb.Length ==0 )
			{
				throw new Exception("类型 " + obj.GetType().FullName + " 未能生成查询条件");
			}

			return sb.ToString();
		}

		/// <summary>
		/// Deletes each object by primary key, for example "Delete From Employees Where EmployeeID
		/// = ?" for DB_Employees, and returns the summed affected-row counts. An object whose key
		/// matches no row adds 0.
		/// </summary>
		public int DeleteObjects(IEnumerable Objects)
		{
			if( Objects == null )
			{
				throw new ArgumentNullException( "Objects" );
			}


			// 各个对象的绑定是不同的,但应该只更新一种表
			this.CheckBindInfo( Objects , true );


			this.CheckConnection( );

			int nDeletedCount = 0;
			using( IDbCommand cmd = this.myConnection.CreateCommand() )
			{
				foreach( Object thisObj in Objects )
				{
					// Here the binding only supplies the table name; BuildCondition looks it up
					// again to find the key fields.
					TableBindInfo info = GetBindInfo( thisObj.GetType() );


					// 创建条件语句
					ArrayList parameters = new ArrayList();
					String condition = this.BuildCondition( thisObj , parameters );

					String thesql = "Delete From " + FixTableName( info.TableName ) + " Where " + condition;

					// 生成执行语句 
					cmd.Parameters.Clear();
					cmd.CommandText = thesql;

					foreach( Object value in parameters )
					{
						IDataParameter param = cmd.CreateParameter(  );
						param.Value = value;

						cmd.Parameters.Add( param );
					}

					// 执行语句
					nDeletedCount += cmd.ExecuteNonQuery();
				}
			}
			return nDeletedCount;
		}
	}
}
