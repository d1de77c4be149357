/*
 * Maps one row of the Actualcompanyhouseinfos table through MyORM attributes, tying a company code
 * to a building code and a house number. The int ID is the primary key, and the three codes are
 * VarChar(64) columns declared NOT NULL. Unlike the other models here it carries no Newtonsoft
 * attributes, so JSON serialization would use the property names as they stand.
 */
using MyORM;

namespace Intelligent.Models
{
    /// <summary>
    /// 商铺信息表
    /// </summary>
    [Table(Name = "Actualcompanyhouseinfos")]
    public class Actualcompanyhouseinfo
    {
        #region 数据表映射

        /// <summary>
        /// 自动标识列
        /// </summary>
        [Column(Name = "ID", DbType = "int NOT NULL", IsPrimaryKey = true, CanBeNull = false)]   
        public int ID
        {
            get;
            set;
        }

        /// <summary>
        /// 商铺编码
        /// </summary>
        [Column(Name = "companyCode", DbType = "VarChar(64) NOT NULL", CanBeNull = false)]   
        public string companyCode
        {
            get;
            set;
        }

        /// <summary>
        /// 楼栋编码
        /// </summary>
        [Column(Name = "buildingCode", DbType = "VarChar(64) NOT NULL", CanBeNull = false)]   
        public string buildingCode
        {
            get;
            set;
        }

        /// <summary>
        /// 实际对应关系楼栋
        /// </summary>
        [Column(Name = "houseNo", DbType = "VarChar(64) NOT NULL", CanBeNull = false)]   
        public string houseNo
        {
            get;
            set;
        }
        #endregion
    }
}
