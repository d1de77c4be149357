/*
 * Links a person code to a house code in AlvebexPersonHouses and serializes both under the same
 * names.
 */
using ManagerCenter.Cls;
using MyORM;
using Newtonsoft.Json;

namespace Intelligent.Models
{
    [JsonObject(MemberSerialization.OptIn)]
    [Table(Name = "AlvebexPersonHouses")]
    public class PersonHouse
    {
        /// <summary>
        /// Both properties are flagged primary key, so the pair is unique, not the person alone;
        /// one person may link to several houses.
        /// </summary>
        [Column(CanBeNull = false, Name = "personCode", IsPrimaryKey = true)]
        [JsonProperty("personCode"),Mark("人员编码")]
        public string PersonCode { get; set; }
        [JsonProperty("houseCode"),Mark("房屋编码")]
        [Column(CanBeNull = false, Name = "houseCode", IsPrimaryKey = true)]
        public string HouseCode { get; set; }
    }
}
