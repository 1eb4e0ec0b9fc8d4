using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MySqlConnector;
using ValroRa.Classes;
using ValroRa.Forms.ActivationFeature;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ValroRa.Tests
{
    /// <summary>
    /// A fresh test database from db/schema.sql (name from VALRORA_TEST_DB, default valrora_test),
    /// with the seeded administrator logged in.
    /// </summary>
    public static class Db
    {
        public static void Reset()
        {
            var settings = InstantObject.AppSettings;
            settings.Database = Environment.GetEnvironmentVariable("VALRORA_TEST_DB") ?? "valrora_test";
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "db", "schema.sql")))
            {
                dir = Path.GetDirectoryName(dir);
            }
            string server = $"Server={settings.Server};Port={settings.Port};User ID={settings.UserID};Password={settings.Password};SslMode=None;AllowPublicKeyRetrieval=True";
            using (var connection = new MySqlConnection(server))
            {
                connection.Open();
                new MySqlCommand($"DROP DATABASE IF EXISTS `{settings.Database}`; CREATE DATABASE `{settings.Database}` CHARACTER SET utf8mb4; USE `{settings.Database}`;"
                    + File.ReadAllText(Path.Combine(dir, "db", "schema.sql")), connection).ExecuteNonQuery();
            }
            InstantObject.AppFeature = new LevelZeroFeature();
            LogIn("admin", "admin");
        }

        public static void LogIn(string userName, string password)
        {
            InstantObject.currEmployeeInfo = InstantObject.employee.LogIn(userName, password);
            InstantObject.currEmpPermissions = InstantObject.employee.GetPermissions(InstantObject.currEmployeeInfo.EmpID);
        }

        public static object Scalar(string sql)
        {
            return DAL.DataAccess.GetTable(sql).Rows[0][0];
        }
    }

    /// <summary>
    /// Reaches a screen's private controls and handlers, and answers the modal dialogs and
    /// message boxes that a code path opens.
    /// </summary>
    public static class Ui
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object target, string name)
        {
            for (var type = target.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, All);
                if (field != null) return (T)field.GetValue(target);
                var property = type.GetProperty(name, All);
                if (property != null) return (T)property.GetValue(target);
            }
            throw new MissingMemberException(target.GetType().Name, name);
        }

        public static object Call(object target, string method, params object[] args)
        {
            for (var type = target.GetType(); type != null; type = type.BaseType)
            {
                var m = type.GetMethods(All).FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
                if (m != null)
                {
                    try { return m.Invoke(target, args); }
                    catch (TargetInvocationException ex) { throw ex.InnerException; }
                }
            }
            throw new MissingMethodException(target.GetType().Name, method);
        }

        public static void Click(object form, string handler)
        {
            Call(form, handler, form, EventArgs.Empty);
        }

        /// <summary>
        /// Runs start while every modal form that opens is handed to onModal, once. onModal may work
        /// the form and returns the result that closes it, or null to leave it to close itself.
        /// Message boxes are recorded (their text) in the returned list.
        /// </summary>
        public static List<string> Run(Action start, Func<Form, DialogResult?> onModal)
        {
            var messages = new List<string>();
            var seen = new HashSet<Form>();
            Exception failure = null;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!form.Visible || !form.Modal || !seen.Add(form)) continue;
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        messages.Add(Get<string>(form, "msgbox_text"));
                    }
                    // Worked later, outside this tick, so that a dialog it opens gets its own turn.
                    form.BeginInvoke(new Action(() =>
                    {
                        DialogResult? result;
                        try { result = onModal(form); }
                        catch (Exception ex) { failure = failure ?? ex; result = DialogResult.Cancel; }
                        if (result != null) form.DialogResult = result.Value;
                    }));
                }
            };
            timer.Start();
            try { start(); }
            finally { timer.Stop(); timer.Dispose(); }
            if (failure != null) throw failure;
            return messages;
        }

        /// <summary>
        /// What the grid's Delete key does first on Windows (Mono's grid only drops the rows from
        /// view): raises UserDeletingRow for the first selected row and answers Yes to the
        /// question. True when the handler cancels the grid's own removal of that row.
        /// </summary>
        public static bool DeleteKey(DataGridView grid)
        {
            var e = new DataGridViewRowCancelEventArgs(grid.SelectedRows[0]);
            Messages(() => Call(grid, "OnUserDeletingRow", e), DialogResult.Yes);
            return e.Cancel;
        }

        /// <summary>
        /// Runs start, answering every message box with answer, and returns their texts.
        /// </summary>
        public static List<string> Messages(Action start, DialogResult answer = DialogResult.OK)
        {
            return Run(start, f => answer);
        }
    }
}
