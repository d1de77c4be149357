/*
 * Records a person, identified by credential type and number, who is tied to a house; it is stored
 * in AlvebexPersonNumHouses and exchanged as JSON. The table key is the credential type,
 * credential number and house code together. Village, building and house names are JSON-only. The
 * start time is held as the JSON string startTime, with a DateTime view, StartTime, mapped to the
 * table column.
 */
using ManagerCenter.Cls;
using MyORM;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Intelligent.Models
{
    [JsonObject(MemberSerialization.OptIn)]
    [Table(Name="AlvebexPersonNumHouses")]
    public class PersonNumHouse
    {
        [JsonProperty("credentialType"),Mark("证件类型")]
        [Column(CanBeNull = false, Name = "credentialType",IsPrimaryKey=true)]
        public int CredentialType { get; set; }
        [JsonProperty("credentialNo")]
        [Column(CanBeNull = false, Name = "credentialNo", IsPrimaryKey = true)]
        [Mark("证件号码")]
        public string CredentialNo { get; set; }
        /// <summary>
        /// The village and building fields have JsonProperty but no Column attribute.
        /// </summary>
        [JsonProperty("villageCode")]
        public string villageCode { get; set; }
        [JsonProperty("villageName")]
        public string villageName { get; set; }
        [JsonProperty("buildingCode")]
        public string buildingCode { get; set; }
        [JsonProperty("buildingName")]
        public string buildingName { get; set; }
        [JsonProperty("houseCode")]
        [Column(CanBeNull = false, Name = "houseCode", IsPrimaryKey = true)]
        public string HouseCode { get; set; }
        [JsonProperty("houseName")]
        public string HouseName { get; set; }
        /// <summary>
        /// The column is named HouseRelCode, cased unlike the JSON key houseRelCode.
        /// </summary>
        [Column(Name = "HouseRelCode", CanBeNull = false)]
        [JsonProperty("houseRelCode")]
        public int HouseRelCode
        {
            get { return _HouseRelCode; }
            set { _HouseRelCode = value; }
        }
        private int _HouseRelCode;
        /// <summary>
        /// Str_HouseRelCode has no JsonProperty, so opt-in serialization skips it, and nothing in
        /// this class fills it.
        /// </summary>
        public string Str_HouseRelCode { get; set; }
        [JsonProperty("startTime")]
        public string startTime { get; set; }

        [Mark("更新时间"),Column(CanBeNull=false,Name="startTime")]
        public DateTime StartTime
        {
            // DateTime.Parse throws when startTime is null or not a parseable date, so reading
            // StartTime before startTime is set fails.
            get { return DateTime.Parse(startTime); }
            // Setting StartTime stores a "yyyy-MM-dd HH:mm:ss" string, so milliseconds are lost on
            // a round trip.
            set { startTime = value.ToString("yyyy-MM-dd HH:mm:ss"); }
        }
        /// <summary>
        /// target is a JSON-only list of credential type and number pairs, with no Column
        /// attribute.
        /// </summary>
        [JsonProperty("target")]
        public List<Target> TargetList { get; set; }
    }

    /// <summary>
    /// Pairs a credential type with a credential number, for JSON only.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class Target
    {
        [Mark("证件类型"), JsonProperty("credentialType")]
        public int CredentialType { get; set; }
        [JsonProperty("credentialNo"),Mark("证件号码")]
        public string CredentialNo { get; set; }
    }
}
