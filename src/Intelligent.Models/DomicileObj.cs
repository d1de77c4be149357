/*
 * Holds a person's domicile record as flat string fields: nation, birth date, sex code, an ID
 * picture value, and an address chain from province to road that ends in a free-text address. It
 * is a plain data carrier with no logic. It reaches callers as the Domicile property of
 * PersonGetInfoOutParam_Detailed and is read or written by Newtonsoft.Json. Because of
 * MemberSerialization.OptIn, only members that carry JsonProperty take part, so the private
 * backing fields are never serialized by themselves.
 */
using Newtonsoft.Json;

namespace Intelligent.Models
{
    /// <summary>
    /// 定居地信息
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class DomicileObj
    {
        /// <summary>
        /// Every value here, dates and codes included, is kept as a raw string. Nothing is parsed
        /// or range-checked on the way in, so BirthDate holds whatever text the JSON supplies.
        /// </summary>
        private string _NationCode;
        /// <summary>
        /// 国家编码
        /// </summary>
        [JsonProperty(PropertyName = "nationCode"), Mark("nationCode")]
        public string NationCode { get { return _NationCode; } set { _NationCode = value; } }

        private string _BirthDate;
        /// <summary>
        /// 出生日期
        /// </summary>
        [JsonProperty(PropertyName = "birthDate"), Mark("birthDate")]
        public string BirthDate { get { return _BirthDate; } set { _BirthDate = value; } }

        private string _SexCode;
        /// <summary>
        /// 性别编码
        /// </summary>
        [JsonProperty(PropertyName = "sexCode"), Mark("sexCode")]
        public string SexCode { get { return _SexCode; } set { _SexCode = value; } }

        private string _IdCardPicUrl;
        /// <summary>
        /// 证件照片Base64
        /// </summary>
        [JsonProperty(PropertyName = "idCardPicUrl"), Mark("idCardPicUrl")]
        public string IdCardPicUrl { get { return _IdCardPicUrl; } set { _IdCardPicUrl = value; } }

        /// <summary>
        /// The six members from ProvinceCode to Address use the same JSON keys as ResidenceObj, so
        /// both classes read the same address keys.
        /// </summary>
        private string _ProvinceCode;
        /// <summary>
        /// 省编码
        /// </summary>
        [Mark("provinceCode"), JsonProperty(PropertyName = "provinceCode")]
        public string ProvinceCode { get { return _ProvinceCode; } set { _ProvinceCode = value; } }

        private string _CityCode;
        /// <summary>
        /// 市编码
        /// </summary>
        [JsonProperty(PropertyName = "cityCode"), Mark("cityCode")]
        public string CityCode { get { return _CityCode; } set { _CityCode = value; } }

        private string _DistrictCode;
        /// <summary>
        /// 区编码
        /// </summary>
        [Mark("districtCode"), JsonProperty(PropertyName = "districtCode")]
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
        [JsonProperty(PropertyName = "address"), Mark("address")]
        public string Address { get { return _Address; } set { _Address = value; } }
         
    }
}
