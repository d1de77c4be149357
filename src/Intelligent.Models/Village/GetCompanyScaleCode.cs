/*
 * Models the getScaleCode lookup that returns the company-scale code table. Method names the call,
 * Setparams contributes no parameters, and List receives the entries from the companyScale key.
 * GetTestList returns the same kind of table built in code, five code/name pairs numbered 1 to 5,
 * for use without a backend.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using ManagerCenter.Cls;

namespace Intelligent.Models.Village
{
    /// <summary>
    /// 获取单位规模码表
    /// </summary>
    [JsonObject(MemberSerialization.OptOut)]
    public class GetCompanyScaleCode : IGetMethodName<CompanyScaleCode>
    {
        public string Method()
        {
            return "getScaleCode";
        }

        public string Setparams()
        {
            return null;
        }

        [JsonProperty("companyScale")]
        public List<CompanyScaleCode> List { get; set; }



        public List<CompanyScaleCode> GetTestList()
        {
            List<CompanyScaleCode> list = new List<CompanyScaleCode>();
            list.Add(new CompanyScaleCode() { Code = 1, Name = "微型企业" });
            list.Add(new CompanyScaleCode() { Code = 2, Name = "小型企业" });
            list.Add(new CompanyScaleCode() { Code = 3, Name = "中型企业" });
            list.Add(new CompanyScaleCode() { Code = 4, Name = "大型企业" });
            list.Add(new CompanyScaleCode() { Code = 5, Name = "其他企业" });
            return list;
        }
    }
}
