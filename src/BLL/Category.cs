/*
 * Lists, adds, updates and deletes categories, each with a single SQL statement; the list is
 * sorted by name, not by ID.
 */
using System.Data;
using ValroRa.DAL;
using ValroRa.Model;

namespace ValroRa.BLL
{
    public class Category
    {
        public DataTable GetCategories()
        {
            return DataAccess.GetTable("SELECT CategoryID, CategoryName, Note FROM Categories ORDER BY CategoryName");
        }

        public int AddCategory(CategoryInfo c)
        {
            return DataAccess.Insert("INSERT INTO Categories (CategoryName, Note) VALUES (@p0, @p1)", c.CategoryName, c.Note);
        }

        public void UpdateCategory(CategoryInfo c)
        {
            // CategoryID selects the row; only the name and the note change.
            DataAccess.Execute("UPDATE Categories SET CategoryName = @p0, Note = @p1 WHERE CategoryID = @p2", c.CategoryName, c.Note, c.CategoryID);
        }

        public void DelCategory(int categoryID)
        {
            DataAccess.Execute("DELETE FROM Categories WHERE CategoryID = @p0", categoryID);
        }
    }
}
