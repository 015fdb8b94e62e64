namespace Quabedor.Fingerprint.Core.Configuration.Option
{
	/// <summary>
	/// The option holders of a set by the index they are added at; the printhead holder comes
	/// first.
	/// </summary>
	public enum HolderNames
	{
		Printhead = 0
	}
}
