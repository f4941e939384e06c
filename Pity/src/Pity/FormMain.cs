/*
 * Builds the main window of a tax statement editor: a menu bar, a document list docked left, a
 * page view, and a messages list docked at the bottom. Almost every action that uses or changes
 * the statement first calls CommitEdit, so a refused field value stops the action and leaves the
 * user in the field. Actions then work on the single Documents collection and call
 * RefreshDocuments, which rebuilds the list and selects a row; the list's selection change is what
 * puts a document into the page view. Failures of opening, saving, exporting and printing become
 * one red row tagged with the form itself, while ShowDocumentMessages replaces each document's own
 * rows. A successful e-declaration send stores the gateway's reference number in m_refId, which a
 * later receipt request requires.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Controls;
using Pity.eDek;
using Pity.edeklaracje;
using Pity.Options;
using Pity.Properties;

namespace Pity
{
    /// <summary>
    /// The main window: the statement's documents on the left, the chosen one's pages in the
    /// middle, and the forms' messages below.
    /// </summary>
    public class FormMain : Form
    {
        /// <summary>
        /// The statement being edited: a main form and its attachments. This instance is never
        /// reassigned here; File &gt; New clears it instead, so the object returned by the
        /// Documents property stays the one in use.
        /// </summary>
        private Documents m_documents = new Documents();
        private MenuStrip m_menu = new MenuStrip();
        /// <summary>
        /// Captions are Polish; the character after &amp; is the Alt access key.
        /// </summary>
        private ToolStripMenuItem m_menuFile = new ToolStripMenuItem("&Plik");
        private ToolStripMenuItem m_menuFileNew = new ToolStripMenuItem("&Nowy");
        private ToolStripMenuItem m_menuAttachments = new ToolStripMenuItem("&Załączniki");
        private ToolStripMenuItem m_menuAttachmentsAdd = new ToolStripMenuItem("&Dodaj załącznik");
        private ToolStripMenuItem m_menuAttachmentsRemove = new ToolStripMenuItem("&Usuń załącznik");
        private ToolStripMenuItem m_menuStatement = new ToolStripMenuItem("&Zeznanie");
        private ToolStripMenuItem m_menuEDek = new ToolStripMenuItem("&e-Deklaracja");
        private ToolStripMenuItem m_menuView = new ToolStripMenuItem("&Widok");
        private ToolStripMenuItem m_menuViewPageThumbs = new ToolStripMenuItem("&Miniatury stron");
        private ToolStripMenuItem m_menuViewPageLink = new ToolStripMenuItem("&Odnośniki do stron");
        private ToolStripMenuItem m_menuViewMessages = new ToolStripMenuItem("&Komunikaty");
        private ToolStripMenuItem m_menuTools = new ToolStripMenuItem("&Narzędzia");
        private ToolStripMenuItem m_menuHelp = new ToolStripMenuItem("Pomo&c");
        /// <summary>
        /// Rows are built from m_documents.DocItems in the same order, so a selected row index is
        /// used directly as an index into DocItems.
        /// </summary>
        private ListBox m_listDocuments = new ListBox();
        private DocItemView m_docItemView = new DocItemView();
        private ListView m_listViewMessages = new ListView();
        private Panel m_panelDocuments = new Panel();
        /// <summary>
        /// Client for the e-Declaration gateway, used by SendDeclaration and RequestUpo.
        /// </summary>
        private GateService m_gateService = new GateService();
        /// <summary>
        /// Null until a send is accepted. Only SendDeclaration sets it and RequestUpo needs it; it
        /// lives only in memory, so a restart loses it.
        /// </summary>
        private string m_refId;

        public FormMain()
        {
            Size = new Size(1024, 768);
            StartPosition = FormStartPosition.CenterScreen;

            // Adds one File > New entry for each type that Document.IsMaster accepts by its enum
            // name; the type travels in Tag to m_menuFileNewItem_Click.
            foreach (DocType t in Enum.GetValues(typeof(DocType)))
            {
                if (Document.IsMaster(t.ToString()))
                {
                    ToolStripMenuItem item = new ToolStripMenuItem(DocName.GetFriendlyName(t));
                    item.Tag = t;
                    item.Click += new EventHandler(m_menuFileNewItem_Click);
                    m_menuFileNew.DropDownItems.Add(item);
                }
            }
            m_menuFile.DropDownItems.Add(m_menuFileNew);
            m_menuFile.DropDownItems.Add("&Otwórz...", null, new EventHandler(m_menuFileOpen_Click));
            m_menuFile.DropDownItems.Add("&Zapisz", null, new EventHandler(m_menuFileSave_Click));
            m_menuFile.DropDownItems.Add("Zapisz &jako...", null, new EventHandler(m_menuFileSaveAs_Click));
            m_menuFile.DropDownItems.Add("Po&datnicy...", null, new EventHandler(m_menuFilePodatnicy_Click));
            m_menuFile.DropDownItems.Add(new ToolStripSeparator());
            m_menuFile.DropDownItems.Add("&Blankiet przelewu", null, delegate { NewPrzelew(); });
            m_menuFile.DropDownItems.Add("&Eksportuj do PDF...", null, new EventHandler(m_menuFileExportPdf_Click));
            m_menuFile.DropDownItems.Add("&Drukuj...", null, new EventHandler(m_menuFilePrint_Click)).Name = "m_menuFilePrint";
            m_menuFile.DropDownItems.Add(new ToolStripSeparator());
            m_menuFile.DropDownItems.Add("Za&kończ", null, delegate { Close(); });
            m_menu.Items.Add(m_menuFile);
            m_menuAttachments.DropDownItems.Add(m_menuAttachmentsAdd);
            m_menuAttachments.DropDownItems.Add(m_menuAttachmentsRemove);
            // The Add submenu is rebuilt each time the menu opens, so it always follows the
            // current main form.
            m_menuAttachments.DropDownOpening += new EventHandler(m_menuAttachments_DropDownOpening);
            m_menuAttachmentsRemove.Click += new EventHandler(m_menuAttachmentsRemove_Click);
            m_menu.Items.Add(m_menuAttachments);

            m_menuStatement.DropDownItems.Add("&Sprawdź", null, delegate { CheckStatement(); });
            m_menu.Items.Add(m_menuStatement);
            m_menuEDek.DropDownItems.Add("&Wyślij e-deklarację...", null, new EventHandler(m_menuEDekSend_Click));
            m_menuEDek.DropDownItems.Add("&Pobierz UPO", null, new EventHandler(m_menuEDekUpo_Click));
            m_menu.Items.Add(m_menuEDek);

            // The View items start from the user settings and store each change in them.
            m_menuViewPageThumbs.Name = "m_menuViewPageThumbs";
            // These Checked values are set before the CheckedChanged handler is attached below, so
            // loading them does not write the settings back.
            m_menuViewPageThumbs.Checked = Settings.Default.PageThumbsVisible;
            m_menuViewPageLink.Checked = Settings.Default.PageLinkVisible;
            m_menuViewMessages.Checked = Settings.Default.MessageToolVisible;
            foreach (ToolStripMenuItem item in new ToolStripMenuItem[] { m_menuViewPageThumbs, m_menuViewPageLink, m_menuViewMessages })
            {
                // CheckOnClick toggles the item on each click, which raises CheckedChanged and so
                // ApplyView and the settings save.
                item.CheckOnClick = true;
                item.CheckedChanged += new EventHandler(m_menuViewItem_CheckedChanged);
                m_menuView.DropDownItems.Add(item);
            }
            m_menu.Items.Add(m_menuView);

            m_menuTools.DropDownItems.Add("&Ustawienia...", null, new EventHandler(m_menuToolsSettings_Click)).Name = "m_menuToolsSettings";
            m_menu.Items.Add(m_menuTools);

            m_menuHelp.DropDownItems.Add("Pomoc &online", null, delegate { OpenUrl(Settings.Default.HelpOnline_URL); });
            m_menuHelp.DropDownItems.Add("&Kalkulator podatkowy", null, delegate { OpenUrl(Settings.Default.TaxCalculator_URL); });
            m_menuHelp.DropDownItems.Add(new ToolStripSeparator());
            m_menuHelp.DropDownItems.Add("&O programie...", null, new EventHandler(m_menuHelpAbout_Click)).Name = "m_menuHelpAbout";
            m_menu.Items.Add(m_menuHelp);

            // IntegralHeight off lets the list fill the panel exactly instead of shrinking to a
            // whole number of rows.
            m_listDocuments.Dock = DockStyle.Fill;
            m_listDocuments.IntegralHeight = false;
            m_listDocuments.SelectedIndexChanged += new EventHandler(m_listDocuments_SelectedIndexChanged);
            m_panelDocuments.Dock = DockStyle.Left;
            m_panelDocuments.Width = 160;
            m_panelDocuments.Controls.Add(m_listDocuments);

            m_listViewMessages.Dock = DockStyle.Bottom;
            m_listViewMessages.Height = 130;
            m_listViewMessages.View = View.Details;
            m_listViewMessages.FullRowSelect = true;
            m_listViewMessages.Columns.Add("Dokument", 110);
            m_listViewMessages.Columns.Add("Pole", 150);
            m_listViewMessages.Columns.Add("Rodzaj", 90);
            m_listViewMessages.Columns.Add("Komunikat", 600);

            // WinForms docks controls from the last added to the first, so the menu takes the top,
            // then the messages list the bottom, the document panel the left, and m_docItemView,
            // added first, is laid out in what remains; reordering these lines changes the layout.
            Controls.Add(m_docItemView);
            Controls.Add(m_panelDocuments);
            Controls.Add(m_listViewMessages);
            Controls.Add(m_menu);
            MainMenuStrip = m_menu;

            // Hidden until the statement has documents; RefreshDocuments shows it again.
            m_docItemView.Visible = false;
            // Runs after the controls exist so the visibility read from the settings takes effect
            // at startup.
            ApplyView();
            Text = m_documents.GetTitle();
        }

        /// <summary>
        /// Shows or hides the page thumbnails, the page links and the messages view as the View
        /// menu is checked.
        /// </summary>
        private void ApplyView()
        {
            m_docItemView.SetPageThumbsVisible(m_menuViewPageThumbs.Checked);
            m_docItemView.SetPagelinkVisible(m_menuViewPageLink.Checked);
            m_listViewMessages.Visible = m_menuViewMessages.Checked;
        }

        private void m_menuViewItem_CheckedChanged(object sender, EventArgs e)
        {
            // Whichever item changed, all three flags are written back and saved, so the settings
            // always match the menu.
            ApplyView();
            Settings.Default.PageThumbsVisible = m_menuViewPageThumbs.Checked;
            Settings.Default.PageLinkVisible = m_menuViewPageLink.Checked;
            Settings.Default.MessageToolVisible = m_menuViewMessages.Checked;
            Settings.Default.Save();
        }

        /// <summary>
        /// Tools > Settings: the options are written to appData.xml on Save, and the data folder is
        /// read from there on every registry access, so a change holds from the next save on.
        /// </summary>
        private void m_menuToolsSettings_Click(object sender, EventArgs e)
        {
            // Options are loaded fresh each time; they are only saved on OK, so Cancel drops the
            // dialog's changes.
            ApplicationOptions options = new ApplicationOptions();
            options.Load();
            using (SettingsDialog dlg = new SettingsDialog())
            {
                dlg.SetOptionsData(options);
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    options.Save();
            }
        }

        private void m_menuHelpAbout_Click(object sender, EventArgs e)
        {
            using (AboutBox about = new AboutBox())
                about.ShowDialog(this);
        }

        public Documents Documents { get { return m_documents; } }
        public DocItemView DocItemView { get { return m_docItemView; } }
        public ListView MessagesView { get { return m_listViewMessages; } }
        public GateService GateService { get { return m_gateService; } }

        /// <summary>
        /// The reference number the gateway gave the last e-declaration sent, or null.
        /// </summary>
        public string RefId { get { return m_refId; } }

        public void ClearViewMessages()
        {
            // Removes every row, the program's own message included.
            m_listViewMessages.Items.Clear();
        }

        /// <summary>
        /// Replaces the rows of this document in the messages view by its current messages.
        /// </summary>
        public void ShowDocumentMessages(Document doc)
        {
            // Redrawing is suspended while the rows are replaced, and resumed at EndUpdate.
            m_listViewMessages.BeginUpdate();
            // Only this document's rows go; rows of other documents and the program's message
            // stay.
            RemoveViewMessages(doc);
            foreach (Document.ErrorMessage m in doc.ErrorMessages)
            {
                // Tag holds the document so RemoveViewMessages can find these rows on the next
                // refresh.
                ListViewItem item = new ListViewItem(new string[] { doc.GetFriendlyName(), m.FieldName, WarningName(m.Type), m.Text });
                item.Tag = doc;
                // Only errors are red; warnings and information keep the default colour.
                if (m.Type == Document.WarningType.Error)
                    item.ForeColor = Color.Red;
                m_listViewMessages.Items.Add(item);
            }
            m_listViewMessages.EndUpdate();
        }

        private void RemoveViewMessages(object owner)
        {
            // Walks backwards so RemoveAt does not shift rows not yet checked; for rows tagged A,
            // B, A and owner A, i = 2 removes, i = 1 keeps, i = 0 removes. Tag and owner are
            // object, so == compares references.
            for (int i = m_listViewMessages.Items.Count - 1; i >= 0; --i)
            {
                if (m_listViewMessages.Items[i].Tag == owner)
                    m_listViewMessages.Items.RemoveAt(i);
            }
        }

        private static string WarningName(Document.WarningType type)
        {
            // Any type other than Error and Warning is shown as information.
            switch (type)
            {
                case Document.WarningType.Error: return "Błąd";
                case Document.WarningType.Warning: return "Ostrzeżenie";
                default: return "Informacja";
            }
        }

        /// <summary>
        /// Shows a message of the program itself, such as a refused save, in the messages view in
        /// place of the previous one.
        /// </summary>
        public void ShowMessage(string text)
        {
            // Rows tagged with the form itself are the program's messages, so at most one such row
            // exists at a time.
            RemoveViewMessages(this);
            ListViewItem item = new ListViewItem(new string[] { "", "", WarningName(Document.WarningType.Error), text });
            item.ForeColor = Color.Red;
            item.Tag = this;
            m_listViewMessages.Items.Add(item);
        }

        /// <summary>
        /// Commits the field being edited in the shown document; false when its value is refused.
        /// </summary>
        public bool CommitEdit()
        {
            // With no document shown, or no field in edit according to FindEditField, there is
            // nothing to commit and the result is true.
            Document doc = m_docItemView.GetDocument();
            int p, f;
            if (doc != null && doc.FindEditField(out p, out f))
            {
                // The page and field indexes reported by FindEditField locate the field being
                // edited.
                PageField field = doc.Pages[p].GetField(f);
                try
                {
                    // An exception from UpdateField means the value is refused: its message is set
                    // as the error of the edit control, and false makes the caller abandon its
                    // action.
                    field.UpdateField();
                }
                catch (Exception ex)
                {
                    field.Panel.SetError(field.EditControl, ex.Message);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Lists the statement's documents and shows the one at index.
        /// </summary>
        public void RefreshDocuments(int index)
        {
            m_listDocuments.BeginUpdate();
            // The whole list is rebuilt, so the previous selection is lost and only index decides
            // what is selected.
            m_listDocuments.Items.Clear();
            foreach (Document doc in m_documents.DocItems)
            {
                string name = doc.GetFriendlyName();
                // Attachments not belonging to the taxpayer are marked as the spouse's; the main
                // form is never marked.
                if (!doc.IsMaster() && !doc.Podatnik)
                    name += " (małżonek)";
                m_listDocuments.Items.Add(name);
            }
            m_listDocuments.EndUpdate();

            // The page view is hidden when the statement is empty.
            m_docItemView.Visible = m_listDocuments.Items.Count > 0;
            // An out-of-range index, such as -1, leaves no row selected. Setting SelectedIndex
            // raises SelectedIndexChanged, which is what shows the document.
            if (index >= 0 && index < m_listDocuments.Items.Count)
                m_listDocuments.SelectedIndex = index;
        }

        private void m_listDocuments_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = m_listDocuments.SelectedIndex;
            // No selection, as while the list is being cleared.
            if (index < 0)
                return;

            Document doc = m_documents.DocItems[index];
            // Reselecting the shown document does nothing; this also ends the re-entry caused by
            // the restore below.
            if (doc == m_docItemView.GetDocument())
                return;
            // When the edited value is refused, the selection is put back on the shown document,
            // which re-enters this handler and stops at the check above.
            if (!CommitEdit())
            {
                m_listDocuments.SelectedIndex = m_documents.GetDocumentIndex(m_docItemView.GetDocument());
                return;
            }
            m_docItemView.SetDocument(doc);
        }

        /// <summary>
        /// File > New > form: a new statement holding that form.
        /// </summary>
        public Document NewStatement(DocType type)
        {
            // The current statement is cleared first; the new main form is validated before the
            // list is refreshed, and index 0 selects it.
            m_documents.Clear();
            Document doc = m_documents.AddDocument(true, type, true);
            doc.Validate(null);
            RefreshDocuments(0);
            return doc;
        }

        private void m_menuFileNewItem_Click(object sender, EventArgs e)
        {
            // Committing first means a refused value prevents the new statement from replacing the
            // current one.
            if (!CommitEdit())
                return;
            NewStatement((DocType)((ToolStripItem)sender).Tag);
        }

        private void m_menuFileOpen_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                // Filter is shared with Save As.
                dlg.Filter = FileFilter;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    OpenStatement(dlg.FileName);
            }
        }

        public void OpenStatement(string path)
        {
            try
            {
                // On failure the message is shown and the list is still refreshed, from whatever
                // the collection holds after the failed Open.
                m_documents.Open(path);
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message);
            }
            RefreshDocuments(0);
        }

        private void m_menuFileSave_Click(object sender, EventArgs e)
        {
            // A statement that has no file yet goes through Save As; otherwise it is saved to its
            // own file.
            if (!m_documents.HasPath())
                m_menuFileSaveAs_Click(sender, e);
            else
                SaveStatement(null);
        }

        private void m_menuFileSaveAs_Click(object sender, EventArgs e)
        {
            // Nothing to save when empty. Committing here keeps the dialog from opening over a
            // refused value; SaveStatement commits again.
            if (m_documents.GetDocumentCount() == 0 || !CommitEdit())
                return;

            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = FileFilter;
                // Suggests the statement's default name with the .pit extension the filter
                // expects.
                dlg.FileName = m_documents.GetDefaultFileName() + ".pit";
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    SaveStatement(dlg.FileName);
            }
        }

        /// <summary>
        /// Saves to path, or to the statement's own file when path is null.
        /// </summary>
        public void SaveStatement(string path)
        {
            if (!CommitEdit())
                return;
            try
            {
                // The earlier program message is removed before trying, so a successful save
                // clears an old error.
                RemoveViewMessages(this);
                if (path == null)
                    m_documents.Save();
                else
                    m_documents.Save(path);
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message);
            }
        }

        /// <summary>
        /// Statement > Check: lists in the messages view what is wrong in every document.
        /// </summary>
        public void CheckStatement()
        {
            // Nothing is checked while the edited value is refused.
            if (CommitEdit())
                m_documents.CheckDocuments();
        }

        /// <summary>
        /// The e-declaration adapter of a main form, or null for a form that can't be sent.
        /// </summary>
        private static PitAdapter GetAdapter(Document doc)
        {
            // Only these five main forms have an adapter; every other type gives null, which
            // SendDeclaration turns into a refusal text.
            switch (doc.DocType)
            {
                case DocType.PIT_36_Document: return new PIT_36.Pit_36_Adapter();
                case DocType.PIT_36L_Document: return new PIT_36L.Pit_36L_Adapter();
                case DocType.PIT_37_Document: return new PIT_37.Pit_37_Adapter();
                case DocType.PIT_38_Document: return new PIT_38.Pit_38_Adapter();
                case DocType.PIT_39_Document: return new PIT_39.Pit_39_Adapter();
                default: return null;
            }
        }

        private const string GateError = "Brak połączenia z bramką e-Deklaracji: ";

        /// <summary>
        /// Sends the statement to the gateway as an e-declaration authorised by kwota (the income
        /// from last year's return). Returns the text shown to the user.
        /// </summary>
        public string SendDeclaration(decimal kwota)
        {
            Document master = m_documents.GetMasterDocument();
            PitAdapter adapter = GetAdapter(master);
            if (adapter == null)
                return "Formularza " + master.GetFriendlyName() + " nie można wysłać jako e-deklaracji.";
            // Serialization is outside the try, so its exceptions reach the caller instead of
            // being reported as a gateway error. The document count is passed to the adapter along
            // with kwota.
            byte[] xml = adapter.SerializeDocument(master, m_documents.GetDocumentCount(), kwota);
            try
            {
                int status;
                string opis;
                // A null reference number means the gateway refused the document; status and opis
                // then carry its answer.
                string refId = m_gateService.sendUnsignDocument(xml, "pl", "PIT", out status, out opis);
                if (refId == null)
                    return String.Format("Bramka odrzuciła e-deklarację.\nStatus: {0} {1}", status, opis);
                // m_refId changes only on acceptance, so a refused send keeps the previous number
                // for RequestUpo.
                m_refId = refId;
                return String.Format("Wysłano e-deklarację.\nNumer referencyjny: {0}\nStatus: {1} {2}", refId, status, opis);
            }
            catch (Exception ex)
            {
                // Every exception of the call is reported as a missing connection, prefixed by
                // GateError.
                return GateError + ex.Message;
            }
        }

        /// <summary>
        /// Asks the gateway for the receipt (UPO) of the last e-declaration sent. Returns the text
        /// shown to the user: the status, and the receipt when there is one.
        /// </summary>
        public string RequestUpo()
        {
            // Before any accepted send in this session.
            if (m_refId == null)
                return "Nie wysłano jeszcze e-deklaracji.";
            try
            {
                int status;
                string opis;
                string upo = m_gateService.requestUPO(m_refId, "pl", out status, out opis);
                // The receipt text is appended after a blank line as the gateway returned it.
                return String.Format("Numer referencyjny: {0}\nStatus: {1} {2}\n\n{3}", m_refId, status, opis, upo);
            }
            catch (Exception ex)
            {
                return GateError + ex.Message;
            }
        }

        /// <summary>
        /// Asks for the authorisation amount: the income from last year's return.
        /// </summary>
        private bool AskKwota(out decimal kwota)
        {
            // A small dialog built in code; disposing the form at the end of using also disposes
            // its controls.
            using (Form dlg = new Form())
            {
                Label label = new Label();
                label.Text = "Przychód z zeznania za poprzedni rok (kwota autoryzująca):";
                label.SetBounds(12, 12, 360, 20);
                CurrencyControl box = new CurrencyControl();
                box.SetBounds(12, 36, 150, 20);
                Button ok = new Button();
                ok.Text = "Wyślij";
                ok.DialogResult = DialogResult.OK;
                ok.SetBounds(216, 72, 75, 25);
                Button cancel = new Button();
                cancel.Text = "Anuluj";
                cancel.DialogResult = DialogResult.Cancel;
                // Cancel closes the dialog without validating the focused amount box.
                cancel.CausesValidation = false;
                cancel.SetBounds(297, 72, 75, 25);

                dlg.Text = "Wyślij e-deklarację";
                dlg.FormBorderStyle = FormBorderStyle.FixedDialog;
                dlg.MinimizeBox = false;
                dlg.MaximizeBox = false;
                dlg.StartPosition = FormStartPosition.CenterParent;
                dlg.ClientSize = new Size(384, 109);
                dlg.Controls.AddRange(new Control[] { label, box, ok, cancel });
                // Enter presses Send and Esc presses Cancel.
                dlg.AcceptButton = ok;
                dlg.CancelButton = cancel;
                bool accepted = dlg.ShowDialog(this) == DialogResult.OK;
                // Read even on Cancel; the caller ignores kwota when false is returned.
                kwota = box.Value;
                return accepted;
            }
        }

        private void m_menuEDekSend_Click(object sender, EventArgs e)
        {
            // Stays 0 for a form without an adapter; SendDeclaration then returns its refusal text
            // before kwota is used.
            decimal kwota = 0;
            if (m_documents.GetDocumentCount() == 0 || !CommitEdit())
                return;
            // A form that can't be sent says so before the amount is asked for.
            if (GetAdapter(m_documents.GetMasterDocument()) != null && !AskKwota(out kwota))
                return;
            // The wait cursor is shown before the gateway call, which runs on this thread until it
            // returns.
            WaitCursor.Show();
            MessageBox.Show(this, SendDeclaration(kwota), Text);
        }

        private void m_menuEDekUpo_Click(object sender, EventArgs e)
        {
            // No CommitEdit here, since asking for the receipt does not touch the statement.
            WaitCursor.Show();
            MessageBox.Show(this, RequestUpo(), Text);
        }

        /// <summary>
        /// File > Blankiet przelewu: a new payment slip of the main form's tax, in place of the
        /// one made before, attached to the main form and shown.
        /// </summary>
        public Document NewPrzelew()
        {
            Document master = m_documents.GetMasterDocument();
            // A payment slip needs a main form, and nothing changes while the edited value is
            // refused.
            if (master == null || !CommitEdit())
                return null;
            // Every existing slip is removed by its type name, so the statement holds one slip at
            // most.
            m_documents.RemoveDocuments(DocType.Przelew_Document.ToString());
            // The slip is added for the taxpayer, linked to the main form, then selected.
            Document doc = m_documents.AddDocument(false, DocType.Przelew_Document, true);
            master.AddChild(doc);
            RefreshDocuments(m_documents.GetDocumentIndex(doc));
            return doc;
        }

        private void m_menuFileExportPdf_Click(object sender, EventArgs e)
        {
            if (m_documents.GetDocumentCount() == 0 || !CommitEdit())
                return;

            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                // The PDF export has its own filter and extension.
                dlg.Filter = "Pliki PDF (*.pdf)|*.pdf";
                dlg.FileName = m_documents.GetDefaultFileName() + ".pdf";
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                try
                {
                    // Failures go to the messages view, not to a dialog.
                    ExportPdf(dlg.FileName);
                }
                catch (Exception ex)
                {
                    ShowMessage(ex.Message);
                }
            }
        }

        /// <summary>
        /// Writes every page of the statement, over its blank PDF form, to path.
        /// </summary>
        public void ExportPdf(string path)
        {
            DocumentsPrint.ExportPdf(m_documents, path);
        }

        private void m_menuFilePrint_Click(object sender, EventArgs e)
        {
            if (m_documents.GetDocumentCount() == 0 || !CommitEdit())
                return;

            using (PrintDialog dlg = new PrintDialog())
            {
                PrinterSettings settings = new PrinterSettings();
                // The remembered printer is used only while it is still installed; otherwise the
                // system default stays.
                if (PrinterSettings.InstalledPrinters.Cast<string>().Contains(Settings.Default.DefaultPrinterName))
                    settings.PrinterName = Settings.Default.DefaultPrinterName;
                if (!settings.IsValid)
                    settings = new PrinterSettings();
                // The remembered duplex, stored as an int, is applied in either case.
                settings.Duplex = (Duplex)Settings.Default.DefaultPrinterDuplex;
                dlg.PrinterSettings = settings;
                dlg.UseEXDialog = true;
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                try
                {
                    // The dialog's settings now hold the user's choices.
                    PrintStatement(dlg.PrinterSettings);
                }
                catch (Exception ex)
                {
                    ShowMessage(ex.Message);
                }
            }
        }

        /// <summary>
        /// Prints every page of the statement on the printer chosen, and remembers the printer and
        /// its duplex for the next time.
        /// </summary>
        public void PrintStatement(PrinterSettings settings)
        {
            // The printer and duplex are saved before printing, so they are remembered even when
            // printing fails.
            Settings.Default.DefaultPrinterName = settings.PrinterName;
            Settings.Default.DefaultPrinterDuplex = (int)settings.Duplex;
            Settings.Default.Save();

            // The print job object is disposed once Print returns.
            using (DocumentsPrint print = new DocumentsPrint(m_documents))
            {
                print.PrinterSettings = settings;
                print.Print();
            }
        }

        /// <summary>
        /// File > Taxpayers: the registry, which can also fill the statement's taxpayer data.
        /// </summary>
        private void m_menuFilePodatnicy_Click(object sender, EventArgs e)
        {
            if (!CommitEdit())
                return;
            // The form is passed in so the registry can reach the statement through this form's
            // public members.
            using (PodatnicyForm form = new PodatnicyForm(this))
                form.ShowDialog(this);
        }

        /// <summary>
        /// The attachments a main form takes: those it counts (SetFieldChildCount) or sums
        /// (UpdateFromChilds); NIP-1 and NIP-3 are only counted and have no form here.
        /// </summary>
        private static DocType[] GetAttachmentTypes(DocType master)
        {
            // The list a main form gets also decides which Add items the Attachments menu offers.
            switch (master)
            {
                case DocType.PIT_28_Document:
                    return new DocType[] { DocType.PIT_28A_Document, DocType.PIT_28B_Document, DocType.PIT_D_Document,
                                           DocType.PIT_O_Document, DocType.PIT_2K_Document };
                case DocType.PIT_36_Document:
                    return new DocType[] { DocType.PIT_B_Document, DocType.PIT_D_Document, DocType.PIT_2K_Document,
                                           DocType.PIT_M_Document, DocType.PIT_O_Document, DocType.PIT_ZG_Document,
                                           DocType.PIT_Z_Document, DocType.PIT_SSER_Document };
                case DocType.PIT_36L_Document:
                    return new DocType[] { DocType.PIT_B_Document, DocType.PIT_Z_Document, DocType.PIT_ZG_Document };
                case DocType.PIT_37_Document:
                    return new DocType[] { DocType.PIT_O_Document, DocType.PIT_D_Document, DocType.PIT_2K_Document };
                case DocType.PIT_38_Document:
                case DocType.PIT_39_Document:
                    return new DocType[] { DocType.PIT_ZG_Document };
            }
            // Attachments and forms not listed take none, which leaves Attachments > Add disabled.
            return new DocType[0];
        }

        /// <summary>
        /// Adds an attachment for the taxpayer or the spouse to the statement's main form, carries
        /// the main form's tagged values to it, and has the main form sum and count again.
        /// </summary>
        public Document AddAttachment(DocType type, bool bPodatnik)
        {
            Document master = m_documents.GetMasterDocument();
            if (master == null)
                return null;

            // bPodatnik tells whether the attachment is the taxpayer's (true) or the spouse's
            // (false).
            Document doc = m_documents.AddDocument(false, type, bPodatnik);
            master.AddChild(doc);
            // The attachment is linked before the tagged values are carried and before it is
            // validated; the main form sums and validates only after the new child exists.
            m_documents.UpdateTagFields();
            doc.Validate(null);
            master.UpdateFromChilds();
            master.Validate(null);
            // Selects the new attachment.
            RefreshDocuments(m_documents.GetDocumentIndex(doc));
            return doc;
        }

        /// <summary>
        /// Removes an attachment (never the main form); the main form stops counting it and sums
        /// the rest again.
        /// </summary>
        public void RemoveAttachment(Document doc)
        {
            // The main form is never removed here; the menu also disables Remove while it is
            // shown.
            if (doc.IsMaster())
                return;

            // Taken before the removal so the main form can still be summed and validated
            // afterwards.
            Document master = doc.MasterDocument;
            m_documents.RemoveDocument(doc);
            if (master != null)
            {
                master.UpdateFromChilds();
                master.Validate(null);
            }
            // If the main form is not found and its index is -1, Math.Max turns it into 0 and
            // selects the first row; with an empty list RefreshDocuments ignores 0 as out of
            // range.
            RefreshDocuments(Math.Max(0, m_documents.GetDocumentIndex(master)));
        }

        /// <summary>
        /// Offers the attachments of the current main form; PIT-36 and PIT-37 are filed jointly,
        /// so there each is offered for the taxpayer and for the spouse.
        /// </summary>
        private void m_menuAttachments_DropDownOpening(object sender, EventArgs e)
        {
            Document master = m_documents.GetMasterDocument();
            Document shown = m_docItemView.GetDocument();
            // Items from the previous opening are discarded and rebuilt for the current main form.
            m_menuAttachmentsAdd.DropDownItems.Clear();
            if (master != null)
            {
                // Joint forms get a submenu per attachment type with a taxpayer and a spouse
                // entry.
                bool bJoint = master.DocType == DocType.PIT_36_Document || master.DocType == DocType.PIT_37_Document;
                foreach (DocType t in GetAttachmentTypes(master.DocType))
                {
                    if (!bJoint)
                    {
                        AddAttachmentItem(m_menuAttachmentsAdd, DocName.GetFriendlyName(t), t, true);
                        continue;
                    }
                    ToolStripMenuItem item = new ToolStripMenuItem(DocName.GetFriendlyName(t));
                    AddAttachmentItem(item, "&Podatnika", t, true);
                    AddAttachmentItem(item, "&Małżonka", t, false);
                    m_menuAttachmentsAdd.DropDownItems.Add(item);
                }
            }
            // Add is disabled when the main form takes no attachments or there is no statement.
            m_menuAttachmentsAdd.Enabled = m_menuAttachmentsAdd.DropDownItems.Count > 0;
            // Remove is enabled only while an attachment, not the main form, is shown.
            m_menuAttachmentsRemove.Enabled = shown != null && !shown.IsMaster();
        }

        private void AddAttachmentItem(ToolStripMenuItem parent, string text, DocType type, bool bPodatnik)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text);
            // The pair holds the type and whether it is the taxpayer's, for the click handler to
            // unbox.
            item.Tag = new KeyValuePair<DocType, bool>(type, bPodatnik);
            item.Click += new EventHandler(m_menuAttachmentsAddItem_Click);
            parent.DropDownItems.Add(item);
        }

        private void m_menuAttachmentsAddItem_Click(object sender, EventArgs e)
        {
            if (!CommitEdit())
                return;
            // The cast matches the pair boxed into Tag by AddAttachmentItem.
            KeyValuePair<DocType, bool> choice = (KeyValuePair<DocType, bool>)((ToolStripItem)sender).Tag;
            AddAttachment(choice.Key, choice.Value);
        }

        private void m_menuAttachmentsRemove_Click(object sender, EventArgs e)
        {
            // The document shown in the page view is the one removed.
            Document doc = m_docItemView.GetDocument();
            if (doc != null)
                RemoveAttachment(doc);
        }

        /// <summary>
        /// Pairs of description and pattern separated by |: .pit files first, then all files.
        /// </summary>
        private const string FileFilter = "Zeznania podatkowe (*.pit)|*.pit|Wszystkie pliki (*.*)|*.*";

        /// <summary>
        /// Hands an address to the system's browser; on Unix through xdg-open.
        /// </summary>
        public static void OpenUrl(string url)
        {
            try
            {
                // On Unix the address goes to xdg-open in quotes, so spaces and & stay one
                // argument; elsewhere Process.Start receives the address itself and hands it to
                // the shell.
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                    Process.Start("xdg-open", "\"" + url + "\"");
                else
                    Process.Start(url);
            }
            catch (Exception ex)
            {
                // Any failure to start the browser is shown in a message box instead of being
                // thrown.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
