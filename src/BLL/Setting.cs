/*
 * Reads and writes named settings in the Settings table.
 */
using System.Data;
using ValroRa.DAL;
using ValroRa.Model;

namespace ValroRa.BLL
{
    public class Setting
    {
        public SettingInfo GetSetting(string settingName)
        {
            // SettingValue is read into NewSettingValue, the same property UpdateSetting writes
            // back, so a record that is read, changed and passed in updates that setting.
            return DataAccess.GetRecord<SettingInfo>("SELECT SettingName, SettingValue AS NewSettingValue FROM Settings WHERE SettingName = @p0", settingName);
        }

        public DataTable GetSettings()
        {
            return DataAccess.GetTable("SELECT SettingName, SettingValue FROM Settings ORDER BY SettingName");
        }

        public void UpdateSetting(SettingInfo settingInfo)
        {
            DataAccess.Execute("UPDATE Settings SET SettingValue = @p0 WHERE SettingName = @p1", settingInfo.NewSettingValue, settingInfo.SettingName);
        }
    }
}
