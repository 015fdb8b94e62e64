/*
 * Combines an option set, a parameter collection and a resource collection into one keyed
 * configuration and passes their change events on as a single Change event. When the options
 * change, ManageParameters runs again: it turns a fixed list of parameters off and lets the option
 * set decide their final state, so the parameters follow the installed options. BeginBatchUpdate
 * and EndBatchUpdate bracket multi-step work such as CopyData and LoadXml. Inside the bracket,
 * child changes only set a flag, and EndBatchUpdate then raises one Change with empty arguments.
 * GetXML and LoadXml save and restore all three parts under a Config root element.
 */
using System;
using System.IO;
using System.Xml;

namespace Quabedor.Fingerprint.Core.Configuration
{
	public class Configset : IDisposable
	{
		private Resource.ResourceCol _resources;
		private Parameter.ParameterCol _parameters;
		private Option.OptionSetBase _options;
		private string _key;
		/// <summary>
		/// True between BeginBatchUpdate and EndBatchUpdate; while it is set, the child change
		/// handlers record the change instead of raising Change.
		/// </summary>
		private bool _batchUpdate;
		/// <summary>
		/// Set by a child change during a batch and cleared by BeginBatchUpdate, so only changes
		/// after the latest begin count.
		/// </summary>
		private bool _changedByBatchUpdate;

		public event ChangeEventHandler Change;

		public Configset(string key, Option.OptionSetBase options, Parameter.ParameterCol parameters)
		{
			_key = key;
			_options = options;
			_parameters = parameters;
			_resources  = new Resource.ResourceCol();
			Init();
		}

		/// <summary>
		/// Removes the handlers that Init attached to the option set and the parameter collection,
		/// both of which the caller passed in.
		/// </summary>
		public void Dispose()
		{
			_options.Change -= new ChangeEventHandler(_options_Change);
			_parameters.Change -= new ChangeEventHandler(_parameters_Change);
		}

		public void BeginBatchUpdate()
		{
			_batchUpdate = true;
			_changedByBatchUpdate = false; 
		}

		public void EndBatchUpdate()
		{
			// The flag is captured before it is cleared, so a call without a matching
			// BeginBatchUpdate raises nothing; a batch with no child changes also raises nothing.
			bool setBatchStateToTrue = _batchUpdate;
			_batchUpdate = false;
			if (setBatchStateToTrue && _changedByBatchUpdate)
			{
				OnChange(this, new ChangeEventArgs());
			}
		}

		#region helper functions

		public bool Changed
		{
			get
			{
				// True if any of the three parts reports a change since its last
				// ResetChangedStatus.
				return Parameters.Changed || Resources.Changed || Options.Changed;
			}
		}

		public void ResetChangedStatus()
		{
			Resources.ResetChangedStatus();
			Parameters.ResetChangedStatus();
			Options.ResetChangedStatus();
		}

		#endregion

		public Quabedor.Fingerprint.Core.Configuration.Option.OptionSetBase GetOptions()
		{
			return Options;
		}

		#region Private Methods
		
		private void Init()
		{
			// Parameters are adjusted before the handlers are attached, and ResetChangedStatus
			// runs last, so changes made during construction raise no events and Changed starts
			// out false.
			ManageParameters();

			_options.Change	+= new ChangeEventHandler(_options_Change);
			_parameters.Change += new ChangeEventHandler(_parameters_Change);
			// Resource changes use their own argument type, so they are wrapped into this
			// namespace's ChangeEventArgs carrying the affected resource.
			_resources.Change += delegate(object sender, Resource.ChangeEventArgs e) { _resources_Change(sender, new ChangeEventArgs(e.Resource)); };

			ResetChangedStatus();
		}

		protected void OnChange(object sender, ChangeEventArgs e)
		{
			if (Change != null)
			{
				// The sender is always this Configset; the child sender passed in is dropped.
				Change(this, e);
			}
		}
		#endregion

		#region Public Properties

		public string Key
		{
			get
			{
				return _key;
			}
		}

		public Parameter.ParameterCol Parameters
		{
			get
			{
				return _parameters;
			}
		}

		public Resource.ResourceCol Resources
		{
			get
			{
				return _resources;
			}
		}

		public Option.OptionSetBase Options
		{
			get
			{
				return _options;
			}
		}

