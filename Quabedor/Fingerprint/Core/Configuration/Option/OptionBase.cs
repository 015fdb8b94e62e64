using System;

// ********************************************************************************
namespace Quabedor.Fingerprint.Core.Configuration.Option
{
	#region Interfaces
	/// <summary>
	/// Used by a GUI to set the value returned by the query string.
	/// </summary>
	public interface IDetectOption
	{
		string QueryExp
		{
			get;
		}

		/// <summary>
		/// Accepts the answer given to the string in property QueryExp.<br>
		/// </summary>
		/// <remarks>
		/// The returned value can be used right away in GetInstalledOption().
		/// </remarks>
		int EvaluateQueryReply(string reply);
	}

	/// <summary>
	/// Use/implement in the ParameterOption... classes.
	/// </summary>
	public interface IHolder
	{
		#region Properties
		/// <summary>
		/// Tells whether there is an option installed now.
		/// </summary>
		bool IsFree
		{
			get;
		}

		/// <summary>
		/// Is true if selection of the option changed.
		/// </summary>
		bool Changed
		{
			get;
		}

		/// <summary>
		/// Event invoked when installation changes.
		/// </summary>
		event OptionEventHandler Change;
		#endregion Properties

		#region Methods
		/// <summary>
		/// Get the currently installed option.
		/// </summary>
		/// <remarks>
		/// Might be used for a DetectOption class to ask the instrument
		/// for the currently installed option.
		/// Option should be store in the internal ParameterOption types that
		/// implement this interface.
		/// </remarks>
		IOption GetInstalledOption();

		/// <summary>
		/// Returns true if the holder accepts option.
		/// </summary>
		bool IsCompatible(IOption option);

		/// <summary>
		/// Installs option.
		/// </summary>
		void Install(IOption option);

		/// <summary>
		/// Clear the option installed.
		/// </summary>
		void UnInstall();

		/// <summary>
		/// Depending on wthe option installed, the parameters that implement this
		/// interface make themselves available for use.
		/// The IParameter objects representing the select option are returned.
		/// </summary>
		IOption[] SelectCompatibleOptions(IOption[] options);
		#endregion Methods
	}
	// ********************************************************************************

	/// <summary>
	/// Defines the 'interface' of a book.
	/// </summary>
	public interface IOption
	{
		#region Properties
		/// <summary>
		/// The 'book' name.
		/// </summary>
		string Name
		{
			get;
		}

		/// <summary>
		/// Specifies the enabled functionality of the option.
		/// </summary>
		string Contribution
		{
			get;
		}
		#endregion Properties

		#region Methods
		/// <summary>
		/// Returns the Type of ParameterOption_ object the option needs to be installed in.
		/// </summary>
		Type GetOptionHolderType();

		string Info
		{
			get;
		}
		#endregion Methods
	}
	// ********************************************************************************
	public interface IMemory
	{
		#region properties
		int Size
		{
			get;
		}
		#endregion properties

	}

	/// <summary>
	/// Holds printhead specific information
	/// </summary>
	public interface IPrinthead
	{
		/// <summary>
		/// Recommended active width for the Xstart command
		/// </summary>
		int WidthDots
		{
			get;
		}

		double ResolutionDotsPerInch
		{
			get;
		}

		double WidthMillimeter
		{
			get;
		}
	
		/// <summary>
		/// The default print speed should lie between PrintSpeedMin and PrintSpeedMax.
		/// </summary>
		int PrintSpeedMin
		{
			get;
		}
	
		int PrintSpeedMax
		{
			get;
		}
	
		int PrintSpeedDefault
		{
			get;
		}

		int XstartDefault
		{
			get;
		}
	
		int LengthDefault
		{
			get;
		}

	}

	// ********************************************************************************
	/// <summary>
	/// The delegate/eventhandler implemented by your method must be in the form of this delegate.<br>
	/// </summary>
	public delegate void OptionEventHandler (object sender, EventArgs e);
	#endregion
}
