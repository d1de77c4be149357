/*
 * Holds one code and name that implements ITypeCode, mapped to the AlvebexPersonPeopleTypeCodes
 * table with Code as the non-null primary key and written to JSON as "code" and "name".
 */
using MyORM;
using Newtonsoft.Json;

namespace Intelligent.Models
{
	/// <summary>
	/// 人口类别编码
	/// </summary>
	[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
	[Table(Name = "AlvebexPersonPeopleTypeCodes")]
	public class PersonPeopleTypeCode : ITypeCode
	{
		/// <summary>
		/// Backing field for Code. The plain accessors keep any int, including zero or negatives,
		/// without a check.
		/// </summary>
		private int mCode;

		/// <summary>
		/// 编码
		/// </summary>
		[Column(IsPrimaryKey = true, CanBeNull = false)]
		[Mark("编码")]
		[JsonProperty(PropertyName = "code")]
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
