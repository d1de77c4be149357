using System.Collections.Generic;
using Newtonsoft.Json;

namespace Intelligent.Models
{
    /// <summary>
    /// 城市信息
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class InfoCityList
    {
        #region Model

        /// <summary>
        /// 父级Code
        /// </summary>
        [JsonProperty("provinceCode")]
        public string ParentCode { get; set; }

        /// <summary>
        /// 城市列表
        /// </summary>
        [JsonProperty("city")]
        public List<ProvinceCode> List { get; set; }

        #endregion
    }
}
