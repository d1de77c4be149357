/*
 * Entity for the account_history table, pairing an account name with a password; both columns are
 * marked as primary key, so one name may appear with several passwords.
 */
using System;
using MyORM;

namespace ManagerCenter.Security.Model
{
	[Serializable] 
	[Table(Name="account_history")]
	public class account_history : ICloneable
    {
		private string _ACCOUNT_NAME;
		private string _PASSWD;

		public account_history()
		{}

        public account_history(string account_name, string passwd)
		{
			this.ACCOUNT_NAME = account_name;
			this.PASSWD = passwd;
		}

        [Column(IsPrimaryKey = true, CanBeNull = false)]
        [Describe("账户名")]
        public string ACCOUNT_NAME
		{
			set{ _ACCOUNT_NAME=value;}
			get{return _ACCOUNT_NAME;}
        }

        [Column(IsPrimaryKey = true, CanBeNull = false)] 
        [Describe("密码")]
        public string PASSWD
		{
			set{ _PASSWD=value;}
			get{return _PASSWD;}
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }

        public override bool Equals(object obj)
        {
            account_history other = obj as account_history;
            // Matches the composite key, so both the name and the password must agree.
            if (other != null && other.ACCOUNT_NAME == this.ACCOUNT_NAME && other.PASSWD == this.PASSWD) return true;
            return false;
        }

        public override int GetHashCode()
        {
            // Hashes the name only, which stays consistent with Equals because equal rows share a
            // name; rows for one name with different passwords fall into the same bucket. A null
            // name throws here.
            return ACCOUNT_NAME.GetHashCode();
        }
    }
}
