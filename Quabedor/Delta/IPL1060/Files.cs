// Joined from 052_QuabedorFensanorIPL2700/src/Files.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using System.Reflection;
using Quabedor.Delta.IPL1060.Shared;
using Quabedor.Delta.IPL1060.Parameter;
using Quabedor.Delta.IPL1060.File;

namespace Quabedor.Delta.IPL1060
{
	/// <summary>
	/// Collection of firmware and files
	/// </summary>
	public class Files
	{
		bool _changed = false;
		
		/// <summary>
		/// Firmware file information
		/// </summary>
		FirmwareFile _firmware = new FirmwareFile();
		/// <summary>
		/// Only firmware and certificate report through Change events; the collections are polled
		/// in GetChangeStatus.
		/// </summary>
		RootCertificateFile _rootcertificatefile = new RootCertificateFile();
		/// <summary>
		/// The PAC file to install, a file name held like the certificate's
		/// </summary>
		RootCertificateFile _rootpacfile = new RootCertificateFile();

        Fonts _fonts = new Fonts();
        Formats _formats = new Formats();
        Images _images = new Images();

		public Files()
		{
			InitParameter();
		}

		/// <summary>
		/// Init all parameters
		/// </summary>
		/// Do not include Files, Fonts, Images, and Format in this loop
		/// as there are collections and needs to be handled seperated
		/// in the DeSerialize and Serialize
		public void InitParameter()
		{
			// Init
			_firmware.Change += new ParameterEventHandler(param_Change);
			_rootcertificatefile.Change += new ParameterEventHandler(param_Change);
			_rootpacfile.Change += new ParameterEventHandler(param_Change);

		}

		/// <summary>
		/// Unsubscribing with a new delegate works because delegate equality compares target and
		/// method.
		/// </summary>
		public void Dispose()
		{
			_firmware.Change -= new ParameterEventHandler(param_Change);
			_rootcertificatefile.Change -= new ParameterEventHandler(param_Change);
			_rootpacfile.Change -= new ParameterEventHandler(param_Change);
			_firmware = null;
			_rootcertificatefile = null;
			_rootpacfile = null;

            _fonts.Dispose();
            _fonts = null;
            _formats.Dispose();
            _formats = null;
            _images.Dispose();
            _images = null;
		}

		/// <summary>
		/// Serialize the files to an xml string
		/// </summary>
		public string Serialize()
		{
            HelpMethod hM = new HelpMethod();
            string outText = "";
            // Firmware and certificate go out through reflection on this object, then each
            // collection writes its own block.
            outText += hM.SerializeObject(this);
            outText += Fonts.Serialize();
            outText += Formats.Serialize();
            outText += Images.Serialize();
            return outText;

		}

		public void DeSerialize(string intext)
		{
            HelpMethod hM = new HelpMethod();
            hM.DeSerialize(this, intext);

            // The collections parse the same text as the reflected properties, so one file holds
            // all of them.
            Fonts.DeSerialize(intext);
            Formats.DeSerialize(intext);
            Images.DeSerialize(intext);
		}

		public string Diff(string intext)
		{
            string outText = "";
            HelpMethod hM = new HelpMethod();
            outText += hM.DiffObject(this, intext);
            outText += DiffFonts(intext);
            outText += DiffFormats(intext);
            outText += DiffImages(intext);
            return outText;
		}

