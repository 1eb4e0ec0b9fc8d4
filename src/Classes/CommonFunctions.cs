/*
 * Reads and writes the program's settings as XML beside the executable, and applies the chosen
 * interface language to the UI culture. LoadAppSettings replaces the shared
 * InstantObject.AppSettings with the file's contents. When there is no file, it writes the current
 * defaults out instead. InitilizeCulture reads the language from those settings, so it must run
 * after loading; the culture name comes from the language's Description attribute.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Xml.Serialization;

namespace ValroRa.Classes
{
    public enum InterfaceLanguage
    {
        /// <summary>
        /// InitilizeCulture passes these values to CultureInfo as culture names, so each language
        /// member needs one.
        /// </summary>
        [Description("ar")]
        Arabic,
        [Description("en")]
        English
    }

    public static class AppConfig
    {
        public static string AppSettingFileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AppSettings.xml");
    }

    /// <summary>
    /// What the settings file holds: the interface language and the database connection.
    /// </summary>
    public class AppSettings
    {
        public InterfaceLanguage InterfaceLanguage { get; set; } = InterfaceLanguage.English;
        public string Server { get; set; } = "127.0.0.1";
        public int Port { get; set; } = 3306;
        public string Database { get; set; } = "valrora";
        public string UserID { get; set; } = "valrora";
        public string Password { get; set; } = "valrora";

        /// <summary>
        /// Left out of the XML; the file holds only the parts this string is built from.
        /// </summary>
        [XmlIgnore]
        public string ConnectionString => $"Server={Server};Port={Port};Database={Database};User ID={UserID};Password={Password};SslMode=None;AllowPublicKeyRetrieval=True;AllowUserVariables=True";
    }

    public static class CommonFunctions
    {
        /// <summary>
        /// Finds the enum member's field by name and returns its Description text, or the member
        /// name when the field has none; InterfaceLanguage.Arabic gives "ar".
        /// </summary>
        public static string GetDescription(this Enum value)
        {
            var attr = (DescriptionAttribute)Attribute.GetCustomAttribute(value.GetType().GetField(value.ToString()), typeof(DescriptionAttribute));
            return attr == null ? value.ToString() : attr.Description;
        }

        public static void LoadAppSettings(string fileName)
        {
            // With no file, nothing is read; the defaults already in memory are saved, so a file
            // exists afterwards.
            if (!File.Exists(fileName))
            {
                SaveAppSettings(fileName);
                return;
            }
            using (var stream = File.OpenRead(fileName))
            {
                // XmlSerializer builds a new AppSettings, so any property missing from the file
                // keeps its initializer's default.
                InstantObject.AppSettings = (AppSettings)new XmlSerializer(typeof(AppSettings)).Deserialize(stream);
            }
        }

        public static void SaveAppSettings(string fileName)
        {
            // File.Create truncates an existing file, so the whole object is written again each
            // time.
            using (var stream = File.Create(fileName))
            {
                new XmlSerializer(typeof(AppSettings)).Serialize(stream, InstantObject.AppSettings);
            }
        }

        public static void InitilizeCulture()
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(InstantObject.AppSettings.InterfaceLanguage.GetDescription());
        }
    }
}
