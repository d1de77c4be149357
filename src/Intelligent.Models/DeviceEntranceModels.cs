using MyORM;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Intelligent.Models
{
    /// <summary>
    /// Entrance getEvent call; like getDeviceList it adds Base and the separator unless
    /// Config.IsUrlContainPath.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class DeviceEntranceGetEvent : DeviceEntranceBase
    {
        /// <summary>
        /// 获取接口名方法
        /// </summary>
        /// <returns></returns>
        public string Method()
        {
            var method = "getEvent";
            if (Config.IsUrlContainPath)
            {
                return method;
            }
            return $"{Base}{Config.PathSplitStr}{method}";
        }

        /// <summary>
        /// 设置请求参数的方法，可以获取到对应接口请求参数的类型
        /// </summary>
        /// <param name="param"></param>
        public object Setparams(GetEventParam param)
        {
            return param;
        }

        /// <summary>
        /// 设置返回参数的属性
        /// </summary>
        /// <returns></returns>
        [JsonProperty("eventInfo")]
        public CardInParam Result { get; set; }
    }

    /// <summary>
    /// Entrance device list request and response, mirroring the alarm version but typed as
    /// AlvebexDevice.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class DeviceEntranceGetDeviceList : DeviceEntranceBase
    {
        /// <summary>
        /// 获取接口名方法
        /// </summary>
        /// <returns></returns>
        public string Method()
        {
            // With IsUrlContainPath false this gives "device" + separator + "entrance" + separator
            // + "getDeviceList".
            var method = "getDeviceList";
            if (Config.IsUrlContainPath)
            {
                return method;
            }
            return $"{Base}{Config.PathSplitStr}{method}";
        }


        [JsonProperty("deviceList")]
        public List<AlvebexDevice> List { get;set; }
    }
}
