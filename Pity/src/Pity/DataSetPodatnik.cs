/*
 * Builds a typed DataSet by hand: each table class adds its columns in its constructor, and the
 * row classes expose those columns as properties. Each table overrides GetRowType and
 * NewRowFromBuilder, so NewRow and the New...Row helpers hand back the matching typed row. The
 * constructor registers the four tables, then links Zeznanie.ID to ZeznanieDetail.ZeznanieID.
 * Columns given a default start every new row with that value. The rest start as DBNull, and their
 * typed getters throw until a value is stored, which is why those columns have Is...Null checks.
 */
using System;
using System.Data;

namespace Pity
{
    /// <summary>
    /// The taxpayer registry kept in Podatnicy.xml: the taxpayers, their registered addresses, and
    /// the statements saved for them with the forms each holds.
    /// </summary>
    public partial class DataSetPodatnik : DataSet
    {
        /// <summary>
        /// Created with the DataSet and returned by the properties below; their table names become
        /// the element names when the DataSet is written as XML.
        /// </summary>
        private PodatnikDataTable m_podatnik = new PodatnikDataTable();
        private AdresZameldowaniaDataTable m_adresZameldowania = new AdresZameldowaniaDataTable();
        private ZeznanieDataTable m_zeznanie = new ZeznanieDataTable();
        private ZeznanieDetailDataTable m_zeznanieDetail = new ZeznanieDetailDataTable();

        public DataSetPodatnik()
        {
            DataSetName = "DataSetPodatnik";
            // The tables are added before the relation below, which needs both columns to belong
            // to this DataSet. The relation also makes ID unique and adds a foreign key, so a
            // detail row whose ZeznanieID matches no statement is rejected while constraints are
            // enforced.
            Tables.Add(m_podatnik);
            Tables.Add(m_adresZameldowania);
            Tables.Add(m_zeznanie);
            Tables.Add(m_zeznanieDetail);
            // Deleting a statement deletes its detail rows with it.
            Relations.Add("Zeznanie_ZeznanieDetail", m_zeznanie.Columns["ID"], m_zeznanieDetail.Columns["ZeznanieID"]);
        }

        public PodatnikDataTable Podatnik { get { return m_podatnik; } }
        public AdresZameldowaniaDataTable AdresZameldowania { get { return m_adresZameldowania; } }
        public ZeznanieDataTable Zeznanie { get { return m_zeznanie; } }
        public ZeznanieDetailDataTable ZeznanieDetail { get { return m_zeznanieDetail; } }

        /// <summary>
        /// Adds one column per name, all of one type; with a null defaultValue the column keeps
        /// DBNull as its default, so new rows hold DBNull there until set.
        /// </summary>
        private static void AddColumns(DataTable table, Type type, object defaultValue, params string[] names)
        {
            foreach (string name in names)
            {
                DataColumn column = table.Columns.Add(name, type);
                if (defaultValue != null)
                    column.DefaultValue = defaultValue;
            }
        }

        public class PodatnikDataTable : DataTable
        {
            /// <summary>
            /// The fifteen string columns added first default to "", so their getters return an
            /// empty string on a fresh row instead of throwing.
            /// </summary>
            public PodatnikDataTable() : base("Podatnik")
            {
                // The first 15 columns are filled by position when a statement is saved.
                AddColumns(this, typeof(string), "", "Name", "Surname", "BirdthDate", "Nip", "Pesel",
                    "Country", "Wojewodztwo", "Powiat", "Gmina", "Street", "NrDomu", "NrLokalu", "City",
                    "PostCode", "Poczta");
                // The editor's country box is read-only: a taxpayer it adds lives in Poland.
                Columns["Country"].DefaultValue = "Polska";
                // These start as DBNull; read them only after the matching Is...Null check returns
                // false.
                AddColumns(this, typeof(string), null, "DrugieImie", "ImieOjca", "ImieMatki", "NazwiskoRodowe",
                    "MiejsceUrodzenia", "NumerDokumentu", "RodzajDokumentu", "Obywatelstwo");
                // SexIsMen also starts as DBNull, so the bool getter throws on a fresh row until
                // the value is set; IsSexIsMenNull tells the two cases apart.
                AddColumns(this, typeof(bool), null, "SexIsMen");
            }

            /// <summary>
            /// The returned row is detached; it joins the table only through AddPodatnikRow, which
            /// applies the table's constraints.
            /// </summary>
            public PodatnikRow NewPodatnikRow() { return (PodatnikRow)NewRow(); }
            public void AddPodatnikRow(PodatnikRow row) { Rows.Add(row); }
            protected override Type GetRowType() { return typeof(PodatnikRow); }
            /// <summary>
            /// Called by DataTable whenever it creates a row, so every row this table creates is a
            /// PodatnikRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new PodatnikRow(builder); }
        }

