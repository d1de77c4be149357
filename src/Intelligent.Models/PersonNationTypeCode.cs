/*
 * Holds one code and name that implements ITypeCode, mapped to the AlvebexPersonNationTypeCodes
 * table with Code as primary key and serialized to JSON as "code" and "name".
 */
using MyORM;
using Newtonsoft.Json;

namespace Intelligent.Models
{
	/// <summary>
	/// 民族编码
	/// </summary>
	[Table(Name = "AlvebexPersonNationTypeCodes")]
	[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
	public class PersonNationTypeCode : ITypeCode
	{
		/// <summary>
		/// Backing field for Code. It is not serialized itself because OptIn writes only members
		/// marked with JsonProperty.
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
