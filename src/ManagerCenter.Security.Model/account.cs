/*
 * Entity for the account table, holding the login name as primary key, a password, role and flag
 * numbers and two optional timestamps. Table and Column attributes from MyORM name the table,
 * columns and key, while Describe attaches a readable label to each property. Equals and
 * GetHashCode, and so any hash-based collection, rest only on ACCOUNT_NAME, so two objects with
 * the same name count as one whatever their other fields hold.
 */
using System;
using MyORM;
namespace ManagerCenter.Security.Model
{
    [Serializable] 
    [Table(Name="account")]
    public class account : ICloneable
    {
        private string _ACCOUNT_NAME;
        private string _PASSWD;
        private int _role_type;
        private int _legalflag;
        private DateTime? _login_dt;
        private DateTime? _mod_password_dt;

        public account()
        {
        }

        /// <summary>
        /// Sets every field through its property; passing null for either date leaves that date
        /// unset.
        /// </summary>
        public account(string account_name, string passwd, int role_type, int legalflag, DateTime? login_dt, DateTime? mod_password_dt)
        {
            this.ACCOUNT_NAME = account_name;
            this.PASSWD = passwd;
            this.role_type = role_type;
            this.legalflag = legalflag;
            this.login_dt = login_dt;
            this.mod_password_dt = mod_password_dt;
        }

        [Describe("账户名")]
        [Column(IsPrimaryKey=true,CanBeNull=false)] 
        public string ACCOUNT_NAME
        {
            set { _ACCOUNT_NAME=value;} 
            get { return _ACCOUNT_NAME;}
        }

        [Column]
        [Describe("密码")]
        public string PASSWD
        {
            set { _PASSWD = value; }
            get { return _PASSWD; }
        }

        [Describe("角色类型")]
        [Column]
        public int role_type
        {
            set { _role_type = value; }
            get { return _role_type; }
        }

        [Describe("是否记住法律声明")]
        [Column]
        public int legalflag
        {
            set { _legalflag = value; }
            get { return _legalflag; }
        }

        [Column]
        [Describe("登录时间")]
        public DateTime? login_dt
        {
            set { _login_dt = value; }
            get { return _login_dt; }
        }

        [Column]
        [Describe("修改密码")]
        public DateTime? mod_password_dt
        {
            set { _mod_password_dt = value; }
            get { return _mod_password_dt; }
        }

        /// <summary>
        /// MemberwiseClone copies the fields one for one; since they are all strings, ints or
        /// nullable dates, the copy shares no mutable state with the source.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        /// <summary>
        /// Two accounts with the same name are equal even if their passwords or dates differ; two
        /// accounts whose names are both null are also equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            account other = obj as account;
            if (other != null && other.ACCOUNT_NAME == this.ACCOUNT_NAME) return true;
            return false;
        }

        /// <summary>
        /// ACCOUNT_NAME must be set before hashing, because calling GetHashCode on a null name
        /// throws.
        /// </summary>
        public override int GetHashCode()
        {
            return ACCOUNT_NAME.GetHashCode();
        }
    }
}
