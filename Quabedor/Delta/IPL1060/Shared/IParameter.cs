// Joined from 052_QuabedorFensanorIPL2700/src/Shared/IParameter.cs (Quabedor.Fensanor.IPL2700) for the callers of this family.
using System;
using Quabedor.Shared;
using Quabedor.Delta.IPL1060.ParameterHandler;

namespace Quabedor.Delta.IPL1060.Shared
{
	/// <summary>
	/// Summary description for IParameter.
	///
	/// </summary>
	public interface IParameter
	{
		/// <summary>
		/// Raised when the parameter's state changes.
		/// </summary>
		event ParameterEventHandler Change;

		/// <summary>
		/// Gets or sets the custom object.
		/// </summary>
		object Tag{ get; set; }

		/// <summary>
		/// Returns true if the object is valid for this parameter
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		bool IsValid(Object obj);

		/// <summary>
		/// Gets or sets the Active flag.
		/// <para>If this flag is set to false, the parameter will not be send to the printer
		/// by a SendParameter() call to the underlying device connection.
		/// </para>
		/// </summary>
		bool Active{ get; set; }

		/// <summary>
		/// Converts the current state of the parameter into a string expression
		/// </summary>
		/// <returns></returns>
		string ToString();

		/// <summary>
		///  Prepares the current state of the parameter based on a string expression
		/// </summary>
		/// <param name="expression"></param>
		void FromString(string expression);

		/// <summary>
		/// Returns the parameter to its default state.
		/// </summary>
		void SetDefault();

		/// <summary>
		/// Returns true if this parameter's expression is changed compared to the expression read earlier in
		/// the life-cycle.
		/// </summary>
		bool Changed{ get;}
		/// <summary>
		/// Clears Changed, so later comparisons start from the current expression.
		/// </summary>
		void ResetChangedStatus();

		/// <summary>
		/// Gets a value which indicates if the parameter can be modified by the user.
		/// </summary>
		bool Protected{ get;}

		/// <summary>
		/// Gets a value which indicates if the parameter can be modified by the user.
		/// </summary>
		bool ReadOnly{ get;}
		/// <summary>
		/// Readable text describing the parameter.
		/// </summary>
		string Description{ get;}
	}
}
