/*
 * Runs lsdev on the printer and takes the serial number from the CPU line of the listing into
 * _value; Origin returns the constructor's identification.
 */
using System;
using System.Text.RegularExpressions;

using Quabedor.Shared.Identification;

namespace Quabedor.Fensanor.FP860.Device
{
  public class IdQuery: Query
  {
    #region private fields
    private IIdentification _origin = null;
    #endregion

    public IdQuery( IIdentification origin )
    {
      _origin = origin;
    }

    #region query implementation
    public override string Command
    {
      get
      {
        return( string.Format( "run\"lsdev\"\n" ) );
      }
    }

    public override bool Parse( string data )
    {
      string cleanData = data.Replace( "\r\n", "" );
      // After CPU and a space, a run of digits and hyphens is skipped and the next token of word
      // characters or hyphens is captured; e.g. CPU 12-3 AB-45 gives AB-45.
      Regex fpRegExp = new Regex(@"CPU [\d-]+ (?<sn>[\w-]+)");
      Match fpMatch = fpRegExp.Match( cleanData );

      if( fpMatch.Success )
      {
        _value = fpMatch.Groups[ "sn" ].Value;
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
