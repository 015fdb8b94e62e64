/*
 * Event data carrying a data path and an id for a device data request, both starting as empty
 * strings rather than null.
 */
using System;

namespace Quabedor
{
    public class DeviceDataRequestEventArgs : EventArgs

    {
        string _dataPath = "";
        string _id = "";
             

        public string DataPath { 
            get
            {
                return this._dataPath;
            }

            // The setters accept any value unchecked, so null can still be assigned here and in
            // Id.
            set
            {
                _dataPath = value;
            }
        }

        public string Id
        {
            get
            {
                return _id;
            }

            set
            {
                _id = value;
            }
        }

    }
}
