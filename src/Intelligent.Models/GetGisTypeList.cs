using System.Collections.Generic;
using Newtonsoft.Json;

namespace Intelligent.Models
{
    /// <summary>
    /// 坐标系统
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class GetGisTypeList
    {
        #region Model

        /// <summary>
        /// 坐标系统列表
        /// </summary>
        [JsonProperty("gisType")]
        public List<GisType> List { get; set; }

        #endregion
    }

}
