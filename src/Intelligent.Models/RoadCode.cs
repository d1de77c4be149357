/*
 * Holds one integer code and its name, mapped to the RoadCodes table with Code as primary key and
 * serialized as "code" and "name". Name carries no Mark attribute.
 */
using MyORM;
using Newtonsoft.Json;

namespace Intelligent.Models
{
	/// <summary>
	/// 社区编码
	/// </summary>
	[Table(Name = "RoadCodes")]
	[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
	public class RoadCode
	{
		/// <summary>
		/// Backing field for Code. The setter stores any int unchecked, and a new instance starts
		/// at 0.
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
		public string Name { get; set; }
	}
}
