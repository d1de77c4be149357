using Newtonsoft.Json;
using System.Collections.Generic;

namespace Intelligent.Models
{
    /// <summary>
    /// Same JSON shape as GisLine. Both write the point list under "gis" with a single "gisType".
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class GisArea
    {
        /// <summary>
        /// 坐标集合
        /// </summary>
        [JsonProperty("gis")]
        public List<Gis> List { get; set; }

        /// <summary>
        /// 坐标类型代码 1BD09 | 2BD09ll | 3WGS84ll | 4SGCJ02ll | 99未知
        /// </summary> 
        [JsonProperty("gisType")]
        public int GisType { get; set; }
    }
}
