using System;
using System.Globalization;
using System.Reflection;

namespace Pity.eDek
{
    /// <summary>
    /// Copies form fields into the XML classes by name: field "n" goes to the public field P_n.
    /// </summary>
    public class AdapterHelper
    {
        /// <summary>
        /// Copies field "position" of the document into member P_position of target, converted to
        /// the member's type, and sets P_positionSpecified to whether the field is filled. A
        /// position that the document or the target lacks is skipped. An empty text goes in as
        /// null, so its element is left out; a ticked box goes into a text member as "1"; a date
        /// member takes the field's dd-mm-rrrr text.
        /// </summary>
        public static void SetField(Document doc, object target, int position)
        {
            string name = "P_" + position.ToString();
            PageField field = doc.GetField(position.ToString());
            FieldInfo member = target.GetType().GetField(name);
            if (field == null || member == null)
                return;

            object value = field.Value;
            bool entered = IsEntered(value);
            Type type = member.FieldType;
            if (type == typeof(string))
            {
                if (!entered)
                    member.SetValue(target, null);
                else if (value is bool)
                    member.SetValue(target, "1");
                else
                    member.SetValue(target, Convert.ToString(value, CultureInfo.InvariantCulture));
            }
            else if (type == typeof(DateTime))
            {
                member.SetValue(target, PitAdapter.GetDate(Convert.ToString(value)));
            }
            else if (value is string && !entered)
            {
                member.SetValue(target, Activator.CreateInstance(type));
            }
            else
            {
                member.SetValue(target, Convert.ChangeType(value, type, CultureInfo.InvariantCulture));
            }

            FieldInfo specified = target.GetType().GetField(name + "Specified");
            if (specified != null)
                specified.SetValue(target, entered);
        }

        /// <summary>
        /// The field's text, or null when it is empty so that its element is left out.
        /// </summary>
        public static string GetFieldText(Document doc, string fieldName)
        {
            string text = doc.GetField(fieldName).Value.ToString();
            return text.Length == 0 ? null : text;
        }

        /// <summary>
        /// Marks the member named memberName of target as ticked ("1").
        /// </summary>
        public static void SetBoolField(object target, string memberName)
        {
            target.GetType().GetField(memberName).SetValue(target, "1");
        }

        private static bool IsEntered(object value)
        {
            if (value == null)
                return false;
            if (value is bool)
                return (bool)value;
            if (value is string)
                return ((string)value).Length > 0;
            return Convert.ToDecimal(value) != 0;
        }
    }
}
