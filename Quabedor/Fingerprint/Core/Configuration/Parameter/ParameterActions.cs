namespace Quabedor.Fingerprint.Core.Configuration.Parameter
{
	/// <summary>
	/// The values the WLAN dialog writes into CertificateActionParameter; they follow that
	/// parameter's list: Current, Factory Default, Install New.
	/// </summary>
	public enum ParameterCertificateAction
	{
		Current = 0,
		Default,
		Upload
	}

	/// <summary>
	/// The values the WLAN dialog writes into the client certificate and client key action
	/// parameters; they follow those parameters' lists: Current, Install New.
	/// </summary>
	public enum ParameterKeyUploadOption
	{
		Current = 0,
		Upload
	}

	/// <summary>
	/// The values the WLAN dialog writes into PACActionParameter; they follow that parameter's
	/// list: Current, Install New.
	/// </summary>
	public enum ParameterPACAction
	{
		Current = 0,
		Upload
	}
}
