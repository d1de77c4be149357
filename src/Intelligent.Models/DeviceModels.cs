/*
 * Device models shared by JSON and MyORM tables. GisInfo carries flat coordinate columns.
 * AlvebexDevice adds an id, a note, a shield flag and an optional nested gis object, and
 * AlvebexAlarmDevice maps the same shape to another table. The shield flag lives in one backing
 * field exposed two ways: a bool for JSON and a 0/1 int column for the database. StrShield and
 * StrGis produce display text, and reading StrGis can change Gis.
 */
using MyORM;
using Newtonsoft.Json;

namespace Intelligent.Models
{
    /// <summary>
    /// GIS定位结构
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class GisInfo
    {
        /// <summary>
        /// 经度
        /// </summary>
        [Column(CanBeNull = false, Name = "Lon")]
        [JsonProperty("lon"), Mark("经度")]
        public double Lon { get; set; }

        /// <summary>
        /// 纬度
        /// </summary>
        [Column(CanBeNull = false, Name = "Lat")]
        [JsonProperty("lat"), Mark("纬度")]
        public double Lat { get; set; }

        /// <summary>
        /// 设备高度
        /// </summary>
        [Column(CanBeNull = true, Name = "Alt")]
        [JsonProperty("alt"), Mark("高度")]
        public double Alt { get; set; }

        /// <summary>
        /// 楼层编号
        /// </summary>
        [Column(CanBeNull = true, Name = "Floor")]
        [JsonProperty("floor"), Mark("楼层编号")]
        public string Floor { get; set; }

        /// <summary>
        /// GIS坐标系
        /// </summary>
        [Column(CanBeNull = false, Name = "GisType")]
        [JsonProperty("gisType"), Mark("坐标系代码")]
        public int GisType { get; set; }
    }

    /// <summary>
    /// 设备基础信息
    /// </summary>
    [Table(Name = "AlvebexDevices")]
    [JsonObject(MemberSerialization.OptIn)]
    public class AlvebexDevice: GisInfo
    {
        /// <summary>
        /// 设备编码(唯一标识)
        /// </summary>
        [Column(IsPrimaryKey = true, CanBeNull = false)]
        [JsonProperty("deviceId"), Mark("编码")]
        public string DeviceId { get; set; }

        /// <summary>
        /// Single backing store for both Shield and Shield_Database, so setting either one changes
        /// the other.
        /// </summary>
        private bool _Shield=false;
        [JsonProperty("shield"), Mark("是否屏蔽")]
        public bool Shield
        {
            get {
                return _Shield;
            }
            set
            {
                _Shield = value;
            }
        }

        /// <summary>
        /// Database column view of the shield flag: true is stored as 1 and false as 0. On write
        /// only 1 means true, so 2 or -1 read back as false.
        /// </summary>
        [Column(Name = "Shield", CanBeNull = false), Mark("是否启用")]
        public int Shield_Database
        {
            get
            {
                return _Shield ? 1 : 0;
            }
            set
            {
                _Shield = value == 1;
            }
        }

        /// <summary>
        /// 设备备注
        /// </summary>
        [Column(CanBeNull =false)]
        [JsonProperty("note"), Mark("备注")]
        public string Note { get; set; }

        /// <summary>
        /// Nested location taken from JSON. It has no Column attribute, unlike the flat coordinates
        /// inherited from GisInfo.
        /// </summary>
        private GisInfo _Gis;
        /// <summary>
        /// 设备位置
        /// </summary>
        [JsonProperty("gis"), Mark("位置信息")]
        public GisInfo Gis
        {
            get
            {
                return _Gis;
            }
            set
            {
                _Gis = value;
            }
        }

        /// <summary>
        /// Display text for the flag: one label when shielded, another when enabled.
        /// </summary>
        public string StrShield {
            get {
                return _Shield ? "屏蔽" : "启用";
            }
        }

        public string StrGis
        {
            get {
                // When no nested gis was set, the flat inherited fields are copied into a new
                // GisInfo, which is kept. For example, Lat 30.5 and Lon 120.1 give a gis with
                // those values. Later reads of Gis return this copy, and later changes to the flat
                // fields are not reflected in it.
                if (_Gis == null)
                {
                    this._Gis = new GisInfo()
                    {
                        Lat=Lat,
                        Lon=Lon,
                        Alt=Alt,
                        Floor=Floor,
                        GisType=this.GisType
                    };
                }
                return JsonConvert.SerializeObject(_Gis);
            }
        }
    }

    /// <summary>
    /// Same shape as AlvebexDevice, stored in its own table for alarm devices.
    /// </summary>
    [Table(Name = "AlvebexAlarmDevices")]
    [JsonObject(MemberSerialization.OptIn)]
    public class AlvebexAlarmDevice : AlvebexDevice
    {
    }
}