		/// <summary>
		/// Fonts are matched by the string form of FontNumber; default fonts on either side are
		/// ignored entirely.
		/// </summary>
		public string DiffFonts(string intext)
		{
            HelpMethod hM = new HelpMethod();
            Quabedor.Delta.IPL1060.File.Fonts fileFonts = new Quabedor.Delta.IPL1060.File.Fonts();
            bool found = false;

            string outText = "<" + this.Fonts.GetType().Name + ">\r\n";

            fileFonts.DeSerialize(intext);

            // First pass: fonts in the file. An equal match writes nothing, a differing match
            // writes both sides, and no match writes an empty PrinterDiff.
            foreach (Quabedor.Delta.IPL1060.File.Font f in fileFonts)
            {
                if(f.DefaultFont==false)
                {
                    found = false;
                    foreach (Quabedor.Delta.IPL1060.File.Font pf in Fonts)
                    {
                        // If two printer fonts share a number, each differing one adds its own
                        // diff pair.
                        if(pf.DefaultFont==false  && pf.FontNumber.ToString().Equals(f.FontNumber.ToString()))
                        {
                            found = true;
                            string fVal = hM.SerializeObject(f);
                            string pVal = hM.SerializeObject(pf);
                            if (!fVal.Equals(pVal))
                            {
                                outText += "<PrinterDiff>\r\n";
                                outText += hM.SerializeObject(pf);
                                outText += "</PrinterDiff>\r\n";
                                outText += "<FileDiff>\r\n";
                                outText += hM.SerializeObject(f);
                                outText += "</FileDiff>\r\n";
                            }
                            
                        }
                    }
                    if (found == false)
                    {
                        outText += "<PrinterDiff>\r\n";
                        outText += "</PrinterDiff>\r\n";
                        outText += "<FileDiff>\r\n";
                        outText += hM.SerializeObject(f);
                        outText += "</FileDiff>\r\n";
                    }
                    found = false;
                }                
            }

            // Second pass: printer fonts with no file counterpart get an empty FileDiff; matches
            // were already handled above.
            foreach (Quabedor.Delta.IPL1060.File.Font pf in Fonts)
            {
                if(pf.DefaultFont == false)
                {
                    found = false;
                    foreach (Quabedor.Delta.IPL1060.File.Font f in fileFonts)
                    {
                        if (f.DefaultFont == false && pf.FontNumber.ToString().Equals(f.FontNumber.ToString()))
                        {
                            found = true;
                        }
                    }
                    if (found == false)
                    {
                        outText += "<PrinterDiff>\r\n";
                        outText += hM.SerializeObject(pf);
                        outText += "</PrinterDiff>\r\n";
                        outText += "<FileDiff>\r\n";
                        outText += "</FileDiff>\r\n";
                    }
                    found = false;
                }
            }

            return outText + "</" + this.Fonts.GetType().Name + ">\r\n"; 

		}

		/// <summary>
		/// Same two-pass comparison as DiffFonts, keyed by FormatNumber, but every format takes
		/// part because there is no default flag.
		/// </summary>
		public string DiffFormats(string intext)
		{
            HelpMethod hM = new HelpMethod();
            Quabedor.Delta.IPL1060.File.Formats fileFormats = new Quabedor.Delta.IPL1060.File.Formats();
            bool found = false;

            string outText = "<" + this.Formats.GetType().Name + ">\r\n";

            fileFormats.DeSerialize(intext);

            foreach (Quabedor.Delta.IPL1060.File.Format f in fileFormats)
            {
                found = false;
                foreach (Quabedor.Delta.IPL1060.File.Format pf in Formats)
                {
                    if (pf.FormatNumber.ToString().Equals(f.FormatNumber.ToString()))
                    {
                        found = true;
                        string fVal = hM.SerializeObject(f);
                        string pVal = hM.SerializeObject(pf);
                        if (!fVal.Equals(pVal))
                        {
                            outText += "<PrinterDiff>\r\n";
                            outText += hM.SerializeObject(pf);
                            outText += "</PrinterDiff>\r\n";
                            outText += "<FileDiff>\r\n";
                            outText += hM.SerializeObject(f);
                            outText += "</FileDiff>\r\n";
                        }
                    }
                }
                if (found == false)
                {
                    outText += "<PrinterDiff>\r\n";
                    outText += "</PrinterDiff>\r\n";
                    outText += "<FileDiff>\r\n";
                    outText += hM.SerializeObject(f);
                    outText += "</FileDiff>\r\n";
                }
                found = false;
            }

            foreach (Quabedor.Delta.IPL1060.File.Format pf in Formats)
            {
                found = false;
                foreach (Quabedor.Delta.IPL1060.File.Format f in fileFormats)
                {
                    if (pf.FormatNumber.ToString().Equals(f.FormatNumber.ToString()))
                    {
                        found = true;
                    }
                }
                if (found == false)
                {
                    outText += "<PrinterDiff>\r\n";
                    outText += hM.SerializeObject(pf);
                    outText += "</PrinterDiff>\r\n";
                    outText += "<FileDiff>\r\n";
                    outText += "</FileDiff>\r\n";
                }
                found = false;
            }

            return outText + "</" + this.Formats.GetType().Name + ">\r\n"; 
		}

