/*
 * Pairs an integer ID with a name, mapped explicitly to the ID and Name columns of the EquipCodes
 * table and serialized as "id" and "name".
 */
using MyORM;
using Newtonsoft.Json;

namespace Intelligent.Models
{
	/// <summary>
	/// 装备类型编码
	/// </summary>
	[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
	[Table(Name = "EquipCodes")]
	public class EquipCode
	{
		/// <summary>
		/// Backing field for ID, the primary key. The setter stores any int unchecked, so
		/// uniqueness is left to the table.
		/// </summary>
		private int mID;

		/// <summary>
		/// 类型编码
		/// </summary>
		[Mark("类型编码")]
		[Column(Name = "ID", IsPrimaryKey = true, CanBeNull = false)]
		[JsonProperty(PropertyName = "id")]
		public int ID
		{
			get { return mID; }
			set { mID = value; }
		}

		/// <summary>
		/// 类型名称
		/// </summary>
		[Column(Name = "Name", CanBeNull = false)]
		[JsonProperty(PropertyName = "name")]
		[Mark("装备名称")]
		public string Name { get; set; }

	}
}
