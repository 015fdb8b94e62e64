/*
 * Groups the options, parameters and resources of one configuration under a key and forwards their
 * Change events as its own. Its batch update holds those forwarded events back and fires a single
 * Change at the end, so one CopyData or LoadXml raises at most one event. Options decide which
 * parameters are managed, so every option change re-runs ManageParameters.
 */
using System;
using System.Xml;
using Quabedor.Fingerprint.Core.Configuration.Option;
using Quabedor.Fingerprint.Core.Configuration.Parameter;
using Quabedor.Fingerprint.Core.Configuration.Resource;

namespace Quabedor.Fingerprint.Core.Configuration
{
	/// <summary>
	/// Summary description for Configset.
	/// </summary>
	public class Configset: IDisposable
	{
		private ResourceCol _resources = null;
		private ParameterCol _parameters = null;
		private OptionSetBase	_options = null;
		private string			_key = null;
		public event			Configuration.ChangeEventHandler Change;

		private bool	_batchUpdate = false;
		private bool	_changedByBatchUpdate = false;

		public Configset(string key, OptionSetBase options, ParameterCol parameters)
		{
			_key = key;
			_options = options;
			_parameters = parameters;
			// Resources are always a fresh set holding the defaults; options and parameters are
			// the caller's objects.
			_resources = new ResourceCol();
			Init();
			
		}

		#region IDisposable Members
		public void Dispose()
		{
			_options.Change -=new Configuration.ChangeEventHandler(_options_Change);
			_parameters.Change -=new Configuration.ChangeEventHandler(_parameters_Change);
			_resources.Change -=new Configuration.ChangeEventHandler(_resources_Change);
		}
		#endregion

		/// <summary>
		/// Avoid invoking change event multiple times
		/// Call EndBatchUpdate() when done ...
		/// </summary>
		public void BeginBatchUpdate()
		{
			_batchUpdate  = true;
			_changedByBatchUpdate = false;
		}

		/// <summary>
		/// Send change event if that was invoked while we were updating in batch
		/// </summary>
		public void EndBatchUpdate()
		{
			bool b = _batchUpdate;
			_batchUpdate = false;
			if(b && _changedByBatchUpdate)
			{
				OnChange(this,new ChangeEventArgs());
			}
		}
		/// <summary>
		/// True if any of the three parts changed since its last reset; the batch flags here play
		/// no part.
		/// </summary>
		public bool Changed
		{
			get
			{
				return	(Parameters.Changed ||
						Resources.Changed ||
						Options.Changed);
			}
		}
		public void ResetChangedStatus()
		{
			Resources.ResetChangedStatus();
			Parameters.ResetChangedStatus();
			Options.ResetChangedStatus();
		}
		public OptionSetBase GetOptions()
		{
			return Options;
		}


		/// <summary>
		/// Status is reset last so the default resources and anything ManageParameters altered do
		/// not count as changes.
		/// </summary>
		private void Init()
		{
			_options.ManageParameters(_parameters);
			_options.Change +=new Configuration.ChangeEventHandler(_options_Change);
			_parameters.Change +=new Configuration.ChangeEventHandler(_parameters_Change);
			_resources.Change +=new Configuration.ChangeEventHandler(_resources_Change);
			ResetChangedStatus();
		}

		/// <summary>
		/// Handlers always receive this Configset as sender; the sender argument is not forwarded.
		/// </summary>
		protected void OnChange(object sender,Configuration.ChangeEventArgs e)
		{
			if(Change!=null)
			{
				Change(this,e);
			}
		}
		public string Key
		{
			get
			{
				return _key;
			}
		}

		public ParameterCol Parameters
		{
			get
			{
				return _parameters;
			}
		}

		public ResourceCol Resources
		{
			get
			{
				return	_resources;
			}
		}

		public OptionSetBase Options
		{
			get
			{
				return _options;
			}
		}


