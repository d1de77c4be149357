/*
 * Describes the getList request for the company list and the shape of its paged response. Method
 * supplies the method name, and Setparams supplies no request parameters. The JSON properties
 * receive the paging counters, the village code and the companies. GetTestList builds a fixed
 * two-entry list in code without any network call, so List can be filled from it when no backend
 * response is available.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using ManagerCenter.Cls;

using MyORM;
namespace Intelligent.Models.Company
{
    /// <summary>
    /// 获取单位列表
    /// </summary>
    [JsonObject(MemberSerialization.OptOut)]
    public class GetCompanyList : IGetMethodName<CompanyInfo>
    {
        #region 实现列表泛型借口
        public string Method()
        {
            return "getList";
        }



        /// <summary>
        /// No parameters are sent with this request, so there is nothing to serialize and null is
        /// returned.
        /// </summary>
        public string Setparams()
        {
            return null;
        }

        [JsonProperty("page")]
        public int Page { get; set; }
        [JsonProperty("page_size")]
        public int Page_size { get; set; }
        [JsonProperty("total_page")]
        public int Total_page { get; set; }
        [JsonProperty("count")]
        public int Count { get; set; }

        [JsonProperty("villageCode")]
        public string VillageCode { get; set; }
        /// <summary>
        /// Bound from the companyList key, not a key named List, and left null when the response
        /// lacks that key.
        /// </summary>
        [JsonProperty("companyList")]
        public List<CompanyInfo> List { get; set; }



        public List<CompanyInfo> GetTestList()
        {
            List<CompanyInfo> list = new List<CompanyInfo>();
            list.Add(new CompanyInfo()
            {
                CompanyCode = "91a8da46-87b2-42d7-8953-f102b4aa7638",
                CompanyName = "示例单位一",
                CompanyID = "A20180423001",
                CompanyAdress = "000724",
                CompanyType = 2
            });
            list.Add(new CompanyInfo()
            {
                CompanyCode = "3861d727-ed39-4200-b93d-b779851fd432",
                CompanyName = "上海XXX有限责任公司1",
                CompanyID = "A20180423002",
                CompanyAdress = "",
                CompanyType = 0
            });


            return list;
        }

        #endregion
    }
}
