/*
 * Holds one car-type code and its name, mapped to the CarTypeCodes table with Code as primary key
 * and serialized to JSON as "code" and "name".
 */
using MyORM;
using Newtonsoft.Json;

namespace Intelligent.Models
{

	/// <summary>
	/// 车型数据
	/// </summary>
	[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
	[Table(Name = "CarTypeCodes")]
	public class CarTypeCode
	{
		/// <summary>
		/// Backing field for Code. The accessors store any int unchecked, and an unset instance
		/// keeps the default 0.
		/// </summary>
		private int mCode;
		/// <summary>
		/// 编码
		/// </summary>
		[Column(IsPrimaryKey = true, CanBeNull = false)]
		[JsonProperty(PropertyName = "code")]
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
		[Column(CanBeNull = false)]
		[Mark("名称")]
		public string Name { get; set; }
	}
}
