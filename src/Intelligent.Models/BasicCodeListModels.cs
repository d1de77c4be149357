/*
 * Models for a "basic" code-list service: five generic response wrappers, one per level
 * (nationality, province, city, district, street), four request parameter classes, and three
 * table-mapped code entities. Each wrapper reports its remote method path through Method() and
 * carries the returned items in List, whose JSON key names the level; the caller picks the item
 * type T, for example BasicProvinceCodeType. The city, district and street requests each send the
 * code of the level above, and the province request sends no fields at all. Method() reads
 * Config.IsUrlContainPath and Config.PathSplitStr on every call, so a configuration change takes
 * effect on the next path built. The request code is a long, while the province and city entities
 * keep Code as a string, so a value passed between them needs converting.
 */
using System.Collections.Generic;
using MyORM;
using Newtonsoft.Json;

namespace Intelligent.Models
{
    /// <summary>
    /// 根请求
    /// </summary>
    public class Basic_DeviceXXXBase
    {
        /// <summary>
        /// Prefix placed before each wrapper's method name when the path is built with a prefix. It
        /// has no JsonProperty, so the OptIn wrappers leave it out of their JSON.
        /// </summary>
        public string Base = "basic";
    }
    /// <summary>
    /// 民族编码列表
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class GetBasic_NationalityCodeList<T> : Basic_DeviceXXXBase, IGetMethodName<T>
    {
        /// <summary>
        /// Backing store for List. It stays null until List is assigned or a JSON body fills it.
        /// </summary>
        List<T> list;

        /// <summary>
        /// The format puts argument 0 (Base) first, then argument 2 (the separator), then argument
        /// 1 (the name). With a separator of "/", the result is "basic/getNationalityCode". When
        /// Config.IsUrlContainPath is true, only the bare name is returned, with no prefix.
        /// </summary>
        public string Method()
        {
            string methodName = "getNationalityCode";
            if (!Config.IsUrlContainPath)
            {
                return string.Format("{0}{2}{1}", Base, methodName, Config.PathSplitStr);
            }
            else
            {
                return methodName;
            }
        }

        /// <summary>
        /// 类型列表
        /// </summary>
        [JsonProperty("nationality")]
        public List<T> List
        {
            // The getter returns whatever deserialization of the "nationality" array stored. A
            // response without that key leaves the list null, not empty.
            get { return list; }
            set { list = value; }
        }

        /// <summary>
        /// 获取假列表
        /// </summary>
        /// <returns></returns>
        public List<T> GetTestList()
        {
            // The local list hides the field of the same name, so each call returns a new empty
            // list and List keeps its current value.
            List<T> list = new List<T>();
            return list;
        }
    }

    /// <summary>
    /// 省级编码列表
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class GetBasic_ProvinceCodeList<T> : Basic_DeviceXXXBase, IGetMethodName<T>
    {
        List<T> list;

        /// <summary>
        /// This uses the same two-way path rule as the nationality wrapper; the prefixed form is
        /// Base, then the separator, then "getProvinceCode".
        /// </summary>
        public string Method()
        {
            string methodName = "getProvinceCode";
            if (!Config.IsUrlContainPath)
            {
                return string.Format("{0}{2}{1}", Base, methodName, Config.PathSplitStr);
            }
            else
            {
                return methodName;
            }
        }

        /// <summary>
        /// 类型列表
        /// </summary>
        [JsonProperty("province")]
        public List<T> List
        {
            // This is filled from the "province" JSON array. The element type T is chosen by the
            // caller, and BasicProvinceCodeType matches the code/name shape.
            get { return list; }
            set { list = value; }
        }

        /// <summary>
        /// 获取假列表
        /// </summary>
        /// <returns></returns>
        public List<T> GetTestList()
        {
            // Each call returns a fresh empty list and does not touch the List property.
            List<T> list = new List<T>();
            return list;
        }
    }

    /// <summary>
    /// 获取市级编码列表
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class GetBasic_CityCodeList<T> : Basic_DeviceXXXBase, IGetMethodName<T>
    {
        List<T> list;

        /// <summary>
        /// With Config.IsUrlContainPath false, the result is Base, separator and "getCityCode"
        /// joined. With it true, the result is just "getCityCode".
        /// </summary>
        public string Method()
        {
            string methodName = "getCityCode";
            if (!Config.IsUrlContainPath)
            {
                return string.Format("{0}{2}{1}", Base, methodName, Config.PathSplitStr);
            }
            else
            {
                return methodName;
            }
        }

        /// <summary>
        /// 类型列表
        /// </summary>
        [JsonProperty("city")]
        public List<T> List
        {
            // This is bound to the "city" JSON key. A missing key leaves it null.
            get { return list; }
            set { list = value; }
        }

        /// <summary>
        /// 获取假列表
        /// </summary>
        /// <returns></returns>
        public List<T> GetTestList()
        {
            List<T> list = new List<T>();
            return list;
        }
    }

    /// <summary>
    /// 获取区县编码列表
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class GetBasic_DistrictCodeList<T> : Basic_DeviceXXXBase, IGetMethodName<T>
    {
        List<T> list;

        /// <summary>
        /// This uses the same path rule as the other wrappers; only the method name
        /// "getDistrictCode" differs.
        /// </summary>
        public string Method()
        {
            string methodName = "getDistrictCode";
            if (!Config.IsUrlContainPath)
            {
                return string.Format("{0}{2}{1}", Base, methodName, Config.PathSplitStr);
            }
            else
            {
                return methodName;
            }
        }

        /// <summary>
        /// 类型列表
        /// </summary>
        [JsonProperty("district")]
        public List<T> List
        {
            // This is bound to the "district" JSON key.
            get { return list; }
            set { list = value; }
        }

        /// <summary>
        /// 获取假列表
        /// </summary>
        /// <returns></returns>
        public List<T> GetTestList()
        {
            List<T> list = new List<T>();
            return list;
        }
    }

