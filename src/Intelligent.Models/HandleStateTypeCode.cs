/*
 * Maps a numeric code and its name to the HandleStateTypeCodes table and to JSON "code" and
 * "name". Implementing ITypeCode lets it serve as T in HandleGetStateCode<T>.
 */
using MyORM;
using Newtonsoft.Json;

namespace Intelligent.Models
{
    /// <summary>
    /// 通用处置类型
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    [Table(Name = "HandleStateTypeCodes")]
    public class HandleStateTypeCode : ITypeCode
    {
        #region 数据表映射
        [Mark("编码")]
        [JsonProperty("code")]
        [Column(IsPrimaryKey = true, CanBeNull = false)]
        public int Code { get; set; }

        [Mark("名称")]
        [JsonProperty("name")]
        [Column(CanBeNull = false)]
        public string Name { get; set; }
        #endregion
    }
}
