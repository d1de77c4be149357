/*
 * Checks the Intelligent.Models types. Method() builds request paths from Config.IsUrlContainPath
 * and Config.PathSplitStr, and Setparams builds JSON bodies. Replies deserialize into List under
 * their own keys. The tests also cover EnumHelper lookups, values derived from static caches and
 * JSON text, and lookups and storage that go through MySQL. Tests change static Config and caches,
 * and xUnit calls Dispose after each test on its own instance, so every test starts from the
 * defaults. Two tests need MySQL, one the default database and one the intelligent database.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Intelligent.Models;
using Intelligent.Models.Company;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;
using Snap = Intelligent.Models.Device.Snap;

namespace ManagerCenter.Tests
{
    public class IntelligentModelsTests : IDisposable
    {
        public void Dispose()
        {
            // Restores the defaults, true and "/", which RequestPathsFollowConfig's first
            // assertion relies on.
            Config.IsUrlContainPath = true;
            Config.PathSplitStr = "/";
            Houseinfo.Buildinfos.Clear();
            Houseinfo.Cellinfos.Clear();
            Buildinfo.Cellinfos.Clear();
        }

        [Fact]
        public void RequestPathsFollowConfig()
        {
            // With IsUrlContainPath set, only the last path segment is returned. When it is
            // cleared, the module path is prefixed and joined with PathSplitStr. VillageGetList
            // and GetCompanyList return the bare name either way.
            Assert.Equal("getCredentialTypeCode", new PersonGetCredentialTypeCode<PersonCredentialTypeCode>().Method());
            Config.IsUrlContainPath = false;
            Assert.Equal("person/getCredentialTypeCode", new PersonGetCredentialTypeCode<PersonCredentialTypeCode>().Method());
            Assert.Equal("handle/getStateCode", new HandleGetStateCode<HandleStateTypeCode>().Method());
            Assert.Equal("basic/getSourceCode", new GetBasic_SourceCodeList<CardTypeCode>().Method());
            Assert.Equal("device/entrance/updateHeart", new DeviceEntranceUpdateHeart().Method());
            Assert.Equal("device/entrance/getEvent", new DeviceEntranceGetEvent().Method());
            Assert.Equal("device/snap/addEvent", new Snap.AddEvent().Method());
            Assert.Equal("device/snap/getSnapTypeCode", new Snap.GetSnapTypeCode().Method());
            Config.PathSplitStr = ".";
            Assert.Equal("share.card.updateCardSet", new ShareCardUpdateCardSet().Method());
            Assert.Equal("getList", new VillageGetList().Method());
            Assert.Equal("getList", new GetCompanyList().Method());
        }

        [Fact]
        public void RequestBodiesCarryTheirKeys()
        {
            // Setparams returns JSON text with keys in the order shown, or null when the request
            // takes no parameters.
            Assert.Equal("{\"buildingCode\":\"B1\",\"pageSize\":20,\"page\":2,\"floor\":\"3\"}", new VillageGetHouse().Setparams("B1", 20, 2, "3"));
            Assert.Equal("{\"villageCode\":\"V1\"}", new Intelligent.Models.Village.GetEquip().Setparams("V1"));
            Assert.Equal("{\"deviceId\":\"D1\",\"channel\":2}", new Snap.AddEvent().Setparams("D1", 2));
            Assert.Null(new VillageGetList().Setparams());
            object heart = new DeviceEntranceUpdateHeart().Setparams(new UpdateHeartParam
            {
                DeviceId = "D9",
                Gis = new GisWithTypeAndFloor { Lon = 1.5, Lat = 2.5, Alt = 3, Floor = 4 }
            });
            JObject body = JObject.Parse(JsonConvert.SerializeObject(heart));
            Assert.Equal("D9", (string)body["deviceId"]);
            // Gis is written with tuple item names, and Floor comes out as Item4.
            Assert.Equal(4, (int)body["gis"]["Item4"]);
        }

        [Fact]
        public void RepliesAreReadIntoListByTheirKeys()
        {
            // Reply arrays arrive under different keys: villageList, credentialType, stateCode,
            // source, companyList. Each one ends up in the same List property.
            VillageGetList villages = JsonConvert.DeserializeObject<VillageGetList>(
                "{\"page\":1,\"count\":1,\"villageList\":[{\"villageCode\":\"V1\",\"villageName\":\"花园\",\"lon\":113.5}]}");
            Assert.Equal("花园", villages.List.Single().VillageName);
            Assert.Equal(113.5, villages.List[0].Lon);
            var codes = JsonConvert.DeserializeObject<PersonGetCredentialTypeCode<PersonCredentialTypeCode>>(
                "{\"credentialType\":[{\"code\":1,\"name\":\"身份证\"},{\"code\":2,\"name\":\"护照\"}]}");
            Assert.Equal(new[] { "身份证", "护照" }, codes.List.Select(c => c.Name));
            var states = JsonConvert.DeserializeObject<HandleGetStateCode<HandleStateTypeCode>>("{\"stateCode\":[{\"code\":3,\"name\":\"已处理\"}]}");
            Assert.Equal(3, states.List.Single().Code);
            var sources = JsonConvert.DeserializeObject<GetBasic_SourceCodeList<CardTypeCode>>("{\"source\":[{\"code\":101,\"name\":\"x\"}]}");
            Assert.Equal(101, sources.List.Single().Code);
            GetCompanyList companies = JsonConvert.DeserializeObject<GetCompanyList>("{\"villageCode\":\"V1\",\"companyList\":[{}]}");
            Assert.Single(companies.List);
            Assert.Equal("success", JsonConvert.DeserializeObject<ShareCardUpdateCardSet>("{\"result\":\"success\"}").Result);
        }

        [Fact]
        public void RecordFieldsReadTheirSampleForms()
        {
            Assert.Equal("1号楼", JsonConvert.DeserializeObject<VillageGetHouseInParam>("{\"buildingCode\":\"B00009\",\"page\":1,\"pageSize\":3,\"floor\":\"1号楼\"}").Floor);
            Assert.Equal("东门入口", JsonConvert.DeserializeObject<ParkInfo>("{\"parkName\":\"P1\",\"note\":\"东门入口\"}").Note);
            // A null entryTime stays null and is written back out as null rather than left out.
            Personinfo local = JsonConvert.DeserializeObject<Personinfo>("{\"entryTime\":null}");
            Assert.Null(local.EntryTime);
            Assert.Contains("\"entryTime\":null", JsonConvert.SerializeObject(local));
        }

        enum Sample
        {
            [Description("一")] One = 1,
            Two = 2,
            [Description("三")] Three = 3
        }

        [Fact]
        public void EnumHelperDictionariesAndDescriptions()
        {
            // EnumToFieldDictionary maps every value to its field name. The description dictionary
            // holds only members with a Description. GetDescription gives "" both for a member
            // without one and for an undefined value such as 57.
            Assert.Equal(new Dictionary<int, string> { { 1, "One" }, { 2, "Two" }, { 3, "Three" } }, EnumHelper.EnumToFieldDictionary(typeof(Sample)));
            Assert.Equal(new Dictionary<int, string> { { 1, "一" }, { 3, "三" } }, EnumHelper.GetDescriptionDictionary<Sample>());
            Assert.Equal("三", EnumHelper.GetDescription(Sample.Three));
            Assert.Equal("", EnumHelper.GetDescription(Sample.Two));
            Assert.Equal("", EnumHelper.GetDescription((Sample)57));
            Assert.Equal("管理机开锁", EnumHelper.GetDescriptionDictionary<CredentialType>()[101]);
        }

        [Fact]
        public void DerivedValuesComeFromCachesAndJsonText()
        {
            // These caches are static lists. Houseinfo takes BuildingNo from Houseinfo.Buildinfos
            // by BuildingCode and VillageName from Houseinfo.Cellinfos by VillageCode, and an
            // unknown code gives "". Buildinfo looks names up in its own Buildinfo.Cellinfos.
            Houseinfo.Buildinfos.Add(new Buildinfo { BuildingCode = "B1", BuildingNo = "1-2" });
            Houseinfo.Cellinfos.Add(new Cellinfo { VillageCode = "V1", VillageName = "花园" });
            Buildinfo.Cellinfos.Add(new Cellinfo { VillageCode = "V2", VillageName = "公寓" });
            Houseinfo house = new Houseinfo { BuildingCode = "B1", VillageCode = "V1" };
            Assert.Equal(new[] { "1-2", "花园" }, new[] { house.BuildingNo, house.VillageName });
            Assert.Equal("", new Houseinfo { BuildingCode = "B9" }.BuildingNo);
            Assert.Equal("公寓", new Buildinfo { VillageCode = "V2" }.VillageName);

            CompanyPersonInfo person = new CompanyPersonInfo { Entrydate = new DateTime(2000, 1, 1) };
            Assert.Equal(new DateTime(2000, 1, 1), person.Entrydate);
            // Setting the JSON text parses a date and time into Entrydate. After the unparsable
            // string, Entrydate reads 2000-01-01 rather than the 2018 value.
            person.Entrydate_Json = "2018-01-20 08:30:00";
            Assert.Equal(new DateTime(2018, 1, 20, 8, 30, 0), person.Entrydate);
            person.Entrydate_Json = "not a date";
            Assert.Equal(new DateTime(2000, 1, 1), person.Entrydate);
            Assert.Equal(new DateTime(2018, 1, 20), JsonConvert.DeserializeObject<CompanyPersonInfo>("{\"rowTime\":\"2018-01-20 00:00:00\"}").RowTime);

            // born is read and written as compact yyyyMMdd text, so 19900305 round-trips, while
            // the dashed form throws.
            PersonIdentityCardInfo card = JsonConvert.DeserializeObject<PersonIdentityCardInfo>("{\"born\":\"19900305\"}");
            Assert.Equal(new DateTime(1990, 3, 5), card.Born);
            Assert.Contains("\"born\":\"19900305\"", JsonConvert.SerializeObject(card));
            Assert.ThrowsAny<Exception>(() => JsonConvert.DeserializeObject<PersonIdentityCardInfo>("{\"born\":\"1990-03-05\"}"));

            // HttpUrl is HttpBasePath followed by RelativePath. StrCredentialType maps code 2 to
            // its name and an unknown code such as 99 to "".
            FangkeSendRecord record = new FangkeSendRecord { RelativePath = "2024/a.jpg", CredentialType = 2 };
            Assert.Equal(FangkeSendRecord.HttpBasePath + "2024/a.jpg", record.HttpUrl);
            Assert.Equal("人脸识别", record.StrCredentialType);
            record.CredentialType = 99;
            Assert.Equal("", record.StrCredentialType);
        }

        [Fact]
        public void PersonNamesAreLookedUpThroughPersonSv()
        {
            // The row is inserted, and its ID is taken as the highest with that name. Rows with
            // that name are deleted in finally. For this EQUIPMENT value, PersonHouse yields
            // 81020304. An unknown ID gives an empty name, and an UnlockRecord without an ID has
            // no Person.
            Mivitix.Data.MySQL.OperateMySql("INSERT INTO person (NAME, EQUIPMENT) VALUES ('赵六', '0381020304')");
            int id = Mivitix.Data.MySQL.ExecuteScalar("SELECT MAX(ID) FROM person WHERE NAME='赵六'");
            try
            {
                Assert.Equal("赵六", new FangkeSendRecord { PersonID = id }.PersonName);
                UnlockRecord unlock = new UnlockRecord { PersonID = id };
                Assert.Equal("赵六", unlock.Person.NAME);
                Assert.Equal("赵六", unlock.PersonName);
                Assert.Equal("81020304", unlock.PersonHouse);
                Assert.Null(new UnlockRecord().Person);
                Assert.Equal("", new FangkeSendRecord { PersonID = -5 }.PersonName);
            }
            finally
            {
                Mivitix.Data.MySQL.OperateMySql("DELETE FROM person WHERE NAME='赵六'");
            }
        }

        [Fact]
        public void RecordIsStoredAndReadThroughMyORM()
        {
            // The table is created in the intelligent database through Db.Run and filled with
            // GetTestList. It is read back ordered by Code, and only the names are compared. The
            // table is dropped in finally.
            Db.Run("intelligent", "DROP TABLE IF EXISTS HandleStateTypeCodes", "CREATE TABLE HandleStateTypeCodes (Code INT PRIMARY KEY, Name VARCHAR(50) NOT NULL)");
            try
            {
                MyORM.Operate.InsertMulMethod(new HandleGetStateCode<HandleStateTypeCode>().GetTestList());
                List<HandleStateTypeCode> read = new MyORM.OperateWithCon(MyORM.Operate.con).SelectMethodNoWhere<HandleStateTypeCode>("order by Code");
                Assert.Equal(new HandleGetStateCode<HandleStateTypeCode>().GetTestList().Select(c => c.Name), read.Select(c => c.Name));
            }
            finally
            {
                Db.Run("intelligent", "DROP TABLE HandleStateTypeCodes");
            }
        }
    }
}
