using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MySqlConnector;
using ValroRa.Classes;

namespace ValroRa.DAL
{
    /// <summary>
    /// The data layer: runs SQL against MariaDB with the connection of the settings file.
    /// Values are passed as parameters @p0, @p1, ... in the order given.
    /// </summary>
    public static class DataAccess
    {
        static MySqlCommand CreateCommand(MySqlConnection connection, string sql, object[] values)
        {
            var command = new MySqlCommand(sql, connection);
            for (int i = 0; i < values.Length; i++)
            {
                command.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
            }
            return command;
        }

        public static DataTable GetTable(string sql, params object[] values)
        {
            using (var connection = new MySqlConnection(InstantObject.AppSettings.ConnectionString))
            using (var adapter = new MySqlDataAdapter(CreateCommand(connection, sql, values)))
            {
                // Named, because a DataView cannot bind to a table without a name.
                var table = new DataTable("Table");
                adapter.Fill(table);
                return table;
            }
        }

        public static int Execute(string sql, params object[] values)
        {
            using (var connection = new MySqlConnection(InstantObject.AppSettings.ConnectionString))
            {
                connection.Open();
                return CreateCommand(connection, sql, values).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Runs an INSERT and returns the new row's id.
        /// </summary>
        public static int Insert(string sql, params object[] values)
        {
            using (var connection = new MySqlConnection(InstantObject.AppSettings.ConnectionString))
            {
                connection.Open();
                var command = CreateCommand(connection, sql, values);
                command.ExecuteNonQuery();
                return (int)command.LastInsertedId;
            }
        }

        /// <summary>
        /// Copies the columns of a row into the properties of the same name.
        /// </summary>
        public static T ToRecord<T>(DataRow row) where T : new()
        {
            var record = new T();
            foreach (var property in typeof(T).GetProperties().Where(p => p.CanWrite && row.Table.Columns.Contains(p.Name)))
            {
                object value = row[property.Name];
                if (value == DBNull.Value)
                {
                    continue;
                }
                Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                property.SetValue(record, type == typeof(byte[]) ? value : Convert.ChangeType(value, type));
            }
            return record;
        }

        public static List<T> GetList<T>(string sql, params object[] values) where T : new()
        {
            return GetTable(sql, values).Rows.Cast<DataRow>().Select(ToRecord<T>).ToList();
        }

        /// <summary>
        /// The first record, or an empty one when the query finds none.
        /// </summary>
        public static T GetRecord<T>(string sql, params object[] values) where T : new()
        {
            return GetList<T>(sql, values).FirstOrDefault() ?? new T();
        }
    }
}
