/*
 * Sends the firmware an IMMEDIATEON:? command carrying a chr$ expression and counts the query as
 * successful, setting _success, when the reply contains helloFP; Origin returns the constructor's
 * identification.
 */
using System;
using System.Text.RegularExpressions;

using Quabedor.Shared.Identification;

namespace Quabedor.Fensanor.FP860.Device
{
  /// <summary>
  /// Sends a hello to the firmware and checks its answer.
  /// </summary>
  public class HelloFPQuery: HelloQuery
  {
    #region private fields
    private IIdentification _origin = null;
    #endregion

    public HelloFPQuery( IIdentification origin )
    {
      _origin = origin;
    }

    #region query implementation
    public override string Command
    {
      get
      {
        return string.Format( "\nIMMEDIATEON:?{0}\n", GetHello() );
      }
    }

    private string GetHello()
    {
      return( "chr$(104) + chr$(101) + chr$(108) + chr$(108) + chr$(111) + chr$(70) + chr$(80)" );
    }

    public override bool Parse( string data )
    {
      // base.Parse runs first, but its return value is ignored; the result rests only on the
      // helloFP search, and a failed search leaves _success as it was.
      base.Parse( data );

      string cleanData = data.Replace( "\r\n", "" );
      Regex fpRegExp = new Regex("helloFP");
      Match fpMatch = fpRegExp.Match( cleanData );

      if( fpMatch.Success )
      {
        _success = true;
        return( true );
      }
      
      return( false );
    }
    #endregion

    #region IQuery Members

    public override IIdentification Origin
    {
      get { return( _origin ); }
    }

    #endregion
  }
}
