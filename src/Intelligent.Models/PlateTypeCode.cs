/*
 * Holds one plate-type code and its name, mapped to the PlateTypeCodes table with Code as primary
 * key and to JSON as "code" and "name".
 */
using MyORM;
using Newtonsoft.Json;

namespace Intelligent.Models
{
	/// <summary>
	/// 车牌
	/// </summary>
	[Table(Name = "PlateTypeCodes")]
	[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
	public class PlateTypeCode
	{
		/// <summary>
		/// Backing field for Code. It stays out of JSON because OptIn serializes only members
		/// carrying JsonProperty.
		/// </summary>
		private int mCode;

		/// <summary>
		/// 编码
		/// </summary>
		[JsonProperty(PropertyName = "code")]
		[Mark("编码")]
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
