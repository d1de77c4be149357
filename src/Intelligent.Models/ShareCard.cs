/*
 * Models the request that sets which devices and channels a card is authorized for. ShareCardBase
 * builds the share/card base path once per instance from Config.PathSplitStr, and
 * ShareCardUpdateCardSet turns it into the updateCardSet endpoint name and receives the string
 * result. UpdateCardSetParam carries a card number and type plus a list of CardConfig device-ID
 * and channel pairs. UpdateCardParam carries card fields, several of which are dropped from the
 * JSON when they hold their default value.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Intelligent.Models
{
    /// <summary>
    /// 卡片External参数配置
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class CardConfig
    {
        /// <summary>
        /// 设备ID,采用唯一ID
        /// </summary>
        [JsonProperty("deviceId")]
        [Mark("设备ID")]
        public string DeviceId { get; set; }

        /// <summary>
        /// 通道
        /// </summary>
        [JsonProperty("channel")]
        [Mark("通道")]
        public int Channel { get; set; }
    }



    /// <summary>
    /// 卡类型的编码类型的父类
    /// </summary>
    public class ShareCardBase
    {


        /// <summary>
        /// 卡类型的通配父路径
        /// </summary>
        public string Base = $"share{Config.PathSplitStr}card";

        protected string MethodName;
    }
    /// <summary>
    /// 给卡片添加/设置授权的属性
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class ShareCardUpdateCardSet : ShareCardBase
    {

        /// <summary>
        /// 修改卡片的权限集合
        /// 为指定某卡号和卡片类型添加多对设备ID和视频通道号
        /// </summary>
        /// <returns></returns>
        public string Method()
        {
            // With IsUrlContainPath false and PathSplitStr "/", this returns
            // "share/card/updateCardSet"; with the initial value true, it returns just
            // "updateCardSet".
            string methodName = "updateCardSet";
            if (!Config.IsUrlContainPath)
            {
                // Base was fixed when the object was built, while the separator here is read now,
                // so changing PathSplitStr between the two mixes both values in one path.
                return string.Format("{0}{2}{1}", this.Base, methodName, Config.PathSplitStr);
            }
            else
            {
                return methodName;
            }
        }
        /// <summary>
        /// 返回值
        /// </summary>
        [JsonProperty("result")]
        public string Result { get; set; }

    }


    /// <summary>
    /// 修改卡片的权限集合
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class UpdateCardSetParam
    {
        /// <summary>
        /// 卡号
        /// </summary>
        [JsonProperty("cardNo")]
        [Mark("卡号")]
        public string CardNo { get; set; }

        /// <summary>
        /// 卡类型编码
        /// </summary>
        [JsonProperty("typeCode")]
        [Mark("卡类型编码")]
        public int TypeCode { get; set; }
        /// <summary>
        /// A plain int with default JSON handling, so configId is always written, as 0 when unset.
        /// </summary>
        [JsonProperty("configId")]
        [Mark("卡类型编码")]
        public int ConfigId { get; set; }


        /// <summary>
        /// 若该卡为 授权/立即上报 卡，指定哪些设备能够上报 自定义字段，可同通过用户自定义配置中的key:value实现
        /// </summary>
        [JsonProperty("config"), Mark("用户自定义配置")]
        public List<CardConfig> List { get; set; }



    }


    /// <summary>
    /// 修改卡片的权限集合
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class UpdateCardParam
    {
        /// <summary>
        /// 卡号
        /// </summary>
        [JsonProperty("cardNo")]
        [Mark("卡号")]

        public string CardNo { get; set; }

        /// <summary>
        /// 卡类型编码
        /// </summary>
        [JsonProperty("typeCode")]
        [Mark("卡类型编码")]
        public int TypeCode { get; set; }
        /// <summary>
        /// DefaultValueHandling.Ignore drops the field when it is 0, so a credential type of 0 is
        /// never sent; the null setting has no effect on an int.
        /// </summary>
        [Mark("人员证件类型")]
        [JsonProperty(PropertyName = "credentialType", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public int CredentialType { get; set; }
        /// <summary>
        /// Omitted from the JSON when null; an empty string is still written, because only null is
        /// a string's default.
        /// </summary>
        [Mark("人员证件号码")]
        [JsonProperty(PropertyName = "credentialNo", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public string CredentialNo { get; set; }
        /// <summary>
        /// Same omission rule: absent from the payload when null.
        /// </summary>
        [Mark("人员编码")]
        [JsonProperty(PropertyName = "personCode", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public string PersonCode { get; set; }

        /// <summary>
        /// Also omitted when null, so a note can be left out rather than cleared.
        /// </summary>
        [Mark("备注")]
        [JsonProperty(PropertyName = "note", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public string Note { get; set; }

        /// <summary>
        /// 启用/弃用
        /// </summary>
        [JsonProperty("enabled")]
        [Mark("启用/弃用")]
        public bool Enabled { get; set; }










    }
}
