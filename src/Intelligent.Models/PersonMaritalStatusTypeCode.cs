/*
 * Holds one code and name that implements ITypeCode, mapped to the
 * AlvebexPersonMaritalStatusTypeCodes table with Code as the non-null primary key and to JSON as
 * "code" and "name".
 */
using MyORM;
using Newtonsoft.Json;

namespace Intelligent.Models
{
	/// <summary>
	/// 婚姻状况
	/// </summary>
	[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
	[Table(Name = "AlvebexPersonMaritalStatusTypeCodes")]
	public class PersonMaritalStatusTypeCode : ITypeCode
	{
		/// <summary>
		/// Backing field for Code. The setter stores any int unchecked, and a newly created
		/// instance reads 0.
		/// </summary>
		private int mCode;

		/// <summary>
		/// 编码
		/// </summary>
		[Mark("编码")]
		[JsonProperty(PropertyName = "code")]
		[Column(IsPrimaryKey = true, CanBeNull = false)]
		public int Code
		{
			get { return mCode; }
			set { mCode = value; }
		}

		/// <summary>
		/// 名称
		/// </summary>
		[Column(CanBeNull = false)]
		[Mark("名称")]
		[JsonProperty(PropertyName = "name")]
		public string Name { get; set; }
	}
}
