using Newtonsoft.Json;


namespace Intelligent.Models
{
    /// <summary>
    /// 门禁验证成功或是失败后，获取人员信息（人员、楼栋、房屋相关内容返回格式需定义成统一格式
    /// </summary>
    [JsonObject(MemberSerialization.OptOut)]
    public class GetInfoReObj
    {

    }
}
