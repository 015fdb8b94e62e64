/*
 * Groups the printer's hardware option flags and derives print head figures from whichever head
 * flag reads as installed. Each option is an IParameter field behind a public property, and
 * reflection over those properties drives change wiring, change checks, reset, comparison and
 * copying, so a new IParameter property joins all of these without further code. The constructor
 * marks the 203 dpi head installed and the 300 dpi head not installed, then subscribes
 * param_Change to each parameter; Dispose removes that subscription. The string properties report
 * resolution, dot width and millimetre width of the installed head, checking the 203 dpi head
 * first.
 */
using System;
using System.Collections;
using System.Reflection;
using Quabedor.Delta.IPL1060.Shared;
using Quabedor.Delta.IPL1060.Parameter;

namespace Quabedor.Delta.IPL1060
{
    /// <summary>
    /// Summary description for Options.
    /// </summary>
    public class Options
    {
        /// <summary>
        /// Set by param_Change whenever any parameter raises Change and cleared by
        /// ResetChangedStatus; GetChangeStatus reads each parameter's own Changed flag instead.
        /// </summary>
        private bool _changed;

        private WiredHw _wiredhw = new WiredHw();
        private WirelessHw _wirelesshw = new WirelessHw();
        private RFIDHw _rfidhw = new RFIDHw();
        private ParallellHw _parallellhw = new ParallellHw();
        private PrintHead203dpiHw _printHead203dpiHw = new PrintHead203dpiHw();
        private PrintHead300dpiHw _printHead300dpiHw = new PrintHead300dpiHw();
        
        /// <summary>
        /// Creates the Options Wrapper Class with its options.
        /// </summary>
        public Options()
        {
            // Head values are set before InitParameter attaches param_Change, so these two
            // assignments reach no handler of this object.
            _printHead203dpiHw.FromString("True");
            _printHead300dpiHw.FromString("False");

            InitParameter();
        }

        /// <summary>
        /// Collects the current value of every public property that is an IParameter; each property
        /// getter runs here, the string head properties included, and those are dropped by the type
        /// test.
        /// </summary>
        private IParameter[] GetParameters()
        {
            ArrayList list = new ArrayList();
            foreach (PropertyInfo pi in this.GetType().GetProperties())
            {
                if (pi.GetValue(this, null) is IParameter)
                {
                    list.Add((IParameter)pi.GetValue(this, null));
                }
            }
            return (IParameter[])list.ToArray(typeof(IParameter));
        }

        /// <summary>
        /// Each call adds one more param_Change subscription per parameter, so calling it again
        /// after the constructor attaches the handler twice.
        /// </summary>
        public void InitParameter()
        {
            foreach (IParameter p in GetParameters())
            {
                p.Change += new ParameterEventHandler(this.param_Change);
            }
		}

        /// <summary>
        /// A newly built delegate still removes the earlier one because delegate removal matches on
        /// target and method.
        /// </summary>
        public void Dispose()
        {
            foreach (IParameter p in GetParameters())
            {
                p.Change -= new ParameterEventHandler(this.param_Change);
            }
        }

        public ParallellHw Parallell
        {
            get { return _parallellhw; }
        }

        public RFIDHw RFID
        {
            get { return _rfidhw; }
        }

        public WiredHw Wired
        {
            get { return _wiredhw; }
        }

        public WirelessHw Wiredless
        {
            get { return _wirelesshw; }
        }

        public PrintHead203dpiHw PrintHead203dpiHw
        {
            get { return _printHead203dpiHw; }
        }

        public PrintHead300dpiHw PrintHead300dpiHw
        {
            get { return _printHead300dpiHw; }
        }

        public PropertyInfo[] GetProperties()
        {
            return this.GetType().GetProperties();
        }

