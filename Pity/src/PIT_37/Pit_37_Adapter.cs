/*
 * Builds a Deklaracja object graph from a Pity.Document and serializes it with the inherited
 * GetBuffer. Values are read from the document by position keys such as "5", "6.1" or "122":
 * checkboxes are cast to bool, amounts converted to decimal and counts to sbyte. Header and
 * personal data come from inherited helpers, and a second person is added only for some P_6
 * choices. Positions 39 to 121 are copied generically, the remaining ones are mapped one by one,
 * and child documents are attached last.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using PIT_36;
using PIT_36L;

namespace PIT_37
{
  public class Pit_37_Adapter : Pity.eDek.PitAdapter
  {
    /// <summary>
    /// Returns the serialized bytes; kwota is used only by GetDaneAutoryzujące, and docCount only
    /// decides whether attachments are looked up.
    /// </summary>
    public override byte[] SerializeDocument(Pity.Document doc, int docCount, decimal kwota)
    {
      Deklaracja deklaracja = new Deklaracja();
      deklaracja.Naglowek = new TNaglowek();
      deklaracja.Naglowek.KodFormularza = new TNaglowekKodFormularza();
      deklaracja.Naglowek.CelZlozenia = new TNaglowekCelZlozenia();
      deklaracja.Naglowek.CelZlozenia.Value = 1;
      deklaracja.Naglowek.KodUrzedu = GetUsCode(doc, "9");
      deklaracja.Naglowek.Rok = doc.GetField("5").Value.ToString();
      deklaracja.Naglowek.WariantFormularza = 14;
      
      DeklaracjaPodmiot1 podmiot1 = new DeklaracjaPodmiot1();
      deklaracja.Podmiot1 = podmiot1;
      podmiot1.OsobaFizyczna = GetIdentyfikatorOsobyFizycznej("Podatnik", doc);
      deklaracja.Podmiot1.AdresZamieszkania = GetOsobaFizycznaAdresZamieszkania("Podatnik", doc);
      deklaracja.PozycjeSzczegolowe = new PozycjeSzczegolowe();

      // The four checkboxes are tested in order, so if several are ticked the highest-numbered one
      // wins; if none is ticked, P_6 keeps its default.
      if ((bool)doc.GetField("6.1").Value)
        deklaracja.PozycjeSzczegolowe.P_6 = 1;
      if ((bool)doc.GetField("6.2").Value)
        deklaracja.PozycjeSzczegolowe.P_6 = 2;
      if ((bool)doc.GetField("6.3").Value)
        deklaracja.PozycjeSzczegolowe.P_6 = 3;
      if ((bool)doc.GetField("6.4").Value)
        deklaracja.PozycjeSzczegolowe.P_6 = 4;
      // Each Specified flag must be set with its value, otherwise XmlSerializer leaves the
      // optional element out.
      if ((bool)doc.GetField("7").Value)
      {
        deklaracja.PozycjeSzczegolowe.P_7 = 1;
        deklaracja.PozycjeSzczegolowe.P_7Specified = true;
      }
      if ((bool)doc.GetField("8").Value)
      {
        deklaracja.PozycjeSzczegolowe.P_8 = 1;
        deklaracja.PozycjeSzczegolowe.P_8Specified = true;
      }

      // The second person is filled in only when P_6 ended up as 2 or 3, so this depends on the
      // checkbox order above.
      if (deklaracja.PozycjeSzczegolowe.P_6 == 2 || deklaracja.PozycjeSzczegolowe.P_6 == 3)
      {
        DeklaracjaPodmiot2 podmiot2 = new DeklaracjaPodmiot2();
        deklaracja.Podmiot2 = podmiot2;
        podmiot2.OsobaFizyczna = GetIdentyfikatorOsobyFizycznej("Malzonek", doc);
        deklaracja.Podmiot2.AdresZamieszkania = GetOsobaFizycznaAdresZamieszkania("Malzonek", doc);
      }


      // Positions 39 through 121 inclusive, 83 in all, are passed by number to
      // AdapterHelper.SetField instead of being mapped here.
      for (int i = 39; i <= 121; i++)
      {
        Pity.eDek.AdapterHelper.SetField(doc, deklaracja.PozycjeSzczegolowe, i);
      }

      decimal d122 = Convert.ToDecimal(doc.GetField("122").Value);
      decimal d123 = Convert.ToDecimal(doc.GetField("123").Value);

      // P_122 and P_123 share one choice slot (ItemElementName plus Item); if both are positive,
      // P_123 is written second and wins, and if neither is, the slot stays unset.
      if (d122 > 0)
      {
        deklaracja.PozycjeSzczegolowe.ItemElementName = ItemChoiceType.P_122;
        deklaracja.PozycjeSzczegolowe.Item = d122;
      }

      if (d123 > 0)
      {
        deklaracja.PozycjeSzczegolowe.ItemElementName = ItemChoiceType.P_123;
        deklaracja.PozycjeSzczegolowe.Item = d123;
      }


      // Text positions are set only when non-empty, so blank ones stay null; position 125 also has
      // every space removed, e.g. "12 34" becomes "1234".
      string value = doc.GetField("124").Value.ToString();
      if (!string.IsNullOrEmpty(value))
        deklaracja.PozycjeSzczegolowe.P_124 = value;

      value = doc.GetField("125").Value.ToString();
      if (!string.IsNullOrEmpty(value))
        deklaracja.PozycjeSzczegolowe.P_125 = value.Replace(" ", "");

      // Assigned unconditionally, as is P_134 below, unlike the surrounding optional positions.
      deklaracja.PozycjeSzczegolowe.P_126 = Convert.ToDecimal(doc.GetField("126").Value);

      value = doc.GetField("127").Value.ToString();
      if (!string.IsNullOrEmpty(value))
        deklaracja.PozycjeSzczegolowe.P_127 = value;

      value = doc.GetField("128").Value.ToString();
      if (!string.IsNullOrEmpty(value))
        deklaracja.PozycjeSzczegolowe.P_128 = value;

      if ((bool)doc.GetField("129").Value)
      {
        deklaracja.PozycjeSzczegolowe.P_129 = 1;
        deklaracja.PozycjeSzczegolowe.P_129Specified = true;
      }
      // Convert.ToSByte throws OverflowException outside -128..127; a count of zero or less leaves
      // the element unspecified.
      sbyte count;
      count = Convert.ToSByte(doc.GetField("130").Value);
      if (count > 0)
      {
        deklaracja.PozycjeSzczegolowe.P_130 = count;
        deklaracja.PozycjeSzczegolowe.P_130Specified = true;
      }
      count = Convert.ToSByte(doc.GetField("131").Value);
      if (count > 0)
      {
        deklaracja.PozycjeSzczegolowe.P_131 = count;
        deklaracja.PozycjeSzczegolowe.P_131Specified = true;
      }
      count = Convert.ToSByte(doc.GetField("132").Value);
      if (count > 0)
      {
        deklaracja.PozycjeSzczegolowe.P_132 = count;
        deklaracja.PozycjeSzczegolowe.P_132Specified = true;
      }
      count = Convert.ToSByte(doc.GetField("133").Value);
      if (count > 0)
      {
        deklaracja.PozycjeSzczegolowe.P_133 = count;
        deklaracja.PozycjeSzczegolowe.P_133Specified = true;
      }

      deklaracja.PozycjeSzczegolowe.P_134 = doc.GetField("134").Value.ToString();

      // As with P_6, the second checkbox of each pair overrides the first when both are ticked.
      if ((bool)doc.GetField("135.1").Value)
      {
        deklaracja.PozycjeSzczegolowe.P_135 = 1;
        deklaracja.PozycjeSzczegolowe.P_135Specified = true;
      }

      if ((bool)doc.GetField("135.2").Value)
      {
        deklaracja.PozycjeSzczegolowe.P_135 = 2;
        deklaracja.PozycjeSzczegolowe.P_135Specified = true;
      }

      if ((bool)doc.GetField("136.1").Value)
      {
        deklaracja.PozycjeSzczegolowe.P_136 = 1;
        deklaracja.PozycjeSzczegolowe.P_136Specified = true;
      }

      if ((bool)doc.GetField("136.2").Value)
      {
        deklaracja.PozycjeSzczegolowe.P_136 = 2;
        deklaracja.PozycjeSzczegolowe.P_136Specified = true;
      }

      deklaracja.Pouczenie = DeklaracjaPouczenie.Wwypadkuniewpłaceniawobowiązującymterminiekwotyzpoz122lubwpłaceniajejwniepełnejwysokościniniejszezeznaniestanowipodstawędowystawieniatytułuwykonawczegozgodniezprzepisamiustawyzdnia17czerwca1966ropostępowaniuegzekucyjnymwadministracjiDzUz2005rNr229poz1954zpóźnzm;

      deklaracja.Oswiadczenie = DeklaracjaOswiadczenie.OświadczamżesąmiznaneprzepisyKodeksukarnegoskarbowegooodpowiedzialnościzapodaniedanychniezgodnychzrzeczywistościąWprzypadkuzaznaczeniawpoz6kwadratunr23albo4kwadratuwpoz7lubwpoz8oświadczamiżspełnionesąwarunkidoopodatkowaniamoichdochodówwwybranysposób;

      deklaracja.DaneAutoryzujace = GetDaneAutoryzujące(doc, kwota);

      // With docCount of 1 or less no attachment section is created; otherwise only the first
      // PIT-D and first PIT-2K child are used, while every PIT-O child goes to its adapter.
      if (docCount > 1)
      {
        deklaracja.Zalaczniki = new DeklaracjaZalaczniki();
        List<Pity.Document> children = Pity.Document.GetChildDocuments(doc, Pity.DocType.PIT_D_Document);
        if (children.Count > 0)
        {
          deklaracja.Zalaczniki.Zalacznik_PIT_D = Pit_D_Adapter.GetZalacznik_PIT_D(children[0]);
        }
        children = Pity.Document.GetChildDocuments(doc, Pity.DocType.PIT_2K_Document);
        if (children.Count > 0)
        {
          deklaracja.Zalaczniki.Zalacznik_PIT2K = Pit_2K_Adapter.GetZalacznik_PIT_2K(children[0]);
        }
        children = Pity.Document.GetChildDocuments(doc, Pity.DocType.PIT_O_Document);
        if (children.Count > 0)
        {
          deklaracja.Zalaczniki.Zalacznik_PIT_O = Pit_O_Adapter.GetZalacznik_PIT_O(children);
        }
      }


      return GetBuffer(deklaracja, typeof(Deklaracja));
    }
  }
}
