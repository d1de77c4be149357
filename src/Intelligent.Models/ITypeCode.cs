/*
 * A code-and-name pair whose attributes mark Code as the primary key and expose both members as
 * JSON fields named code and name.
 */
namespace Intelligent.Models
{
    /// <summary>
    /// 包含编码和名称的接口
    /// </summary>
    [Newtonsoft.Json.JsonObject(Newtonsoft.Json.MemberSerialization.OptIn)]
    public interface ITypeCode
    {
        [Newtonsoft.Json.JsonProperty("code")]
        [MyORM.Column(IsPrimaryKey = true, CanBeNull = false)]
        [Mark("编码")]
        int Code { get; set; }

        [Newtonsoft.Json.JsonProperty("name")]
        [MyORM.Column(CanBeNull = false)]
        [Mark("名称")]
        string Name { get; set; }
    }
}
