/*
 * Lists, reads, adds, updates and deletes languages with one statement per method; the list is
 * ordered by name.
 */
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
            // Reads only LangID and LangName, the same columns the list returns.
            return DataAccess.GetRecord<LanguageInfo>("SELECT LangID, LangName FROM Languages WHERE LangID = @p0", langID);
        }

        public int AddLanguage(LanguageInfo l)
        {
            return DataAccess.Insert("INSERT INTO Languages (LangName) VALUES (@p0)", l.LangName);
        }

        public void UpdateLanguage(LanguageInfo l)
        {
            // Only the name changes; LangID selects the row.
            DataAccess.Execute("UPDATE Languages SET LangName = @p0 WHERE LangID = @p1", l.LangName, l.LangID);
        }

        public void DelLanguage(int langID)
        {
            DataAccess.Execute("DELETE FROM Languages WHERE LangID = @p0", langID);
        }
    }
}
