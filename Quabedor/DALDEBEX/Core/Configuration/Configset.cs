using System;
using System.IO;
using System.Xml;
using Quabedor.Fingerprint.Core.Configuration;

namespace Quabedor.DALDEBEX.Core.Configuration
{
	/// <summary>
	/// One configuration of a DaldeBex printer (user, stored or device set): its options, its
	/// parameters and its resources. A change of the options lets the option set manage the
	/// parameters again.
	/// </summary>
	public class Configset : IDisposable
	{
		private Quabedor.Fingerprint.Core.Configuration.Resource.ResourceCol _resources;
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
			_resources = new Quabedor.Fingerprint.Core.Configuration.Resource.ResourceCol();
			Init();
		}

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
			bool setBatchStateToTrue = _batchUpdate;
			_batchUpdate = false;
			if (setBatchStateToTrue && _changedByBatchUpdate)
			{
				OnChange(this, new ChangeEventArgs());
			}
		}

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

		private void Init()
		{
			ManageParameters();

			_options.Change += new ChangeEventHandler(_options_Change);
			_parameters.Change += new ChangeEventHandler(_parameters_Change);
			_resources.Change += delegate(object sender, Quabedor.Fingerprint.Core.Configuration.Resource.ChangeEventArgs e) { _parameters_Change(sender, new ChangeEventArgs(e.Resource)); };

			ResetChangedStatus();
		}

		protected void OnChange(object sender, ChangeEventArgs e)
		{
			if (Change != null)
			{
				Change(this, e);
			}
		}

		public string Key
		{
			get { return _key; }
		}

		public Parameter.ParameterCol Parameters
		{
			get { return _parameters; }
		}

		public Quabedor.Fingerprint.Core.Configuration.Resource.ResourceCol Resources
		{
			get { return _resources; }
		}

		public Option.OptionSetBase Options
		{
			get { return _options; }
		}

		public bool CompareEquals(object obj)
		{
			bool result = false;

			if (obj.GetType() == GetType())
			{
				Configset compareObj = (Configset)obj;

				// Protected values (passwords) are compared only against the device set.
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
			Parameters.CopyData(source.Parameters, excludeProtectedData);
			}
			finally
			{
				EndBatchUpdate();
			}
		}

		public string GetXML()
		{
			StringWriter strWriter = new StringWriter();
			XmlTextWriter subWriter = new XmlTextWriter(strWriter);
			subWriter.Formatting = Formatting.Indented;

			try
			{
				subWriter.WriteStartDocument();
				subWriter.WriteStartElement("Config");

				XmlDocument doc = new XmlDocument();
				doc.PreserveWhitespace = true;

				doc.LoadXml(Options.GetXML());
				XmlNode subNode = doc.SelectSingleNode("//Options");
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
			finally
			{
				strWriter.Close();
			}
			return strWriter.ToString().Replace("=\"utf-16\"", "=\"utf-8\"");
		}

		public void LoadXml(string xml)
		{
			BeginBatchUpdate();
			try
			{
			_options.LoadXml(xml);
			_parameters.LoadXml(xml);
			Resources.LoadXml(xml);
			}
			finally
			{
				EndBatchUpdate();
			}
		}

		/// <summary>
		/// The option set switches the parameters on and off for the installed hardware.
		/// </summary>
		public void ManageParameters()
		{
			_options.ManageParameters(_parameters);
		}

		private void _options_Change(object sender, ChangeEventArgs e)
		{
			ManageParameters();

			if (_batchUpdate)
			{
				_changedByBatchUpdate = true;
			}
			else
			{
				OnChange(sender, e);
			}
		}

		private void _parameters_Change(object sender, ChangeEventArgs e)
		{
			if (_batchUpdate)
			{
				_changedByBatchUpdate = true;
			}
			else
			{
				OnChange(sender, e);
			}
		}
	}
}
