/*
 * Runs a fixed demo against the Employees mapping. It reads all DB_Employees rows through an
 * OperateWithCon built on Operate.con, then passes three hand-built employees to Operate's insert,
 * update and delete helpers in that order.
 */
using System.Collections.Generic;

namespace MyORM
{
	class Program
	{
        static void Main(string[] args)
        {
             //查询所有数据
            List<DB_Employees> emplist = new OperateWithCon(Operate.con).SelectMethod<DB_Employees>();
            // The read result is checked for null before it is walked.
            if (emplist != null)
            {
                foreach (DB_Employees emp in emplist)
                {
                }
            }         
            //插入数据
            DB_Employees employee = new DB_Employees()
            {
                EmployeeID = 0,
                FirstName = "张",
                LastName = "三"
            };
            // EmployeeID is left at 0; DB_Employees marks that property IsDbGenerated.
            Operate.InsertMethod<DB_Employees>(employee);
            //修改数据
            DB_Employees employee1 = new DB_Employees()
            {
                EmployeeID = 1,
                FirstName = "张",
                LastName = "李四"
            };
            // The update and delete objects both carry EmployeeID 1, the property DB_Employees
            // marks as primary key.
            Operate.UpdateMethod<DB_Employees>(employee1);
            //删除数据
            DB_Employees employee2 = new DB_Employees()
            {
                EmployeeID = 1,
                FirstName = "张",
                LastName = "三"
            };
            Operate.DeleteMethod<DB_Employees>(employee2);
        }
     }

}
