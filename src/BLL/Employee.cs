using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ValroRa.Classes;
using ValroRa.DAL;
using ValroRa.Model;

namespace ValroRa.BLL
{
    public class Employee
    {
        public DataTable GetEmployees()
        {
            return DataAccess.GetTable(@"SELECT e.EmpID, e.FullName, e.UserName, e.Phone, e.Mobile, e.Email, e.LastLogIn,
                e.InsertionEmpID, i.FullName AS InsEmpFullName, e.LastUpdated
                FROM Employees e LEFT JOIN Employees i ON i.EmpID = e.InsertionEmpID ORDER BY e.EmpID");
        }

        public EmployeeInfo GetEmployee(int empID)
        {
            return DataAccess.GetRecord<EmployeeInfo>("SELECT * FROM Employees WHERE EmpID = @p0", empID);
        }

        /// <summary>
        /// The employee with this user name and password, or null; a found one gets LastLogIn stamped.
        /// </summary>
        public EmployeeInfo LogIn(string userName, string password)
        {
            var found = DataAccess.GetList<EmployeeInfo>("SELECT * FROM Employees WHERE UserName = @p0 AND BINARY Password = @p1", userName, password).FirstOrDefault();
            if (found != null)
            {
                DataAccess.Execute("UPDATE Employees SET LastLogIn = NOW() WHERE EmpID = @p0", found.EmpID);
            }
            return found;
        }

        public List<EmployeePermissions> GetPermissions(int empID)
        {
            return DataAccess.GetTable("SELECT PermissionName FROM EmployeePermissions WHERE EmpID = @p0", empID).Rows.Cast<DataRow>()
                .Select(r => (EmployeePermissions)Enum.Parse(typeof(EmployeePermissions), r[0].ToString())).ToList();
        }

        public void DelEmployee(int empID)
        {
            DataAccess.Execute("DELETE FROM Employees WHERE EmpID = @p0", empID);
        }
    }
}
