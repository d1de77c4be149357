using Newtonsoft.Json;

namespace Intelligent.Models
{
	/// <summary>
	/// 获取楼栋详细信息请求参数
	/// </summary>
	[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
    public class VillageGetBuildingInfoInParam
    {
        /// <summary>
        /// 楼栋编码
        /// </summary>
		[JsonProperty(PropertyName = "buildingCode", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
		[Mark("编码")]
		public string BuildingCode { get; set; }

    }

}
