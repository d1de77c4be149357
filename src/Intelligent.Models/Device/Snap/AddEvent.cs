/*
 * Builds the request path and JSON parameters for the snap addEvent call. It also holds the list
 * of snap event type codes, read from or written to JSON as "snapEvent". DeviceSnapBase supplies
 * the shared path prefix, and Method appends the action name to it.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Intelligent.Models.Device.Snap
{
    public class DeviceSnapBase
    {
        /// <summary>
        /// The prefix joins "device" and "snap" with Config.PathSplitStr, while Method joins prefix
        /// and action with a plain "/".
        /// </summary>
        public string Base = $"device{Config.PathSplitStr}snap";
    }

    [JsonObject(MemberSerialization.OptIn)]
    public class AddEvent : DeviceSnapBase
    {


        public string Method()
        {
            // If PathSplitStr were "/", this would give "device/snap/addEvent".
            return string.Format("{0}/{1}", Base, "addEvent");
        }
        public string Setparams(string deviceId, int channel)
        {
            // Newtonsoft writes anonymous-type properties in declaration order, so deviceId "d1"
            // and channel 3 give {"deviceId":"d1","channel":3}; a null deviceId is written as
            // null.
            var temp = new
            {
                deviceId = deviceId,
                channel = channel
            };
            string str = JsonConvert.SerializeObject(temp);
            return str;
        }
        /// <summary>
        /// The private backing property has no JsonProperty, so under opt-in serialization only the
        /// public property below is written.
        /// </summary>
        private List<SnapEventTypeCode> _snapEventTypeCodeList { get; set; }

        [JsonProperty("snapEvent")]
        public List<SnapEventTypeCode> SnapEventTypeCodeList { get => _snapEventTypeCodeList; set => _snapEventTypeCodeList = value; }

        /// <summary>
        /// Returns a fresh, fixed list of code and name pairs on each call and does not touch
        /// SnapEventTypeCodeList.
        /// </summary>
        public List<SnapEventTypeCode> GetTestList()
        {
            List<SnapEventTypeCode> _ResultList = new List<SnapEventTypeCode>();
            _ResultList.Add(new SnapEventTypeCode() { Code = 1, Name = "住户人员进" });
            _ResultList.Add(new SnapEventTypeCode() { Code = 2, Name = "住户人员出" });
            _ResultList.Add(new SnapEventTypeCode() { Code = 27, Name = "设备故障" });
            _ResultList.Add(new SnapEventTypeCode() { Code = 28, Name = "设备故障消除" });
            _ResultList.Add(new SnapEventTypeCode() { Code = 29, Name = "系统故障" });
            _ResultList.Add(new SnapEventTypeCode() { Code = 30, Name = "系统故障消除" });
            _ResultList.Add(new SnapEventTypeCode() { Code = 30, Name = "人员尾随" });

            return _ResultList;
        }
    }

}
