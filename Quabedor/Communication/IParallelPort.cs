namespace Quabedor.Communication
{
	/// <summary>
    /// IParallel interface, this is nonlocking port so buffer size attributes
    /// and readtimout, do nothing
	/// </summary>
	interface IParallelPort:IPort
	{
		/// <summary>
		/// Name of the parallel port.
		/// </summary>
		string Port{get;set;}
	}
}
