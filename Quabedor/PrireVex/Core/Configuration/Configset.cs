/*
 * Groups one option set, one parameter collection and a resource collection created here under a
 * string key, and passes change events from all three on as a single Change event. Whenever
 * options change, the option set is asked to rework the parameters before the change goes out.
 * BeginBatchUpdate and EndBatchUpdate hold back these events and raise one summary event at the
 * end if anything changed in between; CopyData and LoadXml each run inside such a batch. GetXML
 * merges the Options, Parameters and Resources XML of the three parts under one Config root, and
 * LoadXml hands the same text to each part.
 */
using System;

namespace Quabedor.PrireVex.Core.Configuration
{
	/// <summary>
	/// Configuration set holding options, parameters and resources.
	/// </summary>
	public class Configset : IDisposable
	{
		#region Private Vars

		private Quabedor.PrireVex.Core.Configuration.Resource.ResourceCol _resources;
		private Quabedor.PrireVex.Core.Configuration.Parameter.ParameterCol _parameters;
		private Quabedor.PrireVex.Core.Configuration.Option.OptionSetBase _options;
		private string _key;
		/// <summary>
		/// True between BeginBatchUpdate and EndBatchUpdate; while it is set, the three change
		/// handlers only record the change in _changedByBatchUpdate instead of raising Change.
		/// </summary>
		private bool _batchUpdate;
		private bool _changedByBatchUpdate;
		#endregion
		#region Ructor

		/// <summary>
		/// The option set and parameter collection come from the caller, while resources always
		/// start as a new empty collection; Init then subscribes to all three.
		/// </summary>
		public Configset(string key, Quabedor.PrireVex.Core.Configuration.Option.OptionSetBase options, Quabedor.PrireVex.Core.Configuration.Parameter.ParameterCol parameters) {
			_key = key;
			_options = options;
			_parameters = parameters;
			_resources = new Quabedor.PrireVex.Core.Configuration.Resource.ResourceCol();
			Init();
		}
		#endregion
		#region IDisposable Member

		/// <summary>
		/// Delegate removal matches target and method, so the new delegate instances here still
		/// detach the handlers Init attached; the three collections themselves are not disposed.
		/// </summary>
		public void Dispose() {
			_options.Change -= new ChangeEventHandler(_options_Change);
			_parameters.Change -= new ChangeEventHandler(_parameters_Change);
			_resources.Change -= new ChangeEventHandler(_resources_Change);
		}
		#endregion
		#region Update Block

		public void BeginBatchUpdate() {
			_batchUpdate = true;
			_changedByBatchUpdate = false;
		}

		/// <summary>
		/// Without a matching BeginBatchUpdate nothing is raised, because doChangeEvent is read
		/// before the flag is cleared. Batches do not nest: a second BeginBatchUpdate clears the
		/// recorded change, and the first EndBatchUpdate ends the whole batch.
		/// </summary>
		public void EndBatchUpdate() {
			bool doChangeEvent = _batchUpdate;
			_batchUpdate = false;
			if (doChangeEvent && _changedByBatchUpdate) {
				// The summary event carries empty ChangeEventArgs, so listeners cannot tell which
				// parameter, resource or holder changed.
				OnChange(this, new ChangeEventArgs());
			}
		}
		#endregion
		#region Change

		public event ChangeEventHandler Change;

		/// <summary>
		/// Read from the changed flags of the three collections, not from events; it stays true
		/// until ResetChangedStatus.
		/// </summary>
		public bool Changed {
			get { return (Parameters.Changed || Resources.Changed || Options.Changed); }
		}

		public void ResetChangedStatus() {
			Resources.ResetChangedStatus();
			Parameters.ResetChangedStatus();
			Options.ResetChangedStatus();
		}
		#endregion
		#region Get Method

		public Quabedor.PrireVex.Core.Configuration.Option.OptionSetBase GetOptions() {
			return Options;
		} 
		#endregion
		#region Private Methods

		/// <summary>
		/// Parameters are managed once before subscribing, so the adjustment for the initial
		/// options raises no Change from this set, and the flags are cleared at the end so a new
		/// set starts as unchanged.
		/// </summary>
		private void Init() {
			ManageParameters();		
			_options.Change += new ChangeEventHandler(_options_Change);
			_parameters.Change += new ChangeEventHandler(_parameters_Change);
			_resources.Change += new ChangeEventHandler(_resources_Change);
			ResetChangedStatus();
		}

		/// <summary>
		/// Whatever sender a handler passes in, listeners always receive this set as sender; only
		/// the event args are passed through.
		/// </summary>
		protected void OnChange(object sender, ChangeEventArgs e) {
			if (this.Change != null) {
				Change(this, e);
			}
		}
		#endregion
		#region Propterties

		public string Key {
			get { return _key; }
		}

		public Quabedor.PrireVex.Core.Configuration.Parameter.ParameterCol Parameters {
			get { return _parameters; }
		}

		public Quabedor.PrireVex.Core.Configuration.Resource.ResourceCol Resources {
			get { return _resources; }
		}

		public Quabedor.PrireVex.Core.Configuration.Option.OptionSetBase Options {
			get { return _options; }
		}
		#endregion
		#region Comparation & Copy & InitXML

