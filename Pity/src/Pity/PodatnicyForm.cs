/*
 * A registry window built in code. The constructor builds two list views and a button column and
 * reads Podatnicy.xml into a DataSetPodatnik once. OnLoad fills the taxpayer list, and its
 * selection drives the statement list below it. Both lists keep their data rows in each item's
 * Tag, so handlers get rows back from the selection without searching. Buttons either edit through
 * PodatnikExEditDialog and refill the list, or push the selected row into the main window's
 * documents. Double-clicking a statement hands its path to FormMain.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Pity.Dialogs;

namespace Pity
{
    /// <summary>
    /// The taxpayer registry kept in Podatnicy.xml: the taxpayers, the statements saved for the
    /// chosen one, editing a taxpayer and copying his data into the main window's statement.
    /// </summary>
    public class PodatnicyForm : Form
    {
        /// <summary>
        /// The main window that receives opened statements and the taxpayer data inserted from this
        /// form.
        /// </summary>
        private FormMain m_formMain;
        /// <summary>
        /// Filled from Podatnicy.xml in the constructor. The list items hold its rows, and the edit
        /// dialog gets those rows directly.
        /// </summary>
        private DataSetPodatnik m_data = new DataSetPodatnik();
        private ListView m_listViewPodatnicy = new ListView();
        private ListView m_listViewZeznania = new ListView();
        private Label m_labelZeznania = new Label();
        private FlowLayoutPanel m_panelButtons = new FlowLayoutPanel();

        public PodatnicyForm(FormMain formMain)
        {
            m_formMain = formMain;
            Text = "Podatnicy";
            ClientSize = new Size(780, 480);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;

            m_listViewPodatnicy.Name = "m_listViewPodatnicy";
            m_listViewPodatnicy.Dock = DockStyle.Fill;
            m_listViewPodatnicy.View = View.Details;
            m_listViewPodatnicy.FullRowSelect = true;
            m_listViewPodatnicy.HideSelection = false;
            m_listViewPodatnicy.MultiSelect = false;
            m_listViewPodatnicy.Columns.Add("Nazwisko", 140);
            m_listViewPodatnicy.Columns.Add("Imię", 110);
            m_listViewPodatnicy.Columns.Add("PESEL", 100);
            m_listViewPodatnicy.Columns.Add("NIP", 100);
            m_listViewPodatnicy.Columns.Add("Miejscowość", 140);
            m_listViewPodatnicy.SelectedIndexChanged += new EventHandler(m_listViewPodatnicy_SelectedIndexChanged);
            // A double-click on a taxpayer does the same as the Edit button.
            m_listViewPodatnicy.DoubleClick += new EventHandler(m_buttonEdit_Click);

            m_labelZeznania.Text = "Zeznania zapisane dla wybranego podatnika (dwukrotne kliknięcie otwiera):";
            m_labelZeznania.Dock = DockStyle.Bottom;
            m_labelZeznania.Height = 22;
            m_labelZeznania.TextAlign = ContentAlignment.BottomLeft;

            m_listViewZeznania.Name = "m_listViewZeznania";
            m_listViewZeznania.Dock = DockStyle.Bottom;
            m_listViewZeznania.Height = 170;
            m_listViewZeznania.View = View.Details;
            m_listViewZeznania.FullRowSelect = true;
            m_listViewZeznania.MultiSelect = false;
            m_listViewZeznania.Columns.Add("Zeznanie", 220);
            m_listViewZeznania.Columns.Add("Rok", 50);
            m_listViewZeznania.Columns.Add("Formularze", 120);
            m_listViewZeznania.Columns.Add("Plik", 200);
            m_listViewZeznania.DoubleClick += new EventHandler(m_listViewZeznania_DoubleClick);

            m_panelButtons.Dock = DockStyle.Right;
            m_panelButtons.Width = 170;
            m_panelButtons.FlowDirection = FlowDirection.TopDown;
            m_panelButtons.Padding = new Padding(6);
            // The buttons stack top-down in the order they are added.
            AddButton("m_buttonNew", "Nowy...", new EventHandler(m_buttonNew_Click));
            AddButton("m_buttonEdit", "Edytuj...", new EventHandler(m_buttonEdit_Click));
            AddButton("m_buttonPreview", "Podgląd...", new EventHandler(m_buttonPreview_Click));
            AddButton("m_buttonPodatnik", "Wstaw jako podatnika", new EventHandler(m_buttonPodatnik_Click));
            AddButton("m_buttonMalzonek", "Wstaw jako małżonka", new EventHandler(m_buttonMalzonek_Click));
            // Close only closes this window, since taxpayer edits are already written by the
            // dialog.
            AddButton("m_buttonClose", "Zamknij", delegate { Close(); });

            // Docking is laid out from the last added control back to the first. The button panel
            // takes the whole right edge, the statement list then takes the bottom, its label the
            // strip above that, and the taxpayer list fills the rest.
            Controls.Add(m_listViewPodatnicy);
            Controls.Add(m_labelZeznania);
            Controls.Add(m_listViewZeznania);
            Controls.Add(m_panelButtons);

            // The file is read before the form loads, so OnLoad can fill the lists.
            DataSetFile.ReadData(m_data, "Podatnicy.xml");
        }

        /// <summary>
        /// The lists are filled once they exist, so the first taxpayer's selection shows his
        /// statements.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            FillPodatnicy(null);
        }

        private void AddButton(string name, string text, EventHandler click)
        {
            Button button = new Button();
            button.Name = name;
            button.Text = text;
            button.Size = new Size(155, 25);
            button.Click += click;
            m_panelButtons.Controls.Add(button);
        }

        /// <summary>
        /// Lists the taxpayers by name and selects the given row, or the first one.
        /// </summary>
        private void FillPodatnicy(DataSetPodatnik.PodatnikRow selected)
        {
            m_listViewPodatnicy.BeginUpdate();
            m_listViewPodatnicy.Items.Clear();
            // An empty filter returns every row, and the second argument sorts them by Name, then
            // Surname.
            foreach (DataSetPodatnik.PodatnikRow row in m_data.Podatnik.Select("", "Name, Surname"))
            {
                ListViewItem item = new ListViewItem(new string[] { row.Name, row.Surname, row.Pesel, row.Nip, row.City });
                item.Tag = row;
                m_listViewPodatnicy.Items.Add(item);
                // Rows are matched by reference, so only the very row object passed in is selected
                // again.
                if (row == selected)
                    item.Selected = true;
            }
            // If a row was given but is not listed, nothing is selected and the statement list
            // comes out empty.
            if (selected == null && m_listViewPodatnicy.Items.Count > 0)
                m_listViewPodatnicy.Items[0].Selected = true;
            m_listViewPodatnicy.EndUpdate();
            // The statement list is refilled here as well, so it matches the final selection even
            // when the taxpayer list is empty.
            FillZeznania();
        }

        private DataSetPodatnik.PodatnikRow GetSelectedRow()
        {
            // Callers treat null as nothing to do.
            if (m_listViewPodatnicy.SelectedItems.Count == 0)
                return null;
            return (DataSetPodatnik.PodatnikRow)m_listViewPodatnicy.SelectedItems[0].Tag;
        }

        /// <summary>
        /// Lists the statements saved for the chosen taxpayer's PESEL, with the forms each holds.
        /// </summary>
        private void FillZeznania()
        {
            m_listViewZeznania.BeginUpdate();
            m_listViewZeznania.Items.Clear();
            DataSetPodatnik.PodatnikRow podatnik = GetSelectedRow();
            if (podatnik != null)
            {
                // Single quotes are doubled so the value stays one DataTable filter literal; for
                // example, a'b becomes 'a''b'.
                string filter = String.Format("Pesel = '{0}'", podatnik.Pesel.Replace("'", "''"));
                // Newest year first, then by statement name.
                foreach (DataSetPodatnik.ZeznanieRow row in m_data.Zeznanie.Select(filter, "Year DESC, Name"))
                {
                    List<string> pits = new List<string>();
                    // The child rows through the Zeznanie_ZeznanieDetail relation give the form
                    // names, which are joined with commas in the third column.
                    foreach (DataSetPodatnik.ZeznanieDetailRow detail in row.GetChildRows("Zeznanie_ZeznanieDetail"))
                        pits.Add(detail.PitName);

                    ListViewItem item = new ListViewItem(new string[] { row.Name, row.Year, String.Join(", ", pits.ToArray()), row.Path });
                    item.Tag = row;
                    m_listViewZeznania.Items.Add(item);
                }
            }
            m_listViewZeznania.EndUpdate();
        }

        private void m_listViewPodatnicy_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This also runs when the selection is cleared, and the statement list is then
            // emptied.
            FillZeznania();
        }

        /// <summary>
        /// Opens the chosen statement in the main window and closes the registry.
        /// </summary>
        private void m_listViewZeznania_DoubleClick(object sender, EventArgs e)
        {
            // A double-click with nothing selected does nothing.
            if (m_listViewZeznania.SelectedItems.Count == 0)
                return;
            // The Tag set in FillZeznania gives the statement row back, and its Path says which
            // statement to open.
            DataSetPodatnik.ZeznanieRow row = (DataSetPodatnik.ZeznanieRow)m_listViewZeznania.SelectedItems[0].Tag;
            m_formMain.OpenStatement(row.Path);
            Close();
        }

        /// <summary>
        /// Edits a new or a listed row; the dialog adds a new row and writes Podatnicy.xml itself
        /// when OK is pressed.
        /// </summary>
        private void EditRow(DataSetPodatnik.PodatnikRow row)
        {
            // null comes from Edit, or from a double-click, with no taxpayer selected.
            if (row == null)
                return;
            using (PodatnikExEditDialog dlg = new PodatnikExEditDialog())
            {
                dlg.SetPodatnikRow(row);
                // On OK the list is refilled and the edited or new row is selected again. On
                // Cancel nothing is refilled.
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    FillPodatnicy(row);
            }
        }

        private void m_buttonNew_Click(object sender, EventArgs e)
        {
            // NewPodatnikRow makes a detached row with the table's columns, and it joins the table
            // only when the dialog adds it.
            EditRow(m_data.Podatnik.NewPodatnikRow());
        }

        private void m_buttonEdit_Click(object sender, EventArgs e)
        {
            EditRow(GetSelectedRow());
        }

        private void m_buttonPreview_Click(object sender, EventArgs e)
        {
            DataSetPodatnik.PodatnikRow row = GetSelectedRow();
            if (row == null)
                return;
            using (PodatnikExEditDialog dlg = new PodatnikExEditDialog())
            {
                // The dialog gets the row as it does for editing, but is shown through
                // ShowPreviewDialog instead of ShowDialog.
                dlg.SetPodatnikRow(row);
                // ShowPreviewDialog shows without an owner; this one centres it over the window.
                dlg.Owner = this;
                dlg.ShowPreviewDialog();
            }
        }

        /// <summary>
        /// Fills the tagged taxpayer (or spouse) fields of the main window's statement from the
        /// chosen row; each document recomputes, and the view is repainted.
        /// </summary>
        private void InsertSelected(bool bPodatnik)
        {
            DataSetPodatnik.PodatnikRow row = GetSelectedRow();
            if (row == null)
                return;
            if (bPodatnik)
                m_formMain.Documents.InsertPodatnikDataPodatnik(row);
            else
                m_formMain.Documents.InsertPodatnikDataMalzonek(row);
            // Invalidate(true) also repaints the view's child controls, so the inserted values
            // show at once.
            m_formMain.DocItemView.Invalidate(true);
        }

        private void m_buttonPodatnik_Click(object sender, EventArgs e)
        {
            InsertSelected(true);
        }

        private void m_buttonMalzonek_Click(object sender, EventArgs e)
        {
            InsertSelected(false);
        }
    }
}
