/*
 * Holds the printer's firmware file, its root certificate and its font, format and image
 * collections, and gives them one change flag, one XML form and one diff report. The firmware and
 * certificate raise Change events that set the flag, while GetChangeStatus recomputes the flag
 * from all five parts. Serialize and DeSerialize handle this object's own properties through
 * HelpMethod and then each collection in the order fonts, formats, images. Diff uses three
 * near-identical routines that match entries by number in both directions. Dispose unhooks the
 * events and sets every part to null, after which the properties return null.
 */
using System;
using System.Reflection;
using Quabedor.TALRETOR.IPL1000.File;
using Quabedor.TALRETOR.IPL1000.Shared;
using Quabedor.TALRETOR.IPL1000.Parameter;

namespace Quabedor.TALRETOR.IPL1000
{
    public class Files
	{
        /// <summary>
        /// param_Change sets this when the firmware or certificate raises Change, and
        /// GetChangeStatus overwrites it.
        /// </summary>
        private bool _changed = false;

		private FirmwareFile _firmware= new FirmwareFile();
        private RootCertificateFile _rootcertificatefile = new RootCertificateFile();
        private Fonts _fonts = new Fonts();
        private Formats _formats = new Formats();
        private Images _images = new Images();

        public Files()
        {
            this.InitParameter();
        }

        /// <summary>
        /// Nothing guards this public method, so a second call adds a second handler to each event.
        /// Because the handler only ORs in true, the resulting flag is the same.
        /// </summary>
        public void InitParameter()
        {
            _firmware.Change += new ParameterEventHandler(param_Change);
            _rootcertificatefile.Change += new ParameterEventHandler(param_Change);

        }

        public void Dispose()
        {
            // Removing with a new delegate works because .NET compares delegates by target and
            // method, so these match the handlers added in InitParameter.
            _firmware.Change -= new ParameterEventHandler(param_Change);
            _rootcertificatefile.Change -= new ParameterEventHandler(param_Change);

            // Unlike Config, nothing here recreates the parts, so every property returns null
            // after Dispose.
            _firmware = null;
            _rootcertificatefile = null;

            _fonts.Dispose();
            _fonts = null;

            _formats.Dispose();
            _formats = null;

            _images.Dispose();
            _images= null;

        }
        

		/// <summary>
		/// Returns the text instead of writing it, and Config.Serialize places it inside
		/// PrinterConfig after the Parameters.
		/// </summary>
		public String Serialize()
        {
            HelpMethod tool = new HelpMethod();
            
            String output = "";
            output += tool.SerializeObject(this);

            output += this.Fonts.Serialize();
            output += this.Formats.Serialize();
            output += this.Images.Serialize();
            
            return output;
        }

		/// <summary>
		/// Every collection receives the whole text, not a section of it.
		/// </summary>
		public void DeSerialize(String intext)
        {
            HelpMethod tool = new HelpMethod();
			tool.DeSerialize(this, intext);

            this.Fonts.DeSerialize(intext);
            this.Formats.DeSerialize(intext);
            this.Images.DeSerialize(intext);
        }


        /// <summary>
        /// The output is this object's own diff followed by one element per collection, named after
        /// the collection type, such as &lt;Fonts&gt;…&lt;/Fonts&gt;.
        /// </summary>
        public String Diff(String intext)
        {
			String output = "";

            HelpMethod tool = new HelpMethod();

			output += tool.DiffObject(this, intext);

			output += this.DiffFonts(intext);
			output += this.DiffFormats(intext);
			output += this.DiffImages(intext);
			
			return output;
        }


