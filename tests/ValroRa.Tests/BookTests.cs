/*
 * Exercises the book list, the add and edit book dialog with its author, category, keyword and
 * cover parts, and the language, category and damaged-copy forms, by calling their handlers and
 * checking the grids and tables. The constructor seeds one publisher, the authors Ann Lee, Bob Ray
 * and Cid Moe with ids 1 to 3, and the categories Art, History and Science. AddBook adds a book
 * tied to authors 1 and 2, categories 1 and 2 and keywords k1 and k2. Work answers every form
 * whose type is named MessageBoxForm with Yes and hands each other form to the test's callback.
 * Rows and Links read results back as comma-joined text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ValroRa.DAL;
using ValroRa.Forms;
using ValroRa.Model;
using ValroRa.Properties;
using Xunit;

namespace ValroRa.Tests;

public class BookTests
{
    public BookTests()
    {
        Db.Reset();
        DataAccess.Execute(@"INSERT INTO Publishers (PublisherName, EmpID) VALUES ('Pub', 1);
            INSERT INTO Authors (FirstName, MiddleName, LastName, EmpID) VALUES ('Ann', '', 'Lee', 1), ('Bob', '', 'Ray', 1), ('Cid', '', 'Moe', 1);
            INSERT INTO Categories (CategoryName, Note) VALUES ('Art', ''), ('History', 'old'), ('Science', '')");
    }

    static void AddBook(string name)
    {
        // The id that DataAccess.Insert returns is bound as @p0 for all six link rows.
        int id = DataAccess.Insert("INSERT INTO Books (BookName, BookIndex, BarCode, PublishYear, LangID, PublisherID, EmpID) VALUES (@p0, 'B1', '', 2000, 2, 1, 1)", name);
        DataAccess.Execute("INSERT INTO AuthorBooks VALUES (@p0, 1), (@p0, 2); INSERT INTO CategoryBooks VALUES (@p0, 1), (@p0, 2); INSERT INTO Keywords VALUES (@p0, 'k1'), (@p0, 'k2')", id);
    }

    /// <summary>
    /// Joins the first column of every row with commas, so a query with no rows gives an empty
    /// string, as the delete checks expect.
    /// </summary>
    static string Rows(string sql) => string.Join(",", DataAccess.GetTable(sql).Rows.Cast<DataRow>().Select(r => r[0]));
    /// <summary>
    /// Gives three rows for book 1: its author ids, its category ids and its keywords, each sorted
    /// and space-separated. For a book made by AddBook alone this reads "1 2,1 2,k1 k2".
    /// </summary>
    static string Links() => Rows(@"SELECT GROUP_CONCAT(AuthorID ORDER BY AuthorID SEPARATOR ' ') FROM AuthorBooks WHERE BookID = 1 UNION ALL
        SELECT GROUP_CONCAT(CategoryID ORDER BY CategoryID SEPARATOR ' ') FROM CategoryBooks WHERE BookID = 1 UNION ALL SELECT GROUP_CONCAT(Keyword ORDER BY Keyword SEPARATOR ' ') FROM Keywords WHERE BookID = 1");
    /// <summary>
    /// Authors are shown by FullName; any other item, such as a keyword string, is shown as itself.
    /// </summary>
    static string Items(Form f, string list) => string.Join(",", C<ListBox>(f, list).Items.Cast<object>().Select(i => (i as AuthorInfo)?.FullName ?? i));
    static List<string> Work(Action start, Func<Form, DialogResult?> onForm) => Ui.Run(start, f => f.GetType().Name == "MessageBoxForm" ? DialogResult.Yes : onForm(f));
    static T C<T>(Form f, string name) => Ui.Get<T>(f, name);
    /// <summary>
    /// TextBoxBase lets one helper fill plain, masked and rich text boxes alike, such as mtbISBN
    /// and rtbSummary.
    /// </summary>
    static void Type(Form f, string box, string text) => C<TextBoxBase>(f, box).Text = text;

    static void Save(Form f) => Ui.Click(f, "tsBtnSaveBook_Click");
    /// <summary>
    /// Always picks the first item, which depends on whatever name filter the dialog holds at that
    /// moment.
    /// </summary>
    static void Select(Form f, string list) => C<ListBox>(f, list).SelectedIndex = 0;

    static void Keyword(Form f, string k)
    {
        Type(f, "tbKeyword", k);
        Ui.Click(f, "btnAddKeyword_Click");
    }

    static void Pick(DataGridView grid, int row)
    {
        grid.ClearSelection();
        grid.Rows[row].Selected = true;
    }

    [Fact]
    public void TheBooksListRefreshesOpensDetailsAndDeletesAfterAsking()
    {
        // First exists before the list opens and Second is added only afterwards, so row 1 appears
        // only through the refresh.
        AddBook("First");
        using (var books = new frmBooks())
        {
            books.Show();
            var grid = C<DataGridView>(books, "dgvBooks");
            AddBook("Second");
            Ui.Click(books, "tsBtnRefresh_Click");
            Pick(grid, 1);
            Work(() => Ui.Click(books, "tsBtnShowDetails_Click"), f =>
            {
                Type(f, "tbBookName", "Renamed");
                Save(f);
                return null;
            });
            Assert.Equal("Renamed", grid["dgvcBookName", 1].Value);

            // The first delete is declined, so the book stays. The second is accepted and removes
            // it, leaving only First in the grid and the table.
            Assert.Equal(new[] { UIResource.DeleteConfirmation }, Ui.Messages(() => Ui.Click(books, "tsBtnDelBook_Click"), DialogResult.No));
            Ui.Messages(() => Ui.Click(books, "tsBtnDelBook_Click"), DialogResult.Yes);
            Assert.Single(grid.Rows);
            Assert.Equal("First", Rows("SELECT BookName FROM Books"));

            grid.ClearSelection();
            Assert.Equal(new[] { UIResource.EmptyTable }, Ui.Messages(() => Ui.Click(books, "tsBtnShowDetails_Click")));
            // The Delete key: the handler removes the row itself, so the grid must not again.
            Pick(grid, 0);
            // The Delete key on the last row must empty both the grid and the Books table; an
            // empty table reads as an empty string.
            Assert.True(Ui.DeleteKey(grid));
            Assert.Empty(grid.Rows);
            Assert.Equal("", Rows("SELECT BookName FROM Books"));
        }
    }

    [Fact]
    public void ABookAddedOnAllTabsShowsInTheOpenListAndTheFormClears()
    {
        // A folder of its own: Mono's file dialog makes thumbnails of the images in the folder it
        // shows, and closing it while it makes one hangs (the test's Open click and the thumbnail
        // thread wait for each other). The cover's name has no image extension, so none is made.
        string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        string cover = Path.Combine(folder, "cover");
        using (var bmp = new Bitmap(40, 60)) bmp.Save(cover, System.Drawing.Imaging.ImageFormat.Png);
        using (var books = new frmBooks())
        {
            books.Show();
            Form dialog = null;
            Work(() => Ui.Click(books, "tsBtnAddBook_Click"), f =>
            {
                // The category picker ticks Art and History, rows 0 and 1, and confirms them.
                if (f is frmCategories)
                {
                    var grid = C<DataGridView>(f, "dgvCategories");
                    grid["dgvcSelect", 0].Value = grid["dgvcSelect", 1].Value = true;
                    Ui.Click(f, "tsBtnSelect_Click");
                    return null;
                }
                // Any other form here is the file dialog opened from the cover picture. It is
                // found through the book dialog kept in dialog, given the cover's full path, and
                // its open button is pressed.
                if (!(f is frmAddEditBook))
                {
                    var ofd = C<OpenFileDialog>(dialog, "ofdBookCover");
                    Ui.Get<ComboBox>(ofd, "fileNameComboBox").Text = cover;
                    Ui.Get<Button>(ofd, "openSaveButton").PerformClick();
                    return null;
                }
                dialog = f;
                Type(f, "tbBookName", "New book");
                Type(f, "mtbISBN", "978-1");
                Type(f, "tbBookPrice", "12.5");
                Type(f, "rtbSummary", "A summary");
                // Not allowing borrowing is stored as AllowBorrow 0, which the check after the
                // dialog expects.
                C<CheckBox>(f, "chkNotAllowBorrow").Checked = true;
                // Typing "b" as the first name leaves only Bob Ray in lbAuthor, and the add button
                // takes him. Then, with the first name cleared and "M" as the last name, Cid Moe
                // becomes the second author.
                Type(f, "tbFirstName", "b");
                Assert.Equal("Bob Ray", Items(f, "lbAuthor"));
                Ui.Click(f, "btnAddAuthor_Click");
                Type(f, "tbFirstName", "");
                Type(f, "tbLastName", "M");
                Ui.Click(f, "btnAddAuthor_Click");
                Ui.Click(f, "ctsBtnSelectCategory_Click");
                // Differ only in letter case: two keywords, saved with the book once.
                Keyword(f, "Sea");
                Keyword(f, "sea");
                // Mono's file dialog opens in the folder it used last, and a folder that no longer
                // exists makes it refuse the typed file name; the cover's own folder always exists.
                C<OpenFileDialog>(f, "ofdBookCover").InitialDirectory = Path.GetDirectoryName(cover);
                Ui.Click(f, "picBookCover_DoubleClick");
                Save(f);

                // After a save, every part of the dialog must be empty: joining the name, selected
                // authors and keywords with the category row count must read just "0".
                Assert.Equal("0", C<TextBox>(f, "tbBookName").Text + Items(f, "lbSelectedAuthor") + Items(f, "lbKeyword") + C<DataGridView>(f, "dgvCategories").Rows.Count);
                // A second book, with no summary and no cover, is saved from the same open dialog.
                Type(f, "tbBookName", "Next");
                Type(f, "tbBarCode", "2");
                Type(f, "tbBookPrice", "1");
                Select(f, "lbAuthor");
                Assert.True(C<Button>(f, "btnAddAuthor").Enabled);
                Ui.Click(f, "btnAddAuthor_Click");
                Save(f);
                return DialogResult.Cancel;
            });
            var grid = C<DataGridView>(books, "dgvBooks");
            Assert.Equal("New book", grid["dgvcBookName", 0].Value);
            // The grid's cover cell must hold an image with the saved bitmap's 40 by 60 size.
            Assert.Equal(new Size(40, 60), ((Image)grid["dgvcBookCover", 0].Value).Size);
        }
        // The price 12.5 is stored as 12.50, and the cover's stored length equals the file's size
        // in bytes.
        Assert.Equal("New book|978-1|12.50|0|A summary|" + new FileInfo(cover).Length,
            Rows("SELECT CONCAT_WS('|', BookName, ISBN, BookPrice, AllowBorrow, Summary, LENGTH(BookCover)) FROM Books WHERE BookID = 1"));
        // CONCAT_WS skips NULLs, so the empty field between the two bars shows that Summary is an
        // empty string, while the missing cover is NULL and reads none.
        Assert.Equal("Next||none", Rows("SELECT CONCAT_WS('|', BookName, Summary, IFNULL(LENGTH(BookCover), 'none')) FROM Books WHERE BookID = 2"));
        Directory.Delete(folder, true);
        // Book 1 ends with Bob and Cid (2 3), Art and History (1 2), and both cases of the
        // keyword.
        Assert.Equal("2 3,1 2,Sea sea", Links());
    }

    [Fact]
    public void ABookAddedFromTheOpenListWhileTheMainWindowHasTheFocusIsListedWithItsAuthor()
    {
        // Inside Application.Run, as Program.Main runs it, and with the X input focus on the main
        // window, as a window manager gives it: Mono's ShowDialog then makes the main window the
        // dialog's Owner in place of the list that set itself as Owner.
        Exception failure = null;
        using (var main = new frmMain())
        {
            main.Shown += (s, e) =>
            {
                try
                {
                    Ui.Click(main, "tsmiShowBooks_Click");
                    var books = (frmBooks)main.MdiChildren.Single();
                    // xdotool is started and awaited with --sync, so the focus is on the main
                    // window before the add button is clicked.
                    System.Diagnostics.Process.Start("xdotool", "windowfocus --sync " + main.Handle).WaitForExit();
                    Work(() => Ui.Click(books, "tsBtnAddBook_Click"), f =>
                    {
                        Type(f, "tbBookName", "Focused");
                        Type(f, "tbBarCode", "1");
                        Type(f, "tbBookPrice", "1");
                        Select(f, "lbAuthor");
                        Ui.Click(f, "btnAddAuthor_Click");
                        Save(f);
                        return DialogResult.Cancel;
                    });
                    Assert.Equal("Focused", C<DataGridView>(books, "dgvBooks")["dgvcBookName", 0].Value);
                }
                catch (Exception ex) { failure = ex; }
                // Runs after a failure too; the exception is only kept here and is rethrown once
                // Application.Run has returned.
                Work(() => Ui.Click(main, "tsmiLogOff_Click"), f => null);
            };
            Application.Run(main);
        }
        if (failure != null) throw failure;
        // The book saved with the focus on the main window must carry author 1, Ann, who is the
        // first item in lbAuthor.
        Assert.Equal("1", Rows("SELECT AuthorID FROM AuthorBooks"));
    }

    [Fact]
    public void EditingRewritesTheAuthorsCategoriesAndKeywordsAndTheDialogShowsThemAgain()
    {
        AddBook("Old");
        // A third category, so the one removed below is not the last in the list.
        DataAccess.Execute("INSERT INTO CategoryBooks VALUES (1, 3)");
        using (var books = new frmBooks())
        {
            books.Show();
            Work(() => Ui.Click(books, "tsBtnShowDetails_Click"), f =>
            {
                // With "C" as the first name, Ann, the first selected author, is removed, and Cid,
                // the only match, is added in her place.
                Type(f, "tbFirstName", "C");
                Select(f, "lbSelectedAuthor");
                Ui.Click(f, "btnRemoveAuthor_Click");
                // Ann, moved back, does not match the name filter, so the list leaves her out.
                Assert.Equal("Cid Moe", Items(f, "lbAuthor"));
                Select(f, "lbAuthor");
                Ui.Click(f, "btnAddAuthor_Click");
                // Deleting category row 0 drops Art, removing keyword 0 drops k1, and k3 is added,
                // which Links then reads as "2 3,2 3,k2 k3".
                Pick(C<DataGridView>(f, "dgvCategories"), 0);
                Ui.Click(f, "tsBtnDelCategory_Click");
                Select(f, "lbKeyword");
                Ui.Click(f, "btnDelKeyword_Click");
                Keyword(f, "k3");
                Save(f);
                return null;
            });
        }
        Assert.Equal("2 3,2 3,k2 k3", Links());

        using (var dialog = new frmAddEditBook())
        {
            // A fresh dialog opened for book 1 must show the saved lists again, and its category
            // picker must tick History and Science but not Art.
            Work(() => dialog.ShowEditingDialog(1), f =>
            {
                if (f is frmCategories)
                {
                    Assert.Equal(new object[] { false, true, true }, C<DataGridView>(f, "dgvCategories").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["dgvcSelect"].Value));
                    return DialogResult.Cancel;
                }
                Assert.Equal("Bob Ray,Cid Moe", Items(f, "lbSelectedAuthor"));
                Assert.Equal("k2,k3", Items(f, "lbKeyword"));
                Ui.Click(f, "ctsBtnSelectCategory_Click");
                return DialogResult.Cancel;
            });
        }
    }

    [Fact]
    public void EachSaveRuleGivesItsMessageAndSavesNothing()
    {
        using (var dialog = new frmAddEditBook())
        {
            // Each Save meets the next failing rule in turn: no title, then no identifier, then no
            // author, then a price that is not a number, which gives BookPriceEmpty. The same
            // keyword typed twice gives DuplicateKeyword and is listed once, unlike Sea and sea
            // above, which differ only in case.
            var messages = Work(() => dialog.ShowAddingDialog(), f =>
            {
                Save(f);
                Type(f, "tbBookName", "Title");
                Save(f);
                Type(f, "tbBarCode", "123");
                Save(f);
                Select(f, "lbAuthor");
                Ui.Click(f, "btnAddAuthor_Click");
                Type(f, "tbBookPrice", "abc");
                Save(f);
                Keyword(f, "same");
                Keyword(f, "same");
                Assert.Equal("same", Items(f, "lbKeyword"));
                return DialogResult.Cancel;
            });
            Assert.Equal(new[] { UIResource.frmAddEditBook_BookTitleEmpty, UIResource.frmAddEditBook_OneIdentifierRequired,
                UIResource.frmAddEditBook_BookAuthorRequired, UIResource.frmAddEditBook_BookPriceEmpty, UIResource.frmAddEditBook_DuplicateKeyword }, messages);
        }
        Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM Books"));
    }

    [Fact]
    public void LanguagesAreListedAddedEditedAndDeletedAndOneInUseStays()
    {
        AddBook("Uses English");
        using (var main = new frmMain())
        {
            var messages = Work(() => Ui.Click(main, "tsmiShowLanguages_Click"), f =>
            {
                var grid = C<DataGridView>(f, "dgvLanguages");
                // Saving with an empty name gives RequiredField first.
                Ui.Click(f, "btnSave_Click");
                foreach (var name in new[] { "French", "German" })
                {
                    Ui.Click(f, "tsBtnAdd_Click");
                    Type(f, "tbLangName", name);
                    Ui.Click(f, "btnSave_Click");
                }
                // Row 2 is renamed Italian, and row 3 is deleted after its confirmation. The
                // delete at row 1 still leaves three rows, and the final query keeps Arabic,
                // English and Italian, so that delete does not remove the language in use; the
                // messages come to four in all.
                Pick(grid, 2);
                Ui.Click(f, "tsBtnEdit_Click");
                Type(f, "tbLangName", "Italian");
                Ui.Click(f, "btnSave_Click");
                Pick(grid, 3);
                Ui.Click(f, "tsBtnDel_Click");
                Pick(grid, 1);
                Ui.Click(f, "tsBtnDel_Click");
                Assert.Equal(3, grid.Rows.Count);
                return DialogResult.Cancel;
            });
            Assert.Equal(new[] { UIResource.RequiredField, UIResource.DeleteConfirmation }, messages.Take(2));
            Assert.Equal(4, messages.Count);
        }
        Assert.Equal("Arabic,English,Italian", Rows("SELECT LangName FROM Languages ORDER BY LangName"));
    }

    [Fact]
    public void CategoriesAreListedAddedEditedAndDeleted()
    {
        using (var main = new frmMain())
        {
            Work(() => Ui.Click(main, "tsmiShowCategories_Click"), f =>
            {
                var grid = C<DataGridView>(f, "dgvCategories");
                // The grid starts as Art, History and Science. Poems is added, row 1 (History)
                // gets the note past, and row 0 (Art) is deleted, leaving three rows. Science's
                // empty Note still leaves a trailing colon in the final check.
                Type(f, "tbCategoryName", "Poems");
                Type(f, "tbNote", "verse");
                Ui.Click(f, "btnSave_Click");
                Pick(grid, 1);
                Ui.Click(f, "tsBtnEdit_Click");
                Type(f, "tbNote", "past");
                Ui.Click(f, "btnSave_Click");
                Pick(grid, 0);
                Ui.Click(f, "tsBtnDel_Click");
                Assert.Equal(3, grid.Rows.Count);
                return DialogResult.Cancel;
            });
        }
        Assert.Equal("History:past,Poems:verse,Science:", Rows("SELECT CONCAT(CategoryName, ':', Note) FROM Categories ORDER BY CategoryName"));
    }

    [Fact]
    public void DamagedCopiesAreAddedAndEditedAndBothListsShowTheQuantity()
    {
        AddBook("Torn");
        using (var damaged = new frmDamagedBooks())
        using (var books = new frmBooks())
        {
            damaged.Show();
            var grid = C<DataGridView>(damaged, "dgvDestructiveBooks");
            var messages = Work(() => Ui.Click(damaged, "tsBtnAddDestructiveBook_Click"), f =>
            {
                // The first save, with no book chosen, gives only SelectBook; choosing book 1 with
                // a quantity of 2 then saves.
                Ui.Click(f, "btnSave_Click");
                C<ComboBox>(f, "cmbBook").SelectedValue = 1;
                C<NumericUpDown>(f, "nudQTY").Value = 2;
                Ui.Click(f, "btnSave_Click");
                return null;
            });
            Assert.Equal(new[] { UIResource.SelectBook }, messages);
            // The damaged list holds the quantity as the number 2, while the books list shows it
            // as the text "2".
            Assert.Equal(2, grid["dgvcQTY", 0].Value);
            books.Show();
            Assert.Equal("2", C<DataGridView>(books, "dgvBooks")["dgvcDestructiveBookQTY", 0].Value);

            // The only row is opened again, and the quantity 3 and the description wet must reach
            // both the grid and the table.
            Work(() => Ui.Click(damaged, "tsBtnShowDetails_Click"), f =>
            {
                C<NumericUpDown>(f, "nudQTY").Value = 3;
                Type(f, "tbDescription", "wet");
                Ui.Click(f, "btnSave_Click");
                return null;
            });
            Assert.Equal(3, grid["dgvcQTY", 0].Value);
            Assert.Equal("3 wet", Db.Scalar("SELECT CONCAT(QTY, ' ', Description) FROM DestructiveBooks WHERE BookID = 1"));

            grid.ClearSelection();
            Assert.Equal(new[] { UIResource.EmptyTable }, Ui.Messages(() => Ui.Click(damaged, "tsBtnShowDetails_Click")));
            // The Delete key: the handler removes the row itself, so the grid must not again.
            Pick(grid, 0);
            // The Delete key on that last row must empty the grid and, as checked after the forms
            // close, the DestructiveBooks table.
            Assert.True(Ui.DeleteKey(grid));
            Assert.Equal(0, grid.Rows.Count);
        }
        Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM DestructiveBooks"));
    }
}