        public class AdresZameldowaniaDataTable : DataTable
        {
            public AdresZameldowaniaDataTable() : base("AdresZameldowania")
            {
                AddColumns(this, typeof(string), "", "Pesel", "Country", "Wojewodztwo", "Powiat", "Gmina",
                    "Street", "NrDomu", "NrLokalu", "City", "PostCode", "Poczta");
                // Pesel is the key: adding a second row with the same Pesel throws, and two rows
                // left at the default "" collide too.
                PrimaryKey = new DataColumn[] { Columns["Pesel"] };
            }

            /// <summary>
            /// Rows.Find uses the primary key and returns null when no row has that Pesel.
            /// </summary>
            public AdresZameldowaniaRow FindByPesel(string pesel) { return (AdresZameldowaniaRow)Rows.Find(pesel); }
            public AdresZameldowaniaRow NewAdresZameldowaniaRow() { return (AdresZameldowaniaRow)NewRow(); }
            public void AddAdresZameldowaniaRow(AdresZameldowaniaRow row) { Rows.Add(row); }
            protected override Type GetRowType() { return typeof(AdresZameldowaniaRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new AdresZameldowaniaRow(builder); }
        }

        public class ZeznanieDataTable : DataTable
        {
            public ZeznanieDataTable() : base("Zeznanie")
            {
                // AutoIncrement with the default seed 0 and step 1 numbers new rows 0, 1, 2 and so
                // on; ID is also the key the detail rows point at.
                DataColumn id = Columns.Add("ID", typeof(int));
                id.AutoIncrement = true;
                PrimaryKey = new DataColumn[] { id };
                AddColumns(this, typeof(string), "", "Pesel", "Path", "Name", "Year");
                // Korekta defaults to false, so its getter never meets DBNull on a fresh row.
                AddColumns(this, typeof(bool), false, "Korekta");
            }

            public ZeznanieRow NewZeznanieRow() { return (ZeznanieRow)NewRow(); }
            public void AddZeznanieRow(ZeznanieRow row) { Rows.Add(row); }
            protected override Type GetRowType() { return typeof(ZeznanieRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ZeznanieRow(builder); }
        }

        public class ZeznanieDetailDataTable : DataTable
        {
            public ZeznanieDetailDataTable() : base("ZeznanieDetail")
            {
                // ZeznanieID has no default; a detail row added without it stays DBNull and has no
                // parent statement.
                AddColumns(this, typeof(int), null, "ZeznanieID");
                AddColumns(this, typeof(string), "", "PitName");
            }

            public ZeznanieDetailRow NewZeznanieDetailRow() { return (ZeznanieDetailRow)NewRow(); }
            public void AddZeznanieDetailRow(ZeznanieDetailRow row) { Rows.Add(row); }
            protected override Type GetRowType() { return typeof(ZeznanieDetailRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ZeznanieDetailRow(builder); }
        }

        /// <summary>
        /// Getters cast the stored object directly, so a DBNull value throws InvalidCastException.
        /// </summary>
        public class PodatnikRow : DataRow
        {
            /// <summary>
            /// Internal, so rows come only from the table's NewRowFromBuilder.
            /// </summary>
            internal PodatnikRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// Name through Poczta read columns that default to "", so these getters do not throw
            /// on a fresh row.
            /// </summary>
            public string Name { get { return (string)this["Name"]; } set { this["Name"] = value; } }
            public string Surname { get { return (string)this["Surname"]; } set { this["Surname"] = value; } }
            public string BirdthDate { get { return (string)this["BirdthDate"]; } set { this["BirdthDate"] = value; } }
            public string Nip { get { return (string)this["Nip"]; } set { this["Nip"] = value; } }
            public string Pesel { get { return (string)this["Pesel"]; } set { this["Pesel"] = value; } }
            public string Country { get { return (string)this["Country"]; } set { this["Country"] = value; } }
            public string Wojewodztwo { get { return (string)this["Wojewodztwo"]; } set { this["Wojewodztwo"] = value; } }
            public string Powiat { get { return (string)this["Powiat"]; } set { this["Powiat"] = value; } }
            public string Gmina { get { return (string)this["Gmina"]; } set { this["Gmina"] = value; } }
            public string Street { get { return (string)this["Street"]; } set { this["Street"] = value; } }
            public string NrDomu { get { return (string)this["NrDomu"]; } set { this["NrDomu"] = value; } }
            public string NrLokalu { get { return (string)this["NrLokalu"]; } set { this["NrLokalu"] = value; } }
            public string City { get { return (string)this["City"]; } set { this["City"] = value; } }
            public string PostCode { get { return (string)this["PostCode"]; } set { this["PostCode"] = value; } }
            public string Poczta { get { return (string)this["Poczta"]; } set { this["Poczta"] = value; } }
            public string DrugieImie { get { return (string)this["DrugieImie"]; } set { this["DrugieImie"] = value; } }
            public string ImieOjca { get { return (string)this["ImieOjca"]; } set { this["ImieOjca"] = value; } }
            public string ImieMatki { get { return (string)this["ImieMatki"]; } set { this["ImieMatki"] = value; } }
            public string NazwiskoRodowe { get { return (string)this["NazwiskoRodowe"]; } set { this["NazwiskoRodowe"] = value; } }
            public string MiejsceUrodzenia { get { return (string)this["MiejsceUrodzenia"]; } set { this["MiejsceUrodzenia"] = value; } }
            public string NumerDokumentu { get { return (string)this["NumerDokumentu"]; } set { this["NumerDokumentu"] = value; } }
            public string RodzajDokumentu { get { return (string)this["RodzajDokumentu"]; } set { this["RodzajDokumentu"] = value; } }
            public string Obywatelstwo { get { return (string)this["Obywatelstwo"]; } set { this["Obywatelstwo"] = value; } }
            public bool SexIsMen { get { return (bool)this["SexIsMen"]; } set { this["SexIsMen"] = value; } }

