/*
 * Defines option enums for JSON serialization settings and an attribute that tags a class, struct
 * or interface with a member-serialization mode. Two of the enums are flag sets with combined
 * members.
 */
using System;

namespace ManagerCenter.Json
{
    #region 以下内容为Newtonsoft.Json类库包含，.Net未提供该部分类库，在此进行类库扩展
    public enum Required
    {
        Default,
        AllowNull,
        Always
    }

    /// <summary>
    /// Flags values combine bitwise: IgnoreAndPopulate is 1 | 2 = 3, so a HasFlag(Ignore) test is
    /// also true for it.
    /// </summary>
    [Flags]
    public enum DefaultValueHandling
    {
        Include = 0,
        Ignore = 1,
        Populate = 2,
        IgnoreAndPopulate = Ignore | Populate
    }

    public enum ObjectCreationHandling
    {
        Auto,
        Reuse,
        Replace
    }

    [Flags]
    public enum TypeNameHandling
    {
        None = 0,
        Objects = 1,
        Arrays = 2,
        All = Objects | Arrays,
        /// <summary>
        /// Auto takes bit 4, outside All (1 | 2 = 3), so All | Auto gives 7.
        /// </summary>
        Auto = 4
    }

    public enum MemberSerialization
    {
        OptOut,
        OptIn,
        Fields
    }

    public enum ReferenceLoopHandling
    {
        Error = 0,
        Ignore = 1,
        Serialize = 2
    }

    public enum NullValueHandling
    {
        Include = 0,
        Ignore = 1
    }

    /// <summary>
    /// AllowMultiple = false allows at most one such attribute on each type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Interface, AllowMultiple = false)]
    public sealed class JsonObjectAttribute : JsonContainerAttribute
    {
        private MemberSerialization _memberSerialization;

        public MemberSerialization MemberSerialization
        {
            get { return this._memberSerialization; }
            set { this._memberSerialization = value; }
        }

        #region Constructors
        public JsonObjectAttribute(MemberSerialization memberSerialization)
        {
            // Set through the property, so MemberSerialization returns this value until it is
            // reassigned.
            this.MemberSerialization = memberSerialization;
        }
        #endregion
    }
    #endregion 
}
