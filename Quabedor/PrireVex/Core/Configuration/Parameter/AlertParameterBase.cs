namespace Quabedor.PrireVex.Core.Configuration.Parameter
{
	/// <summary>
	/// Base of the parameters that hold a whole alert (enabled state, repeat, unit, text). The
	/// collection resets such a parameter with SetDefault (ParameterCol.ResetValueToDefault); each
	/// alert parameter supplies its own storage.
	/// </summary>
	public abstract class AlertParameterBase : IParameter
	{
		public abstract event ParameterEventHandler Change;
		public abstract bool IsValid(object obj);
		public abstract void FromString(string expression);
		public abstract void SetDefault();
		public abstract object Tag { get; set; }
		public abstract bool Active { get; set; }
		public abstract bool Changed { get; }
		public abstract void ResetChangedStatus();
		public abstract bool Protected { get; }
		public abstract bool ReadOnly { get; }
		public abstract string Description { get; }
	}
}
