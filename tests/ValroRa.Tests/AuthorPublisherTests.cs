/*
 * Drives the author and publisher list forms, their add and edit dialogs and the main window's
 * menus by calling their event handlers, and checks each result twice: in the grid cells and in
 * the tables through Db.Scalar. xUnit builds a new instance for each test, so every test starts
 * right after the constructor's Db.Reset. The tests that need book counts run InsertBooks first.
 * Rows are chosen with Select before any handler that acts on the selection. The expected dialog
 * texts come from UIResource, so the checks follow its strings.
 */
using System;
using System.Windows.Forms;
using ValroRa.DAL;
using ValroRa.Forms;
using ValroRa.Properties;
using Xunit;

namespace ValroRa.Tests
{
    public class AuthorPublisherTests
    {
        public AuthorPublisherTests() { Db.Reset(); }

        /// <summary>
        /// Clears the selection first so that exactly the given row is selected; with no row
        /// selected, the details buttons answer only with UIResource.EmptyTable, as the tests below
        /// check.
        /// </summary>
        static void Select(DataGridView grid, int row)
        {
            grid.ClearSelection();
            grid.Rows[row].Selected = true;
        }

        /// <summary>
        /// Convert.ToString makes every cell comparable as text, so counts are checked as strings
        /// such as "2", and an empty cell compares as an empty string.
        /// </summary>
        static string Cell(DataGridView grid, string column, int row)
        {
            return Convert.ToString(grid[column, row].Value);
        }