        /// <summary>
        /// Loads the file's fonts into a separate Fonts instance so the device's collection stays
        /// untouched, then compares in two passes. The first pass walks the file fonts and the
        /// second walks the device fonts, and default fonts are skipped on both sides. Example: the
        /// file has fonts 3 and 5, the device has 5 and 7, and font 5 is equal in both. The first
        /// pass writes an empty PrinterDiff with font 3 in FileDiff. The second pass writes font 7
        /// in PrinterDiff with an empty FileDiff. Font 5 writes nothing.
        /// </summary>
        public String DiffFonts(String intext)
        {
            HelpMethod tool = new HelpMethod();
            Fonts tempFonts = new Fonts();
            Boolean isFound = false;
            String output = "<" + this.Fonts.GetType().Name + ">\r\n";

            tempFonts.DeSerialize(intext);

            // Compare to Printer
            foreach (Font tempFont in tempFonts)
            {
                if (!tempFont.DefaultFont)
                {
                    isFound = false;
                    foreach (Font trueFont in this.Fonts)
                    {
                        if (!trueFont.DefaultFont)
                        {
                            // Numbers are matched by their ToString text. Matched entries count as
                            // equal only when their full serialized forms are equal, so any
                            // property difference produces a PrinterDiff/FileDiff pair.
                            if (trueFont.FontNumber.ToString().Equals(tempFont.FontNumber.ToString()))
                            {
                                isFound = true;

                                String tempFontStr, trueFontStr;
                                tempFontStr = tool.SerializeObject(tempFont);
                                trueFontStr = tool.SerializeObject(trueFont);

                                if (!tempFontStr.Equals(trueFontStr))
                                {
                                    output += "<PrinterDiff>\r\n";
                                    output += tool.SerializeObject(trueFont);
                                    output += "</PrinterDiff>\r\n";
                                    output += "<FileDiff>\r\n";
                                    output += tool.SerializeObject(tempFont);
                                    output += "</FileDiff>\r\n";
                                }
                            }
                        }
                    }
                    // A file font with no device font of the same number gets an empty
                    // PrinterDiff.
                    if (!isFound)
                    {
                        output += "<PrinterDiff>\r\n";
                        output += "</PrinterDiff>\r\n";
                        output += "<FileDiff>\r\n";
                        output += tool.SerializeObject(tempFont);
                        output += "</FileDiff>\r\n";
                    }
                    isFound = false;
                }
            }
            // Compare to File
            foreach (Font trueFont in this.Fonts)
            {
                if (!trueFont.DefaultFont)
                {
                    isFound = false;
                    foreach (Font tempFont in tempFonts)
                    {
                        if (!tempFont.DefaultFont)
                        {
                            // This pass only checks presence, because matched fonts that differ
                            // were already written in the first pass and must not be reported
                            // twice.
                            if (trueFont.FontNumber.ToString().Equals(tempFont.FontNumber.ToString()))
                            {
                                isFound = true;
                            }
                        }
                    }

                    if (!isFound)
                    {
                        output += "<PrinterDiff>\r\n";
                        output += tool.SerializeObject(trueFont);
                        output += "</PrinterDiff>\r\n";
                        output += "<FileDiff>\r\n";
                        output += "</FileDiff>\r\n";
                    }
                    isFound = false;
                }
            }


			output += "</" + this.Fonts.GetType().Name + ">\r\n";
			return output;
        }


        /// <summary>
        /// Uses the same two-pass comparison as DiffFonts, keyed on FormatNumber, except that no
        /// formats are skipped, since there is no default check here.
        /// </summary>
        public String DiffFormats(String intext)
        {
            HelpMethod tool = new HelpMethod();
            Formats tempFormats = new Formats();
            Boolean isFound = false;
            String output = "<" + this.Formats.GetType().Name + ">\r\n";

            tempFormats.DeSerialize(intext);

			// Compare to Printer
			foreach (Format tempFormat in tempFormats)
			{
				isFound = false;
				foreach (Format trueFormat in this.Formats)
				{
					if (trueFormat.FormatNumber.ToString().Equals(tempFormat.FormatNumber.ToString()))
					{
						isFound = true;

						String tempFormatStr, trueFormatStr;
						tempFormatStr = tool.SerializeObject(tempFormat);
						trueFormatStr = tool.SerializeObject(trueFormat);

						if (!tempFormatStr.Equals(trueFormatStr))
						{
							output += "<PrinterDiff>\r\n";
							output += tool.SerializeObject(trueFormat);
							output += "</PrinterDiff>\r\n";
							output += "<FileDiff>\r\n";
							output += tool.SerializeObject(tempFormat);
							output += "</FileDiff>\r\n";
						}
					}
				}
				if (!isFound)
				{
					output += "<PrinterDiff>\r\n";
					output += "</PrinterDiff>\r\n";
					output += "<FileDiff>\r\n";
					output += tool.SerializeObject(tempFormat);
					output += "</FileDiff>\r\n";
				}
				isFound = false;
			}
			// Compare to File
			foreach (Format trueFormat in this.Formats)
			{
				isFound = false;
				foreach (Format tempFormat in tempFormats)
				{
					if (trueFormat.FormatNumber.ToString().Equals(tempFormat.FormatNumber.ToString()))
					{
						isFound = true;
					}
				}

				if (!isFound)
				{
					output += "<PrinterDiff>\r\n";
					output += tool.SerializeObject(trueFormat);
					output += "</PrinterDiff>\r\n";
					output += "<FileDiff>\r\n";
					output += "</FileDiff>\r\n";
				}
				isFound = false;
			}


			output += "</" + this.Formats.GetType().Name + ">\r\n";
			return output;
        }

