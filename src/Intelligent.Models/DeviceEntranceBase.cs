/*
 * Holds the entrance device route prefix, which entrance call classes join to their method names.
 */
namespace Intelligent.Models
{
    public class DeviceEntranceBase
    {
        /// <summary>
        /// 设备基础接口地址
        /// </summary>
        public string Base = $"device{Config.PathSplitStr}entrance";
        protected string MethodName;
    }
}
