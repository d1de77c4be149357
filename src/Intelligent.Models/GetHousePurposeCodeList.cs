/*
 * Carries the getHouseUseCode call name, a null parameter string, and the "housePurpose" array
 * that Newtonsoft deserializes into HousePurposeList.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Intelligent.Models
{
    /// <summary>
    /// 获取房屋用途
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class GetHousePurposeCodeList
    {
        #region Model
        public string Method()
        {
            return "getHouseUseCode";
        }
        /// <summary>
        /// 设置参数（避免容错必须的init(args) 参数为null异常的问题）
        /// </summary>
        /// <returns></returns>
        public string Setparams()
        {
            return null;
        } 

        /// <summary>
        /// This is the only member serialized, because the class opts in and nothing else has
        /// JsonProperty.
        /// </summary>
        [JsonProperty("housePurpose")]
        public List<HousePurposeCode> HousePurposeList { get; set; }
        #endregion
    }
}
