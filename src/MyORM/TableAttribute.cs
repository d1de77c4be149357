/*
 * Marks a class as mapped to a table, with Name giving the table name.
 */
using System;

namespace MyORM
{
	/// <summary>
	/// 数据表特性
	/// </summary>
	[AttributeUsage(AttributeTargets.Class,AllowMultiple=false)]
	public class TableAttribute : Attribute
	{
		public TableAttribute()
		{
		}

		public String Name
		{
			get;
			set;
		}
	}
}
