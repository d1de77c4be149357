/*
 * Models the getEquip call that lists equipment for a village. Setparams turns a village code into
 * the JSON request body. The properties receive the paging counters and the equipList array.
 * GetTestList yields four hard-coded EquipInfo records for use without a backend.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using ManagerCenter.Cls;
using MyORM;
using Intelligent.Models.Company;

namespace Intelligent.Models.Village
{
    /// <summary>
    /// 获取装备列表
    /// </summary>
    [JsonObject(MemberSerialization.OptOut)]
    public class GetEquip : IGetMethodName<EquipInfo>
    {

        public string Method()
        {
            return "getEquip";
        }

        /// <summary>
        /// The parameter is named code, but it is still sent under the villageCode key:
        /// Setparams("V1") yields {"villageCode":"V1"}.
        /// </summary>
        public string Setparams(string code)
        {
            var param = new { villageCode = code };

            return JsonConvert.SerializeObject(param);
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
        /// Populated from equipList and left null if that key is absent, so check it before
        /// iterating.
        /// </summary>
        [JsonProperty("equipList")]
        public List<EquipInfo> List { get; set; }



        /// <summary>
        /// EquipType 1 appears twice, and those two entries differ only by Code, picture and time.
        /// Grouping these items by type therefore yields three groups from four items.
        /// </summary>
        public List<EquipInfo> GetTestList()
        {
            List<EquipInfo> list = new List<EquipInfo>();
            list.Add(new EquipInfo() { EquipType = 1, EquipName = "六件套", EquipPic = "upload/equipment/01.jpg", Code = "51573648-296d-4a4f-8040-c694282d5ef9", UpdateTime = "2018-04-26 10:01:16" });
            list.Add(new EquipInfo() { EquipType = 2, EquipName = "微型消防站", EquipPic = "upload/equipment/04.jpg", Code = "0324bb66-19af-45cd-b3f1-7cc14afeb875", UpdateTime = "2018-04-26 10:03:05" });
            list.Add(new EquipInfo() { EquipType = 3, EquipName = "其他装备", EquipPic = "upload/equipment/03.jpg", Code = "fd32b727-6b13-495f-a0e8-816c9662dca5", UpdateTime = "2018-04-26 10:03:23" });
            list.Add(new EquipInfo() { EquipType = 1, EquipName = "六件套", EquipPic = "upload/equipment/02.jpg", Code = "e4e585e4-077d-41f0-85e2-e465aee11876", UpdateTime = "2018-04-26 10:06:45" });

            
            return list;
        }
    }
}
