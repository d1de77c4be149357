using System.Collections.Generic;
using Newtonsoft.Json;

namespace Intelligent.Models
{
    /// <summary>
    /// 录入省市区到区的共有条件列表
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class InfoRoadList
    {
        #region Model
        
        /// <summary>
        /// 道路列表
        /// </summary>
        [JsonProperty("road")]
        public List<RoadCode> List { get; set; }
        #endregion
    }
}
