/*
 * Holds one credential or unlock event for a device, serialized to JSON under opt-in rules and
 * mapped to a table through MyORM column attributes. Three pairs of properties share one backing
 * field each: CertifiedType and CredentialType, CertifiedNo and CredentialNo, and TriggerTime and
 * StrTriggerTime. Setting either member of a pair changes both, and only the member carrying a
 * Column attribute maps to the table. Members without a JsonProperty attribute never appear in the
 * JSON, so the ID, the DateTime form of the time and the Str lookups are absent there.
 */
using System;
using Newtonsoft.Json;
using MyORM;

namespace Intelligent.Models
{
    [Table(Name = "AlvebexUnlockRecords")]
    [JsonObject(MemberSerialization.OptIn)]
    public class CardInParam
    {
        /// <summary>
        /// Read and written by both CertifiedType and CredentialType, so when incoming JSON carries
        /// both names, whichever is set last wins.
        /// </summary>
        private int _CertifiedType;

        /// <summary>
        /// Shared by CertifiedNo and CredentialNo in the same way: the later assignment wins.
        /// </summary>
        private string _CertifiedNo;

        /// <summary>
        /// The JSON carries only the string form of this value, while the table column uses the
        /// DateTime form.
        /// </summary>
        private DateTime _TriggerTime;

        /// <summary>
        /// There is no JsonProperty here, so under opt-in serialization this key exists only on the
        /// table side.
        /// </summary>
        [Mark("设备ID")]
        [Column(Name = "ID", IsPrimaryKey = true)]
        public int ID { get; set; }
        [Mark("设备ID")]
        [Column]
        [JsonProperty("deviceId")]
        public string DeviceId { get; set; }
        [JsonProperty("channel")]
        [Mark("通道")]
        [Column]
        public int Channel { get; set; }
        /// <summary>
        /// A type of 0 is left out of the JSON because default values are ignored.
        /// </summary>
        [Column]
        [JsonProperty(PropertyName = "certifiedType", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        [Mark("证件类型")]
        public int CertifiedType { get { return _CertifiedType; } set { _CertifiedType = value; } }
        /// <summary>
        /// This alias has no Column attribute, so only CertifiedType maps to the table. When the
        /// value is nonzero, the JSON output repeats it under a second name.
        /// </summary>
        [Mark("证件类型")]
        [JsonProperty(PropertyName = "credentialType", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public int CredentialType { get { return _CertifiedType; } set { _CertifiedType = value; } }
        [Mark("证件号码")]
        [Column]
        [JsonProperty(PropertyName = "certifiedNo", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public string CertifiedNo { get { return _CertifiedNo; } set { _CertifiedNo = value; } }
        /// <summary>
        /// This is the unmapped alias of CertifiedNo, so a non-null number is written to the JSON
        /// twice.
        /// </summary>
        [Mark("证件号码")]
        [JsonProperty(PropertyName = "credentialNo", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public string CredentialNo { get { return _CertifiedNo; } set { _CertifiedNo = value; } }
        [Mark("名字")]
        [Column]
        [JsonProperty("name")]
        public string Name { get; set; }
        [Mark("电话")]
        [Column]
        [JsonProperty("phone")]
        public string Phone { get; set; }
        /// <summary>
        /// Formats and parses the same backing field as TriggerTime. A null, empty or unreadable
        /// string gives the unset time, which is sent as "0001-01-01 00:00:00".
        /// </summary>
        [JsonProperty("triggerTime")]
        [Mark("发生时间")]
        public string StrTriggerTime { get { return _TriggerTime.ToString("yyyy-MM-dd HH:mm:ss"); } set { DateTime.TryParse(value, out _TriggerTime); } }
        [Mark("发生时间")]
        [Column(Name = "TriggerTime", WriteFormat = "yyyy-MM-dd HH:mm:ss")]
        public DateTime TriggerTime { get { return _TriggerTime; } set { _TriggerTime = value; } }
        [JsonProperty("eventCode")]
        [Mark("事件类型")]
        [Column]
        public int EventCode { get; set; }
        /// <summary>
        /// A code of 0 is dropped from the JSON, so a reader sees no field at all rather than a
        /// zero.
        /// </summary>
        [Column]
        [JsonProperty(PropertyName = "certifiedTypeCode", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        [Mark("认证类型编码")]
        public int CertifiedTypeCode { get; set; }
        [JsonProperty("cardId")]
        [Mark("卡号")]
        [Column]
        public string CardId { get; set; }
        [Mark("访问者")]
        [Column]
        [JsonProperty("visit")]
        public string Visit { get; set; }
        /// <summary>
        /// Only null is dropped here, so an empty string is still sent.
        /// </summary>
        [Mark("房屋编码")]
        [JsonProperty("houseCode", NullValueHandling = NullValueHandling.Ignore)]
        [Column]
        public string HouseCode { get; set; }

        /// <summary>
        /// No ignore rule is set, so a similarity of 0 is still written.
        /// </summary>
        [Mark("")]
        [Column]
        [JsonProperty("similarity")]
        public int Similarity { get; set; }
        [JsonProperty("note")]
        [Mark("备注")]
        [Column]
        public string Note { get; set; }
        /// <summary>
        /// A null picture string is omitted, and the same holds for EventPicUrl below.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore, PropertyName = "eventPic")]
        [Mark("图片")]
        [Column]
        public string EventPic { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore, PropertyName = "eventPicUrl")]
        [Mark("获取图片是的路径")]
        [Column]
        public string EventPicUrl { get; set; }
        /// <summary>
        /// 备注:不保存
        /// </summary>
        public string PicFilePath { get; set; }

        /// <summary>
        /// Builds one line of label=value pairs in a fixed order. The time comes through
        /// StrTriggerTime, so an unset time prints as 0001-01-01 00:00:00, and null strings print
        /// as empty text. ID, EventPicUrl, PicFilePath and the Str lookups are not included.
        /// </summary>
        public override string ToString()
        {
            string rr = string.Empty;
            rr = string.Format("设备ID={0},通道={1},证件类型={2},证件号码={3},名字={4},Phone={5},发生时间={6},事件类型={7},认证类型编码={8},卡号={9},访问者={10},房屋编码={11},相似度={12},备注={13},图片={14}", DeviceId, Channel, CertifiedType, CertifiedNo,
            Name, Phone, StrTriggerTime, EventCode, CertifiedTypeCode, CardId, Visit, HouseCode, Similarity, Note, EventPic);
            return rr;
        }
        /// <summary>
        /// This is an independent value, not derived from CertifiedType, and it has no
        /// JsonProperty, so it is never serialized.
        /// </summary>
        public string StrCertifiedType { get; set; }
        /// <summary>
        /// EventCodes的值
        /// </summary>
        public string StrEventCode { get; set; }
        /// <summary>
        /// 认证类型
        /// </summary>
        public string StrCertifiedTypeCode { get; set; }
    }
}