		public bool CompareEquals(object obj)
		{
			bool result = false;

			// Only an object of the same runtime type can match; a null obj throws at GetType.
			if (obj.GetType() == GetType())
			{
                Configset compareObj = (Configset)obj;

                // The parameter comparison receives a flag that is true only when the other set's
                // key is exactly "device".
                bool isDeviceSet = (compareObj.Key == "device");

                if (Parameters.CompareEquals(compareObj.Parameters, isDeviceSet) &&
                    Resources.CompareEquals(compareObj.Resources) &&
                    Options.CompareEquals(compareObj.Options))
				{
					result = true;
				}
			}
			return result;
		}

		public void CopyData(Configset source)
		{
			// Shorthand that excludes protected parameter data.
			CopyData(source, true);
		}

		public void CopyData(Configset source, bool excludeProtectedData)
		{
			BeginBatchUpdate();
			try
			{
			// Clearing the option flags first makes Options.Changed below report only what this
			// copy altered; if the installed options differ, the Active flags are rebuilt before
			// resources and parameter values are copied.
			Options.ResetChangedStatus();
			Options.CopyData(source.Options);
			if (Options.Changed)
			{
				ManageParameters();
			}
			Resources.CopyData(source.Resources);
			// copy all available parameter values
			Parameters.CopyData(source.Parameters, excludeProtectedData);
			}
			finally
			{
				// Runs even when a copy step throws, so the batch always ends and one Change is
				// raised for the steps that did complete.
				EndBatchUpdate();
			}
		}

		public string GetXML()
		{
			StringWriter StrWriter = new StringWriter();
			XmlTextWriter subWriter = new XmlTextWriter(StrWriter);
			subWriter.Formatting = Formatting.Indented;

			try 
			{
				subWriter.WriteStartDocument();
				subWriter.WriteStartElement("Config");

				// One document is reused: each LoadXml replaces its content with one part's XML,
				// and that part's top element is copied under Config in the order Options,
				// Parameters, Resources; a part whose XML lacks its element is left out.
				XmlDocument doc = new XmlDocument();

				// If this property is enabled, significant white space is preserved.
				// Unlike Microsoft.XMLDOM, this property is disabled by default.
				doc.PreserveWhitespace = true;

				doc.LoadXml(Options.GetXML());
				System.Xml.XmlNode subNode = doc.SelectSingleNode("//Options");
				if (subNode != null)
				{
					subNode.WriteTo(subWriter);
				}

				doc.LoadXml(Parameters.GetXML());
				subNode = doc.SelectSingleNode("//Parameters");
				if (subNode != null)
				{
					subNode.WriteTo(subWriter);
				}

				doc.LoadXml(Resources.GetXML());
				subNode = doc.SelectSingleNode("//Resources");
				if (subNode != null)
				{
					subNode.WriteTo(subWriter);
				}
				
				subWriter.WriteEndElement();
				subWriter.WriteEndDocument();
			} 
			catch (Exception) 
			{
				throw;
			} 
			finally 
			{
				StrWriter.Close();
			}
			// StringWriter is UTF-16, so the writer declares utf-16; the declaration is rewritten
			// to utf-8 in the returned text.
			return StrWriter.ToString().Replace("=\"utf-16\"", "=\"utf-8\"");
		}
		
		public void LoadXml(string xml)
		{
			BeginBatchUpdate();
			try
			{
			// Each part receives the whole document and picks out its own section. Options go
			// first so that, when they change, ManageParameters has already reset the Active flags
			// before parameter values are read.
			this._options.LoadXml(xml);
			this._parameters.LoadXml(xml);
			this.Resources.LoadXml(xml);
			}
			finally
			{
				EndBatchUpdate();
			}
		}

