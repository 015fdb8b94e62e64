/*
 * Shared handler for the SERVER_CN entries: each subclass passes an index that goes into the tag.
 * Because a space must follow the index, index 1 matches "SERVER_CN1 " but not "SERVER_CN10 ". The
 * value is word characters and plain spaces only, so it stays on its own line.
 */
using Quabedor.Fingerprint.Core.Configuration.Parameter;
namespace Quabedor.Fingerprint.Core.Proxy.ParameterParserCore
{
	public abstract class ServerCommonNameParameterHandler:ParameterHandlerBase
	{
		private int _index;

		public ServerCommonNameParameterHandler(int index, IParameter parameter):base(parameter)
		{
			_index = index;
		}

		public override string CaptureRegEx
		{
			get
			{
				return @"(?<tag>SERVER_CN" + _index.ToString() + @") (?<value>[\w\x20]*)";
			}
		}
		public override string ReplaceRegEx
		{
			get
			{
				return "${tag} " + PropertyValue;
			}
		}
	}

	/// <summary>
	/// ParameterParser builds handlers by property name plus "ParameterHandler", so these concrete
	/// classes serve the ServerCommonName1 and ServerCommonName2 properties; the abstract base
	/// itself cannot be created.
	/// </summary>
	public class ServerCommonName1ParameterHandler:ServerCommonNameParameterHandler
	{
		public ServerCommonName1ParameterHandler(IParameter parameter):base(1, parameter)
		{
		}
	}

	public class ServerCommonName2ParameterHandler:ServerCommonNameParameterHandler
	{
		public ServerCommonName2ParameterHandler(IParameter parameter):base(2, parameter)
		{
		}
	}
}
