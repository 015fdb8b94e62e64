/*
 * Abstract query base exposing a read-only Success flag that subclasses set through _success.
 */
namespace Quabedor.Shared.Identification
{
	public abstract class HelloQuery : Query
	{
		protected bool _success;

		protected HelloQuery() : base()		
		{	
		}

		public bool Success
		{
			get {return _success;}
		}

	}
}