		/// <summary>
		/// Equal only when obj has exactly this runtime type and options, parameters and resources
		/// all compare equal; a null obj throws at GetType.
		/// </summary>
		public bool CompareEquals(object obj) {
			bool equals=false;
			if (obj.GetType() == this.GetType()) {
				Quabedor.PrireVex.Core.Configuration.Configset source = (Quabedor.PrireVex.Core.Configuration.Configset)obj;
				// The flag is true when the compared set's key is "device" and is handed only to
				// the parameter comparison.
				bool isdevice=source.Key == "device";
				if (this.Parameters.CompareEquals(source.Parameters,isdevice) && this.Resources.CompareEquals(source.Resources) && this.Options.CompareEquals(source.Options)){
					equals=true;
				}
			}
			return equals;
		}

		/// <summary>
		/// Passes true for excludeProtectedData.
		/// </summary>
		public void CopyData(Configset source) {
			CopyData(source,true);
		}

		/// <summary>
		/// Order matters: options are copied first and, if they changed, ManageParameters reshapes
		/// the parameters before the source parameter values are copied over them. The options'
		/// flags are reset first so their Changed reflects only this copy. The batch folds all
		/// individual events into one Change, and finally ends it even if a copy throws.
		/// </summary>
		public void CopyData(Configset source, bool excludeProtectedData) {
			this.BeginBatchUpdate();
			try {
			this.Options.ResetChangedStatus();
			this.Options.CopyData(source.Options);
			if(this.Options.Changed){
				this.ManageParameters();
			}
			this.Resources.CopyData(source.Resources);
			this.Parameters.CopyData(source.Parameters,excludeProtectedData);
			} finally {
				this.EndBatchUpdate();
			}
		}

		/// <summary>
		/// Custom serialization.
		/// </summary>
		public string GetXML() {
			// Each part's XML is parsed into one shared XmlDocument and only the element found by
			// XPath is copied under Config, which drops each part's own XML declaration; a part
			// whose text lacks that element contributes nothing.
			System.IO.StringWriter stringWriter = new System.IO.StringWriter();
			System.Xml.XmlTextWriter XMLWriter = new System.Xml.XmlTextWriter(stringWriter);
			XMLWriter.Formatting = System.Xml.Formatting.Indented;
			
			try {
				XMLWriter.WriteStartDocument();
				XMLWriter.WriteStartElement("Config");

				// Get Options stuff
				System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
				doc.PreserveWhitespace = true;
				doc.LoadXml(this.Options.GetXML());
				System.Xml.XmlNode node = doc.SelectSingleNode("//Options");
				if(node!=null)
					node.WriteTo(XMLWriter);

				// Get Parameters
				doc.LoadXml(Parameters.GetXML());
				node = doc.SelectSingleNode("//Parameters");
				if(node!=null)
					node.WriteTo(XMLWriter);

				// Get Resources
				doc.LoadXml(Resources.GetXML());
				node = doc.SelectSingleNode("//Resources");
				if(node!=null)
					node.WriteTo(XMLWriter);

				XMLWriter.WriteEndElement();
				XMLWriter.WriteEndDocument();
			} catch (Exception) {
				throw;
			} finally {
				stringWriter.Close();
			}
			// Dirty hack to declare the xml as utf-8 encoded
			return stringWriter.ToString().Replace("=\"utf-16\"","=\"utf-8\"");
		}

		/// <summary>
		/// All three parts get the same full document and each looks for its own section; options
		/// load first, so their change handler reworks the parameters before Parameters reads its
		/// values.
		/// </summary>
		public void LoadXml(string xml) {
			this.BeginBatchUpdate();
			try {

			Options.LoadXml(xml);
			Parameters.LoadXml(xml);
			Resources.LoadXml(xml);
			} finally {
				this.EndBatchUpdate();
			}
		}
		#endregion
		#region ManageParameters

		/// <summary>
		/// Lets the installed options manage the parameters.
		/// </summary>
		public void ManageParameters() {
			_options.ManageParameters(this._parameters);
		}
		#endregion
		#region  Private Event Handlers

		/// <summary>
		/// ManageParameters runs on every option change, even inside a batch, so parameters keep
		/// matching the installed options; only the outward event is deferred.
		/// </summary>
		private void _options_Change(object sender, ChangeEventArgs e) {
			ManageParameters();
			if (!_batchUpdate) {
				OnChange(sender,e);
			} else {
				_changedByBatchUpdate = true;
			}
		}

		/// <summary>
		/// Parameter and resource changes need no further work; outside a batch they are passed on
		/// with their own args.
		/// </summary>
		private void _parameters_Change(object sender, ChangeEventArgs e){
			if(!_batchUpdate){
				OnChange(sender,e);
			}else{
				_changedByBatchUpdate = true;
			}
		}

		private void _resources_Change(object sender, ChangeEventArgs e){
			if(!_batchUpdate){
				OnChange(sender,e);
			}else{
				_changedByBatchUpdate = true;
			}

		}
		#endregion
	}

	/// <summary>
	/// Each constructor fills at most one of the three affected fields and leaves the others null;
	/// the parameterless form is what batch summaries send.
	/// </summary>
	public class ChangeEventArgs : EventArgs {
		public readonly IParameter AffectedParameter;
		public readonly Quabedor.PrireVex.Core.Configuration.Resource.IResource AffectedResource;
		public readonly Quabedor.PrireVex.Core.Configuration.Option.IHolder AffectedOptionHolder;

		public ChangeEventArgs () { }
		public ChangeEventArgs(IParameter parameter) {
			this.AffectedParameter=parameter;
		}
		public ChangeEventArgs(Quabedor.PrireVex.Core.Configuration.Resource.IResource resource) {
			this.AffectedResource=resource;
		}
		public ChangeEventArgs(Quabedor.PrireVex.Core.Configuration.Option.IHolder optionHolder) {
			this.AffectedOptionHolder = optionHolder;
		}
	}
}
