/*
 * Grid field for a 26-digit account number, accepted only if it matches the pattern and passes a
 * mod-97 checksum.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;

namespace Pity
{
  public class PageNumerRachunkuField : PageGridField
  {
    public PageNumerRachunkuField()
      : base("^[0-9]{26}$")
    {
      this.m_type = Field.FieldType.Pesel;
    }

    public PageNumerRachunkuField(Document doc, RectangleF r, Page page)
      : base(doc, r, page, "^[0-9]{26}$")
    {
      this.m_type = Field.FieldType.Pesel;
    }

    /// <summary>
    /// The pattern check runs first, so CheckNumer always receives exactly 26 digits; failures are
    /// thrown as exceptions.
    /// </summary>
    protected override void Validate(string input)
    {
      Match match = this.m_regex.Match(input);
      if (!match.Success)
        throw new Exception("Wpisz numer rachunku");

      if (!CheckNumer(input))
      {
        throw new Exception("Wpisany numer rachunku jest nieprawidłowy");
      }
    }

    /// <summary>
    /// Appends four digits, moves the leading two to the end, and sums all 30 digits from the
    /// right, weighting them by powers of 10 modulo 97. The sum modulo 97 thus equals the remainder
    /// of the rearranged number, and 1 passes.
    /// </summary>
    private bool CheckNumer(string numer)
    {
      int[] wagi = {1, 10, 3, 30, 9, 90, 27, 76, 81, 34, 49, 5, 50, 15, 53, 45, 62,
      38, 89, 17, 73, 51, 25, 56, 75, 71, 31, 19, 93, 57};

      numer = numer + "2521";
      numer = numer.Substring(2) + numer.Substring(0, 2);

      int suma = 0;
      for (int i = 0; i < wagi.Length; i++)
      {
        suma = suma + int.Parse(new string(numer[29-i], 1)) * wagi[i];
      }

      return suma % 97 == 1;
    }
  }
}
