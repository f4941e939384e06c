/*
 * Holds the ordered list of tax forms that make up one statement and moves it to and from an XML
 * file. Save writes a Tax-statement root whose Documents element carries a Count, lets each form
 * save itself, then stores autocomplete values and records the statement under the taxpayer's
 * PESEL in Podatnicy.xml. Open clears the set, reads that many Document elements, links each
 * non-master form to the master read before it, and has the masters recompute. The path and window
 * title are refreshed after each save, open or clear, and the first form supplies the title.
 */
using System;
using System.Data.SqlClient;
using System.Xml;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;

namespace Pity
{
    public class Documents
    {
        // ------------------------ informacje o zestawienie podatkowym -------------
        string m_strZeznanieTitle = String.Format("{0} - Bez nazwy", AboutBox.AssemblyTitle);
        /// <summary>
        /// Path of the file last saved or opened; it is empty after Clear, and Save() writes back
        /// to it.
        /// </summary>
        string m_strZeznaniePath;
        
        public bool HasPath()
        {
            return (!String.IsNullOrEmpty(m_strZeznaniePath));
        }

        public string GetTitle()
        {
            return m_strZeznanieTitle;
        }

        /// <summary>
        /// Uses the same short name, year and form name as the window title, taken from the first
        /// form but without the application prefix; an empty set gives "Brak zestawu".
        /// </summary>
        public string GetDeklaracjaTitle()
        {
            string title = "Brak zestawu";

            if (m_docItems.Count > 0)
            {
                Document doc = m_docItems[0];
                title = String.Format("{0} {1} {2}", doc.GetPodatnikShortName(), doc.GetPodatnikYear(), doc.GetFriendlyName());
            }
            return title;
        }

        /// <summary>
        /// Rebuilds the title from the first form, strips the application prefix, then lowercases
        /// it with underscores for spaces. For example, "Pity - AB X Pit 37" gives "ab_x_pit_37",
        /// and an empty set gives "bez_nazwy".
        /// </summary>
        public string GetDefaultFileName()
        {
            SetZeznanieTitle();
            string name = m_strZeznanieTitle.Replace(String.Format("{0} - ", AboutBox.AssemblyTitle), "");
            name = name.Replace(" ", "_");
            name = name.ToLower();

            return name;
        }

        /// <summary>
        /// Also sets the main form caption when that form exists, so the window follows the first
        /// form after every Save, Open and Clear.
        /// </summary>
        protected void SetZeznanieTitle()
        {
            if (m_docItems.Count > 0)
            {
                Document doc = m_docItems[0];
                m_strZeznanieTitle = String.Format("{0} - {1} {2} {3}", AboutBox.AssemblyTitle, doc.GetPodatnikShortName(), doc.GetPodatnikYear(), doc.GetFriendlyName());
            }
            else
                m_strZeznanieTitle = String.Format("{0} - Bez nazwy", AboutBox.AssemblyTitle);

            if (Program.m_formMain != null)
                Program.m_formMain.Text = m_strZeznanieTitle;
        }

        /// <summary>
        /// Assigned during Open and Save and closed at their end, so outside those calls they hold
        /// null or a closed reader or writer.
        /// </summary>
        XmlReader m_docReader;
        XmlWriter m_docWriter;
        public XmlReader DocReader { get { return m_docReader; } }
        public XmlWriter DocWriter { get { return m_docWriter; } }
        /// <summary>
        /// Order matters here: index 0 supplies the titles and the taxpayer data in Save, and Open
        /// attaches each non-master form to the master read before it.
        /// </summary>
        List<Document> m_docItems = new List<Document>();
        public List<Document> DocItems { get { return m_docItems; } }
        /// <summary>
        /// Shared by Save2, Edit2 and Delete2; it keeps the last transaction begun.
        /// </summary>
        protected SqlTransaction m_transaction;
        protected SqlConnection m_dbConnection;

        public Documents()
        {}

        public List<Document> GetDocuments(DocType t)
        {
            List<Document> docs = new List<Document>();

            foreach (Document doc in m_docItems)
            {
                if (doc.DocType == t)
                    docs.Add(doc);
            }
            return docs;
        }

        public List<Document> GetDocuments(string name)
        {
            // Enum.Parse is case-sensitive and throws ArgumentException for a name that is not a
            // DocType member.
            DocType type = (DocType)Enum.Parse(typeof(DocType), name);
            return GetDocuments(type);
        }

