/*
 * Holds one phone entry of a person record: the number, a note name, and the credential type and
 * number tied to it, mapped to JSON under OptIn rules.
 */
using Newtonsoft.Json;

namespace Intelligent.Models
{
    /// <summary>
    /// 人员电话
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class PhoneObj
    {
        private string _No;
        /// <summary>
        /// 号码
        /// </summary>
        [JsonProperty(PropertyName = "no"), Mark("no")]
        public string No { get { return _No; } set { _No = value; } }

        private string _Name;
        /// <summary>
        ///备注姓名
        /// </summary>
        [JsonProperty(PropertyName = "name"), Mark("name")]
        public string Name { get { return _Name; } set { _Name = value; } }

        /// <summary>
        /// credentialType is a non-nullable int, so a missing key leaves 0, while the string
        /// members stay null. The lower-case property names match the JSON keys.
        /// </summary>
        private int _CredentialType;
        /// <summary>
        /// 证件类型
        /// </summary>
        [Mark("credentialType"), JsonProperty(PropertyName = "credentialType")]
        public int credentialType { get { return _CredentialType; } set { _CredentialType = value; } }

        private string _CredentialNo;
        /// <summary>
        /// 证件号码
        /// </summary>
        [Mark("credentialNo"), JsonProperty(PropertyName = "credentialNo")]
        public string credentialNo { get { return _CredentialNo; } set { _CredentialNo = value; } }
         
    }
}
