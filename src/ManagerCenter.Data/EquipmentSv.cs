/*
 * Builds Equipment objects from rows, copying only EQUIP_NUMBER, and lists all equipment through
 * Equipment.List.
 */
using System.Collections.Generic;
using System.Data;
using ManagerCenter.Data;

namespace ManagerCenter.Cls
{
    /// <summary>设备服务</summary>
    public class EquipmentSv
    {
        public Equipment GetEquipmentByDr(DataRow dr)
        {
            return new Equipment() { EQUIP_NUMBER = dr["EQUIP_NUMBER"].ToString() };
        }

        /// <summary>所有设备</summary>
        public List<Equipment> GetListIsDev()
        {
            // A null table from List() reaches GetEquipmentList unchanged.
            return Equipment.GetEquipmentList(Equipment.List());
        }
    }
}
