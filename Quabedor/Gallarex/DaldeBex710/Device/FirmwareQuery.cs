/*
 * Builds the "UV\r" command and recognizes a reply holding "DaldeBex" followed by a dotted
 * version, storing a normalized "DaldeBex x.y[.z]" string in the inherited _value. Origin returns
 * the identification given to the constructor, or null after the parameterless constructor.
 */
using System;
using Quabedor.Shared.Identification;
using System.Text.RegularExpressions;

namespace Quabedor.Gallarex.DaldeBex710.Device
{
  public class FirmwareQuery : Query
  {
    private IIdentification _origin;

    public FirmwareQuery() {}

    public FirmwareQuery(IIdentification origin)
    {
      _origin = origin;
    }

    #region Object Member

    public override string Command
    {
      get { return string.Format("UV\r"); }
    }

    public override bool Parse(string data)
    {
      // Only CRLF pairs are removed, so a version split across lines by CRLF still matches, while
      // a lone CR or LF stays in the text.
      string result = data.Replace("\r\n", "");
      // Accepts two to four dot-separated numbers, for example "DaldeBex 7.10.2"; the space after DaldeBex
      // is optional.
      Regex regex = new Regex(@"DaldeBex\s*(\d+\.\d+(?:\.\d+){0,2})");
      Match match = regex.Match(result);
      if (match.Success)
      {
        // Whatever whitespace came between is replaced by one space, so "DaldeBex7.10" is stored
        // as "DaldeBex 7.10".
        _value = "DaldeBex " + match.Groups[1].Value;
        return true;
      }
      return false;
    }

    #endregion

    public override IIdentification Origin
    {
      get { return _origin; }
    }
  }
}
