/*
 * Defines the JSON result of a person lookup: a base class with credential, name, person code,
 * phone list, entrance and ID-photo fields, and a derived class that adds sex, nation, domicile,
 * residence and a second photo URL. Both classes use opt-in serialization, so only properties
 * marked with JsonProperty are read or written, under the names given there. The derived class
 * does not override ToString, so it reuses the base one, which lists every public property of the
 * object's runtime type through reflection.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Reflection;

namespace Intelligent.Models
{
    /// <summary>
    /// 获取人员信息出参
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class PersonGetInfoOutParam_
    {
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
        /// 姓名
        /// </summary>
        [JsonProperty(PropertyName = "peopleName")]
        [Mark("姓名")]
        public string PeopleName { get; set; }

        /// <summary>
        /// 人员编码
        /// </summary>
        [Mark("人员编码")]
        [JsonProperty(PropertyName = "personCode")]
        public string PersonCode { get; set; }

        /// <summary>
        /// 电话列表
        /// </summary>
        [JsonProperty(PropertyName = "phone")]
        [Mark("电话列表")]
        public List<string> PhoneList { get; set; }

        /// <summary>
        /// 人员类型
        /// </summary>
        [JsonProperty(PropertyName = "peopleType")]
        [Mark("人员类型")]
        public string PeopleType { get; set; }

        /// <summary>
        /// 出入口类型
        /// </summary>
        [JsonProperty(PropertyName = "entranceType")]
        [Mark("出入口类型")]
        public string EntranceType { get; set; }

        /// <summary>
        /// 出入口类型编码
        /// </summary>
        [JsonProperty(PropertyName = "entranceTypeCode")]
        [Mark("出入口类型编码")]
        public string EntranceTypeCode { get; set; }

        /// <summary>
        /// 证件照片
        /// </summary>
        [Mark("证件照片")]
        [JsonProperty(PropertyName = "idCardPicUrl")]
        public string IdCardPicUrl { get; set; }

        /// <summary>
        /// 重写tostring
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The label is fixed, so a PersonGetInfoOutParam_Basic instance prints the same
            // base-class label.
            string s = "PersonGetInfoOutParam信息:";
            // GetType() returns the runtime type, so on a PersonGetInfoOutParam_Basic the array
            // also holds Sex, Nation and the other added properties next to the inherited ones.
            // Reflection does not guarantee the order of the array.
            PropertyInfo[] Ps = GetType().GetProperties();
            foreach (PropertyInfo P in Ps)
            {
                // string.Format prints a null value as nothing, for example "PeopleName=,".
                // PhoneList prints the list's type name, not its entries. Every pair ends with a
                // comma, the last one included.
                s += string.Format("{0}={1},", P.Name, P.GetValue(this, null));
            }
            return s;
        }
    }

    /// <summary>
    /// The attribute declares opt-in again for this type's own properties. IDPicUrl is a separate
    /// property from the inherited IdCardPicUrl and is bound to the JSON name "IDPicUrl", not
    /// "idCardPicUrl".
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class PersonGetInfoOutParam_Basic : PersonGetInfoOutParam_
    {
        /// <summary>
        /// 性别
        /// </summary>
        [Mark("性别")]
        [JsonProperty(PropertyName = "sex")]
        public string Sex { get; set; }

        /// <summary>
        /// 性别编码
        /// </summary>
        [JsonProperty(PropertyName = "sexCode")]
        [Mark("性别编码")]
        public string SexCode { get; set; }

        /// <summary>
        /// 民族
        /// </summary>
        [Mark("Nation")]
        [JsonProperty(PropertyName = "nation")]
        public string Nation { get; set; }

        /// <summary>
        /// 民族编码
        /// </summary>
        [JsonProperty(PropertyName = "nationCode")]
        [Mark("nationCode")]
        public string NationCode { get; set; }

        /// <summary>
        /// 定居地
        /// </summary>
        [Mark("定居地")]
        [JsonProperty(PropertyName = "domicile")]
        public string Domicile { get; set; }

        /// <summary>
        /// 住户编号
        /// </summary>
        [Mark("住户编号")]
        [JsonProperty(PropertyName = "residence")]
        public string Residence { get; set; }

        /// <summary>
        /// 证件照片
        /// </summary>
        [Mark("证件照片")]
        [JsonProperty(PropertyName = "IDPicUrl")]
        public string IDPicUrl { get; set; }
    }
}
