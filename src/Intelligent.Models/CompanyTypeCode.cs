/*
 * Holds one integer code and its name, stored in the CompanyTypeCodes table with Code as the
 * non-null primary key and written to JSON as "code" and "name".
 */
using MyORM;
using Newtonsoft.Json;

namespace Intelligent.Models
{
	/// <summary>
	/// 企业（场所）编码
	/// </summary>
	[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
	[Table(Name = "CompanyTypeCodes")]
	public class CompanyTypeCode
	{
		/// <summary>
		/// Under OptIn serialization only members with JsonProperty are written, so this field
		/// reaches JSON only through Code.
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
