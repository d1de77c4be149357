/*
 * Holds one person row: id, name and the equipment number of their room.
 */
namespace ManagerCenter.Data
{
    /// <summary>住户</summary>
    public class Person
    {
        public int ID { get; set; }
        public string NAME { get; set; }
        /// <summary>所在房号的设备编号</summary>
        public string EQUIPMENT { get; set; }
    }
}
