// ********************************************************************************
namespace Quabedor.Fingerprint.Core
{
	/// <summary>
	/// The interface of the parameters used in products.
	/// </summary>
	public interface IParameter
	{
		event ParameterEventHandler Change;

		/// <summary>
		/// Checks whether the given object is acceptable for this parameter.
		/// </summary>
		/// <remarks>
		/// accepts/handles types:<br>
		/// <code>ParameterOptionOption, </code>
		///	<code>ParameterBool, </code>
		/// <code>ParameterIntegerMinMax, </code>
		/// <code>ParameterFloatMinMax, </code>
		/// <code>ParameterString, </code>
		/// <code>ParameterString[], </code>
		/// <code>ParameterEnum </code>
		///	<br>of'the .../Core/Configuration/... tree.
		/// </remarks>
		bool IsValid(object obj);

		/// <summary>
		/// Returns a string representing this object.
		/// </summary>
		/// <remarks>
		/// Generates a string representing the data as it is communicated to the printer<br>
		/// </remarks>
		string ToString();

		/// <summary>
		/// Reads a value in the same form that ToString produces for the printer.
		/// </summary>
		void FromString(string expression);

		void SetDefault();

		#region Properties
		object Tag
		{
		    get;
            set;
		}

		bool Active
		{
			get;
			set;
		}

		/// <summary>
		/// Stays set until ResetChangedStatus is called.
		/// </summary>
		bool Changed
		{
			get;
		}

		void ResetChangedStatus();
		#endregion Properties

		/// <summary>
		/// Protected and ReadOnly have getters only, so callers cannot change them through this
		/// interface.
		/// </summary>
		bool Protected
		{
			get;
		}

		bool ReadOnly
		{
			get;
		}

		string Description
		{
			get;
		}

	}
}
