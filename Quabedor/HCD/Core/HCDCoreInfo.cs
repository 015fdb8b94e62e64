/*
 * Keeps one process-wide registry of HcdDevice objects keyed by string. Instance() creates it
 * lazily with double-checked locking on a volatile field, and callers then add, replace or look up
 * devices by key.
 */
using Quabedor.Shared;
using Quabedor.HCD.Core.Device;

namespace Quabedor.HCD.Core
{
	public class HCDCoreInfo
	{
		private static volatile HCDCoreInfo _instance = null;
		
		private System.Collections.SortedList _myDevices;

		static public HCDCoreInfo Instance()
		{
			if ( _instance == null )
			{
				lock ( typeof( HCDCoreInfo ) )
				{
				  if ( _instance == null )
				  {
				  	_instance = new HCDCoreInfo();
				  }
				}
			}
			return _instance;
		}

        private HCDCoreInfo()
		{
			_myDevices = new System.Collections.SortedList();
		}


		/// <summary>
		/// Returns true whenever the device is stored: a new non-empty key is added and an existing
		/// key has its device replaced. An empty key that is not yet present returns false, and a
		/// null key throws at key.Length.
		/// </summary>
		public bool addHcdDevice( string key, HcdDevice device )
		{
			if( key.Length > 0 && !_myDevices.ContainsKey(key) )
			{
				_myDevices.Add( key, device );
				return true;
			}

			if( _myDevices.ContainsKey(key) )
			{
				_myDevices.Remove( key );
				_myDevices.Add( key, device );
				return true;	
			}

			return false;	
		}

		public HcdDevice getHcdDevice( string key )
		{
			if( _myDevices.ContainsKey(key) ) 
			{
				// A missing key returns null rather than throwing.
				return (HcdDevice)_myDevices.GetByIndex( _myDevices.IndexOfKey( key ) );
			}

			return null;
		}

		public Icons Icons { get; set; }

	}
}
