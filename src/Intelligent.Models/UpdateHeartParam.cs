/*
 * Holds the heartbeat input, a device ID and a position. DeviceEntranceUpdateHeart.Setparams reads
 * both and dereferences Gis.
 */
using Newtonsoft.Json;

namespace Intelligent.Models
{
    [JsonObject(MemberSerialization.OptIn)]
    public class UpdateHeartParam
    {
        [Mark("设备ID")]
        [JsonProperty("deviceId")]
        public string DeviceId { get; set; }
        [JsonProperty("gis")]
        [Mark("位置")]
        public GisWithTypeAndFloor Gis { get; set; }
    }
}
