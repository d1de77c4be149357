/*
 * Request body for syncing door devices, nested as
 * {"DoorDeviceListObject":{"DoorDeviceObject":[device, ...]}}. Every class is opt-in, so only
 * members marked with JsonProperty are written and the private backing fields never appear in the
 * JSON.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ManagerCenter.VIID.Models
{
    /// <summary>
    /// 门禁设备同步
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class ParamRootDoorDeviceModel
    {        
        private ParamDoorDeviceModel _DoorDeviceListObject;
        [JsonProperty("DoorDeviceListObject")]
        public ParamDoorDeviceModel DoorDeviceListObject
        {
            get
            {
                return this._DoorDeviceListObject;
            }
            set
            {
                this._DoorDeviceListObject = value;
            }
        }
    }
    [JsonObject(MemberSerialization.OptIn)]
    public class ParamDoorDeviceModel
    {
        /// <summary>
        /// Null until assigned; with default Newtonsoft settings a null list is written as
        /// "DoorDeviceObject":null rather than as an empty array.
        /// </summary>
        private List<DoorDeviceModel> _DoorDeviceObject;
        [JsonProperty("DoorDeviceObject")]
        public List<DoorDeviceModel> DoorDeviceObject
        {
            get
            {
                return this._DoorDeviceObject;
            }
            set
            {
                this._DoorDeviceObject = value;
            }
        }
    }
    /// <summary>
    /// No property here suppresses defaults, so under default serializer settings an unset
    /// DataStatus is still sent as 0 and unset strings as null.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class DoorDeviceModel
    {
        /// <summary>
        /// 门禁设备标识
        /// </summary>
        [JsonProperty("DeviceID")]
        public string DeviceID { get; set; }
        /// <summary>
        /// 门禁设备名称
        /// </summary>
        [JsonProperty("Name")]
        public string Name{get; set;}
        /// <summary>
        /// 所属社区标识
        /// </summary>
        [JsonProperty("CommunityID")]
        public string CommunityID{get; set;}
        /// <summary>
        /// 数据来源标识
        /// </summary>
        [JsonProperty("DataSourceID")]
        public string DataSourceID{get; set;}
        /// <summary>
        /// 数据标注状态
        /// </summary>
        [JsonProperty("DataStatus")]
        public int DataStatus { get; set; }
    }
}
