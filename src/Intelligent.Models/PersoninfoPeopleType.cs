/*
 * Category of person: registered residents, people who came to Shanghai, or people from abroad.
 */
namespace Intelligent.Models
{
    /// <summary>
    /// 人员类型
    /// </summary>
    public enum PersoninfoPeopleType
    {
        [Mark("户籍人员")]
        Type1 = 1,

        [Mark("来沪人员")]
        Type2 = 2,

        [Mark("境外人员")]
        Type3 = 3
    }
}
