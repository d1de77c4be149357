/*
 * Holds code tables mapped to database tables by MyORM attributes and to JSON by Newtonsoft opt-in
 * serialization, together with the static Config switches read by the endpoint-name methods across
 * these models. GetBasic_SourceCodeList<T> follows the code-list query pattern: Method builds the
 * endpoint name from Config and the inherited Base, List receives the JSON source array, and
 * GetTestList returns local samples. CardTypeCode and CertifiedTypeCode implement ITypeCode, so
 * either can serve as T there. The other code classes share the Code and Name shape without the
 * interface, and every code class here uses Code as its primary key.
 */
using Intelligent.Models;
using MyORM;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Intelligent.Models
{
    /// <summary>
    /// 卡类型的编码列表
    /// <para>
    /// POST : cardMgr/Basic_Device_getCardTypeCode
    /// </para>
    /// </summary>
    [TableAttribute(Name = "AlvebexCardTypeCodes")]
    [JsonObject(MemberSerialization.OptIn)]
    public class CardTypeCode : ITypeCode
    {
        /// <summary>
        /// 编码
        /// </summary>
        [ColumnAttribute(IsPrimaryKey = true, CanBeNull = false), Mark("编码")]
        [JsonProperty("code")]
        public int Code { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [ColumnAttribute(CanBeNull = false), Mark("名称")]
        [JsonProperty("name")]
        public string Name { get; set; }


        /// <summary>
        /// 备注
        /// </summary>
        [ColumnAttribute(CanBeNull = true), Mark("说明")]
        [JsonProperty("note")]
        public string Note { get; set; }

    }
    /// <summary>
    /// Process-wide mutable statics. Each Method call reads their current values, whereas
    /// ShareCardBase copies PathSplitStr into Base at construction, so a change reaches existing
    /// instances only partly. IsUrlContainPath starts true, so by default method names come back
    /// bare.
    /// </summary>
    public class Config
    {

        /// <summary>
        /// 路径分割串
        /// </summary>
        public static string PathSplitStr = "/";
        /// <summary>
        /// 设备控制器method是否在url中，如果不是，有些设备接口但是必须是method,depId=1&&id=2
        /// </summary>
        public static bool IsUrlContainPath = true;
    }
    /// <summary>
    /// 获取采集数据来源编码
    /// <para>
    /// POST : device/getSourceCode
    /// </para>
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class GetBasic_SourceCodeList<T> : Basic_DeviceXXXBase, IGetMethodName<T> where T : ITypeCode, new()
    {

        /// <summary>
        /// With IsUrlContainPath false and PathSplitStr "/", this gives the inherited Base +
        /// "/getSourceCode"; with the default true, only "getSourceCode".
        /// </summary>
        public string Method()
        {
            string methodName = "getSourceCode";
            if (!Config.IsUrlContainPath)
            {
                return string.Format("{0}{2}{1}", this.Base, methodName, Config.PathSplitStr);

            }
            else
            {
                return methodName;
            }
        }


        /// <summary>
        /// Bound to the JSON field source; null until deserialization sets it.
        /// </summary>
        [JsonProperty("source")]
        public List<T> List { get; set; }

        /// <summary>
        /// Returns five sample sources built fresh on each call, added out of code order (2, 4, 3,
        /// 101, 10000), so a caller that needs them sorted must sort them itself.
        /// </summary>
        public List<T> GetTestList()
        {
            var list = new List<T>();
            // Each entry goes through the parameterless constructor and then ITypeCode's Code and
            // Name setters, which is why T carries both the new() and ITypeCode constraints.
            list.Add(
                new T()
                {
                    Code = 2,
                    Name = "网络采集"
                }
            );
            list.Add(
                new T()
                {
                    Code = 4,
                    Name = "人工上报"
                }
            );
            list.Add(
                new T()
                {
                    Code = 3,
                    Name = "其他"
                }
            );
            list.Add(
                new T()
                {
                    Code = 101,
                    Name = "紧急报警系统"
                }
            );
            list.Add(
                new T()
                {
                    Code = 10000,
                    Name = "上级系统"
                }
            );
            return list;
        }
    }



    /// <summary>
    /// 报警事件类型编码
    /// </summary>
    [TableAttribute(Name = "AlarmEventTypeCodes")]
    [JsonObject(MemberSerialization.OptIn)]
    public class AlarmEventTypeCode
    {
        /// <summary>
        /// 编码
        /// </summary>
        [ColumnAttribute(IsPrimaryKey = true, CanBeNull = false), Mark("编码"), JsonProperty("code")]
        public int Code { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [ColumnAttribute(CanBeNull = false), Mark("名称"), JsonProperty("name")]
        public string Name { get; set; }

    }

    /// <summary>
    /// 卡片类型
    /// </summary>
    [TableAttribute(Name = "CertifiedTypeCodes")]
    [JsonObject(MemberSerialization.OptIn)]
    public class CertifiedTypeCode : ITypeCode
    {

        /// <summary>
        /// 编码
        /// </summary>
        [ColumnAttribute(IsPrimaryKey = true, CanBeNull = false), Mark("编码")]
        [JsonProperty("code")]
        public int Code { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [ColumnAttribute(CanBeNull = false), Mark("名称")]
        [JsonProperty("name")]
        public string Name { get; set; }

    }

    /// <summary>
    /// 车辆停车类型编码
    /// </summary>
    [TableAttribute(Name = "ParkingEventTypeCodes")]
    [JsonObject(MemberSerialization.OptIn)]
    public class ParkingEventTypeCode
    {

        /// <summary>
        /// 编码
        /// </summary>
        [ColumnAttribute(IsPrimaryKey = true, CanBeNull = false), Mark("编码")]
        [JsonProperty("code")]
        public int Code { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [ColumnAttribute(CanBeNull = false), Mark("名称")]
        [JsonProperty("name")]
        public string Name { get; set; }
    }


    /// <summary>
    /// 抓拍事件类型编码
    /// </summary>
    [TableAttribute(Name = "SnapEventTypeCodes")]
    [JsonObject(MemberSerialization.OptIn)]
    public class SnapEventTypeCode
    {
        /// <summary>
        /// 编码
        /// </summary>
        [ColumnAttribute(IsPrimaryKey = true, CanBeNull = false), Mark("编码"), JsonProperty("code")]
        public int Code { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [ColumnAttribute(CanBeNull = false), Mark("名称"), JsonProperty("name")]
        public string Name { get; set; }

    }

    /// <summary>
    /// 车牌颜色类型编码
    /// </summary>
    [TableAttribute(Name = "PlateColorTypeCodes")]
    [JsonObject(MemberSerialization.OptIn)]
    public class PlateColorTypeCode
    {


        /// <summary>
        /// 编码
        /// </summary>
        [ColumnAttribute(IsPrimaryKey = true, CanBeNull = false), JsonProperty("code"), Mark("编码")]
        public int Code { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [ColumnAttribute(CanBeNull = false), JsonProperty("name"), Mark("名称")]
        public string Name { get; set; }

    }

    /// <summary>
    /// 车牌类型编码
    /// </summary>
    [TableAttribute(Name = "PlateInfos")]
    [JsonObject(MemberSerialization.OptIn)]
    public class PlateInfo
    {

        /// <summary>
        /// 编码
        /// </summary>
        [ColumnAttribute(IsPrimaryKey = true, CanBeNull = false), JsonProperty("code"), Mark("编码")]
        public int Code { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [ColumnAttribute(CanBeNull = false), JsonProperty("name"), Mark("名称")]
        public string Name { get; set; }

    }
}