		/// <summary>
		/// Same two-pass comparison keyed by ImageNumber, with all images included.
		/// </summary>
		public string DiffImages(string intext)
		{
            HelpMethod hM = new HelpMethod();
            Quabedor.Delta.IPL1060.File.Images fileImages = new Quabedor.Delta.IPL1060.File.Images();
            bool found = false;

            string outText = "<" + this.Images.GetType().Name + ">\r\n";

            fileImages.DeSerialize(intext);

            foreach (Quabedor.Delta.IPL1060.File.Image f in fileImages)
            {
                found = false;
                foreach (Quabedor.Delta.IPL1060.File.Image pf in Images)
                {
                    if (pf.ImageNumber.ToString().Equals(f.ImageNumber.ToString()))
                    {
                        found = true;
                        string fVal = hM.SerializeObject(f);
                        string pVal = hM.SerializeObject(pf);
                        if (!fVal.Equals(pVal))
                        {
                            outText += "<PrinterDiff>\r\n";
                            outText += hM.SerializeObject(pf);
                            outText += "</PrinterDiff>\r\n";
                            outText += "<FileDiff>\r\n";
                            outText += hM.SerializeObject(f);
                            outText += "</FileDiff>\r\n";
                        }
                    }
                }
                if (found == false)
                {
                    outText += "<PrinterDiff>\r\n";
                    outText += "</PrinterDiff>\r\n";
                    outText += "<FileDiff>\r\n";
                    outText += hM.SerializeObject(f);
                    outText += "</FileDiff>\r\n";
                }
                found = false;
            }

            foreach (Quabedor.Delta.IPL1060.File.Image pf in Images)
            {
                found = false;
                foreach (Quabedor.Delta.IPL1060.File.Image f in fileImages)
                {
                    if (pf.ImageNumber.ToString().Equals(f.ImageNumber.ToString()))
                    {
                        found = true;
                    }
                }
                if (found == false)
                {
                    outText += "<PrinterDiff>\r\n";
                    outText += hM.SerializeObject(pf);
                    outText += "</PrinterDiff>\r\n";
                    outText += "<FileDiff>\r\n";
                    outText += "</FileDiff>\r\n";
                }
                found = false;
            }

            return outText + "</" + this.Images.GetType().Name + ">\r\n"; 
		}

		public FirmwareFile Firmware
		{
			get { return _firmware; }
		}

		public RootCertificateFile RootCertificate
		{
			get { return _rootcertificatefile; }
		}

		public RootCertificateFile RootPAC
		{
			get { return _rootpacfile; }
		}

		public Fonts Fonts
		{
			get { return _fonts; }
		}

		public Formats Formats
		{
			get { return _formats; }
		}

		public Images Images
		{
			get { return _images; }
		}

		/// <summary>
		/// Shortcut for reflection of all public properties of this object
		/// </summary>
		/// <returns>Array of public properties</returns>
		public PropertyInfo[] GetProperties()
		{
			return this.GetType().GetProperties();
		}

		/// <summary>
		/// Determines if any of the parameters in this class changed
		/// </summary>
		/// <returns>True if any parameter changed, false if not</returns>
		public bool GetChangeStatus()
		{
            // Recomputed on every call, so a flag set earlier by param_Change is overwritten by
            // the current child states.
            _changed = RootCertificate.Changed | RootPAC.Changed | Firmware.Changed | _fonts.GetChangeStatus() | _images.GetChangeStatus() | _formats.GetChangeStatus();
			return _changed;
		}

		/// <summary>
		/// Resets the changed status for all properties in this object
		/// </summary>
		public void ResetChangedStatus()
		{
			_changed = false;
			_fonts.ResetChangedStatus();
			_images.ResetChangedStatus();
			_formats.ResetChangedStatus();
			Firmware.ResetChangedStatus();
			RootCertificate.ResetChangedStatus();
			RootPAC.ResetChangedStatus();
		}


		/// <summary>
		/// Event handler for the Change event of the parameters
		/// This is how this object gets informed about a change 
		/// to set the general change status property of this object
		/// </summary>
		/// <param name="sender">The object that fired the event</param>
		/// <param name="e">Eventargs</param>
		void param_Change(object sender, ParameterEventArgs e)
		{
			this._changed = true;
		}
	}
}
