using System.Collections.Generic;
using Newtonsoft.Json;

namespace Intelligent.Models
{
    /// <summary>
    /// 区县信息
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class InfoDistrictList
    {
        #region Model

        /// <summary>
        /// 父级Code
        /// </summary>
        [JsonProperty("cityCode")]
        public string ParentCode { get; set; }

        /// <summary>
        /// 区县列表
        /// </summary>
        [JsonProperty("district")]
        public List<ProvinceCode> List { get; set; }

        #endregion
    }
}
