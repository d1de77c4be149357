/*
 * Models for company code lookups and whitelist person updates, each mapping JSON keys and table
 * columns through attributes. CompanyScaleCode and CompanyTradeCode are code/name pairs keyed by
 * an integer Code. UpdatePersonWhitelistModel is both the JSON shape and the table row, keyed on
 * the pair CertifiedType and CertifiedNo, so two rows may share a number when their types differ.
 * Its update time sits in one field reached through two properties: a string one for JSON and a
 * DateTime one for the column.
 */
using System;
using MyORM;
using Newtonsoft.Json;

namespace Intelligent.Models
{
    /// <summary>
    /// Only code and name take part in JSON because of OptIn. Code is the table key and cannot be
    /// null.
    /// </summary>
    [Table(Name = "CompanyScaleCodes")]
    [JsonObject(MemberSerialization.OptIn)]
    public class CompanyScaleCode
    {
        /// <summary>
        /// 编码
        /// </summary>
        [Mark("编码")]
        [JsonProperty("code")]
        [Column(IsPrimaryKey = true, CanBeNull = false)]
        public int Code { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        [Column(CanBeNull = false)]
        [Mark("名称")]
        [JsonProperty("name")]
        public string Name { get; set; }
        
    }

    /// <summary>
    /// 企业类型
    /// </summary>
    [Table(Name = "CompanyTradeCodes")]
    [JsonObject(MemberSerialization.OptIn)]
    public class CompanyTradeCode
    {
        /// <summary>
        /// 编码
        /// </summary>
        [JsonProperty("code")]
        [Mark("编码")]
        [Column(IsPrimaryKey = true, CanBeNull = false)]
        public int Code { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        [Mark("名称")]
        [JsonProperty("name")]
        [Column(CanBeNull = false)]
        public string Name { get; set; }
        
    }
    /// <summary>
    /// This carries only certifiedType and certifiedNo in JSON. Unlike its neighbours, it has no
    /// Table attribute.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class UpdatePersonModel
    {
        /// <summary>
        /// 编码
        /// </summary>
        [Mark("编码")]
        [JsonProperty("certifiedType")]
        public int CertifiedType { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        [Mark("名称")]
        [JsonProperty("certifiedNo")]
        public string CertifiedNo { get; set; }
    }

    /// <summary>
    /// 白名单人员
    /// </summary>
    [Table(Name = "AlvebexPersonWhites")]
    [JsonObject(MemberSerialization.OptIn)]
    [Mark("白名单列表")]
    public class UpdatePersonWhitelistModel
    {
        /// <summary>
        /// Each of these plain fields backs one property. _Uptime is shared by StrUptime and
        /// Uptime, and _MName backs CertifiedNo.
        /// </summary>
        private int _count;
        private string _name;
        private int _certifiedType;
        private string _srtCertifiedType;
        private string _MName;
        private string _personCode;
        private DateTime _Uptime;
        private string _url;
        private int _personType;
        private string _srtpersonType;
        private int _No;

        /// <summary>
        /// 数量
        /// </summary>
        [JsonProperty("count")]
        [Mark("count")]
        [Column]
        public int Count
        {
            get { return _count; }
            set { _count = value; }
        }

        /// <summary>
        /// 姓名
        /// </summary>
        [Mark("名字")]
        [Column]
        [JsonProperty("name")]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// 证件类型
        /// </summary>
        [Column(Name = "CertifiedType", IsPrimaryKey = true)]
        [JsonProperty("certifiedType")]
        [Mark("编码")]
        public int CertifiedType
        {
            get { return _certifiedType; }
            set { _certifiedType = value; }
        }

        /// <summary>
        /// 证件类型中文
        /// </summary>
        public string StrCertifiedType
        {
            // This has neither JsonProperty nor Column, so it stays out of the OptIn JSON and
            // holds only what code assigns to it.
            get { return _srtCertifiedType; }
            set { _srtCertifiedType = value; }
        }

        /// <summary>
        /// 证件号码
        /// </summary>
        [Mark("名称")]
        [Column(Name = "CertifiedNo", IsPrimaryKey = true)]
        [JsonProperty("certifiedNo")]
        public string CertifiedNo
        {
            // Together with CertifiedType, this forms the composite key, so changing it on a
            // loaded row changes which row it identifies.
            get { return _MName; }
            set { _MName = value; }
        }

        /// <summary>
        /// 人员编码
        /// </summary>
        [Mark("personCode")]
        [JsonProperty("personCode")]
        [Column]
        public string PersonCode
        {
            get { return _personCode; }
            set { _personCode = value; }
        }

        /// <summary>
        /// This is the JSON view of _Uptime in the pattern yyyy-MM-dd HH:mm:ss. If the time was
        /// never set, DateTime.MinValue is written.
        /// </summary>
        [JsonProperty("uptime")]
        [Mark("uptime")]
        public string StrUptime
        {
            get { return _Uptime.ToString("yyyy-MM-dd HH:mm:ss"); }
            // DateTime.Parse accepts any text the current culture understands, not just the
            // pattern above. It throws on null or unparseable text, and that error surfaces from
            // deserialization.
            set { _Uptime = DateTime.Parse(value); }
        }

        /// <summary>
        /// This is the column view of the same _Uptime, and its WriteFormat uses the same pattern
        /// as StrUptime.
        /// </summary>
        [Column(Name = "Uptime", WriteFormat = "yyyy-MM-dd HH:mm:ss")]
        [Mark("uptime")]
        public DateTime Uptime
        {
            get { return _Uptime; }
            set { _Uptime = value; }
        }

        /// <summary>
        /// 地址
        /// </summary>
        [Mark("url")]
        [JsonProperty("url")]
        [Column]
        public string Url
        {
            get { return _url; }
            set { _url = value; }
        }

        /// <summary>
        /// 人员类型
        /// </summary>
        [Column]
        [JsonProperty("personType")]
        [Mark("personType")]
        public int PersonType
        {
            get { return _personType; }
            set { _personType = value; }
        }

        /// <summary>
        /// 人员类型中文
        /// </summary>
        public string StrPersonType
        {
            // Like StrCertifiedType, this is unattributed, so it is neither serialized nor given a
            // Column attribute.
            get { return _srtpersonType; }
            set { _srtpersonType = value; }
        }

        /// <summary>
        /// 序号
        /// </summary>
        [JsonProperty("no")]
        [Column]
        [Mark("no")]
        public int No
        {
            get { return _No; }
            set { _No = value; }
        }
    }
}