            /// <summary>
            /// Checks exist only for the columns added without a default.
            /// </summary>
            public bool IsDrugieImieNull() { return IsNull("DrugieImie"); }
            public bool IsImieOjcaNull() { return IsNull("ImieOjca"); }
            public bool IsImieMatkiNull() { return IsNull("ImieMatki"); }
            public bool IsNazwiskoRodoweNull() { return IsNull("NazwiskoRodowe"); }
            public bool IsMiejsceUrodzeniaNull() { return IsNull("MiejsceUrodzenia"); }
            public bool IsNumerDokumentuNull() { return IsNull("NumerDokumentu"); }
            public bool IsRodzajDokumentuNull() { return IsNull("RodzajDokumentu"); }
            public bool IsObywatelstwoNull() { return IsNull("Obywatelstwo"); }
            public bool IsSexIsMenNull() { return IsNull("SexIsMen"); }
        }

        /// <summary>
        /// Same column set as the address part of PodatnikRow, keyed by Pesel; every column
        /// defaults to "", so no getter here throws on a fresh row.
        /// </summary>
        public class AdresZameldowaniaRow : DataRow
        {
            internal AdresZameldowaniaRow(DataRowBuilder rb) : base(rb) { }

            public string Pesel { get { return (string)this["Pesel"]; } set { this["Pesel"] = value; } }
            public string Country { get { return (string)this["Country"]; } set { this["Country"] = value; } }
            public string Wojewodztwo { get { return (string)this["Wojewodztwo"]; } set { this["Wojewodztwo"] = value; } }
            public string Powiat { get { return (string)this["Powiat"]; } set { this["Powiat"] = value; } }
            public string Gmina { get { return (string)this["Gmina"]; } set { this["Gmina"] = value; } }
            public string Street { get { return (string)this["Street"]; } set { this["Street"] = value; } }
            public string NrDomu { get { return (string)this["NrDomu"]; } set { this["NrDomu"] = value; } }
            public string NrLokalu { get { return (string)this["NrLokalu"]; } set { this["NrLokalu"] = value; } }
            public string City { get { return (string)this["City"]; } set { this["City"] = value; } }
            public string PostCode { get { return (string)this["PostCode"]; } set { this["PostCode"] = value; } }
            public string Poczta { get { return (string)this["Poczta"]; } set { this["Poczta"] = value; } }
        }

        public class ZeznanieRow : DataRow
        {
            internal ZeznanieRow(DataRowBuilder rb) : base(rb) { }

            public string Pesel { get { return (string)this["Pesel"]; } set { this["Pesel"] = value; } }
            public string Path { get { return (string)this["Path"]; } set { this["Path"] = value; } }
            /// <summary>
            /// Korekta is the only non-string field of a statement and defaults to false.
            /// </summary>
            public bool Korekta { get { return (bool)this["Korekta"]; } set { this["Korekta"] = value; } }
            public string Name { get { return (string)this["Name"]; } set { this["Name"] = value; } }
            public string Year { get { return (string)this["Year"]; } set { this["Year"] = value; } }
        }

        public class ZeznanieDetailRow : DataRow
        {
            internal ZeznanieDetailRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// PitName defaults to "", so a detail row always returns a string.
            /// </summary>
            public string PitName { get { return (string)this["PitName"]; } set { this["PitName"] = value; } }

            /// <summary>
            /// Navigates the Zeznanie_ZeznanieDetail relation. The getter returns null when
            /// ZeznanieID is DBNull or matches no statement, and the setter copies the given
            /// statement's ID into ZeznanieID.
            /// </summary>
            public ZeznanieRow ZeznanieRow
            {
                get { return (ZeznanieRow)GetParentRow("Zeznanie_ZeznanieDetail"); }
                set { SetParentRow(value, Table.DataSet.Relations["Zeznanie_ZeznanieDetail"]); }
            }
        }
    }
}
