/*
 * Shared handler for numbered server common names. The index is formatted into the pattern, with
 * doubled braces becoming literal ones, so index 2 matches "SCN2:" in a "{QST:TC:" block, followed
 * by word characters and spaces.
 */
using System;

namespace Quabedor.ESCP.Core.Proxy.ParameterParserCore
{
	/// <summary>
	/// Summary description for ServerCommonName.
	/// </summary>
	public abstract class ServerCommonNameParameterHandler : ParameterHandlerBase
	{
		private int _index;

		public ServerCommonNameParameterHandler(int index, IParameter parameter)
			: base(parameter)
		{ _index = index;}

		public override string CaptureRegEx
		{ get { return String.Format(@"(?<tag>{{QST:TC:[^}}]*SCN{0}:)(?<value>[\w\x20]*)", _index.ToString());} }

		public override string ReplaceRegEx
		{ get { return "${tag} " + this.PropertyValue;} }
	}
}
