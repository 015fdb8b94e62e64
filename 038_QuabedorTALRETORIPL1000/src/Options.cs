/*
 * Groups a printer's six hardware option objects behind read-only properties and finds them by
 * reflection, so change tracking, comparison and copying all loop over every public property that
 * returns an IParameter. The constructor sets the default print-head state, then subscribes to
 * each option's Change event through InitParameter, and Dispose detaches those handlers again.
 * GetChangeStatus and ResetChangedStatus query or clear each option in turn. Equals and Copy move
 * values through each option's string form, and the print-head properties read from whichever head
 * reports itself installed, checking 203 dpi first.
 */
using System;
using System.Collections;
using System.Reflection;

using Quabedor.TALRETOR.IPL1000.Shared;

namespace Quabedor.TALRETOR.IPL1000
{
	public class Options
	{
		#region Private Data

		//*** Define if parameters has changed from ***
		//*** previously loaded file                 ***
		//------------------------------------------------
		private bool _changed = false;
		//------------------------------------------------

		//------------------------------------------------
		private Parameter.WiredHw _wiredhw = new Parameter.WiredHw();
		private Parameter.WirelessHw _wirelesshw = new Parameter.WirelessHw();
		private Parameter.RFIDHw _rfidhw = new Parameter.RFIDHw();
		private Parameter.ParallellHw _parallellhw = new Parameter.ParallellHw();
		/// <summary>
		/// Both head objects always exist. The installed state set in the constructor decides which
		/// one the print-head properties read.
		/// </summary>
		private Parameter.PrintHead203dpiHw _printHead203dpiHw = new Parameter.PrintHead203dpiHw();
		private Parameter.PrintHead300dpiHw _printHead300dpiHw = new Parameter.PrintHead300dpiHw();
		//------------------------------------------------

		#endregion

		#region Constructors

		public Options()
		{
			//*** Default Config on TALRETOR    ***
			//*** 203 installed   , 203 used ***
			//*** 300 not installed         ***
			_printHead203dpiHw.FromString(true.ToString());
			// bool.ToString yields "True" and "False", so each head's state is set through the
			// same string path that Copy uses.
			_printHead300dpiHw.FromString(false.ToString());

			// Handlers are attached only after the defaults are written, so any Change those
			// writes raise is not counted by param_Change.
			InitParameter();
		}

		#endregion

		#region Private Functions

		//------------------------------------------------------	
		private IParameter[] GetParameters()
		{
			ArrayList parameters = new ArrayList();
			// The parameterless GetProperties returns public instance and static properties in no
			// guaranteed order, so callers must not rely on the order of the returned options.
			PropertyInfo[] properties = this.GetType().GetProperties();
			foreach (PropertyInfo info in properties)
			{// Use reflection and only take IParameter types 

				// Every public property is read, and only values that are IParameter are kept. A
				// null value fails the is test and is skipped.
				if(info.GetValue(this, null) is IParameter)
				{
					parameters.Add((IParameter)info.GetValue(this, null));
				}
			}
			return (IParameter[])parameters.ToArray(typeof(IParameter));
		}
		//------------------------------------------------------	
		#endregion
		#region Public methods
		public void InitParameter()
		{
            // Every option reports into the same handler, so a change in any one of them sets the
            // shared _changed flag.
            foreach (IParameter param in GetParameters())
            {
                param.Change += new ParameterEventHandler(param_Change);
            }
		}	
		//------------------------------------------------------	
		public void Dispose()
		{
            foreach(IParameter param in GetParameters())
            {
                // A new delegate for the same method and target compares equal to the one added in
                // InitParameter, so this removes that subscription.
                param.Change -= new ParameterEventHandler(param_Change);
            }				
		}
		//------------------------------------------------------	
		#endregion

		#region Public Properties
		//------------------------------------------------------	
		public Parameter.ParallellHw Parallell { get { return _parallellhw; } }
		public Parameter.RFIDHw RFID { get { return _rfidhw; } }
		public Parameter.WiredHw Wired { get { return _wiredhw; } }
		public Parameter.WirelessHw Wiredless {get { return _wirelesshw; } }
		public Parameter.PrintHead203dpiHw PrintHead203dpiHw { get { return _printHead203dpiHw; } }
		public Parameter.PrintHead300dpiHw PrintHead300dpiHw { get { return _printHead300dpiHw; } }

		public PropertyInfo[] GetProperties()
		{
			return this.GetType().GetProperties();
		}
		
