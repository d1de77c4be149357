/*
 * Holds one coordinate-system code and its name, mapped to the GisTypes table with Code as primary
 * key and to JSON as "code" and "name".
 */
using MyORM;
using Newtonsoft.Json;

namespace Intelligent.Models
{
	/// <summary>
	/// 坐标系
	/// </summary>
	[Table(Name = "GisTypes")]
	[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
	public class GisType
	{
		/// <summary>
		/// Backing field for Code. It is not serialized itself because OptIn writes only members
		/// marked with JsonProperty.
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
		[Mark("坐标系名称")]
		[Column(CanBeNull = false)]
		public string Name { get; set; }
	}
}
