/*
 * Holds one code and name that implements ITypeCode, mapped to the AlvebexPersonHouseRelTypeCodes
 * table with Code as primary key and serialized as "code" and "name".
 */
using MyORM;
using Newtonsoft.Json;

namespace Intelligent.Models
{
	/// <summary>
	/// 与户主的关系
	/// </summary>
	[Table(Name = "AlvebexPersonHouseRelTypeCodes")]
	[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
	public class PersonHouseRelTypeCode : ITypeCode
	{
		/// <summary>
		/// Backing field for Code. The accessors pass values through unchecked, so zero or negative
		/// codes are kept exactly as set.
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
		[JsonProperty(PropertyName = "name")]
		[Column(CanBeNull = false)]
		[Mark("名称")]
		public string Name { get; set; }
	}
}
