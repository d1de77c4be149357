/*
 * Door event upload body, nested as {"DoorEventListObject":{"DoorEventObject":[event, ...]}}
 * through ParamDoorEventList and DoorEventListObject. Five fields, CardNo, CardUserName,
 * CardReaderID, CardReaderName and PersonID, ignore both null and default values, so they drop out
 * of the JSON when unset; every other field is always written, as null when unset. Because the
 * default of a string is null, an empty string still counts as a value: CardNo = "" gives
 * "CardNo":"", while CardNo = null gives no CardNo key at all. OccurTime and PicData are plain
 * strings, so their format is whatever the caller puts in.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ManagerCenter.VIID.Models
{
    /// <summary>
    /// 门禁事件
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class DoorEventModel
    {
        /// <summary>
        /// 门禁事件标识
        /// </summary>
        [JsonProperty("DoorEventID")]
        public string DoorEventID { get; set; }

        /// <summary>
        /// 门禁事件类型
        /// </summary>
        [JsonProperty("DoorEventType")]
        public string DoorEventType { get; set; }

        /// <summary>
        /// 门禁点标识
        /// </summary>
        [JsonProperty("DoorID")]
        public string DoorID { get; set; }

        /// <summary>
        /// 卡号
        /// </summary>
        [JsonProperty(PropertyName = ("CardNo"), DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public string CardNo { get; set; }

        /// <summary>
        /// 卡持有人
        /// </summary>
        [JsonProperty(PropertyName = ("CardUserName"), DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public string CardUserName { get; set; }

        /// <summary>
        /// 读卡器编号
        /// </summary>
        [JsonProperty(PropertyName = ("CardReaderID"), DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public string CardReaderID { get; set; }

        /// <summary>
        /// 读卡器名称
        /// </summary>
        [JsonProperty(PropertyName = ("CardReaderName"), DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public string CardReaderName { get; set; }

        /// <summary>
        /// 事件补充信息
        /// </summary>
        [JsonProperty("EventInfo")]
        public string EventInfo { get; set; }

        /// <summary>
        /// 告警抓拍图片
        /// </summary>
        [JsonProperty("PicData")]
        public string PicData { get; set; }

        /// <summary>
        /// 事件名称
        /// </summary>
        [JsonProperty("EventName")]
        public string EventName { get; set; }

        /// <summary>
        /// 用户ID
        /// </summary>
        [JsonProperty(PropertyName = ("PersonID"), DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public string PersonID { get; set; }

        /// <summary>
        /// 用户ID类别
        /// </summary>
        [JsonProperty("PersonIDType")]
        public string PersonIDType { get; set; }

        /// <summary>
        /// 用户证件号码
        /// </summary>
        [JsonProperty("PersonCertificateNumber")]
        public string PersonCertificateNumber { get; set; }

        /// <summary>
        /// 门禁点名称
        /// </summary>
        [JsonProperty("DoorName")]
        public string DoorName { get; set; }

        /// <summary>
        /// 事件发生时间
        /// </summary>
        [JsonProperty("OccurTime")]
        public string OccurTime { get; set; }

        /// <summary>
        /// 所属社区标识
        /// </summary>
        [JsonProperty("CommunityID")]
        public string CommunityID { get; set; }

        /// <summary>
        /// 数据来源标识
        /// </summary>
        [JsonProperty("DataSourceID")]
        public string DataSourceID { get; set; }
    }

    /// <summary>
    /// Middle layer that only carries the DoorEventObject array key.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class DoorEventListObject
    {
        /// <summary>
        /// Null until assigned; under default settings an empty list serializes as [] and a null
        /// one as null.
        /// </summary>
        private List<DoorEventModel> _DoorEventObject;

        /// <summary>
        /// The JSON key matches the property name exactly, and deserializing a body with this key
        /// fills the list through the setter.
        /// </summary>
        [JsonProperty("DoorEventObject")]
        public List<DoorEventModel> DoorEventObject
        {
            get
            {
                return this._DoorEventObject;
            }

            set
            {
                this._DoorEventObject = value;
            }
        }
    }

    /// <summary>
    /// Outermost wrapper; serializing an instance yields the whole body, and the opt-in attribute
    /// keeps the backing field out of it.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class ParamDoorEventList
    {
        /// <summary>
        /// Null unless set, in which case default settings produce {"DoorEventListObject":null}.
        /// </summary>
        private DoorEventListObject _DoorEventListObject;

        [JsonProperty("DoorEventListObject")]
        public DoorEventListObject DoorEventListObject
        {
            get
            {
                return this._DoorEventListObject;
            }
            set
            {
                this._DoorEventListObject = value;
            }
        }
    }
}
