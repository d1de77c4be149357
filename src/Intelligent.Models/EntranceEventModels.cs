/*
 * JSON shapes for the entrance event flow: a message carrying method, code and id, and the request
 * parameter that names one event by id for the getEvent call.
 */
using Newtonsoft.Json;
using MyORM;

namespace Intelligent.Models
{
    /// <summary>
    /// MQTT模型
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class EntanceAddEventMqttModel
    {
        /// <summary>
        /// 编码
        /// </summary>
        [JsonProperty("method"), Mark("编码")]
        public string method { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [JsonProperty("code"), Mark("名称")]
        public int code { get; set; }
              /// <summary>
              /// 编码
              /// </summary>
        [JsonProperty("id"), Mark("编码")]
        public int id { get; set; }

    }

    /// <summary>
    /// Passed to DeviceEntranceGetEvent.Setparams, which returns it unchanged as the request body.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class GetEventParam
    {
        /// <summary>
        /// 事件ID
        /// </summary>
        [JsonProperty("eventId"), Mark("事件ID")]
        public int eventId { get; set; }


    }
}
