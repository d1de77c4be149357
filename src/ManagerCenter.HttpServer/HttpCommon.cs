/*
 * Shared helpers: whole-file byte read and write, where writing creates the target directory
 * first; JSON encode and decode with Json.NET defaults; and AES encryption of UTF-8 text returned
 * as Base64.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;

namespace HttpCommon
{
    /// <summary>
    /// 文件读写
    /// </summary>
    public class FileHelp
    {
        public static byte[] ReadFileMethod(string path)
        {
            return File.ReadAllBytes(path);
        }

        /// <summary>
        /// 字节写入文件, 目录不存在时创建
        /// </summary>
        public static void Bytes2File(byte[] data, string path)
        {
            // The path needs a directory part: for a bare file name GetDirectoryName returns an
            // empty string and CreateDirectory throws.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, data);
        }
    }

    /// <summary>
    /// JSON 编码(Bianma)与解码(Jiema)
    /// </summary>
    public class FileDeal
    {
        public T FileJiema<T>(string text)
        {
            return JsonConvert.DeserializeObject<T>(text);
        }

        public string FileBianma(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }
    }

    /// <summary>
    /// AES 加密: 密钥为 UTF-8 字节(16/24/32 字节), ECB, PKCS7, 结果为 Base64
    /// </summary>
    public class AesClass
    {
        public static string AesEncrypt(string text, string key)
        {
            using (Aes aes = Aes.Create())
            {
                // Key size is counted in UTF-8 bytes, so it must come to 16, 24 or 32 bytes or the
                // setter throws.
                aes.Key = Encoding.UTF8.GetBytes(key);
                aes.Mode = CipherMode.ECB;
                aes.Padding = PaddingMode.PKCS7;
                byte[] data = Encoding.UTF8.GetBytes(text);
                using (ICryptoTransform encryptor = aes.CreateEncryptor())
                {
                    // ECB uses no IV; PKCS7 pads to 16-byte blocks, so 5 bytes of text encrypt to
                    // 16 bytes, 24 Base64 characters.
                    return Convert.ToBase64String(encryptor.TransformFinalBlock(data, 0, data.Length));
                }
            }
        }
    }
}
