/*
 * Holds an optional village code for JSON. When the code is null, both ignore settings leave the
 * property out entirely.
 */
using Newtonsoft.Json;

namespace Intelligent.Models
{
    [JsonObject(MemberSerialization.OptIn)]
    public class VillageGetInfoInParam
    {
        /// <summary>
        /// 小区编码
        /// </summary>
        [JsonProperty(PropertyName = "villageCode", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore), Mark("小区编码")]
        public string VillageCode { get; set; }

        /// <summary>
        /// Returns the type's full name, not the village code.
        /// </summary>
        public override string ToString()
        {
            return base.ToString();
        }
    }
}
