/*
 * HandleBase supplies the "handle" path segment that HandleGetStateCode<T> prepends to its call
 * name when Config.IsUrlContainPath is false. HandleGetStateCode<T> takes the "stateCode" array
 * into List for any T that implements ITypeCode and has a parameterless constructor. GetTestList
 * builds sample entries of that same type without needing a reply.
 */
using System;
using System.Collections.Generic;
using MyORM;
using Newtonsoft.Json;

namespace Intelligent.Models
{
    /// <summary>
    ///  处置类型
    /// </summary>
    public class HandleBase
    {
        /// <summary>名称数组</summary>
        protected string MethodName;

        /// <summary>
        /// 基地址
        /// </summary>
        public string Base = String.Format("handle", Config.PathSplitStr);
    }

    /// <summary>获取处置类型 事件的处理状态</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class HandleGetStateCode<T> : HandleBase, IGetMethodName<T> where T : ITypeCode, new()
    {
        /// <summary>
        /// 返回方法名
        /// </summary>
        /// <returns></returns>
        public string Method()
        {
            string name = "getStateCode";
            if (!Config.IsUrlContainPath)
            {
                // The placeholders run 0, 2, 1, so the separator lands between Base and name. With
                // a separator of "/" this gives "handle/getStateCode"; when the flag is true the
                // bare name is returned instead.
                return String.Format("{0}{2}{1}", Base, name, Config.PathSplitStr);
            }
            else
            {
                return name;
            }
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
        /// 处理状态类型 code name
        /// </summary>
        [JsonProperty("stateCode")]
        public List<T> List { get; set; }

        /// <summary>
        /// 测试数据返回
        /// </summary>
        /// <returns></returns>
        public List<T> GetTestList()
        {

            return new List<T>()
            {
                new T(){Code=1,Name="处置开始"},
                new T(){Code=2,Name="处置中"},
                new T(){Code=3,Name="结束处置"}
            };
        }
    }
}
