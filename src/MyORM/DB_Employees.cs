/*
 * Maps the Employees table. EmployeeID is the database-generated key, and LastName and FirstName
 * map to columns of the same name. FullName joins LastName then FirstName with no separator
 * (LastName "A" and FirstName "B" give "AB"), and it is not mapped to any column.
 */
using System;

namespace MyORM
{
	[Serializable()]
	[Table( Name = "Employees" )]
	public class DB_Employees
	{

        //用于获取自动生成的序列
		[Column( Name = "EmployeeID" , IsPrimaryKey = true , IsDbGenerated = true)]
		public int EmployeeID
		{
			get;
			set;
		}

        //LastName对应数据源的LastName字段
		[Column( Name = "LastName" )]
		public String LastName
		{
			get;
			set;
		}

		//FirstName对应数据源的FirstName字段
		[Column( Name = "FirstName" )]
		public String FirstName
		{
			get;
			set;
		}

        //用于组合员工姓名
		public String FullName
		{
			get
			{
				return this.LastName + this.FirstName ;
			}
		}
	}

}
