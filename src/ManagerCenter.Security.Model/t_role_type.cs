/*
 * Entity for the t_role_type table, giving each numeric role id a name; equality and hashing use
 * only the id.
 */
using System;
using MyORM;
namespace ManagerCenter.Security.Model
{
	/// <summary>
	/// 实体类t_role_type
	/// </summary>
    [Serializable] 
	[Table(Name="t_role_type")]
	public class t_role_type : ICloneable
    {
		#region Model
		private int _id;
		private string _name;
        [Column(IsPrimaryKey = true, CanBeNull = false)]
        [Describe("角色id")]
        public int id
		{
			set{ _id=value;}
			get{return _id;}
        }
        [Column]
        [Describe("角色名称")]
        public string name
		{
			set{ _name=value;}
			get{return _name;}
        }
		#endregion Model
        public t_role_type()
        {}

        public t_role_type(int id, string name)
        {
            this.id = id;
            this.name = name;
        }

        /// <summary>
        /// A shallow copy is enough here because the only fields are an int and an immutable
        /// string.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        public override bool Equals(object obj)
        {
            t_role_type other = obj as t_role_type;
            // The name is ignored, so a renamed copy still equals the stored row with the same id.
            if (other != null && other.id == this.id) return true;
            return false;
        }

        public override int GetHashCode()
        {
            return id.GetHashCode();
        }
    }
}
