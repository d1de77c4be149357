/*
 * Maps device type codes to names: the enum value is the two-digit code, typeName gives a display
 * name and IsUnitDevice marks types 2, 3 and 4.
 */
namespace ManagerCenter.Data
{
    /// <summary>
    /// 设备类型: 类型的整数值就是设备编号 EQUIP_NUMBER 开头的两位类型码
    /// </summary>
    public class Device
    {
        public enum Type
        {
            管理主机 = 1,
            门口主机 = 2,
            Indoor = 3,
            密码模式 = 4,
            窄带机 = 5
        }

        public Type type { get; set; }

        /// <summary>显示名称</summary>
        public string typeName
        {
            // Indoor gets a Chinese label; other values use the enum name, and a code with no
            // member, such as (Type)9, prints as 9.
            get { return type == Type.Indoor ? "室内机" : type.ToString(); }
        }

        public int itype
        {
            get { return (int)type; }
        }

        /// <summary>
        /// 是否是装在楼栋单元里的设备(编号带栋号和单元号)
        /// </summary>
        public bool IsUnitDevice()
        {
            return type == Type.门口主机 || type == Type.密码模式 || type == Type.Indoor;
        }
    }
}
