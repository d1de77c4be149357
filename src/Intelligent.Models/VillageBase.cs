/*
 * Base for the village models, mirroring PersonBase with village as the Base string.
 */
using Intelligent.Models;
using Newtonsoft.Json;

namespace Intelligent.Models
{
    public class VillageBase
    {

        protected string MethodName;


        public string Base = string.Format("village",Config.PathSplitStr );

    }
}