    /// <summary>
    /// 获取街道编码列表
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class GetBasic_StreetCodeList<T> : Basic_DeviceXXXBase, IGetMethodName<T>
    {
        List<T> list;

        /// <summary>
        /// The prefixed form is Base, separator and "getStreetCode"; otherwise the bare name is
        /// returned.
        /// </summary>
        public string Method()
        {
            string methodName = "getStreetCode";
            if (!Config.IsUrlContainPath)
            {
                return string.Format("{0}{2}{1}", Base, methodName, Config.PathSplitStr);
            }
            else
            {
                return methodName;
            }
        }

        /// <summary>
        /// 类型列表
        /// </summary>
        [JsonProperty("street")]
        public List<T> List
        {
            // This is bound to the "street" JSON key.
            get { return list; }
            set { list = value; }
        }

        /// <summary>
        /// 获取假列表
        /// </summary>
        /// <returns></returns>
        public List<T> GetTestList()
        {
            List<T> list = new List<T>();
            return list;
        }
    }

    /// <summary>
    /// 获取省级编码请求
    /// </summary>
    [JsonObject(MemberSerialization = MemberSerialization.OptIn)]
    public class GetBasicProvinceCodeInParam
    {
    }

    /// <summary>
    /// 获取市级编码请求
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class GetBasicCityCodeInParam
    {
        /// <summary>
        /// 省编码
        /// </summary>
        [JsonProperty(PropertyName = "code")]
        [Mark("省编码")]
        public long code { get; set; }

        /// <summary>
        /// 转换成str
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // This builds a log text by reflection: each public property is appended as Name=Value
            // followed by a comma. For example, code 37 gives "GetBasicCityCodeInParam信息:code=37,"
            // with the trailing comma kept.
            var str = "GetBasicCityCodeInParam信息:";
            // Because it uses reflection, properties added later are included without editing this
            // method. Their order follows GetProperties, which does not promise declaration order.
            var properties = this.GetType().GetProperties();
            foreach (var property in properties)
            {
                // String.Format writes a null value as empty text, and each pass creates a new
                // concatenated string.
                str += string.Format("{0}={1},", property.Name, property.GetValue(this, null));
            }
            return str;
        }
    }

    /// <summary>
    /// 获取区县编码请求
    /// </summary>
    [JsonObject(MemberSerialization = MemberSerialization.OptIn)]
    public class GetBasicDistrictCodeInParam
    {
        /// <summary>
        /// 市编码
        /// </summary>
        [JsonProperty(PropertyName = "code")]
        [Mark("市编码")]
        public long code { get; set; }

        /// <summary>
        /// 转换成str
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // This uses the same reflection walk as the city request. A city code of 0, the
            // default for an unset long, shows as "code=0,".
            var str = "GetBasicDistrictCodeInParam信息:";
            var properties = this.GetType().GetProperties();
            foreach (var property in properties)
            {
                str += string.Format("{0}={1},", property.Name, property.GetValue(this, null));
            }
            return str;
        }
    }

    /// <summary>
    /// 获取街道编码请求
    /// </summary>
    [JsonObject(MemberSerialization = MemberSerialization.OptIn)]
    public class GetBasicStreetCodeInParam
    {
        /// <summary>
        /// 县编码
        /// </summary>
        [JsonProperty(PropertyName = "code")]
        [Mark("县编码")]
        public long code { get; set; }

        /// <summary>
        /// 转换成str
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // This uses the same Name=Value walk. Only code exists here, so the output is the
            // prefix plus one "code=…," pair.
            var str = "GetBasictStreetCodeInParam信息:";
            var properties = this.GetType().GetProperties();
            foreach (var property in properties)
            {
                str += string.Format("{0}={1},", property.Name, property.GetValue(this, null));
            }
            return str;
        }
    }

    /// <summary>
    /// 枚举实体
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    [Table(Name = "AlvebexBasicSourceCodeTypes")]
    public class SourceCodeType : ITypeCode
    {
        /// <summary>
        /// 编码
        /// </summary>
        [JsonProperty(PropertyName = "code")]
        [Column(IsPrimaryKey = true, CanBeNull = false)]
        [Mark("编码")]
        public int Code { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        [Column(CanBeNull = false)]
        [Mark("来源名称")]
        public string Name { get; set; }
    }

    /// <summary>
    /// 省份编码
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    [Table(Name = "AlvebexBasicProvinceCodeTypes")]
    public class BasicProvinceCodeType
    {
        /// <summary>
        /// 编码
        /// </summary>
        [JsonProperty(PropertyName = "code")]
        [Column(IsPrimaryKey = true, CanBeNull = false)]
        [Mark("编码")]
        public string Code { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        [Column(CanBeNull = false)]
        [Mark("名称")]
        public string Name { get; set; }

    }

    /// <summary>
    /// 城市编码
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    [Table(Name = "AlvebexBasicCityCodeTypes")]
    public class BasicCityCodeType
    {
        /// <summary>
        /// 编码
        /// </summary>
        [JsonProperty(PropertyName = "code")]
        [Column(IsPrimaryKey = true, CanBeNull = false)]
        [Mark("编码")]
        public string Code { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        [Column(CanBeNull = false)]
        [Mark("名称")]
        public string Name { get; set; }

    }
}
