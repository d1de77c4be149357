using Newtonsoft.Json;
using System.Collections.Generic;

namespace Intelligent.Models
{
    /// <summary>
    /// An ordered set of points sharing one coordinate type, which is written once as "gisType"
    /// rather than on each point.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class GisLine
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
