/*
 * Holds one integer code and its name, mapped to the PowerTypeCodes table with Code as the
 * non-null primary key and serialized as "code" and "name".
 */
using MyORM;
using Newtonsoft.Json;

namespace Intelligent.Models
{
	/// <summary>
	/// 权限编码
	/// </summary>
	[Table(Name = "PowerTypeCodes")]
	[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
	public class PowerTypeCode
	{
		/// <summary>
		/// Backing field for Code. The accessors pass any int through unchecked, so zero or
		/// negative values are kept.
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
