/*
 * Sends a version request to a printer and pulls a model name out of the reply. Command supplies
 * the text to send, and Parse stores the first name it finds for the query set that holds this
 * query.
 */
using System;
using Quabedor.Shared.Identification;
using System.Text.RegularExpressions;

namespace Quabedor.Fensanor.FP860.Device
{
    public class ModelQuery : Query
    {
      // Fields
      private IIdentification _origin = null;

      public ModelQuery(IIdentification origin)
      {
         this._origin = origin;
      }

      // Properties
      public override string Command
      {
         get
         {
            return String.Format("\nPRINT VERSION$(1)\n");
         }
      }

      // Methods
      public override bool Parse(string data)
      {
         // Only CRLF pairs are removed, so lone CR or LF characters stay. The match is
         // case-sensitive and keeps the first of the five names. When no name appears, the stored
         // value is left unchanged.
         string search = data.Replace("\r\n", "");

         Regex rx = new Regex("(?:PF2i)|(?:PF4i)|(?:PM4i)|(?:PX4i)|(?:PX6i)");
         Match match = rx.Match(search);
         if (match.Success)
         {
            this._value = match.Value;
            return true;
         }

         return false;
      }

      public override IIdentification Origin
      {
         get
         {
            return _origin;
         }
      }
   }
}
