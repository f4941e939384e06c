/*
 * Loads OPP entries, target details, manufacturer text and company link from opp.xml under the
 * software path into static state shared by all callers. GetOppSettings clears both lists and
 * refills them. The getters return those same instances and cached strings, so the loader must run
 * before they are read, and a later reload changes what earlier callers hold. Listing any entry in
 * a section turns that section's editable flag off unless an Editable attribute sets it.
 * GetOppAttribute and GetOppTargetDetailAttribute turn the lists and flags into display
 * attributes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.IO;

namespace Pity
{
    /// <summary>
    /// Pairs an entry's text with its Krs attribute as read from opp.xml.
    /// </summary>
    public class OppItem
    {
        private string m_Opp = "";
        public string Opp
        {
            get{ return m_Opp; }
            set{ m_Opp = value; }
        }

        private string m_Krs = "";
        public string Krs
        {
            get{ return m_Krs; }
            set{ m_Krs = value; }
        }
    }

    public class OppSettings
    {
        private static List<OppItem> m_OppItems = new List<OppItem>();
        private static bool m_bOppEditable = true;
        private static bool m_bOppTargetDetailEditable = true;

        /// <summary>
        /// Defaults kept when opp.xml has no Manufacturer or Company-url element, or that element
        /// is empty.
        /// </summary>
        private static string m_CompanyUrl = "http://www.vendor.example";
        private static string m_Manufacturer = "Example Software | www.vendor.example";

        private static ArrayList m_OppTargetDetail = new ArrayList();

        public static void GetOppSettings()
        {
            m_OppItems.Clear();
            m_OppTargetDetail.Clear();

            Stream stream = null;

            // Any failure, such as a missing file, is ignored; the lists keep what was added
            // before it and the strings keep their previous values.
            try
            {
                // Only the literal relative part has its backslashes turned into the platform
                // separator; the prefix from GetPathToSoftware is used as returned.
                string path = Document.GetPathToSoftware() + @"opp\opp.xml".Replace('\\', Path.DirectorySeparatorChar);

                // Load document.
                XmlDocument document = new XmlDocument();
                // With no resolver, Load does not fetch external DTDs or entities that the file
                // refers to.
                document.XmlResolver = null;
                stream = new FileStream(path, FileMode.Open, FileAccess.Read);
                document.Load(stream);

                // Retrieve Opp list
                XmlNode section = document.DocumentElement.SelectSingleNode("Opp");
                if (section != null)
                {
                    XmlNodeList nodes = section.SelectNodes("Opp-name");
                    foreach (XmlNode node in nodes)
                    {
                        OppItem oppItem = new OppItem();
                        oppItem.Opp = node.InnerText;
                        // Each entry needs a Krs attribute; without one the indexer returns null,
                        // the exception reaches the empty catch, and loading stops with only the
                        // entries added so far.
                        oppItem.Krs = node.Attributes["Krs"].InnerText;

                        m_OppItems.Add(oppItem);
                        m_bOppEditable = false;
                    }

                    XmlAttribute editable = section.Attributes["Editable"];
                    if (editable != null)
                    {
                        // An Editable attribute overrides the flag; TryParse sets it to false when
                        // the text is not a boolean, so Editable="yes" makes the list
                        // non-editable.
                        Boolean.TryParse(editable.InnerText, out m_bOppEditable);
                    }
                }

                // Retrieve Manufacturer information.
                section = document.DocumentElement.SelectSingleNode("Manufacturer");
                if (section != null)
                {
                    string val = section.InnerText;
                    if (!String.IsNullOrEmpty(val))
                    {
                        m_Manufacturer = val;
                    }
                }

                section = document.DocumentElement.SelectSingleNode("Company-url");
                if (section != null)
                {
                    string val = section.InnerText;
                    if (!String.IsNullOrEmpty(val))
                    {
                        m_CompanyUrl = val;
                    }
                }

                // Retrieve list of Opp targets.
                section = document.DocumentElement.SelectSingleNode("Opp-targets");
                if (section != null)
                {
                    XmlNodeList nodes = section.SelectNodes("Opp-target-detail");
                    foreach (XmlNode node in nodes)
                    {
                        m_OppTargetDetail.Add(node.InnerText);
                        m_bOppTargetDetailEditable = false;
                    }

                    XmlAttribute editable = section.Attributes["Editable"];
                    if (editable != null)
                    {
                        Boolean.TryParse(editable.InnerText, out m_bOppTargetDetailEditable);
                    }
                }
            }
            catch
            {
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }
        }

        public static List<OppItem> GetOpp()
        {
            // Returns the shared list itself rather than a copy, so a caller's changes alter the
            // stored settings.
            return m_OppItems;
        }

        public static String GetManufacturer()
        {
            return m_Manufacturer;
        }

        public static String GetCompanyUrl()
        {
            return m_CompanyUrl;
        }

        public static ArrayList GetOppTargetDetail()
        {
            return m_OppTargetDetail;
        }

        /// <summary>
        /// With no entries the field is only editable; with entries it becomes a list, plus
        /// editable when the flag allows. Example: two entries and no Editable attribute give List
        /// alone.
        /// </summary>
        public static PageOppField.OppAttribute GetOppAttribute()
        {
            PageOppField.OppAttribute retVal = PageOppField.OppAttribute.Editable;
            if (m_OppItems.Count > 0)
            {
                retVal = PageOppField.OppAttribute.List;
                if (m_bOppEditable)
                    retVal |= PageOppField.OppAttribute.Editable;
            }
            return retVal;
        }

        public static PageOppField.OppAttribute GetOppTargetDetailAttribute()
        {
            PageOppField.OppAttribute retVal = PageOppField.OppAttribute.Editable;
            if (m_OppTargetDetail.Count > 0)
            {
                retVal = PageOppField.OppAttribute.List;
                if (m_bOppTargetDetailEditable)
                    retVal |= PageOppField.OppAttribute.Editable;
            }
            return retVal;
        }
    }
}
