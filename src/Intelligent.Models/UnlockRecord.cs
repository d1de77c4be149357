/*
 * Maps rows of the UnlockRecords table and resolves related data for display. The credential label
 * comes from the dictionary FangkeSendRecord shares. The visitor is found by credential number in
 * the database named by the StrSqlConIntelligent setting, and the operator is fetched through
 * PersonSv. Both lookups keep a non-null result for later reads, while a null result lets the next
 * read try again. Only CredentialType and CredentialNo carry JsonProperty, so under OptIn the JSON
 * holds just those two, as "id" and "idCard".
 */
using ManagerCenter.Cls;
using MyORM;
using Newtonsoft.Json;
using System;
using System.Configuration;
using System.Linq;

namespace Intelligent.Models
{
    /// <summary>
    /// 开锁记录
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    [Table(Name = "UnlockRecords")]
    public class UnlockRecord
    {
        /// <summary>
        /// 开锁记录ID
        /// </summary>
        [Column(IsPrimaryKey = true, CanBeNull = false)]
        [Mark("开锁记录ID")]
        public int UnlockRecordID { get; set; }


        /// <summary> 
        /// 证件类型
        /// </summary> 
        [Column(CanBeNull = false)]
        [JsonProperty("id")]
        [Mark("证件类型")]
        public int CredentialType { get; set; }


        /// <summary>
        /// Same lookup as FangkeSendRecord.StrCredentialType against the same static dictionary; an
        /// unmapped code gives an empty string.
        /// </summary>
        public string StrCredentialType
        {
            get
            {
                var value = string.Empty;
                if (FangkeSendRecord.CredentialTypeDc.ContainsKey(CredentialType))
                {
                    value = FangkeSendRecord.CredentialTypeDc[CredentialType];
                }
                return value;
            }
        }

        /// <summary>
        /// 证件号码
        /// </summary> 
        [Column(CanBeNull = false)]
        [JsonProperty("idCard")]
        [Mark("证件号码")]
        public string CredentialNo { get; set; }


        private PersonIdentityCardInfo _Fangke;
        public PersonIdentityCardInfo Fangke
        {
            get
            {
                try
                {
                    // Queries only while nothing is cached and a number is present. A query with
                    // no match leaves _Fangke null, so the next read queries again.
                    if (_Fangke == null && !string.IsNullOrEmpty(CredentialNo))
                    {
                        // The connection string is read from AppSettings on each query rather than
                        // stored.
                        var strCon = System.Configuration.ConfigurationManager.AppSettings["StrSqlConIntelligent"];
                        // Quotes in the number are doubled before it goes into the filter, so ab'c
                        // becomes CredentialNo='ab''c'. FirstOrDefault keeps the first matching
                        // row, or null when none matches.
                        _Fangke = new MyORM.OperateWithCon(strCon).SelectMethod<PersonIdentityCardInfo>(string.Format("CredentialNo='{0}'", CredentialNo.Replace("'", "''"))).FirstOrDefault();
                    }
                    return _Fangke;
                }
                catch (Exception)
                {
                    // Any exception while reading the setting or querying yields null and leaves
                    // _Fangke as it was.
                    return null;
                }
            }
            set { _Fangke = value; }
        }

        private string _FangkeName;
        public string FangkeName
        {
            get
            {
                // After a successful first lookup, both reads of Fangke hit the cache. An empty
                // CredentialNo or no match gives an empty name.
                if (Fangke != null)
                {
                    return Fangke.Name;
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                _FangkeName = value;
            }
        }

        /// <summary>
        /// 是否拍照
        /// </summary> 
        [Column(CanBeNull = false)]
        [Mark("是否拍照")]
        public int HavePic { get; set; }

        /// <summary>
        /// 文件名称
        /// </summary> 
        [Column(CanBeNull = false)]
        [Mark("文件名称")]
        public string FileName { get; set; }

        /// <summary>
        /// md5值
        /// </summary> 
        [Column(CanBeNull = false)]
        [Mark("md5值")]
        public string Md5 { get; set; }

        /// <summary>
        /// 记录时间
        /// </summary> 
        [Column(CanBeNull = false)]
        [Mark("记录时间")]
        public DateTime RecordTime { get; set; }

        /// <summary>
        /// 楼栋
        /// </summary>
        [Column(CanBeNull = false)]
        [Mark("记录时间")]
        public string House { get; set; }

        /// <summary>
        /// 设备编号
        /// </summary>
        [Column(CanBeNull = false)]
        [Mark("设备编号")]
        public string Equipment { get; set; }

        /// <summary>
        /// 操作人员ID
        /// </summary>
        [Column(CanBeNull = false)]
        [Mark("人员ID")]
        public int PersonID { get; set; }

        /// <summary>
        /// 成功还是失败
        /// </summary>
        [Column(CanBeNull = false)]
        [Mark("上报状态")]
        public int UpState { get; set; }


        public string StrUpState
        {
            get
            {
                // Only 1 counts as success; 0 or any other value reads as failure.
                return UpState == 1 ? "成功" : "失败";
            }
        }


        private ManagerCenter.Data.Person _Person;
        /// <summary>
        /// 操作人员
        /// </summary>
        public ManagerCenter.Data.Person Person
        {
            get
            {
                // Unlike FangkeSendRecord.Person, the result is cached. A PersonID of 0 skips the
                // PersonSv call entirely and yields null.
                if (_Person == null && PersonID != 0)
                {
                    _Person = new PersonSv().GetPersonByID(PersonID);
                }
                return _Person;
            }
            set { _Person = value; }
        }

        private string _PersonName;
        /// <summary>
        /// 操作人名字
        /// </summary>
        public string PersonName
        {
            get
            {
                if (this.Person != null)
                {
                    return this.Person.NAME;
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                _PersonName = value;
            }
        }

        private string _PersonHouse;
        /// <summary>
        /// 操作人楼栋
        /// </summary>
        public string PersonHouse
        {
            get
            {
                if (this.Person != null)
                {
                    // Drops the first two characters of the person's EQUIPMENT value, so "0312"
                    // gives "12". A two-character value gives an empty string, while a shorter or
                    // null one throws.
                    return this.Person.EQUIPMENT.Substring(2); 
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                _PersonHouse = value;
            }
        }

    }
}
