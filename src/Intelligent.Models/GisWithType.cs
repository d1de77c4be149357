using Newtonsoft.Json;

namespace Intelligent.Models
{
    /// <summary>
    /// Opt-in serialization writes only the members tagged with JsonProperty, so a new property
    /// stays out of the JSON until it is tagged. GisType has no Mark label.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class GisWithType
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

        /// <summary>
        /// 坐标类型 1BD09 | 2BD09ll | 3WGS84ll | 4SGCJ02ll | 99未知
        /// </summary> 
        [JsonProperty("gisType")]
        public int GisType { get; set; }
    }
}
