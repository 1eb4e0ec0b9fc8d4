/*
 * Manages employee accounts, sign-in and permissions. LogIn and ChangePassword compare the stored
 * password with BINARY, so that match is byte-wise and case-sensitive; the user name uses the
 * column's own comparison. Each permission is stored as one row holding the enum member's name and
 * turned back into the enum with Enum.Parse.
 */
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
            // The self-join on InsertionEmpID adds the name of the employee who created each
            // account; that name is null when the creator is missing.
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
            // Only the first match is used. It is read before the stamp, so the returned LastLogIn
            // holds the previous value, and the new one comes from the database clock through
            // NOW().
            var found = DataAccess.GetList<EmployeeInfo>("SELECT * FROM Employees WHERE UserName = @p0 AND BINARY Password = @p1", userName, password).FirstOrDefault();
            if (found != null)
            {
                DataAccess.Execute("UPDATE Employees SET LastLogIn = NOW() WHERE EmpID = @p0", found.EmpID);
            }
            return found;
        }

        public List<EmployeePermissions> GetPermissions(int empID)
        {
            // Enum.Parse throws on any stored name that is not an EmployeePermissions member, so
            // the rows must hold names as SetPermissions writes them.
            return DataAccess.GetTable("SELECT PermissionName FROM EmployeePermissions WHERE EmpID = @p0", empID).Rows.Cast<DataRow>()
                .Select(r => (EmployeePermissions)Enum.Parse(typeof(EmployeePermissions), r["PermissionName"].ToString())).ToList();
        }

        public int AddEmployee(EmployeeInfo e)
        {
            return DataAccess.Insert(@"INSERT INTO Employees (FullName, UserName, Password, Phone, Mobile, Email, IsAdmin, CanChangePassword, InsertionEmpID, LastUpdated)
                VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9)",
                e.FullName, e.UserName, e.Password, e.Phone, e.Mobile, e.Email, e.IsAdmin, e.CanChangePassword, e.InsertionEmpID, e.LastUpdated);
        }

        public void UpdateEmployee(EmployeeInfo e)
        {
            // InsertionEmpID is left unchanged by an update.
            DataAccess.Execute(@"UPDATE Employees SET FullName = @p0, UserName = @p1, Password = @p2, Phone = @p3, Mobile = @p4, Email = @p5,
                IsAdmin = @p6, CanChangePassword = @p7, LastUpdated = @p8 WHERE EmpID = @p9",
                e.FullName, e.UserName, e.Password, e.Phone, e.Mobile, e.Email, e.IsAdmin, e.CanChangePassword, e.LastUpdated, e.EmpID);
        }

        /// <summary>
        /// Replaces the employee's permissions with these, one row each.
        /// </summary>
        public void SetPermissions(int empID, IEnumerable<EmployeePermissions> permissions)
        {
            // An empty sequence leaves the employee with no permissions, and a duplicate entry is
            // inserted twice.
            DataAccess.Execute("DELETE FROM EmployeePermissions WHERE EmpID = @p0", empID);
            foreach (var permission in permissions)
            {
                DataAccess.Execute("INSERT INTO EmployeePermissions (EmpID, PermissionName) VALUES (@p0, @p1)", empID, permission.ToString());
            }
        }

        /// <summary>
        /// Sets the new password only when the old one is right; false when it is not.
        /// </summary>
        public bool ChangePassword(int empID, string oldPassword, string newPassword)
        {
            // The values are passed in the order empID, old, new to match @p0, @p1 and @p2. A
            // wrong old password updates zero rows, so the result is true only when exactly one
            // row changes.
            return DataAccess.Execute("UPDATE Employees SET Password = @p2 WHERE EmpID = @p0 AND BINARY Password = @p1", empID, oldPassword, newPassword) == 1;
        }

        public void DelEmployee(int empID)
        {
            DataAccess.Execute("DELETE FROM Employees WHERE EmpID = @p0", empID);
        }
    }
}
