/*
 * Holds one code and name that implements ITypeCode, mapped to the AlvebexPersonEducationTypeCodes
 * table with Code as the non-null primary key and to JSON as "code" and "name".
 */
using MyORM;
using Newtonsoft.Json;

namespace Intelligent.Models
{
	/// <summary>
	/// 文化学历
	/// </summary>
	[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
	[Table(Name = "AlvebexPersonEducationTypeCodes")]
	public class PersonEducationTypeCode : ITypeCode
	{
		/// <summary>
		/// Backing field for Code. It stays out of JSON because OptIn serializes only members
		/// carrying JsonProperty.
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
		[JsonProperty(PropertyName = "name")]
		[Column(CanBeNull = false)]
		[Mark("名称")]
		public string Name { get; set; }
	}
}
