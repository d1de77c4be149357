using System.Collections.Generic;
using Newtonsoft.Json;

namespace Intelligent.Models
{
    /// <summary>
    /// 派出所
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class InfoPoliceStationList
    {
        #region Model

        /// <summary>
        /// 父级Code
        /// </summary>
        [JsonProperty("districtCode")]
        public string ParentCode { get; set; }

        /// <summary>
        /// 派出所列表
        /// </summary>
        [JsonProperty("policeStation")]
        public List<PoliceStationInfo> List { get; set; }

        #endregion
    }


}