        /// <summary>
        /// Metoda liczy ile jest danych dokumentów.
        /// </summary>
        public int GetDocumentTypeCount(DocType t)
        {
            int count = 0;

            foreach (Document doc in m_docItems)
            {
                if (doc.DocType == t)
                    ++count;
            }
            return count;
        }

        /// <summary>
        /// Metoda liczy ile jest danych dokumentów.
        /// </summary>
        public int GetDocumentTypeCount(string name)
        {
            DocType type = (DocType)Enum.Parse(typeof(DocType), name);
            return GetDocumentTypeCount(type);
        }

        public Document GetFirstDocument(DocType t)
        {
            Document firstDoc = null;

            foreach (Document doc in m_docItems)
            {
                if (doc.DocType == t)
                {
                    firstDoc = doc;
                    break;
                }
            }
            return firstDoc;
        }

        /// <summary>
        /// Scans forward from start and returns the index of the first master. It returns Count
        /// when no master follows, and start itself when start is already at or past the end; with
        /// masters at 0 and 2, start 1 gives 2.
        /// </summary>
        public int GetMasterDocumentIndex(int start)
        {
            int i = start;

            for (; i < m_docItems.Count; ++i)
            {
                if (m_docItems[i].IsMaster())
                    break;
            }
            return i;
        }

        /// <summary>
        /// Returns the first master in list order, or null when the set has none.
        /// </summary>
        public Document GetMasterDocument()
        {
            Document masterDoc = null;

            for (int i = 0; i < m_docItems.Count; ++i)
            {
                if (m_docItems[i].IsMaster())
                {
                    masterDoc= m_docItems[i];
                    break;
                }
            }
            return masterDoc;
        }

