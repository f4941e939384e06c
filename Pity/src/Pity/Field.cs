/*
 * Holds one form field's tag, type, attribute flags, tab index and value, and turns raw input into
 * a typed value according to the field type. SetValue converts the input to a boolean, a
 * non-negative double, an integer or an upper-cased, length-limited string. It then passes the tag
 * and new value to the virtual UpdateTagFields hook so subclasses can push the change outward.
 * CopyValue is the direct path: it stores a value unconverted, and only when the tag matches,
 * without calling the hook. An optional added-value field and a regex pattern are kept alongside
 * for subclasses.
 */
using System;

namespace Pity
{
    using System.Text.RegularExpressions;

    /// <summary>
    /// Summary description for Field.
    /// </summary>
    public class Field
    {
        /// <summary>
        /// Defaults every new field to a normal string field; subclass constructors run after this
        /// and overwrite m_type.
        /// </summary>
        public Field()
        {
            m_type = FieldType.String;
            m_attribute = FieldAttribute.Normal;
        }

        /// <summary>
        /// Values combine bitwise, and Normal (0) means no flag is set, so ReadOnly | NotRequired
        /// is 3.
        /// </summary>
        [Flags]
        public enum FieldAttribute
        {
            Normal = 0,
            ReadOnly = 1,
            NotRequired = 2
        }

        public enum FieldType
        {
            String,
            Currency,
            Double,
            SignedCurrency,
            ShortCurrency,
            Integer,
            Year,
            Date,
            Combo,
            US,
            Boolean,
            Nip,
            Regon,
            Pesel
        }

        protected string m_tag;
        protected FieldType m_type;
        protected FieldAttribute m_attribute;
        private string m_name;
        private int m_tabIndex;
        protected object m_value;
        /// <summary>
        /// Limit used when SetValue stores text in its default branch; for example, with a limit of
        /// 2, "abc" is stored as "AB".
        /// </summary>
        protected int m_maxLength = 32767;
        protected AddedField m_addedValue;
        protected Regex m_regex;

        public string Tag { get { return m_tag; } set { m_tag = value; } }
        /// <summary>
        /// Called at the end of every SetValue; the base version does nothing.
        /// </summary>
        protected virtual void UpdateTagFields(string tag, object v) { }
        public FieldAttribute Attribute { get { return m_attribute; } set { m_attribute = value; } }
        public FieldType Type { get { return m_type; } }
        public int TabIndex { get { return m_tabIndex; } set { m_tabIndex = value; } }
        public string Name { get { return m_name; } set { m_name = value; } }
        public virtual object Value { get { return m_value; } }

        /// <summary>
        /// Stores v as given, with no conversion and no call to UpdateTagFields; a null tag or a
        /// tag different from this field's tag leaves the value unchanged.
        /// </summary>
        public void CopyValue(string tag, object v)
        {
            if (tag != null)
            {
                if (tag == m_tag)
                    m_value = v;
            }
        }
        public virtual void SetAddedValue(double v)
        {
            m_addedValue.SetValue(v);
        }

        /// <summary>
        /// Returns 0 when no added field is attached.
        /// </summary>
        public virtual double GetAddedValue()
        {
            double result = 0;
            if (m_addedValue != null) result = (double)m_addedValue.Value;
            return result;
        }

        /// <summary>
        /// Chooses the conversion by m_type, so the type must be set before the first call, as the
        /// constructors of derived fields do.
        /// </summary>
        public virtual void SetValue(object v)
        {
            switch (m_type)
            {
                case FieldType.Boolean:
                    m_value = Convert.ToBoolean(v);
                    break;
                case FieldType.Currency:
                case FieldType.Double:
                case FieldType.ShortCurrency:
                    // Text is first parsed with "." as the decimal separator and then with ",";
                    // NumberStyles.Float allows a sign and an exponent but no thousands separator.
                    // For example, "1,50" fails the first parse and becomes 1.5 on the second. If
                    // both parses fail, the old value is kept.
                    if (v.GetType() == typeof(string))
                    {
                        // dla duzych kwot wartosci typu 4,654E-05
                        System.Globalization.NumberFormatInfo nfi =
                            new System.Globalization.NumberFormatInfo();

                        double result;
                        nfi.NumberDecimalSeparator = ".";
                        string text = Convert.ToString(v);
                        if (double.TryParse(text, System.Globalization.NumberStyles.Float, nfi, out result))
                        {
                            // Negative amounts are clamped to 0; parsed text is not rounded,
                            // unlike the non-string branch below.
                            if (result < 0)
                                result = 0;

                            m_value = result;
                        }
                        else
                        {
                            // kropka nie pasuje sprawdzamy przecinek
                            nfi.NumberDecimalSeparator = ",";
                            text = Convert.ToString(v);
                            if (double.TryParse(text, System.Globalization.NumberStyles.Float, nfi, out result))
                            {
                                if (result < 0)
                                    result = 0;

                                m_value = result;
                            }
                        }
                    }
                    else
                    {
                        // Non-string input is converted, clamped to 0 if negative and rounded to 2
                        // decimals, so -3 becomes 0 and 12.347 becomes 12.35.
                        double number = Convert.ToDouble(v);

                        if (number < 0)
                            number = 0;

                        m_value = Math.Round(number, 2);
                    }
                    break;
                case FieldType.Integer:
                    m_value = Convert.ToInt32(v);
                    break;
                // SignedCurrency has no numeric handling here and falls through to the default
                // text conversion.
                case FieldType.SignedCurrency:
                default:
                    string str = v.ToString().ToUpper();
                    m_value = str.Substring(0, Math.Min(str.Length, m_maxLength));
                    break;
            }
            // Runs after every branch, including when parsing failed and m_value was left
            // unchanged.
            UpdateTagFields(m_tag, m_value);
        }

        public void SetRegexPattern(string regex)
        {
            m_regex = new Regex(regex);
        }

        /// <summary>
        /// Regex.ToString returns the pattern text given to SetRegexPattern or to a constructor.
        /// </summary>
        public string GetRegexPattern()
        {
            return m_regex.ToString();
        }

    }
}
