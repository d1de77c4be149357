/*
 * Runs four demos in sequence against the shared MySQL connection and the JSON models: a row
 * count, an account written and read back through MyORM, a stored procedure read through an output
 * parameter, and JSON round trips for a Notice and a house-list reply. Nothing here catches
 * exceptions, so a failure in an early step stops the later ones.
 */
using System;
using System.Data;
using System.Runtime.Serialization;
using ManagerCenter.Security.Model;
using Mivitix.Data;
using MyORM;

namespace ManagerCenter.Examples
{
    [DataContract]
    public class Notice
    {
        [DataMember] public string Title { get; set; }
        [DataMember] public string Body { get; set; }
    }

    class Program
    {
        static void Main(string[] args)
        {
            // Mivitix.Data.MySQL: database ManagerCenter
            MySQL.LogDel = s => Console.WriteLine("log: " + s);
            // COUNT(*) always returns one row, so Rows[0] exists whenever the query succeeds.
            DataSet ds = MySQL.QueryMySql("SELECT COUNT(*) AS n FROM account");
            Console.WriteLine("accounts: " + ds.Tables[0].Rows[0]["n"]);

            // MyORM: an account stored and read back
            OperateWithCon op = new OperateWithCon(MySQL.StrSqlCon);
            // Placed before the insert so each run starts from a cleared 'example' row; the
            // select's [0] below throws if nothing matches.
            op.DeleteMethod(new account { ACCOUNT_NAME = "example" });
            op.InsertMethod(new account("example", "secret", 1, 0, DateTime.Now, null));
            account a = op.SelectMethod<account>("ACCOUNT_NAME='example'")[0];
            Console.WriteLine("account: {0} role {1} login {2}", a.ACCOUNT_NAME, a.role_type, a.login_dt);

            // MyORM.MySqlHelper: a stored procedure with an output parameter
            MySQL.OperateMySql("DROP PROCEDURE IF EXISTS p_account_count");
            MySQL.OperateMySql("CREATE PROCEDURE p_account_count(IN role INT, OUT n INT) SELECT COUNT(*) INTO n FROM account WHERE role_type = role");
            // The output parameter starts at 0; after RunDemand its Value holds the procedure's n,
            // the number of accounts whose role_type is 1.
            var n = MySqlHelper.MakeOutParam("n", MySql.Data.MySqlClient.MySqlDbType.Int32, 0);
            MySqlHelper.RunDemand(MySQL.StrSqlCon, "p_account_count", MySqlHelper.MakeInParam("role", 1), n);
            Console.WriteLine("accounts with role 1: " + n.Value);

            // ManagerCenter.Json
            string json = Json.JsonConvert.SerializeObject(new Notice { Title = "a/b", Body = "line1\r\nline2" });
            Console.WriteLine("json: " + json);
            // The CRLF inside Body survives the round trip as an escaped sequence; Replace then
            // turns "line1\r\nline2" into "line1 | line2" for one-line output.
            Console.WriteLine("back: " + Json.JsonConvert.DeserializeObject<Notice>(json).Body.Replace("\r\n", " | "));

            // Intelligent.Models: a request's path and body, and a reply read into its List
            Intelligent.Models.Config.IsUrlContainPath = false;
            Intelligent.Models.VillageGetHouse houses = new Intelligent.Models.VillageGetHouse();
            Console.WriteLine("request: {0}/{1} {2}", houses.Base, houses.Method(), houses.Setparams("B01", 20, 1, "3"));
            houses = Newtonsoft.Json.JsonConvert.DeserializeObject<Intelligent.Models.VillageGetHouse>(
                "{\"page\":1,\"count\":1,\"houseList\":[{\"houseCode\":\"H0301\",\"buildingCode\":\"B01\"}]}");
            Console.WriteLine("reply: {0} house(s), first {1}", houses.Count, houses.List[0].HouseCode);
        }
    }
}
