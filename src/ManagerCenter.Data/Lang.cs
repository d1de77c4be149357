/*
 * Looks up UI text by key from the resources named after ResxEdit.Lang; a missing key yields null.
 */
using System.Resources;

namespace ResxEdit
{
    /// <summary>界面文字资源(Lang.resx)</summary>
    public class Lang
    {
        private static readonly ResourceManager resources = new ResourceManager(typeof(Lang));

        public static string ReadResxBystrKey(string strKey)
        {
            return resources.GetString(strKey);
        }
    }
}
