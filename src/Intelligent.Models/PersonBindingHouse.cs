/*
 * Result model paired with the method name bindingHouse, in which only the result key is mapped
 * from JSON under OptIn rules.
 */
using Intelligent.Models;
using Newtonsoft.Json;
using System;

namespace Intelligent.Models
{
    [JsonObject(MemberSerialization.OptIn)]
    public class PersonBindingHouse : PersonBase
    {
        public string Method()
        {
            return "bindingHouse";
        }

        /// <summary>
        /// Hands the input back unchanged, typed as object.
        /// </summary>
        public object Setparams(PersonBindingHouseInParam param)
        {
            return param;
        }

        /// <summary>
        /// 人员与房屋绑定结果(true：绑定成功;false：绑定失败)
        /// </summary>
        [JsonProperty("result")]
        public String Result { get; set; }

        /// <summary>
        /// With Result null the text ends empty after the equals sign: PersonBindingHouse信息:
        /// Result=.
        /// </summary>
        public override string ToString()
        {
            string Str = String.Format("PersonBindingHouse信息: Result={0}", Result);
            return Str;
        }
    }
}
