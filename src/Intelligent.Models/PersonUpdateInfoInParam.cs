/*
 * Defines the JSON request for updating a person: a flat class of identity, type, education,
 * marriage, nationality and phone fields, plus nested domicile and residence objects. All three
 * classes use opt-in serialization, so only properties with JsonProperty reach the JSON. Each
 * property decides its own null and default handling, and that setting controls which fields the
 * request actually sends. The person type is kept in one field and exposed under two property
 * names, so the JSON carries it under both "personTypeCode" and "typeCode". ToString builds a
 * reflection dump of the request's own public properties, the ones that are not serialized
 * included.
 */
using Newtonsoft.Json;
using System.Reflection;

namespace Intelligent.Models
{
    /// <summary>
    /// Properties with DefaultValueHandling.Ignore are left out when they hold their default: 0 for
    /// the int codes, null for strings and nested objects. CredentialType and Source have no such
    /// setting, so they are always written, even as 0. The English-name, phone and SecurityCardNo
    /// properties skip only null. EventPic has no JsonProperty, so under opt-in it never enters the
    /// JSON but still shows up in ToString.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class PersonUpdateInfoInParam
    {
        /// <summary>
        /// This is the single store behind both PersonTypeCode and typeCode. Writing through either
        /// property changes the value that both of them read.
        /// </summary>
        private int _PersonTypeCode;

        /// <summary>
        /// 姓名
        /// </summary>
        [JsonProperty(PropertyName = "peopleName", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        [Mark("姓名")]
        public string PeopleName { get; set; }

        /// <summary>
        /// 认证类型编码
        /// </summary>
        [JsonProperty(PropertyName = "credentialType")]
        [Mark("认证类型编码")]
        public int CredentialType { get; set; }

        /// <summary>
        /// 证件号码
        /// </summary>
        [JsonProperty(PropertyName = "credentialNo")]
        [Mark("证件号码")]
        public string CredentialNo { get; set; }

        /// <summary>
        /// 来源
        /// </summary>
        [JsonProperty(PropertyName = "source")]
        [Mark("来源")]
        public int Source { get; set; }

        /// <summary>
        /// 出入类型
        /// </summary>
        [JsonProperty(PropertyName = "entranceTypeCode", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        [Mark("出入类型")]
        public int EntranceTypeCode { get; set; }

        /// <summary>
        /// 户籍信息
        /// </summary>
        [JsonProperty(PropertyName = "domicile", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        [Mark("户籍信息")]
        public UpdateDomicileObj Domicile { get; set; }

        /// <summary>
        /// 籍贯
        /// </summary>
        [JsonProperty(PropertyName = "origin", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        [Mark("籍贯")]
        public string Origin { get; set; }

        /// <summary>
        /// 人员类型
        /// </summary>
        [Mark("人员类型")]
        [JsonProperty(PropertyName = "personTypeCode", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public int PersonTypeCode
        {
            get
            {
                return _PersonTypeCode;
            }
            set
            {
                _PersonTypeCode = value;
            }
        }
        /// <summary>
        /// This is an alias of PersonTypeCode over the same field, serialized as "typeCode". A
        /// value of 5 is therefore written twice, as "personTypeCode":5 and "typeCode":5. A value
        /// of 0 drops both keys, because each one ignores its default.
        /// </summary>
        [Mark("人员类型")]
        [JsonProperty(PropertyName = "typeCode", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public int typeCode
        {
            get
            {
                return _PersonTypeCode;
            }
            set
            {
                // During deserialization, whichever of the two keys is read later decides the
                // shared value. For example, {"personTypeCode":2,"typeCode":7} leaves both
                // properties at 7.
                _PersonTypeCode = value;
            }
        }
        /// <summary>
        /// 居住信息
        /// </summary>
        [JsonProperty(PropertyName = "residence", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        [Mark("居住信息")]
        public UpdateResidenceObj Residence { get; set; }
        /// <summary>
        /// 学历编码
        /// </summary>
        [JsonProperty(PropertyName = "educationCode", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        [Mark("学历编码")]
        public int EducationCode { get; set; }

        /// <summary>
        /// 婚姻状况编码
        /// </summary>
        [Mark("居住信息")]
        [JsonProperty(PropertyName = "maritalStatusCode", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public int MaritalStatusCode { get; set; }

        /// <summary>
        /// 配偶姓名
        /// </summary>
        [Mark("配偶姓名")]
        [JsonProperty(PropertyName = "spouseName", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public string SpouseName { get; set; }

        /// <summary>
        /// 配偶证件类型
        /// </summary>
        [Mark("配偶证件类型")]
        [JsonProperty(PropertyName = "spouseType", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public int SpouseType { get; set; }

        /// <summary>
        /// 配偶证件号码
        /// </summary>
        [Mark("配偶证件号码")]
        [JsonProperty(PropertyName = "spouseNO", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public string SpouseNO { get; set; }

        /// <summary>
        /// 国家编码
        /// </summary>
        [JsonProperty(PropertyName = "nationalityCode", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        [Mark("国家编码")]
        public string NationalityCode { get; set; }

        /// <summary>
        /// 入境时间
        /// </summary>
        [JsonProperty(PropertyName = "entryTime", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        [Mark("入境时间")]
        public string EntryTime { get; set; }

        /// <summary>
        /// 外文姓
        /// </summary>
        [Mark("外文姓")]
        [JsonProperty(PropertyName = "surnameEng", NullValueHandling = NullValueHandling.Ignore)]
        public string SurnameEng { get; set; }

        /// <summary>
        /// 外文名
        /// </summary>
        [Mark("外文名")]
        [JsonProperty(PropertyName = "nameEng", NullValueHandling = NullValueHandling.Ignore)]
        public string NameEng { get; set; }

        /// <summary>
        /// phone1
        /// </summary>
        [JsonProperty(PropertyName = "phone1", NullValueHandling = NullValueHandling.Ignore)]
        [Mark("phone1")]
        public PhoneObj Phone1 { get; set; }

        /// <summary>
        /// phone2
        /// </summary>
        [Mark("phone2")]
        [JsonProperty(PropertyName = "phone2", NullValueHandling = NullValueHandling.Ignore)]
        public PhoneObj Phone2 { get; set; }

        /// <summary>
        /// phone3
        /// </summary>
        [Mark("phone3")]
        [JsonProperty(PropertyName = "phone3", NullValueHandling = NullValueHandling.Ignore)]
        public PhoneObj Phone3 { get; set; }

        /// <summary>
        /// SecurityCardNo
        /// </summary>
        [JsonProperty(PropertyName = "SecurityCardNo", NullValueHandling = NullValueHandling.Ignore)]
        [Mark("SecurityCardNo")]
        public string SecurityCardNo { get; set; }

        /// <summary>
        /// 事件图片
        /// </summary>
        public string EventPic { get; set; }

        /// <summary>
        /// 重写tostring
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The label is fixed and names this class.
            string s = "PersonUpdateInfoInParam信息:";
            // This also lists EventPic and the typeCode alias, so the person type appears twice in
            // the output.
            PropertyInfo[] Ps = GetType().GetProperties();
            foreach (PropertyInfo P in Ps)
            {
                // A null prints as an empty value. Domicile and Residence print their type names,
                // because neither nested class overrides ToString. Each pair ends with a trailing
                // comma.
                s += string.Format("{0}={1},", P.Name, P.GetValue(this, null));
            }
            return s;
        }
    }

    /// <summary>
    /// Only Address and roadCode are skipped when null. The four long region codes are always
    /// written, so an unset code goes out as 0 rather than being left out.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class UpdateResidenceObj
    {
        /// <summary>
        /// address
        /// </summary>
        [JsonProperty(PropertyName = "address", NullValueHandling = NullValueHandling.Ignore)]
        [Mark("address")]
        public string Address { get; set; }

        /// <summary>
        /// provinceCode
        /// </summary>
        [Mark("provinceCode")]
        [JsonProperty(PropertyName = "provinceCode")]
        public long provinceCode { get; set; }

        /// <summary>
        /// cityCode
        /// </summary>
        [JsonProperty(PropertyName = "cityCode")]
        [Mark("cityCode")]
        public long cityCode { get; set; }

        /// <summary>
        /// districtCode
        /// </summary>
        [Mark("districtCode")]
        [JsonProperty(PropertyName = "districtCode")]
        public long districtCode { get; set; }

        /// <summary>
        /// streetCode
        /// </summary>
        [JsonProperty(PropertyName = "streetCode")]
        [Mark("streetCode")]
        public long streetCode { get; set; }

        /// <summary>
        /// roadCode
        /// </summary>
        [Mark("roadCode")]
        [JsonProperty(PropertyName = "roadCode", NullValueHandling = NullValueHandling.Ignore)]
        public string roadCode { get; set; }
    }

    /// <summary>
    /// Nested domicile block. Like the residence block, its four long region codes are always
    /// written, with 0 when unset. genderCode is an int, so NullValueHandling never applies to it,
    /// and it is sent even when it is 0. The string fields are left out when null.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class UpdateDomicileObj
    {
        /// <summary>
        /// nationCode
        /// </summary>
        [JsonProperty(PropertyName = "nationCode", NullValueHandling = NullValueHandling.Ignore)]
        [Mark("nationCode")]
        public string NationCode { get; set; }

        /// <summary>
        /// birthDate
        /// </summary>
        [Mark("birthDate")]
        [JsonProperty(PropertyName = "birthDate", NullValueHandling = NullValueHandling.Ignore)]
        public string BirthDate { get; set; }

        /// <summary>
        /// genderCode
        /// </summary>
        [Mark("genderCode")]
        [JsonProperty(PropertyName = "genderCode", NullValueHandling = NullValueHandling.Ignore)]
        public int genderCode { get; set; }

        /// <summary>
        /// address
        /// </summary>
        [JsonProperty(PropertyName = "address", NullValueHandling = NullValueHandling.Ignore)]
        [Mark("address")]
        public string Address { get; set; }

        /// <summary>
        /// provinceCode
        /// </summary>
        [Mark("provinceCode")]
        [JsonProperty(PropertyName = "provinceCode")]
        public long provinceCode { get; set; }

        /// <summary>
        /// cityCode
        /// </summary>
        [JsonProperty(PropertyName = "cityCode")]
        [Mark("cityCode")]
        public long cityCode { get; set; }

        /// <summary>
        /// districtCode
        /// </summary>
        [Mark("districtCode")]
        [JsonProperty(PropertyName = "districtCode")]
        public long districtCode { get; set; }

        /// <summary>
        /// streetCode
        /// </summary>
        [JsonProperty(PropertyName = "streetCode")]
        [Mark("streetCode")]
        public long streetCode { get; set; }

        /// <summary>
        /// roadCode
        /// </summary>
        [Mark("roadCode")]
        [JsonProperty(PropertyName = "roadCode", NullValueHandling = NullValueHandling.Ignore)]
        public string roadCode { get; set; }

        /// <summary>
        /// IDPic is sent only when it is not null. ImageBytes below has no JsonProperty, so under
        /// opt-in it is never serialized and only holds data in memory.
        /// </summary>
        [Mark("IDPic")]
        [JsonProperty(PropertyName = "IDPic", NullValueHandling = NullValueHandling.Ignore)]
        public string IDPic { get; set; }

        /// <summary>
        /// 图片数据
        /// </summary>
        [Mark("图片数据")]
        public byte[] ImageBytes { get; set; }
    }
}
