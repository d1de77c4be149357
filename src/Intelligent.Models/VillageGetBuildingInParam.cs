using Newtonsoft.Json;

namespace Intelligent.Models
{
	/// <summary>
	/// 获取楼栋列表接口请求参数
	/// </summary>
	[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
	public class VillageGetBuildingInParam
	{
		/// <summary>
		/// 小区编码
		/// </summary>
		[JsonProperty(PropertyName = "villageCode", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
		[Mark("小区编码")]
		public string VillageCode { get; set; }

		/// <summary>
		/// 页大小
		/// </summary>
		[JsonProperty(PropertyName = "pageSize", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
		[Mark("页大小")]
		public int PageSize { get; set; }

		/// <summary>
		/// 页编号
		/// </summary>
		[JsonProperty(PropertyName = "page", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
		[Mark("页编号")]
		public int Page { get; set; }

		/// <summary>
		/// 搜索条件
		/// </summary>
		[JsonProperty(PropertyName="buildingNo", DefaultValueHandling=DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
		[Mark("搜索条件")]
		public int BuildingNo { get; set; }
	}
}
