/*
 * Models the getTypeCode lookup for the company-type code table in the same way as the scale-code
 * model: no request parameters, with entries bound from the companyType key into List.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using ManagerCenter.Cls;

namespace Intelligent.Models.Village
{
    /// <summary>
    /// 获取企业类型码表
    /// </summary>
    [JsonObject(MemberSerialization.OptOut)]
    public class GetCompanyTypeCode:IGetMethodName<CompanyTypeCode>
    {
        public string Method()
        {
            return "getTypeCode";
        }

        public string Setparams()
        {
            return null;
        }

        [JsonProperty("companyType")]
        public List<CompanyTypeCode> List { get; set; }

        #region =================================模拟RESTFULL数据==============================
        /// <summary>
        /// Builds a fresh list on each call with codes 1 to 5 in ascending order, so a caller can
        /// modify the result without affecting later calls.
        /// </summary>
        public List<CompanyTypeCode> GetTestList()
        {
            List<CompanyTypeCode> list = new List<CompanyTypeCode>();
            list.Add(new CompanyTypeCode() { Code = 1, Name = "国营企业" });
            list.Add(new CompanyTypeCode() { Code = 2, Name = "民营企业" });
            list.Add(new CompanyTypeCode() { Code = 3, Name = "合资企业" });
            list.Add(new CompanyTypeCode() { Code = 4, Name = "外资企业" });
            list.Add(new CompanyTypeCode() { Code = 5, Name = "其他类型" });
            return list;
        }
        #endregion
    }
}
