/*
 * Models for Fangke records, FangkeBlack entries, ID-card reads and a device bundle, mapped to
 * JSON keys and table columns through attributes. FangkeRecord and PersonIdentityCardInfo share
 * the card fields, but only PersonIdentityCardInfo carries the birth date in JSON, as yyyyMMdd
 * text converted through BornJson into the Born column. Certificate type text follows fixed rules:
 * FangkeRecord always reports 身份证, while FangkeBlack and PersonIdentityCardInfo map type 1 to IC卡
 * and every other value to 身份证. Members without JsonProperty, such as ID, Born and RecoredTime,
 * stay out of JSON under OptIn.
 */
using System;
using MyORM;
using Newtonsoft.Json;

namespace Intelligent.Models
{
    /// <summary>
    /// 放客记录
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    [Table(Name = "FangkeRecords")]
    public class FangkeRecord
    {
        /// <summary>
        /// 记录主键
        /// </summary>
        [Column(IsPrimaryKey = true, IsDbGenerated = true, CanBeNull = false)]
        [Mark("户籍")]
        public int ID { get; set; }
        ///<returns>户籍</returns>
        [Mark("户籍")]
        [JsonProperty("address")]
        public string Address { get; set; }

        /// <summary>
        /// 出生日期
        /// </summary>
        /// <returns>出生日期</returns>
        [Mark("出生日期")]
        public DateTime Born { get; set; }

        /// <summary>
        /// 证件类型
        /// </summary>
        [Mark("证件类型")]
        [JsonProperty("id")]
        [Column(CanBeNull = false)]
        public int CredentialType { get; set; }

        /// <summary>
        /// 证件类型的字符换
        /// </summary>
        public string StrCredentialType
        {
            // This returns the same text whatever CredentialType holds, and the empty setter
            // discards any assignment.
            get { return "身份证"; }
            set { }
        }
        /// <summary>
        /// 身份证号码
        /// </summary>
        /// <returns>CredentialNo</returns>
        [Column(IsPrimaryKey = true, CanBeNull = false)]
        [JsonProperty("idCard")]
        [Mark("证件号码")]
        public string CredentialNo { get; set; }

        /// <summary>
        /// 姓名
        /// </summary>
        /// <returns>姓名</returns>
        [Mark("姓名")]
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// 民族
        /// </summary>
        [Mark("民族")]
        [JsonProperty("nation")]
        public string Nation { get; set; }

        /// <summary>
        /// 性别
        /// </summary>
        [Mark("性别")]
        [JsonProperty("sex")]
        public string Sex { get; set; }

        /// <summary>
        /// 记录时间
        /// </summary>
        [Column(CanBeNull = false)]
        [Mark("记录时间")]
        public DateTime RecoredTime { get; set; }

        /// <summary>
        /// 比对结果
        /// </summary>
        [Mark("比对结果")]
        [JsonProperty("code")]
        public int CheckCode { get; set; }
    }

    /// <summary>
    /// Only CredentialNo is in the JSON. After deserialization, CredentialType is 0 (which reads as
    /// 身份证) and OperateTime is DateTime.MinValue until set.
    /// </summary>
    [JsonObject(MemberSerialization = MemberSerialization.OptIn)]
    [Table(Name = "FangkeBlacks")]
    public class FangkeBlack
    {
        /// <summary>
        /// 证件类型
        /// </summary>
        [Mark("证件类型")]
        [Column(CanBeNull = false)]
        public int CredentialType { get; set; }

        /// <summary>
        /// 证件类型的字符换
        /// </summary>
        public string StrCredentialType
        {
            get
            {
                // The value is derived from CredentialType on every read; there is no setter and
                // no backing field.
                return GetStrCredentialType(CredentialType);
            }
        }

        /// <summary>
        /// This is static so a bare type number can be mapped: 1 gives IC卡, and 0, 2 or any other
        /// value gives 身份证.
        /// </summary>
        public static string GetStrCredentialType(int type)
        {
            if (type == 1)
            {
                return "IC卡";
            }
            else
            {
                return "身份证";
            }
        }

