/*
 * Maps rows of the FangkeSendRecords table and adds display properties: the person behind
 * PersonID, that person's name, a text label for the credential code, and a URL built from a
 * shared base path. Credential labels come from one static dictionary that UnlockRecord also
 * reads. The person lookup goes through PersonSv on every read, with nothing cached between reads.
 */
using ManagerCenter.Cls;
using MyORM;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Intelligent.Models
{
    /// <summary>
    /// 发送记录
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    [Table(Name = "FangkeSendRecords")]
    public class FangkeSendRecord
    { 
        /// <summary>
        /// http前缀
        /// </summary>
        public static string HttpBasePath = "http://10.0.0.1:8901/Fangke/";

        /// <summary>
        /// ID标识
        /// </summary>
        [Column(IsPrimaryKey = true, IsDbGenerated=true, CanBeNull = false)]
        [Mark("ID")]
        public int ID { get; set; }

        /// <summary>
        /// 证件类型
        /// </summary>
        [Column(CanBeNull = false)]
        [Mark("证件类型")]
        public int CredentialType { get; set; }
         
        /// <summary>
        /// 证件号码
        /// </summary>
        [Column(CanBeNull = false)]
        [Mark("证件号码")]
        public string CredentialNo { get; set; }


        /// <summary>
        /// 发送人名字
        /// </summary>
        [Column(CanBeNull = false)]
        [Mark("名字")]
        public string Name { get; set; }

        /// <summary>
        /// 发送起始时间
        /// </summary>
        [Column(CanBeNull = false)]
        [Mark("起始时间")]
        public DateTime ValidityStart { get; set; }

        /// <summary>
        /// 发送结束时间
        /// </summary>
        [Column(CanBeNull = false)]
        [Mark("结束时间")]
        public DateTime ValidityEnd { get; set; }

        /// <summary>
        /// 数据路径
        /// </summary>
        [Column(CanBeNull = false)]
        [Mark("文件相对路径")]
        public string RelativePath { get; set; }

        /// <summary>
        /// 设备编号
        /// </summary>
        [Column(CanBeNull = false)]
        [Mark("设备编号")]
        public string EquipNumber { get; set; }

        /// <summary>
        /// 客人人ID
        /// </summary>
        [Column(CanBeNull = true)]
        [Mark("被访问者ID")]
        public int PersonID { get; set; }

        private ManagerCenter.Data.Person _Person;
        public ManagerCenter.Data.Person Person
        {
            get
            {
                // Queries PersonSv on every read and overwrites _Person, so a value assigned
                // through the setter is replaced by the next get.
                _Person = new PersonSv().GetPersonByID(PersonID);
                return _Person;
            }
            set { _Person = value; }
        }

        private string _PersonName;
        public string PersonName
        {
            get
            {
                // Each mention of Person triggers its own lookup, so one PersonName read queries
                // PersonSv twice when the first query finds someone. When Person is null, the name
                // is an empty string.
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
         
        
        /// <summary>
        /// Built on the first read, then reused by every instance and by
        /// UnlockRecord.StrCredentialType; it is never rebuilt afterwards.
        /// </summary>
        private static Dictionary<int, string> _CredentialTypeDc;
        public static Dictionary<int, string> CredentialTypeDc
        {
            get
            {
                if (_CredentialTypeDc == null)
                {
                    _CredentialTypeDc = EnumHelper.GetDescriptionDictionary<CredentialType>();
                }
                return _CredentialTypeDc;
            }
        }

        public string StrCredentialType
        {
            get
            {
                var value = string.Empty;
                // A code with no entry gives an empty string, for example a member lacking a
                // DescriptionAttribute or a number outside CredentialType. A code of 101 returns
                // whatever description Type101 carries.
                if (CredentialTypeDc.ContainsKey(CredentialType))
                {
                    value = CredentialTypeDc[CredentialType];
                }
                return value;
            }
        }

        /// <summary>
        /// 网络访问路径
        /// </summary>
        public string HttpUrl
        {
            get
            {
                // HttpBasePath already ends with a slash, so RelativePath is appended as is:
                // "img/1.jpg" becomes the base followed by "img/1.jpg", and a null RelativePath
                // leaves only the base. HttpBasePath is a writable static, so changing it alters
                // every record's URL.
                return string.Format("{0}{1}", HttpBasePath, RelativePath);
            }
        }

    }
}
