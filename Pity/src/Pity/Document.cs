using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Xml;

namespace Pity
{
    /// <summary>
    /// One form or attachment of a statement: its pages with their fields, its place among the
    /// master and the attachments, the messages its rules produce, and its part of the statement
    /// file.
    /// </summary>
    public abstract class Document
    {
        public enum WarningType
        {
            Null,
            Error,
            Warning,
            Info
        }

        /// <summary>
        /// A message of a rule, kept per field name; an Error stays until the rule clears it, an
        /// Info or Warning is shown after the Validate that made it.
        /// </summary>
        public class ErrorMessage
        {
            public WarningType Type;
            public string FieldName;
            public string Text;
        }

        protected Documents m_docs;
        protected string m_pdfName;
        protected DocType m_docType;
        protected List<Page> m_pages = new List<Page>();
        protected bool m_bPodatnik;
        protected Document m_masterDocument;
        private bool m_bMaster;
        private List<Document> m_childDocuments = new List<Document>();
        private Dictionary<string, ErrorMessage> m_errorMessages = new Dictionary<string, ErrorMessage>();

        protected Document(Documents docs, bool bPodatnik)
        {
            m_docs = docs;
            m_bPodatnik = bPodatnik;
        }

        public DocType DocType { get { return m_docType; } }
        public List<Page> Pages { get { return m_pages; } }
        public bool Podatnik { get { return m_bPodatnik; } }
        public Document MasterDocument { get { return m_masterDocument; } }
        public List<Document> ChildDocuments { get { return m_childDocuments; } }
        public string PdfName { get { return m_pdfName; } }
        public IEnumerable<ErrorMessage> ErrorMessages { get { return m_errorMessages.Values; } }

        #region Creation

        public abstract void DocumentNew();

        /// <summary>
        /// Creates the document class named by the DocType member name and builds its pages.
        /// </summary>
        public static Document DocumentNew(string name, Documents docs, bool bPodatnik)
        {
            Type t = typeof(Document).Assembly.GetType("Pity." + name);
            if (t == null || !t.IsSubclassOf(typeof(Document)))
                throw new ArgumentException(String.Format("Nieznany rodzaj dokumentu: {0}", name));

            Document doc = (Document)Activator.CreateInstance(t, docs, bPodatnik);
            doc.DocumentNew();
            doc.SetNipTag();
            return doc;
        }

        /// <summary>
        /// The main forms; every other type is an attachment of one of them.
        /// </summary>
        public static bool IsMaster(string typeName)
        {
            DocType t;
            if (!Enum.TryParse(typeName, out t))
                return false;

            switch (t)
            {
                case DocType.PIT_28_Document:
                case DocType.PIT_36_Document:
                case DocType.PIT_36L_Document:
                case DocType.PIT_37_Document:
                case DocType.PIT_38_Document:
                case DocType.PIT_39_Document:
                case DocType.PIT_40_Document:
                case DocType.NIP_B_Document:
                    return true;
            }
            return false;
        }

        public bool IsMaster()
        {
            return m_bMaster;
        }

        public void SetMaster(bool bMaster)
        {
            m_bMaster = bMaster;
        }

        public void AddChild(Document child)
        {
            if (!m_childDocuments.Contains(child))
                m_childDocuments.Add(child);
            child.m_masterDocument = this;
        }

        public static List<Document> GetChildDocuments(Document doc, DocType type)
        {
            List<Document> result = new List<Document>();
            foreach (Document child in doc.ChildDocuments)
            {
                if (child.DocType == type)
                    result.Add(child);
            }
            return result;
        }

        /// <summary>
        /// The program folder, ending with a directory separator so file names can be appended.
        /// </summary>
        public static string GetPathToSoftware()
        {
            string path = AppDomain.CurrentDomain.BaseDirectory;
            if (!path.EndsWith(Path.DirectorySeparatorChar.ToString()))
                path += Path.DirectorySeparatorChar;
            return path;
        }

        /// <summary>
        /// The NIP field "1" of a form is tagged for the person the document belongs to.
        /// </summary>
        protected virtual void SetNipTag()
        {
            PageField pf = GetField("1");
            if (pf != null && String.IsNullOrEmpty(pf.Tag))
                pf.Tag = m_bPodatnik ? "Podatnik.Nip" : "Malzonek.Nip";
        }

        /// <summary>
        /// The joint forms build the taxpayer's block before the spouse's, and the tags tie each
        /// block to its person, so the order cannot be swapped; nothing more is needed here.
        /// </summary>
        protected void PreventChangePodatnikOrder()
        {
        }

