/*
 * Attribute that labels a member with a display text, exposed as both Mark and the inherited
 * Description and returned by ToString.
 */
namespace Intelligent.Models
{
    /// <summary>
    /// 自定义标签 备注描述 包含ToString
    /// </summary>
    public class MarkAttribute : System.ComponentModel.DescriptionAttribute
    {
       

        private string _Mark;
        public string Mark {
            get { return _Mark; }
        }
        public MarkAttribute(string mark) : base(mark) { _Mark = mark; }
        public override string ToString()
        {
            return _Mark;
        }
    }
}
