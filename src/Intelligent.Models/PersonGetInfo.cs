/*
 * Wraps the detailed person record under the personInfo key for the method name getInfo. ToString
 * prints its public properties by reflection.
 */
using Intelligent.Models;
using Newtonsoft.Json;
using System;
using System.Reflection;

namespace Intelligent.Models
{
    [JsonObject(MemberSerialization.OptIn)]
    public class PersonGetInfo : PersonBase
    {
        public string Method()
        {
            return "getInfo";
        }

        public object Setparams(PersonGetInfoInParam param)
        {
            return param;
        }


        /// <summary>
        /// 人员详细信息
        /// </summary>
        [JsonProperty("personInfo")]
        public PersonGetInfoOutParam_Detailed PersonDetailed { get; set; }

        public override string ToString()
        {
            string Str = String.Format("PersonGetInfo信息:");
            // GetProperties finds only PersonDetailed here, because Base and MethodName are
            // fields. The text becomes PersonGetInfo信息:PersonDetailed=<the record's own ToString>,
            // with a trailing comma, or PersonDetailed=, when the record is null.
            PropertyInfo[] PropertyInfos = this.GetType().GetProperties();//获取类中所有的属性
            foreach (PropertyInfo Propertyinfo in PropertyInfos)
            {
                Str += String.Format("{0}={1},", Propertyinfo.Name, Propertyinfo.GetValue(this, null));
            }
            return Str;
        }
    }
}
