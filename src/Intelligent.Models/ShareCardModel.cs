/*
 * Models the card-ledger calls. CardInfo is one card record, ShareCardGetCardList fetches a page
 * of them, ShareCardUpdateCard carries an update's outcome, ShareCardGetTypeCode<T> lists card
 * types, and GetCardListInParam carries the list query. Each call class gets Base from
 * ShareCardBase and builds its path the same way. When Config.IsUrlContainPath is false the path
 * is Base, Config.PathSplitStr and the action name; when it is true the path is the bare action
 * name. Under OptIn only JsonProperty members cross the wire, while Column attributes decide what
 * CardInfo stores, and the two sets differ.
 */
using MyORM;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Intelligent.Models
{
    /// <summary>
    /// The nullable ints in CardInfo let absent JSON fields and NULL columns stay null instead of
    /// becoming 0.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class CardInfo
    {
        private string cardNo;
        private int? credentialType;
        private string credentialNo;
        private string name;
        private string personCode;
        private string handphone;
        private bool enabled;
        /// <summary>
        /// Storage form of the enabled flag, while the bool enabled field is its JSON form. No code
        /// here converts one into the other, so each is set only when its own side writes it.
        /// </summary>
        private int? enabled_DataBase;
        private int? cardTypeCode;
        private string cardType;
        private int? entranceTypeCode;
        private string note;
        /// <summary>
        /// Free-form user configuration kept as object, so Json.NET reads it as whatever token the
        /// reply holds. It has no Column attribute.
        /// </summary>
        private object config = null;
        private List<CardConfig> cardConfig;

        [Column(CanBeNull = true)]
        [JsonProperty("cardNo")]
        [Mark("卡号")]
        public String CardNo { get { return cardNo; } set { cardNo = value; } }
        [JsonProperty("credentialType")]
        [Mark("人员证件类型")]
        [Column(CanBeNull = true)]
        public int? CredentialType { get { return credentialType; } set { credentialType = value; } }
        [Mark("人员证件号码")]
        [Column(CanBeNull = true)]
        [JsonProperty("credentialNo")]
        public string CredentialNo { get { return credentialNo; } set { credentialNo = value; } }
        [Column(CanBeNull = true)]
        [JsonProperty("name")]
        [Mark("人员姓名")]
        public string Name { get { return name; } set { name = value; } }
        [Mark("人员编码")]
        [Column(CanBeNull = true)]
        [JsonProperty("personCode")]
        public string PersonCode { get { return personCode; } set { personCode = value; } }
        [Mark("手机号码")]
        [Column(CanBeNull = true)]
        [JsonProperty("handphone")]
        public string Handphone { get { return handphone; } set { handphone = value; } }
        /// <summary>
        /// Enabled has JsonProperty but no Column, so the table's Enabled column goes through
        /// Enabled_DataBase below.
        /// </summary>
        [JsonProperty("enabled")]
        [Mark("启用/弃用")]
        public bool Enabled { get { return enabled; } set { enabled = value; } }
        [Column(Name = "Enabled", CanBeNull = true)]
        [Mark("启用/弃用")]
        public int? Enabled_DataBase { get { return enabled_DataBase; } set { enabled_DataBase = value; } }
        [JsonProperty("cardTypeCode")]
        [Mark("cardTypeCode")]
        [Column(CanBeNull = true)]
        public int? CardTypeCode { get { return cardTypeCode; } set { cardTypeCode = value; } }
        [Column(CanBeNull = true)]
        [JsonProperty("cardType")]
        [Mark("cardType")]
        public string CardType { get { return cardType; } set { cardType = value; } }
        /// <summary>
        /// 人员出入分类编码
        /// </summary>
        [Column(CanBeNull = true)]
        [Mark("人员出入分类编码")]
        [JsonProperty("entranceTypeCode")]
        public int? EntranceTypeCode { get { return entranceTypeCode; } set { entranceTypeCode = value; } }
        [Mark("备注")]
        [Column(CanBeNull = true)]
        [JsonProperty("note")]
        public string Note { get { return note; } set { note = value; } }

        [Mark("用户自定义配置")]
        [JsonProperty("config")]
        public object Config { get { return config; } set { config = value; } }

        /// <summary>
        /// CardConfig has neither JsonProperty nor Column, so under OptIn the JSON reader and
        /// writer ignore it.
        /// </summary>
        public List<CardConfig> CardConfig { get { return cardConfig; } set { cardConfig = value; } }
    }

    [JsonObject(MemberSerialization.OptIn)]
    public class ShareCardUpdateCard: ShareCardBase
    {
        private string result;
        /// <summary>
        /// 台账修改方法名
        /// </summary>
        /// <returns></returns>
        public string Method()
        {
            string MethodName = "updateCard";

            // Same branch as the other ledger calls. With a separator of '/', the full form is
            // Base followed by /updateCard, and the short form is just updateCard.
            if (!Config.IsUrlContainPath)
                return string.Format("{0}{2}{1}", Base, MethodName, Config.PathSplitStr);
            else
                return MethodName;
        }
        /// <summary>
        /// 服务器返回信息,取值{success,failed}
        /// </summary>
        [JsonProperty("result")]
        public string Result { get { return result; } set { result = value; } }
    }

    [JsonObject(MemberSerialization.OptIn)]
    public class ShareCardGetCardList : ShareCardBase
    {
        private List<CardInfo> list;

        /// <summary>
        /// 台账获取方法名
        /// </summary>
        /// <returns></returns>
        public string Method()
        {
            string MethodName = "getCardList";

            if (!Config.IsUrlContainPath)
                return string.Format("{0}{2}{1}", Base, MethodName, Config.PathSplitStr);
            else
                return MethodName;
        }

        /// <summary>
        /// 台账获取设置参数方法
        /// </summary>
        /// <returns></returns>
        public object Setparams(GetCardListInParam param)
        {
            // Hands the query object back unchanged as object, leaving serialization to the
            // caller. Its JsonProperty names become the request keys.
            return param;
        }

        /// <summary>
        /// pageSize, page and count are read from the reply fields of those names. count is not
        /// checked against the length of List.
        /// </summary>
        [JsonProperty("pageSize")]
        [Mark("pageSize")]
        public int pageSize { get; set; }
        [Mark("page")]
        [JsonProperty("page")]
        public int page { get; set; }
        [JsonProperty("count")]
        [Mark("count")]
        public int count { get; set; }
        /// <summary>
        /// 返回的台账集合
        /// </summary>
        [JsonProperty("cardList")]
        public List<CardInfo> List { get { return list; } set { list = value; } }
    }

    /// <summary>
    /// T has to implement ITypeCode and have a parameterless constructor so that the reply's
    /// cardType array can be built as a List&lt;T&gt;.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class ShareCardGetTypeCode<T>: ShareCardBase, IGetMethodName<T> where T: ITypeCode,new()
    {
        private List<T> list;
        /// <summary>
        /// 台账类型获取方法名
        /// </summary>
        /// <returns></returns>
        public string Method()
        {
            string MethodName = "getCardTypeCode";

            if (!Config.IsUrlContainPath)
                return string.Format("{0}{2}{1}", Base, MethodName, Config.PathSplitStr);
            else
                return MethodName;
        }

        /// <summary>
        /// 台账类型获取设置参数方法
        /// </summary>
        /// <returns></returns>
        public string Setparams()
        {
            // Null marks that the card-type call sends no parameters.
            return null;
        }
        /// <summary>
        /// 台账类型获取集合,包括 {code,name}
        /// </summary>
        [JsonProperty("cardType")]
        public List<T> List { get { return list; } set { list = value; } }


        /// <summary>
        /// 台账类型获取示例
        /// </summary>
        /// <returns></returns>
        public List<T> GetTestList()
        {
            // Returns an empty list rather than null, so callers can iterate it without a check.
            return new List<T>();
        }
    }

    /// <summary>
    /// Query body for the card list, passed through ShareCardGetCardList.Setparams.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class GetCardListInParam
    {
        [JsonProperty("pageSize")]
        [Mark("pageSize")]
        public int pageSize { get; set; }
        [Mark("page")]
        [JsonProperty("page")]
        public int page { get; set; }
        /// <summary>
        /// TypeCode, ConfigId and Enabled are non-nullable, so they are always sent, as 0, 0 and
        /// false when unset. This class cannot leave one of these filters out.
        /// </summary>
        [JsonProperty("typeCode")]
        [Mark("卡类型编码")]
        public int TypeCode { get; set; }
        [Mark("自定义配置")]
        [JsonProperty("configId")]
        public int ConfigId { get; set; }

        [JsonProperty("enabled")]
        [Mark("启用/弃用")]
        public bool Enabled { get; set; }
    }
}
