/*
 * Builds the PIT-O attachment object from a list of filled-in documents in one pass. The header
 * and the numbered positions are copied first: fixed ranges go through AdapterHelper.SetField, and
 * the groups where a description or amount decides whether the other values appear are written by
 * hand. Each document is then scanned for up to two D rows and five E rows. The rows go into
 * arrays sized for the worst case and are filled by counters shared across all documents, so
 * included rows sit next to each other with no gaps.
 */
using System;
using System.Collections.Generic;

using System.Data;
using System.Web.Services.Protocols;
using System.Data.SqlClient;
using Pity.eDek;

namespace PIT_37
{
    /// <summary>
    /// Builds the PIT-O attachment. Summary values come from the first document only, while
    /// sections D and E gather rows from every document in the list.
    /// </summary>
    public class Pit_O_Adapter
    {
        /// <summary>
        /// Expects a non-empty list. Every document must expose the D1 to D2 and E1 to E5 field
        /// names read below, and the E.5 and E.6 fields and their monthly variants must hold
        /// Booleans, or the unboxing casts throw.
        /// </summary>
        public static Zalacznik_PIT_O GetZalacznik_PIT_O(List<Pity.Document> list)
        {
            // An empty list throws here.
            Pity.Document doc = list[0];

            Zalacznik_PIT_O zalO = new Zalacznik_PIT_O();

            zalO.PozycjeSzczegolowe = new Zalacznik_PIT_OPozycjeSzczegolowe();

            zalO.Naglowek = new TNaglowek_PIT_O();
            zalO.Naglowek.KodFormularza = new TNaglowek_PIT_OKodFormularza();
            zalO.Naglowek.WariantFormularza = 16;


            int i;
            // The SetField ranges 13–24, 28–33, 37–38 and 42–43 skip 25–27, 34–36 and 39–41. Those
            // numbers are handled by hand below because one value decides whether the others are
            // written.
            for (i = 13; i <= 24; i++)//13 - 24, add 15
            {
                Pity.eDek.AdapterHelper.SetField(doc, zalO.PozycjeSzczegolowe, i);
            }

            //samochod
            string opis = doc.GetField("25").Value.ToString();
            // The car-related amounts P_26 and P_27 are exported only when the description in
            // field 25 is not empty.
            if (!String.IsNullOrEmpty(opis))
            {
                zalO.PozycjeSzczegolowe.P_25 = opis;
                zalO.PozycjeSzczegolowe.P_26 = Convert.ToDecimal(doc.GetField("26").Value);
                // With the XML serializer, a ...Specified flag set to true is what makes the
                // matching value-type member appear in the output. A value assigned without it is
                // left out.
                zalO.PozycjeSzczegolowe.P_26Specified = true;
                zalO.PozycjeSzczegolowe.P_27 = Convert.ToDecimal(doc.GetField("27").Value);
                zalO.PozycjeSzczegolowe.P_27Specified = true;
            }

            //inne
            for (i = 28; i <= 33; i++)//28 - 33, add 15
            {
                Pity.eDek.AdapterHelper.SetField(doc, zalO.PozycjeSzczegolowe, i);
            }

            //zaliczone na poczet p. L
            Decimal p34 = Convert.ToDecimal(doc.GetField("34").Value);
            // Exported only for a positive amount; zero or negative leaves P_34 to P_36 unset.
            if (p34 > 0)
            {
                // P_34 is a string member, so the decimal is formatted with the current culture's
                // decimal separator.
                zalO.PozycjeSzczegolowe.P_34 = p34.ToString();
                zalO.PozycjeSzczegolowe.P_35 = Convert.ToDecimal(doc.GetField("35").Value);
                zalO.PozycjeSzczegolowe.P_35Specified = true;
                zalO.PozycjeSzczegolowe.P_36 = Convert.ToDecimal(doc.GetField("36").Value);
                zalO.PozycjeSzczegolowe.P_36Specified = true;
            }

            //odliczenia
            for (i = 37; i <= 38; i++)
            {
                Pity.eDek.AdapterHelper.SetField(doc, zalO.PozycjeSzczegolowe, i);
            }

            //stracona
            opis = doc.GetField("39").Value.ToString();
            // Same rule as the car group: P_40 and P_41 are written only when the description in
            // field 39 is non-empty.
            if (!String.IsNullOrEmpty(opis))
            {
                zalO.PozycjeSzczegolowe.P_39 = opis;
                zalO.PozycjeSzczegolowe.P_40 = Convert.ToDecimal(doc.GetField("40").Value);
                zalO.PozycjeSzczegolowe.P_40Specified = true;
                zalO.PozycjeSzczegolowe.P_41 = Convert.ToDecimal(doc.GetField("41").Value);
                zalO.PozycjeSzczegolowe.P_41Specified = true;
            }

            //inne podsumowujace
            for (i = 42; i <= 43; i++)
            {
                Pity.eDek.AdapterHelper.SetField(doc, zalO.PozycjeSzczegolowe, i);
            }

            // P_4 is always sent as 1.
            zalO.PozycjeSzczegolowe.P_4 = 1;
            zalO.PozycjeSzczegolowe.P_4Specified = true;
            //z donacje

            zalO.PozycjeSzczegolowe.P_D = new Zalacznik_PIT_OPozycjeSzczegoloweP_D[2 * list.Count];
            zalO.PozycjeSzczegolowe.P_E = new Zalacznik_PIT_OPozycjeSzczegoloweP_E[5 * list.Count];

            // dRow and eRow are not reset per document, so rows from the second document continue
            // right after those of the first. With one included D row in each of two documents,
            // they land at P_D[0] and P_D[1].
            int dRow = 0;
            int eRow = 0;
            foreach (Pity.Document pitO in list)
            {
                for (i = 1; i <= 2; i++)
                {
                    // A D row is included only when both D.1 and D.4 are entered.
                    if (pitO.IsAllEntered(new string[] { String.Format("D{0}.1", i), String.Format("D{0}.4", i) }))
                    {
                        zalO.PozycjeSzczegolowe.P_D[dRow] = new Zalacznik_PIT_OPozycjeSzczegoloweP_D();

                        // D.1 and D.4 were checked by IsAllEntered, so they are copied
                        // unconditionally. D.5 to D.9 are copied only when non-empty and otherwise
                        // stay unset.
                        zalO.PozycjeSzczegolowe.P_D[dRow].P_D1 = pitO.GetField(String.Format("D{0}.1", i)).Value.ToString();
                        // The country for a D row is always PL.
                        zalO.PozycjeSzczegolowe.P_D[dRow].P_D3 = TKodKraju.PL;
                        zalO.PozycjeSzczegolowe.P_D[dRow].P_D4 = pitO.GetField(String.Format("D{0}.4", i)).Value.ToString();

                        opis = pitO.GetField(String.Format("D{0}.5", i)).Value.ToString();
                        if (!String.IsNullOrEmpty(opis))
                        {
                            zalO.PozycjeSzczegolowe.P_D[dRow].P_D5 = opis;
                        }
                        opis = pitO.GetField(String.Format("D{0}.6", i)).Value.ToString();
                        if (!String.IsNullOrEmpty(opis))
                        {
                            zalO.PozycjeSzczegolowe.P_D[dRow].P_D6 = opis;
                        }
                        opis = pitO.GetField(String.Format("D{0}.7", i)).Value.ToString();
                        if (!String.IsNullOrEmpty(opis))
                        {
                            zalO.PozycjeSzczegolowe.P_D[dRow].P_D7 = opis;
                        }
                        opis = pitO.GetField(String.Format("D{0}.8", i)).Value.ToString();
                        if (!String.IsNullOrEmpty(opis))
                        {
                            zalO.PozycjeSzczegolowe.P_D[dRow].P_D8 = opis;
                        }
                        opis = pitO.GetField(String.Format("D{0}.9", i)).Value.ToString();
                        if (!String.IsNullOrEmpty(opis))
                        {
                            zalO.PozycjeSzczegolowe.P_D[dRow].P_D9 = opis;
                        }

                        // D.10 and D.11 are converted for every included row whether or not they
                        // were filled. Only P_D11 gets a Specified flag here.
                        zalO.PozycjeSzczegolowe.P_D[dRow].P_D10 = Convert.ToDecimal(pitO.GetField(String.Format("D{0}.10", i)).Value);
                        zalO.PozycjeSzczegolowe.P_D[dRow].P_D11 = Convert.ToDecimal(pitO.GetField(String.Format("D{0}.11", i)).Value);
                        zalO.PozycjeSzczegolowe.P_D[dRow].P_D11Specified = true;

                        dRow++;
                    }
                }
                //z kilku pit-ów - E
                for (i = 1; i <= 5; i++)
                {
                    // All four E values are read before the test, so the field lookups run even
                    // for rows that end up skipped.
                    String e1 = pitO.GetField(String.Format("E{0}.1", i)).Value.ToString();
                    String e2 = pitO.GetField(String.Format("E{0}.2", i)).Value.ToString();
                    String e3 = pitO.GetField(String.Format("E{0}.3", i)).Value.ToString();
                    String e4 = pitO.GetField(String.Format("E{0}.4", i)).Value.ToString();
                    // An E row counts when E.1 is filled, or when E.2, E.3 and E.4 are all filled;
                    // if E.1 is filled, the other three are not exported.
                    if (!String.IsNullOrEmpty(e1) || (!String.IsNullOrEmpty(e2)
                        && !String.IsNullOrEmpty(e3) && !String.IsNullOrEmpty(e4)))
                    {

                        zalO.PozycjeSzczegolowe.P_E[eRow] = new Zalacznik_PIT_OPozycjeSzczegoloweP_E();

                        // For example, E.1 filled with E.2 to E.4 also filled exports only P_E1.
                        // E.1 empty with only E.2 and E.3 filled fails the test above and produces
                        // no row.
                        if (!String.IsNullOrEmpty(e1))
                        {
                            zalO.PozycjeSzczegolowe.P_E[eRow].P_E1 = e1;
                        }
                        else
                        {
                            if (!String.IsNullOrEmpty(e2))
                            {
                                zalO.PozycjeSzczegolowe.P_E[eRow].P_E2 = e2;
                            }
                            if (!String.IsNullOrEmpty(e3))
                            {
                                zalO.PozycjeSzczegolowe.P_E[eRow].P_E3 = e3;
                            }
                            if (!String.IsNullOrEmpty(e4))
                            {
                                // The date text goes through PitAdapter.GetDate and back out with
                                // ToShortDateString, so the exported format follows the current
                                // culture's short date pattern.
                                zalO.PozycjeSzczegolowe.P_E[eRow].P_E4 = Pity.eDek.PitAdapter.GetDate(e4).ToShortDateString();
                            }
                        }
                        // fieldName is reused for the month names below and for the E.6 group.
                        String fieldName = String.Format("E{0}.5", i);
                        // When E.5 is checked the row is sent as the whole year and the monthly
                        // boxes are ignored; otherwise each ticked month 1 to 12 sets P_E5_m. E.6
                        // works the same way.
                        if ((Boolean)pitO.GetField(fieldName).Value)
                        {
                            zalO.PozycjeSzczegolowe.P_E[eRow].P_E5 = "1";
                        }
                        else
                        {
                            int m;
                            for (m = 1; m <= 12; m++)
                            {
                                fieldName = String.Format("E{0}.5.{1}", i, m);
                                if ((Boolean)pitO.GetField(fieldName).Value)
                                {
                                    // SetBoolField is given the member name built from the month,
                                    // so month 3 of row 2 reads E2.5.3 and sets P_E5_3 on the
                                    // current E row.
                                    Pity.eDek.AdapterHelper.SetBoolField(zalO.PozycjeSzczegolowe.P_E[eRow], String.Format("P_E5_{0}", m));
                                }
                            }
                        }
                        fieldName = String.Format("E{0}.6", i);
                        if ((Boolean)pitO.GetField(fieldName).Value)
                        {
                            zalO.PozycjeSzczegolowe.P_E[eRow].P_E6 = "1";
                        }
                        else
                        {
                            int m;
                            for (m = 1; m <= 12; m++)
                            {
                                fieldName = String.Format("E{0}.6.{1}", i, m);
                                if ((Boolean)pitO.GetField(fieldName).Value)
                                {
                                    Pity.eDek.AdapterHelper.SetBoolField(zalO.PozycjeSzczegolowe.P_E[eRow], String.Format("P_E6_{0}", m));
                                }
                            }
                        }

                        // eRow advances only when a row was built, which keeps the E array packed
                        // as described for dRow.
                        eRow++;
                    }
                }
            }

            // The caller gets the whole attachment. P_D and P_E may contain null entries at the
            // end, one for every unused slot.
            return zalO;
        }
    }
}
