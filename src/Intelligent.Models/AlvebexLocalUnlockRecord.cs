/*
 * Inherits every CardInParam column and JSON field but maps them to a separate table.
 */
using Newtonsoft.Json;
using MyORM;

namespace Intelligent.Models
{
    [Table(Name = "AlvebexLocalUnlockRecords")]
    [JsonObject(MemberSerialization.OptIn)]
    public class AlvebexLocalUnlockRecord: CardInParam
    {
      
       
    }
}
