/*
 * Holds the alarm device route prefix, which subclasses join to their method names.
 */
namespace Intelligent.Models
{
    public class DeviceAlarmBase
    {
        /// <summary>
        /// 设备基础接口地址
        /// </summary>
        public string Base = $"device{Config.PathSplitStr}alarm";
        protected string MethodName;
    }
}
