/*
 * Numeric credential codes, from card and biometric recognition to phone, QR, RFID and GPS checks,
 * plus 101 for a management-machine unlock. FangkeSendRecord and UnlockRecord keep these codes as
 * ints and label them through EnumHelper.
 */
namespace Intelligent.Models
{
    public enum CredentialType
    {
        [Mark("IC卡识别")]
        Type01 = 1,

        [Mark("人脸识别")]
        Type02 = 2,

        [Mark("指纹识别")]
        Type03 = 3,

        [Mark("掌纹识别")]
        Type04 = 4,

        [Mark("虹膜识别")]
        Type05 = 5,

        [Mark("静脉识别")]
        Type06 = 6,

        [Mark("其他识别")]
        Type07 = 7,

        [Mark("手机认证")]
        Type08 = 8,

        [Mark("二维码认证")]
        Type09 = 9,

        [Mark("RFID认证")]
        Type10 = 10,

        [Mark("GPS认证")]
        Type11 = 11,

        [Mark("其他认证")]
        Type12 = 12,

        [Mark("管理机开锁")]
        Type101 = 101,
    }
}
