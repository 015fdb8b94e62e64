/*
 * Groups one printer's state: the identity fields (ID, model, firmware, serial number, connection,
 * memory), plus Options, Parameters and Files. Serialize writes all of these into one XML document
 * in a fixed order. DeSerialize reads all four parts back from the same text, while Import reads
 * only Parameters and Files. Diff compares each part with a saved file and writes a report. Change
 * tracking and reset pass through to the three sub-objects, and paths are plain concatenations of
 * WorkingDirectory with FileName or DiffFileName.
 */
using System;
using Quabedor.TALRETOR.IPL1000.Parameter;
using Quabedor.TALRETOR.IPL1000.Shared;

namespace Quabedor.TALRETOR.IPL1000
{
        public class Config
    {
            private String _key;
            private Options _options = new Options();
            private Parameters _parameters = new Parameters();
            private Files _files = new Files();

            private int _ID = 0;
            private String _Model = "";
            private String _Firmware = "";
            private String _SerialNo = "";
            private String _ConnectInfo = "";
            private int _CommPort = 1;
            private String _MemoryRAM = "";
            private String _MemoryFlash = "";

            /// <summary>
            /// Defaults to the folder of the running executable. FileName and DiffFileName start
            /// with a backslash because they are appended to this with no separator, which gives
            /// the startup folder followed by \device.xml.
            /// </summary>
            private String _workingDirectory = System.Windows.Forms.Application.StartupPath;
            private String _fileName = "\\device.xml";
            private String _diffFileName = "\\diff.xml";

            public Config(String key)
            {
                _key = key;
            }

            public Config(String key, String workingDirectory)
            {
                _key = key;
                _workingDirectory = workingDirectory;
            }

            /// <summary>
            /// Disposes the three sub-objects and drops them, and the getters build fresh empty
            /// ones on the next access. A second call to Dispose calls Dispose on a null field and
            /// throws NullReferenceException.
            /// </summary>
            public void Dispose()
            {

                _options.Dispose();
                _options = null;

                _parameters.Dispose();
                _parameters = null;

                _files.Dispose();
                _files = null;
            }

            /// <summary>
            /// keepsettings goes only to Parameters.FactoryDefault. Files are thrown away and
            /// replaced with a new empty instance, and Options are left unchanged.
            /// </summary>
            public void FactoryDefault(bool keepsettings)
            {
                this.Parameters.FactoryDefault(keepsettings);

                // Disposing first unhooks the old Files from its firmware and certificate events
                // before it is replaced.
                this.Files.Dispose();
                _files = null;
                _files = new Files();
            }

            public Boolean GetChangeStatus()
            {
				// The non-short-circuit | runs all three GetChangeStatus calls even when an
				// earlier one returns true, so each part, such as Files with its stored flag, is
				// refreshed every time.
				return
                    this.Parameters.GetChangeStatus()
                    | this.Files.GetChangeStatus()
                    | this.Options.GetChangeStatus();
            }

            public void ResetChangedStatus()
            {
                this.Parameters.ResetChangedStatus();
                this.Files.ResetChangedStatus();
                this.Options.ResetChangedStatus();
            }

            public String Key
            {
                get { return _key; }
            }

            public int ID
            {
                get{return _ID;}
                set{_ID = value;}
            }

            public String Model
            {
                get{return _Model;}
                set{_Model = value;}
            }

            public String Firmware
            {
                get{return _Firmware;}
                set{_Firmware = value;}
            }
            public String SerialNo
            {
                get{return _SerialNo;}
                set{_SerialNo = value;}
            }

            public String ConnectInfo
            {
                get{return _ConnectInfo;}
                set{_ConnectInfo = value;}
            }

            public int CommPort
            {
                get{return _CommPort;}
                set{_CommPort = value;}
            }

            public String MemoryRAM
            {
                get{return _MemoryRAM;}
                set{_MemoryRAM = value;}
            }

            public String MemoryFlash
            {
                get{return _MemoryFlash;}
                set{_MemoryFlash = value;}
            }

            public String WorkingDirectory
            {
                get { return _workingDirectory; }
                set { _workingDirectory = value; }
            }

            public String FileName
            {
                get { return _fileName; }
                set { _fileName = value; }
            }

            public String DiffFileName
            {
                get { return _diffFileName; }
                set { _diffFileName = value; }
            }

            public Options Options
            {
                get
                {
                    // The object is recreated lazily because Dispose leaves the field null;
                    // Parameters and Files follow the same pattern.
                    if (_options == null)
                    {
                        _options = new Options();
                    }
                    return _options;

                }
            }

            public Parameters Parameters
            {
                get
                {
                    if (_parameters == null)
                    {
                        _parameters = new Parameters();
                    }
                    return _parameters;
                }
            }

            public Files Files
            {
                get
                {
                    if (_files == null)
                    {
                        _files = new Files();
                    }

                    return _files;
                }
            }

            public String Export()
            {
                // Only builds the path of the device file; it neither writes the file nor checks
                // that it exists.
                return WorkingDirectory + FileName;
            }

            /// <summary>
            /// Unlike DeSerialize, this loads only Parameters and Files from the file and leaves
            /// the identity fields and Options as they are.
            /// </summary>
            public void Import(String file)
            {
                HelpMethod tool = new HelpMethod();
                String intext = tool.ReadFile(file);

                tool.DeSerialize(this.Parameters, intext);

                this.Files.DeSerialize(intext);
            }

            public void Serialize()
            {
                Serialize(WorkingDirectory + FileName);
            }

            public void Serialize(String filename)
            {
				HelpMethod tool = new HelpMethod();

				// The serial number becomes the ID attribute and is inserted unchanged, so a null
				// SerialNo throws here.
				String output = "<PrintSet Type=\"Device\" ID=\"" + this.SerialNo.ToString() + "\" FileFormat=\"1\">\r\n";
                output += "<PrinterConfig>\r\n";

                // The parts are written in the order Config, Options, Parameters, then Files, all
                // inside PrinterConfig.
                output += tool.SerializeObject(this);
                output += tool.SerializeObject(this.Options);
                output += tool.SerializeObject(this.Parameters);
                output += this.Files.Serialize();

                output += "</PrinterConfig>\r\n";
                output += "</PrintSet>\r\n";

                tool.WriteFile(output, filename);
            }


            public void DeSerialize()
            {
                DeSerialize(WorkingDirectory + FileName);
            }

            public void DeSerialize(String filename)
            {
                HelpMethod tool = new HelpMethod();
                String intext = tool.ReadFile(filename);

                // The file is read once, and the same text goes to each part in turn.
                tool.DeSerialize(this, intext);
                tool.DeSerialize(this.Options, intext);
                tool.DeSerialize(this.Parameters, intext);

                this.Files.DeSerialize(intext);
            }

			/// <summary>
			/// Reads the saved file once and appends each part's comparison with it, in the order
			/// Config, Options, Parameters, then Files, inside a DiffPrinterConfig element that is
			/// written to resultFilename.
			/// </summary>
			public void Diff(String filename, String resultFilename)
			{
                HelpMethod tool = new HelpMethod();
				String intext = tool.ReadFile(filename);

				String output = "<DiffPrinterConfig>\r\n";
				output += tool.DiffObject(this, intext);
				output += tool.DiffObject(this.Options, intext);
				output += tool.DiffObject(this.Parameters, intext);

				output += this.Files.Diff(intext);

				output += "</DiffPrinterConfig>\r\n";

				tool.WriteFile(output, resultFilename);
			}
		}
}
