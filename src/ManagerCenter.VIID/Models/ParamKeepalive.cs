/*
 * Keepalive request body, serialized as {"KeepaliveObject":{"DeviceID":...}}; both the outer and
 * nested class are opt-in, so only their JsonProperty members appear.
 */
using System;
using Newtonsoft.Json;
using Intelligent.Models;
namespace ManagerCenter.VIID.Models
{
    [JsonObject(MemberSerialization.OptIn)]
    public class ParamKeepalive
    {
        [JsonObject(MemberSerialization.OptIn)]
        public class ParamKeepaliveObject
        {
            [JsonProperty("DeviceID")]
            [MarkAttribute("DeviceID")]
            public String DeviceID { get; set; }
        }
        [JsonProperty("KeepaliveObject")]
        [MarkAttribute("KeepaliveObject")]
        public ParamKeepaliveObject KeepaliveObject { get; set; }
    }
}