		public void ManageParameters()
		{
			// Page: Display
			_parameters.DisplayOrientation.Active = false;
			_parameters.DisplayContrast.Active = false;
			_parameters.SleepTimer.Active = false;

			// Page: Power
			_parameters.StandbyTimer.Active = false;
			_parameters.LowPower.Active = false;
			_parameters.PowerMode.Active = false;

			// Page: Interfaces
			_parameters.Wpa2Enable.Active = false;
			_parameters.WepOnOff.Active = false;
			_parameters.BTAuthenticate.Active = false;
			_parameters.BTConnect.Active = false;
			_parameters.BTDeviceAddress.Active = false;
			_parameters.BTDeviceName.Active = false;
			_parameters.BTDiscover.Active = false;
			_parameters.BTEncrypt.Active = false;
			_parameters.BTReserve.Active = false;
			_parameters.BTPassKey.Active = false;
			_parameters.Roaming.Active = false;
			_parameters.RoamingWithoutRoamingOff.Active = false;
			_parameters.ClipDefault.Active = false;
			_parameters.Authentication.Active = false;
			_parameters.AuthenticationWithoutAuto.Active = false;

			// Page: com
			_parameters.UsbKeyboard.Active = false;
			_parameters.ComInterface.Active = false;
			_parameters.Emulation.Active = false;
			_parameters.EmulationAdjustBase.Active = false;
			_parameters.EmulationAdjustStop.Active = false;
			_parameters.LowDiameter.Active = false;
			_parameters.Channel.Active = false;
			_parameters.AdHoc.Active = false;

			// Page: Misc
			_parameters.Languages.Active = false;
			_parameters.RfidFieldStrength.Active = false;
			_parameters.RemoteHostName.Active = false;
			_parameters.RemoteHostPort.Active = false;
			_parameters.MultiNetConnection.Active = false;
			_parameters.DTOnly.Active = false;
			_parameters.CPUBoardRev.Active = false;
			
			_parameters.NetworkType.Active = false;
			_parameters.LastNetworkType.Active = false;

			_parameters.Ipv6Address.Active = false;
			_parameters.Ipv6NameServer.Active = false;
			_parameters.Ipv6Selection.Active = false;

			_parameters.PACAction.Active = false;
			_parameters.PACPath.Active = false;
			_parameters.PACPassword.Active = false;
			_parameters.PACName.Active = false;
			_parameters.PACValidation.Active = false;

			_parameters.ClientCertificateAction.Active = false;
			_parameters.ClientCertificatePassword.Active = false;
			_parameters.ClientCertificatePath.Active = false;
			_parameters.ClientCertificateName.Active = false;

			_parameters.ClientKeyAction.Active = false;
			_parameters.ClientKeyPassword.Active = false;
			_parameters.ClientKeyPath.Active = false;
			_parameters.ClientKeyName.Active = false;
			
			_parameters.Band.Active = false;
			_parameters.Mode.Active = false;
			_parameters.WpaWpa2Mixed.Active = false;

			_options.ManageParameters(_parameters);
		}

		#endregion
		#region Private EventHandlers
		private void _options_Change(object sender, ChangeEventArgs e)
		{
			// Runs even inside a batch, so the Active flags follow the options at once; only the
			// outward event is deferred.
			ManageParameters();

			if (_batchUpdate)
			{
				this._changedByBatchUpdate = true;
			}
			else
			{
				this.OnChange(sender,e);
			}
		}	
		
		private void _parameters_Change(object sender, ChangeEventArgs e)
		{
			if (_batchUpdate)
			{
				this._changedByBatchUpdate = true;
			}
			else
			{
				this.OnChange(sender,e);
			}
		}
		
		private void _resources_Change(object sender, ChangeEventArgs e)
		{
			if (_batchUpdate)
			{
				this._changedByBatchUpdate = true;
			}
			else
			{
				this.OnChange(sender,e);
			}
		}

		#endregion
	}

	public class ChangeEventArgs : EventArgs
	{
		/// <summary>
		/// Each constructor fills at most one of these three fields and leaves the others null; the
		/// parameterless form, used for end-of-batch events, names no affected item.
		/// </summary>
		public readonly IParameter AffectedParameter;
		public readonly Quabedor.Fingerprint.Core.Configuration.Resource.IResource AffectedResource;
		public readonly Quabedor.Fingerprint.Core.Configuration.Option.IHolder AffectedOptionHolder;

		public ChangeEventArgs() 
		{
		}

		public ChangeEventArgs(IParameter parameter)
		{
			AffectedParameter = parameter;
		}

		public ChangeEventArgs(Quabedor.Fingerprint.Core.Configuration.Resource.IResource resource)
		{
			AffectedResource = resource;
		}

		public ChangeEventArgs(Quabedor.Fingerprint.Core.Configuration.Option.IHolder optionHolder)
		{
			AffectedOptionHolder = optionHolder;
		}
	}
}
