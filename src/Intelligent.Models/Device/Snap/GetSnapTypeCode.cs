/*
 * Describes the getSnapTypeCode call under the same device snap prefix. The call takes no
 * parameters, and its "snapEvent" array of snap event type codes is read into List. Apart from
 * that, its members mirror AddEvent.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Intelligent.Models.Device.Snap
{
    [JsonObject(MemberSerialization.OptIn)]
    public class GetSnapTypeCode : DeviceSnapBase, IGetMethodName<SnapEventTypeCode>
    {
        public string Method()
        {
            // The action is appended after Base with "/", the same way AddEvent builds its path.
            return string.Format("{0}/{1}", Base, "getSnapTypeCode");
        }
        public string Setparams()
        {
            // No parameters are built; the result is null, not an empty JSON object.
            return null;
        }

        private List<SnapEventTypeCode> _snapEventTypeCodeList { get; set; }

        [JsonProperty("snapEvent")]
        public List<SnapEventTypeCode> List { get => _snapEventTypeCodeList; set => _snapEventTypeCodeList = value; }

        /// <summary>
        /// Builds a new fixed list on each call, independent of List.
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
