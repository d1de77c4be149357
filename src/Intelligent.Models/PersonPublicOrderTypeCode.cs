/*
 * Holds one code and name that implements ITypeCode, mapped to the
 * AlvebexPersonPublicOrderTypeCodes table with Code as the non-null primary key and serialized to
 * JSON as "code" and "name".
 */
using MyORM;
using Newtonsoft.Json;

namespace Intelligent.Models
{
	/// <summary>
	/// 人员综合状况编码
	/// </summary>
	[Table(Name = "AlvebexPersonPublicOrderTypeCodes")]
	[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
	public class PersonPublicOrderTypeCode : ITypeCode
	{
		/// <summary>
		/// Backing field for Code. Under OptIn it reaches JSON only through the Code property,
		/// never under its own name.
		/// </summary>
		private int mCode;

		/// <summary>
		/// 编码
		/// </summary>
		[Mark("编码")]
		[Column(IsPrimaryKey = true, CanBeNull = false)]
		[JsonProperty(PropertyName = "code")]
		public int Code
		{
			get { return mCode; }
			set { mCode = value; }
		}

		/// <summary>
		/// 名称
		/// </summary>
		[Mark("名称")]
		[Column(CanBeNull = false)]
		[JsonProperty(PropertyName = "name")]
		public string Name { get; set; }
	}
}
