using Newtonsoft.Json;

namespace Intelligent.Models
{
    /// <summary>
    /// 获取房屋基本信息接口输入参数
    /// </summary>
	[JsonObject(MemberSerialization = MemberSerialization.OptIn) ]
    public class VillageGetHouseInfoInParam
    {
        /// <summary>
        /// 房屋编码
        /// </summary>
		[JsonProperty(PropertyName = "houseCode")]
		[Mark("房屋编码")]
        public string HouseCode { get; set; }
    }
}
