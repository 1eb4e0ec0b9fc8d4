/*
 * Runs one dialog that adds, edits or only shows a book, its authors, categories, keywords,
 * summary and cover, keeping all book data in the shared InstantObject.bookInfo record. One of
 * three entry methods prepares the controls (InitialForm for a new book, InitialEditingForm for a
 * stored one) and then shows the form modally; IsEditing and BookID carry the mode and the book
 * into the save handler. On the author tab, lbAuthor must match the filtered dvAuthors view row
 * for row, because moving an author uses the list index as the view index. Save checks the fields
 * in a fixed order, writes bookInfo, adds the book when new, replaces its category, author and
 * keyword links, and then either updates and closes or resets the form for another book.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ValroRa.Classes;
using ValroRa.Model;

namespace ValroRa.Forms
{
    public partial class frmAddEditBook : frmBaseForm
    {
        #region -== PRIVATE VARIABLES ==-

        /// <summary>
        /// True only after ShowEditingDialog; save then calls UpdateBook and closes with OK instead
        /// of adding a row and resetting the form.
        /// </summary>
        private bool _IsEditing;
        /// <summary>
        /// Zero marks a book not yet stored; after AddBook it holds the new identifier, which the
        /// link writes in save then use.
        /// </summary>
        private int _BookID;
        /// <summary>
        /// Path of the last cover picked by double-clicking the picture.
        /// </summary>
        private string bookCoverPath;
        /// <summary>
        /// Categories tied to the book; kept in step with the dgvCategories rows and handed to
        /// frmCategories as the same list object.
        /// </summary>
        private List<CategoryInfo> _CategoryInfo;
        private List<AuthorInfo> _SelectedAuthor;

        /// <summary>
        /// Source for the author filter; the table holds the authors the book does not yet have,
        /// and its view order is lbAuthor's order.
        /// </summary>
        private DataView _dvAuthors;

        #endregion

        #region -== CONSTRUCTORS ==-

        public frmAddEditBook()
        {
            InitializeComponent();
            // Maximum is set before Value because Value must fall inside the range; if today is in
            // year Y the range is 1800 to Y+1 and the start is Y.
            nudPublishYear.Maximum = DateTime.Today.Year + 1;
            nudPublishYear.Minimum = 1800;
            nudPublishYear.Value = DateTime.Today.Year;
            // The symbol is read from settings once, when the form is built.
            lblCurrencySymbol.Text = InstantObject.setting.GetSetting("CurrencySymbol").NewSettingValue;
            _CategoryInfo = new List<CategoryInfo>();
            _SelectedAuthor = new List<AuthorInfo>();
            _dvAuthors = new DataView();
        }

        #endregion

        #region -== PRIVATE PROPERTIES ==-

        private bool IsEditing
        {
            get {return _IsEditing;}
            set {_IsEditing = value;}
        }

        private DataView dvAuthors
        {
            get {return _dvAuthors;}
            set {_dvAuthors = value;}
        }

        private int BookID
        {
            get { return _BookID; }
            set { _BookID = value; }
        }

        private List<CategoryInfo> CategoryInfo
        {
            get { return _CategoryInfo; }
            set { _CategoryInfo = value; }
        }

        private List<AuthorInfo> SelectedAuthor
        {
            get { return _SelectedAuthor; }
            set { _SelectedAuthor = value; }
        }
        #endregion

        #region -== PRIVATE METHODS ==-

        private void Initial_cmbLanguage()
        {
            // Display and value members are set before the data source, so the first binding
            // already shows LangName and SelectedValue yields LangID, which save converts to
            // Int16.
            cmbLanguage.DisplayMember = "LangName";
            cmbLanguage.ValueMember = "LangID";
            cmbLanguage.DataSource = InstantObject.language.GetLanguages();
        }

        private void Initial_cmbPublisher()
        {
            // Same order as the language box; SelectedValue yields PublisherID, which save
            // converts to Int32.
            cmbPublisher.DisplayMember = "PublisherName";
            cmbPublisher.ValueMember = "PublisherID";
            cmbPublisher.DataSource = InstantObject.publisher.GetPublishers();
        }

        private void Initial_lbAuthor()
        {
            // Items are AuthorInfo objects, so the list shows their FullName while the objects
            // stay available for casting.
            lbAuthor.DisplayMember = "FullName";
            lbAuthor.ValueMember = "AuthorID";
        }

        private void Initial_lbSelectedAuthor()
        {
            // Save casts each item of this list to AuthorInfo to read its AuthorID.
            lbSelectedAuthor.DisplayMember = "FullName";
            lbSelectedAuthor.ValueMember = "AuthorID";
        }

        private void Fill_lbSelectedAuthor()
        {
            lbSelectedAuthor.Items.Clear();
            // Filled from the stored links of BookID; items are AuthorInfo objects like those in
            // lbAuthor.
            lbSelectedAuthor.Items.AddRange(InstantObject.book.GetAuthor(BookID).ToArray());
        }

        private void Fill_dgvCategories()
        {
            List<CategoryInfo> list = InstantObject.book.GetCategory(BookID);
            // Values go in column order: ID, name, note; save reads the ID back from the
            // dgvcCategoryID cell as an int.
            foreach (CategoryInfo ci in list.ToArray())
            {dgvCategories.Rows.Add(ci.CategoryID, ci.CategoryName, ci.Note);}
        }

        private void Fill_lbKeyword()
        {
            List<KeywordInfo> list = InstantObject.book.GetKeyword(BookID);
            // Only the keyword text goes into the list; save rebuilds KeywordInfo records from
            // these strings.
            foreach (KeywordInfo item in list.ToArray())
            {lbKeyword.Items.Add(item.Keyword);}
        }

        /// <summary>
        /// Offers only authors not yet linked to the book, the same set InitialEditingForm puts
        /// into dvAuthors, so list and view start out matching.
        /// </summary>
        private void Fill_lbAuthorsInEditingBook()
        {
            lbAuthor.Items.Clear();
            foreach(DataRow row in InstantObject.book.SearchAuthorNotWroteThisBook(BookID).Rows)
            {
                AuthorInfo authorInfo = new AuthorInfo();
                authorInfo.AuthorID = (int)row["AuthorID"];
                authorInfo.FirstName = row["FirstName"].ToString();
                authorInfo.MiddleName = row["MiddleName"].ToString();
                authorInfo.LastName = row["LastName"].ToString();

                this.lbAuthor.Items.Add(authorInfo);
            }
        }

        /// <summary>
        /// Offers every author for a new book; InitialForm sets dvAuthors to the full author table
        /// right after, keeping the two lists in step.
        /// </summary>
        private void Fill_lbAuthors()
        {
            lbAuthor.Items.Clear();
            foreach(DataRow row in InstantObject.author.GetAuthors().Rows)
            {
                AuthorInfo aInfo = new AuthorInfo();
                aInfo.AuthorID = (int)row["AuthorID"];
                aInfo.FirstName = row["FirstName"].ToString();
                aInfo.MiddleName = row["MiddleName"].ToString();
                aInfo.LastName = row["LastName"].ToString();

                this.lbAuthor.Items.Add(aInfo);
            }
        }

        /// <summary>
        /// Resets the form for a new book; it runs from ShowAddingDialog, from the reset button and
        /// after each successful add.
        /// </summary>
        private void InitialForm()
        {
            Initial_cmbLanguage();
            Initial_cmbPublisher();
            Initial_lbAuthor();
            Initial_lbSelectedAuthor();

            try
            {
                // A failed load is reported and the reset continues, leaving the author list as it
                // was.
                Fill_lbAuthors();
                dvAuthors.Table = InstantObject.author.GetDataTableAuthors();
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }

            tcBookInfo.SelectedTab = tpInfo;
            tbBookName.Clear();
            tbBookIndex.Clear();
            mtbISBN.Clear();
            tbBarCode.Clear();
            tbBookPrice.Clear();
            tbDescription.Clear();
            // One is the lowest quantity nudQTY allows.
            nudQTY.Value = 1;
            chkNotAllowBorrow.Checked = false;
            lbSelectedAuthor.Items.Clear();
            dgvCategories.Rows.Clear();
            lbKeyword.Items.Clear();
            rtbSummary.Clear();
            tbFirstName.Clear();
            tbMiddleName.Clear();
            tbLastName.Clear();
            // With no authors at all there is nothing to move, so the add arrow starts disabled.
            btnAddAuthor.Enabled = lbAuthor.Items.Count > 0;
            // The previous book's cover goes too, from the screen and from the shared record that
            // save falls back to when no file is picked.
            picBookCover.Image = Properties.Resources.books3;
            ofdBookCover.FileName = string.Empty;
            InstantObject.bookInfo.BookCover = null;
            // A fresh list, so categories picked for the previous book are not carried over.
            CategoryInfo = new List<CategoryInfo>();
            // Zero makes the next save add a book instead of updating one.
            BookID = 0;
            // Maximum is recomputed before Value, so the year range follows the current year even
            // when the form has stayed open.
            nudPublishYear.Maximum = DateTime.Now.Year + 1;
            nudPublishYear.Value = DateTime.Now.Year;
            tbBookName.Select();
        }

        /// <summary>
        /// Loads a stored book for editing or viewing; BookID must be set before the call, as both
        /// entry methods do.
        /// </summary>
        private void InitialEditingForm()
        {
            Initial_cmbLanguage();
            Initial_cmbPublisher();
            Initial_lbAuthor();
            Initial_lbSelectedAuthor();

            try
            {
                Fill_lbAuthorsInEditingBook();
                Fill_lbSelectedAuthor();
                Fill_dgvCategories();
                Fill_lbKeyword();

                // bookInfo and CategoryInfo are loaded inside the try, and the fields below read
                // bookInfo after the catch. If the load fails, the fields are left empty rather
                // than filled from whatever bookInfo held before.
                InstantObject.bookInfo = InstantObject.book.GetBook(BookID);
                CategoryInfo = InstantObject.book.GetCategory(BookID);

                dvAuthors.Table = InstantObject.book.SearchAuthorNotWroteThisBook(BookID);
            }
            catch(Exception ex)
            {
                ShowErrorMessage(ex.Message);
                return;
            }

            // The title changes only on a successful load; after a failure the method has already
            // returned.
            this.Text = Properties.UIResource.EditInformation;
            tbBookName.Text = InstantObject.bookInfo.BookName;
            // BookIndex and BookPrice are turned into text for the boxes; save trims and parses
            // them back.
            tbBookIndex.Text = InstantObject.bookInfo.BookIndex.ToString();
            mtbISBN.Text = InstantObject.bookInfo.ISBN;
            tbBarCode.Text = InstantObject.bookInfo.BarCode;
            tbBookPrice.Text = InstantObject.bookInfo.BookPrice.ToString();
            nudPublishYear.Maximum = DateTime.Now.Year + 1;
            // PublishYear is held as text and converted to decimal for the year box.
            nudPublishYear.Value = Convert.ToDecimal(InstantObject.bookInfo.PublishYear);
            cmbPublisher.SelectedValue = InstantObject.bookInfo.PublisherID;
            cmbLanguage.SelectedValue = InstantObject.bookInfo.LangID;
            nudQTY.Value = InstantObject.bookInfo.QTY;
            tbDescription.Text = InstantObject.bookInfo.Description;
            // The checkbox shows the inverse of AllowBorrow, and save inverts it back.
            chkNotAllowBorrow.Checked = !InstantObject.bookInfo.AllowBorrow;
            rtbSummary.Text = InstantObject.bookInfo.Summary;
            // Without a stored cover the placeholder from the designer stays.
            if (InstantObject.bookInfo.BookCover != null)
            {
                // The stream stays open because the image reads from it for as long
                // as it is shown.
                picBookCover.Image = System.Drawing.Image.FromStream(new System.IO.MemoryStream(InstantObject.bookInfo.BookCover));
            }

            tbBookName.Select();
        }

        /// <summary>
        /// Turns each row into an AuthorInfo, giving the filtered list the same item type as the
        /// lists filled elsewhere.
        /// </summary>
        private List<AuthorInfo> GetListFromDataTable(DataTable dataTable)
        {
            List<AuthorInfo> list = new List<AuthorInfo> { };
            foreach (DataRow row in dataTable.Rows)
            {
                AuthorInfo authorInfo = new AuthorInfo();
                authorInfo.AuthorID = (int)row["AuthorID"];
                authorInfo.FirstName = row["FirstName"].ToString();
                authorInfo.MiddleName = row["MiddleName"].ToString();
                authorInfo.LastName = row["LastName"].ToString();
                list.Add(authorInfo);
            }
            return list;
        }

        /// <summary>
        /// Prepares text for a LIKE pattern in a DataView row filter: the wildcards and brackets
        /// are wrapped in brackets so they match literally, and a single quote is doubled so it
        /// cannot end the string literal. For example 50% becomes 50[%] and O'Hara becomes O''Hara.
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (char c in value)
            {
                if (c == '*' || c == '%' || c == '[' || c == ']') { sb.Append('[').Append(c).Append(']'); }
                else if (c == '\'') { sb.Append("''"); }
                else { sb.Append(c); }
            }
            return sb.ToString();
        }

        private void Filter_lbAuthors()
        {
            // Each name box gives a prefix match; with Jo typed in the first box only, the filter
            // reads (([FirstName] Like 'Jo%') and ([MiddleName] Like '%') and ([LastName] Like
            // '%')).
            dvAuthors.RowFilter = String.Format("(([FirstName] Like '{0}%') and ([MiddleName] Like '{1}%') and ([LastName] Like '{2}%'))", EscapeLikeValue(this.tbFirstName.Text.Trim()), EscapeLikeValue(this.tbMiddleName.Text.Trim()), EscapeLikeValue(this.tbLastName.Text.Trim()));
            this.lbAuthor.Items.Clear();
            // ToTable copies the visible rows in view order, so the rebuilt list matches the view
            // index for index.
            this.lbAuthor.Items.AddRange(GetListFromDataTable(dvAuthors.ToTable()).ToArray());
        }

        /// <summary>
        /// Opens a stored book for change; the reset button is disabled, and save is allowed to
        /// admins or holders of the ModifyBook permission.
        /// </summary>
        public DialogResult ShowEditingDialog(int BookID) {
            this.mtsBtnInitialForm.Enabled = false;
            this.BookID = BookID;
            this.InitialEditingForm();
            this.mtsBtnSaveBook.Enabled = InstantObject.currEmployeeInfo.IsAdmin || InstantObject.currEmpPermissions.Contains(EmployeePermissions.ModifyBook);
            // Set after the form is loaded and before it is shown, so save runs in update mode.
            this.IsEditing = true;
            return this.ShowDialog();
        }

        /// <summary>
        /// Opens a stored book for viewing only: the save and reset buttons are hidden, though the
        /// controls stay editable.
        /// </summary>
        public DialogResult ShowDialogOnly(int BookID)
        {
            this.BookID = BookID;
            this.InitialEditingForm();
            this.mtsBtnSaveBook.Visible = false;
            this.mtsBtnInitialForm.Visible = false;
            this.IsEditing = false;
            return this.ShowDialog();
        }

        /// <summary>
        /// Opens an empty form for a new book; save is allowed to admins or holders of the AddBook
        /// permission.
        /// </summary>
        public DialogResult ShowAddingDialog() 
        {
            this.InitialForm();
            this.IsEditing = false;
            this.mtsBtnSaveBook.Enabled = InstantObject.currEmployeeInfo.IsAdmin || InstantObject.currEmpPermissions.Contains(EmployeePermissions.AddBook);
            return this.ShowDialog();
        }

        #endregion 

        #region -== EVENTS ==-

        private void frmAddEditBook_Load(object sender, EventArgs e)
        {
            // Grid rows are added by hand in column order, so no columns may be generated from a
            // data source.
            dgvCategories.AutoGenerateColumns=false;
        }
        
        /// <summary>
        /// Checks the fields in a fixed order and stops at the first failure, showing its tab and
        /// focusing its control: title, then at least one of index, ISBN or barcode, then language,
        /// publisher, at least one author, and last the price.
        /// </summary>
        private void tsBtnSaveBook_Click(object sender, EventArgs e)
        {
            if (tbBookName.Text.Trim() == "") {
                ShowInfoMessage(Properties.UIResource.frmAddEditBook_BookTitleEmpty);
                tcBookInfo.SelectedTab = tpInfo;
                tbBookName.Select();
            } 
            else if (tbBookIndex.Text.Trim() == "" && mtbISBN.Text.Trim() == "" && tbBarCode.Text.Trim() == "") {
                ShowInfoMessage(Properties.UIResource.frmAddEditBook_OneIdentifierRequired);
                tcBookInfo.SelectedTab = tpInfo;
                tbBookIndex.Select();
            } 
            else if (cmbLanguage.SelectedIndex == -1) {
                ShowInfoMessage(Properties.UIResource.SelectLanguage);
                tcBookInfo.SelectedTab = tpInfo;
                cmbLanguage.Select();
            } 
            else if (cmbPublisher.SelectedIndex == -1) {
                ShowInfoMessage(Properties.UIResource.SelectPublisher);
                tcBookInfo.SelectedTab = tpInfo;
                cmbPublisher.Select();
            } 
            else if (lbSelectedAuthor.Items.Count == 0) {
                ShowInfoMessage(Properties.UIResource.frmAddEditBook_BookAuthorRequired);
                tcBookInfo.SelectedTab = tpAuthor;
            } 
            else {
                decimal bookPrice;
                // The price must parse as a decimal; an empty box fails here too.
                if (!decimal.TryParse(tbBookPrice.Text.Trim(), out bookPrice))
                {
                    ShowInfoMessage(Properties.UIResource.frmAddEditBook_BookPriceEmpty);
                    tbBookPrice.SelectAll();
                    return;
                }

                // Every field is copied into the shared record before any database call, since
                // AddBook and UpdateBook both take that record.
                InstantObject.bookInfo.BookID = BookID;
                InstantObject.bookInfo.BookName = tbBookName.Text.Trim();
                InstantObject.bookInfo.BookIndex = tbBookIndex.Text.Trim();
                InstantObject.bookInfo.ISBN = mtbISBN.Text.Trim();
                InstantObject.bookInfo.BarCode = tbBarCode.Text.Trim();
                InstantObject.bookInfo.Description = tbDescription.Text.Trim();
                InstantObject.bookInfo.BookPrice = bookPrice;
                InstantObject.bookInfo.QTY = (int)nudQTY.Value;
                // The year goes back to text, matching how it was read in InitialEditingForm.
                InstantObject.bookInfo.PublishYear = nudPublishYear.Value.ToString();
                InstantObject.bookInfo.AllowBorrow = !chkNotAllowBorrow.Checked;
                InstantObject.bookInfo.LangID = Convert.ToInt16(cmbLanguage.SelectedValue);
                InstantObject.bookInfo.PublisherID = Convert.ToInt32(cmbPublisher.SelectedValue);
                InstantObject.bookInfo.LastUpdated = DateTime.Now;
                InstantObject.bookInfo.EmpID = InstantObject.currEmployeeInfo.EmpID;
                InstantObject.bookInfo.Summary = this.rtbSummary.Text;
                // A file picked in this session replaces the cover; otherwise the record keeps its
                // current cover, which is the stored one when editing and null after InitialForm.
                InstantObject.bookInfo.BookCover = ofdBookCover.FileName != string.Empty ? System.IO.File.ReadAllBytes(ofdBookCover.FileName) : InstantObject.bookInfo.BookCover;
                try {
                    if (!IsEditing) {
                        // AddBook returns the new identifier, needed by the link writes below and
                        // by the owner's list.
                        BookID = InstantObject.book.AddBook(InstantObject.bookInfo);
                        InstantObject.bookInfo.BookID = BookID;
                        
                        // The owner, when set, is cast to frmBooks and gets the new row.
                        if (this.Owner != null) {
                            frmBooks parentForm = (frmBooks)this.Owner;
                            parentForm.AddNewRow(BookID);
                        }

                    }

                    // Links are replaced rather than merged: each set is deleted and then written
                    // again from what the form shows, for new and edited books alike.
                    InstantObject.book.DelCategoryBook(BookID);
                    foreach (DataGridViewRow row in dgvCategories.Rows) {
                        InstantObject.book.SetCategoryBook(BookID, (int)row.Cells["dgvcCategoryID"].Value);
                    }

                    InstantObject.book.DelAuthorBook(BookID);
                    for (int i = 0; i < lbSelectedAuthor.Items.Count; i++) {
                        InstantObject.book.SetAuthorBook(BookID, ((AuthorInfo)lbSelectedAuthor.Items[i]).AuthorID);
                    }

                    InstantObject.book.DelKeyword(BookID);
                    for (int i = 0; i < lbKeyword.Items.Count; i++) {
                        // One shared KeywordInfo record is refilled for each keyword before
                        // AddKeyword is called.
                        InstantObject.keywordInfo.BookID = BookID;
                        InstantObject.keywordInfo.Keyword = lbKeyword.Items[i].ToString();
                        InstantObject.book.AddKeyword(InstantObject.keywordInfo);
                    }

                    if (IsEditing) {
                        InstantObject.book.UpdateBook(InstantObject.bookInfo);
                        // Setting DialogResult on the modal form closes it with OK.
                        this.DialogResult = DialogResult.OK;
                    } else {
                       // A new book is saved, so the form is reset to take the next one.
                       InitialForm();
                    }
                } catch (Exception ex) {
                    // A failure at any step is shown and the form stays open with its data.
                    ShowErrorMessage(ex.Message);
                }
            }
        }

        private void tsBtnClose_Click(object sender, EventArgs e)
        {
             this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Opens frmCategories in select mode with this form's own CategoryInfo list object; on OK
        /// the grid is rebuilt from that same list.
        /// </summary>
        private void ctsBtnSelectCategory_Click(object sender, EventArgs e)
        {
            frmCategories frm = new frmCategories();
            frm.IsSelect = true;
            frm.CategoryInfo = CategoryInfo;
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK) {
                dgvCategories.Rows.Clear();
                foreach (CategoryInfo cInfo in CategoryInfo)
                {
                    dgvCategories.Rows.Add(cInfo.CategoryID, cInfo.CategoryName, cInfo.Note);
                }
            }
        }

        /// <summary>
        /// Runs on each tab change; it sets the author and keyword buttons and selections from the
        /// current list counts.
        /// </summary>
        private void tcAuthor_Selected(object sender, TabControlEventArgs e)
        {
            if (e.TabPage == tpAuthor) {
                if (lbAuthor.Items.Count == 0) {
                    btnAddAuthor.Enabled = false;
                }
                if (lbSelectedAuthor.Items.Count == 0) {
                    btnRemoveAuthor.Enabled = false;
                }
                if (lbAuthor.Items.Count > 0) {
                    // The first author is selected so the move arrow has an item to work on.
                    lbAuthor.SelectedIndex = 0;
                }
                if (lbSelectedAuthor.Items.Count > 0) {
                    lbSelectedAuthor.SelectedIndex = 0;
                }
            } else if (e.TabPage == tpKeyword) {
                if (lbKeyword.SelectedIndex == -1 && lbKeyword.Items.Count > 0) {
                    lbKeyword.SelectedIndex = 0;
                }
                if (lbKeyword.Items.Count == 0) {
                    btnDelKeyword.Enabled = false;
                    btnDelAllKeywords.Enabled = false;
                }
                tbKeyword.Select();
                // The add button stays off until the keyword text changes, which re-enables it
                // through tbKeyword_TextChanged.
                btnAddKeyword.Enabled = false;
            } 
        }

        #region <span style="color:#002eff">Authors</span>

        /// <summary>
        /// Moves the selected author to the book's list; an item must be selected. Because lbAuthor
        /// mirrors dvAuthors row for row, the list index also deletes the matching view row.
        /// </summary>
        private void btnAddAuthor_Click(object sender, EventArgs e)
        {
            int temp = lbAuthor.SelectedIndex;
            lbSelectedAuthor.Items.Add(lbAuthor.SelectedItem);
            dvAuthors.Delete(temp);
            lbAuthor.Items.RemoveAt(temp);
            // Selection stays at the same position, or steps back when the last item was removed:
            // with three authors and the third moved, two remain and index 1 is selected.
            if (lbAuthor.Items.Count > 0)
            {
                if (temp > lbAuthor.Items.Count - 1)
                {
                    lbAuthor.SelectedIndex = temp - 1;
                }
                else
                {
                    lbAuthor.SelectedIndex = temp;
                }
            }
            // The first author moved in gets selected so the remove arrow has a target.
            if (lbSelectedAuthor.Items.Count == 1)
            {
                lbSelectedAuthor.SelectedIndex = 0;
            }
            if (lbAuthor.Items.Count == 0)
            {
                btnAddAuthor.Enabled = false;
            }
            btnRemoveAuthor.Enabled = true;


        }

        /// <summary>
        /// Moves the selected author back: it is appended to lbAuthor and, as a new row, to
        /// dvAuthors' table, so the filter can find it again.
        /// </summary>
        private void btnRemoveAuthor_Click(object sender, EventArgs e)
        {
            int temp = lbSelectedAuthor.SelectedIndex;
            lbAuthor.Items.Add(lbSelectedAuthor.SelectedItem);
            DataRowView drv = dvAuthors.AddNew();
            // EndEdit commits the new row; until then it does not count as a row of the view.
            drv.BeginEdit();
            drv["AuthorID"] = ((AuthorInfo)lbSelectedAuthor.SelectedItem).AuthorID;
            drv["FirstName"] = ((AuthorInfo)lbSelectedAuthor.SelectedItem).FirstName;
            drv["MiddleName"] = ((AuthorInfo)lbSelectedAuthor.SelectedItem).MiddleName;
            drv["LastName"] = ((AuthorInfo)lbSelectedAuthor.SelectedItem).LastName;
            drv.EndEdit();
            // An author that the name filter does not match is left out of dvAuthors' view, and
            // so out of lbAuthor too, which must mirror the view row for row.
            if (lbAuthor.Items.Count > dvAuthors.Count)
            {
                lbAuthor.Items.RemoveAt(lbAuthor.Items.Count - 1);
            }

            // Selection is moved the same way as in btnAddAuthor: same position, or one back after
            // removing the last item.
            lbSelectedAuthor.Items.RemoveAt(lbSelectedAuthor.SelectedIndex);
            if(this.lbSelectedAuthor.Items.Count>0)
            {
                if(temp>this.lbSelectedAuthor.Items.Count -1)
                {
                    lbSelectedAuthor.SelectedIndex = temp-1;
                }
                else
                {
                    this.lbSelectedAuthor.SelectedIndex = temp;
                }
            }
            if(lbAuthor.Items.Count ==1)
            {
                lbAuthor.SelectedIndex =0;
            }
            // The add arrow follows the list, since the returned author may have been hidden by
            // the filter.
            btnAddAuthor.Enabled = lbAuthor.Items.Count > 0;
            if(this.lbSelectedAuthor.Items.Count == 0)
            {
                btnRemoveAuthor.Enabled = false;
            }

        }

        /// <summary>
        /// The three name boxes share this handler logic: refilter, enable the add arrow only when
        /// authors remain, and select the first one if nothing is selected.
        /// </summary>
        private void tbFirstName_TextChanged(object sender, EventArgs e)
        {
            this.Filter_lbAuthors();
            if (this.lbAuthor.Items.Count == 0) {
                this.btnAddAuthor.Enabled = false;
            } else {
                this.btnAddAuthor.Enabled = true;
                if (this.lbAuthor.SelectedIndex == -1) {
                    this.lbAuthor.SelectedIndex = 0;
                }
            }
        }

        private void tbMiddleName_TextChanged(object sender, EventArgs e)
        {
            this.Filter_lbAuthors();
            if (this.lbAuthor.Items.Count == 0) {
                this.btnAddAuthor.Enabled = false;
            } else {
                this.btnAddAuthor.Enabled = true;
                if (this.lbAuthor.SelectedIndex == -1) {
                    this.lbAuthor.SelectedIndex = 0;
                }
            }
        }

        private void tbLastName_TextChanged(object sender, EventArgs e)
        {
            this.Filter_lbAuthors();
            if (this.lbAuthor.Items.Count == 0) {
                this.btnAddAuthor.Enabled = false;
            } else {
                this.btnAddAuthor.Enabled = true;
                if (this.lbAuthor.SelectedIndex == -1) {
                    this.lbAuthor.SelectedIndex = 0;
                }
            }
        }

        private void tcBookInfo_KeyUp(object sender, KeyEventArgs e)
        {
            // Escape pressed while the tab control has focus closes the dialog.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
        #endregion

        #region <span style="color:#002eff">Categories</span>

        private void tsBtnDelCategory_Click(object sender, EventArgs e)
        {
            // Each selected grid row is removed together with the list entry that has its
            // CategoryID.
            foreach (DataGridViewRow row in this.dgvCategories.SelectedRows)
            {
                for (int i = 0; i < CategoryInfo.Count; i++)
                {
                    // The grid row is matched to the list entry by CategoryID, so both stay in
                    // step. The removed row has left the grid and has no cells to read by column
                    // name, so the search for it ends there.
                    if (CategoryInfo[i].CategoryID == (int)row.Cells["dgvcCategoryID"].Value)
                    {
                        this.CategoryInfo.RemoveAt(i);
                        this.dgvCategories.Rows.Remove(row);
                        break;
                    }
                }
            }
        }
        #endregion

        #region <span style="color:#002eff">Keywords</span>

        /// <summary>
        /// Blank or space-only text keeps the add button off.
        /// </summary>
        private void tbKeyword_TextChanged(object sender, EventArgs e)
        {
            if (tbKeyword.Text.Trim() == "") {
                btnAddKeyword.Enabled = false;
            } else {
                btnAddKeyword.Enabled = true;
            }
        }

        private void btnAddKeyword_Click(object sender, EventArgs e)
        {
            // Duplicates are found by exact string match after trimming, so Art and art are both
            // accepted.
            if (lbKeyword.Items.Contains(tbKeyword.Text.Trim()))
            {
                ShowInfoMessage(Properties.UIResource.frmAddEditBook_DuplicateKeyword);
                tbKeyword.Select();
                tbKeyword.SelectAll();
            }
            else
            {
                lbKeyword.Items.Add(tbKeyword.Text.Trim());
                tbKeyword.Clear();
                tbKeyword.Select();
                // The first keyword added gets selected so the delete button has a target.
                if (lbKeyword.SelectedIndex == -1)
                {
                    lbKeyword.SelectedIndex = 0;
                }
                btnDelKeyword.Enabled = true;
                btnDelAllKeywords.Enabled = true;
            }
        }

        /// <summary>
        /// The list allows several selections, but only the item at SelectedIndex is removed.
        /// </summary>
        private void btnDelKeyword_Click(object sender, EventArgs e)
        {
            if (lbKeyword.SelectedIndex != -1) {
               int temp = lbKeyword.SelectedIndex;
                lbKeyword.Items.RemoveAt(temp);
                if (lbKeyword.Items.Count == 0) {
                    btnDelKeyword.Enabled = false;
                    btnDelAllKeywords.Enabled = false;
                } else {
                    if (lbKeyword.SelectedIndex == -1) {
                        // With keywords a, b and c and c removed, two remain and index 1, b, is
                        // selected.
                        if (temp > lbKeyword.Items.Count - 1) {
                            lbKeyword.SelectedIndex = temp - 1;
                        } else {
                            lbKeyword.SelectedIndex = temp;
                        }
                    }
                }
            }
        }

        private void btnDelAllKeywords_Click(object sender, EventArgs e)
        {
            lbKeyword.Items.Clear();
            btnDelKeyword.Enabled = false;
            btnDelAllKeywords.Enabled = false;
        }

        /// <summary>
        /// Enter adds the keyword through the same handler as the button; blank text is ignored,
        /// matching the disabled button.
        /// </summary>
        private void tbKeyword_KeyUp(object sender, KeyEventArgs e)
        {
            if (tbKeyword.Text.Trim() != "")
            {
                if (e.KeyCode == Keys.Return)
                {
                    this.btnAddKeyword_Click(sender, e);
                }
            }
        }
        #endregion
        
        /// <summary>
        /// Clears the form for a new book.
        /// </summary>
        private void mtsBtnInitialForm_Click(object sender, EventArgs e)
        {
            this.InitialForm();
        }
        #endregion

        private void picBook_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The picked file path stays in ofdBookCover.FileName, which save reads again to store the
        /// cover bytes.
        /// </summary>
        private void picBookCover_DoubleClick(object sender, EventArgs e)
        {
            if (this.ofdBookCover.ShowDialog() == DialogResult.OK)
            {
                this.bookCoverPath = this.ofdBookCover.FileName;
                if (this.bookCoverPath != null)
                {
                    var data = System.IO.File.ReadAllBytes(this.bookCoverPath);
                    var ms = new System.IO.MemoryStream(data);
                    // The stream stays open, as the shown image keeps reading from it.
                    this.picBookCover.Image = System.Drawing.Image.FromStream(ms);
                }
            }
        }
    }
}
