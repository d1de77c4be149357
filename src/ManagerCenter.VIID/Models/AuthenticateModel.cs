using System;

namespace ManagerCenter.VIID.Models
{
    /// <summary>
    /// 鉴权报文体
    /// </summary>
    public class AuthenticateModel
    {
        public String pszNonce { get; set; }//鉴权服务器下发的nonce字符串
        public String pszCNonce { get; set; }//客户端nonce字符串
        public String pszUser { get; set; }//用户帐号
        public String pszRealm { get; set; }//鉴权服务器下发的信任域字符串
        public String pszPass { get; set; }//用户帐号密码
        public String pszAlg { get; set; }//鉴权采用的算法
        /// <summary>
        /// Sent as nc; the same nonce with a repeated count may be rejected as a replay.
        /// </summary>
        public String szNonceCount { get; set; }//9位16进制，客户端本地计数器，用于反重放攻击

        /// <summary>
        /// Defaults to POST and takes part in HA2, so it must match the real request method.
        /// </summary>
        public String pszMethod { get { return this._pszMethod; } set { this._pszMethod = value; } }//请求报文方法,GET或POST
        public String pszQop { get; set; }//保护质量，如auth
        public String pszURI { get; set; }//访问uri
        public String HA1 { get; set; }
        public String HA2 { get; set; }
        public String Response { get; set; }
        public String opaque { get; set; }// opaque字符串
        private String _pszMethod = "POST";
        public AuthenticateModel()
        {
            
        }

        /// <summary>
        /// algorithm="MD5" comes before qop, and qop is quoted as "auth"; Response must be filled
        /// in before this is read.
        /// </summary>
        public String GetAuthorizationStr
        {
            get
            {
                return string.Format("Digest username=\"{0}\",realm=\"{1}\",nonce=\"{2}\",uri=\"{3}\",algorithm=\"MD5\",qop=\"auth\",nc=\"{4}\",cnonce=\"{5}\",response=\"{6}\",opaque=\"{7}\"", pszUser, pszRealm, pszNonce, pszURI, szNonceCount, pszCNonce, Response, opaque);
            }
        }

        /// <summary>
        /// RFC 2617: HA1 = MD5(user:realm:password), HA2 = MD5(method:uri),
        /// Response = MD5(HA1:nonce:nc:cnonce:qop:HA2), lower-case hex
        /// </summary>
        public void  CalResponseStr()
        {
            HA1 = Md5Hex(pszUser + ":" + pszRealm + ":" + pszPass);
            HA2 = Md5Hex(pszMethod + ":" + pszURI);
            Response = Md5Hex(HA1 + ":" + pszNonce + ":" + szNonceCount + ":" + pszCNonce + ":" + pszQop + ":" + HA2);
        }

        private static String Md5Hex(String text)
        {
            using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
            {
                byte[] hash = md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(text));
                return BitConverter.ToString(hash).Replace("-", "").ToLowerInvariant();
            }
        }
    }
}