		//------------------------------------------------------	
		public bool GetChangeStatus()
		{//Return Changed Status for all sub components 			
            // Returns true at the first option whose own Changed flag is set. The _changed field
            // is not read here.
            foreach (IParameter param in GetParameters())
            {
                if (param.Changed)
                {
                    return true;
                }
            }
            return false;
		}	
		//------------------------------------------------------	
		public void ResetChangedStatus()
		{//Reset internal Changed status (in this class)
		 //Also Reset all sub-areas
			_changed = false;
            foreach (IParameter param in GetParameters())
            {
                // Each option is also asked to clear its own flag, not just this class's field.
                param.ResetChangedStatus();
            }
		}	
		#endregion	
		#region Events
		//------------------------------------------------------	
		void param_Change(object sender, ParameterEventArgs e)
		{
			bool changed = true;

			// Once set, the flag stays true. Only ResetChangedStatus sets it back to false.
			_changed = _changed || changed;
		}
		#endregion

		#region Can use this instead of comparing strings and/or Testing changed for individual lines...
		//***************************************************************************
		//***************************************************************************
		//***************************************************************************
		public bool Equals(object obj)
		{
			bool result = true;
			IParameter param1 = null;
			IParameter param2 = null;

			// An obj of any other type gives false without any of its properties being read.
			if(obj is Options)
			{//Only go down this path if same class
				//use custom GetProperties instead
				PropertyInfo[] properties = GetProperties();
				foreach (PropertyInfo info in properties)
				{// Use reflection and only take IParameter types 

					if(info.GetValue(this, null) is IParameter)
					{
						param1 = (IParameter)info.GetValue(this, null);
						param2 = (IParameter)info.GetValue(obj, null);
						// Options are compared by their string form. The loop does not stop at the
						// first difference, so every option is still read.
						if(!param1.ToString().Equals(param2.ToString()))
						{
							result = false;						
						}
					}
				}
			}
			else
			{
				result = false;
			}
			
			return result;
		}		
		//------------------------------------------------------	
		public void Copy(Parameters parameters)
		{
			IParameter param1 = null;
			IParameter param2 = null;

			//use custom GetProperties instead
			PropertyInfo[] properties = GetProperties();
			
			foreach (PropertyInfo info in properties)
			{// Use reflection and only take IParameter types 
				if(!(info.GetValue(this, null) is IParameter))
				{
					continue;
				}
				param1 = (IParameter)info.GetValue(this, null);
				param2 = (IParameter) info.GetValue(parameters, null);
				
				// Each value is carried over as text: the other set's option is turned into a
				// string with ToString and read into this set's option with FromString.
				param1.FromString(param2.ToString());				
			}
		}
		//------------------------------------------------------	
		//***************************************************************************
		//***************************************************************************
		//***************************************************************************
		public string PrintHeadResolution
		{//Return the present-in-unit printhead resolution
			get
			{
			    // The 203 dpi head is checked first, so if both report installed, its values win.
			    // With neither installed, the result is an empty string.
			    if (_printHead203dpiHw.GetInstalled())
			    {
			        return _printHead203dpiHw.Resolution.ToString();
			    }
			    if (_printHead300dpiHw.GetInstalled())
			    {
			        return _printHead300dpiHw.Resolution.ToString();
			    }
			    return "";
			}
		}
		//------------------------------------------------------	
		public string PrintHeadWidth
		{
			get
			{
			    // Same precedence as PrintHeadResolution. The head's Width value is returned as it
			    // stands.
			    if (_printHead203dpiHw.GetInstalled())
			    {
			        return _printHead203dpiHw.Width.ToString();
			    }
			    if (_printHead300dpiHw.GetInstalled())
			    {
			        return _printHead300dpiHw.Width.ToString();
			    }
			    return "";
			}
		}
		//------------------------------------------------------	
		public string PrintHeadWidthMM
		{
			get
			{
				string result;
                
					try
					{
					    if (_printHead203dpiHw.GetInstalled())
					    {
					        // Dots divided by dots per inch gives inches, and times 25.4 gives
					        // millimetres, rounded to whole units. For example, 832 dots at 203
					        // dpi is about 4.099 inches, or 104.1 mm, shown as "104".
					        result =
					            ((int)Math.Round((double)_printHead203dpiHw.Width/(double) _printHead203dpiHw.Resolution*25.4, 0))
					                .ToString();
					        return result;
					    }
					    if (_printHead300dpiHw.GetInstalled())
					    {
					        result =
					            ((int)Math.Round((double)_printHead300dpiHw.Width/(double) _printHead300dpiHw.Resolution*25.4, 0))
					                .ToString();
					        return result;
					    }
					    return "";
					}
					catch
					{
						// Any exception raised while reading or converting the head values yields
						// an empty string, the same as when no head is installed.
						return "";
					}             
			}
		}
		//------------------------------------------------------	
		#endregion
	}
}
