/*
 * Identification query for the firmware version. It sends a fixed command and builds "IPL " plus
 * the second comma-separated field of the reply.
 */
using System;
using Quabedor.Shared.Identification;

namespace Quabedor.Delta.IPL1060.Shared
{
    public class FirmwareQuery : Query
    {
        IIdentification _origin;

        public FirmwareQuery(IIdentification origin)
        {
            _origin = origin;
        }   

        #region Query Members

        public override string Command
        {
            get
            {
                return "\x02\x1BM\x03";
            }
        }

        public override bool Parse(string data)
        {
            base.Parse(data);
            data = data.Replace("\r\n", "");
            // Needs at least two comma fields once CRLF pairs are removed. Otherwise it returns
            // false, and _value is not assigned here.
            if (data.Split(',').GetUpperBound(0) > 0 )
            {
                // A field longer than 10 characters is cut to its first 10 and trimmed, so
                // "a,1234567890123" gives "IPL 1234567890". A shorter field is used untrimmed, so
                // "a,10.6.0" gives "IPL 10.6.0".
                if (data.Split(',')[1].Length > 10)
                {
                    try
                    {
                        this._value = "IPL " + data.Split(',')[1].Substring(0, 10).Trim();
                        return true;
                    }
                    catch
                    {
                        // Any exception clears the value and makes Parse return false.
                        _value = "";
                        return false;
                    }
                }
                else
                {
                    this._value = "IPL " + data.Split(',')[1];
                    return true;
                }
            }
            return false;
        }

        public override Quabedor.Shared.Identification.IIdentification Origin
        {
            get { return _origin; }
        }

        #endregion
    }
}
