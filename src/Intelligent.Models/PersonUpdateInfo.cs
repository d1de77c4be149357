/*
 * Result model for the method name update. The result key holds a PersonUpdateInfoReObj that
 * reports whether the person was added or updated and under which person code. Both classes format
 * themselves as text, and the outer ToString embeds the inner one.
 */
using Intelligent.Models;
using Newtonsoft.Json;
using System;

namespace Intelligent.Models
{
    [JsonObject(MemberSerialization.OptIn)]
    public class PersonUpdateInfo : PersonBase
    {
        public string Method()
        {
            return "update";
        }

        /// <summary>
        /// 更新用户信息返回值
        /// </summary>
        [JsonProperty("result")]
        public PersonUpdateInfoReObj Result { get; set; }

        public override string ToString()
        {
            // With Operation ADD and PersonCode P1 this yields PersonUpdateInfo信息:
            // PersonUpdateInfoReObj=PersonUpdateInfoReObj信息:Operation=ADD,PersonCode=P1. A null
            // Result leaves the part after the equals sign empty.
            string Str = String.Format("PersonUpdateInfo信息: PersonUpdateInfoReObj={0}", Result);
            return Str;
        }
    }

    /// <summary>
    /// 更新用户信息返回值
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class PersonUpdateInfoReObj
    {
        private string _Operation;
        /// <summary>
        /// 操作类型(ADD ： 新增用户信息 ;  UPDATE ： 更新用户信息)
        /// </summary>
        [Mark("操作类型"), JsonProperty(PropertyName = "operation")]
        public String Operation { get { return _Operation; } set { _Operation = value; } }


        private string _PersonCode;
        /// <summary>
        /// 人员编码
        /// </summary>
        [Mark("操作类型"), JsonProperty(PropertyName = "personCode")]
        public String PersonCode { get { return _PersonCode; } set { _PersonCode = value; } }

        public override string ToString()
        {
            string Str = String.Format("PersonUpdateInfoReObj信息:Operation={0},PersonCode={1}", Operation, PersonCode);
            return Str;
        }
    }
}
