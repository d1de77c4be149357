/*
 * Link entity for the t_role_authority table, joining a role id to an authority id, with both
 * columns forming the primary key. Each row ties one authority to one role, and Equals and
 * GetHashCode treat the pair as the identity, so the same pair added twice to a hash set is kept
 * once.
 */
using System;
using MyORM;
namespace ManagerCenter.Security.Model
{
    /// <summary>
    /// 实体类t_role_authority
    /// </summary>
    [Serializable] 
    [Table(Name="t_role_authority")]
    public class t_role_authority : ICloneable
    {
        #region Model
        private int _role_id;
        private int _authority_id;
        /// <summary>
        /// 主键id
        /// </summary>
        [Describe("角色id")]
        [Column(IsPrimaryKey = true, CanBeNull = false)] 
        public int role_id
        {
            set { _role_id = value; }
            get { return _role_id; }
        }
        /// <summary>
        /// 权限id
        /// </summary>
        [Column(IsPrimaryKey = true, CanBeNull = false)]
        [Describe("权限id")]
        public int authority_id
        {
            set { _authority_id = value; }
            get { return _authority_id; }
        }
        #endregion Model
        public t_role_authority()
        { }
        public t_role_authority(int role_id, int authority_id)
        {
            this.role_id = role_id;
            this.authority_id = authority_id;
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }

        public override bool Equals(object obj)
        {
            t_role_authority other = obj as t_role_authority;
            // Both ids must match and their order matters, so (1, 2) and (2, 1) are different
            // rows.
            if (other!=null && other.role_id==this.role_id && other.authority_id== this.authority_id) return true;
            return false;
        }

        public override int GetHashCode()
        {
            // XOR of the two int hashes, which are the values themselves: (1, 2) and (2, 1) both
            // give 3, and any pair with equal ids, such as (5, 5), gives 0. Equal pairs still
            // always hash the same, so lookups stay correct and only collisions rise.
            return role_id.GetHashCode() ^ authority_id.GetHashCode();
        }
    }
}
