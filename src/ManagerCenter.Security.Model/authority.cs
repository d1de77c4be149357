/*
 * Entity for the authority table, holding a numeric id, LEVEL, FID and two name columns, NAME and
 * EN_NAME. The id column is marked IsDbGenerated, and equality and hashing use only that id.
 */
using System;
using MyORM;
namespace ManagerCenter.Security.Model
{
	[Serializable] 
	[Table(Name="authority")]
	public class authority : ICloneable
    {
		private int _AUTHORITY_ID;
		private int _LEVEL;
		private int _FID;
		private string _NAME;
		private string _EN_NAME;

		public authority()
		{}

        public authority(int authority_id, int level, int fid, string name, string en_name)
		{
			this.AUTHORITY_ID = authority_id;
			this.LEVEL = level;
			this.FID = fid;
			this.NAME = name;
			this.EN_NAME = en_name;
		}

        [Describe("权限id")]
        [Column(IsPrimaryKey=true,CanBeNull=false,IsDbGenerated=true)] 
        public int AUTHORITY_ID
		{
			set{ _AUTHORITY_ID=value;}
			get{return _AUTHORITY_ID;}
        }

        [Column] 
        public int LEVEL
		{
			set{ _LEVEL=value;}
			get{return _LEVEL;}
        }

        [Column] 
        public int FID
		{
			set{ _FID=value;}
			get{return _FID;}
        }

        [Column] 
        public string NAME
		{
			set{ _NAME=value;}
			get{return _NAME;}
        }

        [Column] 
        public string EN_NAME
		{
			set{ _EN_NAME=value;}
			get{return _EN_NAME;}
        }
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        public override bool Equals(object obj)
        {
            authority other = obj as authority;
            // Compares ids only; objects whose id was never set all carry the default 0 and so
            // compare equal to each other.
            if (other != null && other.AUTHORITY_ID == this.AUTHORITY_ID) return true;
            return false;
        }

        public override int GetHashCode()
        {
            // The hash of an int is the int value itself, so this never throws and equal ids
            // always hash alike.
            return AUTHORITY_ID.GetHashCode();
        }
    }
}
