/*
 * Request bodies for person calls: looking up houses by credential, binding a person to houses
 * together with their credential holders, and paging a blacklist. All use opt-in JSON, so only
 * properties with JsonProperty are sent. Two classes override ToString and use reflection to log
 * every public property as name=value pairs. UpdateBindingHouse_houseObj exposes one relation code
 * under two JSON names.
 */
using MyORM;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Intelligent.Models
{
    [JsonObject(MemberSerialization.OptIn)]
    public class PersonGetHouseInParam
    {
        /// <summary>
        /// CredentialType is a plain int, so it is always written, including 0. Ignore only has an
        /// effect on a null credentialNo.
        /// </summary>
        [JsonProperty(PropertyName = "credentialType", DefaultValueHandling = DefaultValueHandling.Include, NullValueHandling = NullValueHandling.Ignore), Mark("认证类型编码")]
        public int CredentialType { get; set; }
        [JsonProperty(PropertyName = "credentialNo", DefaultValueHandling = DefaultValueHandling.Include, NullValueHandling = NullValueHandling.Ignore), Mark("证件号码")]
        public string CredentialNo { get; set; }
    }

    [JsonObject(MemberSerialization.OptIn)]
    public class PersonBindingHouseInParam
    {
        /// <summary>
        /// 认证类型编码
        /// </summary>
        [JsonProperty(PropertyName = "credentialType"), Mark("认证类型编码")]
        public int credentialType { get; set; }
        /// <summary>
        /// 证件号码
        /// </summary>
        [JsonProperty(PropertyName = "credentialNo"), Mark("证件号码")]
        public string credentialNo { get; set; }
        /// <summary>
        /// 房屋信息
        /// </summary>
        [JsonProperty(PropertyName = "house"), Mark("house")]
        public List<UpdateBindingHouse_houseObj> house { get; set; }

        /// <summary>
        /// Builds a log line from every public property via reflection, each pair followed by a
        /// comma. A null value prints as empty, and a list prints its type name rather than its
        /// items. For example, credentialType 1 with a null credentialNo gives
        /// credentialType=1,credentialNo=,house=… with a trailing comma.
        /// </summary>
        public override string ToString()
        {
            string finalStr = $"PersonBindingHouseInParam信息:";
            var list=this.GetType().GetProperties();
            foreach(var item in list)
            {
                finalStr+= $"{item.Name}={item.GetValue(this, null)},";
            }
            return finalStr;
        }
    }

    [JsonObject(MemberSerialization.OptIn)]
    public class UpdateBindingHouse_houseObj
    {
        /// <summary>
        /// Shared backing field for houseRelCode and HouseRelCode. Either JSON key sets the same
        /// value, and both keys are written on output with that value.
        /// </summary>
        private int _houseRelCode;
        /// <summary>
        /// 小区编码
        /// </summary>
        [JsonProperty(PropertyName = "villageCode", NullValueHandling = NullValueHandling.Ignore), Mark("villageCode")]
        public string villageCode { get; set; }
        /// <summary>
        /// 楼栋编码
        /// </summary>
        [JsonProperty(PropertyName = "buildingCode"), Mark("buildingCode")]
        public string buildingCode { get; set; }
        /// <summary>
        /// 住户编码
        /// </summary>
        [JsonProperty(PropertyName = "houseCode"), Mark("houseCode")]
        public string houseCode { get; set; }
        
        /// <summary>
        /// 门禁住户唯一关联标识
        /// </summary>
        [JsonProperty(PropertyName = "houseRelCode"), Mark("houseRelCode")]
        public int houseRelCode { get {
                return _houseRelCode;
            }
            set { _houseRelCode = value; }
        }
        /// <summary>
        /// 门禁住户唯一关联标识
        /// </summary>
        [JsonProperty(PropertyName = "HouseRelCode"), Mark("HouseRelCode")]
        public int HouseRelCode { get {
                return _houseRelCode;
            }
            set { _houseRelCode = value; }
        }
        /// <summary>
        /// 住户群体数组
        /// </summary>
        [JsonProperty(PropertyName = "target", NullValueHandling = NullValueHandling.Ignore), Mark("target")]
        public List<UpdateBindingHouse_targetObj> target { get; set; }
    }

    [JsonObject(MemberSerialization.OptIn)]
    public class UpdateBindingHouse_targetObj
    {
        /// <summary>
        /// 认证类型编码
        /// </summary>
        [JsonProperty(PropertyName = "credentialType", NullValueHandling = NullValueHandling.Ignore), Mark("credentialType")]
        public int credentialType { get; set; }
        /// <summary>
        /// 证件号码
        /// </summary>
        [JsonProperty(PropertyName = "credentialNo"), Mark("credentialNo")]
        public string credentialNo { get; set; }
    }


    [JsonObject(MemberSerialization.OptIn)]
    public class PersonGetBlackListInParam
    {
        /// <summary>
        /// These are nullable ints, so Ignore drops any unset field while Include still sends an
        /// explicit 0. For example, eventCode null, pageSize 20 and page 1 serialize to
        /// {"pageSize":20,"page":1}.
        /// </summary>
        [JsonProperty(PropertyName = "eventCode", DefaultValueHandling = DefaultValueHandling.Include, NullValueHandling = NullValueHandling.Ignore), Mark("eventCode")]
        public int? eventCode { get; set; }
        [JsonProperty(PropertyName = "pageSize", DefaultValueHandling = DefaultValueHandling.Include, NullValueHandling = NullValueHandling.Ignore), Mark("pageSize")]
        public int? pageSize { get; set; }
        [JsonProperty(PropertyName = "page", DefaultValueHandling = DefaultValueHandling.Include, NullValueHandling = NullValueHandling.Ignore), Mark("page")]
        public int? page { get; set; }
        /// <summary>
        /// Same reflection dump as the binding class. The example above prints
        /// eventCode=,pageSize=20,page=1, with the null shown as empty.
        /// </summary>
        public override string ToString()
        {
            string finalStr = $"PersonGetBlackListInParam信息:";
            var list = this.GetType().GetProperties();
            foreach (var item in list)
            {
                finalStr += $"{item.Name}={item.GetValue(this, null)},";
            }
            return finalStr;
        }
    }


}
