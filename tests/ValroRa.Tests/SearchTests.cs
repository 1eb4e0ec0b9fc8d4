/*
 * Seeds five books, then drives the quick search (frmSearchBook) and the advanced search
 * (frmAdvancedSearchBook) by typing into their private text boxes and reading the BookID column of
 * dgvBooks. Results are compared as ordered ID arrays, so both which rows match and their order
 * count. A selected result is opened through Ui.Run, which records the book screen's state and
 * closes it; the checks expect that screen to be read-only. The last tests cover input that
 * matches nothing, LIKE wildcard characters typed as plain text, and the cap on the number of
 * results.
 */
using System.Linq;
using System.Windows.Forms;
using ValroRa.DAL;
using ValroRa.Forms;
using ValroRa.Properties;
using Xunit;

namespace ValroRa.Tests
{
    public class SearchTests
    {
        /// <summary>
        /// Five books of different authors, publishers, languages (1 Arabic, 2 English),
        /// categories and keywords.
        /// </summary>
        public SearchTests()
        {
            Db.Reset();
            // 'O''Reilly' is SQL quote escaping for a name with an apostrophe. Linus has an empty
            // middle name while most others have NULL, so author matching is checked with both.
            // 'City_Lights 50%' holds the LIKE wildcards _ and % as ordinary characters.
            DataAccess.Execute(@"INSERT INTO Publishers (PublisherID, PublisherName, EmpID) VALUES (1, 'Dar Alfikr', 1), (2, 'Penguin', 1), (3, 'O''Reilly', 1);
                INSERT INTO Authors (AuthorID, FirstName, MiddleName, LastName, EmpID) VALUES (1, 'Omar', 'Khalid', 'Nasser', 1), (2, 'Jane', NULL, 'Austen', 1),
                    (3, 'Linus', '', 'Torvalds', 1), (4, 'Mahmoud', NULL, 'Darwish', 1), (5, 'Agatha', NULL, 'Christie', 1);
                INSERT INTO Categories (CategoryID, CategoryName) VALUES (1, 'History'), (2, 'Novel'), (3, 'Computing'), (4, 'Poetry');
                INSERT INTO Books (BookID, BookName, ISBN, BookIndex, BarCode, PublishYear, LangID, PublisherID, EmpID) VALUES
                    (1, 'Desert Stars', '978-1-11', 'A-101', '5001', 2001, 1, 1, 1), (2, 'Ocean Tales', '978-2-22', 'B-202', '5002', 2005, 2, 2, 1),
                    (3, 'Mountain Code', '978-3-33', 'C-303', '5003', 2010, 2, 3, 1), (4, 'River Poems', '978-4-44', 'D-404', '5004', 2001, 1, 2, 1),
                    (5, 'City_Lights 50%', '978-5-55', 'E-505', '5005', 2015, 2, 1, 1);
                INSERT INTO AuthorBooks (BookID, AuthorID) VALUES (1, 1), (2, 2), (3, 3), (4, 4), (5, 5);
                INSERT INTO CategoryBooks (BookID, CategoryID) VALUES (1, 1), (2, 2), (3, 3), (4, 4), (5, 2);
                INSERT INTO Keywords (BookID, Keyword) VALUES (1, 'camel'), (2, 'sea'), (3, 'linux'), (4, 'sea'), (5, 'crime')");
        }

        static int[] Shown(Form form)
        {
            // IDs in display order, read from each row's dgvcBookID cell; the cast expects every
            // row to hold an int.
            return Ui.Get<DataGridView>(form, "dgvBooks").Rows.Cast<DataGridViewRow>().Select(r => (int)r.Cells["dgvcBookID"].Value).ToArray();
        }

        static int[] Quick(frmSearchBook form, string text)
        {
            // No button is pressed: the grid must already show the new results once the Text
            // setter returns.
            Ui.Get<TextBox>(form, "tbSearch").Text = text;
            return Shown(form);
        }

        /// <summary>
        /// Fills the named criteria (the others empty) and presses Search.
        /// </summary>
        static int[] Advanced(frmAdvancedSearchBook form, params string[] criteria)
        {
            // Every box is emptied first so criteria from the previous call don't carry over.
            foreach (var name in new[] { "tbBookName", "tbAuthor", "tbPublisher", "tbLanguage", "tbCategory", "tbKeyword", "tbPublishYear" })
            {
                Ui.Get<TextBox>(form, name).Text = "";
            }
            // Criteria come as name, value pairs; an odd count makes criteria[i + 1] throw
            // IndexOutOfRangeException.
            for (int i = 0; i < criteria.Length; i += 2)
            {
                Ui.Get<TextBox>(form, criteria[i]).Text = criteria[i + 1];
            }
            Ui.Click(form, "btnSearch_Click");
            return Shown(form);
        }

        /// <summary>
        /// Opens the result the way start does and tells what the modal screen showed: its type, the
        /// book's name, and whether save and reset are there.
        /// </summary>
        static string Opened(System.Action start)
        {
            string seen = null;
            var messages = Ui.Run(start, f =>
            {
                // Message boxes are answered OK and only recorded.
                if (!(f is frmAddEditBook)) return DialogResult.OK;
                seen = $"{f.GetType().Name} {Ui.Get<TextBox>(f, "tbBookName").Text} save:{Ui.Get<ToolStripButton>(f, "mtsBtnSaveBook").Available} reset:{Ui.Get<ToolStripButton>(f, "mtsBtnInitialForm").Available}";
                // Cancel closes the book screen so the action that opened it can return.
                return DialogResult.Cancel;
            });
            // The screen's description comes first, then any message texts; with no messages only
            // the description remains.
            return string.Join(" ", messages.Prepend(seen));
        }

        [Fact]
        public void QuickSearchShowsEveryBookAndTypingNarrowsByNameIsbnIndexOrBarcode()
        {
            using (var main = new frmMain())
            {
                // The quick search opens outside MdiChildren, so it is found among
                // Application.OpenForms and closed in finally.
                Ui.Click(main, "tsmiQuickSearch_Click");
                var form = Application.OpenForms.OfType<frmSearchBook>().Single();
                try
                {
                    Assert.True(form.Visible);
                    Assert.Equal(new[] { 1, 2, 3, 4, 5 }, Shown(form));
                    // "poems" matches "River Poems" regardless of case; the next three lines match
                    // on an ISBN prefix, a BookIndex and a BarCode.
                    Assert.Equal(new[] { 4 }, Quick(form, "poems"));
                    Assert.Equal(new[] { 3 }, Quick(form, "978-3"));
                    Assert.Equal(new[] { 5 }, Quick(form, "E-505"));
                    Assert.Equal(new[] { 2 }, Quick(form, "5002"));
                    Assert.Equal(new[] { 1, 2, 3, 4, 5 }, Quick(form, ""));

                    // Row 1 is the second row, Ocean Tales (ID 2), the same row index the event
                    // args pass to the handler.
                    Ui.Get<DataGridView>(form, "dgvBooks").Rows[1].Selected = true;
                    Assert.Equal("frmAddEditBook Ocean Tales save:False reset:False", Opened(() => Ui.Call(form, "dgvBooks_CellDoubleClick", null, new DataGridViewCellEventArgs(0, 1))));
                }
                finally { form.Close(); }
            }
        }

        [Fact]
        public void AdvancedSearchIsOneMdiChildAndOpensAResultReadOnly()
        {
            using (var main = new frmMain())
            {
                Ui.Click(main, "tsmiAdvancedSearchBook_Click");
                // A second click must reuse the open form; Single fails if two MDI children exist.
                Ui.Click(main, "tsmiAdvancedSearchBook_Click");
                var form = (frmAdvancedSearchBook)main.MdiChildren.Single();

                // "penguin" in lower case finds both Penguin books, IDs 2 and 4; selecting row 1
                // then picks River Poems.
                Assert.Equal(new[] { 2, 4 }, Advanced(form, "tbPublisher", "penguin"));
                Ui.Get<DataGridView>(form, "dgvBooks").Rows[1].Selected = true;
                Assert.Equal("frmAddEditBook River Poems save:False reset:False", Opened(() => Ui.Click(form, "tsBtnShowDetails_Click")));
                form.Close();
            }
        }

        [Fact]
        public void EachCriterionAloneAndTwoTogetherGiveTheRightBooks()
        {
            using (var form = new frmAdvancedSearchBook())
            {
                Assert.Equal(new[] { 1, 2, 3, 4, 5 }, Advanced(form));
                Assert.Equal(new[] { 4 }, Advanced(form, "tbBookName", "poems"));
                // Authors are matched by the typed full name: with a middle name for Omar, and
                // without one for Linus, whose middle name is empty rather than NULL.
                Assert.Equal(new[] { 2 }, Advanced(form, "tbAuthor", "jane austen"));
                Assert.Equal(new[] { 1 }, Advanced(form, "tbAuthor", "Omar Khalid Nasser"));
                Assert.Equal(new[] { 3 }, Advanced(form, "tbAuthor", "Linus Torvalds"));
                Assert.Equal(new[] { 3 }, Advanced(form, "tbPublisher", "o'reilly"));
                // Language is matched by name: LangID 1 is Arabic here, giving books 1 and 4.
                Assert.Equal(new[] { 1, 4 }, Advanced(form, "tbLanguage", "Arabic"));
                Assert.Equal(new[] { 2, 5 }, Advanced(form, "tbCategory", "novel"));
                Assert.Equal(new[] { 2, 4 }, Advanced(form, "tbKeyword", "Sea"));
                Assert.Equal(new[] { 1, 4 }, Advanced(form, "tbPublishYear", "2001"));

                // Criteria combine with AND: Penguin publishes books 2 and 4, but only 4 is
                // Arabic.
                Assert.Equal(new[] { 4 }, Advanced(form, "tbPublisher", "Penguin", "tbLanguage", "Arabic"));
                Assert.Equal(new[] { 5 }, Advanced(form, "tbCategory", "Novel", "tbPublishYear", "2015"));
                Assert.Equal(new[] { 2 }, Advanced(form, "tbKeyword", "sea", "tbAuthor", "Austen"));
            }
        }

        [Fact]
        public void CriteriaThatMatchNothingGiveAnEmptyListNotAnError()
        {
            using (var form = new frmAdvancedSearchBook())
            {
                var messages = Ui.Messages(() =>
                {
                    Assert.Empty(Advanced(form, "tbBookName", "zzz"));
                    // A non-numeric year must give no rows and no message box.
                    Assert.Empty(Advanced(form, "tbPublishYear", "abc"));
                    // Both sea books (2 and 4) are Penguin books, so publisher "Dar" leaves none.
                    Assert.Empty(Advanced(form, "tbKeyword", "sea", "tbLanguage", "English", "tbPublisher", "Dar"));
                    // As a wildcard, "__" would match any name of two or more characters; as
                    // literal text, no name holds two underscores in a row.
                    Assert.Empty(Advanced(form, "tbBookName", "__"));
                });
                Assert.Empty(messages);
                // Nothing to open: a message, no book screen.
                Assert.Equal(new[] { UIResource.EmptyTable }, Ui.Messages(() => Ui.Click(form, "tsBtnShowDetails_Click")));
            }
            using (var form = new frmSearchBook())
            {
                // A typed % is a character, not "anything".
                Assert.Equal(new[] { 5 }, Quick(form, "50%"));
                Assert.Empty(Quick(form, "zzz"));
            }
        }

        [Fact]
        public void TheTrialCapsTheResults()
        {
            // With the five seeded books this makes 15, and all of them match the empty advanced
            // search below.
            for (int i = 0; i < 10; i++)
            {
                DataAccess.Execute("INSERT INTO Books (BookName, LangID, PublisherID, EmpID) VALUES (@p0, 1, 1, 1)", "Sea book " + i);
            }
            using (var form = new frmAdvancedSearchBook())
            {
                // Db.Reset installs LevelZeroFeature, and with it the search returns 10 rows even
                // though 15 books match.
                Assert.Equal(10, Advanced(form).Length);
            }
            using (var form = new frmSearchBook())
            {
                // "e" matches more than ten books, e.g. all ten "Sea book" names, so a count of 10
                // shows the cap and not the number of matches.
                Assert.Equal(10, Quick(form, "e").Length);
            }
        }
    }
}
