/*
 * Where a person record came from: city population database, access control, or web collection.
 */
namespace Intelligent.Models
{
    /// <summary>
    /// 人员信息来源
    /// </summary>
    public enum PersoninfoFrom
    {
        [Mark("市局人口库")]
        From1 = 1,

        [Mark("门禁系统")]
        From2 = 2,

        [Mark("网络采集")]
        From3 = 3
    }
}
