using Newtonsoft.Json;
using ManagerCenter.Cls;


namespace Intelligent.Models
{
    /// <summary>
    /// 门禁验证成功后，获取人员信息（人员、楼栋、房屋相关内容） Gis模型
    /// </summary>
    [JsonObject(MemberSerialization.OptOut)]
    public class Gis
    {

        /// <summary>
        /// 经度
        /// </summary>
        [JsonProperty("lon")]
        [Mark("经度")]
        public double Lon { get; set; }
        /// <summary>
        /// 纬度
        /// </summary>
        [JsonProperty("lat")]
        [Mark("纬度")]
        public double Lat { get; set; }
        /// <summary>
        /// 高度
        /// </summary>
        [JsonProperty("alt")]
        [Mark("高度")]
        public double Alt { get; set; }
    }
}
