/*
 * Generic JSON body pairing a device id under deviceId with a payload under gis; opt-in
 * serialization limits output to these two keys whatever TId and TData are.
 */
using Newtonsoft.Json;

namespace Intelligent.Models
{
    /// <summary>
    /// 上传参数: 设备ID和它的数据, 与 UpdateHeartParam 的键相同
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class Uploadparam<TId, TData>
    {
        public Uploadparam(TId deviceId, TData gis)
        {
            this.DeviceId = deviceId;
            this.Gis = gis;
        }

        [JsonProperty("deviceId")]
        public TId DeviceId { get; set; }

        [JsonProperty("gis")]
        public TData Gis { get; set; }
    }
}
