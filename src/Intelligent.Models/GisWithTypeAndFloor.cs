using Newtonsoft.Json;

namespace Intelligent.Models
{
    /// <summary>
    /// Same shape as GisWithType plus an integer Floor. Opt-in serialization writes only the tagged
    /// members.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class GisWithTypeAndFloor
    {
        /// <summary>
        /// 经度
        /// </summary> 
        [Mark("经度")]
        [JsonProperty("lon")]
        public double Lon { get; set; }

        /// <summary>
        /// 纬度
        /// </summary> 
        [Mark("纬度")]
        [JsonProperty("lat")]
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

        /// <summary>
        /// 楼层编号
        /// </summary>  
        [JsonProperty("floor")]
        [Mark("楼层")]
        public int Floor { get; set; }
    }
}
