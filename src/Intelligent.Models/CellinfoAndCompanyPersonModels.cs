/*
 * Models for village records and company personnel, each property mapped three ways: a MyORM
 * Column for the table, a JsonProperty name for JSON and a Mark label. Every class here opts in to
 * JSON, so only JsonProperty members are read or written as JSON, which lets database-only and
 * JSON-only members sit side by side. CompanyPersonInfo keeps its dates twice: JSON fills string
 * properties, and the DateTime properties mapped to columns parse those strings on read, falling
 * back to their own backing fields. The Company classes pair a method name and a JSON parameter
 * body with a reply list, and also supply fixed test lists.
 */
namespace Intelligent.Models
{
    using System.Collections.Generic;
    using Newtonsoft.Json;
    using MyORM;
    using System;
    /// <summary>
    /// Stored in table AlvebexCellinfos keyed by VillageCode. The JSON key gisArea and the column
    /// gisArea are held by different members: GisArea2 takes the JSON object, GisArea the column
    /// text.
    /// </summary>
    [Table(Name = "AlvebexCellinfos")]
    [JsonObject(MemberSerialization.OptIn)]
    public class Cellinfo
    {
        /// <summary>
        /// 小区编码
        /// </summary>
        [Column(IsPrimaryKey = true, CanBeNull = false, Name = "villageCode")]
        [JsonProperty("villageCode")]
        [Mark("小区编码")]
        public string VillageCode { get; set; }

        /// <summary>
        /// 小区名
        /// </summary>
        [Column(CanBeNull = false, Name = "villageName")]
        [Mark("小区名")]
        [JsonProperty("villageName")]
        public string VillageName { get; set; }

        /// <summary>
        /// 省份编码
        /// </summary>
        [JsonProperty("provinceCode")]
        [Column(CanBeNull = false, Name = "provinceCode")]
        [Mark("省份编码")]
        public long ProvinceCode { get; set; }

        /// <summary>
        /// 城市编码
        /// </summary>
        [Mark("城市编码")]
        [JsonProperty("cityCode")]
        [Column(CanBeNull = false, Name = "cityCode")]
        public long CityCode { get; set; }

        /// <summary>
        /// 区域编码
        /// </summary>
        [Mark("区域编码")]
        [JsonProperty("districtCode")]
        [Column(CanBeNull = false, Name = "districtCode")]
        public long DistrictCode { get; set; }

        /// <summary>
        /// 街道编码
        /// </summary>
        [Mark("街道编码")]
        [JsonProperty("streetCode")]
        [Column(CanBeNull = false, Name = "streetCode")]
        public long StreetCode { get; set; }

        /// <summary>
        /// 道路编码
        /// </summary>
        [Column(CanBeNull = false, Name = "roadCode")]
        [Mark("道路编码")]
        [JsonProperty("roadCode")]
        public long RoadCode { get; set; }

        /// <summary>
        /// 具体地址
        /// </summary>
        [JsonProperty("address")]
        [Column(CanBeNull = false, Name = "address")]
        [Mark("地址")]
        public string Address { get; set; }

        /// <summary>
        /// 所属派出所编码
        /// </summary>
        [Mark("所属派出所")]
        [Column(CanBeNull = true, Name = "policeStationCode")]
        [JsonProperty("policeStationCode")]
        public string PoliceStationCode { get; set; }

        /// <summary>
        /// 小区简图图片地址
        /// </summary>
        [JsonProperty("picUrl")]
        [Mark("小区图片")]
        [Column(CanBeNull = true, Name = "picUrl")]
        public string PicUrl { get; set; }

        #region 坐标
        /// <summary>
        /// 经度
        /// </summary>
        [JsonProperty("lon")]
        [Mark("经度")]
        [Column(CanBeNull = false, Name = "lon")]
        public double Lon { get; set; }

        /// <summary>
        /// 纬度
        /// </summary>
        [JsonProperty("lat")]
        [Mark("纬度")]
        [Column(CanBeNull = false, Name = "lat")]
        public double Lat { get; set; }

