/*
 * Declares a printer parameter that can check a candidate value, convert to and from text, reset
 * to its default and raise Change. ParameterEventHandler is the delegate type for that event, and
 * the Changed flag is paired with ResetChangedStatus.
 */
namespace Quabedor.Fingerprint.Core
{
	public delegate void ParameterEventHandler(object sender, ParameterEventArgs e);

	public interface IParameter
	{
		//
		//--==== Methods: ===-------------------------------------------
		//

		event 		ParameterEventHandler Change;
		bool 		IsValid(object obj);
		string		ToString();
		void		FromString(string expression);
		void		SetDefault();

		//
		//--==== Access Properties: ===----------------------------------
		//

		object		Tag {get; set;}
		bool		Active {get;set;}
		bool		Changed {get;}
		void		ResetChangedStatus();
		bool 		Protected {get;}
		bool 		ReadOnly {get;}
		string		Description {get;}
										
									 

	}
}
