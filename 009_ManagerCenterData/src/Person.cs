namespace ManagerCenter.Data
{
    /// <summary>住户</summary>
    public class Person
    {
        public int ID { get; set; }
        public string NAME { get; set; }
    }
}
