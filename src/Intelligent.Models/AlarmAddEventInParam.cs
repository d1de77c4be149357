/*
 * Request body for adding an alarm event. It is serialized opt-in by Newtonsoft.Json, so only
 * properties marked with JsonProperty are written, and each one also carries a MyORM Mark label.
 * The location is sent twice: as flat lat, alt, floor and gisType fields, and as a nested gis
 * object. The flat and nested forms are independent properties, and nothing here keeps them in
 * step.
 */
using MyORM;
using Newtonsoft.Json;

namespace Intelligent.Models
{
    [JsonObject(MemberSerialization.OptIn)]
    public class AlarmAddEventInParam
    {
        [JsonProperty(PropertyName = "deviceId"), Mark("deviceId")]
        public string DeviceId { get; set; }
        /// <summary>
        /// Channel is a non-nullable int, so NullValueHandling.Ignore never applies to it.
        /// DefaultValueHandling.Include writes it even when it is 0.
        /// </summary>
        [JsonProperty(PropertyName = "channel", DefaultValueHandling = DefaultValueHandling.Include, NullValueHandling = NullValueHandling.Ignore), Mark("channel")]
        public int Channel { get; set; }
        [JsonProperty(PropertyName = "eventSystem"), Mark("eventSystem")]
        public int EventSystem { get; set; }
        [JsonProperty(PropertyName = "eventCode"), Mark("eventCode")]
        public int EventCode { get; set; }
        [JsonProperty(PropertyName = "triggerTime"), Mark("triggerTime")]
        public string TriggerTime { get; set; }
        /// <summary>
        /// For string fields such as relPerson, Ignore drops the key when the value is null. An
        /// empty string is still written.
        /// </summary>
        [JsonProperty(PropertyName = "relPerson", DefaultValueHandling = DefaultValueHandling.Include, NullValueHandling = NullValueHandling.Ignore), Mark("relPerson")]
        public string RelPerson { get; set; }
        [JsonProperty(PropertyName = "dealPerson", DefaultValueHandling = DefaultValueHandling.Include, NullValueHandling = NullValueHandling.Ignore), Mark("dealPerson")]
        public string DealPerson { get; set; }
        [JsonProperty(PropertyName = "eventPic", DefaultValueHandling = DefaultValueHandling.Include, NullValueHandling = NullValueHandling.Ignore), Mark("eventPic")]
        public string EventPic { get; set; }
        [JsonProperty(PropertyName = "note", DefaultValueHandling = DefaultValueHandling.Include, NullValueHandling = NullValueHandling.Ignore), Mark("note")]
        public string Note { get; set; }
        /// <summary>
        /// lat and alt are floats and can never be null, so both are always written, including 0.
        /// </summary>
        [JsonProperty(PropertyName = "lat", DefaultValueHandling = DefaultValueHandling.Include, NullValueHandling = NullValueHandling.Ignore), Mark("lat")]
        public float Lat { get; set; }
        [JsonProperty(PropertyName = "alt", DefaultValueHandling = DefaultValueHandling.Include, NullValueHandling = NullValueHandling.Ignore), Mark("alt")]
        public float Alt { get; set; }
        [JsonProperty(PropertyName = "floor", DefaultValueHandling = DefaultValueHandling.Include, NullValueHandling = NullValueHandling.Ignore), Mark("floor")]
        public int Floor { get; set; }
        [JsonProperty(PropertyName = "gisType", DefaultValueHandling = DefaultValueHandling.Include, NullValueHandling = NullValueHandling.Ignore), Mark("gisType")]
        public int GisType { get; set; }
        /// <summary>
        /// gis sets no null handling of its own, so a null Gis follows whatever null setting the
        /// serializer is given.
        /// </summary>
        [JsonProperty(PropertyName = "gis"), Mark("位置")]
        public GisWithTypeAndFloor Gis { get; set; }

    }
}
