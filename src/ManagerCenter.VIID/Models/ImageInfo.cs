using Newtonsoft.Json;
using Intelligent.Models;

namespace ManagerCenter.VIID.Models
{
    /// <summary>
    /// 图片同步
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class ImageInfo
    {
        /// <summary>
        /// 图像标识
        /// </summary>
        [JsonProperty("ImageID")]
        [MarkAttribute("图像标识")]
        public string ImageID { get; set; }
        /// <summary>
        /// 信息分类
        /// </summary>
        [MarkAttribute("信息分类")]
        [JsonProperty("InfoKind")]
        public string InfoKind{get; set;}
        /// <summary>
        /// 图像来源
        /// </summary>
        [MarkAttribute("图像来源")]
        [JsonProperty("ImageSource")]
        public string ImageSource{get; set;}
        /// <summary>
        /// 来 源视频标识
        /// </summary>
        [MarkAttribute("来 源视频标识")]
        [JsonProperty(PropertyName = ("SourceVideoID"), DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]//可选
        public string SourceVideoID { get; set; }
    }
}