        /// <summary>
        /// 海拔
        /// </summary>
        [JsonProperty("alt")]
        [Column(CanBeNull = true, Name = "alt")]
        [Mark("高度")]
        public double Alt { get; set; }
        #endregion 坐标

        /// <summary>
        /// No JsonProperty, so under opt-in serialization JSON never reads or writes this value; it
        /// keeps whatever code assigns.
        /// </summary>
        [Column(CanBeNull = true, Name = "gisArea")]
        [Mark("坐标")]
        public string GisArea { get; set; }

        /// <summary>
        /// 地理坐标系主键
        /// </summary>
        [Column(CanBeNull = false, Name = "gisType")]

        [JsonProperty("gisType")]
        [Mark("坐标系代码")]
        public int GisType { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [JsonProperty("createTime")]
        [Column(CanBeNull = false, Name = "createTime")]
        [Mark("数据创建时间")]
        public string CreateTime { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        [Column(CanBeNull = false, Name = "updateTime")]
        [Mark("数据更新时间")]
        [JsonProperty("updateTime")]
        public string UpdateTime { get; set; }

        /// <summary>
        /// JSON only: unlike most members it carries no Column attribute.
        /// </summary>
        [JsonProperty("gis")]
        public GisWithType Gis { get; set; }

        /// <summary>
        /// A second property name is needed since GisArea already exists; both use the name
        /// gisArea, one as a column and this one as a JSON key.
        /// </summary>
        [JsonProperty("gisArea")]
        public GisArea GisArea2 { get; set; }
    }


    /// <summary>
    /// 单位人员信息
    /// </summary>
    [Table(Name = "CompanyPersonInfos")]
    [JsonObject(MemberSerialization.OptIn)]
    public class CompanyPersonInfo

    {
        /// <summary>
        ///  小区编码
        /// </summary>
        [Mark("小区编码")]
        [Column(CanBeNull = false, Name = "villageCode")]
        [JsonProperty("villageCode")]
        public string VillageCode { get; set; }

        /// <summary>
        ///  楼栋编号
        /// </summary>
        [JsonProperty("buildingNo")]
        [Mark("楼栋编号")]
        [Column(CanBeNull = true, Name = "buildingNo")]
        public string BuildingNo { get; set; }

        /// <summary>
        /// 房屋编号
        /// </summary>
        [Mark("房屋编号")]
        [JsonProperty("houseNo")]
        [Column(CanBeNull = true, Name = "houseNo")]
        public string HouseNo { get; set; }

        /// <summary>
        /// 单位编码
        /// </summary>
        [Mark("单位编码")]
        [JsonProperty("companyCode")]
        [Column(CanBeNull = true, Name = "companyCode")]
        public string CompanyCode { get; set; }


        /// <summary>
        /// 证件类型
        /// </summary>
        [Mark("证件类型")]
        [JsonProperty("credentialType")]
        [Column(CanBeNull = false, Name = "credentialType")]
        public int CredentialType { get; set; }

        /// <summary>
        /// Required column for the credential number; CredentialType above holds its kind as an
        /// int.
        /// </summary>
        [JsonProperty("credentialNo")]
        [Column(CanBeNull = false, Name = "credentialNo")]
        [Mark("证件号码")]
        public string CredentialNo { get; set; }
        [JsonProperty("phone")]
        [Mark("联系方式")]
        [Column(CanBeNull = true, Name = "phone")]
        public string Phone { get; set; }

        /// <summary>
        /// 入职日期
        /// </summary>		
        [Mark("入职日期")]
        [Column(CanBeNull = true, Name = "entrydate")]
        public DateTime Entrydate
        {
            // A non-empty Entrydate_Json that DateTime.TryParse accepts wins; otherwise the
            // backing field is returned. For example, Entrydate_Json = "abc" fails to parse, so an
            // unset _Entrydate gives DateTime.MinValue.
            get
            {
                DateTime temp;
                if (!string.IsNullOrEmpty(Entrydate_Json))
                {
                    // TryParse reads the text with the current culture, so the same string can
                    // parse differently on machines with other date formats.
                    if (DateTime.TryParse(Entrydate_Json, out temp))
                    {
                        return temp;
                    }
                }
                return _Entrydate;
            }

            // Writes only the backing field and leaves Entrydate_Json alone, so while that string
            // parses, a value assigned here is not what the getter returns.
            set
            {
                _Entrydate = value;
            }
        }


        /// <summary>
        /// 职位名称
        /// </summary>		
        [JsonProperty("jobtitle")]
        [Mark("职位名称")]
        [Column(CanBeNull = true, Name = "jobtitle")]
        public string Jobtitle { get; set; }

        /// <summary>
        /// 备注
        /// </summary>		
        [JsonProperty("remark")]
        [Mark("备注")]
        [Column(CanBeNull = true, Name = "remark")]
        public string Remark { get; set; }


        [JsonProperty("idCardpicUrl")]
        [Mark("证件照")]
        [Column(CanBeNull = true, Name = "idCardpicUrl")]
        public string IdCardpicUrl { get; set; }


        /// <summary>
        /// Required name column; the third test record sets it to an empty string, which is still
        /// non-null.
        /// </summary>
        [JsonProperty("peopleName")]
        [Column(CanBeNull = false, Name = "peopleName")]
        [Mark("人员姓名")]
        public string PeopleName { get; set; }

        [JsonProperty("personCode")]
        [Column(CanBeNull = false, Name = "personCode")]
        [Mark("人员编码")]
        public string PersonCode { get; set; }

        /// <summary>
        /// Backing values for Entrydate and RowTime, DateTime.MinValue until assigned.
        /// </summary>
        DateTime _Entrydate;

        DateTime _RowTime;

        /// <summary>
        ///  入库时间
        /// </summary>		
        [Mark("更新时间")]
        [Column(CanBeNull = true, Name = "rowTime")]
        public DateTime RowTime
        {
            // Same rule as Entrydate: a parsable RowTime_Json takes precedence over the assigned
            // _RowTime.
            get
            {
                DateTime temp;
                if (!string.IsNullOrEmpty(RowTime_Json))
                {
                    if (DateTime.TryParse(RowTime_Json, out temp))
                    {
                        return temp;
                    }
                }
                return _RowTime;
            }


            set
            {
                _RowTime = value;
            }
        }

        string _Entrydate_Json;

        /// <summary>
        /// JSON side of entrydate: the raw string from the reply, with no Column, read by the
        /// Entrydate getter.
        /// </summary>
        [Mark("入职日期")]
        [JsonProperty("entrydate")]
        public string Entrydate_Json
        {
            get { return _Entrydate_Json; }
            set { _Entrydate_Json = value; }
        }

        string _RowTime_Json;
        /// <summary>
        /// JSON side of rowTime; setting it, as the test lists do, is enough for RowTime to return
        /// the parsed time.
        /// </summary>
        [Mark("更新时间")]
        [JsonProperty("rowTime")]
        public string RowTime_Json
        {
            get { return _RowTime_Json; }
            set { _RowTime_Json = value; }
        }
    }

    namespace Company
    {
        /// <summary>
        /// Request and reply for the getPerson call: Method names the call, Setparams builds its
        /// body, and the reply's person array lands in List.
        /// </summary>
        [JsonObject(MemberSerialization.OptIn)]
        public class GetCompanyPersonList : IGetMethodName<CompanyPersonInfo>
        {
            public string Method()
            {
                return ("getPerson");
            }

            /// <summary>
            /// Serializes an anonymous object with Json.NET defaults, so Setparams("C1") gives
            /// {"companyCode":"C1"} and null gives {"companyCode":null}; the argument is not stored
            /// in CompanyCode.
            /// </summary>
            public string Setparams(string companyCode)
            {
                var d = new { companyCode = companyCode };
                return JsonConvert.SerializeObject(d);
            }
            /// <summary>
            /// Bound to the companyCode key when a reply is deserialized; Setparams does not read
            /// it.
            /// </summary>
            [JsonProperty("companyCode")]
            public string CompanyCode { get; set; }
            /// <summary>
            /// Filled from the reply's person array; stays null when the reply has no such key.
            /// </summary>
            [JsonProperty("person")]
            public List<CompanyPersonInfo> List { get; set; }
            /// <summary>
            /// 获取金，用于测试程序
            /// </summary>
            /// <returns></returns>
            public List<CompanyPersonInfo> GetTestList()
            {
                // Three fixed records for testing; each sets only RowTime_Json among the dates, so
                // RowTime parses that string while Entrydate stays DateTime.MinValue.
                List<CompanyPersonInfo> datas = new List<CompanyPersonInfo>();
                datas.Add(new CompanyPersonInfo()
                    {
                        CredentialType = 1,
                        PeopleName = "哈哈",
                        PersonCode = "4727160d-954d-4291-8d8b-0f93093f6976",
                        Phone = "13222222222",
                        RowTime_Json = "2018-01-20 00:00:00",

                    }
                );
                datas.Add(new CompanyPersonInfo()
                    {
                        CredentialType = 1,
                        PeopleName = "李四",
                        PersonCode = "9ec32d36-7c7a-44af-8f1f-8c106b6e09f8",
                        Phone = "13000000000",
                        RowTime_Json = "2018-01-20 00:00:00",

                    }
                );
                // The third record leaves PeopleName, PersonCode and Phone empty, giving callers a
                // row with blank identity fields.
                datas.Add(new CompanyPersonInfo()
                {
                    CredentialType = 1,
                    PeopleName = "",
                    PersonCode = "",
                    Phone = "",
                    RowTime_Json = "2018-01-20 00:00:00",

                }
                );
                return datas;
            }

        }


        /// <summary>
        /// Same shape as GetCompanyPersonList for the getHouse call, with the reply's house array
        /// read into List.
        /// </summary>
        [JsonObject(MemberSerialization.OptIn)]
        public class GetCompanyHouseList : IGetMethodName<CompanyHouseInfo>
        {
            public string Method()
            {
                return ("getHouse");
            }

            /// <summary>
            /// Builds the same {"companyCode":...} body as the person request.
            /// </summary>
            public string Setparams(string companyCode)
            {
                var d = new { companyCode = companyCode };
                return JsonConvert.SerializeObject(d);
            }

            [JsonProperty("companyCode")]
            public string CompanyCode { get; set; }
            /// <summary>
            /// Filled from the reply's house array; null when that key is absent.
            /// </summary>
            [JsonProperty("house")]
            public List<CompanyHouseInfo> List { get; set; }

            /// <summary>
            /// 获取金，用于测试程序
            /// </summary>
            /// <returns></returns>
            public List<CompanyHouseInfo> GetTestList()
            {
                // Two fixed houses under one company code in different buildings; RowTime is
                // assigned here as text.
                List<CompanyHouseInfo> datas = new List<CompanyHouseInfo>();
                datas.Add(new CompanyHouseInfo()
                    {
                        CompanyCode = "91a8da46-87b2-42d7-8953-f102b4aa7638",
                        BuildingCode = "10cbedca-0e3b-43f2-a1ed-4506b6f1f5c5",
                        BuildingNo="2栋",
                        HouseCode = "99c21319-64b2-4c3c-a811-f7b12981b594",
                        HouseNo = "202",
                        RowTime = "2018-04-25 14:30:31"

                    }
                );
                datas.Add(new CompanyHouseInfo()
                   {
                       CompanyCode = "91a8da46-87b2-42d7-8953-f102b4aa7638",
                       BuildingCode = "d4855ef9-a1be-426f-97e9-1908a753deca",
                       BuildingNo="5栋",
                       HouseCode = "db4a1818-11e4-4816-bd5a-db39a20245ab",
                       HouseNo = "201",
                       RowTime = "2018-04-25 14:30:31"

                   }
                );
                return datas;
            }

        }
    }

}
