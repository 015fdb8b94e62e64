/*
 * Asks the printer for its version with PRINT VERSION$(0), and Parse stores the Fingerprint
 * version from the reply in _value; Origin returns the identification given to the constructor.
 */
using System;
using System.Text.RegularExpressions;

using Quabedor.Shared.Identification;

namespace Quabedor.Fensanor.FP860.Device
{
  public class FirmwareQuery: Query
  {
    #region private fields
    private IIdentification _origin = null;
    #endregion

    public FirmwareQuery( IIdentification origin )
    {
      _origin = origin;
    }

    #region query implementation
    public override string Command
    {
      get
      {
        return( string.Format( "\nPRINT VERSION$(0)\n" ) );
      }
    }

    public override bool Parse( string data )
    {
      string cleanData = data.Replace( "\r\n", "" );
      // Whitespace after Fingerprint is optional, yet the stored value always uses one space; at
      // least two dotted numbers are required, and a fifth part is left off the value.
      Regex fpRegExp = new Regex( @"Fingerprint\s*(\d+\.\d+(?:\.\d+){0,2})" );
      Match fpMatch = fpRegExp.Match( cleanData );

      if( fpMatch.Success )
      {
        _value = "Fingerprint " + fpMatch.Groups[ 1 ].Value; //min 0 max 2 occurrences, e.g. 7.5.1.0
        return( true );
      }

      return( false );
    }
    #endregion

    #region IQuery Members
    public override IIdentification Origin
    {
      get { return _origin; }
    }
    #endregion

  }
}
