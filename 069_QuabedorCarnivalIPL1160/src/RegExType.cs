namespace Quabedor.Carnival.IPL1160
{
	/// <summary>
	/// Simple container class for a type name and its associated regex.
	/// </summary>
	public class RegExType
	{
		#region Properties

		private string _name;
		public string Name
		{
			get { return this._name; }
		}

		private string _regex;
		public string RegEx
		{
			get { return this._regex; }
		}

		#endregion

		#region Constructor

	  /// <summary>
	  /// Initializes a new instance of the <see cref="RegExType"/> class.
	  /// </summary>
	  /// <param name="name">The name of the parameter.</param>
	  /// <param name="regex">The regular expression associated with this parameter.</param>
		public RegExType(string name, string regex)
		{
			this._name = name;
			this._regex = regex;
		}
		#endregion
	}
}