        public string GetTypeName()
        {
            return m_docType.ToString();
        }

        public string GetFriendlyName()
        {
            return DocName.GetFriendlyName(m_docType);
        }

        #endregion

        #region Fields

        public PageField GetField(string name)
        {
            foreach (Page p in m_pages)
            {
                PageField f = p.GetField(name);
                if (f != null)
                    return f;
            }
            return null;
        }

        public int GetFieldsCount()
        {
            int count = 0;
            foreach (Page p in m_pages)
                count += p.GetFieldCount();
            return count;
        }

        public PageField GetField(int index)
        {
            foreach (Page p in m_pages)
            {
                if (index < p.GetFieldCount())
                    return p.GetField(index);
                index -= p.GetFieldCount();
            }
            return null;
        }

        public PageField GetTagField(string tag)
        {
            foreach (Page p in m_pages)
            {
                PageField f = p.GetTagField(tag);
                if (f != null)
                    return f;
            }
            return null;
        }

        private string GetTagValue(string tag)
        {
            PageField f = GetTagField(tag);
            return f == null ? "" : f.Value.ToString();
        }

        public double this[string name]
        {
            get { return Convert.ToDouble(GetField(name).Value); }
            set { GetField(name).SetValue(value); }
        }

        public bool FindEditField(out int page, out int field)
        {
            for (page = 0; page < m_pages.Count; ++page)
            {
                for (field = 0; field < m_pages[page].GetFieldCount(); ++field)
                {
                    if (m_pages[page].GetField(field).InEditState)
                        return true;
                }
            }
            page = -1;
            field = -1;
            return false;
        }

        /// <summary>
        /// A tagged value set on a master is carried to the attachments' fields with the same tag.
        /// </summary>
        public void UpdateTagFields(string tag, object v)
        {
            if (String.IsNullOrEmpty(tag))
                return;

            foreach (Document child in m_childDocuments)
            {
                for (int i = 0; i < child.GetFieldsCount(); ++i)
                    child.GetField(i).CopyValue(tag, v);
            }
        }

        /// <summary>
        /// Sets the attribute of the fields named first up to, but not including, end; names that
        /// do not exist are skipped.
        /// </summary>
        protected void SetFieldAttribute(int first, int end, Field.FieldAttribute attr)
        {
            for (int i = first; i < end; ++i)
            {
                PageField f = GetField(i.ToString());
                if (f != null)
                    f.Attribute = attr;
            }
        }

        protected void SetFieldAttribute(string[] names, Field.FieldAttribute attr)
        {
            foreach (string name in names)
            {
                PageField f = GetField(name);
                if (f != null)
                    f.Attribute = attr;
            }
        }

        protected void SetReadOnlyFieldAttribute(string[] names)
        {
            SetFieldAttribute(names, Field.FieldAttribute.ReadOnly);
        }

