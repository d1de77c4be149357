/*
 * Describes the entrance addEvent call: Method builds the call name from Base and Config,
 * Setparams passes the CardInParam through unchanged as the body, and Result receives the reply's
 * result field.
 */
using Newtonsoft.Json;

namespace Intelligent.Models
{
    [JsonObject(MemberSerialization.OptIn)]
    public class DeviceEntranceAddEvent : DeviceEntranceBase
    {
        public string Method()
        {
            string mothedname = "addEvent";
            if (!Config.IsUrlContainPath)
            {
                return string.Format("{0}{2}{1}", Base, mothedname, Config.PathSplitStr);
            }
            return mothedname;
        }
        public object Setparams(CardInParam param)
        {
            return param;
        }
        [JsonProperty("result")]
        public string Result { get; set; }

    }
}
