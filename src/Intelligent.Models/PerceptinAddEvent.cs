/*
 * Holds the perception alarm base path and the addEvent call. Method joins Base and the call name
 * unless Config says the URL already contains the path. Setparams passes the AlarmAddEventInParam
 * through unchanged, and Result receives the reply's result field.
 */
using Newtonsoft.Json;

namespace Intelligent.Models
{
    /// <summary>
    /// 感知设备 报警
    /// </summary>
    public class DevicePerceptinBase
    {
        /// <summary>
        /// This is set once when each instance is created, so a later change to PathSplitStr does
        /// not affect existing instances. For example, a "/" separator gives device/alarm.
        /// </summary>
        public string Base = string.Format("device{0}alarm",Config.PathSplitStr) ;
    }
    [JsonObject(MemberSerialization.OptIn)]
    public class DevicePerceptinAddEvent : DevicePerceptinBase
    {
        /// <summary>
        /// With IsUrlContainPath false and "/", this yields device/alarm/addEvent; otherwise it
        /// returns just addEvent.
        /// </summary>
        public string Method()
        {
            string mothedname = "addEvent";
            if (!Config.IsUrlContainPath)
            {
                return string.Format("{0}{2}{1}",Base, mothedname, Config.PathSplitStr);
            }
            return mothedname;
        }
        public object Setparams(AlarmAddEventInParam param)
        {
            return param;
        }
        [JsonProperty("result")]
        public string Result { get; set; }

    }
}
