/*
 * Adds page placement, drawing and in-place editing to Field. Each field has a rectangle in
 * page-image coordinates; the drawing methods divide it by a scale factor and render the formatted
 * value either with GDI+ on screen or with PdfSharp into a PDF. Editing works in two steps:
 * EditField puts the edit control and a help button on the panel, and UpdateField validates the
 * text, stores it through SetValue and then calls the document's Validate so calculated fields
 * refresh. SetFieldPanel must be called before editing, and a subclass must assign m_editControl
 * before Init runs. The autocomplete list is static, shared by all fields, and persisted in
 * AutoComplete.txt.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Pity
{
    /// <summary>
    /// Summary description for PageField.
    /// </summary>
    public class PageField : Field
    {
        protected Document m_document;
        private bool m_bFieldVisible = true;
        private PagePanel m_panel;
        /// <summary>
        /// Static, so every PageTextField that binds to it shares and grows the same suggestion
        /// list.
        /// </summary>
        protected static AutoCompleteStringCollection m_autoCompleteStringCollection;

        protected Page m_page;
        protected RectangleF m_rect;
        /// <summary>
        /// Text captured when editing starts, so UpdateField can skip validation when nothing
        /// changed.
        /// </summary>
        private string m_strOldText;
        protected Control m_editControl;
        protected float m_lastScaleFactor;
        protected bool m_bInEditState;
        protected Button m_helpButton = new Button();

        protected string m_strValidationErrorMessage = "Nieprawidłowy format danych";
        public PagePanel Panel { get { return m_panel; } }

        public bool Visible { get { return m_bFieldVisible; } set { m_bFieldVisible = value; } }

        public Control EditControl { get { return m_editControl; } }

        /// <summary>
        /// Routes the change made by SetValue to the owning document; fields without a document do
        /// nothing.
        /// </summary>
        protected override void UpdateTagFields(string tag, object v)
        {
            if (m_document != null)
                m_document.UpdateTagFields(tag, v);
        }

        /// <summary>
        /// Reports empty unless the value is a non-zero double or a non-empty string, so 0.0,
        /// integers and booleans all count as empty.
        /// </summary>
        public bool IsEmpty()
        {
            bool result = true;

            if (m_value.GetType() == typeof(double) && ((double) m_value) != 0)
                result = false;

            if (m_value.GetType() == typeof(string))
            {
                string str = m_value.ToString();
                if (!string.IsNullOrEmpty(str))
                    result = false;
            }

            return result;
        }

        /// <summary>
        /// Signals failure by throwing an Exception that carries the field's message; an empty
        /// pattern matches any input.
        /// </summary>
        protected virtual void Validate(string input)
        {
            Match m = m_regex.Match(input);

            if (!m.Success)
                throw new Exception(m_strValidationErrorMessage);
        }

        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, the test is Normal || (NotRequired &amp;&amp;
        /// input not empty), so ReadOnly or combined flags skip validation. For empty input on a
        /// tagged field, the tag picks a specific message; IndexOf &gt; 0 needs the marker after
        /// the start of the tag. Input that matches no marker goes on to the regex check.
        /// </summary>
        public void UserInputValidate(string input)
        {
            if (m_attribute == FieldAttribute.Normal || 
                (m_attribute == FieldAttribute.NotRequired)
                && !string.IsNullOrEmpty(input))
            {
                if (!string.IsNullOrEmpty(m_tag) &&
                    string.IsNullOrEmpty(input))
                {
                    if (m_tag.IndexOf(".Name") > 0) throw new Exception("Wpisz nazwisko");
                    else if (m_tag.IndexOf(".Surname") > 0) throw new Exception("Wpisz imię");
                    else if (m_tag.IndexOf(".Country") > 0) throw new Exception("Wpisz kraj");
                    else if (m_tag.IndexOf(".BirdthDate") > 0) throw new Exception("Wpisz datę urodzenia dd-mm-rrrr");
                    else if (m_tag.IndexOf(".Powiat") > 0) throw new Exception("Wpisz powiat");
                    else if (m_tag.IndexOf(".Gmina") > 0) throw new Exception("Wpisz gminę");
                    else if (m_tag.IndexOf(".NrDomu") > 0) throw new Exception("Wpisz nr domu");
                    else if (m_tag.IndexOf(".City") > 0) throw new Exception("Wpisz miejscowość");
                    else if (m_tag.IndexOf(".Poczta") > 0) throw new Exception("Wpisz pocztę");
                    else if (m_tag.IndexOf(".Wojewodztwo") > 0) throw new Exception("Wybierz województwo");
                }
                Validate(input);
            }
        }

        /// <summary>
        /// Currency, Double and SignedCurrency print two decimals (1234.5 → "1234.50"), and
        /// ShortCurrency prints the general format (1234.5 → "1234.5"); both use the current
        /// culture. Reads the virtual Value.
        /// </summary>
        protected string ValueFormat()
        {
            string s;
            switch (m_type)
            {
                case FieldType.Currency:
                case FieldType.Double:
                case FieldType.SignedCurrency:
                    s = Convert.ToDouble(Value).ToString("F2");
                    break;
                case FieldType.ShortCurrency:
                    s = Convert.ToDouble(Value).ToString("G");
                    break;
                default:
                    s = string.Format("{0}", Value);
                    break;
            }
            return s;
        }

        /// <summary>
        /// Same formatting as ValueFormat, but it reads m_value directly except for ShortCurrency,
        /// so an override of Value only affects that case here.
        /// </summary>
        public string EditValueFormat()
        {
            string s;
            switch (m_type)
            {
                case FieldType.Currency:
                case FieldType.Double:
                case FieldType.SignedCurrency:
                    s = Convert.ToDouble(m_value).ToString("F2");
                    break;
                case FieldType.ShortCurrency:
                    s = Convert.ToDouble(Value).ToString("G");
                    break;
                default:
                    s = string.Format("{0}", m_value);
                    break;
            }
            return s;
        }

        /// <summary>
        /// Needs m_editControl to be assigned first, because the KeyDown subscription dereferences
        /// it; the PageTextField override assigns it and then calls this.
        /// </summary>
        protected virtual void Init(Document doc, RectangleF r, Page p)
        {
            m_document = doc;
            m_page = p;
            m_rect = r;
            m_helpButton.TabStop = false;
            m_helpButton.Text = "?";
            m_helpButton.Click += m_helpButton_Click;
            m_editControl.KeyDown += m_editControl_KeyDown;
        }

        /// <summary>
        /// Clears the error and the edit state but leaves the controls on the panel.
        /// </summary>
        public void CancelEdit()
        {
            m_panel.SetError(m_editControl, "");
            m_bInEditState = false;
        }

        /// <summary>
        /// Escape drops the edit: the typed text is never passed to SetValue, and all controls are
        /// removed from the panel.
        /// </summary>
        private void m_editControl_KeyDown(object sender,
                   System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                m_panel.Parent.Focus();
                m_panel.Controls.Clear();
                m_panel.Invalidate();
                m_bInEditState = false;
                m_panel.SetError(m_editControl, "");
            }
        }

        private void m_helpButton_Click(object sender, EventArgs e)
        {
            // Backslashes are swapped for the platform separator, and the help keyword is
            // "<friendly document name>.<field Name>".
            Help.ShowHelp(m_panel, @"TaxHelp\Tax.chm".Replace('\\', System.IO.Path.DirectorySeparatorChar),
                    HelpNavigator.KeywordIndex, string.Format("{0}.{1}",
                                                    m_document.GetFriendlyName(), Name));
        }

        public Document Document { get { return m_document; } }

        public PageField() {}

        /// <summary>
        /// Compiles the pattern only; no document, page, rectangle or control events are attached.
        /// </summary>
        public PageField(string regex) 
        {
            m_regex = new Regex(regex);
         }
        
        /// <summary>
        /// Init is virtual and runs here, before the derived constructor's body, so overrides see
        /// field initializers but not the derived constructor's assignments.
        /// </summary>
        protected PageField(Document doc, RectangleF r, Page p, string regex)
        {
            m_regex = new Regex(regex);
            Init(doc, r, p);
        }

        public void SetFieldPanel(PagePanel panel)
        {
            m_panel = panel;
        }

        public RectangleF Rect { get { return m_rect; } }

        /// <summary>
        /// Divides the page rectangle by f; for example, (106, 743, 230, 26) with f = 2 becomes
        /// (53, 371.5, 115, 13).
        /// </summary>
        public RectangleF ScaleRectF(float f)
        {
            RectangleF r = new RectangleF();
            float x = m_rect.X / f;
            float y = m_rect.Y / f;
            float width = m_rect.Width / f;
            float height = m_rect.Height / f;

            r.X = x;
            r.Y = y;
            r.Width = width;
            r.Height = height;

            return r;
        }

        /// <summary>
        /// Same as ScaleRectF, but each part is truncated toward zero by the int cast, so 371.5
        /// becomes 371.
        /// </summary>
        public Rectangle ScaleRect(float f)
        {
            
            Rectangle r = new Rectangle();
            float x = m_rect.X / f;
            float y = m_rect.Y / f;
            float width = m_rect.Width / f;
            float height = m_rect.Height / f;

            r.X = (int)x;
            r.Y = (int)y;
            r.Width = (int)width;
            r.Height = (int)height;

            return r;
        }

        /// <summary>
        /// Font sizes shrink as the scale grows: at scale 2 the screen font is 10.45 px.
        /// </summary>
        protected float GetFontSize(float scale)
        {
            const float baseFontSize = 20.9f;
            return baseFontSize / scale;
        }
        
        protected float GetXFontSize(float scale)
        {
            const float baseXFontSize = 19.5f;
            return baseXFontSize / scale;
        }

        /// <summary>
        /// Virtual so that derived fields can space their characters differently.
        /// </summary>
        protected virtual float GetCharOffset(float scale)
        {
             const float baseCharOffset = 29.407f;
            return baseCharOffset / scale;
        }

        
        /// <summary>
        /// Writes to a PDF in Arial with Unicode encoding, anchored at the top-left of the scaled
        /// rectangle.
        /// </summary>
        protected virtual void FieldXDraw(PdfSharp.Drawing.XGraphics g, float scale)
        {
            RectangleF rect = ScaleRectF(scale);

            float fontSize = GetXFontSize(scale);
            PdfSharp.Drawing.XFont xfont = new PdfSharp.Drawing.XFont("Arial", fontSize,
                                        PdfSharp.Drawing.XFontStyleEx.Regular, new PdfSharp.Drawing.XPdfFontOptions(PdfSharp.Pdf.PdfFontEncoding.Unicode));
            PdfSharp.Drawing.XBrush brush = PdfSharp.Drawing.XBrushes.Black;

            PdfSharp.Drawing.XStringFormat stringFormat = PdfSharp.Drawing.XStringFormat.TopLeft;
            stringFormat.Alignment = PdfSharp.Drawing.XStringAlignment.Near;
            stringFormat.LineAlignment = PdfSharp.Drawing.XLineAlignment.Near;
            g.DrawString(ValueFormat(), xfont, brush, new PdfSharp.Drawing.XRect(rect.X, rect.Y, rect.Width, rect.Height), stringFormat);
        }

        protected virtual void FieldDraw(Graphics g, float scale)
        {
            RectangleF rect = ScaleRectF(scale);

            float fontSize = GetFontSize(scale);
            using (Font font = new Font("Arial", fontSize, GraphicsUnit.Pixel))
                g.DrawString(ValueFormat(), font, Brushes.Black, rect);
        }

        /// <summary>
        /// Hidden fields and fields whose formatted text is empty are skipped; two-decimal types
        /// always produce text, so a zero amount is still drawn.
        /// </summary>
        public void XDraw(PdfSharp.Drawing.XGraphics g, float scale)
        {
            if (m_bFieldVisible && ValueFormat().Length > 0)
                FieldXDraw(g, scale);
        }

        public void Draw(Graphics g, float scale)
        {
            if (m_bFieldVisible && ValueFormat().Length > 0)
                FieldDraw(g, scale);
        }

        /// <summary>
        /// The offset is multiplied by scale because FieldDraw divides the rectangle by it; with
        /// offsetX 10 at scale 2 the rectangle moves 20 and the text moves 10 on screen. The
        /// rectangle is restored afterwards.
        /// </summary>
        public void Draw(Graphics g, float scale, float offsetX, float offsetY)
        {
            if (m_bFieldVisible && ValueFormat().Length > 0)
            {
                RectangleF savedRect = m_rect;
                float x = scale * offsetX, y = scale * offsetY;
                m_rect.Offset(x, y);
                FieldDraw(g, scale);
                m_rect = savedRect;
            }
        }

        /// <summary>
        /// Only acts while editing. A failed validation reselects the control and rethrows, leaving
        /// the edit state on so the caller can report the error.
        /// </summary>
        public void UpdateField()
        {
            if (m_bInEditState)
            {
                try
                {
                    if (m_strOldText != m_editControl.Text)
                        UserInputValidate(m_editControl.Text);
                }
                catch
                {
                    m_editControl.Select();
                    throw;
                }

                // Matches the exact control type, so subclasses of these controls fall through all
                // four checks without storing a value.
                Type oType = m_editControl.GetType();
                // niestandardowe kontrolki
                if (oType == typeof(ItemSelector))
                {
                    ItemSelector c = (ItemSelector)m_editControl;
                    SetValue(c.m_comboBox.Text);
                }

                // standardowe kontrolki z formatki
                if (oType == typeof(TextBoxEx))
                {                    
                        TextBox c = (TextBoxEx) m_editControl;
                        SetValue(c.Text);
                }
                if (oType == typeof(ComboBoxEx))
                {
                    ComboBox c = (ComboBox)m_editControl;
                    SetValue(c.Text);
                }
                if (oType == typeof(CheckBoxEx))
                {
                    CheckBox c = (CheckBox)m_editControl;
                    SetValue(c.Checked);
                }

                // The panel is emptied before the document recalculates, and only then is the edit
                // state cleared.
                m_panel.Parent.Focus();
                m_panel.Controls.Clear();

                m_document.Validate(this);

                m_bInEditState = false;
                m_panel.SetError(m_editControl, "");
            }
        }

        /// <summary>
        /// Adds the controls only on entering edit mode, so later calls just move and resize them.
        /// The rectangle grows by 1 on each side (115×13 becomes 117×15 at X−1, Y−1), and the 20×20
        /// help button sits just below it.
        /// </summary>
        public virtual void EditField(float scale)
        {
            if (!m_bInEditState)
            {
                m_panel.Controls.Add(m_editControl);
                m_panel.Controls.Add(m_helpButton);
            }

            m_lastScaleFactor = scale;
            Rectangle rect = ScaleRect(scale);
            rect.Inflate(1,1);
            m_panel.Invalidate(rect);
            m_editControl.Location = rect.Location;
            m_editControl.Width = rect.Width;
            m_editControl.Height = rect.Height;
            m_helpButton.Location = new Point(rect.X, rect.Y + rect.Height);
            m_helpButton.Height = 20;
            m_helpButton.Width = 20;

            // The control's Tag points back to this field, and the old text is captured after
            // subclasses have filled the control.
            m_editControl.Tag = this;
            m_editControl.Select();
            m_bInEditState = true;
            m_strOldText = m_editControl.Text;
            if (m_editControl.Enabled == false)
                m_panel.Parent.Focus();
        }

        /// <summary>
        /// Only plain PageTextField instances add entries, and an existing entry is not added
        /// twice.
        /// </summary>
        public void AddAutoComplete()
        {
            if (m_autoCompleteStringCollection != null)
            {
                if (GetType() == typeof(PageTextField))
                {
                    if (!m_autoCompleteStringCollection.Contains(Value.ToString()))
                        m_autoCompleteStringCollection.Add(Value.ToString());
                }
            }
        }

        /// <summary>
        /// Creates the shared collection if needed and appends each entry from the file without
        /// checking for duplicates; the file name is appended directly to the software path.
        /// </summary>
        public static void LoadAutoComplete()
        {
            if (m_autoCompleteStringCollection == null)
            {
                m_autoCompleteStringCollection = new AutoCompleteStringCollection();
            }

            string path = Document.GetPathToSoftware();
            path += "AutoComplete.txt";
            if (System.IO.File.Exists(path))
            {
                System.IO.StreamReader sr = new System.IO.StreamReader(path);
                string line = null;
                while ((line = sr.ReadLine()) != null)
                {
                    m_autoCompleteStringCollection.Add(line);
                }
                sr.Close();
            }
        }

        /// <summary>
        /// Overwrites the file with one entry per line; nothing is written if the collection was
        /// never created.
        /// </summary>
        public static void SaveAutoComplete()
        {
            if (m_autoCompleteStringCollection != null)
            {
                string path = Document.GetPathToSoftware();
                path += "AutoComplete.txt";
                System.IO.StreamWriter sw = new System.IO.StreamWriter(path);

                for (int i = 0; i < m_autoCompleteStringCollection.Count; i++)
                    sw.WriteLine(m_autoCompleteStringCollection[i]);

                sw.Close();
            }
        }

        /// <summary>
        /// Gets the Validation Error Message
        /// </summary>
        public string ValidationErrorMessage
        {
            get { return m_strValidationErrorMessage; }
            set { m_strValidationErrorMessage = value;  }
        }

        /// <summary>
        /// Gets the InEditState
        /// </summary>
        public bool InEditState { get {return m_bInEditState;} }
    }
}
