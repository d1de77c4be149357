/*
 * Describes the updateHeart heartbeat call: Method builds the call name from Base and Config,
 * Setparams reshapes an UpdateHeartParam into an Uploadparam body, and Result receives the reply's
 * result field.
 */
using System;
using Newtonsoft.Json;

namespace Intelligent.Models
{
    [JsonObject(MemberSerialization.OptIn)]
    public class DeviceEntranceUpdateHeart: DeviceEntranceBase
    {
        public string Method()
        {
            string mothedname = "updateHeart";
            if (!Config.IsUrlContainPath)
            {
                return string.Format("{0}{2}{1}",Base, mothedname, Config.PathSplitStr);
            }
            return mothedname;
        }
        /// <summary>
        /// The position goes into the tuple in the order longitude, latitude, altitude, floor, as
        /// Item1 to Item4. para and para.Gis must be non-null, otherwise this throws a
        /// NullReferenceException.
        /// </summary>
        public object Setparams(UpdateHeartParam para)
        {
            var t=new Uploadparam<string,Tuple<double,double,double,int> >(para.DeviceId, new Tuple<double, double, double, int>(para.Gis.Lon, para.Gis.Lat, para.Gis.Alt, para.Gis.Floor));
            return t;
        }
        [JsonProperty("result")]
        public string Result { get; set; }
        
    }
}
