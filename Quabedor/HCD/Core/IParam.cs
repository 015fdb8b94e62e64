/*
 * Declares two parameter contracts. IParam exposes a private name and a regular-expression string.
 * IParameter describes an editable setting that raises Change, validates candidate objects,
 * converts to and from text and resets to a default. It also tracks whether it has changed since
 * the status was last reset.
 */
namespace Quabedor.HCD.Core
{
	public interface IParam
	{
		string PrivateName{get;}
		string Regex {get;}
	}


	//------------------------------------------------------------
	// delegates
	//------------------------------------------------------------
	public delegate void			ParameterEventHandler(object sender, ParameterEventArgs e);

	public interface IParameter
	{
		event ParameterEventHandler Change;

		//------------------------------------------------------------
		// methods
		//------------------------------------------------------------
		bool	IsValid(object obj);
		string	ToString();
		void	FromString(string expression);
		void	SetDefault();

		//------------------------------------------------------------
		// properties
		//------------------------------------------------------------
		object	Tag						{get;set;}
		bool	Active					{get;set;}
		bool	Changed					{get;}
		void	ResetChangedStatus();
		
		bool	Protected				{get;}
		bool	ReadOnly				{get;}
		string	Description				{get;}
		string	Value					{get;}
		string	DisplayName				{get;}
		string	FieldName				{get;}

	}
}