        /// <summary>
        /// Works only on the first master. For each of its fields with a non-empty tag, the tag and
        /// value go to every tagged field of each child document. CopyValue receives the master's
        /// tag, so it decides which child fields take the value. Untagged fields on either side are
        /// skipped.
        /// </summary>
        public void UpdateTagFields()
        {
            Document master = GetMasterDocument();
        
            if (master != null)
            {
                int masterCount = master.GetFieldsCount();

                for (int j = 0; j < masterCount; ++j)
                {
                    Field masterField = master.GetField(j);

                    if (masterField != null)
                    {
                        if (!String.IsNullOrEmpty(masterField.Tag))
                        {
                            string tag = masterField.Tag;
                            object val = masterField.Value;

                            foreach (Document doc in master.ChildDocuments)
                            {
                                for (int i = 0; i < doc.GetFieldsCount(); ++i)
                                {
                                    Field docField = doc.GetField(i);
                                
                                    if (docField != null)
                                    {
                                        if (!String.IsNullOrEmpty(docField.Tag))
                                            docField.CopyValue(tag, val);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        public Document GetFirstDocument(string name)
        {
            DocType type = (DocType)Enum.Parse(typeof(DocType), name);
            return GetFirstDocument(type);
        }
        
        /// <summary>
        /// Each form saves itself in list order, then every field on each of its pages adds its
        /// current value to the autocomplete list, which Save persists afterwards.
        /// </summary>
        protected void DocumentsSave()
        {
            for (int i = 0; i < m_docItems.Count; ++i)
            {
                Document docItem = m_docItems[i];
                docItem.DocumentSave();
            
                for (int j = 0; j < docItem.Pages.Count; ++j)
                {
                    Page page = docItem.Pages[j];

                    for (int k = 0; k < page.GetFieldCount(); ++k)
                    {
                        page.GetField(k).AddAutoComplete();
                    }
                 }
            }
        }

        /// <summary>
        /// Each form clears itself before the list is emptied.
        /// </summary>
        protected void DocumentsClear()
        {
            for (int i = 0; i < m_docItems.Count; ++i)
            {
                m_docItems[i].DocumentClear();
            }
            m_docItems.Clear();
        }

        public int GetDocumentIndex(Document doc)
        {
            return m_docItems.IndexOf(doc);
        }

        public Document AddDocument(bool bMaster, DocType type, bool bPodatnik)
        {
            return AddDocument(bMaster, type.ToString(), bPodatnik);
        }

        /// <summary>
        /// A master request keeps one form per type. If any form of that type exists, the first one
        /// is returned and marked master instead of a new one being added. Non-master requests
        /// always append a new form. When a file holds two master forms of one type, Open therefore
        /// reads the second into the same object.
        /// </summary>
        public Document AddDocument(bool bMaster, string name, bool bPodatnik)
        {   
            Document doc = null;
            
            if (bMaster)
            {
                if (GetDocumentTypeCount(name) == 0)
                {
                    doc = Document.DocumentNew(name, this, bPodatnik);
                    m_docItems.Add(doc);
                }
                else
                {
                    doc = GetFirstDocument(name);
                }
            }
            else
            {
                doc = Document.DocumentNew(name, this, bPodatnik);
                m_docItems.Add(doc);
            }

            if (doc != null)
                doc.SetMaster(bMaster);

            return doc;
        }

        public void RemoveDocument(int i)
        {
            m_docItems[i].DocumentClear();
            m_docItems.RemoveAt(i);
        }

        public void RemoveDocument(Document doc)
        {
            doc.DocumentClear();
            m_docItems.Remove(doc);
        }

        /// <summary>
        /// Removes only the first form whose type name compares equal, and does nothing when none
        /// matches.
        /// </summary>
        public void RemoveDocument(string name)
        {
            for (int i = 0; i < m_docItems.Count; ++i)
            {
                if (m_docItems[i].GetTypeName().CompareTo(name) == 0)
                {
                    m_docItems[i].DocumentClear();
                    m_docItems.RemoveAt(i);
                    break;
                }
            }
        }

        /// <summary>
        /// i advances only when nothing was removed, because RemoveAt shifts the next form into
        /// position i; this way every match is removed.
        /// </summary>
        public void RemoveDocuments(string name)
        {
            for (int i = 0; i < m_docItems.Count; )
            {
                if (m_docItems[i].GetTypeName().CompareTo(name) == 0)
                {
                    m_docItems[i].DocumentClear();
                    m_docItems.RemoveAt(i);
                }
                else
                    ++i;
            }
        }

        public int GetDocumentCount()
        {
            return m_docItems.Count;
        }

        /// <summary>
        /// The file is written first, then the autocomplete list and the Podatnicy.xml registry
        /// follow. A missing PESEL throws only after the file is written and the path and title are
        /// updated.
        /// </summary>
        public void Save(string path)
        {   
            // FileMode.Create truncates an existing file, so a failure partway leaves a partial
            // file.
            System.IO.Stream fs = new System.IO.FileStream(path, System.IO.FileMode.Create);
            try
            {
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;
                settings.OmitXmlDeclaration = false;

                m_docWriter = XmlWriter.Create(fs, settings);

                m_docWriter.WriteStartElement("Tax-statement");
                m_docWriter.WriteAttributeString("Year", "2009");
                m_docWriter.WriteAttributeString("Version", "1.0.0.2");
                m_docWriter.WriteStartElement("Documents");
                // Open reads exactly this many Document elements, so the count must match the
                // forms that DocumentsSave writes.
                m_docWriter.WriteAttributeString("Count", GetDocumentCount().ToString());
                DocumentsSave();
                // Ends Documents; closing the writer in finally ends the still-open Tax-statement
                // element.
                m_docWriter.WriteEndElement();
            }
            finally
            {
                // The writer and the file are closed also when a document fails to save.
                if (m_docWriter != null)
                    m_docWriter.Close();
                fs.Close();
            }

            // zapisz autouzupelnienie
            PageField.SaveAutoComplete();


            // zapisz wszystko w xml
            DataSetPodatnik podatnicy = new DataSetPodatnik();
            DataSetFile.ReadData(podatnicy, "Podatnicy.xml");

            string pesel = "";
            string year = "";
            string nip = "";

            // Each value comes from the first form in list order that has it non-empty, so a later
            // form can supply a PESEL missing from the first.
            for (int i = 0; i < m_docItems.Count; ++i)
            {
                if (String.IsNullOrEmpty(pesel))
                    pesel = m_docItems[i].GetPodatnikPesel();

                if (String.IsNullOrEmpty(year))
                    year = m_docItems[i].GetPodatnikYear();
                
                if (String.IsNullOrEmpty(nip))
                    nip = m_docItems[i].GetPodatnikNip();
            }

            // Path and title are set before the PESEL checks, so the file counts as saved even
            // when the next check throws.
            m_strZeznaniePath = path;
            SetZeznanieTitle();

            if (String.IsNullOrEmpty(pesel))
                throw new Exception("Proszę wpisać na głównym formularzu PESEL Podatnika");

            // A PESEL of "?" skips the registry update, while the file stays saved.
            if (pesel == "?")
                return;

            // Single quotes are doubled for the DataTable filter expression so a path containing
            // one matches literally. An earlier entry for this path is deleted so that saving
            // again replaces it instead of adding a second one.
            DataRow[] rows = podatnicy.Zeznanie.Select(String.Format("Path = '{0}'", path.Replace("'", "''")));
            if (rows.Length > 0)
                rows[0].Delete();
                        
            // A taxpayer row is added only when no row with this PESEL exists; an existing row is
            // left unchanged. m_docItems[0] exists here because an empty set leaves the PESEL
            // empty and throws above.
            rows = podatnicy.Podatnik.Select(String.Format("Pesel = '{0}'", pesel.Replace("'", "''")));

            if (rows.Length == 0)
            {
                // The values must follow the column order of the Podatnik table.
                podatnicy.Podatnik.LoadDataRow(new object[]
                    {
                        m_docItems[0].GetTagField("Podatnik.Name").Value, 
                        m_docItems[0].GetTagField("Podatnik.Surname").Value, 
                        m_docItems[0].GetTagField("Podatnik.BirdthDate").Value,
                        nip,
                        pesel,
                        m_docItems[0].GetTagField("Podatnik.Country").Value,
                        m_docItems[0].GetTagField("Podatnik.Wojewodztwo").Value,
                        m_docItems[0].GetTagField("Podatnik.Powiat").Value,
                        m_docItems[0].GetTagField("Podatnik.Gmina").Value,
                        m_docItems[0].GetTagField("Podatnik.Street").Value,
                        m_docItems[0].GetTagField("Podatnik.NrDomu").Value,
                        m_docItems[0].GetTagField("Podatnik.NrLokalu").Value,
                        m_docItems[0].GetTagField("Podatnik.City").Value,
                        m_docItems[0].GetTagField("Podatnik.PostCode").Value,
                        m_docItems[0].GetTagField("Podatnik.Poczta").Value,
                    }, System.Data.LoadOption.PreserveChanges);
            }

            // Each save adds one statement row, plus one detail row naming each form in list
            // order.
            DataSetPodatnik.ZeznanieRow rowZeznanie = podatnicy.Zeznanie.NewZeznanieRow();
            rowZeznanie.Pesel = pesel;
            rowZeznanie.Path = path;
            rowZeznanie.Korekta = false;
            rowZeznanie.Name = m_strZeznanieTitle;
            rowZeznanie.Year = year;
            
            podatnicy.Zeznanie.AddZeznanieRow(rowZeznanie);

            for (int i = 0; i < m_docItems.Count; ++i)
            {
                string name = m_docItems[i].GetFriendlyName();

                DataSetPodatnik.ZeznanieDetailRow rowDetail = podatnicy.ZeznanieDetail.NewZeznanieDetailRow();
                rowDetail.ZeznanieRow = rowZeznanie;
                rowDetail.PitName = name;
                podatnicy.ZeznanieDetail.AddZeznanieDetailRow(rowDetail);
            }

            // Written back to the same file it was read from.
            DataSetFile.WriteData(podatnicy, "Podatnicy.xml");
        }

        /// <summary>
        /// With no stored path, FileStream gets an empty path and throws ArgumentException; HasPath
        /// tells whether this overload can be used.
        /// </summary>
        public void Save()
        {
            Save(m_strZeznaniePath);
        }

        /// <summary>
        /// Clear runs first. A failed open keeps the forms read before the error but has no stored
        /// path, because the path and title are set only after reading succeeds.
        /// </summary>
        public void Open(string path)
        {
            System.IO.Stream fs = null;

            try
            {
                Clear();
                fs = new System.IO.FileStream(path, System.IO.FileMode.Open);
                m_docReader = XmlReader.Create(fs);
                m_docReader.Read();
                m_docReader.ReadToFollowing("Tax-statement");
                m_docReader.GetAttribute("Year");
                m_docReader.ReadToFollowing("Documents");
                
                // Convert.ToInt32 turns a missing attribute (null) into 0, so no forms are read.
                int count = Convert.ToInt32(m_docReader.GetAttribute("Count"));
                Document masterDoc = null;

                for (int i = 0; i < count; ++i)
                {   
                    m_docReader.ReadToFollowing("Document");
                    string type = m_docReader.GetAttribute("Name");
                    string sPodatnik = m_docReader.GetAttribute("Podatnik");
                    string sMaster = m_docReader.GetAttribute("Master");

                    // When present, the Master attribute overrides the default that comes from the
                    // type name.
                    bool bMaster = Document.IsMaster(type);

                    if (!String.IsNullOrEmpty(sMaster))
                    {
                        bMaster = Convert.ToBoolean(sMaster);
                    }

                    // Convert.ToBoolean gives false for a missing Podatnik attribute.
                    Document doc = AddDocument(bMaster, type, Convert.ToBoolean(sPodatnik));

                    // Attachments link to the latest master read before them; attachments that
                    // come before any master stay unattached.
                    if (doc.IsMaster())
                    {
                        masterDoc = doc;
                    }
                    else
                    {
                        if (masterDoc != null)
                        {
                            masterDoc.AddChild(doc);
                        }
                    }
                    
                    doc.DocumentOpen();
                }

                // The masters sum their attachments and recompute once every value is read.
                foreach (Document doc in m_docItems)
                {
                    if (doc.IsMaster())
                    {
                        doc.UpdateFromChilds();
                        doc.Validate(null);
                    }
                }
            }
            finally
            {
                if (m_docReader != null)
                    m_docReader.Close();
                
                if (fs != null)
                    fs.Close();
            }
            // Reached only when reading succeeded; an exception passes through finally and skips
            // these steps.
            m_strZeznaniePath = path;

            SetZeznanieTitle();
        }

        /// <summary>
        /// Opens the connection and saves every form inside a RepeatableRead transaction, then
        /// commits. On failure it rolls back and rethrows, and the connection is closed either way.
        /// </summary>
        public void Save2()
        {   
            try
            {
                m_dbConnection.Open();
                m_transaction = m_dbConnection.BeginTransaction(IsolationLevel.RepeatableRead);
                DocumentsSave();
                m_transaction.Commit();
            }
            catch(Exception ex)
            {
                // No transaction, or one already ended, when the connection failed to open.
                if (m_transaction != null && m_transaction.Connection != null)
                    m_transaction.Rollback();
                throw;
            }
            finally
            {
                m_dbConnection.Close();
            }
        }

        /// <summary>
        /// Same sequence as Save2, but with nothing done between begin and commit.
        /// </summary>
        public void Edit2()
        {   
            try
            {
                m_dbConnection.Open();
                m_transaction = m_dbConnection.BeginTransaction(IsolationLevel.RepeatableRead);
                m_transaction.Commit();
            }
            catch(Exception ex)
            {
                // No transaction, or one already ended, when the connection failed to open.
                if (m_transaction != null && m_transaction.Connection != null)
                    m_transaction.Rollback();
                throw;
            }
            finally
            {
                m_dbConnection.Close();
            }
        }

        /// <summary>
        /// Empties the set and drops the path, so HasPath returns false and Save() has no target.
        /// It also resets the title to "Bez nazwy" and clears the main form messages when that form
        /// exists.
        /// </summary>
        public void Clear()
        {   
            DocumentsClear();
            m_strZeznaniePath = String.Empty;
            SetZeznanieTitle();

            if (Program.m_formMain != null)
                Program.m_formMain.ClearViewMessages();
        }

        /// <summary>
        /// Clears all forms inside a transaction, with the same rollback and close handling as
        /// Save2.
        /// </summary>
        public void Delete2()
        {   
            try
            {
                m_dbConnection.Open();
                m_transaction = m_dbConnection.BeginTransaction(IsolationLevel.RepeatableRead);
                DocumentsClear();
                m_transaction.Commit();
            }
            catch(Exception ex)
            {
                // No transaction, or one already ended, when the connection failed to open.
                if (m_transaction != null && m_transaction.Connection != null)
                    m_transaction.Rollback();
                throw;
            }
            finally
            {
                m_dbConnection.Close();
            }
        }

        /// <summary>
        /// Calls CheckDocument on each form in list order.
        /// </summary>
        public void CheckDocuments()
        {
            for (int i = 0; i < m_docItems.Count; ++i)
            {
                m_docItems[i].CheckDocument();
            }
        }

        /// <summary>
        /// Passes the same row to every form in list order.
        /// </summary>
        public void InsertPodatnikDataPodatnik(DataSetPodatnik.PodatnikRow row)
        {
            for (int i = 0; i < m_docItems.Count; ++i)
            {
                m_docItems[i].InsertPodatnikDataPodatnik(row);
            }
        }

        /// <summary>
        /// Passes the same row to every form in list order.
        /// </summary>
        public void InsertPodatnikDataMalzonek(DataSetPodatnik.PodatnikRow row)
        {
            for (int i = 0; i < m_docItems.Count; ++i)
            {
                m_docItems[i].InsertPodatnikDataMalzonek(row);
            }
        }
    }
}
