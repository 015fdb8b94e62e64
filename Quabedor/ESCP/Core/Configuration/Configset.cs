using System;
using System.IO;
using System.Xml;

namespace Quabedor.ESCP.Core.Configuration
{
	public class Configset : IDisposable
	{
		private Resource.ResourceCol _resources;
		private Parameter.ParameterCol _parameters;
		private Option.OptionSetBase _options;
		private string _key;
		private bool _batchUpdate;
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

		public void Dispose()
		{
			_options.Change -= new ChangeEventHandler(_options_Change);
			_parameters.Change -= new ChangeEventHandler(_parameters_Change);
			_resources.Change -= new ChangeEventHandler(_resources_Change);
		}

		public void BeginBatchUpdate()
		{
			_batchUpdate = true;
			_changedByBatchUpdate = false; 
		}

		public void EndBatchUpdate()
		{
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

		public Quabedor.ESCP.Core.Configuration.Option.OptionSetBase GetOptions()
		{
			return Options;
		}

		#region Private Methods
		
		private void Init()
		{
			ManageParameters();

			_options.Change	+= new ChangeEventHandler(_options_Change);
			_parameters.Change += new ChangeEventHandler(_parameters_Change);
			_resources.Change += new ChangeEventHandler(_resources_Change);

			ResetChangedStatus();
		}

		protected void OnChange(object sender, ChangeEventArgs e)
		{
			if (Change != null)
			{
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

			if (obj.GetType() == GetType())
			{
                Configset compareObj = (Configset)obj;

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
			CopyData(source, true);
		}

		public void CopyData(Configset source, bool excludeProtectedData)
		{
			BeginBatchUpdate();
			try
			{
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
			} 
			finally 
			{
				StrWriter.Close();
			}
			return StrWriter.ToString().Replace("=\"utf-16\"", "=\"utf-8\"");
		}
		
		public void LoadXml(string xml)
		{
			BeginBatchUpdate();
			try
			{
			this._options.LoadXml(xml);
			this._parameters.LoadXml(xml);
			this.Resources.LoadXml(xml);
			}
			finally
			{
				EndBatchUpdate();
			}
		}

		/// <summary>
		/// The ESC/P option sets switch every parameter they manage on or off themselves.
		/// </summary>
		public void ManageParameters()
		{
			_options.ManageParameters(_parameters);
		}

		#endregion
		#region Private EventHandlers
		private void _options_Change(object sender, ChangeEventArgs e)
		{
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
		public readonly IParameter AffectedParameter;
		public readonly Quabedor.ESCP.Core.Configuration.Resource.IResource AffectedResource;
		public readonly Quabedor.ESCP.Core.Configuration.Option.IHolder AffectedOptionHolder;

		public ChangeEventArgs() 
		{
		}

		public ChangeEventArgs(IParameter parameter)
		{
			AffectedParameter = parameter;
		}

		public ChangeEventArgs(Quabedor.ESCP.Core.Configuration.Resource.IResource resource)
		{
			AffectedResource = resource;
		}

		public ChangeEventArgs(Quabedor.ESCP.Core.Configuration.Option.IHolder optionHolder)
		{
			AffectedOptionHolder = optionHolder;
		}
	}
}
