using System.Data;
using ValroRa.DAL;
using ValroRa.Model;

namespace ValroRa.BLL
{
    public class Language
    {
        public DataTable GetLanguages()
        {
            return DataAccess.GetTable("SELECT LangID, LangName FROM Languages ORDER BY LangName");
        }

        public LanguageInfo GetLanguage(int langID)
        {
            return DataAccess.GetRecord<LanguageInfo>("SELECT LangID, LangName FROM Languages WHERE LangID = @p0", langID);
        }
    }
}
