using System.Collections.Generic;
using Newtonsoft.Json;

namespace Intelligent.Models
{
    /// <summary>
    /// 省份信息
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class InfoProvinceList
    {
        #region Model
        /// <summary>
        /// 省份列表
        /// </summary>
        [JsonProperty("province")]
        public List<ProvinceCode> List { get; set; }
        #endregion

    }
}
