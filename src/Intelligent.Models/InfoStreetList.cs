using System.Collections.Generic;
using Newtonsoft.Json;

namespace Intelligent.Models
{
    /// <summary>
    /// 街道信息
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class InfoStreetList
    {
        #region Model
        /// <summary>
        /// 父级Code
        /// </summary>
        [JsonProperty("countyCode")]
        public string ParentCode { get; set; }

        /// <summary>
        /// 街道列表
        /// </summary>
        [JsonProperty("street")]
        public List<ProvinceCode> List { get; set; }
        #endregion
    }
}
