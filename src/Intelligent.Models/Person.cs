/*
 * Describes queries that fetch code lists for person records, one class per list. Each class
 * implements IGetMethodName<T>: Method yields the endpoint name, Setparams returns null because no
 * parameters are built, List receives the JSON array under a field name specific to that list, and
 * GetTestList returns local sample entries without making any request. Only the credential and
 * label classes consult Config.IsUrlContainPath to decide whether the inherited Base path is
 * prefixed; the rest always return the bare name. T needs the ITypeCode members and a
 * parameterless constructor so sample entries can be created and given Code and Name.
 */
using System.Collections.Generic;
using MyORM;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Intelligent.Models
{
    /// <summary>
    /// 查询卡类型编码列表
    /// <para>
    /// POST : /person/getCredentialTypeCode
    /// </para>
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class PersonGetCredentialTypeCode<T> : PersonBase, IGetMethodName<T> where T : ITypeCode, new()
    {

        /// <summary>
        /// Reads the shared static Config on every call. With IsUrlContainPath false and
        /// PathSplitStr "/", the format places Base, then "/", then the name, giving Base +
        /// "/getCredentialTypeCode". With the initial value true, it yields just
        /// "getCredentialTypeCode".
        /// </summary>
        public string Method()
        {
            string methodName = "getCredentialTypeCode";
            if (!Config.IsUrlContainPath)
            {
                return string.Format("{0}{2}{1}", this.Base, methodName, Config.PathSplitStr);
            }
            else
            {
                return methodName;
            }
        }
        /// <summary>
        /// Callers receive null, not an empty string, for the parameter part of this request.
        /// </summary>
        public string Setparams()
        {
            return null;
        }
        /// <summary>
        /// Remains null until deserialization fills it from the credentialType field, since it has
        /// no initializer.
        /// </summary>
        [JsonProperty("credentialType")]
        public List<T> List { get; set; }

        /// <summary>
        /// Builds a fresh list on each call with two credential types, codes 1 and 2, so edits by
        /// one caller never reach another.
        /// </summary>
        public List<T> GetTestList()
        {

            var list = new List<T>();
            // The object initializer assigns Code and Name through ITypeCode, and the new()
            // constraint is what lets T be constructed here.
            list.Add(new T()
            {
                Code = 1,
                Name = "身份证",
            });
            list.Add(new T()
            {
                Code = 2,
                Name = "护照",
            });
            return list;
        }
    }


    /// <summary>
    /// 查询人员标签编码列表
    /// <para>
    /// POST : /person/getLabelCode
    /// </para>
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class PersonGetLabelTypeCode<T> : PersonBase, IGetMethodName<T> where T : ITypeCode, new()
    {

        /// <summary>
        /// Same rule as the credential query: Base is joined by PathSplitStr only when
        /// IsUrlContainPath is false; otherwise the result is the bare getLabelCode.
        /// </summary>
        public string Method()
        {
            string methodName = "getLabelCode";
            if (!Config.IsUrlContainPath)
            {
                return string.Format("{0}{2}{1}", this.Base, methodName, Config.PathSplitStr);
            }
            else
            {
                return methodName;
            }
        }

        public string Setparams() => null;

        /// <summary>
        /// Bound to the JSON field label.
        /// </summary>
        [JsonProperty("label")]
        public List<T> List { get; set; }

        /// <summary>
        /// Sample codes jump from 3 to 8, so codes cannot double as list indexes.
        /// </summary>
        public List<T> GetTestList()
        {
            var list = new List<T>();
            list.Add(new T() { Code = 1, Name = "普通人员" });
            list.Add(new T() { Code = 2, Name = "知名人员" });
            list.Add(new T() { Code = 3, Name = "残疾人员" });
            list.Add(new T() { Code = 8, Name = "其他关注人员" });
            return list;
        }
    }
    /// <summary>
    /// 查询人员学历编码列表
    /// <para>
    /// POST : /person/getEducationCode
    /// </para>
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class PersonGetEducationTypeCode<T> : PersonBase, IGetMethodName<T> where T : ITypeCode, new()
    {

        /// <summary>
        /// Ignores Config.IsUrlContainPath and never adds Base, so this name stays bare in both URL
        /// modes.
        /// </summary>
        public string Method()
        {
            return "getEducationCode";
        }
        public string Setparams()
        {
            return null;
        }

        /// <summary>
        /// Bound to the JSON field education.
        /// </summary>
        [JsonProperty("education")]
        public List<T> List { get; set; }

        /// <summary>
        /// Returns an empty list, not null, so callers can iterate it without a null check.
        /// </summary>
        public List<T> GetTestList()
        {
            return new List<T>();
        }
    }


    /// <summary>
    /// 查询婚姻状况编码列表
    /// <para>
    /// POST : /person/getMaritalStatusCode
    /// </para>
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class PersonGetMaritalStatusTypeCode<T> : PersonBase, IGetMethodName<T> where T : ITypeCode, new()
    {

        /// <summary>
        /// Returns the bare name whatever Config holds.
        /// </summary>
        public string Method()
        {
            return "getMaritalStatusCode";
        }
        public string Setparams()
        {
            return null;
        }

        /// <summary>
        /// Bound to the JSON field maritalStatus.
        /// </summary>
        [JsonProperty("maritalStatus")]
        public List<T> List { get; set; }

        public List<T> GetTestList() => new List<T>();
    }

    /// <summary>
    /// 查询民族编码列表
    /// <para>
    /// POST : /person/getNationCode
    /// </para>
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class PersonGetNationTypeCode<T> : PersonBase, IGetMethodName<T> where T : ITypeCode, new()
    {

        public string Method()
        {
            return "getNationCode";
        }
        public string Setparams()
        {
            return null;
        }

        /// <summary>
        /// Bound to the JSON field nation.
        /// </summary>
        [JsonProperty("nation")]
        public List<T> List { get; set; }

        public List<T> GetTestList() => new List<T>();
    }



    /// <summary>
    /// 查询户籍关系编码列表
    /// <para>
    /// POST : /person/getHouseRelCode
    /// </para>
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class PersonGetHouseRelTypeCode<T> : PersonBase, IGetMethodName<T> where T : ITypeCode, new()
    {

        public string Method()
        {
            return "getHouseRelCode";
        }

        public string Setparams()
        {
            return null;
        }

        /// <summary>
        /// Bound to the JSON field houseRel.
        /// </summary>
        [JsonProperty("houseRel")]
        public List<T> List { get; set; }


        public List<T> GetTestList() => new List<T>();
    }

    /// <summary>
    /// 查询人员类型编码列表
    /// <para>
    /// POST : /person/getPeopleTypeCode
    /// </para>
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class PersonGetPeopleTypeCode<T> : PersonBase, IGetMethodName<T> where T : ITypeCode, new()
    {

        public string Method()
        {
            return "getPeopleTypeCode";
        }
        public string Setparams()
        {
            return null;
        }

        /// <summary>
        /// Bound to the JSON field peopleType.
        /// </summary>
        [JsonProperty("peopleType")]
        public List<T> List { get; set; }

        public List<T> GetTestList() => new List<T>();

    }



    /// <summary>
    /// 查询安保岗位编码列表
    /// <para>
    /// POST : /person/getSecurityDutiesCode
    /// </para>
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class PersonGetSecurityDutiesTypeCode<T> : PersonBase, IGetMethodName<T> where T : ITypeCode, new()
    {

        public string Method()
        {
            return "getSecurityDutiesCode";
        }
        public string Setparams()
        {
            return null;
        }

        /// <summary>
        /// Bound to the JSON field securityDuties.
        /// </summary>
        [JsonProperty("securityDuties")]
        public List<T> List { get; set; }

        public List<T> GetTestList() => new List<T>();

    }




    /// <summary>
    /// 查询公共秩序编码列表
    /// <para>
    /// POST : /person/getPublicOrderCode
    /// </para>
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class PersonGetPublicOrderTypeCode<T> : PersonBase, IGetMethodName<T> where T : ITypeCode, new()
    {

        public string Method()
        {
            return "getPublicOrderCode";
        }
        public string Setparams()
        {
            return null;
        }

        /// <summary>
        /// Bound to the JSON field publicOrder.
        /// </summary>
        [JsonProperty("publicOrder")]
        public List<T> List { get; set; }

        public List<T> GetTestList() => new List<T>();

    }

}
