/*
 * Input for fetching one person's details, serialized to JSON with every unset member left out.
 * Each of the four properties ignores null and default values, so only the identifiers a caller
 * fills in are sent. ToString gives a labelled one-line summary.
 */
using Newtonsoft.Json;
using System;

namespace Intelligent.Models
{
    /// <summary>
    /// 获取人员详细信息
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class PersonGetInfoInParam
    {
        /// <summary>
        /// The property type is int?, whose default is null, so DefaultValueHandling.Ignore drops
        /// only null. A CredentialType of 0 is still written.
        /// </summary>
        private int? _CredentialType;
        /// <summary>
        /// 认证类型编码
        /// </summary>
        [Mark("认证类型编码"), JsonProperty(PropertyName = "credentialType", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public int? CredentialType { get { return _CredentialType; } set { _CredentialType = value; } }

        /// <summary>
        /// For the string members, null is omitted but an empty string is written. With only
        /// PersonCode set to P1, the JSON is {"personCode":"P1"}.
        /// </summary>
        private string _CredentialNo;
        /// <summary>
        /// 证件号码
        /// </summary>
        [Mark("证件号码"), JsonProperty(PropertyName = "credentialNo", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public string CredentialNo { get { return _CredentialNo; } set { _CredentialNo = value; } }


        private string _PersonCode;
        /// <summary>
        /// 人员编码,PersonCode和(CredentialType+CredentialNo)两者只需要其中一个即可
        /// </summary>
        [Mark("人员编码"), JsonProperty(PropertyName = "personCode", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public string PersonCode { get { return _PersonCode; } set { _PersonCode = value; } }


        private string _Range;
        /// <summary>
        /// 范围
        /// </summary>
        [Mark("范围"), JsonProperty(PropertyName = "range", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public string Range { get { return _Range; } set { _Range = value; } }



        public override string ToString()
        {
            string Str = String.Empty;

            // Null members format as empty text, for example 证件类型=,证件号码=,人员编码=P1,范围=.
            Str = string.Format("证件类型={0},证件号码={1},人员编码={2},范围={3}", this.CredentialType, this.CredentialNo, this.PersonCode, this.Range);

            return Str;
        }
    }
}
