/*
 * Model paired with the method name getHouse. It carries a credential type and number plus a house
 * list of PersonNumHouse items, read from JSON under OptIn rules.
 */
using Intelligent.Models;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Intelligent.Models
{
    /// <summary>
    /// CredentialType is text, so a code such as 1 is held as "1". HouseObjList stays null when the
    /// house key is absent.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class PersonGetHouse : PersonBase
    {
        public string Method()
        {
            return "getHouse";
        }

        /// <summary>
        /// Returns the given PersonGetHouseInParam unchanged, typed as object.
        /// </summary>
        public object Setparams(PersonGetHouseInParam param)
        {
            return param;
        }



        /// <summary>
        /// 证件类型编码,1:身份证,2:户口簿,3:护照,4:港澳居民来往内地通行证,5:台湾居民来往大陆通行证,9:其他
        /// </summary>
        [JsonProperty("credentialType")]
        public string CredentialType { get; set; }

        /// <summary>
        /// 证件号码
        /// </summary>
        [JsonProperty("credentialNo")]
        public string CredentialNo { get; set; }



        /// <summary>
        /// 房屋列表
        /// </summary>
        [JsonProperty("house")]
        public List<PersonNumHouse> HouseObjList { get; set; }
    }
}
