/*
 * Decodes EQUIP_NUMBER by length: ten characters give type, building, unit and number, and any
 * other length gives type and the last four digits. The static methods read the equipment table,
 * and GetEquipmentList turns rows into objects through EquipmentSv, which copies only the number.
 */
using System.Collections.Generic;
using System.Data;
using ManagerCenter.Cls;
using Mivitix.Data;
using MySql.Data.MySqlClient;

namespace ManagerCenter.Data
{
    /// <summary>
    /// 设备. 编号 EQUIP_NUMBER: 单元设备为 类型(2)+栋号(2)+单元号(2)+编号(4), 其他设备为 类型(2)+编号(4)
    /// </summary>
    public class Equipment
    {
        public string EQUIP_NUMBER { get; set; }

        private bool InUnit
        {
            // Length alone decides the layout; a null number throws here and in every property
            // below.
            get { return EQUIP_NUMBER.Length == 10; }
        }

        public int Type
        {
            get { return int.Parse(EQUIP_NUMBER.Substring(0, 2)); }
        }

        public int Build
        {
            get { return InUnit ? int.Parse(EQUIP_NUMBER.Substring(2, 2)) : 0; }
        }

        public int Unit
        {
            get { return InUnit ? int.Parse(EQUIP_NUMBER.Substring(4, 2)) : 0; }
        }

        /// <summary>
        /// For "0201030012": Type 2, Build 1, Unit 3, Num 12, Devicename "1栋3单元12号"; for "010005":
        /// Type 1, Num 5, Devicename "管理主机5号". Non-digit characters make int.Parse throw.
        /// </summary>
        public int Num
        {
            get { return int.Parse(EQUIP_NUMBER.Substring(EQUIP_NUMBER.Length - 4)); }
        }

        public string Buildname
        {
            get { return Build + "栋"; }
        }

        public string Unitname
        {
            get { return Unit + "单元"; }
        }

        public string BUName
        {
            get { return Buildname + Unitname; }
        }

        public string Devicename
        {
            get { return InUnit ? BUName + Num + "号" : new Device() { type = (Device.Type)Type }.typeName + Num + "号"; }
        }

        /// <summary>所有设备</summary>
        public static DataTable List()
        {
            DataSet ds = MySQL.QueryMySql("SELECT * FROM equipment ORDER BY EQUIP_NUMBER");
            return ds == null ? null : ds.Tables[0];
        }

        /// <summary>
        /// 编号以 类型+栋号+单元号 开头的设备, "%%" 代表任意
        /// </summary>
        public static DataTable List(string type, string build, string unit)
        {
            MySqlConnection con = MySQL.ConnectMySQL();
            MySqlDataAdapter da = new MySqlDataAdapter("SELECT * FROM equipment WHERE EQUIP_NUMBER LIKE @like ORDER BY EQUIP_NUMBER", con);
            // Prefix match: ("02", "01", "%%") gives "0201%%%", which matches every number
            // beginning 0201, since % matches any run of characters, including none.
            da.SelectCommand.Parameters.AddWithValue("@like", type + build + unit + "%");
            DataSet ds = MySQL.AdapterFillDataSet(da, con);
            // Unlike List(), a null result becomes an empty table, so GetEquipmentList can take it
            // directly.
            return ds == null ? new DataTable() : ds.Tables[0];
        }

        public static List<Equipment> GetEquipmentList(DataTable table)
        {
            List<Equipment> list = new List<Equipment>();
            foreach (DataRow dr in table.Rows)
            {
                list.Add(new EquipmentSv().GetEquipmentByDr(dr));
            }
            return list;
        }
    }
}
