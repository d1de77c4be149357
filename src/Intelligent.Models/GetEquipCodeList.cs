/*
 * Describes the getEquipCode request and its reply. Method and Setparams supply the call name and
 * a null parameter string, Newtonsoft fills List from the reply's "equip" array, and GetTestList
 * offers fixed sample entries without any reply.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Intelligent.Models
{
    /// <summary>
    /// 获取应急处置装备
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class GetEquipCodeList : IGetMethodName<EquipCode>
    {
        #region Model
        public string Method()
        {
            return "getEquipCode";
        }
        /// <summary>
        /// 设置参数（避免容错必须的init(args) 参数为null异常的问题）
        /// </summary>
        /// <returns></returns>
        public string Setparams()
        {
            return null;
        }

        /// <summary>
        /// 装备列表
        /// </summary>
        [JsonProperty("equip")]
        public List<EquipCode> List { get; set; }
        #endregion

        /// <summary>
        /// 自定义返回模拟list数据
        /// </summary>
        /// <returns></returns>
        public List<EquipCode> GetTestList()
        {

            // Builds a fresh three-item list on each call and does not set List, so the sample
            // data reaches List only if a caller assigns it.
            return new List<EquipCode>()
            {
                new EquipCode{ID=1,Name="六件套"},new EquipCode{ID=2,Name="微型消防站"},new EquipCode{ID=3,Name="其他装备"}
            };
        }
    }

}
