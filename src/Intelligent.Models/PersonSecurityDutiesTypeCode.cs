/*
 * Holds one code and name that implements ITypeCode, mapped to the
 * AlvebexPersonSecurityDutiesTypeCodes table with Code as the non-null primary key and written to
 * JSON as "code" and "name".
 */
using MyORM;
using Newtonsoft.Json;

namespace Intelligent.Models
{
	/// <summary>
	/// 人员安全职责编码
	/// 企业专用
	/// </summary>
	[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
	[Table(Name = "AlvebexPersonSecurityDutiesTypeCodes")]
	public class PersonSecurityDutiesTypeCode : ITypeCode
	{
		/// <summary>
		/// Backing field for Code. The setter stores any int unchecked, and an unset instance keeps
		/// the default 0.
		/// </summary>
		private int mCode;

		/// <summary>
		/// 编码
		/// </summary>
		[JsonProperty(PropertyName = "code")]
		[Column(IsPrimaryKey = true, CanBeNull = false)]
		[Mark("编码")]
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
