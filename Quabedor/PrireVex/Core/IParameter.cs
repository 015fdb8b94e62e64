namespace Quabedor.PrireVex.Core
{
	public delegate void ParameterEventHandler (object sender, ParameterEventArgs e);

	/// <summary>
	/// A configuration parameter.
	/// </summary>
	public interface IParameter
	{
		event ParameterEventHandler Change;
		/// <summary>
		/// Checks a candidate value without assigning it.
		/// </summary>
		bool IsValid (object obj);
		string ToString();
		void FromString(string expression);
		void SetDefault();
		object Tag { get; set; }
		bool Active { get; set; }
		/// <summary>
		/// Stays set until ResetChangedStatus is called.
		/// </summary>
		bool Changed { get; }
		void ResetChangedStatus();
		bool Protected {get;} // parameters can be protected by password
		bool ReadOnly { get;} // Attention: readonly parameters reflects device type!
		string Description{get;} // short information about the parameter
	}
}
