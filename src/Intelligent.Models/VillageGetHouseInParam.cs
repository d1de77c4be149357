using Newtonsoft.Json;

namespace Intelligent.Models
{
	/// <summary>
	/// 获取房屋接口请求参数
	/// </summary>
	[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
	public class VillageGetHouseInParam
	{
		/// <summary>
		/// 楼栋编码
		/// </summary>
		[JsonProperty(PropertyName = "buildingCode")]
		[Mark("楼栋编码")]
		public string BuildingCode { get; set; }

		/// <summary>
		/// 页大小
		/// </summary>
		[JsonProperty(PropertyName = "pageSize", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
		[Mark("")]
		public int PageSize { get; set; }

		/// <summary>
		/// 页编号
		/// </summary>
		[JsonProperty(PropertyName = "page", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
		[Mark("")]
		public int Page { get; set; }

		/// <summary>
		/// 楼层
		/// </summary>
		[JsonProperty(PropertyName = "floor", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
		[Mark("楼层")]
		public string Floor { get; set; }
	}
}
