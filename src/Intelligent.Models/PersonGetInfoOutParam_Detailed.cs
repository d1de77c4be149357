/*
 * Extends PersonGetInfoOutParam_ with the full person record returned inside PersonGetInfo. It
 * holds sex and nation pairs, nested domicile and residence addresses, an ID picture, type,
 * origin, education, marital and spouse data, nationality, entry time, English names, a
 * SecurityCardNo and three PhoneObj numbers. Newtonsoft.Json fills it under OptIn rules. ToString
 * walks the public properties by reflection, inherited ones included, to build one summary line.
 */
using Newtonsoft.Json;
using System;
using System.Data;
using System.Reflection;

namespace Intelligent.Models
{
    /// <summary>
    /// 返回人员详细信息
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class PersonGetInfoOutParam_Detailed : PersonGetInfoOutParam_
    {
        public override string ToString()
        {
            string Str = String.Format("PersonGetInfoOutParam_Detailed信息:");
            // GetProperties returns the public instance properties of the runtime type, inherited
            // ones included, in no guaranteed order. The order of pairs in the output can
            // therefore vary.
            PropertyInfo[] PropertyInfos = this.GetType().GetProperties();//获取类中所有的属性
            foreach (PropertyInfo Propertyinfo in PropertyInfos)
            {
                // Each value goes through String.Format, so null prints as nothing. Domicile and
                // Residence print their type name, such as Intelligent.Models.DomicileObj, because
                // those classes do not override ToString, and each phone prints
                // Intelligent.Models.PhoneObj. Example:
                // Sex=男,SexCode=1,Domicile=Intelligent.Models.DomicileObj,
                Str += String.Format("{0}={1},", Propertyinfo.Name, Propertyinfo.GetValue(this, null));
            }
            return Str;

        }

        /// <summary>
        /// Sex holds the display text and SexCode the numeric code. The two are read independently,
        /// and nothing here checks that they agree.
        /// </summary>
        private String _Sex;
        /// <summary>
        /// 性别
        /// </summary>
        [Mark("性别"), JsonProperty(PropertyName = "sex")]
        public String Sex { get { return _Sex; } set { _Sex = value; } }

        /// <summary>
        /// SexCode is a plain int, so it stays 0 when the sexCode key is missing, which is outside
        /// the documented codes 1, 2 and 9.
        /// </summary>
        private int _SexCode;
        /// <summary>
        /// 性别编码，(1)：男,(2)：女,(9)：未知
        /// </summary>
        [JsonProperty(PropertyName = "sexCode"), Mark("性别编码")]
        public int SexCode { get { return _SexCode; } set { _SexCode = value; } }

        /// <summary>
        /// Nation and NationCode pair up like Sex and SexCode, but NationCode is a string, so its
        /// codes are kept as text.
        /// </summary>
        private String _Nation;
        /// <summary>
        /// 名族
        /// </summary>
        [JsonProperty(PropertyName = "nation"), Mark("Nation")]
        public String Nation { get { return _Nation; } set { _Nation = value; } }

        private String _NationCode;
        /// <summary>
        /// 名族编码
        /// </summary>
        [Mark("nationCode"), JsonProperty(PropertyName = "nationCode")]
        public String NationCode { get { return _NationCode; } set { _NationCode = value; } }

        /// <summary>
        /// Nested objects stay null when their keys are absent, so check for null before reading
        /// Domicile.Address or Residence.Address.
        /// </summary>
        private DomicileObj _Domicile;
        /// <summary>
        /// 定居地信息
        /// </summary>
        [Mark("定居地"), JsonProperty(PropertyName = "domicile")]
        public DomicileObj Domicile { get { return _Domicile; } set { _Domicile = value; } }

        private ResidenceObj _Residence;
        /// <summary>
        /// 住户信息
        /// </summary>
        [JsonProperty(PropertyName = "residence"), Mark("住户编号")]
        public ResidenceObj Residence { get { return _Residence; } set { _Residence = value; } }

        /// <summary>
        /// The JSON key is written exactly as IDPicUrl, in capitals, unlike the camelCase keys
        /// around it. SecurityCardNo and spouseNO are also written exactly as given.
        /// </summary>
        private String _IDPicUrl;
        /// <summary>
        /// 证件照片
        /// </summary>
        [Mark("证件照片"), JsonProperty(PropertyName = "IDPicUrl")]
        public String IDPicUrl { get { return _IDPicUrl; } set { _IDPicUrl = value; } }

        private String _PeopleTypeCode;
        /// <summary>
        /// 人员类型编码
        /// </summary>
        [JsonProperty(PropertyName = "peopleTypeCode"), Mark("peopleTypeCode")]
        public String PeopleTypeCode { get { return _PeopleTypeCode; } set { _PeopleTypeCode = value; } }

        private string _Origin;
        /// <summary>
        /// 人员来源
        /// </summary>
        [JsonProperty(PropertyName = "origin"), Mark("origin")]
        public string Origin { get { return _Origin; } set { _Origin = value; } }

        private string _EducationCode;
        /// <summary>
        /// 文化程度
        /// </summary>
        [JsonProperty(PropertyName = "educationCode"), Mark("educationCode")]
        public string EducationCode { get { return _EducationCode; } set { _EducationCode = value; } }

        private string _MaritalStatusCode;
        /// <summary>
        /// 婚姻状况
        /// </summary>
        [JsonProperty(PropertyName = "maritalStatusCode"), Mark("maritalStatusCode")]
        public string MaritalStatusCode { get { return _MaritalStatusCode; } set { _MaritalStatusCode = value; } }

        /// <summary>
        /// The three spouse fields are separate strings, with no link to MaritalStatusCode enforced
        /// here.
        /// </summary>
        private string _SpouseName;
        /// <summary>
        /// 配偶名字
        /// </summary>
        [JsonProperty(PropertyName = "spouseName"), Mark("spouseName")]
        public string SpouseName { get { return _SpouseName; } set { _SpouseName = value; } }

        private string _SpouseType;
        /// <summary>
        /// 配偶类型
        /// </summary>
        [JsonProperty(PropertyName = "spouseType"), Mark("spouseType")]
        public string SpouseType { get { return _SpouseType; } set { _SpouseType = value; } }

        private string _SpouseNO;
        /// <summary>
        /// 配偶证件
        /// </summary>
        [JsonProperty(PropertyName = "spouseNO"), Mark("spouseNO")]
        public string SpouseNO { get { return _SpouseNO; } set { _SpouseNO = value; } }

        private string _NationalityCode;
        /// <summary>
        /// 国籍
        /// </summary>
        [JsonProperty(PropertyName = "nationalityCode"), Mark("nationalityCode")]
        public string NationalityCode { get { return _NationalityCode; } set { _NationalityCode = value; } }

        /// <summary>
        /// EntryTime is stored as the raw string from JSON, and no date parsing happens here.
        /// </summary>
        private string _EntryTime;
        /// <summary>
        /// 登记时间
        /// </summary>
        [JsonProperty(PropertyName = "entryTime"), Mark("entryTime")]
        public string EntryTime { get { return _EntryTime; } set { _EntryTime = value; } }

        private string _SurnameEng;
        /// <summary>
        /// 英文姓
        /// </summary>
        [JsonProperty(PropertyName = "surnameEng"), Mark("surnameEng")]
        public string SurnameEng { get { return _SurnameEng; } set { _SurnameEng = value; } }

        private string _NameEng;
        /// <summary>
        /// 英文名
        /// </summary>
        [JsonProperty(PropertyName = "nameEng"), Mark("nameEng")]
        public string NameEng { get { return _NameEng; } set { _NameEng = value; } }

        private string _SecurityCardNo;
        /// <summary>
        /// SecurityCardNo
        /// </summary>
        [JsonProperty(PropertyName = "SecurityCardNo"), Mark("SecurityCardNo")]
        public string SecurityCardNo { get { return _SecurityCardNo; } set { _SecurityCardNo = value; } }

        /// <summary>
        /// Phone1 to Phone3 are fixed slots rather than a list, so a fourth number has no place.
        /// Each slot is null when its key is absent.
        /// </summary>
        private PhoneObj _Phone1;
        /// <summary>
        /// 电话1
        /// </summary>
        [JsonProperty(PropertyName = "phone1"), Mark("phone1")]
        public PhoneObj Phone1 { get { return _Phone1; } set { _Phone1 = value; } }

        private PhoneObj _Phone2;
        /// <summary>
        /// 电话2
        /// </summary>
        [JsonProperty(PropertyName = "phone2"), Mark("phone2")]
        public PhoneObj Phone2 { get { return _Phone2; } set { _Phone2 = value; } }

        private PhoneObj _Phone3;
        /// <summary>
        /// 电话3
        /// </summary>
        [JsonProperty(PropertyName = "phone3"), Mark("phone3")]
        public PhoneObj Phone3 { get { return _Phone3; } set { _Phone3 = value; } }
         
    }
}