        /// <summary>Two publishers (P1, P2), three books, authors A1 and A2, damaged copies.</summary>
        static void InsertBooks()
        {
            // AuthorBooks rows are given by position as book, then author, so A1 (id 1) has books
            // 1 and 2 and A2 has books 2 and 3. P1 publishes B1 and B2, P2 only B3. The damaged
            // copies are one of B2 and two of B3.
            DataAccess.Execute(@"INSERT INTO Publishers (PublisherName, EmpID) VALUES ('P1', 1), ('P2', 1);
                INSERT INTO Authors (FirstName, EmpID) VALUES ('A1', 1), ('A2', 1);
                INSERT INTO Books (BookName, QTY, LangID, PublisherID, EmpID) VALUES ('B1', 3, 1, 1, 1), ('B2', 5, 1, 1, 1), ('B3', 2, 1, 2, 1);
                INSERT INTO AuthorBooks VALUES (1, 1), (2, 1), (2, 2), (3, 2);
                INSERT INTO DestructiveBooks (BookID, QTY, EmpID) VALUES (2, 1, 1), (3, 2, 1);");
        }

        [Fact]
        public void AuthorsAreAddedWithF3EditedAndDeletedInTheList()
        {
            using (var list = new frmAuthors())
            {
                list.Show();
                var grid = Ui.Get<DataGridView>(list, "dgvAuthors");
                // The F3 key handler is called directly with the grid as sender. The callback
                // fills the author dialog and saves twice before Cancel, so both saves happen in
                // one open dialog; any other form it is given gets OK.
                var messages = Ui.Run(() => Ui.Call(list, "dgvAuthors_KeyUp", grid, new KeyEventArgs(Keys.F3)), f =>
                {
                    if (!(f is frmAddEditAuthor)) return DialogResult.OK;
                    foreach (var name in new[] { "Naguib", "Taha" })
                    {
                        Ui.Get<TextBox>(f, "tbFirstName").Text = name;
                        Ui.Get<TextBox>(f, "tbEmail").Text = name + "@mail.example";
                        Ui.Click(f, "btnSave_Click");
                    }
                    return DialogResult.Cancel;
                });
                // Each save gives its own SavedSuccessfully, and Taha, saved second, is expected
                // in row 1 with the email built from the name.
                Assert.Equal(new[] { UIResource.SavedSuccessfully, UIResource.SavedSuccessfully }, messages);
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal("Taha@mail.example", Cell(grid, "dgvcEmail", 1));
                Assert.Equal(2L, Db.Scalar("SELECT COUNT(*) FROM Authors"));

                // Row 0 is Naguib: the edit dialog must open filled with that row's values, and
                // the new last name must reach both the grid cell and the table.
                Select(grid, 0);
                Ui.Run(() => Ui.Click(list, "tsBtnShowDetails_Click"), f =>
                {
                    Assert.Equal("Naguib", Ui.Get<TextBox>(f, "tbFirstName").Text);
                    Ui.Get<TextBox>(f, "tbLastName").Text = "Mahfouz";
                    Ui.Click(f, "btnSave_Click");
                    return null;
                });
                Assert.Equal("Mahfouz", Cell(grid, "dgvcLastName", 0));
                Assert.Equal("Administrator", Cell(grid, "dgvcEmpFullName", 0));
                Assert.Equal("Mahfouz", Db.Scalar("SELECT LastName FROM Authors WHERE FirstName = 'Naguib'"));

                grid.ClearSelection();
                // With no row selected, show details gives only the EmptyTable text.
                Assert.Equal(new[] { UIResource.EmptyTable }, Ui.Messages(() => Ui.Click(list, "tsBtnShowDetails_Click")));

                Select(grid, 1);
                // Answering Yes to the single DeleteConfirmation removes Taha from both the grid
                // and the table, leaving one row.
                var asked = Ui.Run(() => Ui.Click(list, "tsBtnDelAuthor_Click"), f => DialogResult.Yes);
                Assert.Equal(new[] { UIResource.DeleteConfirmation }, asked);
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM Authors WHERE FirstName = 'Taha'"));

                // The Delete key: the handler removes the row itself, so the grid must not again.
                Select(grid, 0);
                // The Delete key on the last remaining row must leave both the grid and the
                // Authors table empty.
                Assert.True(Ui.DeleteKey(grid));
                Assert.Equal(0, grid.Rows.Count);
                Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM Authors"));
            }
        }

        [Fact]
        public void PublishersAreAddedByThePlainDialogEditedAndDeletedInTheList()
        {
            using (var list = new frmPublishers())
            {
                list.Show();
                var grid = Ui.Get<DataGridView>(list, "dgvPublishers");
                Ui.Run(() => Ui.Click(list, "tsBtnAddPublisher_Click"), f =>
                {
                    if (!(f is frmAddEditPublisher)) return DialogResult.OK;
                    foreach (var name in new[] { "Dar Al Shorouk", "Penguin" })
                    {
                        Ui.Get<TextBox>(f, "tbPublisherName").Text = name;
                        Ui.Get<TextBox>(f, "tbWebSite").Text = "www." + name.Length + ".example";
                        Ui.Click(f, "btnSave_Click");
                    }
                    return DialogResult.Cancel;
                });
                // Penguin, saved second, sits in row 1, and its row shows Administrator in the
                // employee column.
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal("Penguin", Cell(grid, "dgvcPublisherName", 1));
                Assert.Equal("Administrator", Cell(grid, "dgvcEmpFullName", 1));
                Assert.Equal(2L, Db.Scalar("SELECT COUNT(*) FROM Publishers"));

                Select(grid, 1);
                // Opened by a double-click on cell (1, 1) of the selected Penguin row. Only Phone1
                // is changed, and the new number must show in the grid and in the table.
                Ui.Run(() => Ui.Call(list, "dgvPublishers_CellDoubleClick", grid, new DataGridViewCellEventArgs(1, 1)), f =>
                {
                    Ui.Get<TextBox>(f, "tbPhone1").Text = "555-0100";
                    Ui.Click(f, "btnSave_Click");
                    return null;
                });
                Assert.Equal("555-0100", Cell(grid, "dgvcPhone1", 1));
                Assert.Equal("555-0100", Db.Scalar("SELECT Phone1 FROM Publishers WHERE PublisherName = 'Penguin'"));

                grid.ClearSelection();
                Assert.Equal(new[] { UIResource.EmptyTable }, Ui.Messages(() => Ui.Click(list, "tsBtnShowDetails_Click")));

                Select(grid, 0);
                // Dar Al Shorouk at row 0 is deleted after Yes, leaving Penguin, which the Delete
                // key then removes as well.
                var asked = Ui.Run(() => Ui.Click(list, "tsDelPublisher_Click"), f => DialogResult.Yes);
                Assert.Equal(new[] { UIResource.DeleteConfirmation }, asked);
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal(1L, Db.Scalar("SELECT COUNT(*) FROM Publishers"));

                Select(grid, 0);
                Assert.True(Ui.DeleteKey(grid));
                Assert.Equal(0, grid.Rows.Count);
                Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM Publishers"));
            }
        }

        [Fact]
        public void AddingFromTheMainMenuPutsTheRowIntoTheOpenList()
        {
            using (var main = new frmMain())
            {
                main.Show();
                // Both lists are opened first as MDI children of the main window, so the adds made
                // later from the main menu must reach lists that are already open.
                Ui.Click(main, "tsmiShowAuthors_Click");
                Ui.Click(main, "tsmiShowPublishers_Click");
                Ui.Run(() => Ui.Click(main, "tsmiAddAuthor_Click"), f =>
                {
                    if (!(f is frmAddEditAuthor)) return DialogResult.OK;
                    Ui.Get<TextBox>(f, "tbFirstName").Text = "Ahmed";
                    Ui.Click(f, "btnSave_Click");
                    return DialogResult.Cancel;
                });
                Ui.Run(() => Ui.Click(main, "tsmiAddPublisher_Click"), f =>
                {
                    if (!(f is frmAddEditPublisher)) return DialogResult.OK;
                    Ui.Get<TextBox>(f, "tbPublisherName").Text = "Verso";
                    Ui.Click(f, "btnSave_Click");
                    return DialogResult.Cancel;
                });
                // Array.Find picks each list among MdiChildren by its type. Both tables start
                // empty, so each new row is expected at index 0.
                var authors = Ui.Get<DataGridView>(Array.Find(main.MdiChildren, f => f is frmAuthors), "dgvAuthors");
                var publishers = Ui.Get<DataGridView>(Array.Find(main.MdiChildren, f => f is frmPublishers), "dgvPublishers");
                Assert.Equal("Ahmed", Cell(authors, "dgvcFirstName", 0));
                Assert.Equal("Verso", Cell(publishers, "dgvcPublisherName", 0));
            }
        }

        [Fact]
        public void AnEmptyRequiredNameGetsAMessageAndSavesNothing()
        {
            // Each dialog is shown modally on its own, with no list behind it. The email is
            // filled, but the required name box stays empty.
            foreach (var dialog in new Form[] { new frmAddEditAuthor(), new frmAddEditPublisher() })
            {
                using (dialog)
                {
                    var messages = Ui.Run(() => dialog.ShowDialog(), f =>
                    {
                        // Forms other than the dialog itself are answered OK, and the dialog is
                        // cancelled after the save attempt.
                        if (f != dialog) return DialogResult.OK;
                        Ui.Get<TextBox>(f, "tbEmail").Text = "someone@mail.example";
                        Ui.Click(f, "btnSave_Click");
                        return DialogResult.Cancel;
                    });
                    // Exactly one RequiredField text is expected for each dialog.
                    Assert.Equal(new[] { UIResource.RequiredField }, messages);
                }
            }
            // One sum over both tables shows that neither dialog saved a row.
            Assert.Equal(0L, Db.Scalar("SELECT (SELECT COUNT(*) FROM Authors) + (SELECT COUNT(*) FROM Publishers)"));
        }

        [Fact]
        public void CountColumnsFollowTheBooksAndDamagedCopiesAndSurviveAnEdit()
        {
            InsertBooks();
            using (var authors = new frmAuthors())
            using (var publishers = new frmPublishers())
            {
                authors.Show();
                publishers.Show();
                var a = Ui.Get<DataGridView>(authors, "dgvAuthors");
                var p = Ui.Get<DataGridView>(publishers, "dgvPublishers");
                // A1: B1 + B2 (3 + 5 copies, 1 damaged); A2: B2 + B3 (5 + 2 copies, 1 + 2 damaged).
                Assert.Equal(new[] { "2", "8", "1", "2", "7", "3" }, new[] {
                    Cell(a, "dgvcBookCount", 0), Cell(a, "dgvcTotalBookCount", 0), Cell(a, "dgvcDamagedBookCount", 0),
                    Cell(a, "dgvcBookCount", 1), Cell(a, "dgvcTotalBookCount", 1), Cell(a, "dgvcDamagedBookCount", 1) });

                // Publisher counts from InsertBooks: P1 has B1 and B2, so 3 + 5 = 8 copies with 1
                // damaged; P2 has B3 alone, with 2 copies and 2 damaged. Renaming P1 through the
                // details dialog must keep these counts in its row.
                Select(p, 0);
                Ui.Run(() => Ui.Click(publishers, "tsBtnShowDetails_Click"), f =>
                {
                    Ui.Get<TextBox>(f, "tbPublisherName").Text = "P1 renamed";
                    Ui.Click(f, "btnSave_Click");
                    return null;
                });
                Assert.Equal(new[] { "P1 renamed", "2", "8", "1", "1", "2", "2" }, new[] {
                    Cell(p, "dgvcPublisherName", 0), Cell(p, "dgvcBookCount", 0), Cell(p, "dgvcTotalBookCount", 0), Cell(p, "dgvcDamagedBookCount", 0),
                    Cell(p, "dgvcBookCount", 1), Cell(p, "dgvcTotalBookCount", 1), Cell(p, "dgvcDamagedBookCount", 1) });
            }
        }

        [Fact]
        public void DeletingAPublisherThatBooksUseShowsTheRefusalAndKeepsTheRow()
        {
            InsertBooks();
            using (var list = new frmPublishers())
            {
                list.Show();
                var grid = Ui.Get<DataGridView>(list, "dgvPublishers");
                Select(grid, 0);
                // After Yes, the second text must carry the database's foreign key error, because
                // books still use P1. Both rows stay in the grid and in the table.
                var messages = Ui.Run(() => Ui.Click(list, "tsDelPublisher_Click"), f => DialogResult.Yes);
                Assert.Equal(UIResource.DeleteConfirmation, messages[0]);
                Assert.Contains("foreign key constraint fails", messages[1]);
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal(2L, Db.Scalar("SELECT COUNT(*) FROM Publishers"));
            }
        }

        [Fact]
        public void ClickingTheEmailOrWebsiteHeaderTextOpensNothing()
        {
            using (var authors = new frmAuthors())
            using (var publishers = new frmPublishers())
            {
                // .NET raises CellContentClick for a header's text too, with row -1.
                foreach (var (list, grid, columns) in new[] { (authors as Form, "dgvAuthors", new[] { "dgvcEmail", "dgvcWebsite" }),
                    (publishers, "dgvPublishers", new[] { "dgvcEmail", "dgvcWebSite" }) })
                {
                    // For each link column, the handler is called with a null sender and row -1,
                    // and no message may appear.
                    foreach (var column in columns)
                    {
                        int index = Ui.Get<DataGridView>(list, grid).Columns[column].Index;
                        Assert.Empty(Ui.Messages(() => Ui.Call(list, grid + "_CellContentClick", null, new DataGridViewCellEventArgs(index, -1))));
                    }
                }
            }
        }
    }
}
