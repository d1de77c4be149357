/*
 * Holds one code and name that implements ITypeCode, mapped to the AlvebexPersonLabelTypeCodes
 * table with Code as primary key and written to JSON as "code" and "name".
 */
using MyORM;
using Newtonsoft.Json;

namespace Intelligent.Models
{
	/// <summary>
	/// 人员标签编码
	/// </summary>
	[Table(Name = "AlvebexPersonLabelTypeCodes")]
	[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
	public class PersonLabelTypeCode : ITypeCode
	{
		/// <summary>
		/// Backing field for Code. With OptIn serialization it is never written under its own name,
		/// only through Code.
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
		[JsonProperty(PropertyName = "name")]
		[Column(CanBeNull = false)]
		public string Name { get; set; }
	}
}
