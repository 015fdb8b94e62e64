/*
 * Reads the firmware version from the printer's reply to its command. Parse takes the second
 * comma-separated field, keeps at most ten characters of it and prefixes "IPL ".
 */
using System;
using Quabedor.Communication;
using Quabedor.Shared;
using Quabedor.Shared.Identification;

namespace Quabedor.Fensanor.IPL2700.Shared
{
    public class FirmwareQuery : Query
    {
        private IIdentification _origin;

        public FirmwareQuery(IIdentification origin)
        {
            _origin = origin;
        }

        public override string Command { get { return "\x02\x1BM\x03"; } }

        public override bool Parse(string data)
        {
            base.Parse(data);
            data = data.Replace("\r\n", "");

            string ret = data;

            // Needs at least one comma. Without one it returns false and leaves _value unchanged.
            if (ret.Split(',').GetUpperBound(0) > 0)
            {
                // Example: for "A,2.70.0    extra" the field is 17 characters long, so its first
                // ten characters are trimmed to give "IPL 2.70.0". A shorter field is used whole
                // and untrimmed.
                if (ret.Split(',')[1].Length > 10)
                {
                    try
                    {
                        _value = "IPL " + ret.Split(',')[1].Substring(0, 10).Trim();
                        return true;
                    }
                    catch
                    {
                        _value = "";
                        return false;
                    }
                }
                else
                {
                    _value = "IPL " + ret.Split(',')[1]; return true;
                }
                   
            }
            else return false;
        }

        #region IIdentificationQuery Members

        public override IIdentification Origin
        {
            get { return _origin; }
        }
        #endregion
    }
}
