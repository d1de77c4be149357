/*
 * Builds the request method paths and JSON parameter strings for the device alarm calls: fetching
 * one event, updating a heartbeat position, sending an external event and listing alarm type
 * codes. Each class inherits the Base prefix from DeviceAlarmBase, and its Method() appends a
 * fixed action name after a literal '/'. Setparams turns the arguments into a JSON body through
 * Json.NET anonymous objects. Through their OptIn JsonProperty members, the same classes also give
 * the shape a reply can be deserialized into. The GetTestList methods build fixed sample code
 * lists in memory.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Intelligent.Models.Device.Alarm
{
    public class DeviceAlarmBase
    {
        /// <summary>
        /// Prefix joined with Config.PathSplitStr, evaluated as each instance is built. Method()
        /// then adds its action with a literal '/', so a PathSplitStr of '.' would make
        /// GetEvent.Method() give device.alarm/getEvent.
        /// </summary>
        public string Base = $"device{Config.PathSplitStr}alarm";
    }

    /// <summary>
    /// 报警/事件信息获取
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class GetEvent : DeviceAlarmBase
    {
        private AlarmEventInfo alarmEventInfo;
        /// <summary>
        /// 报警/事件信息获取方法名
        /// </summary>
        /// <returns></returns>
        public string Method()
        {
            return string.Format("{0}/{1}", Base, "getEvent");
        }

        /// <summary>
        /// 报警/事件信息获取,设置参数方法
        /// </summary>
        /// <returns></returns>
        public string Setparams(int eventId)
        {
            // Serializes an anonymous object, so the JSON key is the member name: Setparams(42)
            // yields {"eventId":42}.
            string json = JsonConvert.SerializeObject(new
            {
                eventId = eventId
            });
            return json;
        }
        /// <summary>
        /// 报警/事件信息
        /// </summary>
        [JsonProperty("eventInfo")]
        public AlarmEventInfo AlarmEventInfo { get { return alarmEventInfo; } set { alarmEventInfo = value; } }
    }

    /// <summary>
    /// 心跳数据修改
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class UpdateHeart: DeviceAlarmBase
    {
        private string result;
        /// <summary>
        /// 心跳数据修改方法名
        /// </summary>
        /// <returns></returns>
        public string Method()
        {
            return string.Format("{0}/{1}", Base, "updateHeart");
        }

        /// <summary>
        /// 心跳数据修改,设置参数方法
        /// </summary>
        /// <returns></returns>
        public string Setparams(string deviceId, GisWithTypeAndFloor gis)
        {
            // Keys follow the anonymous member names, giving {"deviceId":...,"gis":{...}}. The gis
            // value is serialized through its own Json.NET mapping.
            string json = JsonConvert.SerializeObject(new
            {
                deviceId = deviceId,
                gis = gis
            });
            return json;
        }
        /// <summary>
        /// 心跳数据状态,failed/success
        /// </summary>
        [JsonProperty("result")]
        public string Result { get { return result; } set { result = value; } }

        /// <summary>
        /// 心跳数据修改状态码获取方法
        /// </summary>
        /// <returns></returns>
        public List<SnapEventTypeCode> GetTestList()
        {
            // Sample list only, built fresh on each call and never read from the service. It
            // returns SnapEventTypeCode entries, not the AlarmEventTypeCode type that
            // GetAlarmTypeCode uses.
            List<SnapEventTypeCode> data = new List<SnapEventTypeCode>();
            data.Add(new SnapEventTypeCode { Code = 1, Name = "住户人员进" });
            data.Add(new SnapEventTypeCode { Code = 2, Name = "住户人员出" });
            data.Add(new SnapEventTypeCode { Code = 27, Name = "设备故障" });
            data.Add(new SnapEventTypeCode { Code = 28, Name = "设备故障消除" });
            data.Add(new SnapEventTypeCode { Code = 29, Name = "系统故障" });
            data.Add(new SnapEventTypeCode { Code = 30, Name = "系统故障消除" });
            data.Add(new SnapEventTypeCode { Code = 30, Name = "人员尾随" });
            return data;
        }
    }

    /// <summary>
    /// 外部事件发送
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class AddEvent:DeviceAlarmBase
    {
        private string result;
        /// <summary>
        /// 外部事件发送方法名
        /// </summary>
        /// <returns></returns>
        public string Method()
        {
            return string.Format("{0}/{1}", Base, "addEvent");
        }

        /// <summary>
        /// 外部事件发送,设置参数方法
        /// </summary>
        /// <returns></returns>
        public string Setparams(string deviceId, int channel, string triggerTime, int eventCode, string note)
        {
            // triggerTime is passed through as a string with no parsing or format check, so the
            // caller decides its format. All five values become JSON keys of the same names; for
            // example, channel 1 and eventCode 3 give "channel":1,"eventCode":3.
            string json = JsonConvert.SerializeObject(new
            {
                deviceId = deviceId,
                channel = channel,
                triggerTime = triggerTime,
                eventCode = eventCode,
                note = note
            });
            return json;
        }
        /// <summary>
        /// 发送状态,failed/success
        /// </summary>
        [JsonProperty("result")]
        public string Result { get { return result; } set { result = value; } }
    }

    /// <summary>
    /// 报警事件状态码获取
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class GetAlarmTypeCode: DeviceAlarmBase, IGetMethodName<AlarmEventTypeCode>
    {
        /// <summary>
        /// Filled from the reply's eventCode array, and stays null until a reply is deserialized
        /// into this instance.
        /// </summary>
        private List<AlarmEventTypeCode> list;
        /// <summary>
        /// 报警事件状态码获取方法名
        /// </summary>
        /// <returns></returns>
        public string Method()
        {
            // The action text here is getSnapTypeCode, so the path is Base followed by
            // /getSnapTypeCode.
            return string.Format("{0}/{1}", Base, "getSnapTypeCode");
        }

        /// <summary>
        /// 报警事件状态码获取,设置参数方法
        /// </summary>
        /// <returns></returns>
        public string Setparams()
        {
            // Null marks that this call sends no parameters.
            return null;
        }
        /// <summary>
        /// 报警事件状态码获取集合,包括 {code,name}
        /// </summary>
        [JsonProperty("eventCode")]
        public List<AlarmEventTypeCode> List { get { return list; } set { list = value; } }

        /// <summary>
        /// 报警事件状态码获取示例
        /// </summary>
        /// <returns></returns>
        public List<AlarmEventTypeCode> GetTestList()
        {
            // Fixed in-memory sample of {code,name} pairs, created anew on each call. Codes 1 to 4
            // pair each alarm with its clearing code.
            List<AlarmEventTypeCode> data = new List<AlarmEventTypeCode>();
            data.Add(new AlarmEventTypeCode { Code = 1, Name = "周界报警" });
            data.Add(new AlarmEventTypeCode { Code = 2, Name = "周界报警消除" });
            data.Add(new AlarmEventTypeCode { Code = 3, Name = "入侵报警" });
            data.Add(new AlarmEventTypeCode { Code = 4, Name = "入侵报警消除" });
            data.Add(new AlarmEventTypeCode { Code = 18, Name = "其它告警信息" });
            data.Add(new AlarmEventTypeCode { Code = 19, Name = "其它告警信息" });
            return data;
        }
    }

}
