/*
 * A Page belongs to one Document, has a fixed page number, and keeps an ordered list of the fields
 * built by its Add methods. Each Add method constructs one field type from the owning document,
 * the given rectangle and this page, sets the field's Name, appends it to the list and returns it.
 * Lookups by name, by tag or by index all read that same list. SetPagePanel hands a panel to every
 * field present at that moment, so add fields before calling it, because fields added later do not
 * receive the panel.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Pity.Fields;

namespace Pity
{
	public class Page
	{
		/// <summary>
		/// Fields are kept in insertion order and names are not checked for uniqueness, so with
		/// duplicate names the name lookup and the removal both act on the earliest field added.
		/// </summary>
		private List<PageField> m_fields = new List<PageField>();

		private PagePanel m_pagePanel;
		public PagePanel PagePanel { get { return m_pagePanel; } }

		/// <summary>
		/// Linear scan using ordinal, case-sensitive string equality; returns null when no field
		/// has the name.
		/// </summary>
		public Pity.PageField GetField(string name)
		{
            PageField field = null;
            foreach (PageField f in m_fields)
            {
                if (f.Name == name)
                {
                    field = f;
                    break;
                }
            }
            return field;
		}

        /// <summary>
        /// Does nothing when no field matches.
        /// </summary>
        public void RemoveField(string name)
        {
            foreach (PageField f in m_fields)
            {
                if (f.Name == name)
                {
                    // The break right after Remove is required, because continuing the foreach
                    // over a list that has just changed would throw InvalidOperationException.
                    m_fields.Remove(f);
                    break;
                }
            }
        }

        /// <summary>
        /// Same first-match scan as the name lookup but on Tag; returns null when nothing matches.
        /// </summary>
        public Pity.PageField GetTagField(string tag)
        {
            PageField field = null;
            foreach (PageField f in m_fields)
            {
                if (f.Tag == tag)
                {
                    field = f;
                    break;
                }
            }
            return field;
        }

        public int GetFieldCount()
        {
            return m_fields.Count;
        }
        /// <summary>
        /// Valid indexes run from 0 to GetFieldCount() - 1; any other value makes the list indexer
        /// throw ArgumentOutOfRangeException.
        /// </summary>
        public PageField GetField(int i)
        {
            return m_fields[i];
        }

		private Document m_document;
		public Document Document { get { return m_document; } }

        private int m_pageNumber;
        public int PageNumber {
            get { return m_pageNumber; }
        }

        /// <summary>
        /// Starts at -1; Page itself only stores this value for the property and never reads or
        /// changes it.
        /// </summary>
        private int m_iLastRect = -1;
        public int LastRectIndex {
            get { return m_iLastRect; }
            set { m_iLastRect = value; }
        }

		/// <summary>
		/// The document and page number are fixed here, since neither property has a setter.
		/// </summary>
		public Page(Document doc, int number)
		{
            m_pageNumber = number;
			m_document = doc;
		}

        private string m_imageName;
        public string ImageName { get { return m_imageName; } set { m_imageName = value; } }

        /// <summary>
        /// Stores the panel and forwards it to each field currently in the list; fields added
        /// afterwards get no panel until this is called again.
        /// </summary>
        public void SetPagePanel(PagePanel panel)
        {
            m_pagePanel = panel;
            for (int i = 0; i < m_fields.Count; ++i)
            {
                PageField field = GetField(i);
                field.SetFieldPanel(panel);
            }
        }

		public PageField AddTextField(string name, System.Drawing.RectangleF r)
		{
			// Length is the rectangle width times a fixed factor, truncated toward zero by the int
			// cast: a width of 245 gives 19.99984, so 19, and a width of 100 gives 8.1632, so 8.
			float length = r.Width * 0.081632f;

			PageTextField f = new PageTextField(m_document, r, this, (int)length);
            f.Name = name;
			m_fields.Add(f);
			return f;
		}

        /// <summary>
        /// This overload and the next differ from the first only in the extra argument handed to
        /// the PageTextField constructor, an explicit length here and a regex string below.
        /// </summary>
        public PageField AddTextField(string name, System.Drawing.RectangleF r, int length)
        {
            PageTextField f = new PageTextField(m_document, r, this, length);
            f.Name = name;
            m_fields.Add(f);
            return f;
        }

        public PageField AddTextField(string name, System.Drawing.RectangleF r, string regex)
        {
            PageTextField f = new PageTextField(m_document, r, this, regex);
            f.Name = name;
            m_fields.Add(f);
            return f;
        }

        public PageField AddPrzelewField(string name, System.Drawing.RectangleF r)
        {
            PagePrzelewField f = new PagePrzelewField(m_document, r, this);
            f.Name = name;
            m_fields.Add(f);
            return f;
        }

        public PageField AddYearField(string name, System.Drawing.RectangleF r)
        {
            PageYearField f = new PageYearField(m_document, r, this);
            f.Name = name;
            // Only the exact names "2", "3", "4" and "5" get a preset value through SetValue
            // before being added; other names keep whatever the constructor sets.
            if (name == "2" || name == "3" || name == "4" || name == "5")
            {
                f.SetValue("2009");
            }
            m_fields.Add(f);
            return f;
        }

		public PageField AddPeselField(string name, System.Drawing.RectangleF r)
		{
			PagePeselField f = new PagePeselField(m_document, r, this);
            f.Name = name;
			m_fields.Add(f);
			return f;
		}

        public PageField AddNumerDowoduField(string name, System.Drawing.RectangleF r)
        {
            PageNumerDowoduField f = new PageNumerDowoduField(m_document, r, this);
            f.Name = name;
            m_fields.Add(f);
            return f;
        }

		public PageField AddPkdField(string name, System.Drawing.RectangleF r)
		{
			PagePkdField f = new PagePkdField(m_document, r, this);
            f.Name = name;
			m_fields.Add(f);
			return f;
		}

        public PageField AddTelefonField(string name, System.Drawing.RectangleF r)
        {
            PageTelefonField f = new PageTelefonField(m_document, r, this);
            f.Name = name;
            m_fields.Add(f);
            return f;
        }

		public PageField AddNumerRachunkuField(string name, System.Drawing.RectangleF r)
		{
			PageNumerRachunkuField f = new PageNumerRachunkuField(m_document, r, this);
            f.Name = name;
			m_fields.Add(f);
			return f;
		}

        public PageField AddDateField(string name, System.Drawing.RectangleF r)
        {
            PageDateField f = new PageDateField(m_document, r, this);
            f.Name = name;
            m_fields.Add(f);
            return f;
        }

        public PageField AddRegonField(string name, System.Drawing.RectangleF r)
        {
            PageRegonField f = new PageRegonField(m_document, r, this);
            f.Name = name;
            m_fields.Add(f);
            return f;
        }

        public PageField AddCurrencyField(string name, System.Drawing.RectangleF r)
        {
            PageCurrencyField f = new PageCurrencyField(m_document, r, this);
            f.Name = name;
            m_fields.Add(f);
            return f;
        }

        public PageField AddPercentField(string name, System.Drawing.RectangleF r)
        {
            PagePercentField f = new PagePercentField(m_document, r, this);
            f.Name = name;
            m_fields.Add(f);
            return f;
        }

        public PageField AddSignedCurrencyField(string name, System.Drawing.RectangleF r)
        {
            PageSignedCurrencyField f = new PageSignedCurrencyField(m_document, r, this);
            f.Name = name;
            m_fields.Add(f);
            return f;
        }

        public PageField AddShortCurrencyField(string name, System.Drawing.RectangleF r)
        {
            PageShortCurrencyField f = new PageShortCurrencyField(m_document, r, this);
            f.Name = name;
            m_fields.Add(f);
            return f;
        }

        public PageField AddNipField(string name, System.Drawing.RectangleF r)
        {
            PageNipField f = new PageNipField(m_document, r, this);
            f.Name = name;
            m_fields.Add(f);
            return f;
        }

        public PageField AddNumberField(string name, System.Drawing.RectangleF r)
        {
            PageNumberField f = new PageNumberField(m_document, r, this);
            f.Name = name;
            m_fields.Add(f);
            return f;
        }

        public PageField AddNumberRightField(string name, System.Drawing.RectangleF r)
        {
            PageNumberRightField f = new PageNumberRightField(m_document, r, this);
            f.Name = name;
            m_fields.Add(f);
            return f;
        }

        public PageField AddCheckedField(string name, System.Drawing.RectangleF r)
        {
            PageCheckedField f = new PageCheckedField(m_document, r, this);
            f.Name = name;
            m_fields.Add(f);
            return f;
        }
        /// <summary>
        /// This method and the Wojewodztwo and Country methods below each pass a fixed file name to
        /// their field's constructor.
        /// </summary>
        public PageField AddUSField(string name, System.Drawing.RectangleF r)
        {
            PageUSField f = new PageUSField(m_document, r, this, "USCodes.txt");
            f.Name = name;
            m_fields.Add(f);
            return f;
        }
        public PageField AddWojewodztwoField(string name, System.Drawing.RectangleF r)
        {
            PageWojewodztwoField f = new PageWojewodztwoField(m_document, r, this, "Wojewodztwa.txt");
            f.Name = name;
            m_fields.Add(f);
            return f;
        }
        public PageField AddPolskaField(string name, System.Drawing.RectangleF r)
        {
            PagePolskaField f = new PagePolskaField(m_document, r, this);
            f.Name = name;
            m_fields.Add(f);
            return f;
        }
        public PageField AddCountryField(string name, System.Drawing.RectangleF r)
        {
            PageCountryField f = new PageCountryField(m_document, r, this, "CountryCode.txt");
            f.Name = name;
            m_fields.Add(f);
            return f;
        }
		/// <summary>
		/// Returns a PageOppField when the List bit is present in att, and otherwise a plain
		/// PageTextField.
		/// </summary>
		public PageField AddOppField(string name, System.Drawing.RectangleF r, PageOppField.OppAttribute att, object datasource, string nameMember, string krsMember)
		{
			PageField f = null;
			// The data source and its name and KRS members are applied only when the List bit
			// is set. Other bits in att do not choose this branch.
			if ((att & PageOppField.OppAttribute.List) == PageOppField.OppAttribute.List)
			{
				PageOppField of = new PageOppField(m_document, r, this);
				of.Name = name;
				of.SetOppAttribute(att);
				of.SetDataSource(datasource, nameMember, krsMember);
				f = of;
			}
			else
			{
				// In this branch datasource, nameMember and krsMember are ignored, and the field
				// is sized with the same width formula as AddTextField(name, r).
				float length = r.Width * 0.081632f;

				f = new PageTextField(m_document, r, this, (int)length);
				f.Name = name;
			}
			// Both branches append to the list in the same way, so the returned field can be found
			// by name straight away.
			m_fields.Add(f);
			return f;
		}
	}
}
