/*
 * Marks a public property as mapped to a table column. MyORM takes the column name from Name,
 * falling back to the property name, and uses IsPrimaryKey to build update and delete conditions.
 * IsDbGenerated makes inserts skip the column. AllowMultiple=false allows only one per property.
 */
using System;

namespace MyORM
{
	/// <summary>
	/// 绑定字段信息
	/// </summary>
	[AttributeUsage(AttributeTargets.Property,AllowMultiple=false)]
	public class ColumnAttribute : Attribute
	{
		public ColumnAttribute()
		{
		}

		public String Name
		{
			get;
			set;
		}

		public bool IsPrimaryKey
		{
			get;
			set;
		}

		public bool CanBeNull
		{
			get;
			set;
		}

		public bool IsDbGenerated
		{
			get;
			set;
		}

		public string DbType
		{
			get;
			set;
		}

		private String strReadFormat = null;
		public string ReadFormat
		{
			set { this.strReadFormat = value; }
			get { return this.strReadFormat; }
		}
		private String strWriteFormat = null;
		public string WriteFormat
		{
			set { this.strWriteFormat = value; }
			get { return this.strWriteFormat; }
		}
	}
}