        /// <summary>
        /// Checks any of the changed status for all the options.
        /// returns true if the option parameter value has been changed from its
        /// last default out to the printer / saved file on disk.
        /// </summary>
        public bool GetChangeStatus()
        {
            foreach (IParameter p in GetParameters())
            {
                if (p.Changed) return true;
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

        /// <summary>
        /// Compares every IParameter property by its ToString text; the loop runs to the end rather
        /// than stopping at the first mismatch, and one differing value, such as Wired "True"
        /// against "False", leaves ret false.
        /// </summary>
        public bool Equals(object obj)
        {
            bool ret = true;

            // Only an Options instance is compared; any other type, null included, gives false.
            if (obj is Options)
            {
                foreach (PropertyInfo pi in this.GetProperties())
                {
                    if (pi.GetValue(this, null) is IParameter)
                    {
                        IParameter p1 = (IParameter)pi.GetValue(this, null);
                        // Reading the same PropertyInfo from obj works because the type test above
                        // guarantees obj is an Options.
                        IParameter p2 = (IParameter)pi.GetValue(obj, null);

                        if (!p1.ToString().Equals(p2.ToString()))
                        {
                            ret = false;
                        }
                    }
                }
            }
            else
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Copies by string round trip, so each target parameter takes the source's text through
        /// FromString; parameters must not be null.
        /// </summary>
        public void Copy(Options parameters)
        {
            foreach (PropertyInfo pi in this.GetProperties())
            {

                // Only IParameter properties are copied; string properties such as
                // PrintHeadWidth are skipped.
                if (pi.GetValue(this, null) is IParameter)
                {
                    IParameter p1 = (IParameter)pi.GetValue(this, null);
                    IParameter p2 = (IParameter)pi.GetValue(parameters, null);
                    p1.FromString(p2.ToString());
                }
            }
        }

        /// <summary>
        /// When both head flags read installed the 203 dpi head wins, giving "203"; with neither
        /// installed the result is the empty string.
        /// </summary>
        public string PrintHeadResolution
        {
            get
            {
                if (this._printHead203dpiHw.GetInstalled())
                {
					int t = _printHead203dpiHw.Resolution;
                    return t.ToString();
                }
                else if (this._printHead300dpiHw.GetInstalled())
                {
                    return _printHead300dpiHw.Resolution.ToString();
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Reports the head width in dots, "832" for the 203 dpi head or "1248" for the 300 dpi
        /// head, with the same precedence and empty fallback as PrintHeadResolution.
        /// </summary>
        public string PrintHeadWidth
        {
            get
            {
                if (this._printHead203dpiHw.GetInstalled())
                {
					int t = _printHead203dpiHw.Width;
                    return t.ToString();
                }
                else if (this._printHead300dpiHw.GetInstalled())
                {
                    return _printHead300dpiHw.Width.ToString();
                }
                else
                {
                    return "";
                }
            }
        }


        /// <summary>
        /// Converts dots to millimetres as width divided by dots per inch times 25.4, rounded to a
        /// whole number: 832 / 203 * 25.4 is about 104.1, so "104"; 1248 / 300 * 25.4 is 105.664,
        /// so "106".
        /// </summary>
        public string PrintHeadWidthMM
        {
            get
            {
                string ret;
                try
                {
                    if (this._printHead203dpiHw.GetInstalled())
                    {
                        int t = (int)System.Math.Round((double)(_printHead203dpiHw.Width) / (double)(_printHead203dpiHw.Resolution) * 25.4, 0);
                        ret = t.ToString();
                    }
                    else if (this._printHead300dpiHw.GetInstalled())
                    {
                        int t1 = (int)System.Math.Round((double)(_printHead300dpiHw.Width) / (double)(_printHead300dpiHw.Resolution) * 25.4, 0);
                        ret = t1.ToString();
                    }
                    else
                    {
                        ret = "";
                    }

                }
                catch
                {
                    // Any exception in the conversion yields the empty string, the same value as
                    // when no head is installed.
                    ret = "";
                }
                return ret;
            }

        }
    }
}
