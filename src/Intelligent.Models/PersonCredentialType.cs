/*
 * Personal document type codes, such as 111 for an identity card or 990 for other. Member names
 * follow their codes, except Type01, which carries 111.
 */
namespace Intelligent.Models
{
    public enum PersonCredentialType
    {
        [Mark("身份证")]
        Type01 = 111,

        [Mark("军官证")]
        Type114 = 114,

        [Mark("临时出入证")]
        Type153 = 153,

        [Mark("工作证")]
        Type131 = 131,

        [Mark("港澳同胞回乡证")]
        Type516 = 516,

        [Mark("台湾居民来往大陆通行证")]
        Type511 = 511,

        [Mark("普通护照")]
        Type414 = 414,

        [Mark("外国人居留证")]
        Type554 = 554,

        [Mark("其它")]
        Type990 = 990
    }
}
