/*
 * Holds one integer ID and name, mapped to the HouseTypeCodes table with ID as the non-null
 * primary key and serialized as "id" and "name".
 */
using MyORM;
using Newtonsoft.Json;

namespace Intelligent.Models
{
	/// <summary>
	/// 房屋类别编码
	/// </summary>
	[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
	[Table(Name = "HouseTypeCodes")]
	public class HouseTypeCode
	{
		/// <summary>
		/// Backing field for ID. Under OptIn it reaches JSON only through the ID property, never
		/// under its own name.
		/// </summary>
		private int mID;

		/// <summary>
		/// 编码
		/// </summary>
		[JsonProperty(PropertyName = "id")]
		[Mark("编码")]
		[Column(IsPrimaryKey = true, CanBeNull = false)]
		public int ID
		{
			get { return mID; }
			set { mID = value; }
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