        /// <summary>
        /// 身份证号码
        /// </summary>
        /// <returns>CredentialNo</returns>
        [Mark("证件号码")]
        [Column(IsPrimaryKey = true, CanBeNull = false)]
        [JsonProperty("idCard")]
        public string CredentialNo { get; set; }
        /// <summary>
        /// 操作时间
        /// </summary>
        [Mark("操作时间")]
        [Column(CanBeNull = false)]
        public DateTime OperateTime { get; set; }
    }



    /// <summary>
    /// In this card-read model, every member except CheckCode is a non-null column, and
    /// CredentialNo alone is the key.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    [Table(Name = "PersonIdentityCardInfos")]
    public class PersonIdentityCardInfo
    {
        ///<returns>户籍</returns>
        [Column(CanBeNull = false)]
        [Mark("户籍")]
        [JsonProperty("address")]
        public string Address { get; set; }

        /// <summary>
        /// 出生日期
        /// </summary>
        /// <returns>出生日期</returns>
        [JsonProperty("born")]
        [Mark("出生日期")]
        public string BornJson
        {
            // Born is formatted as yyyyMMdd, so the JSON text is eight digits with no separators.
            get { return Born.ToString("yyyyMMdd"); }
            // ParseExact with a null provider uses the current culture and needs exactly eight
            // digits in year-month-day order. Other text throws FormatException, and a null value
            // throws at value.ToString().
            set{Born = DateTime.ParseExact(value.ToString(), "yyyyMMdd", null);}
        }

        /// <summary>
        /// This is the database side of the birth date. BornJson reads and writes this property, so
        /// the two cannot diverge.
        /// </summary>
        [Column(CanBeNull = false)]
        [Mark("出生日期")]
        public DateTime Born { get; set; }

        /// <summary>
        /// 证件类型
        /// </summary>
        [Mark("证件类型")]
        [JsonProperty("id")]
        [Column(CanBeNull = false)]
        public int CredentialType { get; set; }

        /// <summary>
        /// 证件类型的字符换
        /// </summary>
        public string StrCredentialType
        {
            get
            {
                return GetStrCredentialType(CredentialType);
            }
        }

        /// <summary>
        /// This is the same mapping as FangkeBlack.GetStrCredentialType, so the two copies must
        /// change together to keep the labels consistent.
        /// </summary>
        public static string GetStrCredentialType(int type)
        {
            if (type == 1)
            {
                return "IC卡";
            }
            else
            {
                return "身份证";
            }
        }

        /// <summary>
        /// 身份证号码
        /// </summary>
        /// <returns>CredentialNo</returns>
        [Column(IsPrimaryKey = true, CanBeNull = false)]
        [JsonProperty("idCard")]
        [Mark("证件号码")]
        public string CredentialNo { get; set; }

        /// <summary>
        /// 姓名
        /// </summary>
        /// <returns>姓名</returns>
        [Mark("姓名")]
        [JsonProperty("name")]
        [Column(CanBeNull = false)]
        public string Name { get; set; }

        /// <summary>
        /// 民族
        /// </summary>
        [Mark("民族")]
        [JsonProperty("nation")]
        [Column(CanBeNull = false)]
        public string Nation { get; set; }

        /// <summary>
        /// 性别
        /// </summary>
        [Mark("性别")]
        [JsonProperty("sex")]
        [Column(CanBeNull = false)]
        public string Sex { get; set; }

        /// <summary>
        /// 比对结果
        /// </summary>
        [Mark("比对结果")]
        [JsonProperty("code")]
        public int CheckCode { get; set; }
    }

    /// <summary>
    /// Bundles a card read with two byte buffers. It has no OptIn attribute, so Json.NET would
    /// include every public property and write the byte arrays as base64 text.
    /// </summary>
    public class FangkeDevInfo
    {
        /// <summary>
        /// 身份证信息
        /// </summary>
        public PersonIdentityCardInfo Person { get; set; }
        public byte[] IdBmp { get; set; }
        public byte[] CatchBmp { get; set; }
    }

}
