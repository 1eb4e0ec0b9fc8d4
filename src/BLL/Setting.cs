using ValroRa.DAL;
using ValroRa.Model;

namespace ValroRa.BLL
{
    public class Setting
    {
        public SettingInfo GetSetting(string settingName)
        {
            return DataAccess.GetRecord<SettingInfo>("SELECT SettingName, SettingValue AS NewSettingValue FROM Settings WHERE SettingName = @p0", settingName);
        }
    }
}
