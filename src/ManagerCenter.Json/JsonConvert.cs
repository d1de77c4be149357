using System;
using System.Linq;
using System.Text;
using System.Runtime.Serialization.Json;
using System.IO;
using System.Text.RegularExpressions;

namespace ManagerCenter.Json
{
    /// <summary>
    /// 使用第三方JSON类库，由于.Net 2.0无法直接应用，在此复写
    /// </summary>
    public class JsonConvert
    {
        /// <summary>
        /// 将一个object对象序列化，返回一个json格式的字符串。在这里添加对json特殊字符的串换化。
        /// </summary>
        /// <param name="obj">object对象</param>
        /// <returns>json格式的字符串</returns>
        public static string SerializeObject(object obj)
        {
            try
            {
                // T is object here, but Obj2Json takes the contract from the runtime type, so a
                // null obj throws at GetType before anything is written.
                string jsonString = Obj2Json<object>(obj);
                return jsonString.Replace("\\/", "/")
                    .Replace("\\u000d", "\\r")
                    .Replace("\\u000a", "\\n");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 反序列化一个json字符串，返回一个object对象，可强制转换到实际的类型
        /// </summary>
        /// <param name="p">需要反序列化的JSON字符串</param>
        /// <param name="type">指定反序化的类型</param>
        /// <returns></returns>
        public static object DeserializeObject(string p, Type type)
        {
            // A bare "/" becomes "\/" again, so that "/Date(..)/" from SerializeObject reads as a
            // date; escape pairs such as "\/", "\\" and "\n" stay as they are.
            string entityJson = Regex.Replace(p, @"\\.|/", m => m.Value == "/" ? "\\/" : m.Value);
            return Json2Obj(entityJson, type);
        }
        /// <summary>
        /// 反序列化一个json字符串，返回一个指定类型的对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="p"></param>
        /// <returns></returns>
        public static T DeserializeObject<T>(string p)
        {
            // Same input rewriting as the non-generic overload; keep the two in step.
            string entityJson = Regex.Replace(p, @"\\.|/", m => m.Value == "/" ? "\\/" : m.Value);
            return Json2Obj<T>(entityJson);
        }

        /// <summary>
        /// 将一个object对象序列化，返回一个json格式的字符串
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="data"></param>
        /// <returns></returns>
        private static string Obj2Json<T>(T data)
        {
            //创建序列化对象   
            var json = new DataContractJsonSerializer(data.GetType());
            // ToArray copies only the bytes written, which are then decoded as UTF-8.
            using (var stream = new MemoryStream())
            {
                //序列化对象  
                json.WriteObject(stream, data);
                //创建字符串  
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }

        /// <summary>
        /// 反序列化一个json字符串，返回一个object对象，可强制转换到实际的类型
        /// </summary>
        /// <param name="json"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        private static object Json2Obj(string json, Type type)
        {
            // The text is encoded as UTF-8, the same encoding Obj2Json decodes with.
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(json)))
            {
                var serializer = new DataContractJsonSerializer(type);
                return serializer.ReadObject(stream);
            }
        }
        /// <summary>
        /// 应用于强类型对象反序列
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="json"></param>
        /// <returns></returns>
        public static T Json2Obj<T>(string json)
        {
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(json)))
            {
                var serializer = new DataContractJsonSerializer(typeof(T));
                return (T)serializer.ReadObject(stream);
            }
        }
    }
}