		public bool CompareEquals(object obj)
		{
			bool ret = false;
			if (obj.GetType()==this.GetType())
			{
				Configset set = (Configset)obj;
				// The parameter comparison mode depends on the other set's key being device, not
				// on this set's key.
				bool isDevice = (set.Key == "device");
				if(	this.Parameters.CompareEquals(set.Parameters, isDevice) &&
					this.Resources.CompareEquals(set.Resources)	&&
					this.Options.CompareEquals(set.Options))
					ret=true;
			}
			return ret;
		}
		public void CopyData(Configset source)
		{
			CopyData(source, true);
		}
		public void CopyData(Configset source, bool excludeProtectedData)
		{
			this.BeginBatchUpdate();
			try
			{
			// Resetting first makes Options.Changed report only what this copy altered, so
			// parameters are re-managed before parameter data is copied onto them.
			this.Options.ResetChangedStatus();
			this.Options.CopyData(source.Options);
			if(this.Options.Changed) {this.Options.ManageParameters(this.Parameters);}	// lets update the parameter object
			// Resources merge rather than replace, and their own batch fires one Change that
			// arrives here as a held-back event.
			this.Resources.CopyData(source.Resources);
			this.Parameters.CopyData(source.Parameters, excludeProtectedData);
			}
			finally
			{
				this.EndBatchUpdate();
			}
		}
		public string GetXML()
		{
			System.IO.StringWriter sw=new System.IO.StringWriter();
			XmlTextWriter tw=new XmlTextWriter(sw);
			tw.Formatting=System.Xml.Formatting.Indented;
			try
			{
				tw.WriteStartDocument();
				tw.WriteStartElement("Config");
				// Each part writes a full document; only its root element is copied into Config,
				// with whitespace kept so indentation survives. A failure stops the output where
				// it was and is not reported.
				XmlDocument doc = new System.Xml.XmlDocument();
				doc.PreserveWhitespace = true;
				doc.LoadXml(Options.GetXML());
				XmlNode cur = doc.SelectSingleNode("//Options");
				if(cur != null)
				{
					cur.WriteTo(tw);
				}
				doc.LoadXml(Parameters.GetXML());
				cur = doc.SelectSingleNode("//Parameters");
				if(cur != null)
				{
					cur.WriteTo(tw);
				}
				doc.LoadXml(Resources.GetXML());
				cur = doc.SelectSingleNode("//Resources");
				if(cur != null)
				{
					cur.WriteTo(tw);
				}
				tw.WriteEndElement();
				tw.WriteEndDocument();
			}
			catch(Exception) {}
			finally
			{
				sw.Close();
			}
			return sw.ToString().Replace("=\"utf-16\"","=\"utf-8\"");
		}
		public void LoadXml(string xml)
		{
			this.BeginBatchUpdate();
			try
			{
			// Each part receives the whole document and picks its own section; the resource
			// section is cleared before it is refilled.
			this.Options.LoadXml(xml);
			this.Parameters.LoadXml(xml);
			this.Resources.LoadXml(xml);
			}
			finally
			{
				this.EndBatchUpdate();
			}
		}

		private void _options_Change(object sender,Configuration.ChangeEventArgs e)
		{
			// Runs even during a batch; only the forwarded event is held back.
			_options.ManageParameters(Parameters);
			if(!_batchUpdate)
			{
				OnChange(sender,e);
			}
			else
			{
				_changedByBatchUpdate = true;
			}
		}
		private void _parameters_Change(object sender,Configuration.ChangeEventArgs e)
		{
			if(!_batchUpdate)
			{
				OnChange(sender,e);
			}
			else
			{
				_changedByBatchUpdate = true;
			}
		}

		private void _resources_Change(object sender,Configuration.ChangeEventArgs e)
		{
			if(!_batchUpdate)
			{
				OnChange(sender,e);
			}
			else
			{
				_changedByBatchUpdate = true;
			}
		}
	}
}
