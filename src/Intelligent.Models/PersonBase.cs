/*
 * Shared base of the person models, carrying MethodName and a Base string.
 */
using Intelligent.Models;
using Newtonsoft.Json;

namespace Intelligent.Models
{
    public class PersonBase
    {

        protected string MethodName;


        public string Base = string.Format("person",Config.PathSplitStr );

    }
}
