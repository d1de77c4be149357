/*
 * Builds a validateCredential request: Method gives the name and Setparams serializes an anonymous
 * object, so a null credentialNo still appears as null in the JSON. GetTestList returns an empty
 * list.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Intelligent.Models.Person
{
    [JsonObject(MemberSerialization.OptIn)]
    public class ValidateCredential
    {
        public string Method()
        {
            return "validateCredential";
        }
        public string Setparams(string credentialNo)
        {
            var obj = new
            {
                credentialNo = credentialNo, 
            };
            return JsonConvert.SerializeObject(obj);
        }
        public List<CompanyTypeCode> GetTestList()
        {

            List<CompanyTypeCode> List = new List<CompanyTypeCode>();
            return List;
        }

       
    }
}
