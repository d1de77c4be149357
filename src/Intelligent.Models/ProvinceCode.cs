/*
 * Holds one integer code and its name, mapped to the ProvinceCodes table with Code as primary key
 * and to JSON as "code" and "name". Name carries no Mark attribute.
 */
using MyORM;
using Newtonsoft.Json;

namespace Intelligent.Models
{
	/// <summary>
	/// 省市区编码
	/// </summary>
	[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
	[Table(Name = "ProvinceCodes")]
	public class ProvinceCode
	{
		/// <summary>
		/// Backing field for Code. Under OptIn it is written to JSON only through the Code
		/// property.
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
		[Column(CanBeNull = false)]
		[JsonProperty(PropertyName = "name")]
		public string Name { get; set; }
	}
}
