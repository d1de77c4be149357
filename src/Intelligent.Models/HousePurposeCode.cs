/*
 * Holds one integer ID and name, mapped to the HousePurposeCodes table with ID as primary key and
 * to JSON as "id" rather than "code".
 */
using MyORM;
using Newtonsoft.Json;

namespace Intelligent.Models
{
	/// <summary>
	/// 房屋用途编码
	/// </summary>
	[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
	[Table(Name = "HousePurposeCodes")]
	public class HousePurposeCode
	{
		/// <summary>
		/// Backing field for ID. The plain accessors accept any int, and a new instance starts at
		/// 0.
		/// </summary>
		private int mID;

		/// <summary>
		/// 类型编码
		/// </summary>
		[Mark("ID")]
		[Column(IsPrimaryKey = true, CanBeNull = false)]
		[JsonProperty(PropertyName = "id")]
		public int ID
		{
			get { return mID; }
			set { mID = value; }
		}

		/// <summary>
		/// 名称
		/// </summary>
		[Column(CanBeNull = false)]
		[JsonProperty(PropertyName = "name")]
		[Mark("房屋用途")]
		public string Name { get; set; }
	}
}
