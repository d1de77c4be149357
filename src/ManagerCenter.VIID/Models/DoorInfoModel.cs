/*
 * Door point sync body, nested as {"DoorInfoListObject":{"DoorInfoObject":[door, ...]}}, the same
 * three-layer shape as the device sync body with different keys. Every class is opt-in, so only
 * JsonProperty members are serialized.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ManagerCenter.VIID.Models
{
    /// <summary>
    /// 门禁点同步
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class ParamRootDoorInfoModel
    {
        /// <summary>
        /// Only the property below is emitted for the root; this field itself stays out of the
        /// JSON.
        /// </summary>
        private ParamDoorInfoModel _DoorInfoListObject;

        [JsonProperty("DoorInfoListObject")]
        public ParamDoorInfoModel DoorInfoListObject
        {
            get
            {
                return this._DoorInfoListObject;
            }
            set
            {
                this._DoorInfoListObject = value;
            }
        }
    }

    [JsonObject(MemberSerialization.OptIn)]
    public class ParamDoorInfoModel
    {
        /// <summary>
        /// Null until assigned; default settings write a null list as null, not as [].
        /// </summary>
        private List<DoorInfoModel> _DoorInfoObject;

        [JsonProperty("DoorInfoObject")]
        public List<DoorInfoModel> DoorInfoObject
        {
            get
            {
                return this._DoorInfoObject;
            }
            set
            {
                this._DoorInfoObject = value;
            }
        }
    }

    /// <summary>
    /// None of the seven properties ignores null or default values, so with default serializer
    /// settings all seven keys are always written, DataStatus as 0 when unset.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class DoorInfoModel
    {
        /// <summary>
        /// 门禁点ID
        /// </summary>
        [JsonProperty("DoorID")]
        public string DoorID { get; set; }

        /// <summary>
        /// 门禁点名称
        /// </summary>
        [JsonProperty("Name")]
        public string Name { get; set; }

        /// <summary>
        /// 门禁设备ID
        /// </summary>
        [JsonProperty("DeviceID")]
        public string DeviceID { get; set; }

        /// <summary>
        /// 门禁点位置
        /// </summary>
        [JsonProperty("PositionType")]
        public string PositionType { get; set; }

        /// <summary>
        /// 社区ID
        /// </summary>
        [JsonProperty("CommunityID")]
        public string CommunityID { get; set; }

        /// <summary>
        /// 数据来源ID
        /// </summary>
        [JsonProperty("DataSourceID")]
        public string DataSourceID { get; set; }

        /// <summary>
        /// 数据标注状态
        /// </summary>
        [JsonProperty("DataStatus")]
        public int DataStatus { get; set; }
    }
}
