/*
 * Both lookups go through Query, which binds the single @value parameter, fills a DataSet and maps
 * each row to a Person; a null DataSet gives an empty list.
 */
using System.Collections.Generic;
using System.Data;
using ManagerCenter.Data;
using Mivitix.Data;
using MySql.Data.MySqlClient;

namespace ManagerCenter.Cls
{
    /// <summary>住户服务</summary>
    public class PersonSv
    {
        /// <summary>房号设备的住户</summary>
        public List<Person> GetPersonListByEquipment(string equipNumber)
        {
            return Query("SELECT ID, NAME, EQUIPMENT FROM person WHERE EQUIPMENT = @value ORDER BY ID", equipNumber);
        }

        public Person GetPersonByID(int id)
        {
            List<Person> list = Query("SELECT ID, NAME, EQUIPMENT FROM person WHERE ID = @value", id);
            // Returns the first match, or null when no row has this ID.
            return list.Count > 0 ? list[0] : null;
        }

        private static List<Person> Query(string sql, object value)
        {
            MySqlConnection con = MySQL.ConnectMySQL();
            MySqlDataAdapter da = new MySqlDataAdapter(sql, con);
            da.SelectCommand.Parameters.AddWithValue("@value", value);
            DataSet ds = MySQL.AdapterFillDataSet(da, con);
            List<Person> list = new List<Person>();
            if (ds != null)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // The (int) unbox needs the ID column to arrive as Int32 and throws otherwise;
                    // a NULL NAME or EQUIPMENT becomes an empty string.
                    list.Add(new Person() { ID = (int)dr["ID"], NAME = dr["NAME"].ToString(), EQUIPMENT = dr["EQUIPMENT"].ToString() });
                }
            }
            return list;
        }
    }
}
