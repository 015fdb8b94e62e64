/*
 * Groups six hardware parameters (wired, wireless, RFID, parallel and two print heads) and exposes
 * each as a read-only property. GetParameters finds them by reflection, taking every public
 * property whose value implements IParameter, so a new parameter property joins change tracking,
 * comparison and copying without further code. The constructor marks the 203 dpi head installed
 * and the 300 dpi head not, then subscribes param_Change to every parameter; Dispose removes those
 * subscriptions. Derived print head values read whichever head is installed, checking the 203 dpi
 * head first.
 */
using System;
using System.Collections;
using System.Xml.XPath;
using System.Reflection;
using Quabedor.Fensanor.IPL2700.Shared;
using Quabedor.Fensanor.IPL2700.File;

namespace Quabedor.Fensanor.IPL2700
{
	/// <summary>
	/// Specifies the parameters class.
	/// </summary>
	public class Options
	{
		/// <summary>
		/// Set by any parameter's Change event and cleared only by ResetChangedStatus.
		/// </summary>
		private bool _changed = false;

        private Parameter.WiredHw _wiredhw = new Parameter.WiredHw();
        private Parameter.WirelessHw _wirelesshw = new Parameter.WirelessHw();
        private Parameter.RFIDHw _rfidhw = new Parameter.RFIDHw();
        private Parameter.ParallellHw _parallellhw = new Parameter.ParallellHw();
		private Parameter.PrintHead203dpiHw _printHead203dpiHw = new Parameter.PrintHead203dpiHw();
        private Parameter.PrintHead300dpiHw _printHead300dpiHw = new Parameter.PrintHead300dpiHw();

		/// <summary>
		/// Initialises a new instance of the parameters class.
		/// </summary>
		public Options()
		{
            // Runs before InitParameter attaches param_Change, so these initial settings cannot
            // set _changed.
            _printHead203dpiHw.FromString("True");
            _printHead300dpiHw.FromString("False");
            InitParameter();
        }
		
		private IParameter[] GetParameters()
		{
			ArrayList list = new ArrayList();
			foreach(PropertyInfo p in GetType().GetProperties())
			{
				// String properties such as PrintHeadWidth fail this test and are skipped.
				if (p.GetValue(this, null) is IParameter)
					list.Add((IParameter) p.GetValue(this, null));
			}
			return (IParameter[]) list.ToArray(typeof(IParameter));
		}

        public void InitParameter()
        {
            foreach (IParameter p in GetParameters())
            {
                p.Change += new ParameterEventHandler(param_Change);
            }
        }

        /// <summary>
        /// Dispose the parameter.
        /// </summary>
        public void Dispose()
        {
            foreach (IParameter p in GetParameters())
            {
                // Removing a freshly created delegate works because delegates with the same target
                // and method compare equal.
                p.Change -= new ParameterEventHandler(param_Change);
            }
        }
        
        public Quabedor.Fensanor.IPL2700.Parameter.ParallellHw Parallell
        {
            get
            {
                return _parallellhw;
            }
        }

        public Quabedor.Fensanor.IPL2700.Parameter.RFIDHw RFID
        {
            get
            {
                return _rfidhw;
            }
        }
        public Quabedor.Fensanor.IPL2700.Parameter.WiredHw Wired
        {
            get
            {
                return _wiredhw;
            }
        }

        public Quabedor.Fensanor.IPL2700.Parameter.WirelessHw Wiredless
        {
            get
            {
                return _wirelesshw;
            }
        }

		public Quabedor.Fensanor.IPL2700.Parameter.PrintHead203dpiHw PrintHead203dpiHw
		{
			get
			{
				return _printHead203dpiHw;
			}
		}

		public Quabedor.Fensanor.IPL2700.Parameter.PrintHead300dpiHw PrintHead300dpiHw
		{
			get
			{
				return _printHead300dpiHw;
			}
		}

		public string PrintHeadResolution
		{
			get
			{
				// The 203 dpi head takes precedence when both are installed; with neither
				// installed the result is empty.
				if (_printHead203dpiHw.GetInstalled())
				{
					int resolution = _printHead203dpiHw.Resolution;
					return resolution.ToString();
				}
				else if (_printHead300dpiHw.GetInstalled())
				{
					return _printHead300dpiHw.Resolution.ToString();
				}
				else
					return "";
			}
		}

		public string PrintHeadWidth
		{
			get
			{
				if (_printHead203dpiHw.GetInstalled())
				{
					int width = _printHead203dpiHw.Width;
					return width.ToString();
				}
				else if (_printHead300dpiHw.GetInstalled())
				{
					return _printHead300dpiHw.Width.ToString();
				}
				else
					return "";
			}
		}

		public string PrintHeadWidthMM
		{
			get
			{
				string retstring;
				try {
					if (_printHead203dpiHw.GetInstalled())
					{
						// 832 / 203 * 25.4 is about 104.1, rounded to 104; the 300 dpi head gives
						// 1248 / 300 * 25.4, about 105.7, rounded to 106.
						int width = (int) Math.Round(((double) _printHead203dpiHw.Width/_printHead203dpiHw.Resolution * 25.4),0);
						retstring = width.ToString();
					}
					else if (_printHead300dpiHw.GetInstalled())
					{
						retstring = ((int) Math.Round(((double) _printHead300dpiHw.Width/_printHead300dpiHw.Resolution * 25.4),0)).ToString();
					}
					else
						retstring ="";
				}
				catch {
					// Any exception while computing yields an empty string rather than
					// propagating.
					retstring ="";
				}
				return retstring;
			}
		}

		public PropertyInfo[] GetProperties()
		{
			return GetType().GetProperties();
		}

		public bool GetChangeStatus()
		{
			foreach(IParameter p in GetParameters())
			{
				// True as soon as one parameter reports Changed; this reads the parameters, not
				// _changed.
				if (p.Changed)
					return true;
			}
			return false;
		}
        
		public void ResetChangedStatus()
		{
			_changed = false;
            foreach (IParameter p in GetParameters())
			{
				p.ResetChangedStatus();
			}
		}

		private void param_Change(object sender, ParameterEventArgs e)
		{
			_changed = true;
		}

		public bool Equals(object obj)
		{
			bool retStatus = true;
			if (obj is Options)
			{
				IParameter param1,param2;
				foreach(PropertyInfo p in GetProperties())
				{
					if (!(p.GetValue(this, null) is IParameter))
						continue;
					param1 = (IParameter) p.GetValue(this, null);
					param2 = (IParameter) p.GetValue(obj, null);
					// Parameters are compared by their string form, and the loop goes on after a
					// mismatch, so the result is false if any pair differs.
					if (!param1.ToString().Equals(param2.ToString()))
						retStatus = false;
				}
			}
			else
			{
				retStatus = false;
			}
			return retStatus;
		}

		public void Copy(Options parameters)
		{
			IParameter param1,param2;
			foreach(PropertyInfo p in GetProperties())
			{
				if (!(p.GetValue(this, null) is IParameter))
					continue;
				param1 = (IParameter) p.GetValue(this, null);
				param2 = (IParameter) p.GetValue(parameters, null);
				// Each value travels as text from the other instance's matching property into this
				// one through FromString.
				param1.FromString(param2.ToString());
			}
		}
	}
}
