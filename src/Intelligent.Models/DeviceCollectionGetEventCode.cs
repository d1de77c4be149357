/*
 * Describes the device collection status-code call and the table row its codes are stored in.
 * DeviceCollectionGetEventCode<T> builds the method path from Config and returns a null parameter
 * body. It receives the reply's collectionEventCode array into List as instances of T.
 * CollectionEventTypeCode is one such T, mapped to the CollectionEventTypeCodes table.
 */
using MyORM;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Intelligent.Models
{
    public class DeviceCollectionBase
    {
        protected string MethodName;
        /// <summary>
        /// Path prefix joined with Config.PathSplitStr, which Method() uses only when
        /// Config.IsUrlContainPath is false.
        /// </summary>
        public string Base = $"device{Config.PathSplitStr}collection";
    }



    /// <summary>
    /// 获取安防状态事件表
    /// </summary>
    [Table(Name = "CollectionEventTypeCodes")]
    [JsonObject(MemberSerialization.OptIn)]
    public class CollectionEventTypeCode: ITypeCode
    {
        private int code;
        private string name;
        /// <summary>
        /// Code is the primary key, so each code can appear in the table only once.
        /// </summary>
        [Mark("编码")]
        [Column(IsPrimaryKey = true, CanBeNull = false)]
        [JsonProperty("code")]
        public int Code { get { return code; } set { code = value; } }
        [Mark("名称")]
        [Column(CanBeNull = false)]
        [JsonProperty("name")]
        public string Name { get { return name; } set { name = value; } }
    }

    /// <summary>
    /// 采集状态获取
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class DeviceCollectionGetEventCode<T> : DeviceCollectionBase, IGetMethodName<T> where T : ITypeCode,new()
    {
        private List<T> list;
        /// <summary>
        /// 采集状态获取方法名
        /// </summary>
        /// <returns></returns>
        public string Method()
        {
            // This local variable hides the inherited MethodName field, which stays untouched.
            string MethodName = "getEventCode";

            // When the URL lacks the path, returns Base, then the separator, then the name,
            // because format index 2 sits between 0 and 1. With a separator of '/' that gives
            // device/collection/getEventCode. Otherwise only getEventCode is returned.
            if (!Config.IsUrlContainPath)
                return string.Format("{0}{2}{1}", Base, MethodName, Config.PathSplitStr);
            else
                return MethodName;
        }

        /// <summary>
        /// 采集状态获取,设置参数方法
        /// </summary>
        /// <returns></returns>
        public string Setparams()
        {
            return null;
        }
        /// <summary>
        /// 采集状态列表集合,包括 {code,name}
        /// </summary>
        [JsonProperty("collectionEventCode")]
        public List<T> List { get { return list; } set { list = value; } }

        /// <summary>
        /// 采集状态获取示例
        /// </summary>
        /// <returns></returns>
        public List<T> GetTestList()
        {
            // The new() constraint lets the list be built for any T, and Code and Name are set
            // through the ITypeCode members.
            List<T> data = new List<T>();
            data.Add(new T { Code = 1, Name = "用水设备故障告警" });
            data.Add(new T { Code = 2, Name = "用水设备故障告警消除" });
            data.Add(new T { Code = 3, Name = "用水电池欠压告警" });
            data.Add(new T { Code = 58, Name = "其他采集状态电池欠压告警消除" });
            data.Add(new T { Code = 59, Name = "其他采集状态平台故障告警" });
            data.Add(new T { Code = 60, Name = "其他采集状态平台故障告警消除" });
            return data;
        }
    }

}
