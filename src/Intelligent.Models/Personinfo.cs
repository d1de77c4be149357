/*
 * Describes one person record: identity, household and residence codes, spouse details, up to
 * three phone numbers with their holders, plus data source and row time. Because the class uses
 * opt-in JSON serialization, only members with JsonProperty are read or written. The two Str
 * display properties, Url_SaveRelativePath and the static dictionaries therefore never appear in
 * JSON. The display properties turn stored codes into text through two static dictionaries that
 * every instance shares, and until entries are added those lookups return only their fallbacks.
 * BirthDate and RowTime are plain DateTime and hold DateTime.MinValue when unset, while the int
 * fields marked CanBeNull = true hold 0, not null.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using MyORM;

namespace Intelligent.Models
{
	/// <summary>
	/// PersonInfos
	/// </summary>
	[JsonObject(MemberSerialization.OptIn)]
	[Table(Name = "AlvebexPersoninfos")]
	public class Personinfo
	{
        /// <summary>
        /// 小区编码
        /// </summary>
        [Column(CanBeNull = false, Name = "villageCode"), JsonProperty("villageCode"), Mark("小区编码")]
        public string VillageCode { get; set; }
        /// <summary>
        /// 人员类别
        /// </summary>
        [Column(CanBeNull = false, Name = "personTypeCode"), Mark("人员类别"), JsonProperty("personTypeCode")]
        public int PersonTypeCode { get; set; }

        /// <summary>
        /// 人员类型
        /// </summary>
        public string StrPersonTypeCode
        {
            // Resolves PersonTypeCode to its label in PeopleTypeDc. For example, if key 1 has a
            // label, a code of 1 returns that label, while a code of 7 with no entry returns "7".
            get
            {
                // The try covers the whole lookup, so the fallback is also used if PeopleTypeDc, a
                // public static field, has been set to null.
                try
                {
                    int a = this.PersonTypeCode;
                    // The indexer throws KeyNotFoundException for a missing key, and the catch
                    // below turns that into the fallback, so no exception reaches the caller of
                    // the getter.
                    return PeopleTypeDc[a];
                }
                catch
                {
                    // Falls back to the number as text, so a code without an entry still shows
                    // something readable. StrPersonEntranceTypeCode does not do this; it returns
                    // an empty string on failure.
                    return this.PersonTypeCode.ToString();
                }
            }
        }

        /// <summary>
        /// 证件类型
        /// </summary>
        [Column(CanBeNull = false, Name = "credentialType"), Mark("证件类型"), JsonProperty("credentialType")]
        public int CredentialType { get; set; }
        /// <summary>
        /// 证件号码
        /// </summary>
        [Column(CanBeNull = false, Name = "credentialNo"), Mark("证件号码"), JsonProperty("credentialNo")]
        public string CredentialNo { get; set; }
        /// <summary>
        /// 证件照片
        /// </summary>
        [Column(CanBeNull = false, Name = "url"), Mark("证件照片"), JsonProperty("url")]
        public string Url { get; set; }

        /// <summary>
        /// This property has no JsonProperty, so under opt-in serialization it is never read from
        /// or written to JSON, whatever value it holds.
        /// </summary>
        public string Url_SaveRelativePath { get; set; }

        /// <summary>
        /// 姓名
        /// </summary>
        [Column(CanBeNull = false, Name = "name"), Mark("姓名"), JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// 人员编号
        /// </summary>
        [Column(IsPrimaryKey = true, CanBeNull = false, Name = "personCode"), Mark("人员编码"), JsonProperty("personCode")]
        public string PersonCode { get; set; }
        /// <summary>
        ///出入类型
        /// </summary>
        [Column(CanBeNull = false, Name = "personEntranceTypeCode"), Mark("出入类型"), JsonProperty("personEntranceTypeCode")]
        public string PersonEntranceTypeCode { get; set; }


        /// <summary>
        /// Looks up the string PersonEntranceTypeCode in PersonEntranceTypeDc by first parsing it
        /// to an int. For example, "2" looks up key 2.
        /// </summary>
        public string StrPersonEntranceTypeCode
        {
            get
            {
                // As in StrPersonTypeCode, the try also covers PersonEntranceTypeDc being null, so
                // every failure ends in the same catch.
                try
                {
                    // int.Parse throws on null, on non-numeric text such as "A1", and on values
                    // outside the int range. Each of these, like a missing key on the next line,
                    // lands in the catch.
                    int a = int.Parse(this.PersonEntranceTypeCode);
                    return PersonEntranceTypeDc[a];
                }
                catch
                {
                    // Every failure gives an empty string, so callers cannot tell an unparsable
                    // code from a valid one that simply has no label.
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// 性别
        /// </summary>
        [Column(CanBeNull = false, Name = "gender"), Mark("性别"), JsonProperty("gender")]
        public int Gender { get; set; } 

        /// <summary>
        /// 民族
        /// </summary>
        [Column(CanBeNull = false, Name = "nation"), Mark("民族"), JsonProperty("nation")]
        public int Nation { get; set; } 

        /// <summary>
        /// 出生日期
        /// </summary>
        [Column(CanBeNull = false, Name = "birthDate"), Mark("出生日期"), JsonProperty("birthDate")]
        public DateTime BirthDate { get; set; } 

        /// <summary>
        /// 籍贯
        /// </summary>
        [Column(CanBeNull = false, Name = "origin"), Mark("籍贯"), JsonProperty("origin")]
        public int Origin { get; set; } 

        /// <summary>
        /// 户籍地行政区划
        /// </summary>
        [Column(CanBeNull = false, Name = "domicile"), Mark("户籍地行政区划"), JsonProperty("domicile")]
        public int Domicile { get; set; } 

        /// <summary>
        /// 户籍所在街道
        /// </summary>
        [Column(CanBeNull = false, Name = "streetCode"), Mark("户籍所在街道"), JsonProperty("streetCode")]
        public int StreetCode { get; set; } 

        /// <summary>
        /// 户籍地路名
        /// </summary>
        [Column(CanBeNull = false, Name = "domicileRoadCode"), Mark("户籍地路名"), JsonProperty("domicileRoadCode")]
        public int DomicileRoadCode { get; set; } 

        /// <summary>
        /// 户籍地详址
        /// </summary>
        [Column(CanBeNull = true, Name = "domicileAddress"), Mark("户籍地详址"), JsonProperty("domicileAddress")]
        public string DomicileAddress { get; set; } 

        /// <summary>
        /// 居住地行政区划
        /// </summary>
        [Column(CanBeNull = false, Name = "residence"), Mark("居住地行政区划"), JsonProperty("residence")]
        public int Residence { get; set; } 

        /// <summary>
        /// 居住地街道代码
        /// </summary>
        [Column(CanBeNull = false, Name = "residenceStreetCode"), Mark("居住地街道代码"), JsonProperty("residenceStreetCode")]
        public int ResidenceStreetCode { get; set; } 

        /// <summary>
        /// 居住地路名代码
        /// </summary>
        [Column(CanBeNull = false, Name = "residenceRoadCode"), Mark("居住地路名代码"), JsonProperty("residenceRoadCode")]
        public int ResidenceRoadCode { get; set; } 

        /// <summary>
        /// 居住地址
        /// </summary>
        [Column(CanBeNull = true, Name = "residenceAddress"), Mark("居住地址"), JsonProperty("residenceAddress")]
        public string ResidenceAddress { get; set; } 

        /// <summary>
        /// 文化程度代码
        /// </summary>
        [Column(CanBeNull = false, Name = "educationCode"), Mark("文化程度代码"), JsonProperty("educationCode")]
        public int EducationCode { get; set; } 

        /// <summary>
        /// 婚姻状况代码
        /// </summary>
        [Column(CanBeNull = false, Name = "maritalStatusCode"), Mark("婚姻状况代码"), JsonProperty("maritalStatusCode")]
        public int MaritalStatusCode { get; set; } 

        /// <summary>
        /// 配偶姓名
        /// </summary>
        [Column(CanBeNull = true, Name = "spouseName"), Mark("配偶姓名"), JsonProperty("spouseName")]
        public string SpouseName { get; set; } 

        /// <summary>
        /// 配偶证件类型
        /// </summary>
        [Column(CanBeNull = true, Name = "spouseType"), Mark("配偶证件类型"), JsonProperty("spouseType")]
        public int SpouseType { get; set; } 

        /// <summary>
        /// 配偶证件号码
        /// </summary>
        [Column(CanBeNull = true, Name = "spouseNO"), Mark("配偶证件号码"), JsonProperty("spouseNO")]
        public string SpouseNO { get; set; } 

        /// <summary>
        /// 国家代码
        /// </summary>
        [Column(CanBeNull = false, Name = "nationalityCode"), Mark("国家代码"), JsonProperty("nationalityCode")]
        public int NationalityCode { get; set; } 

        /// <summary>
        /// 入境时间
        /// </summary>
        [Column(CanBeNull = true, Name = "entryTime"), Mark("入境时间"), JsonProperty("entryTime")]
        public DateTime? EntryTime { get; set; } 

        /// <summary>
        /// 外文姓
        /// </summary>
        [Column(CanBeNull = true, Name = "surnameEng"), Mark("外文姓"), JsonProperty("surnameEng")]
        public string SurnameEng { get; set; } 

        /// <summary>
        /// 外文名
        /// </summary>
        [Column(CanBeNull = true, Name = "nameEng"), Mark("外文名"), JsonProperty("nameEng")]
        public string NameEng { get; set; } 

        /// <summary>
        /// 手机号码1
        /// </summary>
        [Column(CanBeNull = false, Name = "phoneNoOne"), Mark("手机号码1"), JsonProperty("phoneNoOne")]
        public string PhoneNoOne { get; set; }

        /// <summary>
        /// 手机号码1归属人
        /// </summary>
        [Column(CanBeNull = true, Name = "phoneNoOnePerson"), Mark("手机号码1归属人"), JsonProperty("phoneNoOnePerson")]
        public string PhoneNoOnePerson { get; set; } 

        /// <summary>
        /// 手机号码1归属人证件类型
        /// </summary>
        [Column(CanBeNull = true, Name = "phoneNoOnePersonType"), Mark("手机号码1归属人证件类型"), JsonProperty("phoneNoOnePersonType")]
        public int PhoneNoOnePersonType { get; set; } 

        /// <summary>
        /// 手机号码1归属人证件号码
        /// </summary>
        [Column(CanBeNull = true, Name = "phoneNoOnePersonID"), Mark("手机号码1归属人证件号码"), JsonProperty("phoneNoOnePersonID")]
        public string PhoneNoOnePersonID { get; set; } 

        /// <summary>
        /// 手机号码2
        /// </summary>
        [Column(CanBeNull = true, Name = "phoneNoTwo"), Mark("手机号码2"), JsonProperty("phoneNoTwo")]
        public string PhoneNoTwo { get; set; } 

        /// <summary>
        /// 手机号码2归属人
        /// </summary>
        [Column(CanBeNull = true, Name = "phoneNoTwoPerson"), Mark("手机号码2归属人"), JsonProperty("phoneNoTwoPerson")]
        public string PhoneNoTwoPerson { get; set; } 

        /// <summary>
        /// 手机号码2归属人证件类型
        /// </summary>
        [Column(CanBeNull = true, Name = "phoneNoTwoPersonType"), Mark("手机号码2归属人证件类型"), JsonProperty("phoneNoTwoPersonType")]
        public int PhoneNoTwoPersonType { get; set; } 

        /// <summary>
        /// 手机号码2归属人证件号码
        /// </summary>
        [Column(CanBeNull = true, Name = "phoneNoTwoPersonID"), Mark("手机号码2归属人证件号码"), JsonProperty("phoneNoTwoPersonID")]
        public string PhoneNoTwoPersonID { get; set; } 

        /// <summary>
        /// 手机号码3
        /// </summary>
        [Column(CanBeNull = true, Name = "phoneNoThree"), Mark("手机号码3"), JsonProperty("phoneNoThree")]
        public string PhoneNoThree { get; set; } 

        /// <summary>
        /// 手机号码3归属人
        /// </summary>
        [Column(CanBeNull = true, Name = "phoneNoThreePerson"), Mark("手机号码3归属人"), JsonProperty("phoneNoThreePerson")]
        public string PhoneNoThreePerson { get; set; } 

        /// <summary>
        /// 手机号码3归属人证件类型
        /// </summary>
        [Column(CanBeNull = true, Name = "phoneNoThreePersonType"), Mark("手机号码3归属人证件类型"), JsonProperty("phoneNoThreePersonType")]
        public int PhoneNoThreePersonType { get; set; } 

        /// <summary>
        /// 手机号码3归属人证件号码
        /// </summary>
        [Column(CanBeNull = true, Name = "phoneNoThreePersonID"), Mark("手机号码3归属人证件号码"), JsonProperty("phoneNoThreePersonID")]
        public string PhoneNoThreePersonID { get; set; } 

        /// <summary>
        /// 证件照
        /// </summary>
        [Column(CanBeNull = true, Name = "idCardPicUrl"), Mark("证件照"), JsonProperty("idCardPicUrl")]
        public string IdCardPicUrl { get; set; } 

        /// <summary>
        /// 数据来源
        /// </summary>
        [Column(CanBeNull = false, Name = "source"), Mark("数据来源"), JsonProperty("source")]
        public int Source { get; set; } 

        /// <summary>
        /// 新增/更新时间
        /// </summary>
        [Column(CanBeNull = true, Name = "rowTime"), Mark("新增/更新时间"), JsonProperty("rowTime")]
        public DateTime RowTime { get; set; }

        /// <summary>
        /// Static, so one mapping is shared by every Personinfo instance. It starts empty, and as a
        /// public field it can be filled or replaced from anywhere. It has no JsonProperty, so it
        /// is never part of serialized output.
        /// </summary>
        public static Dictionary<int,string> PersonEntranceTypeDc = new Dictionary<int, string>();
        //人员类别
       public static Dictionary<int, string> PeopleTypeDc = new Dictionary<int, string>();


    }
}
