/*
 * Registers this device with the platform in two rounds. Operate_Unauthorized posts the register
 * body with no credentials, so the platform answers with a challenge. Operate_Authenticate takes
 * that challenge header, reads realm, nonce, qop and opaque from it, and has AuthenticateModel
 * build a digest Authorization value. It then posts the same body again with that value. Both
 * rounds go through PostRegister, which sends a ParamRegister holding Config.VIID_ID and returns a
 * MyHttpResponse even for error statuses. Config.RegisterFlag is set only by the second round.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using ManagerCenter.IO;
using ManagerCenter.VIID.Http;
using ManagerCenter.VIID.Models;
using Newtonsoft.Json;

namespace ManagerCenter.VIID.Sv
{
    /// <summary>
    /// 平台注册: 先不带鉴权注册取得摘要鉴权挑战, 再带 Authorization 注册
    /// </summary>
    public class RegisterHelper_MyHttp
    {
        /// <summary>
        /// 不带鉴权注册, 应答中带 WWW-Authenticate 挑战
        /// </summary>
        public MyHttpResponse Operate_Unauthorized()
        {
            return PostRegister(null);
        }

        /// <summary>
        /// 按摘要鉴权挑战计算应答后再次注册, 平台应答成功时置 Config.RegisterFlag
        /// </summary>
        public void Operate_Authenticate(string authenticateHeader)
        {
            // A missing or non-digest challenge is logged and ends the call without touching
            // Config.RegisterFlag, so any earlier value stays. This covers a first round that
            // failed and came back with status 0.
            if (authenticateHeader == null || !authenticateHeader.TrimStart().StartsWith("Digest", StringComparison.OrdinalIgnoreCase))
            {
                LogWrite.Add_log_common("注册失败, 平台没有摘要鉴权挑战: " + authenticateHeader);
                return;
            }
            // Parameters absent from the header come through as null from Param. The client nonce
            // is a fresh 32-hex-digit GUID on each call, and the nonce count stays at 00000001.
            // Method and URI name the same POST to Config.RegisterStr that PostRegister sends.
            AuthenticateModel model = new AuthenticateModel()
            {
                pszUser = Config.VIID_Account,
                pszPass = Config.VIID_Pwd,
                pszRealm = Param(authenticateHeader, "realm"),
                pszNonce = Param(authenticateHeader, "nonce"),
                pszQop = Param(authenticateHeader, "qop"),
                opaque = Param(authenticateHeader, "opaque"),
                pszCNonce = Guid.NewGuid().ToString("N"),
                szNonceCount = "00000001",
                pszMethod = "POST",
                pszURI = Config.RegisterStr
            };
            model.CalResponseStr();
            MyHttpResponse response = PostRegister(model.GetAuthorizationStr);
            // Only an exact 200 counts as registered. Any other status clears the flag, including
            // 0 when the request never got an HTTP reply.
            Config.RegisterFlag = response.StatusCode == (int)HttpStatusCode.OK;
            LogWrite.Add_log_common(string.Format("注册{0}: {1} {2}", Config.RegisterFlag ? "成功" : "失败", response.StatusCode, response.Body));
        }

        /// <summary>
        /// The first match of name= takes either a quoted value (group 2) or an unquoted run up to
        /// a comma or whitespace (group 3). Only one of the two groups matches, so joining them
        /// gives the value. For example, in Digest realm="viid", qop=auth, "realm" gives viid and
        /// "qop" gives auth. A quoted empty value gives "" and a missing name gives null.
        /// </summary>
        private static string Param(string header, string name)
        {
            Match m = Regex.Match(header, name + "=(\"([^\"]*)\"|([^,\\s]*))", RegexOptions.IgnoreCase);
            return m.Success ? m.Groups[2].Value + m.Groups[3].Value : null;
        }

        /// <summary>
        /// The default result has StatusCode 0, a null Body and empty headers. It is returned as-is
        /// when any exception is caught, such as a refused connection or a timeout. A null
        /// authorization leaves the header off for the first round.
        /// </summary>
        private static MyHttpResponse PostRegister(string authorization)
        {
            ParamRegister param = new ParamRegister()
            {
                RegisterObject = new ParamRegister.ParamRegisterObject() { DeviceID = Config.VIID_ID }
            };
            MyHttpResponse result = new MyHttpResponse();
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Config.VIID_HttpBase + Config.RegisterStr);
                request.Method = "POST";
                request.ContentType = Config.ContentTypeStr;
                if (authorization != null)
                {
                    request.Headers["Authorization"] = authorization;
                }
                // The body is the JSON of ParamRegister encoded as UTF-8. It is written and the
                // stream closed before GetResponse is called.
                byte[] body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(param));
                using (Stream s = request.GetRequestStream())
                {
                    s.Write(body, 0, body.Length);
                }
                HttpWebResponse response;
                // GetResponse throws WebException for non-success statuses such as a 401
                // challenge. The response attached to the exception is used instead, so its
                // status, headers and body still reach the caller. Only failures with no HTTP
                // reply fall through to the outer catch.
                try
                {
                    response = (HttpWebResponse)request.GetResponse();
                }
                catch (WebException ex) when (ex.Response != null)
                {
                    response = (HttpWebResponse)ex.Response;
                }
                // Status, headers and the whole body are read before the response and reader are
                // disposed.
                using (response)
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    result.StatusCode = (int)response.StatusCode;
                    result.HTTPResponseHeader = response.Headers;
                    result.Body = reader.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                LogWrite.Add_log_common("注册请求异常: " + ex.Message);
            }
            return result;
        }
    }
}
