/*
 * Holds the reply for house types: Newtonsoft fills HouseTypeList from the "houseType" array, and
 * Setparams returns null. No Method is defined on this class.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Intelligent.Models
{
    /// <summary>
    /// 获取房屋类别
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class GetHouseTypeCodeList
    {
        #region  Model

        /// <summary>
        /// 设置参数（避免容错必须的init(args) 参数为null异常的问题）
        /// </summary>
        /// <returns></returns>
        public string Setparams()
        {
            return null;
        } 

        [JsonProperty("houseType")]
        public List<HouseTypeCode> HouseTypeList { get; set; }
        #endregion
    }
}
