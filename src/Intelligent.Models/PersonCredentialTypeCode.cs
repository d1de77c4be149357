/*
 * Holds one code and name that implements ITypeCode, mapped to the
 * AlvebexPersonCredentialTypeCodes table and serialized as "code" and "name" through the
 * positional OptIn JsonObject form.
 */
using MyORM;
using Newtonsoft.Json;

namespace Intelligent.Models
{
	/// <summary>
	/// 证件类型编码
	/// </summary>
	[JsonObject(MemberSerialization.OptIn)]
	[Table(Name = "AlvebexPersonCredentialTypeCodes")]
	public class PersonCredentialTypeCode : ITypeCode
	{
		/// <summary>
		/// Backing field for Code, the primary key. The setter keeps any int unchecked, and an
		/// unset instance keeps the default 0.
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
		[JsonProperty(PropertyName = "name")]
		[Mark("名称")]
		[Column(CanBeNull = false)]
		public string Name { get; set; }
	}
}
