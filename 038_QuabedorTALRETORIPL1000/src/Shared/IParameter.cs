/*
 * A single configuration value that converts to and from a string, checks candidate values, resets
 * to a default, tracks and clears a changed flag, and raises Change through ParameterEventHandler.
 */
namespace Quabedor.TALRETOR.IPL1000.Shared
{
	using System.Drawing.Design;
	using System.ComponentModel;
	using System.ComponentModel.Design;

	/// <summary>
	/// Summary description for Parameter.
	/// </summary>
	public delegate void ParameterEventHandler(object sender, ParameterEventArgs e);

	public interface IParameter
	{
		event ParameterEventHandler Change;

		bool IsValid( object obj );
		string ToString();
		void FromString( string expression );

		void SetDefault();

		object Tag { get;set;}
		bool Active { get;set; }

		bool Changed { get; }

		void ResetChangedStatus();

		bool Protected { get;}
		bool ReadOnly { get;}

		string Description { get;}

	}
}