        /// <summary>
        /// Uses the same two-pass comparison as DiffFormats, keyed on ImageNumber, and includes
        /// every image.
        /// </summary>
        public String DiffImages(String intext)
        {
			HelpMethod tool = new HelpMethod();
			Images tempImages = new Images();
			Boolean isFound = false;
			String output = "<" + this.Images.GetType().Name + ">\r\n";

            tempImages.DeSerialize(intext);
            
			// Compare to Printer
			foreach (Image tempImage in tempImages)
			{
				isFound = false;
				foreach (Image trueImage in this.Images)
				{
					if (trueImage.ImageNumber.ToString().Equals(tempImage.ImageNumber.ToString()))
					{
						isFound = true;

						String tempImageStr, trueImageStr;
						tempImageStr = tool.SerializeObject(tempImage);
						trueImageStr = tool.SerializeObject(trueImage);

						if (!tempImageStr.Equals(trueImageStr))
						{
							output += "<PrinterDiff>\r\n";
							output += tool.SerializeObject(trueImage);
							output += "</PrinterDiff>\r\n";
							output += "<FileDiff>\r\n";
							output += tool.SerializeObject(tempImage);
							output += "</FileDiff>\r\n";
						}
					}
				}
				if (!isFound)
				{
					output += "<PrinterDiff>\r\n";
					output += "</PrinterDiff>\r\n";
					output += "<FileDiff>\r\n";
					output += tool.SerializeObject(tempImage);
					output += "</FileDiff>\r\n";
				}
				isFound = false;
			}
			// Compare to File
			foreach (Image trueImage in this.Images)
			{
				isFound = false;
				foreach (Image tempImage in tempImages)
				{
					if (trueImage.ImageNumber.ToString().Equals(tempImage.ImageNumber.ToString()))
					{
						isFound = true;
					}
				}

				if (!isFound)
				{
					output += "<PrinterDiff>\r\n";
					output += tool.SerializeObject(trueImage);
					output += "</PrinterDiff>\r\n";
					output += "<FileDiff>\r\n";
					output += "</FileDiff>\r\n";
				}
				isFound = false;
			}


			output += "</" + this.Images.GetType().Name + ">\r\n";
			return output;
        }


        public FirmwareFile Firmware
        {
            get { return _firmware; }
        }

        public RootCertificateFile RootCertificate
        {
            get { return _rootcertificatefile; }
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
        /// Returns the public properties of the runtime type through reflection.
        /// </summary>
        public PropertyInfo[] GetProperties()
        {
            return this.GetType().GetProperties();
        }

        public Boolean GetChangeStatus()
        {
            // The non-short-circuit | queries every part, and the result replaces _changed. A flag
            // raised earlier by param_Change therefore survives only if a part still reports a
            // change.
            _changed = (
                RootCertificate.Changed
                | Firmware.Changed
				| _fonts.GetChangeStatus()
				| _images.GetChangeStatus()
				| _formats.GetChangeStatus()
                );
            return _changed;
        }

        public void ResetChangedStatus()
        {
            // Clears the local flag and then asks each of the five parts to reset its own status.
            _changed = false;

			Fonts.ResetChangedStatus();
			Images.ResetChangedStatus();
			Formats.ResetChangedStatus();
			this.Firmware.ResetChangedStatus();
            this.RootCertificate.ResetChangedStatus();
        }

        private void param_Change(object sender, ParameterEventArgs e)
        {
            // Sender and arguments are ignored, so any Change event from the firmware or
            // certificate marks the whole Files object as changed.
            bool temp = true;
            
            _changed |= temp;
        }
    }
}