        protected bool IsAllEmpty(string[] names)
        {
            foreach (string name in names)
            {
                if (!GetField(name).IsEmpty())
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Both bounds are included; names that do not exist are skipped.
        /// </summary>
        protected bool IsAllEmpty(int first, int last)
        {
            for (int i = first; i <= last; ++i)
            {
                PageField f = GetField(i.ToString());
                if (f != null && !f.IsEmpty())
                    return false;
            }
            return true;
        }

        public bool IsAllEntered(string[] names)
        {
            foreach (string name in names)
            {
                if (GetField(name).IsEmpty())
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Both bounds are included; names that do not exist are skipped.
        /// </summary>
        public bool IsAllEntered(int first, int last)
        {
            for (int i = first; i <= last; ++i)
            {
                PageField f = GetField(i.ToString());
                if (f != null && f.IsEmpty())
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Ticking a box of the group unticks the others, and the ticked one stays ticked.
        /// </summary>
        protected void CheckBoxesOnlyOne(PageField pf, params string[] names)
        {
            if (pf == null || Array.IndexOf(names, pf.Name) < 0)
                return;

            foreach (string name in names)
                GetField(name).SetValue(name == pf.Name);
        }

        /// <summary>
        /// Ticking a box of the group unticks the others; all may stay clear.
        /// </summary>
        protected void CheckBoxesOneOrNothing(PageField pf, params string[] names)
        {
            if (pf == null || Array.IndexOf(names, pf.Name) < 0 || !(bool)pf.Value)
                return;

            foreach (string name in names)
            {
                if (name != pf.Name)
                    GetField(name).SetValue(false);
            }
        }

        /// <summary>
        /// The last ticked box of the group cannot be cleared.
        /// </summary>
        protected void CheckBoxesOneOrMore(PageField pf, params string[] names)
        {
            if (pf == null || Array.IndexOf(names, pf.Name) < 0)
                return;

            foreach (string name in names)
            {
                if ((bool)GetField(name).Value)
                    return;
            }
            pf.SetValue(true);
        }

        protected void SetFieldChildCount(DocType type, string fieldName)
        {
            GetField(fieldName).SetValue(GetChildDocuments(this, type).Count);
        }

        protected void SetFieldChildCount(DocType type1, DocType type2, string fieldName)
        {
            GetField(fieldName).SetValue(GetChildDocuments(this, type1).Count + GetChildDocuments(this, type2).Count);
        }

        /// <summary>
        /// The 14 fields of a person, named from startName, tagged person + ".Name" (surname),
        /// ".Surname" (first name), ".BirdthDate", ".Pesel" and the home address.
        /// </summary>
        protected void AddPodatnikData(Page p, string person, int startName, int x, int y, float cy)
        {
            PageField pf;
            float baseY = y;
            pf = p.AddTextField(startName++.ToString(), new Rectangle(x, (int)baseY, 420, 28), 81);
            pf.Tag = person + ".Name";
            pf = p.AddTextField(startName++.ToString(), new Rectangle(x + 436, (int)baseY, 300, 28), 30);
            pf.Tag = person + ".Surname";
            pf = p.AddDateField(startName++.ToString(), new Rectangle(x + 752, (int)baseY, 230, 28));
            pf.Tag = person + ".BirdthDate";

            baseY = y + cy;
            pf = p.AddPeselField(startName++.ToString(), new Rectangle(x, (int)baseY, 320, 28));
            pf.Tag = person + ".Pesel";

            baseY = y + cy * 2;
            pf = p.AddPolskaField(startName++.ToString(), new Rectangle(x, (int)baseY, 200, 28));
            pf.Tag = person + ".Country";
            pf = p.AddWojewodztwoField(startName++.ToString(), new Rectangle(x + 216, (int)baseY, 420, 28));
            pf.Tag = person + ".Wojewodztwo";
            pf = p.AddTextField(startName++.ToString(), new Rectangle(x + 664, (int)baseY, 300, 28), 36);
            pf.Tag = person + ".Powiat";

            baseY = y + cy * 3;
            pf = p.AddTextField(startName++.ToString(), new Rectangle(x, (int)baseY, 250, 28), 36);
            pf.Tag = person + ".Gmina";
            pf = p.AddTextField(startName++.ToString(), new Rectangle(x + 261, (int)baseY, 500, 28), 65);
            pf.Tag = person + ".Street";
            pf = p.AddTextField(startName++.ToString(), new Rectangle(x + 779, (int)baseY, 90, 28), 9);
            pf.Tag = person + ".NrDomu";
            pf = p.AddTextField(startName++.ToString(), new Rectangle(x + 892, (int)baseY, 90, 28), 10);
            pf.Tag = person + ".NrLokalu";

            baseY = y + cy * 4;
            pf = p.AddTextField(startName++.ToString(), new Rectangle(x, (int)baseY, 410, 28), 56);
            pf.Tag = person + ".City";
            pf = p.AddTextField(startName++.ToString(), new Rectangle(x + 430, (int)baseY, 150, 28));
            pf.SetRegexPattern(@"^[0-9][0-9]-[0-9][0-9][0-9]$");
            pf.ValidationErrorMessage = "Wpisz kod pocztowy";
            pf.Tag = person + ".PostCode";
            pf = p.AddTextField(startName++.ToString(), new Rectangle(x + 598, (int)baseY, 380, 28), 56);
            pf.Tag = person + ".Poczta";
        }

        /// <summary>
        /// Surname, first name, birth date and PESEL of the person the attachment belongs to,
        /// named from startName and tagged like the master's block so they follow it.
        /// </summary>
        protected void AddShortPodatnikData(Page p, int startName, int x, int y, float cy)
        {
            string person = m_bPodatnik ? "Podatnik" : "Malzonek";
            PageField pf;
            pf = p.AddTextField(startName++.ToString(), new Rectangle(x, y, 490, 28), 81);
            pf.Tag = person + ".Name";
            pf = p.AddTextField(startName++.ToString(), new Rectangle(x + 506, y, 490, 28), 30);
            pf.Tag = person + ".Surname";
            int y2 = (int)(y + cy);
            pf = p.AddDateField(startName++.ToString(), new Rectangle(x, y2, 250, 28));
            pf.Tag = person + ".BirdthDate";
            pf = p.AddPeselField(startName++.ToString(), new Rectangle(x + 506, y2, 320, 28));
            pf.Tag = person + ".Pesel";
        }

        /// <summary>
        /// Amount boxes named first..last, four to a row from y on the attachments' blank pages;
        /// returns the y of the row after them.
        /// </summary>
        protected float AddCurrencyRows(Page p, int first, int last, float y)
        {
            for (int i = first; i <= last; ++i)
            {
                int col = (i - first) % 4;
                if (col == 0 && i > first)
                    y += 46.6f;
                p.AddCurrencyField(i.ToString(), new RectangleF(106 + col * 250, y, 230, 26));
            }
            return y + 46.6f;
        }

        public static void SetKrsRegex(PageField field)
        {
            // The KRS number has 10 digits; the box may stay empty.
            field.SetRegexPattern(@"^([0-9]{10})?$");
        }

        #endregion

        #region Rules

        /// <summary>
        /// Income tax on the progressive scale of 2009: 18% less 556.02 zł up to 85 528 zł, then
        /// 14 839.02 zł plus 32% of the excess.
        /// </summary>
        public static double CalcTax(double income)
        {
            double tax;
            if (income <= 85528)
                tax = income * 0.18 - 556.02;
            else
                tax = 14839.02 + (income - 85528) * 0.32;

            return tax < 0 ? 0 : Math.Round(tax, 2);
        }

        /// <summary>
        /// 1% of the tax for the public-benefit organisation, rounded down to full 10 groszy.
        /// </summary>
        protected double CalcOPPValue(double tax)
        {
            if (tax <= 0)
                return 0;
            return (double)(Math.Floor((decimal)tax / 10m) / 10m);
        }

        /// <summary>
        /// Called after each entry: the form's override computes its boxes first; the base shows
        /// the messages and repaints the pages.
        /// </summary>
        public virtual void Validate(PageField pf)
        {
            DisplayWarningMessages();
            ShowMessages();

            foreach (Page p in m_pages)
            {
                if (p.PagePanel != null && !p.PagePanel.IsDisposed)
                    p.PagePanel.Invalidate();
            }
        }

        public virtual void UpdateFromChilds()
        {
        }

        protected virtual void DisplayWarningMessages()
        {
        }

        public void UpdateErrorMessage(WarningType type, string fieldName, string message)
        {
            if (type == WarningType.Null)
            {
                m_errorMessages.Remove(fieldName);
                return;
            }

            ErrorMessage m = new ErrorMessage();
            m.Type = type;
            m.FieldName = fieldName;
            m.Text = message;
            m_errorMessages[fieldName] = m;
        }

        protected void ClearErrorMessage(params string[] names)
        {
            foreach (string name in names)
                m_errorMessages.Remove(name);
        }

        /// <summary>
        /// Reports each of the named boxes whose sum goes over the amount they are taken from.
        /// </summary>
        public void CheckSum(double sum, double max, string[] names)
        {
            string text = String.Format("Suma kwot {0} ({1:F2}) przekracza kwotę {2:F2}.",
                String.Join(", ", names), sum, max);
            foreach (string name in names)
                UpdateErrorMessage(WarningType.Warning, name, text);
        }

        /// <summary>
        /// Checks every box the user fills in as if it had just been typed, then runs the form's
        /// own checks, and shows what is wrong.
        /// </summary>
        public void CheckDocument()
        {
            for (int i = 0; i < GetFieldsCount(); ++i)
            {
                PageField f = GetField(i);
                if ((f.Attribute & Field.FieldAttribute.ReadOnly) == Field.FieldAttribute.ReadOnly)
                    continue;

                try
                {
                    f.UserInputValidate(f.EditValueFormat());
                    UpdateErrorMessage(WarningType.Null, f.Name, "");
                }
                catch (Exception ex)
                {
                    UpdateErrorMessage(WarningType.Error, f.Name, ex.Message);
                }
            }
            DisplayWarningMessages();
            ShowMessages();
        }

        /// <summary>
        /// Hands the messages to the main window; Info and Warning messages are then dropped, as
        /// the next Validate makes them again when they still apply.
        /// </summary>
        private void ShowMessages()
        {
            if (Program.m_formMain != null)
                Program.m_formMain.ShowDocumentMessages(this);

            List<string> transient = new List<string>();
            foreach (ErrorMessage m in m_errorMessages.Values)
            {
                if (m.Type == WarningType.Info || m.Type == WarningType.Warning)
                    transient.Add(m.FieldName);
            }
            ClearErrorMessage(transient.ToArray());
        }

        #endregion

        #region Taxpayer data

        public virtual bool IsKorekta() { return false; }
        public virtual string GetUSAccount() { return ""; }
        public virtual string GetUSName() { return ""; }
        public virtual string GetTax() { return ""; }
        public virtual string GetPodatnikNip() { return GetTagValue(m_bPodatnik ? "Podatnik.Nip" : "Malzonek.Nip"); }
        public virtual string GetPodatnikYear() { return GetTagValue("Tax.Year"); }
        public virtual string GetPodatnikPesel() { return GetTagValue("Podatnik.Pesel"); }

        public virtual string GetPodatnikLongName()
        {
            return String.Format("{0} {1}", GetTagValue("Podatnik.Name"), GetTagValue("Podatnik.Surname")).Trim();
        }

        public virtual string GetPodatnikShortName()
        {
            return String.Format("{0} {1}", GetTagValue("Podatnik.Surname"), GetTagValue("Podatnik.Name")).Trim();
        }

        /// <summary>
        /// Name, first name, post code, city, street and house/flat of the block at startName.
        /// </summary>
        protected string GetPodatnikLongName(int startName)
        {
            return String.Format("{0} {1} {2} {3} {4} {5}/{6}",
                FieldText(startName), FieldText(startName + 1), FieldText(startName + 12),
                FieldText(startName + 11), FieldText(startName + 8), FieldText(startName + 9),
                FieldText(startName + 10));
        }

        /// <summary>
        /// First name and name of the block at startName.
        /// </summary>
        protected string GetPodatnikShortName(int startName)
        {
            return String.Format("{0} {1}", FieldText(startName + 1), FieldText(startName));
        }

        private string FieldText(int name)
        {
            return GetField(name.ToString()).Value.ToString();
        }

        public void InsertPodatnikDataPodatnik(DataSetPodatnik.PodatnikRow row)
        {
            InsertPodatnikData("Podatnik", row);
        }

        public void InsertPodatnikDataMalzonek(DataSetPodatnik.PodatnikRow row)
        {
            InsertPodatnikData("Malzonek", row);
        }

        /// <summary>
        /// Each column of the registry row goes to the field tagged person + "." + column.
        /// </summary>
        private void InsertPodatnikData(string person, DataRow row)
        {
            foreach (DataColumn c in row.Table.Columns)
            {
                PageField f = GetTagField(person + "." + c.ColumnName);
                if (f != null && !row.IsNull(c))
                    f.SetValue(row[c]);
            }
            Validate(null);
        }

        #endregion

        #region Statement file

        /// <summary>
        /// Writes one Document element with a Field element per field; a numeric field keeps only
        /// its own part, as the part from attachments is summed again on open.
        /// </summary>
        public void DocumentSave()
        {
            XmlWriter w = m_docs.DocWriter;
            w.WriteStartElement("Document");
            w.WriteAttributeString("Name", GetTypeName());
            w.WriteAttributeString("Podatnik", m_bPodatnik.ToString());
            w.WriteAttributeString("Master", m_bMaster.ToString());

            for (int i = 0; i < GetFieldsCount(); ++i)
            {
                PageField f = GetField(i);
                w.WriteStartElement("Field");
                w.WriteAttributeString("Name", f.Name);
                w.WriteAttributeString("Value", f.EditValueFormat());
                w.WriteEndElement();
            }
            w.WriteEndElement();
        }

        /// <summary>
        /// Reads the fields of the Document element the reader stands on, and stops at its end.
        /// </summary>
        public void DocumentOpen()
        {
            using (XmlReader r = m_docs.DocReader.ReadSubtree())
            {
                while (r.ReadToFollowing("Field"))
                {
                    PageField f = GetField(r.GetAttribute("Name"));
                    if (f != null)
                        f.SetValue(r.GetAttribute("Value"));
                }
            }
        }

        /// <summary>
        /// Drops the pages and the messages and leaves the master, so it stops counting this one.
        /// </summary>
        public void DocumentClear()
        {
            // An attachment leaving its master first takes back what its Validate wrote there.
            if (m_masterDocument != null)
            {
                foreach (Page p in m_pages)
                    for (int i = 0; i < p.GetFieldCount(); ++i)
                        if (p.GetField(i).Value is double)
                            p.GetField(i).SetValue(0d);
                Validate(null);
            }
            m_pages.Clear();
            m_errorMessages.Clear();
            ShowMessages();

            if (m_masterDocument != null)
            {
                m_masterDocument.m_childDocuments.Remove(this);
                m_masterDocument = null;
            }
            foreach (Document child in m_childDocuments)
                child.m_masterDocument = null;
            m_childDocuments.Clear();
        }

        #endregion
    }
}
