/*
 * Describes the getTradeCode request, which takes no parameters, so Setparams returns null. The
 * JSON array "companyTrade" maps to List, the only member that opt-in serialization reads or
 * writes.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Intelligent.Models.Village
{
    /// <summary>
    /// 入参 运行单位行业类别码（getTradeCode）
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class GetCompanyTradeCode : IGetMethodName<CompanyTradeCode>
    {
        [JsonProperty("companyTrade")]
        public List<CompanyTradeCode> List { get; set; }

        public string Method()
        {
            return "getTradeCode";
        }

        /// <summary>
        /// 无条件查询
        /// </summary>
        /// <returns></returns>
        public string Setparams()
        {
            return null;
        }

        /// <summary>
        /// Returns a new list of four fixed entries with codes 1, 2, 3 and 27, leaving List
        /// untouched.
        /// </summary>
        public List<CompanyTradeCode> GetTestList()
        {


            List<CompanyTradeCode> comtraList = new List<CompanyTradeCode>();
            comtraList.Add(new CompanyTradeCode() { Code = 1, Name = "住宅小区" });
            comtraList.Add(new CompanyTradeCode() { Code = 2, Name = "展览场馆" });
            comtraList.Add(new CompanyTradeCode() { Code = 3, Name = "博物馆" });

            comtraList.Add(new CompanyTradeCode() { Code = 27, Name = "其他行业" });
            return comtraList;
        }
    }
}
