/*
 * Holds a person's residence address as six strings, from province code down to road code plus a
 * free-text address, filled from JSON by Newtonsoft.Json. It uses the same JSON keys as the
 * address part of DomicileObj, so the two carry the same address shape. The classes share no base
 * type, so moving values between them means copying each member.
 */
using Newtonsoft.Json;

namespace Intelligent.Models
{
    /// <summary>
    /// 住户信息
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class ResidenceObj
    {
        /// <summary>
        /// Each code stays as text, so a code sent as a JSON string keeps any leading zeros.
        /// </summary>
        private string _ProvinceCode;
        /// <summary>
        /// 省编码
        /// </summary>
        [JsonProperty(PropertyName = "provinceCode"), Mark("provinceCode")]
        public string ProvinceCode { get { return _ProvinceCode; } set { _ProvinceCode = value; } }

        private string _CityCode;
        /// <summary>
        /// 市编码
        /// </summary>
        [Mark("cityCode"), JsonProperty(PropertyName = "cityCode")]
        public string CityCode { get { return _CityCode; } set { _CityCode = value; } }

        private string _DistrictCode;
        /// <summary>
        /// 区编码
        /// </summary>
        [JsonProperty(PropertyName = "districtCode"), Mark("districtCode")]
        public string DistrictCode { get { return _DistrictCode; } set { _DistrictCode = value; } }

        private string _StreetCode;
        /// <summary>
        /// 街道编码
        /// </summary>
        [Mark("streetCode"), JsonProperty(PropertyName = "streetCode")]
        public string StreetCode { get { return _StreetCode; } set { _StreetCode = value; } }

        private string _RoadCode;
        /// <summary>
        /// 路编码
        /// </summary>
        [Mark("roadCode"), JsonProperty(PropertyName = "roadCode")]
        public string RoadCode { get { return _RoadCode; } set { _RoadCode = value; } }

        private string _Address;
        /// <summary>
        /// 详细地址
        /// </summary>
        [Mark("address"), JsonProperty(PropertyName = "address")]
        public string Address { get { return _Address; } set { _Address = value; } }
         
    }
}
