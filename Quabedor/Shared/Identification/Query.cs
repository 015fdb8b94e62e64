/*
 * Abstract base for a query whose subclasses provide a command string and an origin. Parse
 * receives reply data, and the result is read through Value, RawValue and Match. Match and Tag can
 * be changed only from inside this assembly, through SetMatch and the internal Tag setter.
 */
namespace Quabedor.Shared.Identification
{
	public abstract class Query
	{
		private object _tag;

		private bool _match;

		protected string _value = "";
		protected string _rawValue = "";
		/// <summary>
		/// Read through TimeOut, which has no setter, so subclasses change it by assigning this
		/// field or overriding the getter.
		/// </summary>
		protected int _timeout=3000;

		public Query()
		{

		}

		public abstract string Command
		{
			get;
		}
		public abstract IIdentification Origin
		{
			get;
		}

		/// <summary>
		/// The base records the raw data and returns false without touching Value, so an override
		/// that parses must set _value itself.
		/// </summary>
		public virtual bool Parse(string data)
		{
			_rawValue = data;
			return false;         
		}

		public virtual string Value
		{
			get {return _value;}
		}

		public virtual string RawValue
		{
			get {return _rawValue;}
		}

		public virtual int TimeOut
		{
			get {return _timeout;}
		}

		internal object Tag
		{
			get {return _tag;}
			set {_tag=value;}			
		}

		public virtual bool Match
		{
			get {return _match;}			
		}

		internal void SetMatch(bool match)
		{
			_match = match;
		}
	}
}
