/*
 * Edits one taxpayer row of a typed data set, together with the registered-address row linked to
 * it by PESEL, on four tab pages. The caller passes the row in through SetPodatnikRow. Open then
 * copies its columns into the boxes. Save copies them back, adds a detached row to its table,
 * re-keys or creates the address row, and writes the data set to file. Validating handlers on the
 * NIP, birth-date and PESEL boxes hold the focus until a PageField check accepts the text. A copy
 * button fills the registered address from the home address, and ShowPreviewDialog locks every
 * input for viewing only.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Pity.Dialogs
{
    /// <summary>
    /// Edits one taxpayer row and the registered address row that shares its PESEL, then saves the
    /// whole data set to file.
    /// </summary>
    public class PodatnikExEditDialog : Pity.Dialogs.BaseDialog
    {
        /// <summary>
        /// This must be set through SetPodatnikRow before Open or Save runs. It may be a detached
        /// new row or one already in the table.
        /// </summary>
        DataSetPodatnik.PodatnikRow m_row;

        /// <summary>
        /// Holds designer components; Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public PodatnikExEditDialog()
        {
            // Every control field is created and every handler is wired here, so nothing in the
            // constructor may touch a control before this call.
            InitializeComponent();
            // This gives the home-address province a selection for rows that have none. The
            // Meldunek combo gets no default.
            comboBoxWojewodztwo.SelectedIndex = 0;
        }

        /// <summary>
        /// The row is edited in place. Nothing is copied, and Save writes straight into it.
        /// </summary>
        public void SetPodatnikRow(DataSetPodatnik.PodatnikRow row)
        {
            m_row = row;
        }

        /// <summary>
        /// Runs the base Open first, then fills the boxes from m_row. The columns copied straight
        /// across below are read without a null test. Only the eight optional ones that follow are
        /// tested, and a null value in any of them shows as an empty box.
        /// </summary>
        protected override void Open()
        {
            base.Open();

            // MaxLength limits only what the user types. Text assigned below from the row is not
            // cut to these lengths.
            surnameTextBox.MaxLength = 30;
            nameTextBox.MaxLength = 81;
            nrDomuTextBox.MaxLength = 9;
            powiatTextBox.MaxLength = 36;
            gminaTextBox.MaxLength = 36;
            streetTextBox.MaxLength = 65;
            nrLokaluTextBox.MaxLength = 10;
            cityTextBox.MaxLength = 56;
            pocztaTextBox.MaxLength = 56;
        
            // Save writes each box back to the same column it is filled from here, so changing
            // which box shows which column has to be done in both methods.
            peselTextBox.Text = m_row.Pesel;
            nipTextBox.Text = m_row.Nip;
            nameTextBox.Text = m_row.Name;
            comboBoxWojewodztwo.Text = m_row.Wojewodztwo;
            surnameTextBox.Text = m_row.Surname;
            birdthDateTextBox.Text = m_row.BirdthDate;
            // countryTextBox is read-only, so the value placed here from the row is what Save
            // writes back unchanged.
            countryTextBox.Text = m_row.Country;
            powiatTextBox.Text = m_row.Powiat;
            gminaTextBox.Text = m_row.Gmina;
            streetTextBox.Text = m_row.Street;
            nrDomuTextBox.Text = m_row.NrDomu;
            nrLokaluTextBox.Text = m_row.NrLokalu;
            cityTextBox.Text = m_row.City;
            postCodeTextBox.Text = m_row.PostCode;
            pocztaTextBox.Text = m_row.Poczta;
           
            if (m_row.IsDrugieImieNull())
            {
                drugieImieTextBox.Text = "";
            }
            else
            {
                drugieImieTextBox.Text = m_row.DrugieImie;
            }
            
            if (m_row.IsImieOjcaNull())
            {
                imieOjcaTextBox.Text = "";
            }
            else
            {
                imieOjcaTextBox.Text = m_row.ImieOjca;
            }
            
            if (m_row.IsImieMatkiNull())
            {
                imieMatkiTextBox.Text = "";
            }
            else
            {
                imieMatkiTextBox.Text = m_row.ImieMatki;
            }
            
            if (m_row.IsNazwiskoRodoweNull())
            {
                nazwiskoRodoweTextBox.Text = "";
            }
            else
            {
                nazwiskoRodoweTextBox.Text = m_row.NazwiskoRodowe;
            }
            
            if (m_row.IsMiejsceUrodzeniaNull())
            {
                miejsceUrodzeniaTextBox.Text = "";
            }
            else
            {
                miejsceUrodzeniaTextBox.Text = m_row.MiejsceUrodzenia;
            }
            
            if (m_row.IsNumerDokumentuNull())
            {
                numerDokumentuTextBox.Text = "";
            }
            else
            {
                numerDokumentuTextBox.Text = m_row.NumerDokumentu;
            }
           
            if (m_row.IsRodzajDokumentuNull())
            {
                rodzajDokumentuTextBox.Text = "";
            }
            else
            {
                rodzajDokumentuTextBox.Text = m_row.RodzajDokumentu;
            }
           
            if (m_row.IsObywatelstwoNull())
            {
                obywatelstwoTextBox.Text = "";
            }
            else
            {
                obywatelstwoTextBox.Text = m_row.Obywatelstwo;
            }

            // A null sex shows as "Kobieta". Save always writes the radio state back, so a saved
            // row never keeps null here.
            if (m_row.IsSexIsMenNull())
            {
                kobietaRadioButton.Checked = true;
                menRadioButton.Checked = false;
            }
            else
            {
                // Both buttons are set from the one flag, so exactly one is checked whatever the
                // designer state was.
                menRadioButton.Checked = m_row.SexIsMen;
                kobietaRadioButton.Checked = !m_row.SexIsMen;
            }

            // The registered address is keyed by PESEL. When no row exists, the Meldunek fields
            // keep their designer defaults: country "Polska" and the province list with nothing
            // selected.
            DataSetPodatnik.AdresZameldowaniaRow rowAdres = ((DataSetPodatnik)m_row.Table.DataSet).AdresZameldowania.FindByPesel(m_row.Pesel);
            // A found row overwrites the designer defaults, including the read-only country box
            // and the province combo.
            if (rowAdres != null)
            {
                countryTextBoxMeldunek.Text = rowAdres.Country;
                powiatTextBoxMeldunek.Text = rowAdres.Powiat;
                gminaTextBoxMeldunek.Text = rowAdres.Gmina;
                streetTextBoxMeldunek.Text = rowAdres.Street;
                nrDomuTextBoxMeldunek.Text = rowAdres.NrDomu;
                nrLokaluTextBoxMeldunek.Text = rowAdres.NrLokalu;
                cityTextBoxMeldunek.Text = rowAdres.City;
                postCodeTextBoxMeldunek.Text = rowAdres.PostCode;
                pocztaTextBoxMeldunek.Text = rowAdres.Poczta;
                comboBoxWojewodztwoMeldunek.Text = rowAdres.Wojewodztwo;
            }
        }

        /// <summary>
        /// Save itself runs no PageField check; NIP, date and PESEL are tested only when their
        /// Validating handlers fire. Whatever the boxes hold is copied into the row.
        /// </summary>
        protected override void Save()
        {
            // The base Save runs before any row is touched.
            base.Save();

            // The registered address is found under the PESEL the taxpayer had before this edit.
            string oldPesel = m_row.Pesel;
            m_row.Name = nameTextBox.Text;
            // After this line a lookup by m_row.Pesel would miss an address stored under the
            // earlier value, which is why oldPesel was taken first. For example, if the row had
            // PESEL A and the user typed B, the address row found under A is re-keyed to B below.
            m_row.Pesel = peselTextBox.Text;
            m_row.Nip = nipTextBox.Text;
            m_row.Wojewodztwo= comboBoxWojewodztwo.Text;
            m_row.Surname = surnameTextBox.Text;
            m_row.BirdthDate = birdthDateTextBox.Text;
            m_row.Country = countryTextBox.Text;
            m_row.Powiat = powiatTextBox.Text;
            m_row.Gmina = gminaTextBox.Text;
            m_row.Street = streetTextBox.Text;
            m_row.NrDomu = nrDomuTextBox.Text;
            m_row.NrLokalu = nrLokaluTextBox.Text;
            m_row.City = cityTextBox.Text;
            m_row.PostCode = postCodeTextBox.Text;
            m_row.Poczta = pocztaTextBox.Text;
            // Empty boxes are stored as "" rather than null. Open reads null and "" the same way,
            // so both round-trip to an empty box.
            m_row.DrugieImie = drugieImieTextBox.Text;
            m_row.ImieOjca = imieOjcaTextBox.Text;
            m_row.ImieMatki = imieMatkiTextBox.Text;
            m_row.NazwiskoRodowe = nazwiskoRodoweTextBox.Text;
            m_row.MiejsceUrodzenia = miejsceUrodzeniaTextBox.Text;
            m_row.NumerDokumentu = numerDokumentuTextBox.Text;
            m_row.RodzajDokumentu = rodzajDokumentuTextBox.Text;
            m_row.Obywatelstwo = obywatelstwoTextBox.Text;
            // Only the men button is read: when it is unchecked, false is stored, whether or not
            // the other button is checked.
            m_row.SexIsMen = menRadioButton.Checked;

            // A row from NewPodatnikRow is still detached. It is added only after every column has
            // been filled, so it joins the table complete. A row that is already attached is
            // simply updated in place.
            if (m_row.RowState == DataRowState.Detached)
            {
                ((DataSetPodatnik.PodatnikDataTable)m_row.Table).AddPodatnikRow(m_row);
            }

            // The address row kept under the old PESEL moves to the PESEL just typed; a new one is
            // created when there is none.
            DataSetPodatnik.AdresZameldowaniaRow rowAdres = ((DataSetPodatnik)m_row.Table.DataSet).AdresZameldowania.FindByPesel(oldPesel);          
            if (rowAdres==null)
            {
                rowAdres = ((DataSetPodatnik)m_row.Table.DataSet).AdresZameldowania.NewAdresZameldowaniaRow();
                // Pesel is set before the row is added, because the row is later looked up by that
                // value.
                rowAdres.Pesel = m_row.Pesel;
                ((DataSetPodatnik)m_row.Table.DataSet).AdresZameldowania.AddAdresZameldowaniaRow(rowAdres);
            }
            // For a row found under oldPesel this is the re-key to the new PESEL. For a row just
            // created it repeats the value set before AddAdresZameldowaniaRow.
            rowAdres.Pesel = m_row.Pesel;

            // All ten address columns are overwritten on every save. An untouched Meldunek tab
            // therefore saves "Polska" and whatever province text the combo shows, which is empty
            // when nothing is selected.
            rowAdres.Country = countryTextBoxMeldunek.Text;
            rowAdres.Powiat = powiatTextBoxMeldunek.Text;
            rowAdres.Gmina = gminaTextBoxMeldunek.Text;
            rowAdres.Street = streetTextBoxMeldunek.Text;
            rowAdres.NrDomu = nrDomuTextBoxMeldunek.Text;
            rowAdres.NrLokalu = nrLokaluTextBoxMeldunek.Text;
            rowAdres.City = cityTextBoxMeldunek.Text;
            rowAdres.PostCode = postCodeTextBoxMeldunek.Text;
            rowAdres.Poczta = pocztaTextBoxMeldunek.Text;
            rowAdres.Wojewodztwo = comboBoxWojewodztwoMeldunek.Text;
            
            // The whole DataSet is written (taxpayers, registered addresses and the list of saved
            // statements) to Podatnicy.xml in the configured data folder.
            DataSetFile.WriteData(m_row.Table.DataSet, "Podatnicy.xml");
        }
        
        /// <summary>
        /// Every registered-address field is overwritten, including country and province, even when
        /// the home field is empty.
        /// </summary>
        void CopyAddress()
        {
            // Only the Kopiuj button handler calls this. It changes only the boxes; nothing
            // reaches either row until Save runs.
            countryTextBoxMeldunek.Text = countryTextBox.Text;
            powiatTextBoxMeldunek.Text = powiatTextBox.Text;
            gminaTextBoxMeldunek.Text = gminaTextBox.Text;
            streetTextBoxMeldunek.Text = streetTextBox.Text;
            nrDomuTextBoxMeldunek.Text = nrDomuTextBox.Text;
            nrLokaluTextBoxMeldunek.Text = nrLokaluTextBox.Text;
            cityTextBoxMeldunek.Text = cityTextBox.Text;
            postCodeTextBoxMeldunek.Text = postCodeTextBox.Text;
            pocztaTextBoxMeldunek.Text = pocztaTextBox.Text;
            // Both combos carry the same sixteen names in the same order. Assigning the text
            // therefore selects the matching entry in the Meldunek list.
            comboBoxWojewodztwoMeldunek.Text = comboBoxWojewodztwo.Text;
        }

        /// <summary>
        /// Fires when focus leaves the NIP box. UserInputValidate reports bad input by throwing,
        /// and the exception message becomes the error-provider text beside the box.
        /// </summary>
        private void nipTextBox_Validating(object sender, CancelEventArgs e)
        {
            PageField field = new PageNipField();
            try
            {
                field.UserInputValidate(nipTextBox.Text);
                // An empty message removes the error icon left by an earlier failed attempt.
                m_errorProvider.SetError(nipTextBox, "");
                // Letting validation pass allows focus to move to the next control.
                e.Cancel = false;
            }
            catch (Exception ex)
            {
                // Cancelling keeps the focus in this box, so the user cannot leave it until the
                // text passes the check.
                e.Cancel = true;
                m_errorProvider.SetError(nipTextBox, ex.Message);
                // All three validated fields sit on the first tab. Switching to it shows the field
                // whose cancelled validation is holding the focus.
                m_tabControl.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Same pattern as the NIP handler, using the date field's check on the birth-date box.
        /// </summary>
        private void birdthDateTextBox_Validating(object sender, CancelEventArgs e)
        {
            PageField field = new PageDateField();
            try
            {
                field.UserInputValidate(birdthDateTextBox.Text);
                m_errorProvider.SetError(birdthDateTextBox, "");
                e.Cancel = false;
            }
            catch (Exception ex)
            {
                e.Cancel = true;
                m_errorProvider.SetError(birdthDateTextBox, ex.Message);
                m_tabControl.SelectedIndex = 0;
            }
        }       

        /// <summary>
        /// Same pattern again for PESEL. This value also becomes the key that Open and Save use to
        /// find the registered-address row.
        /// </summary>
        private void peselTextBox_Validating(object sender, CancelEventArgs e)
        {
            PageField field = new PagePeselField();
            try
            {
                field.UserInputValidate(peselTextBox.Text);
                m_errorProvider.SetError(peselTextBox, "");
                e.Cancel = false;
            }
            catch (Exception ex)
            {
                e.Cancel = true;
                m_errorProvider.SetError(peselTextBox, ex.Message);
                m_tabControl.SelectedIndex = 0;
            }            
        }

        /// <summary>
        /// Shows the same dialog with every input locked, for viewing only.
        /// </summary>
        public DialogResult ShowPreviewDialog()
        {
            // Only direct children of the tab pages are changed, so the base dialog's own controls
            // stay usable. TextBoxes become read-only rather than disabled, so their text can
            // still be selected and copied. The exact type test leaves TextBox subclasses disabled
            // instead. These changes are never undone, so this instance should not be reused for
            // editing.
            foreach (Control page in m_tabControl.TabPages)
            {
                // Only controls placed directly on a page are reached; a control nested inside
                // another container would keep its state. The designer adds every input straight
                // to a tab page.
                foreach (Control control in page.Controls)
                {
                    if (control.GetType()==typeof(TextBox))
                    {
                        ((TextBox)control).ReadOnly = true;
                    }
                    else
                    {
                        control.Enabled = false;
                    }
                }
            }
            

            // Open and Save are not called from here; the result is whatever the modal dialog
            // returns when it closes.
            return ShowDialog();
        }

        private void buttonCopy_Click(object sender, EventArgs e)
        {
            CopyAddress();
        }
      
        /// <summary>
        /// disposing is false on the finalizer path; components are then left alone and only the
        /// base cleanup runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the four tab pages in the order General, Extra, home address and registered
        /// address, and places every input directly on one of them. The labels are locals, kept
        /// only through their page's Controls. m_errorProvider and m_toolTip are inherited, so the
        /// error provider's BeginInit/EndInit wrap the setup here. The Validating handlers are
        /// wired only for birth date, NIP and PESEL, and the Click handler only for the copy
        /// button.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.Label nameLabel;
            System.Windows.Forms.Label surnameLabel;
            System.Windows.Forms.Label birdthDateLabel;
            System.Windows.Forms.Label nipLabel;
            System.Windows.Forms.Label peselLabel;
            System.Windows.Forms.Label label1;
            System.Windows.Forms.Label label2;
            System.Windows.Forms.Label label4;
            System.Windows.Forms.Label label3;
            System.Windows.Forms.Label label5;
            System.Windows.Forms.Label label6;
            System.Windows.Forms.Label label7;
            System.Windows.Forms.Label label8;
            System.Windows.Forms.Label pocztaLabel;
            System.Windows.Forms.Label postCodeLabel;
            System.Windows.Forms.Label cityLabel;
            System.Windows.Forms.Label nrLokaluLabel;
            System.Windows.Forms.Label nrDomuLabel;
            System.Windows.Forms.Label streetLabel;
            System.Windows.Forms.Label countryLabel;
            System.Windows.Forms.Label gminaLabel;
            System.Windows.Forms.Label wojewodztwoLabel;
            System.Windows.Forms.Label powiatLabel;
            System.Windows.Forms.Label label9;
            System.Windows.Forms.Label label10;
            System.Windows.Forms.Label label11;
            System.Windows.Forms.Label label12;
            System.Windows.Forms.Label label13;
            System.Windows.Forms.Label label14;
            System.Windows.Forms.Label label15;
            System.Windows.Forms.Label label16;
            System.Windows.Forms.Label label17;
            System.Windows.Forms.Label label18;
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.surnameTextBox = new System.Windows.Forms.TextBox();
            this.birdthDateTextBox = new System.Windows.Forms.TextBox();
            this.nipTextBox = new System.Windows.Forms.TextBox();
            this.peselTextBox = new System.Windows.Forms.TextBox();
            this.m_tabControl = new System.Windows.Forms.TabControl();
            this.m_tabPageGeneral = new System.Windows.Forms.TabPage();
            this.menRadioButton = new System.Windows.Forms.RadioButton();
            this.kobietaRadioButton = new System.Windows.Forms.RadioButton();
            this.m_tabPageEx = new System.Windows.Forms.TabPage();
            this.obywatelstwoTextBox = new System.Windows.Forms.TextBox();
            this.rodzajDokumentuTextBox = new System.Windows.Forms.TextBox();
            this.numerDokumentuTextBox = new System.Windows.Forms.TextBox();
            this.nazwiskoRodoweTextBox = new System.Windows.Forms.TextBox();
            this.imieMatkiTextBox = new System.Windows.Forms.TextBox();
            this.miejsceUrodzeniaTextBox = new System.Windows.Forms.TextBox();
            this.imieOjcaTextBox = new System.Windows.Forms.TextBox();
            this.drugieImieTextBox = new System.Windows.Forms.TextBox();
            this.m_tabPageZamieszkanie = new System.Windows.Forms.TabPage();
            this.comboBoxWojewodztwo = new System.Windows.Forms.ComboBox();
            this.pocztaTextBox = new System.Windows.Forms.TextBox();
            this.postCodeTextBox = new System.Windows.Forms.TextBox();
            this.cityTextBox = new System.Windows.Forms.TextBox();
            this.nrLokaluTextBox = new System.Windows.Forms.TextBox();
            this.nrDomuTextBox = new System.Windows.Forms.TextBox();
            this.streetTextBox = new System.Windows.Forms.TextBox();
            this.countryTextBox = new System.Windows.Forms.TextBox();
            this.gminaTextBox = new System.Windows.Forms.TextBox();
            this.powiatTextBox = new System.Windows.Forms.TextBox();
            this.m_tabPageZameldowanie = new System.Windows.Forms.TabPage();
            this.buttonCopy = new System.Windows.Forms.Button();
            this.comboBoxWojewodztwoMeldunek = new System.Windows.Forms.ComboBox();
            this.pocztaTextBoxMeldunek = new System.Windows.Forms.TextBox();
            this.postCodeTextBoxMeldunek = new System.Windows.Forms.TextBox();
            this.cityTextBoxMeldunek = new System.Windows.Forms.TextBox();
            this.nrLokaluTextBoxMeldunek = new System.Windows.Forms.TextBox();
            this.nrDomuTextBoxMeldunek = new System.Windows.Forms.TextBox();
            this.streetTextBoxMeldunek = new System.Windows.Forms.TextBox();
            this.countryTextBoxMeldunek = new System.Windows.Forms.TextBox();
            this.gminaTextBoxMeldunek = new System.Windows.Forms.TextBox();
            this.powiatTextBoxMeldunek = new System.Windows.Forms.TextBox();
            nameLabel = new System.Windows.Forms.Label();
            surnameLabel = new System.Windows.Forms.Label();
            birdthDateLabel = new System.Windows.Forms.Label();
            nipLabel = new System.Windows.Forms.Label();
            peselLabel = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            pocztaLabel = new System.Windows.Forms.Label();
            postCodeLabel = new System.Windows.Forms.Label();
            cityLabel = new System.Windows.Forms.Label();
            nrLokaluLabel = new System.Windows.Forms.Label();
            nrDomuLabel = new System.Windows.Forms.Label();
            streetLabel = new System.Windows.Forms.Label();
            countryLabel = new System.Windows.Forms.Label();
            gminaLabel = new System.Windows.Forms.Label();
            wojewodztwoLabel = new System.Windows.Forms.Label();
            powiatLabel = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            label11 = new System.Windows.Forms.Label();
            label12 = new System.Windows.Forms.Label();
            label13 = new System.Windows.Forms.Label();
            label14 = new System.Windows.Forms.Label();
            label15 = new System.Windows.Forms.Label();
            label16 = new System.Windows.Forms.Label();
            label17 = new System.Windows.Forms.Label();
            label18 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.m_errorProvider)).BeginInit();
            this.m_tabControl.SuspendLayout();
            this.m_tabPageGeneral.SuspendLayout();
            this.m_tabPageEx.SuspendLayout();
            this.m_tabPageZamieszkanie.SuspendLayout();
            this.m_tabPageZameldowanie.SuspendLayout();
            this.SuspendLayout();
            // 
            // nameLabel
            // 
            nameLabel.AutoSize = true;
            nameLabel.Location = new System.Drawing.Point(14, 21);
            nameLabel.Name = "nameLabel";
            nameLabel.Size = new System.Drawing.Size(56, 13);
            nameLabel.TabIndex = 2;
            nameLabel.Text = "Nazwisko:";
            // 
            // surnameLabel
            // 
            surnameLabel.AutoSize = true;
            surnameLabel.Location = new System.Drawing.Point(14, 47);
            surnameLabel.Name = "surnameLabel";
            surnameLabel.Size = new System.Drawing.Size(29, 13);
            surnameLabel.TabIndex = 4;
            surnameLabel.Text = "Imię:";
            // 
            // birdthDateLabel
            // 
            birdthDateLabel.AutoSize = true;
            birdthDateLabel.Location = new System.Drawing.Point(14, 73);
            birdthDateLabel.Name = "birdthDateLabel";
            birdthDateLabel.Size = new System.Drawing.Size(82, 13);
            birdthDateLabel.TabIndex = 6;
            birdthDateLabel.Text = "Data urodzenia:";
            // 
            // nipLabel
            // 
            nipLabel.AutoSize = true;
            nipLabel.Location = new System.Drawing.Point(14, 99);
            nipLabel.Name = "nipLabel";
            nipLabel.Size = new System.Drawing.Size(26, 13);
            nipLabel.TabIndex = 8;
            nipLabel.Text = "Nip:";
            // 
            // peselLabel
            // 
            peselLabel.AutoSize = true;
            peselLabel.Location = new System.Drawing.Point(14, 125);
            peselLabel.Name = "peselLabel";
            peselLabel.Size = new System.Drawing.Size(36, 13);
            peselLabel.TabIndex = 10;
            peselLabel.Text = "Pesel:";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(17, 21);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(62, 13);
            label1.TabIndex = 4;
            label1.Text = "Drugie imię:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(17, 47);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(52, 13);
            label2.TabIndex = 6;
            label2.Text = "Imię ojca:";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(17, 99);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(95, 13);
            label3.TabIndex = 8;
            label3.Text = "Miejsce urodzenia:";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(17, 73);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(57, 13);
            label4.TabIndex = 8;
            label4.Text = "Imię matki:";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(17, 125);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(94, 13);
            label5.TabIndex = 10;
            label5.Text = "Nazwisko rodowe:";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(17, 151);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(97, 13);
            label6.TabIndex = 12;
            label6.Text = "Numer dokumentu:";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(17, 177);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(99, 13);
            label7.TabIndex = 14;
            label7.Text = "Rodzaj dokumentu:";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(17, 203);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(76, 13);
            label8.TabIndex = 16;
            label8.Text = "Obywatelstwo:";
            // 
            // pocztaLabel
            // 
            pocztaLabel.AutoSize = true;
            pocztaLabel.Location = new System.Drawing.Point(17, 253);
            pocztaLabel.Name = "pocztaLabel";
            pocztaLabel.Size = new System.Drawing.Size(43, 13);
            pocztaLabel.TabIndex = 50;
            pocztaLabel.Text = "Poczta:";
            // 
            // postCodeLabel
            // 
            postCodeLabel.AutoSize = true;
            postCodeLabel.Location = new System.Drawing.Point(17, 227);
            postCodeLabel.Name = "postCodeLabel";
            postCodeLabel.Size = new System.Drawing.Size(77, 13);
            postCodeLabel.TabIndex = 49;
            postCodeLabel.Text = "Kod pocztowy:";
            // 
            // cityLabel
            // 
            cityLabel.AutoSize = true;
            cityLabel.Location = new System.Drawing.Point(17, 201);
            cityLabel.Name = "cityLabel";
            cityLabel.Size = new System.Drawing.Size(71, 13);
            cityLabel.TabIndex = 48;
            cityLabel.Text = "Miejscowość:";
            // 
            // nrLokaluLabel
            // 
            nrLokaluLabel.AutoSize = true;
            nrLokaluLabel.Location = new System.Drawing.Point(17, 175);
            nrLokaluLabel.Name = "nrLokaluLabel";
            nrLokaluLabel.Size = new System.Drawing.Size(52, 13);
            nrLokaluLabel.TabIndex = 47;
            nrLokaluLabel.Text = "Nr lokalu:";
            // 
            // nrDomuLabel
            // 
            nrDomuLabel.AutoSize = true;
            nrDomuLabel.Location = new System.Drawing.Point(17, 149);
            nrDomuLabel.Name = "nrDomuLabel";
            nrDomuLabel.Size = new System.Drawing.Size(50, 13);
            nrDomuLabel.TabIndex = 46;
            nrDomuLabel.Text = "Nr domu:";
            // 
            // countryLabel
            // 
            countryLabel.AutoSize = true;
            countryLabel.Location = new System.Drawing.Point(17, 19);
            countryLabel.Name = "countryLabel";
            countryLabel.Size = new System.Drawing.Size(28, 13);
            countryLabel.TabIndex = 39;
            countryLabel.Text = "Kraj:";
            // 
            // streetLabel
            // 
            streetLabel.AutoSize = true;
            streetLabel.Location = new System.Drawing.Point(17, 123);
            streetLabel.Name = "streetLabel";
            streetLabel.Size = new System.Drawing.Size(34, 13);
            streetLabel.TabIndex = 45;
            streetLabel.Text = "Ulica:";
            // 
            // wojewodztwoLabel
            // 
            wojewodztwoLabel.AutoSize = true;
            wojewodztwoLabel.Location = new System.Drawing.Point(17, 45);
            wojewodztwoLabel.Name = "wojewodztwoLabel";
            wojewodztwoLabel.Size = new System.Drawing.Size(77, 13);
            wojewodztwoLabel.TabIndex = 41;
            wojewodztwoLabel.Text = "Województwo:";
            // 
            // gminaLabel
            // 
            gminaLabel.AutoSize = true;
            gminaLabel.Location = new System.Drawing.Point(17, 97);
            gminaLabel.Name = "gminaLabel";
            gminaLabel.Size = new System.Drawing.Size(40, 13);
            gminaLabel.TabIndex = 44;
            gminaLabel.Text = "Gmina:";
            // 
            // powiatLabel
            // 
            powiatLabel.AutoSize = true;
            powiatLabel.Location = new System.Drawing.Point(17, 71);
            powiatLabel.Name = "powiatLabel";
            powiatLabel.Size = new System.Drawing.Size(42, 13);
            powiatLabel.TabIndex = 43;
            powiatLabel.Text = "Powiat:";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(17, 253);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(43, 13);
            label9.TabIndex = 60;
            label9.Text = "Poczta:";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(17, 227);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(77, 13);
            label10.TabIndex = 59;
            label10.Text = "Kod pocztowy:";
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(17, 201);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(71, 13);
            label11.TabIndex = 58;
            label11.Text = "Miejscowość:";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new System.Drawing.Point(17, 175);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(52, 13);
            label12.TabIndex = 57;
            label12.Text = "Nr lokalu:";
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new System.Drawing.Point(17, 149);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(50, 13);
            label13.TabIndex = 56;
            label13.Text = "Nr domu:";
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Location = new System.Drawing.Point(17, 19);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(28, 13);
            label14.TabIndex = 51;
            label14.Text = "Kraj:";
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Location = new System.Drawing.Point(17, 123);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(34, 13);
            label15.TabIndex = 55;
            label15.Text = "Ulica:";
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Location = new System.Drawing.Point(17, 45);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(77, 13);
            label16.TabIndex = 52;
            label16.Text = "Województwo:";
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Location = new System.Drawing.Point(17, 97);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(40, 13);
            label17.TabIndex = 54;
            label17.Text = "Gmina:";
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Location = new System.Drawing.Point(17, 71);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(42, 13);
            label18.TabIndex = 53;
            label18.Text = "Powiat:";
            // 
            // nameTextBox
            // 
            this.nameTextBox.Location = new System.Drawing.Point(116, 18);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new System.Drawing.Size(264, 20);
            this.nameTextBox.TabIndex = 0;
            // 
            // surnameTextBox
            // 
            this.surnameTextBox.Location = new System.Drawing.Point(116, 44);
            this.surnameTextBox.Name = "surnameTextBox";
            this.surnameTextBox.Size = new System.Drawing.Size(264, 20);
            this.surnameTextBox.TabIndex = 1;
            // 
            // birdthDateTextBox
            // 
            this.birdthDateTextBox.Location = new System.Drawing.Point(116, 70);
            this.birdthDateTextBox.Name = "birdthDateTextBox";
            this.birdthDateTextBox.Size = new System.Drawing.Size(264, 20);
            this.birdthDateTextBox.TabIndex = 2;
            this.birdthDateTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.birdthDateTextBox_Validating);
            // 
            // nipTextBox
            // 
            this.nipTextBox.Location = new System.Drawing.Point(116, 96);
            this.nipTextBox.Name = "nipTextBox";
            this.nipTextBox.Size = new System.Drawing.Size(264, 20);
            this.nipTextBox.TabIndex = 3;
            this.nipTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.nipTextBox_Validating);
            // 
            // peselTextBox
            // 
            this.peselTextBox.Location = new System.Drawing.Point(116, 122);
            this.peselTextBox.Name = "peselTextBox";
            this.peselTextBox.Size = new System.Drawing.Size(264, 20);
            this.peselTextBox.TabIndex = 4;
            this.peselTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.peselTextBox_Validating);
            // 
            // m_tabControl
            // 
            this.m_tabControl.Controls.Add(this.m_tabPageGeneral);
            this.m_tabControl.Controls.Add(this.m_tabPageEx);
            this.m_tabControl.Controls.Add(this.m_tabPageZamieszkanie);
            this.m_tabControl.Controls.Add(this.m_tabPageZameldowanie);
            this.m_tabControl.Location = new System.Drawing.Point(12, 11);
            this.m_tabControl.Name = "m_tabControl";
            this.m_tabControl.SelectedIndex = 0;
            this.m_tabControl.Size = new System.Drawing.Size(468, 362);
            this.m_tabControl.TabIndex = 101;
            // 
            // m_tabPageGeneral
            // 
            this.m_tabPageGeneral.Controls.Add(this.menRadioButton);
            this.m_tabPageGeneral.Controls.Add(this.kobietaRadioButton);
            this.m_tabPageGeneral.Controls.Add(this.nameTextBox);
            this.m_tabPageGeneral.Controls.Add(nameLabel);
            this.m_tabPageGeneral.Controls.Add(surnameLabel);
            this.m_tabPageGeneral.Controls.Add(this.surnameTextBox);
            this.m_tabPageGeneral.Controls.Add(birdthDateLabel);
            this.m_tabPageGeneral.Controls.Add(this.birdthDateTextBox);
            this.m_tabPageGeneral.Controls.Add(nipLabel);
            this.m_tabPageGeneral.Controls.Add(this.nipTextBox);
            this.m_tabPageGeneral.Controls.Add(peselLabel);
            this.m_tabPageGeneral.Controls.Add(this.peselTextBox);
            this.m_tabPageGeneral.Location = new System.Drawing.Point(4, 22);
            this.m_tabPageGeneral.Name = "m_tabPageGeneral";
            this.m_tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.m_tabPageGeneral.Size = new System.Drawing.Size(460, 336);
            this.m_tabPageGeneral.TabIndex = 0;
            this.m_tabPageGeneral.Text = "Podstawowe";
            this.m_tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // menRadioButton
            // 
            this.menRadioButton.AutoSize = true;
            this.menRadioButton.Location = new System.Drawing.Point(116, 191);
            this.menRadioButton.Name = "menRadioButton";
            this.menRadioButton.Size = new System.Drawing.Size(78, 17);
            this.menRadioButton.TabIndex = 20;
            this.menRadioButton.TabStop = true;
            this.menRadioButton.Text = "Mężczyzna";
            this.menRadioButton.UseVisualStyleBackColor = true;
            // 
            // kobietaRadioButton
            // 
            this.kobietaRadioButton.AutoSize = true;
            this.kobietaRadioButton.Location = new System.Drawing.Point(116, 168);
            this.kobietaRadioButton.Name = "kobietaRadioButton";
            this.kobietaRadioButton.Size = new System.Drawing.Size(61, 17);
            this.kobietaRadioButton.TabIndex = 19;
            this.kobietaRadioButton.TabStop = true;
            this.kobietaRadioButton.Text = "Kobieta";
            this.kobietaRadioButton.UseVisualStyleBackColor = true;
            // 
            // m_tabPageEx
            // 
            this.m_tabPageEx.Controls.Add(this.obywatelstwoTextBox);
            this.m_tabPageEx.Controls.Add(label8);
            this.m_tabPageEx.Controls.Add(this.rodzajDokumentuTextBox);
            this.m_tabPageEx.Controls.Add(label7);
            this.m_tabPageEx.Controls.Add(this.numerDokumentuTextBox);
            this.m_tabPageEx.Controls.Add(label6);
            this.m_tabPageEx.Controls.Add(this.nazwiskoRodoweTextBox);
            this.m_tabPageEx.Controls.Add(label5);
            this.m_tabPageEx.Controls.Add(this.imieMatkiTextBox);
            this.m_tabPageEx.Controls.Add(label4);
            this.m_tabPageEx.Controls.Add(this.miejsceUrodzeniaTextBox);
            this.m_tabPageEx.Controls.Add(label3);
            this.m_tabPageEx.Controls.Add(this.imieOjcaTextBox);
            this.m_tabPageEx.Controls.Add(label2);
            this.m_tabPageEx.Controls.Add(this.drugieImieTextBox);
            this.m_tabPageEx.Controls.Add(label1);
            this.m_tabPageEx.Location = new System.Drawing.Point(4, 22);
            this.m_tabPageEx.Name = "m_tabPageEx";
            this.m_tabPageEx.Padding = new System.Windows.Forms.Padding(3);
            this.m_tabPageEx.Size = new System.Drawing.Size(460, 336);
            this.m_tabPageEx.TabIndex = 1;
            this.m_tabPageEx.Text = "Dodatkowe";
            this.m_tabPageEx.UseVisualStyleBackColor = true;
            // 
            // obywatelstwoTextBox
            // 
            this.obywatelstwoTextBox.Location = new System.Drawing.Point(119, 200);
            this.obywatelstwoTextBox.Name = "obywatelstwoTextBox";
            this.obywatelstwoTextBox.Size = new System.Drawing.Size(264, 20);
            this.obywatelstwoTextBox.TabIndex = 15;
            // 
            // rodzajDokumentuTextBox
            // 
            this.rodzajDokumentuTextBox.Location = new System.Drawing.Point(119, 174);
            this.rodzajDokumentuTextBox.Name = "rodzajDokumentuTextBox";
            this.rodzajDokumentuTextBox.Size = new System.Drawing.Size(264, 20);
            this.rodzajDokumentuTextBox.TabIndex = 13;
            // 
            // numerDokumentuTextBox
            // 
            this.numerDokumentuTextBox.Location = new System.Drawing.Point(119, 148);
            this.numerDokumentuTextBox.Name = "numerDokumentuTextBox";
            this.numerDokumentuTextBox.Size = new System.Drawing.Size(264, 20);
            this.numerDokumentuTextBox.TabIndex = 11;
            // 
            // nazwiskoRodoweTextBox
            // 
            this.nazwiskoRodoweTextBox.Location = new System.Drawing.Point(119, 122);
            this.nazwiskoRodoweTextBox.Name = "nazwiskoRodoweTextBox";
            this.nazwiskoRodoweTextBox.Size = new System.Drawing.Size(264, 20);
            this.nazwiskoRodoweTextBox.TabIndex = 9;
            // 
            // imieMatkiTextBox
            // 
            this.imieMatkiTextBox.Location = new System.Drawing.Point(119, 70);
            this.imieMatkiTextBox.Name = "imieMatkiTextBox";
            this.imieMatkiTextBox.Size = new System.Drawing.Size(264, 20);
            this.imieMatkiTextBox.TabIndex = 7;
            // 
            // miejsceUrodzeniaTextBox
            // 
            this.miejsceUrodzeniaTextBox.Location = new System.Drawing.Point(119, 96);
            this.miejsceUrodzeniaTextBox.Name = "miejsceUrodzeniaTextBox";
            this.miejsceUrodzeniaTextBox.Size = new System.Drawing.Size(264, 20);
            this.miejsceUrodzeniaTextBox.TabIndex = 7;
            // 
            // imieOjcaTextBox
            // 
            this.imieOjcaTextBox.Location = new System.Drawing.Point(119, 44);
            this.imieOjcaTextBox.Name = "imieOjcaTextBox";
            this.imieOjcaTextBox.Size = new System.Drawing.Size(264, 20);
            this.imieOjcaTextBox.TabIndex = 5;
            // 
            // drugieImieTextBox
            // 
            this.drugieImieTextBox.Location = new System.Drawing.Point(119, 18);
            this.drugieImieTextBox.Name = "drugieImieTextBox";
            this.drugieImieTextBox.Size = new System.Drawing.Size(264, 20);
            this.drugieImieTextBox.TabIndex = 3;
            // 
            // m_tabPageZamieszkanie
            // 
            this.m_tabPageZamieszkanie.Controls.Add(this.comboBoxWojewodztwo);
            this.m_tabPageZamieszkanie.Controls.Add(this.pocztaTextBox);
            this.m_tabPageZamieszkanie.Controls.Add(pocztaLabel);
            this.m_tabPageZamieszkanie.Controls.Add(this.postCodeTextBox);
            this.m_tabPageZamieszkanie.Controls.Add(postCodeLabel);
            this.m_tabPageZamieszkanie.Controls.Add(this.cityTextBox);
            this.m_tabPageZamieszkanie.Controls.Add(cityLabel);
            this.m_tabPageZamieszkanie.Controls.Add(this.nrLokaluTextBox);
            this.m_tabPageZamieszkanie.Controls.Add(nrLokaluLabel);
            this.m_tabPageZamieszkanie.Controls.Add(this.nrDomuTextBox);
            this.m_tabPageZamieszkanie.Controls.Add(nrDomuLabel);
            this.m_tabPageZamieszkanie.Controls.Add(this.streetTextBox);
            this.m_tabPageZamieszkanie.Controls.Add(countryLabel);
            this.m_tabPageZamieszkanie.Controls.Add(streetLabel);
            this.m_tabPageZamieszkanie.Controls.Add(this.countryTextBox);
            this.m_tabPageZamieszkanie.Controls.Add(this.gminaTextBox);
            this.m_tabPageZamieszkanie.Controls.Add(wojewodztwoLabel);
            this.m_tabPageZamieszkanie.Controls.Add(gminaLabel);
            this.m_tabPageZamieszkanie.Controls.Add(powiatLabel);
            this.m_tabPageZamieszkanie.Controls.Add(this.powiatTextBox);
            this.m_tabPageZamieszkanie.Location = new System.Drawing.Point(4, 22);
            this.m_tabPageZamieszkanie.Name = "m_tabPageZamieszkanie";
            this.m_tabPageZamieszkanie.Padding = new System.Windows.Forms.Padding(3);
            this.m_tabPageZamieszkanie.Size = new System.Drawing.Size(460, 336);
            this.m_tabPageZamieszkanie.TabIndex = 2;
            this.m_tabPageZamieszkanie.Text = "Adres zamieszkania";
            this.m_tabPageZamieszkanie.UseVisualStyleBackColor = true;
            // 
            // comboBoxWojewodztwo
            // 
            this.comboBoxWojewodztwo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWojewodztwo.FormattingEnabled = true;
            this.comboBoxWojewodztwo.Items.AddRange(new object[] {
            "dolnośląskie",
            "kujawsko-pomorskie",
            "lubelskie",
            "lubuskie",
            "łódzkie",
            "małopolskie",
            "mazowieckie",
            "opolskie",
            "podkarpackie",
            "podlaskie",
            "pomorskie",
            "śląskie",
            "świętokrzyskie",
            "warmińsko-mazurskie",
            "wielkopolskie",
            "zachodnio-pomorskie"});
            this.comboBoxWojewodztwo.Location = new System.Drawing.Point(119, 43);
            this.comboBoxWojewodztwo.Name = "comboBoxWojewodztwo";
            this.comboBoxWojewodztwo.Size = new System.Drawing.Size(265, 21);
            this.comboBoxWojewodztwo.TabIndex = 32;
            // 
            // pocztaTextBox
            // 
            this.pocztaTextBox.Location = new System.Drawing.Point(119, 250);
            this.pocztaTextBox.Name = "pocztaTextBox";
            this.pocztaTextBox.Size = new System.Drawing.Size(264, 20);
            this.pocztaTextBox.TabIndex = 42;
            // 
            // postCodeTextBox
            // 
            this.postCodeTextBox.Location = new System.Drawing.Point(119, 224);
            this.postCodeTextBox.Name = "postCodeTextBox";
            this.postCodeTextBox.Size = new System.Drawing.Size(264, 20);
            this.postCodeTextBox.TabIndex = 40;
            // 
            // cityTextBox
            // 
            this.cityTextBox.Location = new System.Drawing.Point(119, 198);
            this.cityTextBox.Name = "cityTextBox";
            this.cityTextBox.Size = new System.Drawing.Size(264, 20);
            this.cityTextBox.TabIndex = 38;
            // 
            // nrLokaluTextBox
            // 
            this.nrLokaluTextBox.Location = new System.Drawing.Point(119, 172);
            this.nrLokaluTextBox.Name = "nrLokaluTextBox";
            this.nrLokaluTextBox.Size = new System.Drawing.Size(264, 20);
            this.nrLokaluTextBox.TabIndex = 37;
            // 
            // nrDomuTextBox
            // 
            this.nrDomuTextBox.Location = new System.Drawing.Point(119, 146);
            this.nrDomuTextBox.Name = "nrDomuTextBox";
            this.nrDomuTextBox.Size = new System.Drawing.Size(264, 20);
            this.nrDomuTextBox.TabIndex = 36;
            // 
            // streetTextBox
            // 
            this.streetTextBox.Location = new System.Drawing.Point(119, 120);
            this.streetTextBox.Name = "streetTextBox";
            this.streetTextBox.Size = new System.Drawing.Size(264, 20);
            this.streetTextBox.TabIndex = 35;
            // 
            // countryTextBox
            // 
            this.countryTextBox.Location = new System.Drawing.Point(119, 16);
            this.countryTextBox.Name = "countryTextBox";
            this.countryTextBox.ReadOnly = true;
            this.countryTextBox.Size = new System.Drawing.Size(264, 20);
            this.countryTextBox.TabIndex = 31;
            this.countryTextBox.Text = "Polska";
            // 
            // gminaTextBox
            // 
            this.gminaTextBox.Location = new System.Drawing.Point(119, 94);
            this.gminaTextBox.Name = "gminaTextBox";
            this.gminaTextBox.Size = new System.Drawing.Size(264, 20);
            this.gminaTextBox.TabIndex = 34;
            // 
            // powiatTextBox
            // 
            this.powiatTextBox.Location = new System.Drawing.Point(119, 68);
            this.powiatTextBox.Name = "powiatTextBox";
            this.powiatTextBox.Size = new System.Drawing.Size(264, 20);
            this.powiatTextBox.TabIndex = 33;
            // 
            // m_tabPageZameldowanie
            // 
            this.m_tabPageZameldowanie.Controls.Add(this.buttonCopy);
            this.m_tabPageZameldowanie.Controls.Add(label9);
            this.m_tabPageZameldowanie.Controls.Add(label10);
            this.m_tabPageZameldowanie.Controls.Add(label11);
            this.m_tabPageZameldowanie.Controls.Add(label12);
            this.m_tabPageZameldowanie.Controls.Add(label13);
            this.m_tabPageZameldowanie.Controls.Add(label14);
            this.m_tabPageZameldowanie.Controls.Add(label15);
            this.m_tabPageZameldowanie.Controls.Add(label16);
            this.m_tabPageZameldowanie.Controls.Add(label17);
            this.m_tabPageZameldowanie.Controls.Add(label18);
            this.m_tabPageZameldowanie.Controls.Add(this.comboBoxWojewodztwoMeldunek);
            this.m_tabPageZameldowanie.Controls.Add(this.pocztaTextBoxMeldunek);
            this.m_tabPageZameldowanie.Controls.Add(this.postCodeTextBoxMeldunek);
            this.m_tabPageZameldowanie.Controls.Add(this.cityTextBoxMeldunek);
            this.m_tabPageZameldowanie.Controls.Add(this.nrLokaluTextBoxMeldunek);
            this.m_tabPageZameldowanie.Controls.Add(this.nrDomuTextBoxMeldunek);
            this.m_tabPageZameldowanie.Controls.Add(this.streetTextBoxMeldunek);
            this.m_tabPageZameldowanie.Controls.Add(this.countryTextBoxMeldunek);
            this.m_tabPageZameldowanie.Controls.Add(this.gminaTextBoxMeldunek);
            this.m_tabPageZameldowanie.Controls.Add(this.powiatTextBoxMeldunek);
            this.m_tabPageZameldowanie.Location = new System.Drawing.Point(4, 22);
            this.m_tabPageZameldowanie.Name = "m_tabPageZameldowanie";
            this.m_tabPageZameldowanie.Padding = new System.Windows.Forms.Padding(3);
            this.m_tabPageZameldowanie.Size = new System.Drawing.Size(460, 336);
            this.m_tabPageZameldowanie.TabIndex = 3;
            this.m_tabPageZameldowanie.Text = "Adres zameldowania";
            this.m_tabPageZameldowanie.UseVisualStyleBackColor = true;
            // 
            // buttonCopy
            // 
            this.buttonCopy.Location = new System.Drawing.Point(333, 276);
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Size = new System.Drawing.Size(50, 23);
            this.buttonCopy.TabIndex = 61;
            this.buttonCopy.Text = "Kopiuj";
            m_toolTip.SetToolTip(this.buttonCopy, "Kopiuje dane z adresu zamieszkania");
            this.buttonCopy.UseVisualStyleBackColor = true;
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // comboBoxWojewodztwoMeldunek
            // 
            this.comboBoxWojewodztwoMeldunek.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWojewodztwoMeldunek.Items.AddRange(new object[] {
            "dolnośląskie",
            "kujawsko-pomorskie",
            "lubelskie",
            "lubuskie",
            "łódzkie",
            "małopolskie",
            "mazowieckie",
            "opolskie",
            "podkarpackie",
            "podlaskie",
            "pomorskie",
            "śląskie",
            "świętokrzyskie",
            "warmińsko-mazurskie",
            "wielkopolskie",
            "zachodnio-pomorskie"});
            this.comboBoxWojewodztwoMeldunek.Location = new System.Drawing.Point(119, 42);
            this.comboBoxWojewodztwoMeldunek.Name = "comboBoxWojewodztwoMeldunek";
            this.comboBoxWojewodztwoMeldunek.Size = new System.Drawing.Size(264, 21);
            this.comboBoxWojewodztwoMeldunek.TabIndex = 0;
            // 
            // pocztaTextBoxMeldunek
            // 
            this.pocztaTextBoxMeldunek.Location = new System.Drawing.Point(119, 250);
            this.pocztaTextBoxMeldunek.Name = "pocztaTextBoxMeldunek";
            this.pocztaTextBoxMeldunek.Size = new System.Drawing.Size(264, 20);
            this.pocztaTextBoxMeldunek.TabIndex = 1;
            // 
            // postCodeTextBoxMeldunek
            // 
            this.postCodeTextBoxMeldunek.Location = new System.Drawing.Point(119, 224);
            this.postCodeTextBoxMeldunek.Name = "postCodeTextBoxMeldunek";
            this.postCodeTextBoxMeldunek.Size = new System.Drawing.Size(264, 20);
            this.postCodeTextBoxMeldunek.TabIndex = 2;
            // 
            // cityTextBoxMeldunek
            // 
            this.cityTextBoxMeldunek.Location = new System.Drawing.Point(119, 198);
            this.cityTextBoxMeldunek.Name = "cityTextBoxMeldunek";
            this.cityTextBoxMeldunek.Size = new System.Drawing.Size(264, 20);
            this.cityTextBoxMeldunek.TabIndex = 3;
            // 
            // nrLokaluTextBoxMeldunek
            // 
            this.nrLokaluTextBoxMeldunek.Location = new System.Drawing.Point(119, 172);
            this.nrLokaluTextBoxMeldunek.Name = "nrLokaluTextBoxMeldunek";
            this.nrLokaluTextBoxMeldunek.Size = new System.Drawing.Size(264, 20);
            this.nrLokaluTextBoxMeldunek.TabIndex = 4;
            // 
            // nrDomuTextBoxMeldunek
            // 
            this.nrDomuTextBoxMeldunek.Location = new System.Drawing.Point(119, 146);
            this.nrDomuTextBoxMeldunek.Name = "nrDomuTextBoxMeldunek";
            this.nrDomuTextBoxMeldunek.Size = new System.Drawing.Size(264, 20);
            this.nrDomuTextBoxMeldunek.TabIndex = 5;
            // 
            // streetTextBoxMeldunek
            // 
            this.streetTextBoxMeldunek.Location = new System.Drawing.Point(119, 120);
            this.streetTextBoxMeldunek.Name = "streetTextBoxMeldunek";
            this.streetTextBoxMeldunek.Size = new System.Drawing.Size(264, 20);
            this.streetTextBoxMeldunek.TabIndex = 6;
            // 
            // countryTextBoxMeldunek
            // 
            this.countryTextBoxMeldunek.Location = new System.Drawing.Point(119, 16);
            this.countryTextBoxMeldunek.Name = "countryTextBoxMeldunek";
            this.countryTextBoxMeldunek.ReadOnly = true;
            this.countryTextBoxMeldunek.Size = new System.Drawing.Size(264, 20);
            this.countryTextBoxMeldunek.TabIndex = 7;
            this.countryTextBoxMeldunek.Text = "Polska";
            // 
            // gminaTextBoxMeldunek
            // 
            this.gminaTextBoxMeldunek.Location = new System.Drawing.Point(119, 94);
            this.gminaTextBoxMeldunek.Name = "gminaTextBoxMeldunek";
            this.gminaTextBoxMeldunek.Size = new System.Drawing.Size(264, 20);
            this.gminaTextBoxMeldunek.TabIndex = 8;
            // 
            // powiatTextBoxMeldunek
            // 
            this.powiatTextBoxMeldunek.Location = new System.Drawing.Point(119, 68);
            this.powiatTextBoxMeldunek.Name = "powiatTextBoxMeldunek";
            this.powiatTextBoxMeldunek.Size = new System.Drawing.Size(264, 20);
            this.powiatTextBoxMeldunek.TabIndex = 9;
            // 
            // PodatnikExEditDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 415);
            this.Controls.Add(this.m_tabControl);
            this.Name = "PodatnikExEditDialog";
            this.Text = "Edycja danych Podatnika";
            this.Controls.SetChildIndex(this.m_tabControl, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_errorProvider)).EndInit();
            this.m_tabControl.ResumeLayout(false);
            this.m_tabPageGeneral.ResumeLayout(false);
            this.m_tabPageGeneral.PerformLayout();
            this.m_tabPageEx.ResumeLayout(false);
            this.m_tabPageEx.PerformLayout();
            this.m_tabPageZamieszkanie.ResumeLayout(false);
            this.m_tabPageZamieszkanie.PerformLayout();
            this.m_tabPageZameldowanie.ResumeLayout(false);
            this.m_tabPageZameldowanie.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Input controls for the taxpayer row. Open and Save map each one to a single PodatnikRow
        /// column, and ShowPreviewDialog reaches them through the tab pages rather than through
        /// these fields.
        /// </summary>
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.TextBox surnameTextBox;
        private System.Windows.Forms.TextBox birdthDateTextBox;
        private System.Windows.Forms.TextBox nipTextBox;
        private System.Windows.Forms.TextBox peselTextBox;
        private System.Windows.Forms.TabControl m_tabControl;
        private System.Windows.Forms.TabPage m_tabPageGeneral;
        private System.Windows.Forms.TabPage m_tabPageEx;
        private System.Windows.Forms.TextBox drugieImieTextBox;
        private System.Windows.Forms.TextBox imieOjcaTextBox;
        private System.Windows.Forms.TextBox nazwiskoRodoweTextBox;
        private System.Windows.Forms.TextBox imieMatkiTextBox;
        private System.Windows.Forms.TextBox miejsceUrodzeniaTextBox;
        private System.Windows.Forms.TextBox obywatelstwoTextBox;
        private System.Windows.Forms.TextBox rodzajDokumentuTextBox;
        private System.Windows.Forms.TextBox numerDokumentuTextBox;
        private System.Windows.Forms.TabPage m_tabPageZamieszkanie;
        private System.Windows.Forms.TabPage m_tabPageZameldowanie;
        private System.Windows.Forms.RadioButton menRadioButton;
        private System.Windows.Forms.RadioButton kobietaRadioButton;
        private System.Windows.Forms.ComboBox comboBoxWojewodztwo;
        private System.Windows.Forms.TextBox pocztaTextBox;
        private System.Windows.Forms.TextBox postCodeTextBox;
        private System.Windows.Forms.TextBox cityTextBox;
        private System.Windows.Forms.TextBox nrLokaluTextBox;
        private System.Windows.Forms.TextBox nrDomuTextBox;
        private System.Windows.Forms.TextBox streetTextBox;
        private System.Windows.Forms.TextBox countryTextBox;
        private System.Windows.Forms.TextBox gminaTextBox;
        private System.Windows.Forms.TextBox powiatTextBox;
        /// <summary>
        /// Registered-address controls; they map to the AdresZameldowania row found by PESEL, not
        /// to PodatnikRow.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxWojewodztwoMeldunek;
        private System.Windows.Forms.TextBox pocztaTextBoxMeldunek;
        private System.Windows.Forms.TextBox postCodeTextBoxMeldunek;
        private System.Windows.Forms.TextBox cityTextBoxMeldunek;
        private System.Windows.Forms.TextBox nrLokaluTextBoxMeldunek;
        private System.Windows.Forms.TextBox nrDomuTextBoxMeldunek;
        private System.Windows.Forms.TextBox streetTextBoxMeldunek;
        private System.Windows.Forms.TextBox countryTextBoxMeldunek;
        private System.Windows.Forms.TextBox gminaTextBoxMeldunek;
        private System.Windows.Forms.TextBox powiatTextBoxMeldunek;
        private System.Windows.Forms.Button buttonCopy;
    }
}
