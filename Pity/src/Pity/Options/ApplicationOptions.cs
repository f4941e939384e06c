using System;
using System.IO;
using System.Xml.Serialization;

namespace Pity.Options
{
    /// <summary>
    /// Klasa zawierająca definicje ustawień programu.
    /// </summary>
    [Serializable]
    public class OptionsData
    {
        //Folder domyślny
        private string m_DataFolder = Document.GetPathToSoftware() + "Data" + Path.DirectorySeparatorChar;

        /// <summary>
        /// Default is the Data folder under the program's own path.
        /// </summary>
        public string DataFolder
        {
            get { return m_DataFolder; }
            // Always ends with a directory separator, so callers can append a file name directly.
            // For example "C:\Data" is stored as "C:\Data\", and "/home/jan/Data" as "/home/jan/Data/".
            set {
                m_DataFolder = value;
                if (m_DataFolder[m_DataFolder.Length - 1] != Path.DirectorySeparatorChar)
                {
                    m_DataFolder += Path.DirectorySeparatorChar;
                }
            }
        }

        bool m_bAutomaticUpdates;

        public bool AutomaticUpdates
        {
            get { return m_bAutomaticUpdates; }
            set { m_bAutomaticUpdates = value; }
        }
    }

    /// <summary>
    /// Klasa zarządzająca ustawieniem programu.
    /// </summary>
    public class ApplicationOptions
    {
        private OptionsData m_Data = new OptionsData();

        public OptionsData Data
        {
            get { return m_Data; }
            set { this.m_Data = value; }
        }

        /// <summary>
        /// Konstruktor.
        /// </summary>
		public ApplicationOptions()
        {
		}

        /// <summary>
        /// Wczytuje dane o konfigutacji z praliku.
        /// </summary>
        public void Load()
        {
            string filePath = System.IO.Path.Combine(Document.GetPathToSoftware(), "appData.xml");

            // When the file is missing or empty, m_Data keeps its current values, which on first
            // use are the defaults.
            if (File.Exists(filePath))
            {
                using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                {
                    if (fs.Length > 0)
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(OptionsData));
                        System.Xml.XmlReaderSettings settings = new System.Xml.XmlReaderSettings();
                        // DTDs are refused and there is no resolver, so the settings file cannot
                        // pull in external entities or files.
                        settings.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
                        settings.XmlResolver = null;
                        m_Data = (OptionsData)serializer.Deserialize(System.Xml.XmlReader.Create(fs, settings));
                    }
                }
            }

        }

        /// <summary>
        /// Zapisuje ustawienia do pliku.
        /// </summary>
        public void Save()
        {
            string filePath = System.IO.Path.Combine(Document.GetPathToSoftware(), "appData.xml");

            // FileMode.Create truncates an existing file, so the whole settings object is written
            // each time.
            using (FileStream fs = new FileStream(filePath, FileMode.Create))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(OptionsData));
                serializer.Serialize(fs, m_Data);
            }
        }

    }

}
